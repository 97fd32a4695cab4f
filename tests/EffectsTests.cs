/*
 * Tests effect components by sending them the messages an animation or sound system would send,
 * and by running frames. They cover an ATAT death trigger that starts one particle system per
 * event, smoke that can be stopped, explosions that show for a set number of frames and then hide,
 * and a force-field material that receives a texture scale and a ticking clock. The Atat helper
 * builds its particle systems in a fixed order, so each event can be matched to an array index.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : EngineTest
{
    /// <summary>
    /// Six child objects each carry a particle system. The returned order is snow crash, smoke,
    /// then the back-left, back-right, front-left and front-right feet, which matches the indices
    /// in the theory below.
    /// </summary>
    static ParticleSystem[] Atat(out GameObject atat)
    {
        atat = new GameObject("atat");
        ATATDeathFXTrigger fx = atat.AddComponent<ATATDeathFXTrigger>();
        ParticleSystem[] systems = new ParticleSystem[6];
        for (int i = 0; i < systems.Length; i++)
        {
            GameObject child = new GameObject("fx" + i);
            child.transform.SetParent(atat.transform);
            systems[i] = child.AddComponent<ParticleSystem>();
        }
        fx.snowCrashParticleSystem = systems[0];
        fx.smokeParticleSystem = systems[1];
        fx.BLFoot_particleSystem = systems[2];
        fx.BRFoot_particleSystem = systems[3];
        fx.FLFoot_particleSystem = systems[4];
        fx.FRFoot_particleSystem = systems[5];
        return systems;
    }

    [Theory]
    [InlineData("deathFXTrigger", 0)]
    [InlineData("smokeTrigger", 1)]
    [InlineData("BLFootImpact", 2)]
    [InlineData("BRFootImpact", 3)]
    [InlineData("FLFootImpact", 4)]
    [InlineData("FRFootImpact", 5)]
    public void AnimationEventPlaysOnlyItsParticleSystem(string animationEvent, int played)
    {
        ParticleSystem[] systems = Atat(out GameObject atat);

        atat.SendMessage(animationEvent);

        // All other systems must stay stopped, so an event that also starts a neighbouring system
        // fails here.
        for (int i = 0; i < systems.Length; i++)
            Assert.Equal(i == played, systems[i].isPlaying);
    }

    [Fact]
    public void SmokeStopBeforeSmokeTriggerDoesNothingAndAfterItStopsTheSmoke()
    {
        ParticleSystem smoke = Atat(out GameObject atat)[1];

        // Sent before any smokeTrigger, so there is nothing yet to stop.
        atat.SendMessage("smokeStop");
        Assert.False(smoke.isPlaying);

        atat.SendMessage("smokeTrigger");
        Frames(3);
        Assert.True(smoke.isPlaying);
        // Three frames after the trigger, the system time is 3 × 1/30 = 0.1 s.
        Assert.Equal(3 * FRAME, smoke.time, 4);

        atat.SendMessage("smokeStop");
        Assert.False(smoke.isPlaying);
    }

    [Fact]
    public void ExplosionShowsOnEveryExplodeAndHidesAfterItsFrames()
    {
        Explosion explosion = new GameObject("explosion").AddComponent<Explosion>();
        explosion.numFramesToUse = 3;
        // The two runs check that a hidden explosion can be exploded again. Each time it stays
        // shown through numFramesToUse frames and is hidden after one more.
        for (int run = 0; run < 2; run++)
        {
            Assert.False(explosion.gameObject.activeSelf);
            explosion.Explode();
            Assert.True(explosion.gameObject.activeSelf);
            Frames(3);
            Assert.True(explosion.gameObject.activeSelf);
            Frames(1);
        }
        Assert.False(explosion.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ExplosionUnManagedHidesOnlyAfterSoundAndVisualsCompleteInEitherOrderOnEveryExplode(bool soundFirst)
    {
        ExplosionUnManaged explosion = new GameObject("explosion").AddComponent<ExplosionUnManaged>();
        explosion.numFramesToUse = 2;
        for (int run = 0; run < 2; run++)
        {
            Assert.False(explosion.gameObject.activeSelf);
            explosion.Explode();
            // Hiding needs both the sound-complete message and the end of the visual frames;
            // soundFirst chooses which one arrives first.
            if (soundFirst)
                explosion.gameObject.SendMessage("OnSoundComplete");
            Frames(2);
            Assert.True(explosion.gameObject.activeSelf);

            Frames(1);
            // If the sound is already done, the third frame hides the object. Otherwise the object
            // stays shown, and the OnSoundComplete sent below hides it before the next run checks
            // activeSelf.
            Assert.Equal(soundFirst == false, explosion.gameObject.activeSelf);
            if (soundFirst == false)
                explosion.gameObject.SendMessage("OnSoundComplete");
        }
        Assert.False(explosion.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(true, 3 * FRAME)]
    [InlineData(false, 3 * 0.05f)]
    public void ForceFieldMaterialGetsItsTextureScaleAndTicksItsClock(bool useTimeStep, float curTime)
    {
        Material material = new Material("forceField");
        GameObject forceField = new GameObject("forceField");
        forceField.AddComponent<ForceFieldGFX>()._grabPassMaterial = material;
        MaterialFrameTick tick = forceField.AddComponent<MaterialFrameTick>();
        tick.material = material;
        tick.useTimeStep = useTimeStep;

        forceField.GetComponent<ForceFieldGFX>().InitialiseMaterial(new Vector2(2f, 0.5f));
        Frames(3);

        Assert.Equal(new Vector2(2f, 0.5f), material.GetTextureScale("_MainTex"));
        Assert.Equal(curTime, material.GetFloat("_CurTime"), 4);
    }
}
