/*
 * Tracks which PathBlock an object is on and announces changes. Assigning _pBlock a different
 * block stores it and raises _onEnteredNewBlock, which RunningGameController uses to extend the
 * path.
 */
using UnityEngine;

public class PathActor : MonoBehaviour
{
    public delegate void DOnEnteredNewBlock(PathBlock block);

    /// <summary>
    /// Unity neither saves nor shows NonSerialized fields, so these two hold only runtime values.
    /// </summary>
    [System.NonSerialized]
    public float _blockProgress;
    [System.NonSerialized]
    public float _laneWidth;
    public bool _showTangent;

    private float _distFromSpline;
    private PathBlock _block;

    public event DOnEnteredNewBlock _onEnteredNewBlock;

    public void _Update()
    {
    }

    public PathBlock _pBlock
    {
        set
        {
            // Listeners hear only of a block that differs from the current one.
            if (_block != value)
            {
                _block = value;

                // An event with no subscribers is null, so raising it without this check would
                // throw.
                if (_onEnteredNewBlock != null)
                {
                    _onEnteredNewBlock(_block);
                }
            }
        }
    }
}
