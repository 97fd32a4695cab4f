/// <summary>
/// Enumerations shared across the program, covering encryption mode, layout anchoring, asset kinds,
/// audio triggers, AI behaviours and priorities. Most number their members from zero. Several end
/// with a NUM_ or Count member that equals the number of members before it. A few use spaced,
/// signed or bit-combined values, so their order or bits still compare meaningfully.
/// </summary>
public enum MirevexEncryption
{
	None = 0,
	XOR = 1,
	AES = 2
}

public enum AnchorMode
{
	Center = 0,
	Stretch = 1,
	Dock = 2
}

public enum AssetType
{
	TEXT = 0,
	IMAGE = 1,
	VIDEO = 2,
	ITEM_BUNDLE = 3,
	LEVEL_BUNDLE = 4,
	TEXTURE_ATLAS = 5,
	TEXTURE_ATLAS_TEXTURE = 6
}

public enum AudioSourceAction
{
	None = 0,
	Play = 1,
	PlayLoop = 2,
	PlayCapped = 3,
	Stop = 4
}

public enum AudioSourceStandardEvent
{
	OnStart = 0,
	OnVisible = 1,
	OnInvisible = 2,
	OnCollisionEnter = 3,
	OnCollisionExit = 4,
	OnTriggerEnter = 5,
	OnTriggerExit = 6,
	OnMouseEnter = 7,
	OnMouseClick = 8,
	OnEnable = 9,
	OnDisable = 10,
	OnCollisionEnter2D = 11,
	OnCollisionExit2D = 12,
	OnTriggerEnter2D = 13,
	OnTriggerExit2D = 14,
	OnParticleCollision = 15
}

public enum BezierControlPointSide
{
	None = 0,
	Left = 1,
	Right = 2,
	Up = 3
}

public enum ClipType
{
	AudioClip = 0,
	ClipFromSoundManager = 1,
	ClipFromGroup = 2
}

public enum DownloadStatus
{
	NOT_DOWNLOADING = 0,
	DOWNLOADING = 1,
	FAILED = 2,
	SUCCEEDED = 3,
	ERROR = 4
}

public enum EActorChildTypes
{
	UNSET = 0,
	ATAP_TURRET = 1,
	SHIELD_GENERATOR = 2,
	STAR_DESTROYER_CANNON = 3,
	ATAT_CANNON = 4,
	ATAT_LEG_JOINT = 5,
	NUM_ACTOR_CHILD_TYPES = 6
}

public enum EAmmo
{
	DEFAULT = 0,
	LAZER_RED_SHIP = 1,
	LAZER_BLUE_SHIP = 2,
	LAZER_GREEN_SHIP = 3,
	LAZER_RED_CANNON = 4,
	LAZER_BLUE_CANNON = 5,
	LAZER_GREEN_CANNON = 6,
	NUM_AMMOS = 7,
	/// <summary>
	/// Shares the value 7 with NUM_AMMOS, so the two names compare equal and a count-sized value
	/// also reads as invalid.
	/// </summary>
	INVALID_AMMO = 7
}

public enum EQueuedOperationStage
{
	NOT_STARTED = 0,
	IN_PROGRESS = 1,
	COMPLETE = 2
}

public enum EShadowQuality
{
	None = 0,
	/// <summary>
	/// Spaced by 5 rather than 1, but the order still rises from None to Realtime.
	/// </summary>
	Blob = 5,
	Realtime = 10
}

public enum EUserAccountType
{
	LEGOID = 0
}

public enum EWeapon
{
	DEFAULT_MODELESS = 0,
	SABER = 1,
	BLASTER_LIGHT = 2,
	BLASTER_HEAVY = 3,
	NUM_WEAPON = 4,
	/// <summary>
	/// Sits one past NUM_WEAPON, unlike EAmmo, where the invalid value equals the count.
	/// </summary>
	INVALID_WEAPON = 5
}

public enum EWeaponType
{
	RANGED = 0,
	MELEE = 1,
	INVALID = 2
}

public enum Fidelity
{
	High = 0,
	Normal = 1,
	Low = 2,
	/// <summary>
	/// Count = 3 equals the number of real levels before it, and None = 4 sits past the count.
	/// </summary>
	Count = 3,
	None = 4
}

public enum InitialisationState
{
	WAITING_TO_START = 0,
	INITIALISING = 1,
	FINISHED = 2
}

public enum InputEvent
{
	Down = 0,
	Up = 1
}

public enum MeasurementUnit
{
	Pixels = 0,
	Percent = 1
}

public enum PreviewType
{
	TEXTURE = 0,
	VIDEO = 1,
	GAME_OBJECT = 2,
	TEXT = 3,
	AUDIO = 4,
	ASSET_BUNDLE = 5
}

public enum ResourceSet
{
	FrontEnd = 1,
	Game = 2,
	/// <summary>
	/// All = 3 is FrontEnd | Game (1 | 2), so the values combine as bits.
	/// </summary>
	All = 3
}

public enum ScreenSpace
{
	TLOrigin = 0,
	BLOrigin = 1
}

public enum SimpleInputControl
{
	Left = 0,
	Right = 1,
	Up = 2,
	Down = 3,
	Jump = 4,
	Attack = 5,
	Boost = 6
}

public enum SoundDuckingSetting
{
	DoNotDuck = 0,
	OnlyDuckSFX = 1,
	OnlyDuckMusic = 2,
	DuckAll = 3
}

public enum WaterQuality
{
	/// <summary>
	/// Declared from best to worst, but the values rise with quality, so Low &lt; Medium &lt; High
	/// holds.
	/// </summary>
	High = 2,
	Medium = 1,
	Low = 0
}

public enum eAllegiance
{
	PLAYER = 0,
	ENEMY = 1,
	NEUTRAL = 2
}

public enum eBType
{
	MOVE = 0,
	ATTACK = 1,
	MISC = 2,
	ROOT = 3,
	NUM_BTYPE = 4
}

public enum eBehaviourCore
{
	NONE = 0,
	USE_DEFAULT = 1,
	NO_CHANGE = 2,
	ATTACK_RANGED = 3,
	MOVE_WITHIN_RANGE = 4,
	MOVE_TO_TARGET = 5,
	ATTACK_MELEE = 6,
	MOVE_TO_POSIITON = 7,
	VCS_AT_NODE_DEFAULT = 8,
	VCS_TRAVERS_LINK_DEFAULT = 9,
	VCS_TRAVERS_LINK_WAIT_ON_THREAT = 10,
	RETURN_HOME = 11,
	NUM_BEHAVIOURS = 12
}

public enum eBehaviourProject
{
	/// <summary>
	/// Starts at 12, the value of eBehaviourCore.NUM_BEHAVIOURS, so project behaviour numbers
	/// continue the core ones without overlap.
	/// </summary>
	DESPAWN_IF_IN_BAD_LOCATION = 12,
	MOVE_TO_TARGET_OR_PLAYER_SHIP = 13,
	MOVE_ATAP_ROAM = 14,
	ATTACK_RANGED_STARDEST_CANNON = 15,
	MOVE_ATAT_DEATH = 16,
	MOVE_ATAT_ROAM = 17,
	MOVE_SHIP_FRIEND_ROAM = 18,
	ROOT_SHIP = 19,
	MOVE_STAR_DESTROYER_DEATH = 20,
	MOVE_SHIP_BOSS_HUNT = 21,
	MISC_BOSS_SPAWN_SQUAD_MEMBERS = 22,
	/// <summary>
	/// 23 counts core and project behaviours together, numbered 0 to 22.
	/// </summary>
	NUM_BEHAVIOURS = 23
}

public enum eCenteringMethod
{
	BOUNDING_BOX = 0,
	MODEL_PIVOT = 1
}

public enum ePriority
{
	/// <summary>
	/// Signed and spaced by 200 around MEDIUM = 0.
	/// </summary>
	LOW = -200,
	MEDIUM = 0,
	HIGH = 200
}
