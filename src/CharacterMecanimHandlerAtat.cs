/*
 * Empty overrides of Update and LateUpdate switch off the base class's per-frame yaw smoothing,
 * layer-weight easing and parameter updates.
 */
using UnityEngine;

public class CharacterMecanimHandlerAtat : CharacterMecanimHandler
{

    protected override void Update()
    {
    }

    protected override void LateUpdate()
    {

    }
}
