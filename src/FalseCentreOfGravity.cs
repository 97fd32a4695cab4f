/*
 * Holds one Transform, kept private but serialized so it can be assigned in the Inspector.
 */
using UnityEngine;

public class FalseCentreOfGravity : MonoBehaviour
{
    [SerializeField]
    private Transform _centreOfGravity;
}
