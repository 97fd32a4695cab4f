/*
 * Tests a falling-game hazard against actors built by ProjectileTests.Actor. It covers damage on
 * trigger entry, a fan sound that plays only once for repeated calls, and blocking of opponents
 * that enter a child trigger.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnvironmentHazardTests : EngineTest
{
    private readonly EnvironmentHazard_FallingGame _hazard;

    public EnvironmentHazardTests()
    {
        GameObject hazardObject = new GameObject("Fan");
        // Fields are set while the object is inactive and the object is activated afterwards, so
        // the component wakes with a damage of 3 and an empty spawn point list already in place.
        hazardObject.SetActive(false);
        _hazard = hazardObject.AddComponent<EnvironmentHazard_FallingGame>();
        _hazard._associatedSpawnPoints = new SpawnPoint[0];
        _hazard._damage = 3;
        hazardObject.SetActive(true);
    }

    [Theory]
    [InlineData(true, false, 7f)]
    [InlineData(false, false, 10f)]
    [InlineData(true, true, 10f)]
    public void ActorEnteringTheHazardTakesDamageOnlyWhileEnabledAndAlive(bool enabled, bool dead, float health)
    {
        ActorBaseProject actor = ProjectileTests.Actor<ActorBaseProject>(10f, out Collider body);
        if (dead)
        {
            actor.OnDeath();
        }
        _hazard._pEnabled = enabled;

        _hazard.gameObject.SendMessage("OnTriggerEnter", body);

        Assert.Equal(health, actor._data._pHealth);
    }

    [Theory]
    [InlineData(false, "PassingFan")]
    [InlineData(true, "PassingFanFast")]
    [InlineData(true, null)]
    public void FanSoundPlaysOnceAndAnUnknownNameIsSkipped(bool isFast, string played)
    {
        GameObject soundObject = new GameObject("Sound");
        SoundManager sound = soundObject.AddComponent<SoundManager>();
        // The second clip is named after the expected sound, or Other when none should play. So
        // with isFast set and a null name, no PassingFanFast clip exists.
        sound._clips = new[] { new AudioClip { name = "PassingFan" }, new AudioClip { name = played ?? "Other" } };

        // Two calls with the same speed must still produce a single play.
        _hazard.FireFanSound(isFast);
        _hazard.FireFanSound(isFast);

        string[] names = soundObject.GetComponent<AudioSource>().played.Select(clip => clip.name).ToArray();
        Assert.Equal(played == null ? new string[0] : new[] { played }, names);
    }

    [Fact]
    public void OpponentEnteringTheChildTriggerIsBlocked()
    {
        ActorBaseOpponent opponent = ProjectileTests.Actor<ActorBaseOpponent>(10f, out Collider body);

        _hazard.gameObject.SendMessage("OnChildTriggerEnter", body);

        Assert.True(opponent.blocked);
    }
}
