/*
 * Spawn location holding opponent choices, a walk target and a spawn chance, with an event for
 * each spawned object. In the editor it draws a cube at its position.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
    public delegate void DOnObjetSpawned(PoolableObject obj);

    public bool _chooseRandomOpponent;
    public GameDefines.EActorSpawnable[] _actors;
    public Transform _walkTargetLocation;
    public float _chanceOfSpawn;

    public event DOnObjetSpawned _onObjectSpawned;

    private void OnDrawGizmos()
    {
        // Uses localScale, so a parent's scale does not change the cube's size.
        Gizmos.DrawCube(transform.position, transform.localScale);
    }
}
