// The host's part and no more: builds one scene in code from the game's components, then runs
// stand-in frames through the opening and a running level. Trigger and animation events, and the
// press on the Attack control (OnMouseDown), are sent by name, as the engine sends them; each line
// tells what the game's own code did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Invariant culture makes every float and vector printed below use a dot for decimals on any
// machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// A fixed seed makes any UnityEngine.Random draws, and so the printed run, repeat from one run to
// the next.
UnityEngine.Random.InitState(6);
List<GameObject> scene = new List<GameObject>();
// Prefabs hang under an inactive root that is never added to scene, so they stay asleep; only
// copies pooled from them become active.
Transform prefabs = Inactive("Prefabs").transform;

// Front end: the logo press loads the game scene, the first location starts its music.
GameObject frontEnd = Root("FrontEnd");
SceneLoader loader = frontEnd.AddComponent<SceneLoader>();
loader._sceneName = "Game";
frontEnd.AddComponent<BottomLayer>().gameSceneLoader = loader;
frontEnd.AddComponent<DestinationController>()._mainWorldScene = "Game";
MusicFlowHandler music = frontEnd.AddComponent<MusicFlowHandler>();
music._defaultMusicControl = Music("Default", 0.5f, 2f);
music._musicControlList = new List<MusicFlowHandler.MusicControlVariables> { Music("Running", 0.8f, 1f) };
GameObject audio = Root("SoundManager");
// The clip names match the player's _weaponFireSoundGroupRef and _footfallSoundGroup set below.
audio.AddComponent<SoundManager>()._clips = new[] { Clip("Blaster_Fire"), Clip("Footfall") };
GameObject cameraObject = Root("Main Camera");
// The MainCamera tag lets lookups of the main camera find it; it sits 5 up and 10 back from the
// origin.
cameraObject.tag = "MainCamera";
cameraObject.transform.position = new Vector3(0, 5, -10);
Camera camera = cameraObject.AddComponent<Camera>();

// The level, its running game, and the prefabs the game pools.
GameObject levelObject = Root("Level_Running");
Level level = levelObject.AddComponent<Level>();
level._movementSpeed = 5;
level._holocronPrefab = Child("Holocron", prefabs);
level._holocronPrefab.AddComponent<ActorData>();
level._holocronPrefab.AddComponent<ActorHolocron>();
GameObject running = Child("RunningGame", levelObject.transform);
running.AddComponent<RunningGameData>()._maxCollateralPerBlock = 2;
RunningGameController game = running.AddComponent<RunningGameController>();
// Three blocks are kept ahead of the player, with between 1 and 4 blocks between corners.
game._numBlocksAhead = 3;
game._minBlocksBetweenCorners = 1;
game._maxBlocksBetweenCorners = 4;
// Block puts each piece's start at z = length and its end at z = 2·length, so each adds exactly
// its length to the path: 20 for a straight, 10 for the corner.
game._startingBlock = Block<PathBlock_RunningGame>(Child("StartBlock", running.transform), 20).gameObject;
game._pathBlocks = new[] { Block<PathBlock_RunningGame>(Child("Straight", prefabs), 20).gameObject };
PathBlock corner = Block<PathBlock_GroundedCorner>(Child("Corner", prefabs), 10);
// The corner prefab is turned 90° about up, and each pooled copy records that turn as
// _rotationOriginal when it wakes.
corner.transform.localRotation = Quaternion.AngleAxis(90, Vector3.up);
game._cornerPrefabs = new[] { corner.gameObject };
// The doors are scene roots rather than pooled prefabs, each 2 long.
game._doors = new[] { Block<Door>(Root("DoorA"), 2), Block<Door>(Root("DoorB"), 2) };
game._collateral = new GameObject[0];
GameObject laserPrefab = Child("Laser", prefabs);
Laser laser = laserPrefab.AddComponent<Laser>();
laser._speed = 40;
laser._life = 2;
laser._damage = 1;
laser._destroyOnHit = true;
laser._quad = Child("Quad", laserPrefab.transform).transform;
laser._quad.gameObject.AddComponent<MeshRenderer>();
game._laserPrefab = laserPrefab;
game._lightsaberPrefab = Child("Lightsaber", prefabs);
game._lightsaberPrefab.AddComponent<Lightsaber>();

// The player, two opponents, the follower and the Attack control.
GameObject playerObject = Root("Player");
Animator animator = playerObject.AddComponent<Animator>();
// The Run clip on layer 0 matches the only entry of _attackableStates below, the state the attacks
// at steps 6 and 7 are made in.
animator.SetCurrentClip(0, new AnimationClip { name = "Run" });
playerObject.AddComponent<ActorAudio>();
SimpleCharacterControllerData playerData = playerObject.AddComponent<SimpleCharacterControllerData>();
playerData._health = 3;
// One array serves for both the damage and the death sounds.
playerData._takeDamageSounds = playerData._deathSounds = new[] { Clip("Hurt") };
playerData._meleeAttackSound = Clip("Saber_Swing");
playerData._blasterAttackSound = Clip("Blaster_Shot");
playerData._weaponFireSoundGroupRef = "Blaster_Fire";
playerData._shadowDataRef = "BlobShadow";
playerObject.AddComponent<PathActor>();
// This collider goes with each block trigger below; PathBlock.OnTriggerEnter finds the PathActor
// on the same object through it and makes that block the actor's current one.
Collider playerCollider = playerObject.AddComponent<Collider>();
ControllerActor controller = playerObject.AddComponent<ControllerActor>();
controller._camera = camera;
SimpleCharacterController_BRIVOLIA player = playerObject.AddComponent<SimpleCharacterController_BRIVOLIA>();
player._shouldFunctionAsPlayer = true;
player._pIsHuman = true;
player._controller = controller;
player._attackIntervalMelee = 0.5f;
player._attackIntervalBlaster = 0.5f;
player._meleeAttackDamage = 1;
player._attackableStates = new[] { "Run" };
player._footfallSoundGroup = "Footfall";
Transform hand = Child("Hand_L", playerObject.transform).transform;
Child("Muzzle", hand).AddComponent<ParticleSystem>();
// The left hand is the only weapon transform, both in the general list and in the left list; its
// Muzzle child carries the particle system.
player._weaponTransforms = player._weaponTransformsLeft = new[] { hand };
player._weaponTransformsRight = new Transform[0];
ActorBaseOpponent opponentA = Opponent("OpponentA");
ActorBaseOpponent opponentB = Opponent("OpponentB");
Root("Follower").AddComponent<PathCharacterFollower>()._gravity = Vector3.up;
GameObject inputObject = Root("Input");
// The Attack control sits on a child of Input; the OnMouseDown press at steps 6 and 7 is sent to
// it, and it is pointed at the player.
SimpleInput input = Child("Attack", inputObject.transform).AddComponent<SimpleInput>();
input._controlName = "Attack";
input._character = player;
inputObject.AddComponent<SimpleInputController>()._input = new[] { input };

// Everything is wired while inactive and then activated in scene order, so each component wakes
// with its fields already set.
foreach (GameObject root in scene)
{
    root.SetActive(true);
}
// _path is private, so it is read by reflection; the same GeneratedPath object is printed again at
// each step as it grows.
GeneratedPath path = (GeneratedPath)Field(game, "_path");
RunningGameData data = running.GetComponent<RunningGameData>();

frontEnd.SendMessage("OnPressedLogo");
Console.WriteLine($"1. Logo pressed: the front end loaded the scene \"{Application.loadedLevelName}\".");

frontEnd.GetComponent<DestinationController>().ChangeLocation("Running", "Start", null);
Console.WriteLine($"2. First location \"Running\": connection \"{EasyMusic.GetCurrentSoundConnection()}\" playing at volume {EasyMusic.currentVolume}, cross-fade {EasyMusic.currentCrossFadeDuration} s.");

// Two frames let the level start before its path is read.
Frames(2);
Console.WriteLine($"3. Level started: {path._numBlocks} blocks laid ahead ({Kinds()}), path length {path._totalLength}.");

playerObject.SendMessage("OnFootfallAnimEvent");
Console.WriteLine($"4. Footfall animation event: the sound manager played [{Played(audio)}].");

for (int i = 0; i < 4; i++)
{
    // Walks the first four laid blocks in path order.
    PathBlock block = path._blocks[i];
    // The engine sends the trigger when the player reaches the block.
    player.transform.position = block.transform.position;
    block.gameObject.SendMessage("OnTriggerEnter", playerCollider);
    // One frame after each entry lets the game react before the path is printed again.
    Frames(1);
    // Doors are printed only for corner blocks.
    string door = block is PathBlock_GroundedCorner ? "; doors " + Doors() : "";
    Console.WriteLine($"5. Player entered block {i} ({block.GetType().Name} at {block.transform.position}): {path._numBlocks} blocks ({Kinds()}), length {path._totalLength}{door}.");
}

// The opponents stand along the player's running direction: one within saber reach, one beyond it.
opponentA.transform.position = player.transform.position + player.transform.forward * 3;
opponentB.transform.position = player.transform.position + player.transform.forward * 8;
Attack();
Console.WriteLine($"6. Saber attack: {Health()}; animator triggers [{string.Join(", ", animator.triggers)}], sounds [{Played(playerObject)}].");

// Sixteen frames of 1/30 s make about 0.53 s, past the 0.5 s of both _attackIntervalMelee and
// _attackIntervalBlaster, before the second press.
player._weaponType = SimpleCharacterController_BRIVOLIA.EWeapon.BLASTER;
player._pTarget = opponentB.transform;
Frames(16);
Attack();
Frames(1);
// Free pooled copies are inactive and not _active, so the copy marked _active is the shot in
// flight.
Laser shot = UnityEngine.Object.FindObjectsOfType<Laser>().First(candidate => candidate._active);
// The engine sends the trigger when the shot reaches the opponent.
while ((shot.transform.position - opponentB.transform.position).magnitude > 1)
{
    // The loop stops within 1 unit of opponent B; at a speed of 40 per second a 1/30 s frame moves
    // a shot about 1.33 units, less than the 2-unit window, so a shot heading straight at B stops
    // inside it rather than passing it.
    Frames(1);
}
// Step 7 checks the two things ObjectPool.PopObject sets when a copy goes back: _active false and
// the object inactive.
shot.gameObject.SendMessage("OnTriggerEnter", opponentB.GetComponent<Collider>());
Console.WriteLine($"7. Blaster attack: the laser from {hand.name} hit {opponentB.name}: {Health()}; laser back in the pool {shot._active == false && shot.gameObject.activeSelf == false}; player sounds [{Played(playerObject)}], sound manager [{Played(audio)}].");

// Progress is captured before pausing so steps 8 and 9 can show whether it moved during 10 paused
// and then 10 unpaused frames.
float progress = (float)Field(game, "_currPlayerPathProgress");
game._pPaused = true;
Frames(10);
Console.WriteLine($"8. Paused: progress {progress:F3} -> {(float)Field(game, "_currPlayerPathProgress"):F3}, movement stopped {player.pausedStopMovement}, animator enabled {animator.enabled}, _releaseButtonsWhenNotControlling {input._releaseButtonsWhenNotControlling}.");
game._pPaused = false;
Frames(10);
Console.WriteLine($"9. Unpaused: progress {(float)Field(game, "_currPlayerPathProgress"):F3}, movement stopped {player.pausedStopMovement}, animator enabled {animator.enabled}, _releaseButtonsWhenNotControlling {input._releaseButtonsWhenNotControlling}.");

// Called directly while the player is off the ground; steps 10 and 11 show whether the game waits
// for the landing before setting _bonusComplete.
game.OnHolocronTargetReached();
Frames(5);
Console.WriteLine($"10. Holocron target reached in the air: waiting to land {Field(game, "_isWaitingForPlayerToLandToShowResults")}, _bonusComplete {data._bonusComplete}.");
// The character lands.
player._isGrounded = true;
Frames(1);
Console.WriteLine($"11. Landed: waiting to land {Field(game, "_isWaitingForPlayerToLandToShowResults")}, _bonusComplete {data._bonusComplete}; doors {Doors()}.");

GameObject Inactive(string name)
{
    // Created inactive so that components added to it don't wake until the object is activated.
    GameObject created = new GameObject(name);
    created.SetActive(false);
    return created;
}

GameObject Root(string name)
{
    GameObject created = Inactive(name);
    // Roots are collected for the activation pass that follows the wiring.
    scene.Add(created);
    return created;
}

GameObject Child(string name, Transform parent)
{
    // Children are active themselves but follow their parent: asleep under the prefab root, waking
    // when their scene root is activated.
    GameObject created = new GameObject(name);
    created.transform.SetParent(parent);
    return created;
}

T Block<T>(GameObject owner, float length) where T : PathBlock
{
    // Example: a length of 20 puts the start at (0, 0, 20) and the end at (0, 0, 40);
    // GeneratedPath.AddPathBlock adds the distance between them, 20.
    T block = owner.AddComponent<T>();
    block._positionAtStart = new Vector3(0, 0, length);
    block._positionAtEnd = new Vector3(0, 0, 2 * length);
    return block;
}

ActorBaseOpponent Opponent(string name)
{
    GameObject created = Root(name);
    // Health 3 matches the "of 3" that Health prints; the ActorBasePhysics beside the collider
    // names this opponent as the actor behind it.
    created.AddComponent<ActorData>()._health = 3;
    ActorBaseOpponent opponent = created.AddComponent<ActorBaseOpponent>();
    created.AddComponent<Collider>();
    created.AddComponent<ActorBasePhysics>().actor = opponent;
    // Registered in both faction lists; Level._GetClosestActors searches a faction list such as
    // _opponentFaction for actors in a cone.
    level._opponentFaction.Add(opponent);
    level._opponentFactionNotSpawnable.Add(opponent);
    return opponent;
}

AudioClip Clip(string name)
{
    return new AudioClip { name = name };
}

MusicFlowHandler.MusicControlVariables Music(string connection, float volume, float crossFade)
{
    return new MusicFlowHandler.MusicControlVariables { _soundConnectionName = connection, _volume = volume, _crossFadeDuration = crossFade };
}

void Frames(int count)
{
    for (int i = 0; i < count; i++)
    {
        // Every frame is a fixed 1/30 s, so the frame counts above convert directly to time.
        Engine.Frame(1f / 30f);
    }
}

void Attack()
{
    // The engine sends the press when the Attack control is tapped.
    input.gameObject.SendMessage("OnMouseDown");
}

object Field(object owner, string name)
{
    // Reads a private instance field by name through reflection.
    return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
}

string Kinds()
{
    // Labels each laid block by whether it is a PathBlock_GroundedCorner; every other block counts
    // as straight.
    return string.Join(" ", path._blocks.Select(block => block is PathBlock_GroundedCorner ? "corner" : "straight"));
}

string Doors()
{
    // Lists each door with its position when _active, and otherwise as not placed.
    return string.Join(", ", game._doors.Select(door => $"{door.name} {(door._active ? "placed at " + door.transform.position : "not placed")}"));
}

string Health()
{
    // Health is read through each opponent's ActorData; the 3 is the starting health that Opponent
    // gives.
    return string.Join(", ", level._opponentFaction.Select(actor => $"{actor.name} health {actor._data._pHealth} of 3"));
}

string Played(GameObject owner)
{
    // Lists the clips from the AudioSource on the object; on the player this is the one
    // ActorAudio.Awake adds when none is present.
    return string.Join(", ", owner.GetComponent<AudioSource>().played.Select(clip => clip.name));
}

