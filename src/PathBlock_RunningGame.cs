/*
 * Extends PathBlock with a per-block collateral count and a rage-mode flag.
 */
using UnityEngine;

public class PathBlock_RunningGame : PathBlock
{
    public int _numCollateral;
    public bool _rageMode;
}
