/*
 * Declares the falling game's controller, a GameController with a public static Instance, prefabs
 * for the starting block, path blocks, connectors and collateral, the player's animator controller
 * and a generated path. Its constants fix pool sizes, the rage points and time, the speed
 * multiplier range, the starting block progress and hazard-check timing. Its overrides cover
 * player creation, pooling, camera setup, pausing, damage, death and reaching the holocron target.
 */
using UnityEngine;

public class FallingGameController : GameController
{
    public const int NUM_BLOCKS_BEHIND = 1;
    public const int NUM_LASERS_OF_EACH_COLOUR_TO_POOL = 5;
    public const int NUM_OF_EACH_PATH_BLOCK_TO_POOL = 2;
    public const int NUM_OF_EACH_OPPONENT_TO_POOL = 10;
    public const int NUM_OF_EACH_COLLATERAL_TO_POOL = 3;
    public const int NUM_HOLOCRONS_TO_POOL = 20;
    public const int REQUIRED_POINTS_FOR_RAGE = 20;
    public const int RAGE_TIME = 10;
    public const float START_BLOCK_PROGRESS = 0.1f;
    public const float CHANCE_OF_FLIPPED = 0.5f;
    public const float FALL_ACCELERATE_TIME = 30f;
    public const float MIN_SPEED_MULTI = 1f;
    public const float MAX_SPEED_MULTI = 2f;
    public const float HAZARD_BLOCK_CHECK_INTERVAL = 0.1f;
    public const float HAZARD_BLOCK_CHECK_RADIUS = 0.7f;
    /// <summary>
    /// π/3 is 60°, so six increments make a full turn.
    /// </summary>
    public const float HAZARD_BLOCK_CHECK_ANGLE_INC = Mathf.PI / 3f;
    public const float HOLOCRON_ATTRACT_DIST = 10f;

    public static FallingGameController Instance;

    public int _numBlocksAhead;
    public GameObject _startingBlock;
    public GameObject[] _pathBlocks;
    public GameObject[] _connectorPrefabs;
    public GameObject[] _collateral;
    public RuntimeAnimatorController _playerAnimatorController;

    /// <summary>
    /// NonSerialized stops Unity from saving or showing this field, so it can only be filled at
    /// runtime.
    /// </summary>
    [System.NonSerialized]
    public FallingGameCharacterController _player;

    GeneratedPath _path;
    float _rageStartTime;
    float _hazardBlockCheckAngle;
    SimpleCamera _simpleCamera;

    protected virtual void Awake()
    {
    }

    protected override void CreatePlayer()
    {
    }

    protected override void PoolObjects()
    {
    }

    protected override void SetUpCamera()
    {
    }

    private void EnableCamera()
    {
    }

    private void OnPlayerEnteredNewBlock(PathBlock block)
    {
    }

    private void Update()
    {
    }

    public void AddRandomPathBlock()
    {
    }

    public override bool _pPaused
    {
        set { }
    }

    private void CheckObstructingHazards()
    {
    }

    private void StartRage()
    {
    }

    private void EndRage()
    {
    }

    public override void InitialiseCharacter(SimpleCharacterController_BRIVOLIA character)
    {
    }

    public override void OnPlayerTakeDamage(ActorBase player)
    {
    }

    public override void OnPlayerDeath(ActorBase player)
    {
    }

    public override void OnHolocronTargetReached()
    {
    }
}
