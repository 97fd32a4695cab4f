/*
 * Base class for hazard trigger volumes. Awake puts the object on the named layer, and each
 * trigger entry by a collider carrying ActorBasePhysics whose actor is not dead is handed to the
 * virtual HitPlayer. HitPlayer does nothing here, so subclasses decide the effect.
 */
using UnityEngine;

public class EnvironmentHazard : MonoBehaviour
{
    public const string LAYER_NAME = "EnvironmentHazard";

    public int _damage;
    public bool _instaKill;

    protected virtual void Awake()
    {
        gameObject.layer = LayerMask.NameToLayer(LAYER_NAME);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other != null)
        {
            ActorBasePhysics physicsActorRef = other.GetComponent<ActorBasePhysics>();

            if (physicsActorRef != null)
            {
                // This is a direct cast, so an actor that is not an ActorBaseProject throws here
                // instead of being skipped.
                ActorBaseProject actorRef = (ActorBaseProject)physicsActorRef.actor;

                if ((actorRef != null) && (actorRef._pDead == false))
                {
                    HitPlayer(actorRef);
                }
            }
        }
    }

    protected virtual void HitPlayer(ActorBaseProject actor)
    {

    }
}
