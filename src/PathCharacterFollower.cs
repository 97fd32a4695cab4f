/*
 * Holds a gravity vector for a path follower; the example host sets it to up.
 */
using UnityEngine;

public class PathCharacterFollower : MonoBehaviour
{
    public Vector3 _gravity;
}
