using UnityEngine;

/// <summary>
/// An object that ObjectPool hands out and takes back. _active is true from _OnActivate until it
/// goes back to the pool.
/// </summary>
public class PoolableObject : MonoBehaviour
{
    public delegate void DOnActivated();
    public delegate void DOnObjectPopped(PoolableObject obj);

    [System.NonSerialized]
    public bool _active;

    public event DOnActivated _onActivated;
    public event DOnObjectPopped _onObjectPopped;

    public void _OnActivate()
    {
        _active = true;
        gameObject.SetActive(true);

        if (_onActivated != null)
        {
            _onActivated();
        }
    }

    internal void RaiseObjectPopped()
    {
        if (_onObjectPopped != null)
        {
            _onObjectPopped(this);
        }
    }

    /// <summary>
    /// Switches every renderer under this object, inactive ones included.
    /// </summary>
    public void Visible(bool visible)
    {
        foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
        {
            renderer.enabled = visible;
        }
    }
}
