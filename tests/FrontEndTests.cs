/*
 * Checks that pressing the logo on the front end loads the game scene only once, and that the
 * OnGameToFrontEnd message allows it to load again.
 */
using UnityEngine;
using Xunit;

public class FrontEndTests : EngineTest
{
    [Fact]
    public void TheLogoLoadsTheGameOnceUntilTheGameReturnsToTheFrontEnd()
    {
        SceneLoader loader = new GameObject("GameSceneLoader").AddComponent<SceneLoader>();
        loader._sceneName = "Game";
        GameObject bottomLayer = new GameObject("BottomLayer");
        bottomLayer.AddComponent<BottomLayer>().gameSceneLoader = loader;
        Application.LoadLevel("FrontEnd");

        bottomLayer.SendMessage("OnPressedLogo");
        Assert.Equal("Game", Application.loadedLevelName);

        // Back on the front end, a second press is ignored until OnGameToFrontEnd re-arms it.
        Application.LoadLevel("FrontEnd");
        bottomLayer.SendMessage("OnPressedLogo");
        Assert.Equal("FrontEnd", Application.loadedLevelName);

        bottomLayer.SendMessage("OnGameToFrontEnd");
        bottomLayer.SendMessage("OnPressedLogo");
        Assert.Equal("Game", Application.loadedLevelName);
    }
}
