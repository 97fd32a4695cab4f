/// <summary>
/// Level data for a run: one serialized per-block collateral cap, plus four run flags kept out of
/// serialization.
/// </summary>
public class RunningGameData : LevelData
{
    public int _maxCollateralPerBlock;

    [System.NonSerialized]
    public bool _hasWorldCallapsed;
    [System.NonSerialized]
    public bool _leftLaneEntered;
    [System.NonSerialized]
    public bool _rightLaneEntered;
    [System.NonSerialized]
    public bool _bonusComplete;
}
