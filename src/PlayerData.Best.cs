/*
 * Reads best holocron counts from PlayerPrefs, overall or per level under the key prefix followed
 * by the level code; a key never stored reads 0.
 */
using UnityEngine;

public static partial class PlayerData
{
    /// <summary>
    /// 0 until a best is stored.
    /// </summary>
    public static int GetBestTotalNumHolocronsCollected()
    {
        return PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED);
    }

    public static int GetBestNumHolocronsCollected(string levelCode)
    {
        return PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + levelCode);
    }
}
