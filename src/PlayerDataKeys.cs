/// <summary>
/// The PlayerPrefs keys of PlayerData. LEVEL_SCORE_HOLOCRONS_COLLECTED is a prefix for the level code.
/// </summary>
public static class PlayerDataKeys
{
    public const string BEST_HOLOCRONS_COLLECTED = "BestHolocronsCollected";
    public const string PREV_BEST_HOLOCRONS_COLLECTED = "PrevBestHolocronsCollected";
    public const string LEVEL_SCORE_HOLOCRONS_COLLECTED = "LevelScoreHolocronsCollected_";
    public const string FIRST_SIDE_SELECTED = "FirstSideSelected";
}
