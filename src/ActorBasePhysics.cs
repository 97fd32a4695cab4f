using UnityEngine;

/// <summary>
/// Sits on an actor's collider and names the actor it belongs to.
/// </summary>
public class ActorBasePhysics : MonoBehaviour
{
    public ActorBase actor;
}
