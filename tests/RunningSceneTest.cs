/*
 * Builds a small running level for character tests and gives subclasses helpers to act on it.
 * Build first creates an inactive level holding the game controller, path-block prefabs, a door
 * and the laser and lightsaber prefabs. It then adds the three controls, a main camera, the sound
 * manager and the player, which is configured while inactive. Last, it steps one frame. Opponent
 * needs Build to have run first, because it registers each opponent with Level._pInstance. Press
 * simulates clicking a control, and Played checks which clips an audio source has played.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A running level: the level holding the controller, the starting block, straight and corner
/// prefabs, a door, the laser and lightsaber prefabs, the Attack, Left and Right controls, camera,
/// sounds and the spawned player.
/// </summary>
public abstract class RunningSceneTest : EngineTest
{
    /// <summary>
    /// Build fills every field below and subclass assertions read them, so they stay null until
    /// Build has run.
    /// </summary>
    protected RunningGameController _controller;
    protected RunningGameData _data;
    protected SimpleCharacterController_BRIVOLIA _player;
    protected SimpleCharacterControllerData _playerData;
    protected Animator _animator;
    protected AudioSource _playerAudio;
    protected AudioSource _sounds;
    protected Door _door;
    /// <summary>
    /// Only set when the level is the Level_Stage1_Zone1 variant; otherwise it stays null.
    /// </summary>
    protected Door _doorPiece;
    /// <summary>
    /// Holds Attack, Left and Right in that order, and Press finds a control by its name.
    /// </summary>
    protected SimpleInput[] _inputs;
    /// <summary>
    /// Two left weapon bones, at local (-1,1,0) and (-1,2,0) on the player.
    /// </summary>
    protected Transform[] _leftBones;
    protected ParticleSystem _weaponParticles;

    protected GeneratedPath _pPath
    {
        // Reads the controller's private _path field through reflection; if that field is renamed,
        // GetField returns null and the getter throws.
        get { return (GeneratedPath)typeof(RunningGameController).GetField("_path", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_controller); }
    }

    /// <summary>
    /// Only the exact levelName "Stage1_Zone1(Clone)" produces a Level_Stage1_Zone1, which also
    /// gets a pass-through door piece; any other name produces a plain Level.
    /// </summary>
    protected void Build(SimpleCharacterController_BRIVOLIA.EWeapon weapon = SimpleCharacterController_BRIVOLIA.EWeapon.LIGHTSABER, string levelName = "Level")
    {
        // A fixed seed makes the randomly generated path the same on every run.
        Random.InitState(7);

        GameObject levelObject = new GameObject(levelName);
        // The level object stays inactive until the controller and its prefabs are assigned, and
        // it is activated only after that.
        levelObject.SetActive(false);
        Level level = levelName == "Stage1_Zone1(Clone)" ? levelObject.AddComponent<Level_Stage1_Zone1>() : levelObject.AddComponent<Level>();
        level._holocronPrefab = Prefab<ActorHolocron>("Holocron").gameObject;
        level._movementSpeed = 5;
        // Block places a piece from z 10 to 10 + length, so this door spans z 10 to 20 and the
        // corner below spans z 10 to 15.
        _door = Block(new GameObject("Door").AddComponent<Door>(), 10);
        if (level is Level_Stage1_Zone1 stage1)
        {
            _doorPiece = new GameObject("DoorPiece").AddComponent<Door>();
            stage1._passThroughDoorPieces = new[] { _doorPiece };
        }

        GameObject controllerObject = new GameObject("Controller");
        controllerObject.transform.SetParent(levelObject.transform);
        _data = controllerObject.AddComponent<RunningGameData>();
        _controller = controllerObject.AddComponent<RunningGameController>();
        // The controller keeps three blocks ahead and puts one to three straight blocks between
        // corners.
        _controller._numBlocksAhead = 3;
        _controller._minBlocksBetweenCorners = 1;
        _controller._maxBlocksBetweenCorners = 3;
        _controller._startingBlock = new GameObject("Start").AddComponent<PathBlock_RunningGame>().gameObject;
        _controller._pathBlocks = new[] { Block(Prefab<PathBlock_RunningGame>("Straight"), 10).gameObject };
        _controller._cornerPrefabs = new[] { Block(Prefab<PathBlock_GroundedCorner>("Corner"), 5).gameObject };
        _controller._doors = new[] { _door };
        // The collateral array is empty rather than null.
        _controller._collateral = new GameObject[0];
        Laser laser = Prefab<Laser>("Laser");
        laser._quad = Child("Quad", laser.transform, Vector3.zero);
        laser._life = 100;
        _controller._laserPrefab = laser.gameObject;
        Lightsaber lightsaber = Prefab<Lightsaber>("Lightsaber");
        // A thrown lightsaber deals 50 damage, which is why a force-lightning hit takes an
        // opponent from 1500 to 1450.
        lightsaber._speed = 100;
        lightsaber._life = 1;
        lightsaber._damage = 50;
        lightsaber._destroyOnHit = true;
        _controller._lightsaberPrefab = lightsaber.gameObject;
        levelObject.SetActive(true);

        new GameObject("Follower").AddComponent<PathCharacterFollower>()._gravity = Vector3.up;
        _inputs = new[] { Control("Attack"), Control("Left"), Control("Right") };
        // The controller sits on the Attack object and is given all three controls.
        _inputs[0].gameObject.AddComponent<SimpleInputController>()._input = _inputs;
        GameObject cameraObject = new GameObject("Camera");
        // The MainCamera tag lets Camera.main find this camera.
        cameraObject.tag = "MainCamera";
        ControllerActor controllerActor = new GameObject("ControllerActor").AddComponent<ControllerActor>();
        controllerActor._camera = cameraObject.AddComponent<Camera>();
        SoundManager soundManager = new GameObject("Sounds").AddComponent<SoundManager>();
        // These clip names match the strings the player refers to: Footfall, Fire, Loop and
        // ForceLightning.
        soundManager._clips = new[] { Clip("Footfall"), Clip("Fire"), Clip("Loop"), Clip("ForceLightning") };
        _sounds = soundManager.GetComponent<AudioSource>();

        GameObject playerObject = new GameObject("Player");
        // The player is inactive while its components and fields are set, then activated once all
        // are in place.
        playerObject.SetActive(false);
        _animator = playerObject.AddComponent<Animator>();
        // Run is one of the attackable states, so an attack works straight after Build; tests
        // switch the clip to Jump to block it.
        _animator.SetCurrentClip(0, new AnimationClip { name = "Run" });
        _playerAudio = playerObject.AddComponent<AudioSource>();
        playerObject.AddComponent<ActorAudio>();
        playerObject.AddComponent<PathActor>();
        playerObject.AddComponent<Collider>();
        _playerData = playerObject.AddComponent<SimpleCharacterControllerData>();
        // Each damage event in the tests takes 100, so 200 health gives 100 after the first hit.
        _playerData._health = 200;
        _playerData._takeDamageSounds = new[] { Clip("Hurt") };
        _playerData._deathSounds = new[] { Clip("Death") };
        _playerData._meleeAttackSound = Clip("Melee");
        _playerData._blasterAttackSound = Clip("Blaster");
        _playerData._loopingBlasterAttackSound = "Loop";
        _playerData._weaponFireSoundGroupRef = "Fire";
        _playerData._shadowDataRef = "Shadow";
        _playerData._rageSaberParticles = Prefab<ParticleSystem>("RageParticles").gameObject;
        _player = playerObject.AddComponent<SimpleCharacterController_BRIVOLIA>();
        _player._shouldFunctionAsPlayer = true;
        _player._controller = controllerActor;
        _player._weaponType = weapon;
        _player._attackableStates = new[] { "Idle", "Run" };
        _player._attackIntervalMelee = 0.5f;
        _player._attackIntervalBlaster = 0.5f;
        // One saber hit takes an opponent from 1500 to 1490.
        _player._meleeAttackDamage = 10;
        _player._footfallSoundGroup = "Footfall";
        _leftBones = new[] { Child("L0", playerObject.transform, new Vector3(-1, 1, 0)), Child("L1", playerObject.transform, new Vector3(-1, 2, 0)) };
        _player._weaponTransformsLeft = _leftBones;
        // Together with the two left bones, this right bone makes three firing points, one laser
        // each for the blaster.
        _player._weaponTransformsRight = new[] { Child("R", playerObject.transform, new Vector3(1, 1, 0)) };
        _player._weaponTransforms = new[] { Child("Weapon", playerObject.transform, Vector3.zero) };
        // The muzzle particle system sits on the single weapon transform; tests check it plays
        // when the blaster fires.
        _weaponParticles = Child("Muzzle", _player._weaponTransforms[0], Vector3.zero).gameObject.AddComponent<ParticleSystem>();
        foreach (SimpleInput input in _inputs)
            input._character = _player;
        playerObject.SetActive(true);

        // One frame is stepped so start-up work, such as the blob shadow a test checks, is done
        // before any test acts.
        Frames(1);
    }

    /// <summary>
    /// Each opponent has 1500 health and is added to both opponent faction lists of the level Build
    /// created.
    /// </summary>
    protected ActorBaseOpponent Opponent(float distance, float angle)
    {
        GameObject opponentObject = new GameObject("Opponent");
        opponentObject.AddComponent<ActorData>()._health = 1500;
        ActorBaseOpponent opponent = opponentObject.AddComponent<ActorBaseOpponent>();
        // On the ground, angle degrees round from the running direction (+z).
        opponent.transform.position = _player.transform.position + Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward * distance;
        Level._pInstance._opponentFaction.Add(opponent);
        Level._pInstance._opponentFactionNotSpawnable.Add(opponent);
        return opponent;
    }

    protected void Press(string control)
    {
        // Sends OnMouseDown to the first control with that name, as a click would; First throws if
        // no control matches.
        _inputs.First(input => input._controlName == control).gameObject.SendMessage("OnMouseDown");
    }

    protected static bool Played(AudioSource source, string clip)
    {
        // Returns true if any played clip has this name, regardless of order or how many times it
        // played.
        return source.played.Any(played => played.name == clip);
    }

    static T Block<T>(T block, float length) where T : PathBlock
    {
        // Every block starts at z 10 and ends length further along +z.
        block._positionAtStart = new Vector3(0, 0, 10);
        block._positionAtEnd = new Vector3(0, 0, 10 + length);
        return block;
    }

    static SimpleInput Control(string name)
    {
        SimpleInput input = new GameObject(name).AddComponent<SimpleInput>();
        input._controlName = name;
        return input;
    }

    static Transform Child(string name, Transform parent, Vector3 localPosition)
    {
        Transform child = new GameObject(name).transform;
        child.SetParent(parent);
        child.localPosition = localPosition;
        return child;
    }

    static AudioClip Clip(string name)
    {
        // Only a named clip with no sample data, which is enough for checks by name.
        return new AudioClip { name = name };
    }
}
