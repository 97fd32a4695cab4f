/*
 * All seven methods are empty virtuals, so a plain SquadShip does nothing with its squad.
 */
using UnityEngine;

public class SquadShip : MonoBehaviour
{
    protected virtual void Start() {}

    protected virtual void Update() {}

    public virtual void AddMember(ActorBase actor) {}
    public virtual void RemoveMember(int idActor, bool freeActorAsWell=false) {}
    public virtual void OnSquadMemberDeath(int idActorMember) {}
    /// <summary>
    /// amount is passed by ref, so an override can change the caller's amount.
    /// </summary>
    public virtual void OnSquadMemberTakeDamage(int idActorMember, ref float amount) {}

    protected virtual void OnDrawGizmos() {}
}
