using UnityEngine;

public class PathActor : MonoBehaviour
{
    public delegate void DOnEnteredNewBlock(PathBlock block);

    /// <summary>
    /// NonSerialized: block progress and lane width are runtime values only and are never saved.
    /// </summary>
    [System.NonSerialized]
    public float _blockProgress;
    [System.NonSerialized]
    public float _laneWidth;
    public bool _showTangent;

    private float _distFromSpline;
    private PathBlock _block;

    /// <summary>
    /// Listeners must use PathActor's own delegate type.
    /// </summary>
    public event DOnEnteredNewBlock _onEnteredNewBlock;

    public void _Update()
    {
    }

    public PathBlock _pBlock
    {
        set { }
    }
}
