/*
 * Plays the crash, smoke and four foot-impact particle effects for its object. Each parameterless
 * private method starts one assigned ParticleSystem, a shape that Unity can invoke by name, as
 * animation events and SendMessage do.
 */
using UnityEngine;

public class ATATDeathFXTrigger : MonoBehaviour
{

    public ParticleSystem snowCrashParticleSystem;
    public ParticleSystem smokeParticleSystem;
    public ParticleSystem BLFoot_particleSystem;
    public ParticleSystem BRFoot_particleSystem;
    public ParticleSystem FLFoot_particleSystem;
    public ParticleSystem FRFoot_particleSystem;

    void deathFXTrigger()
    {
        snowCrashParticleSystem.Play();
    }

    void smokeTrigger()
    {
        smokeParticleSystem.Play();
    }

    void smokeStop()
    {
        // Stop is issued only while the smoke system is playing, so calling this when it is idle
        // changes nothing.
        if (smokeParticleSystem.isPlaying == true)
        {
            smokeParticleSystem.Stop();
        }
    }

    void BLFootImpact()
    {
        BLFoot_particleSystem.Play();
    }

    void BRFootImpact()
    {
        BRFoot_particleSystem.Play();
    }

    void FLFootImpact()
    {
        FLFoot_particleSystem.Play();
    }

    void FRFootImpact()
    {
        FRFoot_particleSystem.Play();
    }
}
