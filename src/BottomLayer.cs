using UnityEngine;

public class BottomLayer : MonoBehaviour
{
    public SceneLoader gameSceneLoader;

    bool _gameSceneLoaded = false;

    private void OnPressedLogo()
    {
        //load the game when the frontEnd is open and the game hasn't already opened.
        if (ScreenManager._frontEndScreenToLoad == ScreenManager.EScreen.QUIT && _gameSceneLoaded == false)
        {
            gameSceneLoader._load();
            _gameSceneLoaded = true;
        }
    }

    private void OnFrontEndToGame()
    {
    }

    private void OnGameToFrontEnd()
    {
        //restart or quit the game
        if (_gameSceneLoaded == true)
        {
            _gameSceneLoaded = false;
        }
    }
}
