/*
 * Feeds gameplay state into a Mecanim Animator and eases two extra animation layers. Callers write
 * target values through the setter-only properties and fire triggers, but the setters never touch
 * the animator themselves. Each LateUpdate first turns the optional controllable transform's yaw
 * toward this object's, then moves the special and firing layer weights toward their requested
 * values, and last pushes the four movement parameters. Awake has to run before any of this,
 * because it caches the Animator on the same object and the two layer indices, and sets both layer
 * weights to zero.
 */
using UnityEngine;

public class CharacterMecanimHandler : MonoBehaviour
{
    /// <summary>
    /// Both layer names are looked up once in Awake, so they must match layers in the Animator
    /// controller; an unknown name gives index -1.
    /// </summary>
    private const string FIRING_LAYER_NAME = "FiringLayer";
    private const string SPECIAL_CASE_LAYER_NAME = "SpecialCaseLayer";
    /// <summary>
    /// Both layers use this value. Each frame a weight moves by deltaTime / 0.1, so a full swing
    /// from 0 to 1 takes 0.1 s; at 50 fps that is five steps of 0.2.
    /// </summary>
    private const float _cFireLayerTweenTime = 0.1f;

    public Transform controllableTransform;
    public Transform lookAt;
    public float controllableTransformSmoothing;
    /// <summary>
    /// Seconds into the firing clip, read only when debugFiringTimes is on. The scan stops at the
    /// first time not yet reached, so the entries need ascending order.
    /// </summary>
    public float[] firingAnimationShotTimes;
    public int triggerOneShotAnimation;

    public bool usesBespokeLoopingAnims;
    public int triggerBespokeLoopingAnim;

    public bool hitReaction;
    public bool deathAnim;

    public bool debugFiringTimes;

    protected int movementStateNameHash;
    protected int firingLayer;
    protected int specialLayer;

    /// <summary>
    /// Set by every TriggerOneShot. The debug timing skips shot detection until the firing layer
    /// has finished its transition, then clears this flag.
    /// </summary>
    protected bool oneShotRequested;

    protected Animator _animator;
    /// <summary>
    /// Debug shot-timing marker. StartTrackingFireTimes zeroes it, and it moves to the current clip
    /// time whenever the scan meets a shot time still ahead.
    /// </summary>
    protected float _lastFiringShotSample;

    /// <summary>
    /// Each layer keeps an actual and a requested weight. Only the requested one is written from
    /// outside; the actual one chases it in LateUpdate.
    /// </summary>
    protected float _firingLayerWeightActual;
    protected float _firingLayerWeightRequested;

    protected float _specialLayerWeightActual;
    protected float _specialLayerWeightRequested;

    protected float _motionSpeed;
    protected float _verticalSpeed;
    protected bool _isGrounded;
    protected float _animAngle;

    //Properties
    public float _pMotionSpeed
    {
        // Like every setter below, this only stores the value; the animator sees it at the next
        // LateUpdate.
        set { _motionSpeed = value; }
    }

    public float _pVerticalSpeed
    {
        set { _verticalSpeed = value; }
    }

    public bool _pIsGrounded
    {
        set { _isGrounded = value; }
    }

    public float _pMotionAngle
    {
        set { _animAngle = value; }
    }

    public float _pFireLayerWeight
    {
        // Requested firing-layer weight. The visible weight reaches it over at most 0.1 s instead
        // of jumping.
        set { _firingLayerWeightRequested = value; }
    }

    public float _pSpecialLayerWeight
    {
        set { _specialLayerWeightRequested = value; }
    }

    //public
    private void Awake()
    {
        // Requires an Animator on the same GameObject; every other method uses this cached
        // reference.
        _animator = GetComponent<Animator>();

        movementStateNameHash = Animator.StringToHash("MovementState");

        firingLayer = _animator.GetLayerIndex(FIRING_LAYER_NAME);
        // Both extra layers start switched off until a weight is requested.
        _animator.SetLayerWeight(firingLayer, 0.0f);

        specialLayer = _animator.GetLayerIndex(SPECIAL_CASE_LAYER_NAME);
        _animator.SetLayerWeight(specialLayer, 0.0f);
    }

    public void SetLookAt(Transform lookTransform)
    {
        lookAt = lookTransform;
    }

    public void TriggerOneShot(int id)
    {
        // Raises the trigger by hash and flags the request for the debug shot timing.
        _animator.SetTrigger(id);        
        oneShotRequested = true;
    }

    public void TriggerOneShotIfNotInTransition(int id)
    {
        // A request made while the firing layer is mid-transition is dropped, not queued.
        if (_animator.IsInTransition(firingLayer) == false)
        {
            TriggerOneShot(id);
        }
    }

    public void StartTrackingFireTimes()
    {
        _lastFiringShotSample = 0.0f;
    }

    public void TriggerHitReaction()
    {
        // Hit reactions and the death animation are opt-in per character through these inspector
        // flags.
        if (hitReaction == true)
        {
            _animator.SetTrigger("hitTrigger");
        }
    }

    public void TriggerBespokeLoopingAnim(int id)
    {
        TriggerOneShot(id);
    }

    public void Die()
    {
        if (deathAnim == true)
        {
            // The death state is selected through an integer parameter, not a trigger.
            _animator.SetInteger("deathIndex", 1);
        }
    }

    public void PauseDeathAnim(bool pause)
    {
        if (pause == true)
        {
            // Jumps to 5/30 s (about 0.167 s) and freezes playback by setting speed to 0.
            _animator.playbackTime = (5.0f / 30.0f);
            _animator.speed = 0.0f;
        }
        else
        {
            // Always returns to speed 1, not to whatever speed was set before pausing, and leaves
            // the playback time where it is.
            _animator.speed = 1.0f;
        }
    }

    /// <summary>
    /// Clears only the firing layer, both actual and requested, so it is at 0 by the next
    /// LateUpdate while the special layer keeps easing. Unity also calls a public Reset in the
    /// editor when the component is reset.
    /// </summary>
    public void Reset()
    {
        _firingLayerWeightActual = 0.0f;
        _firingLayerWeightRequested = 0.0f;
    }

    //protected
    protected virtual void Update()
    {
    }

    protected virtual void LateUpdate()
    {
        if (controllableTransform != null)
        {
            // Keeps only the yaw and forces pitch and roll to 0; LerpAngle takes the short way
            // round. With smoothing 10 at 0.02 s per frame, the gap closes by 20% each frame, and
            // with smoothing 0 the transform never turns.
            controllableTransform.eulerAngles = new Vector3(0, Mathf.LerpAngle(controllableTransform.eulerAngles.y, transform.eulerAngles.y, Time.deltaTime * controllableTransformSmoothing), 0);
        }

        // Layer weights are settled before the movement parameters are sent, and all of it after
        // Update, so values written during Update this frame are included.
        UpdateSpecialLayer();
        UpdateFiringLayer();
        UpdateMovementValues();
    }

    private void UpdateSpecialLayer()
    {
        float time = Time.deltaTime / _cFireLayerTweenTime;
        _specialLayerWeightActual = Mathf.MoveTowards(_specialLayerWeightActual, _specialLayerWeightRequested, time);
        _animator.SetLayerWeight(specialLayer, _specialLayerWeightActual);
    }

    private void UpdateFiringLayer()
    {
        if (debugFiringTimes == true)
        {
            if (oneShotRequested == true)
            {
                if (_animator.IsInTransition(firingLayer) == false)
                {
                    oneShotRequested = false;
                }
            }
            else
            {
                AnimationClip clip = _animator.GetCurrentAnimatorClipInfo(firingLayer)[0].clip;
                // The modulo keeps only the fraction of the current loop. A normalized time of
                // 2.25 on a 2 s clip gives 0.25, so shotTimeInSeconds is 0.5, numFired is 0 and
                // shotTime is 0.5.
                float currentTimePercentage = _animator.GetCurrentAnimatorStateInfo(firingLayer).normalizedTime % 1.0f;
                float shotTimeInSeconds = clip.length * currentTimePercentage;
                int numFired = (int)(shotTimeInSeconds / clip.length);
                float shotTime = shotTimeInSeconds - (numFired * clip.length);

                for(int i = 0;i < firingAnimationShotTimes.Length; i++)
                {
                    if(shotTime >= firingAnimationShotTimes[i])
                    {
                        // Logs a passed shot time when the time since the last sample exceeds the
                        // gap test. This only writes to the console and changes no animation
                        // state.
                        if(shotTimeInSeconds - _lastFiringShotSample > (firingAnimationShotTimes[i] + ((numFired * clip.length) - shotTimeInSeconds)))
                        {
                            Debug.Log(gameObject.name + " - Just Fired : " + shotTime);
                        }
                    }
                    else
                    {
                        // Records where the scan stopped, at the first shot time still ahead, and
                        // ends the scan so later entries wait for another frame.
                        _lastFiringShotSample = (int)shotTimeInSeconds + shotTime;
                        break;
                    }
                }
            }            
        }

        float time = Time.deltaTime / _cFireLayerTweenTime;
        // MoveTowards never overshoots, so the weight lands exactly on the requested value.
        _firingLayerWeightActual = Mathf.MoveTowards(_firingLayerWeightActual, _firingLayerWeightRequested, time);
        _animator.SetLayerWeight(firingLayer, _firingLayerWeightActual);
    }

    /// <summary>
    /// Hands the gameplay movement values to the animator's parameters of the same names.
    /// </summary>
    private void UpdateMovementValues()
    {
        // Each name must be a parameter in the Animator controller.
        _animator.SetFloat("MotionSpeed", _motionSpeed);
        _animator.SetFloat("VerticalSpeed", _verticalSpeed);
        _animator.SetBool("IsGrounded", _isGrounded);
        _animator.SetFloat("MotionAngle", _animAngle);
    }

    public void SetAnimationFloat(string paramName, float value)
    {
        // Passes any float parameter straight through, outside the per-frame movement set.
        _animator.SetFloat(paramName, value);
    }
}
