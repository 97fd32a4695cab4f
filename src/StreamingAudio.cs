/*
 * MonoBehaviour with no members of its own, used as the type of StreamingVideo's audio field.
 */
using UnityEngine;

public class StreamingAudio : MonoBehaviour
{
}
