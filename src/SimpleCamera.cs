/*
 * Only a public flag, _disableControl; nothing in this class reads it.
 */
using UnityEngine;

public class SimpleCamera : MonoBehaviour
{
    public bool _disableControl;
}
