using UnityEngine;

/// <summary>
/// Names the actor of a character that follows the path.
/// </summary>
public class PathCharacter : MonoBehaviour
{
    public ActorBase actor;
}
