/*
 * A MonoBehaviour holding only the nested ChangeFlag enum, which declares no values.
 */
using UnityEngine;

public class GUIEd_Object : MonoBehaviour
{
    public enum ChangeFlag
    {
    }
}
