/*
 * Declares a trigger box tied to a rigid ship controller. It handles trigger enter, stay and exit,
 * keeps a dummy object with a FalseCentreOfGravity and the colliding actor, and uses a 0.5 debug
 * sphere radius.
 */
using UnityEngine;

public class PlayerCollisionBox : MonoBehaviour
{
    private const float _cDebugSphereRadius = 0.5f;

    public bool _renderDebugInfo;

    private bool _hasTrigger;
    private GameObject _dummyObj;
    private ActorBaseProject _collisionActor;
    private FalseCentreOfGravity _dummyGravitas;
    private ControllerActorRigidShip _controller;

    public ControllerActorRigidShip _pController
    {
        set { }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
    }

    private void OnTriggerStay(Collider other)
    {
    }

    private void OnTriggerExit(Collider other)
    {
    }

    /// <summary>
    /// Taking the Collider by ref lets the method replace the caller's variable, not just use the
    /// object.
    /// </summary>
    private void CollectData(ref Collider other)
    {
    }

    private void OnDrawGizmos()
    {
    }
}
