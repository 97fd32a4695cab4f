/*
 * Component whose only member is a Start hook that changes nothing.
 */
using UnityEngine;

public class MainTargetTemp : MonoBehaviour
{
    private void Start()
    {
    }
}
