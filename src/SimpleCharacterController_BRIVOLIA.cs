/*
 * Character controller that serves both when acting as the player and otherwise, with its attack
 * chosen by the EWeapon setting. HandleInput sends an Attack press with dir 1 to one attack
 * method. As the player, attacks wait out _attackTimeout, which Update counts down; otherwise,
 * saber and blaster attacks run at once. The rage blaster starts a looping sound and slowed
 * animation, and Update then fires timed volleys for one second. Force lightning keeps pooled
 * lightsabers in a list that the pool's return event keeps up to date. Setting _pTarget also finds
 * the target's actor and, for non-humans, both path actors.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleCharacterController_BRIVOLIA : SimpleCharacterController
{
    private const float ANIM_MAX_MOVE_SPEED = 3.0f;
    private const float WALK_TO_MIN_DIST_SQUARED = 0.1f;
    /// <summary>
    /// Melee reach of 5, shared by every saber attack and by the saber spin.
    /// </summary>
    private const float MELEE_ATTACK_RANGE_DEFAULT = 5f;
    /// <summary>
    /// Cone angle passed to the closest-actor query for standard saber hits; the rage saber's extra
    /// query uses 75 and the spin uses 180.
    /// </summary>
    private const float CONE_DAMAGE_ANGLE = 45.0f;
    private const float ATTACK_INTERVAL_RAGE = 0.75f;
    private const float RAGE_BLASTER_ATTACK_TIME = 1f;
    /// <summary>
    /// 1 / 20 = 0.05 s, so a rage blaster attack fires 20 volleys, at 0, 0.05, … 0.95 s.
    /// </summary>
    private const float RAGE_BLASTER_ATTACK_INTERVAL = RAGE_BLASTER_ATTACK_TIME / 20;
    private const float RAGE_BLASTER_ATTACK_SPREAD_ANGLE = 60f;
    private const float RAGE_BLASTER_ATTACK_OSC_FREQ = 1f;

    private const string FORCE_LIGHTNING_SOUND = "ForceLightning";

    private const float DEATH_SOUND_VOL = 1f;

    /// <summary>
    /// The weapons this character attacks with. The global EWeapon lists other ones.
    /// </summary>
    public enum EWeapon
    {
        LIGHTSABER,
        BLASTER,
        FORCE_LIGHTNING,
        PUSH,
        RAGE_BLASTER,
        RAGE_SABER
    }

    public Transform _walkTo; //For NPCs not controlled by a pathfinder, they just walk to the target
    public bool _doWalkToTarget;
    public bool _autoWalkAlongPath;
    public float _attackIntervalMelee;
    public float _attackIntervalBlaster;
    public float _minTargetableAngle;
    public float _maxTargetableAngle;
    public float _laserSpeed;
    public Transform[] _weaponTransformsLeft;
    public Transform[] _weaponTransformsRight;
    public GameObject[] _deathPieces;
    public Renderer _bodyRenderer;
    public EWeapon _weaponType;
    public float _meleeAttackDamage;
    public string _deathSoundGroupHuman;
    public string _deathSoundGroupWookie;
    public string _footfallSoundGroup;
    public string _takeDamageSoundGroup;

    /// <summary>
    /// Set through _pIsHuman. A non-human may dance on Initialise and caches path actors when a
    /// target is set.
    /// </summary>
    bool _isHuman;
    /// <summary>
    /// Player saber attacks start only when the name of the clip playing on layer 0 is in this
    /// list.
    /// </summary>
    public string[] _attackableStates;
    PathActor _pathActor;
    PathActor _targetPathActor;
    ActorBase _targetActor;
    /// <summary>
    /// Counts down in Update and may go negative; attacks need it at or below 0 and reset it to
    /// their own interval.
    /// </summary>
    float _attackTimeout;
    bool _isFrozen;
    Projector _shadow;
    Blaster _blaster;
    List<Lightsaber> _lightsabers;
    /// <summary>
    /// These three hold the squares of the values given through _pMinFireDist, _pMaxFireDist and
    /// _pMaxMeleeDist.
    /// </summary>
    float _minFireDistSquared;
    float _maxFireDistSquared;
    float _maxMeleeDistSquared;
    float _rageBlasterAttackStartTime;
    int _rageBlasterNumVolleys;
    /// <summary>
    /// Non-null while a rage blaster attack runs; Update uses it to fire volleys and to end the
    /// attack.
    /// </summary>
    AudioSource _rageLoop;

    protected override void Awake()
    {
        base.Awake();

        foreach (Transform weaponBone in _weaponTransformsLeft)
        {
            // Sets the world rotation of every weapon bone once, at wake.
            weaponBone.eulerAngles = new Vector3(90, 180, 0);
        }

        foreach (Transform weaponBone in _weaponTransformsRight)
        {
            weaponBone.eulerAngles = new Vector3(90, 180, 0);
        }
    }

    protected override void Start()
    {
        base.Start();

         // Runs after base.Start and reads _data for the shadow material.
         AddBlobShadow();

         // Created in Start, so force lightning must not run before Start.
         _lightsabers = new List<Lightsaber>();

         // This is a static event, so it reports returns of every pooled object; OnReturned acts
         // only on lightsabers.
         ObjectPool.OnAnyObjectReturned += OnReturned;
    }

    public override void Initialise()
    {
        base.Initialise();

        if (_isHuman == false)
        {
            // About half of non-human characters start dancing.
            if (Random.value >= 0.5f)
            {
                _animator.SetTrigger("Dance");
            }
        }
    }

    protected override void Update()
    {
        base.Update();

        _attackTimeout -= Time.deltaTime;

        if (_rageLoop != null)
        {
            // Seconds since the rage blaster attack started.
            float rageBlasterTime = Time.time - _rageBlasterAttackStartTime;

            if (rageBlasterTime < RAGE_BLASTER_ATTACK_TIME)
            {
                // One volley for every interval begun since the attack started.
                while (_rageBlasterNumVolleys * RAGE_BLASTER_ATTACK_INTERVAL <= rageBlasterTime)
                {
                    // Each volley fires from every weapon bone once for each left bone; see
                    // Attack_RageBlasterIndividualLaser.
                    Attack_RageBlasterIndividualLaser();
                    _rageBlasterNumVolleys++;
                }
            }
            else
            {
                // After one second, speed and FreezeAmount go back to 1 from the 0.25 set at the
                // start.
                _animator.speed = 1;
                FreezeAmount = 1;
                // Destroying the looping source stops its sound and removes it.
                Destroy(_rageLoop);
                // Cleared so Update stops running the rage blaster branch.
                _rageLoop = null;
            }
        }
    }

    private void UpdateAi()
    {
    }

    private void UpdateHuman()
    {
        base.Update();
    }

    protected override void HandleInput(SimpleInputControl control)
    {
        if (control.name == "Attack")
        {
            // Only dir 1 attacks; any other value on an Attack control is ignored.
            if (control.dir == 1)
            {
                switch (_weaponType)
                {
                    case EWeapon.LIGHTSABER:
                        Attack_Saber();
                        break;
                    case EWeapon.BLASTER:
                        Attack_Blaster();
                        break;
                    case EWeapon.FORCE_LIGHTNING:
                        Attack_ForceLightning();
                        break;
                    case EWeapon.PUSH:
                        Attack_ForcePush();
                        break;
                    case EWeapon.RAGE_BLASTER:
                        Attack_RageBlaster();
                        break;
                    case EWeapon.RAGE_SABER:
                        Attack_SaberSpin();
                        break;
                }
            }
        }
        else if (control.name == "Push Pull" && control.dir == 1)
        {

        }
        else
        {
            // Push Pull with dir 1 is swallowed, and every other control, including Push Pull with
            // another dir, goes to the base.
            base.HandleInput(control);
        }
    }

    public override void Move(Vector3 direction, float speed = 1)
    {
        // The speed argument isn't passed on, so the base uses its own default speed.
        base.Move(direction);
    }

    public override void TakeDamage(float amount, Vector3 pos, Vector3 normal, int damagerActorId = -1, bool quiet = false, int damageType = 0)
    {
        // The hurt sound plays only while health is above zero before this hit is applied.
        if (((SimpleCharacterControllerData)_data)._pHealth > 0.0f)
        {
            // Integer Random.Range excludes the top, so any sound in the array can play.
            _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._takeDamageSounds[Random.Range(0, ((SimpleCharacterControllerData)_data)._takeDamageSounds.Length)]);
        }

        base.TakeDamage(amount, pos, normal, damagerActorId, quiet, damageType);
    }

    private void Freeze(float time)
    {
        // A freeze requested while already frozen is ignored, not restarted.
        if (_isFrozen == false)
        {
            _isFrozen = true;

            // Animator speed eases from 0.5 back to 1 with an ease-in quad. For a 2 s freeze,
            // after 1 s it is 0.5 + 0.5 × 0.25 = 0.625, and Unfreeze runs at the end.
            LeanTween.value(gameObject, 0.5f, 1, time)
            .setOnUpdate(
                (float val) =>
                {
                    _animator.speed = val;
                }
            )
            .setEase(LeanTweenType.easeInQuad)
            .setOnComplete(Unfreeze);
        }
    }

    private void Unfreeze()
    {
        _isFrozen = false;
    }

    public void AddBlobShadow()
    {
        _shadow = new GameObject("BlobShadow").AddComponent<Projector>();
        // Parenting with worldPositionStays false puts the shadow at the character's origin.
        _shadow.transform.SetParent(transform, false);
        // Projects between 1 and 100 units from the shadow object.
        _shadow.nearClipPlane = 1;
        _shadow.farClipPlane = 100;
        // A copy of the shared asset that Resources.Load returns, so the colour change below stays
        // with this character.
        _shadow.material = new Material((Material)Resources.Load(((SimpleCharacterControllerData)_data)._shadowDataRef));
        // Cyan at half alpha, set on this character's own copy.
        _shadow.material.color = new Color(0, 1, 1, 0.5f);
        // Only the RipplePlane layer is excluded. If that layer doesn't exist, NameToLayer gives
        // −1 and C# masks the shift count to 31, so layer 31 is excluded instead.
        _shadow.ignoreLayers = 1 << LayerMask.NameToLayer("RipplePlane");
        _shadow.orthographic = false;
        _shadow.orthographicSize = 2;
        // Together with orthographic false, this makes a perspective projector with a 65° field of
        // view.
        _shadow.fieldOfView = 65;
        // The Projector sits on a child of its own, so only that child turns +90° about x to
        // project down onto the ground.
        _shadow.transform.Rotate(new Vector3(90, 0, 0));
    }

    public override void OnDeath(bool quiet = false)
    {
        // The death sound plays before the base handles the death.
        _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._deathSounds[Random.Range(0, ((SimpleCharacterControllerData)_data)._deathSounds.Length)]);
        base.OnDeath(quiet);
    }

    private void OnFootfallAnimEvent()
    {
        SoundManager.Instance.PlaySound(_footfallSoundGroup);
    }

    private void Attack_Saber()
    {
        // As the player, saber attacks wait for the timeout and an attackable state; otherwise
        // they run on every call.
        if (_shouldFunctionAsPlayer == true)
        {
            if (_attackTimeout <= 0.0f)
            {
                // Array.IndexOf gives −1 when the current clip name isn't listed.
                if (System.Array.IndexOf(_attackableStates, _animator.GetCurrentAnimatorClipInfo(0)[0].clip.name) != -1)
                {
                    _attackTimeout = _attackIntervalMelee;

                    _animator.SetTrigger("Attack_Default");

                    _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._meleeAttackSound);

                    Vector3 attackDirection = _cTransform.forward;
                    // Only the single closest actor within 5 units and the 45° cone is hit.
                    ActorBase closestOpponent = _level._GetClosestActor(transform.position, attackDirection, MELEE_ATTACK_RANGE_DEFAULT, CONE_DAMAGE_ANGLE, _level._opponentFactionNotSpawnable);

                    //Rage saber is literally the same attack.
                    if (_weaponType == EWeapon.RAGE_SABER)
                    {
                        // Rage saber adds particles at height 1 and a wider 75° query on top of
                        // the normal hit.
                        GameObject particleObject = Instantiate(((SimpleCharacterControllerData)_data)._rageSaberParticles);
                        particleObject.transform.position = new Vector3(_cTransform.position.x, 1f, _cTransform.position.z);
                        particleObject.transform.Rotate(new Vector3(-90, 0, 0));

                        _level._GetClosestActor(transform.position, attackDirection, MELEE_ATTACK_RANGE_DEFAULT, 75, _level._opponentFaction, true, true);
                    }

                    if (closestOpponent != null)
                    {
                        closestOpponent.TakeDamage(_meleeAttackDamage, transform.position, transform.forward);
                    }
                }
            }
        }
        else
        {
            // Outside player control there is no timeout and no state check.
            _animator.SetTrigger("Attack_Default");

            _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._meleeAttackSound);
            ActorBase closestOpponent = _level._GetClosestActor(transform.position, _cTransform.forward, MELEE_ATTACK_RANGE_DEFAULT, CONE_DAMAGE_ANGLE, _level._opponentFactionNotSpawnable);

            if (closestOpponent != null)
            {
                closestOpponent.TakeDamage(_meleeAttackDamage, transform.position, transform.forward);
            }
        }
    }

    private void Attack_Blaster()
    {
        if (_shouldFunctionAsPlayer == true)
        {
            if (_attackTimeout <= 0.0f)
            {
                _attackTimeout = _attackIntervalBlaster;

                //If we have a target, turn to face him.
                if (_target != null)
                {
                    // acos gives 0 to π, and the cross product's side of our up gives the sign:
                    // a target to the right turns right, one ahead doesn't turn.
                    Vector3 targetDir = Vector3.Normalize(_target.position - transform.position);
                    Vector3 ourDir = transform.forward;
                    float dot = Vector3.Dot(ourDir, targetDir);
                    // Clamping keeps Acos defined when rounding pushes the dot just past ±1.
                    float angle = Mathf.Acos(Mathf.Clamp(dot, -1f, 1f));
                    float turnAngle = Vector3.Dot(Vector3.Cross(ourDir, targetDir), transform.up) < 0 ? -angle : angle;
                    // Rotates about the local y axis, in degrees.
                    transform.Rotate(0, turnAngle * Mathf.Rad2Deg, 0);
                }

                _animator.SetTrigger("Attack_Explode");

                ((ActorBaseProject)_actor)._weaponTransforms[0].GetComponentInChildren<ParticleSystem>().Play();

                _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._blasterAttackSound);
                FireLaser();
            }
        }
        else
        {
            // Without left weapon bones, no animation or muzzle particles play, though the sound
            // and FireLaser still run.
            if (_weaponTransformsLeft.Length > 0)
            {
                _animator.SetTrigger("Attack_Explode");
                _weaponTransformsLeft[0].GetComponent<ParticleSystem>().Play();
            }

            _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._blasterAttackSound);
            FireLaser();
        }
    }

    private void Attack_ForcePush()
    {
    }

    private void Attack_ForceLightning()
    {
        // Force lightning shares the blaster interval.
        if (_attackTimeout > 0.0f)
        {
            return;
        }

        _attackTimeout = _attackIntervalBlaster;

        //If we have a target, turn to face him.
        if (_target != null)
        {
            // An angle of 0 turns −90° and 90° turns 0°.
            Vector3 targetDir = Vector3.Normalize(_target.position - transform.position);
            Vector3 ourDir = transform.forward;
            float dot = Vector3.Dot(ourDir, targetDir);
            float angle = Mathf.Acos(dot);
            float reverseAngle = -((Mathf.PI / 2) - angle);
            transform.Rotate(0, reverseAngle * Mathf.Rad2Deg, 0);
        }

        _animator.SetTrigger("ForceLightning");
        SoundManager.Instance.PlaySound(FORCE_LIGHTNING_SOUND);
        int numLasers = 0;

        foreach (Transform weaponBone in _weaponTransformsLeft)
        {
            // Takes one pooled lightsaber per left weapon bone, each credited to this character's
            // actor.
            Lightsaber lightsaber = ((Lightsaber)ObjectPool.PopPool(typeof(Lightsaber), weaponBone, false, false, true));
            lightsaber._firer = (ActorBaseProject)_actor;
            _lightsabers.Add(lightsaber);

            numLasers++;
        }

        if (_lightsabers.Count >= numLasers)
        {
            // Only the entries just added, the last numLasers in the list, are placed, all at the
            // first left bone.
            for (int i = (_lightsabers.Count - numLasers); i < _lightsabers.Count; i++)
            {
                _lightsabers[i].transform.position = _weaponTransformsLeft[0].position;
                // With an empty list and three bones, i = 0, 1, 2 give offsets −2, 0 and 2, so the
                // fan is −30°, 0° and 30°. With three older entries and two bones, i = 3 and 4
                // both give 0, so both point straight ahead.
                _lightsabers[i].transform.rotation = Quaternion.AngleAxis((i - (_lightsabers.Count - 1 - (i % numLasers))) * 15, Vector3.up) * transform.rotation;
            }
        }
    }

    private void Attack_RageBlaster()
    {
        if (_attackTimeout > 0.0f)
        {
            return;
        }

        _attackTimeout = _attackIntervalBlaster;

        //If we have a target, turn to face him.
        if (_target != null)
        {
            // An angle of 0 turns −90° and 90° turns 0°.
            Vector3 targetDir = Vector3.Normalize(_target.position - transform.position);
            Vector3 ourDir = transform.forward;
            float dot = Vector3.Dot(ourDir, targetDir);
            float angle = Mathf.Acos(dot);
            float reverseAngle = -((Mathf.PI / 2) - angle);
            transform.Rotate(0, reverseAngle * Mathf.Rad2Deg, 0);
        }

        _animator.SetTrigger("Attack_Explode");

        _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._blasterAttackSound);

        // The stored source marks the attack as running until Update destroys it.
        _rageLoop = _audio.Play(SoundManager.Instance.CreateSoundInstance(((SimpleCharacterControllerData)_data)._loopingBlasterAttackSound));
        // Animation and FreezeAmount drop to a quarter for the one-second volley window.
        _animator.speed = 0.25f;
        FreezeAmount = 0.25f;
        _rageBlasterAttackStartTime = Time.time;
        // The count starts at 0, so Update's first check fires a volley at elapsed time 0.
        _rageBlasterNumVolleys = 0;
    }

    private void Attack_RageBlasterIndividualLaser()
    {
        foreach (Transform weaponBone in _weaponTransformsLeft)
        {
            // The overload fires from every left and right bone, so with two bones on each side a
            // volley gives 2 × 4 = 8 lasers, or 160 over the attack. Each has damage 1000000 and
            // flies along this bone's forward.
            FireLaser(weaponBone.forward, 1000000);
        }
    }

    private void Attack_SaberSpin()
    {
        if (_attackTimeout > 0.0f)
        {
            return;
        }

        // The saber spin uses its own fixed 0.75 s interval.
        _attackTimeout = ATTACK_INTERVAL_RAGE;

        _animator.SetTrigger("Attack_Default");

        _audio.PlayOneShot(((SimpleCharacterControllerData)_data)._meleeAttackSound);

        GameObject particleObject = Instantiate(((SimpleCharacterControllerData)_data)._rageSaberParticles);
        // Particles sit at height 0, unlike the rage saber's 1.
        particleObject.transform.position = new Vector3(_cTransform.position.x, 0f, _cTransform.position.z);
        particleObject.transform.Rotate(new Vector3(-90, 0, 0));
        
        // Queries at 180 within 5 units, and every actor returned is hit.
        ActorBase[] closestOpponents = _level._GetClosestActors(transform.position, transform.forward, MELEE_ATTACK_RANGE_DEFAULT, 180, _level._opponentFactionNotSpawnable);

        foreach (ActorBase opponent in closestOpponents)
        {
            // Spin damage is 100 times the melee damage.
            opponent.TakeDamage(_meleeAttackDamage * 100, transform.position, transform.forward);
        }
    }

    private void FireLaser(Vector3 direction, float damage = 1f)
    {
        // One sound per call, however many lasers fire.
        SoundManager.Instance.PlaySound(((SimpleCharacterControllerData)_data)._weaponFireSoundGroupRef);

        foreach (Transform weaponBone in _weaponTransformsLeft)
        {
            Laser laserRef = ((Laser)ObjectPool.PopPool(typeof(Laser), weaponBone, false, false, true));
            laserRef._firer = (ActorBaseProject)_actor;
            // Every laser gets the same direction, whatever its bone.
            laserRef.transform.rotation = Quaternion.LookRotation(direction);
            laserRef._damage = damage;
        }

        foreach (Transform weaponBone in _weaponTransformsRight)
        {
            Laser laserRef = ((Laser)ObjectPool.PopPool(typeof(Laser), weaponBone, false, false, true));
            laserRef._firer = (ActorBaseProject)_actor;
            laserRef.transform.rotation = Quaternion.LookRotation(direction);
            laserRef._damage = damage;
        }
    }

    private void FireLaser()
    {
        SoundManager.Instance.PlaySound(((SimpleCharacterControllerData)_data)._weaponFireSoundGroupRef);

        foreach (Transform weaponBone in _weaponTransformsLeft)
        {
            Laser laserRef = ((Laser)ObjectPool.PopPool(typeof(Laser), weaponBone, false, false, true));
            laserRef._firer = (ActorBaseProject)_actor;

            // Without a target, a laser keeps the rotation the pool gave it.
            if (_target != null)
            {
                // Each laser aims from its own bone, so left and right shots converge on the
                // target.
                Vector3 directionToTarget = (Vector3.Normalize(_target.position - weaponBone.position));
                laserRef.transform.rotation = Quaternion.LookRotation(directionToTarget);
            }
        }

        foreach (Transform weaponBone in _weaponTransformsRight)
        {
            Laser laserRef = ((Laser)ObjectPool.PopPool(typeof(Laser), weaponBone, false, false, true));
            laserRef._firer = (ActorBaseProject)_actor;

            if (_target != null)
            {
                Vector3 directionToTarget = (Vector3.Normalize(_target.position - weaponBone.position));
                laserRef.transform.rotation = Quaternion.LookRotation(directionToTarget);
            }
        }
    }

    public bool _pIsHuman
    {
        set { _isHuman = value; }
    }

    public bool _pIsAi
    {
        set
        {
        }
    }

    public override Transform _pTarget
    {
        set
        {
            // Stored before the null test, so null clears both the target and its actor.
            _target = value;

            if (value == null)
            {
                _targetActor = null;
                return;
            }

            _targetActor = value.GetComponent<ActorBase>();


            // Falls back to the actor held by a PathCharacter on the target.
            if (_targetActor == null)
            {
                PathCharacter pathChar = _target.GetComponent<PathCharacter>();
                if (pathChar != null)
                {
                    _targetActor = pathChar.actor;
                }
            }

            // Only non-humans cache path actors, both their own and the target's.
            if (_isHuman == false)
            {
                _targetPathActor = _target.GetComponent<PathActor>();
                _pathActor = GetComponent<PathActor>();
            }
        }
    }

    public float _pMinFireDist
    {
        // Stored squared: a distance of 4 becomes 16.
        set { _minFireDistSquared = value * value; }
    }

    public float _pMaxFireDist
    {
        set { _maxFireDistSquared = value * value; }
    }

    public float _pMaxMeleeDist
    {
        set { _maxMeleeDistSquared = value * value; }
    }

    public void Dance()
    {
        // Clears the target and faces world −x.
        _pTarget = null;
        _animator.SetTrigger("Dance");
        _cTransform.forward = Vector3.left;
    }

    public void Stumble()
    {
        _pTarget = null;
        _animator.SetTrigger("Stumble");
    }

    public override bool _pIsRageMode
    {
        set
        {
            // The light is toggled only when the data has one.
            if(((SimpleCharacterControllerData)_data)._rageLight != null)
            {
                ((SimpleCharacterControllerData)_data)._rageLight.SetActive(value);
            }
        }
    }

    private void OnReturned(PoolableObject po)
    {
        // Keeps the list to live lightsabers, which force lightning's index arithmetic relies on.
        if (po is Lightsaber)
        {
            _lightsabers.Remove((Lightsaber)po);
        }
    }

    private void OnDestroy()
    {
    }
}
