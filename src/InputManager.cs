using UnityEngine;

public static class InputManager
{
    /// <summary>
    /// The input controller of the scene, set when it wakes.
    /// </summary>
    public static MonoBehaviour Controller;
}
