using UnityEngine;

/// <summary>
/// A pooled piece of the path. _positionAtStart and _positionAtEnd are local points; the block tells
/// a PathActor entering its trigger that it is now on this block.
/// </summary>
public class PathBlock : PoolableObject
{
    public Vector3 _positionAtStart;
    public Vector3 _positionAtEnd;

    [System.NonSerialized]
    public bool _leftRightFlip;
    [System.NonSerialized]
    public Quaternion _rotationOriginal;

    protected virtual void Awake()
    {
        _rotationOriginal = transform.localRotation;
        _onActivated += OnActivated;
    }

    /// <summary>
    /// A flipped block is mirrored left to right.
    /// </summary>
    protected virtual void OnActivated()
    {
        Vector3 scale = transform.localScale;
        scale.x = (_leftRightFlip == true ? -1.0f : 1.0f) * Mathf.Abs(scale.x);
        transform.localScale = scale;
    }

    private void OnTriggerEnter(Collider other)
    {
        PathActor actor = other.GetComponent<PathActor>();

        if (actor != null)
        {
            actor._pBlock = this;
        }
    }
}
