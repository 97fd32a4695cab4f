using UnityEngine;

/// <summary>
/// One on-screen control. A press hands the control's name to its character's HandleInput, unless
/// the buttons are released while the game is paused.
/// </summary>
public class SimpleInput : MonoBehaviour
{
    public string _controlName;
    public SimpleCharacterController _character;
    public bool _releaseButtonsWhenNotControlling;

    private void OnMouseDown()
    {
        if (_releaseButtonsWhenNotControlling == false)
        {
            SimpleCharacterController.SimpleInputControl control = new SimpleCharacterController.SimpleInputControl();
            control.name = _controlName;
            control.dir = 1;
            // HandleInput is protected, so the press goes by message.
            _character.gameObject.SendMessage("HandleInput", control);
        }
    }
}
