/*
 * Awake makes the latest controller to wake the static Instance and takes the LevelData on its own
 * object. Start pools ten copies each of the laser and lightsaber prefabs before the CreatePlayer
 * and SetUpCamera hooks run, so those pools already exist when the hooks run.
 */
using UnityEngine;

/// <summary>
/// Base of each minigame's controller. Start pools the shared prefabs, creates the player and sets
/// up the camera; the rest are hooks each game overrides.
/// </summary>
public class GameController : MonoBehaviour
{
    private const int NUM_PROJECTILES_TO_POOL = 10;

    public static GameController Instance;

    public GameObject _laserPrefab;
    public GameObject _lightsaberPrefab;

    /// <summary>
    /// Stays 1 unless a subclass changes it, and is exposed read-only through _pGameSpeedMulti.
    /// </summary>
    protected float _gameSpeedMulti = 1.0f;
    protected LevelData _levelData;
    protected bool _gamePaused;

    public float _pGameSpeedMulti
    {
        get { return _gameSpeedMulti; }
    }

    /// <summary>
    /// Write-only: it records _gamePaused, which nothing in this base reads.
    /// </summary>
    public virtual bool _pPaused
    {
        set { _gamePaused = value; }
    }

    protected virtual void Awake()
    {
        Instance = this;
        _levelData = GetComponent<LevelData>();
    }

    protected virtual void Start()
    {
        startInitialising();
    }

    public virtual void startInitialising()
    {
        PoolObjects();
        CreatePlayer();
        SetUpCamera();
    }

    protected virtual void PoolObjects()
    {
        // Pools are keyed by prefab, so calling this again for the same prefab adds ten more
        // copies to the existing pool.
        ObjectPool.CreatePool<Laser>(_laserPrefab, NUM_PROJECTILES_TO_POOL);
        ObjectPool.CreatePool<Lightsaber>(_lightsaberPrefab, NUM_PROJECTILES_TO_POOL);
    }

    protected virtual void CreatePlayer()
    {
    }

    protected virtual void SetUpCamera()
    {
    }

    protected virtual void Update()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    public virtual void InitialiseCharacter(SimpleCharacterController_BRIVOLIA character)
    {
    }

    public virtual void OnPlayerTakeDamage(ActorBase player)
    {
    }

    public virtual void OnPlayerDeath(ActorBase player)
    {
    }

    public virtual void OnHolocronTargetReached()
    {
    }
}
