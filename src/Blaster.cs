/*
 * An empty MonoBehaviour that adds no fields or messages to its object.
 */
using UnityEngine;

public class Blaster : MonoBehaviour
{
}
