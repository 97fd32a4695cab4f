/*
 * Tests the saved holocron scores in PlayerPrefs and how a DLCAsset takes its type from a name.
 */
using UnityEngine;
using Xunit;

public class SaveAndDlcTests : EngineTest
{
    [Fact]
    public void TheOverallBestOnlyRisesKeepingTheOldBestAsPreviousAndALevelKeepsItsBest()
    {
        // Traced through: L1 sets the best to 5; L2 raises it to 8 and moves 5 to previous; L3
        // with 3 changes neither; a second L1 score of 4 leaves L1 at 5.
        PlayerData.SetBestNumHolocronsCollected("L1", 5);
        PlayerData.SetBestNumHolocronsCollected("L2", 8);
        PlayerData.SetBestNumHolocronsCollected("L3", 3);
        PlayerData.SetBestNumHolocronsCollected("L1", 4);

        Assert.Equal(3, PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + "L3"));
        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.LEVEL_SCORE_HOLOCRONS_COLLECTED + "L1"));
        Assert.Equal(8, PlayerPrefs.GetInt(PlayerDataKeys.BEST_HOLOCRONS_COLLECTED));
        Assert.Equal(5, PlayerPrefs.GetInt(PlayerDataKeys.PREV_BEST_HOLOCRONS_COLLECTED));
    }

    [Theory]
    [InlineData("ITEM_BUNDLE", AssetType.ITEM_BUNDLE)]
    [InlineData("1", AssetType.TEXT)]
    public void ADLCAssetTakesTheTypeOfItsNameElseText(string typeName, AssetType type)
    {
        // A type string that names no AssetType, such as "1", gives TEXT.
        DLCAsset asset = new DLCAsset("ship", "https://cdn.example/ship", "", typeName, "0");

        Assert.Equal(type, asset.assetType);
    }
}
