using UnityEngine;

/// <summary>
/// A pooled actor with an id, health held by its ActorData, and death when that health runs out.
/// </summary>
public class ActorBase : PoolableObject
{
    private static int _nextId = 0;

    [System.NonSerialized]
    public ActorData _data;

    private int _id = _nextId++;
    private bool _dead;

    public int _pId
    {
        get { return _id; }
    }

    public bool _pDead
    {
        get { return _dead; }
    }

    public virtual Transform _pTarget
    {
        set { }
    }

    public virtual bool _pIsRageMode
    {
        set { }
    }

    protected virtual void Awake()
    {
        _data = GetComponent<ActorData>();
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
    }

    /// <summary>
    /// Health never drops below 0. The hit that brings it to 0 kills a living actor.
    /// </summary>
    public virtual void TakeDamage(float amount, Vector3 pos, Vector3 normal, int damagerActorId = -1, bool quiet = false, int damageType = 0)
    {
        _data._pHealth = Mathf.Max(0.0f, _data._pHealth - amount);

        if (_data._pHealth <= 0.0f && _dead == false)
        {
            OnDeath(quiet);
        }
    }

    public virtual void OnDeath(bool quiet = false)
    {
        _dead = true;
    }
}
