using UnityEngine;

public class PathBlock_RunningGame : PathBlock
{
    [System.NonSerialized]
    public int _numCollateral;
    [System.NonSerialized]
    public bool _rageMode;
}
