/*
 * Declares the falling-game player actor, an ActorBaseProject with input, death pieces, body
 * renderer, a tunnel collision radius and sound groups for damage and death. Tuning constants
 * cover fall speed, sideways acceleration, top speed and damping, tilt, angle easing, a divebomb
 * speed multiplier, and the falling loop's pitch and volume. It also holds a three-state divebomb
 * enum, a PathActor reference and an event raised with a PathBlock.
 */
using UnityEngine;

public class FallingGameCharacterController : ActorBaseProject
{
    private const string FALLING_SOUND_LOOP = "FallingLoop";
    private const float FALL_SPEED = 10f;
    private const float XZ_ACCELERATION = 30f;
    private const float XZ_MAX_SPEED = 20f;
    private const float XZ_DAMPING = 0.2f;
    private const float MAX_TILT_ANGLE = 30f;
    private const float ANGLES_EASE_TIME = 0.2f;
    /// <summary>
    /// The dive is expressed as a multiplier of 3 rather than as an absolute speed.
    /// </summary>
    private const float DIVE_SPEED_MULTI = 3f;
    private const float SOUND_PITCH_NORMAL = 1f;
    /// <summary>
    /// Pitch and volume come in pairs: normal 1 and 0.2, fast 1.3 and 0.5, each with a step of 0.2.
    /// </summary>
    private const float SOUND_PITCH_FAST = 1.3f;
    private const float SOUND_PITCH_DELTA = 0.2f;
    private const float SOUND_VOL_NORMAL = 0.2f;
    private const float SOUND_VOL_FAST = 0.5f;
    private const float SOUND_VOL_DELTA = 0.2f;
    private const float DIST_FROM_SPLINE_CHECK_INTERVAL = 0.1f;

    /// <summary>
    /// This is a separate delegate type with the same shape as PathActor's. One handler method fits
    /// both events, but a delegate instance of one type can't be stored in the other type's event.
    /// </summary>
    public delegate void DOnEnteredNewBlock(PathBlock block);

    /// <summary>
    /// The states are in declaration order; NOT_DIVING has value 0, which is the default of
    /// _divebombState.
    /// </summary>
    private enum EDivebombState
    {
        NOT_DIVING,
        ENTERING,
        DIVING,
    }

    public SimpleInput _input;
    public GameObject[] _deathPieces;
    public Renderer _bodyRenderer;
    public float _tunnelCollisionRadius;
    public string _takeDamageSoundGroup;
    public string _deathSoundGroupHuman;
    public string _deathSoundGroupWookie;

    private Transform _toRotate;
    private Animator _animator;
    private EDivebombState _divebombState;
    private float _speedMulti;
    private AudioSource _loopingAudioSourceRef;
    private float _currentSoundPitch;
    private float _currentSoundVol;
    private PathActor _pathActor;
    private float _distFromSplineCheckTimer;

    public event DOnEnteredNewBlock _onEnteredNewBlock;

    public float _pSpeedMulti
    {
        set { }
    }

    protected override void Awake()
    {
    }

    protected override void Start()
    {
    }

    private void OnDestroy()
    {
    }

    protected override void Update()
    {
    }

    private void FixedUpdate()
    {
    }

    private void OnDrawGizmos()
    {
    }

    private void Move(Vector3 direction)
    {
    }

    public void StartDivebomb()
    {
    }

    private void SetDivebombStateDiving()
    {
    }

    public void EndDivebomb()
    {
    }

    public override void OnDeath(bool quiet = false)
    {
    }

    /// <summary>
    /// These default arguments apply only to calls made through this type; a call through a
    /// base-typed reference uses the defaults declared there.
    /// </summary>
    public override void TakeDamage(float amount, Vector3 pos, Vector3 normal, int damagerActorId = -1, bool quiet = false, int damageType = 0)
    {
    }
}
