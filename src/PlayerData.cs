using UnityEngine;

public static partial class PlayerData
{
    /// <summary>
    /// The overall best only rises: a higher score replaces it, after the old stored value is copied
    /// to the previous-best key; a score at or below it changes neither.
    /// </summary>
    public static void SetBestNumHolocronsCollected(int numHolocrons)
    {
        if (numHolocrons > GetBestTotalNumHolocronsCollected() && PlayerPrefs.HasKey(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED) == true)
        {
            SetPreviousBestNumHolocronsCollected(PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED));
        }

        PlayerPrefs.SetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED, Mathf.Max(numHolocrons, GetBestTotalNumHolocronsCollected()));
    }

    /// <summary>
    /// Per-level key is the fixed prefix plus levelCode. Writes happen only on a strictly higher
    /// score, and that score is also offered to the overall best.
    /// </summary>
    public static void SetBestNumHolocronsCollected(string levelCode, int numHolocrons)
    {
        int prevHighscore = GetBestNumHolocronsCollected(levelCode);

        if(numHolocrons > prevHighscore)
        {
            PlayerPrefs.SetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + levelCode, numHolocrons);
            SetBestNumHolocronsCollected(numHolocrons);
        }
    }

    public static void SetPreviousBestNumHolocronsCollected(int numHolocrons)
    {
        PlayerPrefs.SetInt(PlayerDataKeys.PREV_BEST_HOLOCRONS_COLLECTED, numHolocrons);
    }

    public static void SetFirstSideSelected(GameDefines.ESide side)
    {
        // Stores the enum's integer value, so reordering ESide changes what saved values mean.
        PlayerPrefs.SetInt(PlayerDataKeys.FIRST_SIDE_SELECTED, (int)side);
    }
}
