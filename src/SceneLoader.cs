/*
 * Loads the scene named by _sceneName when _load is called.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
    public string _sceneName;

    public void _load()
    {
        Application.LoadLevel(_sceneName);
    }
}
