/*
 * Defines a squad derived from SquadShip that holds a boss ship, a list of per-minion records and
 * a settable minion spawn type, and overrides the base class's start, update, membership, death,
 * damage and gizmo hooks.
 */
using System.Collections.Generic;
using UnityEngine;

public class SquadShipBoss : SquadShip
{
    private const float _cGridOffset = 30f;
    private const float _cOscilationDist = 7.5f;
    private const float _cOscilationRate = 2f;
    private const float _cRespawnTime = 20f;
    private const float _cDebugSphereRadius = 0.75f;

    /// <summary>
    /// Public, so Unity serializes it and it can be set on the component in the inspector.
    /// </summary>
    public GameDefines.EActorSpawnable _minionType;

    private ShipTarget _dummyShipTarget = null;
    private MinionData _dummyMinion = null;
    private ActorRigidShipBoss _boss = null;
    private List<MinionData> _minions = null;

    /// <summary>
    /// Per-minion record pairing a ship reference with a respawn countdown that starts at zero.
    /// </summary>
    internal class MinionData
    {
        internal float _respawnTimer = 0f;
        internal ActorRigidShip _ship = null;
        internal MinionData(Vector3 localOffset) { }

        internal void ResetOscillationTimers() { }
    }

    protected override void Start() {}

    protected override void Update() {}

    void UpdateMinions() {}

    void SpawnNewMinion(int index) {}

    public override void AddMember(ActorBase actor) {}
    public override void RemoveMember(int idActor, bool freeActorAsWell=false) {}
    public override void OnSquadMemberDeath(int idActorMember) {}
    /// <summary>
    /// The amount is passed by reference, so an override can change the damage value the caller
    /// then applies.
    /// </summary>
    public override void OnSquadMemberTakeDamage(int idActorMember, ref float amount) {}

    void CutMinionLoose(int idActorMinion, bool setRespawnTimer) {}

    protected override void OnDrawGizmos() {}
}
