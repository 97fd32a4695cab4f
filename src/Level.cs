using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level being played, with its factions. Finds the actors of a faction within a cone in front
/// of a position.
/// </summary>
public class Level : MonoBehaviour
{
    private static Level _instance;

    public GameObject _holocronPrefab;
    public float _movementSpeed;
    public List<ActorBase> _opponentFaction = new List<ActorBase>();
    public List<ActorBase> _opponentFactionNotSpawnable = new List<ActorBase>();

    public static Level _pInstance
    {
        get { return _instance; }
    }

    protected virtual void Awake()
    {
        _instance = this;
    }

    public ActorBase _GetClosestActor(Vector3 pos, Vector3 dir, float range, float coneAngle, List<ActorBase> faction, bool drawDebug = false, bool includeDead = false)
    {
        ActorBase[] actors = _GetClosestActors(pos, dir, range, coneAngle, faction, drawDebug, includeDead);
        return actors.Length > 0 ? actors[0] : null;
    }

    /// <summary>
    /// Every actor of the faction within range whose direction from pos lies within half the cone
    /// angle of dir, nearest first. A 180 cone takes everything in front.
    /// </summary>
    public ActorBase[] _GetClosestActors(Vector3 pos, Vector3 dir, float range, float coneAngle, List<ActorBase> faction, bool drawDebug = false, bool includeDead = false)
    {
        List<ActorBase> found = new List<ActorBase>();
        List<float> distances = new List<float>();

        if (drawDebug == true)
        {
            Debug.DrawRay(pos, Vector3.Normalize(dir) * range, Color.red);
        }

        foreach (ActorBase actor in faction)
        {
            if (actor._pDead == true && includeDead == false)
            {
                continue;
            }

            Vector3 toActor = actor.transform.position - pos;
            float distance = toActor.magnitude;
            float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(Vector3.Normalize(dir), Vector3.Normalize(toActor)), -1.0f, 1.0f)) * Mathf.Rad2Deg;

            if (distance <= range && angle <= coneAngle * 0.5f)
            {
                int index = 0;
                while (index < distances.Count && distances[index] <= distance)
                {
                    index++;
                }

                found.Insert(index, actor);
                distances.Insert(index, distance);
            }
        }

        return found.ToArray();
    }
}
