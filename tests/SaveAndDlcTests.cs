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
    [InlineData(4)]
    public void ALevelScoreNoHigherThanItsBestIsNotStored(int score)
    {
        PlayerData.SetBestNumHolocronsCollected("L1", 5);
        PlayerData.SetBestNumHolocronsCollected("L2", 8);

        PlayerData.SetBestNumHolocronsCollected("L1", score);

        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + "L1"));
        Assert.Equal(8, PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED));
        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.PREV_BEST_HOLOCRONS_COLLECTED));
    }

    [Fact]
    public void TheFirstSideIsStoredAsItsNumber()
    {
        PlayerData.SetFirstSideSelected(GameDefines.ESide.DARK);

        Assert.Equal(1, PlayerPrefs.GetInt(PlayerDataKeys.FIRST_SIDE_SELECTED));
    }

    [Fact]
    public void ADLCAssetKeepsItsTypeKeyUrlTagsAndSize()
    {
        DLCAsset asset = new DLCAsset("ship", "https://cdn.example/ship", "ships,dark", "ITEM_BUNDLE", "2048");

        Assert.Equal(AssetType.ITEM_BUNDLE, asset.assetType);
        Assert.Equal("ship", asset.assetKey);
        Assert.Equal("https://cdn.example/ship", asset.downloadURL);
        Assert.Equal(new[] { "ships", "dark" }, asset.tags);
        Assert.Equal(2048L, asset.downloadSize);
    }

    [Theory]
    [InlineData("SOUND")]
    [InlineData("1")]
    [InlineData(null)]
    public void AnUnknownTypeNameGivesText(string typeName)
    {
        DLCAsset asset = new DLCAsset("ship", "https://cdn.example/ship", "", typeName, "0");

        Assert.Equal(AssetType.TEXT, asset.assetType);
    }
}
