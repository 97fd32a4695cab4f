/*
 * Runs the endless running level. It pools path blocks, corners, collateral and holocrons, lays a
 * fixed look-ahead of blocks, and extends the path each time the player's PathActor reports a new
 * block. Awake publishes the static Instance, PoolObjects lays the first blocks once the pools
 * exist, and InitialiseCharacter hooks the player's block events. Update advances a path progress
 * value from gravity tilt and movement speed. Reaching the holocron target waits until the player
 * is grounded before a door is added and shown.
 */
using UnityEngine;

public class RunningGameController : GameController
{
    public const int NUM_LASERS_OF_EACH_COLOUR_TO_POOL = 1;
    /// <summary>
    /// Counts are per prefab: with three straight and two corner prefabs at 3 each, 15 blocks are
    /// pooled.
    /// </summary>
    public const int NUM_OF_EACH_PATH_BLOCK_TO_POOL = 3;
    public const int NUM_OF_EACH_OPPONENT_TO_POOL = 5;
    public const int NUM_OF_EACH_COLLATERAL_TO_POOL = 10;
    public const int NUM_HOLOCRONS_TO_POOL = 20;

    public const float START_BLOCK_PROGRESS = 0.3f;
    public const int REQUIRED_POINTS_FOR_RAGE = 5;
    public const int RAGE_TIME = 10;
    public const float LANE_WIDTH = 10.0f;

    /// <summary>
    /// Compared as Random.value &gt;= 1 - 0.5, so a flip happens about half the time.
    /// </summary>
    private const float CHANCE_OF_FLIPPED = 0.5f;
    private const float KILL_FLOOR_OFFSET = -7; //the player's dead the minute they go off the back of the path block when no longer chasing the world
    private const float MIN_PLAYER_DIST_IN_FRONT_OF_CAMERA = 15f;

    /// <summary>
    /// Public, static and set in Awake, so the last instance to wake is the one all callers reach.
    /// </summary>
    public static RunningGameController Instance;

    public int _numBlocksAhead;
    public int _maxBlocksBetweenCorners;
    public int _minBlocksBetweenCorners;
    public GameObject _startingBlock;
    public GameObject[] _pathBlocks;
    public GameObject[] _cornerPrefabs;
    public Door[] _doors;
    public GameObject[] _collateral;

    [System.NonSerialized]
    public SimpleCharacterController_BRIVOLIA _player;

    PathCharacterFollower _characterFollower;
    /// <summary>
    /// Created with the controller, so the path exists before PoolObjects lays the first blocks.
    /// </summary>
    GeneratedPath _path = new GeneratedPath();
    float _currPlayerPathProgress;
    /// <summary>
    /// A floor for progress: while gravity is tilted, progress never drops below this.
    /// </summary>
    float _maxPlayerPathProgress;
    /// <summary>
    /// Counts blocks since the last corner and goes back to 0 when a corner is placed.
    /// </summary>
    int _blocksSinceLastCorner;
    float _rageStartTime;
    RageEffect _rageEffect;
    SimpleCamera _simpleCamera;
    /// <summary>
    /// Set when the holocron target is reached and cleared once the grounded results step runs.
    /// </summary>
    bool _isWaitingForPlayerToLandToShowResults;

    protected override void Awake()
    {
        // Base setup runs first and Instance is set after it.
        base.Awake();

        Instance = this;
    }

    protected override void CreatePlayer()
    {
        // Update reads this follower's gravity, so a PathCharacterFollower must exist in the
        // scene.
        _characterFollower = FindObjectOfType<PathCharacterFollower>();
    }

    protected override void PoolObjects()
    {
        // Base pools are created before the level-specific ones.
        base.PoolObjects();

        //create path blocks
        foreach (GameObject prefab in _pathBlocks)
        {
            ObjectPool.CreatePool<PathBlock_RunningGame>(prefab, NUM_OF_EACH_PATH_BLOCK_TO_POOL);
        }

        //create corners
        foreach (GameObject prefab in _cornerPrefabs)
        {
            // Corners go into pools of the same component type as straight blocks, so
            // AddRandomPathBlock can take either kind with one call.
            ObjectPool.CreatePool<PathBlock_RunningGame>(prefab, NUM_OF_EACH_PATH_BLOCK_TO_POOL);
        }

        //create collateral
        foreach (GameObject collateralPrefab in _collateral)
        {
            ObjectPool.CreatePool<ActorBaseCollateral>(collateralPrefab, NUM_OF_EACH_COLLATERAL_TO_POOL);
        }

        //create holocrons
        ObjectPool.CreatePool<ActorHolocron>(Level._pInstance._holocronPrefab, NUM_HOLOCRONS_TO_POOL);

        // Lay the look-ahead blocks now that the pools exist.
        for (int i = 0; i < _numBlocksAhead; i++)
        {
            // With _numBlocksAhead 6, _maxBlocksBetweenCorners 5 and a minimum of at most 5, the
            // fifth block laid here is already a corner.
            AddRandomPathBlock();
        }
    }

    protected override void SetUpCamera()
    {
        // An event mask of 0 stops this camera from sending mouse events to objects.
        Camera.main.eventMask = 0;
        _simpleCamera = Camera.main.gameObject.AddComponent<SimpleCamera>();
        // Camera control stays off until EnableCamera.
        _simpleCamera._disableControl = true;
    }

    private void EnableCamera()
    {
        _simpleCamera._disableControl = false;
    }

    private void OnPlayerEnteredNewBlock(PathBlock block)
    {
        // Entering a corner adds a door instead of a block. Any other block adds exactly one new
        // block, keeping the look-ahead constant.
        if(block is PathBlock_GroundedCorner)
        {
            AddDoorToEndOfPath();
        }
        else
        {
            AddRandomPathBlock();
        }
    }

    private void Update()
    {
        // Progress advances only while the world hasn't collapsed and the game isn't paused.
        if (((RunningGameData)_levelData)._hasWorldCallapsed == false && _gamePaused == false)
        {
            // Storing the normalised vector in a Vector2 drops z, and the dot with up then reads
            // only the y component. A vector pointing straight up gives 1; any y below 0.9 takes
            // the tilted branch.
            Vector2 gravityUpFlat = Vector3.Normalize(_characterFollower._gravity);
            if (Vector3.Dot(Vector3.up, gravityUpFlat) < 0.9f)
            {
                // If the player's gravity is as strong as Physics.gravity, the divisor is 5, so a
                // 0.02 s frame adds 0.004.
                _currPlayerPathProgress += Time.deltaTime / ((_player._gravity.magnitude / Physics.gravity.magnitude) * 5.0f);
                // Progress here can't fall below the value kept while gravity was near vertical.
                _currPlayerPathProgress = Mathf.Max(_currPlayerPathProgress, _maxPlayerPathProgress);
            }
            else
            {
                // Near vertical, the current progress becomes the floor for the next tilted
                // stretch.
                _maxPlayerPathProgress = _currPlayerPathProgress;
            }

            if (_player._active == true)
            {
                // The multiplier is 2 minus height over 800: 2 at y 0, 1.5 at y 400 and 1 at y
                // 800.
                float multi = 1f + (1f - (_player.transform.position.y / 800f));
                // Progress is a fraction of the path. Speed 5, multiplier 2, a 0.02 s frame and a
                // 1000-unit path add 5 × 2 × 10 × 0.02 / 1000 = 0.002.
                _currPlayerPathProgress += Time.deltaTime * Level._pInstance._movementSpeed * multi * 10.0f / _path._totalLength;

                //For time attack, just make it so the player doesn't takedamage just yet.
                _rageStartTime = Time.time;

                // Lane −1 records the right lane and lane 1 the left; lane 0 records neither.
                if (_player._currentLane == -1)
                {
                    ((RunningGameData)_levelData)._rightLaneEntered = true;
                }
                else if (_player._currentLane == 1)
                {
                    ((RunningGameData)_levelData)._leftLaneEntered = true;
                }

                if (_player._pInteracting == true)
                {
                    // While the player is interacting, the interact trigger is cleared every
                    // frame.
                    _player.triggerInteract = false;
                }

                if (_isWaitingForPlayerToLandToShowResults == true)
                {
                    // The results step waits for landing; while the player is airborne, this is
                    // checked again each frame.
                    if (_player._isGrounded == true)
                    {
                        OnHolocronTargetReached_Grounded();
                    }
                }


            }
        }
    }

    private void AddRandomPathBlock()
    {
        // The count is raised before the test, so the first block after a corner is number 1.
        _blocksSinceLastCorner++;

        GameObject blockPrefab;

        // Example with min 2 and max 5: counts 1–4 pick a straight block and 5 picks a corner,
        // which restarts the count. A min above the max keeps blocks straight up to the min.
        if ((_blocksSinceLastCorner < _maxBlocksBetweenCorners) || (_blocksSinceLastCorner < _minBlocksBetweenCorners))
        {
            // Integer Random.Range excludes the upper bound, so any prefab index can be picked.
            blockPrefab = _pathBlocks[Random.Range(0, _pathBlocks.Length)];
        }
        else
        {
            _blocksSinceLastCorner = 0;
            blockPrefab = _cornerPrefabs[Random.Range(0, _cornerPrefabs.Length)];
        }

        PathBlock_RunningGame block = ObjectPool.Instantiate<PathBlock_RunningGame>(blockPrefab);
        // Adding 1 makes the maximum inclusive: a maximum of 3 gives 0 to 3 collateral.
        block._numCollateral = Random.Range(0, ((RunningGameData)_levelData)._maxCollateralPerBlock + 1);
        block.transform.SetParent(transform);
        block.transform.localPosition = Vector3.zero;
        // The local pose is reset under the controller before the block is placed relative to the
        // previous one.
        block.transform.localRotation = Quaternion.identity;

        //You could use 'forwardsBackwardsFlip' to cause the path to loop back on itself, but you'll only ever catch yourself up ;)
        //Maybe have it go backwards a few times, then forwards, etc.
        bool forwardsBackwardsFlip = Random.value >= (1.0 - CHANCE_OF_FLIPPED);
        // Left-right mirroring is drawn independently of the start/end choice.
        block._leftRightFlip = Random.value >= (1.0 - CHANCE_OF_FLIPPED);

        // On an empty path, the first block attaches to the starting block.
        PathBlock prevBlock = (_path._numBlocks == 0 ? _startingBlock.GetComponent<PathBlock_RunningGame>() : _path._blocks[_path._numBlocks - 1]);
        // A flipped pick uses the new block's end point as the attachment offset instead of its
        // start point.
        Vector3 position = forwardsBackwardsFlip ? block._positionAtEnd : block._positionAtStart;
        Quaternion rotation = block._rotationOriginal;
        // The offset goes through the previous block's transform into world space and is written
        // as this block's local position under the controller.
        block.transform.localPosition = prevBlock.transform.TransformPoint(position);
        block.transform.localRotation = prevBlock.transform.rotation * rotation;
        block.transform.localScale = Vector3.one;

        // The block is added to the path before activation, so the path already holds it when it
        // activates.
        _path.AddPathBlock(block);
        block._OnActivate();
    }

    private void AddDoorToEndOfPath()
    {
        // Doors are scene objects from a fixed array, not pooled, so picking the same door again
        // moves it.
        Door door = _doors[Random.Range(0, _doors.Length)];
        door.transform.SetParent(transform);
        door.transform.localPosition = Vector3.zero;
        door.transform.localRotation = Quaternion.identity;

        bool forwardsBackwardsFlip = Random.value >= (1.0 - CHANCE_OF_FLIPPED);
        door._leftRightFlip = Random.value >= (1.0 - CHANCE_OF_FLIPPED);

        // The door is placed after the last block but not added to the path, so a later block
        // attaches to that block, not to the door.
        PathBlock prevBlock = (_path._numBlocks == 0 ? _startingBlock.GetComponent<PathBlock_RunningGame>() : _path._blocks[_path._numBlocks - 1]);
        Vector3 position = forwardsBackwardsFlip ? door._positionAtEnd : door._positionAtStart;
        Quaternion rotation = door._rotationOriginal;
        door.transform.localPosition = prevBlock.transform.TransformPoint(position);
        door.transform.localRotation = prevBlock.transform.rotation * rotation;
        door.transform.localScale = Vector3.one;
        door._OnActivate(); //Needs to be activated immediately cause there's no block that will trigger this. It is activated manually in OnHolocronTargetReached.
    }

    public override bool _pPaused
    {
        set
        {
            // Update reads this flag to stop path progress.
            _gamePaused = value;

            if (value == true)
            {
                _player.pausedStopMovement = true;
                _player._updateAnim = false;
            }
            else
            {
                _player.pausedStopMovement = false;
                _player._updateAnim = true;
            }

            // Requires the input controller to be a SimpleInputController; while paused, every
            // input releases its buttons when not controlling.
            SimpleInputController inputCon = (SimpleInputController)InputManager.Controller;
            foreach (SimpleInput input in inputCon._input)
            {
                input._releaseButtonsWhenNotControlling = value;
            }
        }
    }

    public override void InitialiseCharacter(SimpleCharacterController_BRIVOLIA character)
    {
        _player = character;
        // The player needs a PathActor, and calling this twice adds the handler twice.
        _player.GetComponent<PathActor>()._onEnteredNewBlock += OnPlayerEnteredNewBlock;
    }

    private void StartRage()
    {
        // Rage shows the effect and flags every block on the path now; blocks added later are not
        // flagged by this call.
        _rageEffect.Visible(true);
        foreach (PathBlock block in _path._blocks)
        {
            ((PathBlock_RunningGame)block)._rageMode = true;
        }
    }

    private void EndRage()
    {
        _rageEffect.Visible(false);
        foreach (PathBlock block in _path._blocks)
        {
            ((PathBlock_RunningGame)block)._rageMode = false;
        }
    }

    public override void OnHolocronTargetReached()
    {
        // Results are deferred until the player lands, and Update makes the call.
        _isWaitingForPlayerToLandToShowResults = true;
    }

    private void OnHolocronTargetReached_Grounded()
    {
        // Update calls this only when the player is grounded, so the check below clears the
        // waiting flag on that call.
        base.OnHolocronTargetReached();

        if (_player._isGrounded == true)
        {
            _isWaitingForPlayerToLandToShowResults = false;
        }

        ((RunningGameData)_levelData)._bonusComplete = true;

        //REALLY messy, but creates the door specifically for stage1_zone1, because it isn't created using this level system, like all other levels that feature doors are.
        if (transform.parent.gameObject.name.Equals("Stage1_Zone1(Clone)"))
        {
            Level_Stage1_Zone1 stage1_zone1 = transform.parent.GetComponent<Level_Stage1_Zone1>();
            foreach (Door door in stage1_zone1._passThroughDoorPieces)
            {
                door._OnActivate();
            }
        }

        // Places a random door after the last path block.
        AddDoorToEndOfPath();

        // The last door in the array is shown, whichever door was just placed.
        _doors[_doors.Length - 1].gameObject.SetActive(true);
    }

    public override void OnPlayerTakeDamage(ActorBase player)
    {
        // Resets the rage timer and deals 100 damage with a zero position and normal.
        _rageStartTime = Time.time;
        player.TakeDamage(100, Vector3.zero, Vector3.zero);
    }
}
