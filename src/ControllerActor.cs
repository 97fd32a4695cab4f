/*
 * Holds a Camera reference for an actor's controller; the example host assigns the main camera.
 */
using UnityEngine;

public class ControllerActor : MonoBehaviour
{
    public Camera _camera;
}
