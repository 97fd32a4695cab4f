using UnityEngine;

/// <summary>
/// Base of the data a minigame keeps about the level being played.
/// </summary>
public class LevelData : MonoBehaviour
{
}
