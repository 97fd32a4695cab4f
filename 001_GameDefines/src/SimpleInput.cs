using UnityEngine;

public class SimpleInput : MonoBehaviour
{
    public bool _releaseButtonsWhenNotControlling;
}
