using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools copies of prefabs. Free copies are inactive; an empty pool grows by one copy of its prefab.
/// </summary>
public static class ObjectPool
{
    public delegate void DOnObjectReturned(PoolableObject obj);

    /// <summary>
    /// Raised for every object put back, after its own _onObjectPopped.
    /// </summary>
    public static event DOnObjectReturned OnAnyObjectReturned;

    private class Pool
    {
        internal GameObject _prefab;
        internal Type _type;
        internal List<PoolableObject> _free = new List<PoolableObject>();
    }

    private static List<Pool> _pools = new List<Pool>();
    private static Dictionary<PoolableObject, Pool> _owners = new Dictionary<PoolableObject, Pool>();

    public static void CreatePool<T>(GameObject prefab, int count) where T : PoolableObject
    {
        Pool pool = FindPool(prefab);

        if (pool == null)
        {
            pool = new Pool();
            pool._prefab = prefab;
            pool._type = typeof(T);
            _pools.Add(pool);
        }

        for (int i = 0; i < count; i++)
        {
            pool._free.Add(CreateCopy(pool));
        }
    }

    /// <summary>
    /// Hands out a free, inactive copy of the prefab. The caller places and activates it.
    /// </summary>
    public static T Instantiate<T>(GameObject prefab) where T : PoolableObject
    {
        return (T)TakeFree(FindPool(prefab));
    }

    /// <summary>
    /// Hands out a free object of the given type at the position and rotation of at. With activate
    /// it is made active now and activated on the next frame, so the caller can set it up first.
    /// </summary>
    public static PoolableObject PopPool(Type type, Transform at, bool parentToAt, bool worldPositionStays, bool activate)
    {
        Pool pool = null;

        for (int i = _pools.Count - 1; i >= 0; i--)
        {
            if (_pools[i]._prefab == null)
            {
                _pools.RemoveAt(i);
            }
        }

        foreach (Pool candidate in _pools)
        {
            if (type.IsAssignableFrom(candidate._type) == false)
            {
                continue;
            }

            if (pool == null)
            {
                pool = candidate;
            }

            if (HasFree(candidate) == true)
            {
                pool = candidate;
                break;
            }
        }

        PoolableObject popped = TakeFree(pool);

        if (parentToAt == true)
        {
            popped.transform.SetParent(at, worldPositionStays);
        }

        popped.transform.position = at.position;
        popped.transform.rotation = at.rotation;

        if (activate == true)
        {
            popped.gameObject.SetActive(true);
            popped.StartCoroutine(ActivateNextFrame(popped));
        }

        return popped;
    }

    /// <summary>
    /// Puts an object back: inactive, no longer _active, and free for the next request.
    /// </summary>
    public static void PopObject(PoolableObject obj)
    {
        obj._active = false;
        obj.gameObject.SetActive(false);

        Pool pool;
        if (_owners.TryGetValue(obj, out pool) == true)
        {
            pool._free.Add(obj);
        }

        obj.RaiseObjectPopped();

        if (OnAnyObjectReturned != null)
        {
            OnAnyObjectReturned(obj);
        }
    }

    private static Pool FindPool(GameObject prefab)
    {
        foreach (Pool pool in _pools)
        {
            if (pool._prefab == prefab)
            {
                return pool;
            }
        }

        return null;
    }

    private static bool HasFree(Pool pool)
    {
        foreach (PoolableObject obj in pool._free)
        {
            if (obj != null)
            {
                return true;
            }
        }

        return false;
    }

    private static PoolableObject CreateCopy(Pool pool)
    {
        GameObject copy = UnityEngine.Object.Instantiate(pool._prefab);
        copy.SetActive(false);

        PoolableObject obj = (PoolableObject)copy.GetComponent(pool._type);
        _owners[obj] = pool;
        return obj;
    }

    private static PoolableObject TakeFree(Pool pool)
    {
        for (int i = pool._free.Count - 1; i >= 0; i--)
        {
            if (pool._free[i] == null)
            {
                pool._free.RemoveAt(i);
            }
        }

        if (pool._free.Count == 0)
        {
            pool._free.Add(CreateCopy(pool));
        }

        PoolableObject taken = pool._free[0];
        pool._free.RemoveAt(0);
        return taken;
    }

    private static IEnumerator ActivateNextFrame(PoolableObject obj)
    {
        yield return null;
        obj._OnActivate();
    }
}
