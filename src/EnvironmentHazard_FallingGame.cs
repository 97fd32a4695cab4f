/*
 * Falling-game hazard that damages the player only while enabled and marks opponents that reach
 * its child trigger as blocked. Awake links it to its spawn points, so each opponent they spawn
 * gets a popped handler. The fan sound plays once while its flag stays set.
 */
using UnityEngine;

public partial class EnvironmentHazard_FallingGame : EnvironmentHazard
{
    private const string PASSING_FAN_SOUND = "PassingFan";
    private const string PASSING_FAN_SOUND_FAST = "PassingFanFast";

    public bool _isFan;
    public SpawnPoint[] _associatedSpawnPoints;

    private bool _enabled;
    private bool _firedFanSound;

    protected override void Awake()
    {
        base.Awake();

        // Subscribes in Awake, so the array must be filled before the object first wakes; a point
        // added later is not hooked.
        foreach (SpawnPoint spawnPoint in _associatedSpawnPoints)
        {
            spawnPoint._onObjectSpawned += OnAssociatedObjectSpawned;
        }
    }

    /// <summary>
    /// Runs for a child's trigger. Only opponents are affected, and they are marked blocked rather
    /// than damaged.
    /// </summary>
    private void OnChildTriggerEnter(Collider other)
    {
        if (other != null)
        {
            ActorBasePhysics physicsActorRef = other.GetComponent<ActorBasePhysics>();

            if (physicsActorRef != null)
            {
                ActorBaseProject actorRef = (ActorBaseProject)physicsActorRef.actor;

                // The is test is false for null, so a collider whose actor is missing is skipped
                // here.
                if (actorRef is ActorBaseOpponent)
                {
                    ActorBaseOpponent opponentRef = (ActorBaseOpponent)actorRef;
                    opponentRef.blocked = true;
                }
            }
        }
    }

    protected override void HitPlayer(ActorBaseProject actor)
    {
        if (_enabled == true)
        {
            // Uses the inherited _damage with a zero position and normal.
            actor.TakeDamage(_damage, Vector3.zero, Vector3.zero);
        }
    }

    public void FireFanSound(bool isFast)
    {
        // Plays at most once while _firedFanSound stays set; isFast false picks the normal group
        // and true picks the fast one.
        if (_firedFanSound == false)
        {
            _firedFanSound = true;
            SoundManager.Instance.PlaySound(isFast == false ? PASSING_FAN_SOUND : PASSING_FAN_SOUND_FAST);
        }
    }

    private void OnAssociatedObjectSpawned(PoolableObject obj)
    {
        if (obj is ActorBaseOpponent)
        {
            ActorBaseOpponent actor = (ActorBaseOpponent)obj;
            // A handler is added on every spawn, so each spawn of an opponent through these points
            // adds one more subscription to that opponent.
            actor._onObjectPopped += OnOpponentPopped;
        }
    }

    public bool _pEnabled
    {
        // _enabled starts false, so the hazard deals no damage until this is set to true.
        set { _enabled = value; }
    }

    public bool _pVisible
    {
        // Deactivating the object also stops its trigger callbacks.
        set { gameObject.SetActive(value); }
    }
}
