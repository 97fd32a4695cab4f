using UnityEngine;

/// <summary>
/// A character that runs the path in one of three lanes. Input arrives through HandleInput,
/// sent by its SimpleInput controls.
/// </summary>
public class SimpleCharacterController : ActorBaseProject
{
    /// <summary>
    /// One input event: the control's name and its direction, 1 for a press.
    /// </summary>
    public class SimpleInputControl
    {
        public string name;
        public int dir;
    }

    public bool _shouldFunctionAsPlayer;

    [System.NonSerialized]
    public Vector3 _gravity = Physics.gravity;
    [System.NonSerialized]
    public int _currentLane;
    [System.NonSerialized]
    public bool _isGrounded;
    [System.NonSerialized]
    public bool triggerInteract;
    [System.NonSerialized]
    public bool pausedStopMovement;
    [System.NonSerialized]
    public bool _updateAnim = true;
    [System.NonSerialized]
    public float FreezeAmount = 1.0f;

    protected ActorAudio _audio;
    protected Animator _animator;
    protected Transform _cTransform;
    protected Level _level;
    protected Transform _target;
    protected ActorBase _actor;

    public bool _pInteracting
    {
        get { return triggerInteract; }
    }

    protected override void Awake()
    {
        base.Awake();

        _audio = GetComponent<ActorAudio>();
        _animator = GetComponent<Animator>();
        _cTransform = transform;
        _actor = this;
    }

    protected override void Start()
    {
        base.Start();

        _level = Level._pInstance;
        Initialise();

        if (_shouldFunctionAsPlayer == true)
        {
            _OnActivate();
            GameController.Instance.InitialiseCharacter(this as SimpleCharacterController_BRIVOLIA);
        }
    }

    /// <summary>
    /// Puts the character in the middle lane at full speed.
    /// </summary>
    public virtual void Initialise()
    {
        _currentLane = 0;
        FreezeAmount = 1.0f;
    }

    protected override void Update()
    {
        base.Update();

        _animator.enabled = _updateAnim;
    }

    /// <summary>
    /// A press of Left or Right moves one lane that way, up to the outer lanes (1 left, -1 right).
    /// </summary>
    protected virtual void HandleInput(SimpleInputControl control)
    {
        if (control.dir == 1)
        {
            if (control.name == "Left" && _currentLane < 1)
            {
                _currentLane++;
            }
            else if (control.name == "Right" && _currentLane > -1)
            {
                _currentLane--;
            }
        }
    }

    /// <summary>
    /// Moves this frame along direction, scaled by speed and FreezeAmount, unless paused.
    /// </summary>
    public virtual void Move(Vector3 direction, float speed = 1)
    {
        if (pausedStopMovement == false)
        {
            transform.position += direction * speed * FreezeAmount * Time.deltaTime;
        }
    }
}
