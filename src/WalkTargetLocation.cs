/*
 * Component with no members, so it can only mark a GameObject and be found by type.
 */
using UnityEngine;

public class WalkTargetLocation : MonoBehaviour
{
}
