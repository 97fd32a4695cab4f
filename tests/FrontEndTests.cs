using System;
using System.Collections.Generic;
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

        Application.LoadLevel("FrontEnd");
        bottomLayer.SendMessage("OnPressedLogo");
        Assert.Equal("FrontEnd", Application.loadedLevelName);

        bottomLayer.SendMessage("OnGameToFrontEnd");
        bottomLayer.SendMessage("OnPressedLogo");
        Assert.Equal("Game", Application.loadedLevelName);
    }

    [Fact]
    public void TheOneSignInFacadeRunsItsCallsWithoutNativeCode()
    {
        LEGOIDFacade facade = LEGOIDFacade.Instance;
        Assert.Same(facade, LEGOIDFacade.Instance);

        Exception thrown = Record.Exception(() =>
        {
            facade.SetUpLegoIDWindow(new Rect(0f, 0f, 320f, 480f), "SignIn", new[] { "OnSignedIn" });
            facade.SetUpConfigurationURLAndExperience("experience", "https://config.example");
            facade.SetScreenOrientation(SCREEN_ROTATION.LANDSCAPE_AUTO);
            facade.LogIn();
            facade.GetCurrentUser();
            facade.PostRequest("https://api.example", "application/json", new Dictionary<string, string> { { "name", "pilot" } });
            facade.PostFileRequest("https://api.example", new Dictionary<string, string> { { "name", "pilot" } },
                new[] { new LEGOIDFacade.FileInformation("avatar.png", new byte[] { 1, 2, 3 }, "image/png") });
            facade.CloseNativeWindow();
            facade.LogOutUser();
            facade.CancelAllRequests();
        });

        Assert.Null(thrown);
    }
}
