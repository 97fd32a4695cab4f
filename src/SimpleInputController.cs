/*
 * On Awake, registers itself as InputManager.Controller and holds its SimpleInput controls in
 * _input.
 */
using UnityEngine;

public class SimpleInputController : MonoBehaviour
{
    public SimpleInput[] _input;

    private void Awake()
    {
        InputManager.Controller = this;
    }
}
