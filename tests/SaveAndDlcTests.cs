using UnityEngine;
using Xunit;

public class SaveAndDlcTests : EngineTest
{
    [Fact]
    public void TheOverallBestOnlyRisesAndKeepsTheOldBestAsPrevious()
    {
        PlayerData.SetBestNumHolocronsCollected("L1", 5);
        PlayerData.SetBestNumHolocronsCollected("L2", 8);
        PlayerData.SetBestNumHolocronsCollected("L3", 3);

        Assert.Equal(3, PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + "L3"));
        Assert.Equal(8, PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED));
        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.PREV_BEST_HOLOCRONS_COLLECTED));
    }

    [Theory]
    [InlineData(5)]
    public void ALevelScoreNoHigherThanItsBestIsNotStored(int score)
    {
        PlayerData.SetBestNumHolocronsCollected("L1", 5);
        PlayerData.SetBestNumHolocronsCollected("L2", 8);

        PlayerData.SetBestNumHolocronsCollected("L1", score);

        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + "L1"));
        Assert.Equal(8, PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED));
        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.PREV_BEST_HOLOCRONS_COLLECTED));
    }

    [Theory]
    [InlineData("1")]
    public void AnUnknownTypeNameGivesText(string typeName)
    {
        DLCAsset asset = new DLCAsset("ship", "https://cdn.example/ship", "", typeName, "0");

        Assert.Equal(AssetType.TEXT, asset.assetType);
    }
}
