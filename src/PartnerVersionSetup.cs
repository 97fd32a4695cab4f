/*
 * Component holding a private completion flag beside its Awake and Update hooks.
 */
using UnityEngine;

public class PartnerVersionSetup : MonoBehaviour
{
    private bool _hasFinished;

    private void Awake()
    {
    }

    private void Update()
    {
    }
}
