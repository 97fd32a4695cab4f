/*
 * An empty MonoBehaviour with no fields or message handlers.
 */
using UnityEngine;

public class GUIEd_Camera : MonoBehaviour
{
}
