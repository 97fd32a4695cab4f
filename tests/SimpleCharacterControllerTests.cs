/*
 * Drives the player in a built running scene through each weapon and checks the results on
 * opponents, spawned lasers and lightsabers, animator triggers and speed, and played sounds. Each
 * test calls Build, optionally with a weapon, places opponents with Opponent, then presses Attack
 * or calls player methods directly. The frame step is about 1/30 s, since the rage-blaster test's
 * own comment counts 14 frames as 0.47 s.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Weapon = SimpleCharacterController_BRIVOLIA.EWeapon;

public class SimpleCharacterControllerTests : RunningSceneTest
{
    [Fact]
    public void AttackInputHitsTheClosestOpponentAheadWithTheSaber()
    {
        Build();
        // Near is 3 away at 10° and is hit for 10 damage; far is straight ahead but farther, and
        // behind is at 180°, so neither is touched.
        ActorBaseOpponent near = Opponent(3, 10);
        ActorBaseOpponent far = Opponent(4, 0);
        ActorBaseOpponent behind = Opponent(3, 180);

        Press("Attack");

        Assert.Equal(1490f, near._data._pHealth);
        Assert.Equal(1500f, far._data._pHealth);
        Assert.Equal(1500f, behind._data._pHealth);
        Assert.Contains("Attack_Default", _animator.triggers);
        Assert.True(Played(_playerAudio, "Melee"));
    }

    /// <summary>
    /// Each case misses: 25° is outside the cone, 6 is beyond the saber's range, and Jump is not an
    /// attackable state.
    /// </summary>
    [Theory]
    [InlineData("Run", 3f, 25f, 1500f)]
    [InlineData("Run", 6f, 0f, 1500f)]
    [InlineData("Jump", 3f, 0f, 1500f)]
    public void SaberReachesOnlyInsideItsConeAndRangeFromAnAttackableState(string clip, float distance, float angle, float health)
    {
        Build();
        ActorBaseOpponent opponent = Opponent(distance, angle);
        _animator.SetCurrentClip(0, new AnimationClip { name = clip });

        Press("Attack");

        Assert.Equal(health, opponent._data._pHealth);
    }

    [Fact]
    public void SaberPassesOverADeadOpponent()
    {
        Build();
        ActorBaseOpponent dead = Opponent(2, 0);
        ActorBaseOpponent alive = Opponent(4, 0);
        // The dead opponent is closer, yet the hit goes to the living one behind it.
        dead.OnDeath();

        Press("Attack");

        Assert.Equal(1500f, dead._data._pHealth);
        Assert.Equal(1490f, alive._data._pHealth);
    }

    [Fact]
    public void SaberWaitsForItsCooldown()
    {
        Build();
        ActorBaseOpponent opponent = Opponent(3, 0);

        // The second press in the same frame is ignored, and 10 frames (about 0.33 s) is still
        // inside the 0.5 s interval.
        Press("Attack");
        Press("Attack");
        Frames(10);
        Press("Attack");
        Assert.Equal(1490f, opponent._data._pHealth);

        // After 26 frames in total, about 0.87 s, the cooldown has passed and a second hit lands.
        Frames(6);
        Press("Attack");
        Assert.Equal(1480f, opponent._data._pHealth);
    }

    [Theory]
    [InlineData(30f)]
    [InlineData(0f)]
    [InlineData(-30f)]
    public void BlasterTurnsToTheTargetAndFiresALaserFromEachBoneTowardsIt(float angle)
    {
        Build(Weapon.BLASTER);
        ActorBaseOpponent target = Opponent(20, angle);
        _player._pTarget = target.transform;

        Press("Attack");
        AssertNear(Vector3.Normalize(target.transform.position - _player.transform.position), _player.transform.forward);
        Frames(1);

        Laser[] lasers = Object.FindObjectsOfType<Laser>();
        // Three lasers means one from each firing point: two left bones and one right bone.
        Assert.Equal(3, lasers.Length);
        foreach (Laser laser in lasers)
        {
            Assert.True(laser._active);
            Assert.Same(_player, laser._firer);
            AssertNear(Vector3.Normalize(target.transform.position - laser.transform.position), laser.transform.forward);
        }
        Assert.True(_weaponParticles.isPlaying);
        Assert.True(Played(_playerAudio, "Blaster"));
        Assert.True(Played(_sounds, "Fire"));
    }

    [Fact]
    public void ForceLightningFansShotsFromTheHandThatHitAndGoBackToThePool()
    {
        Build(Weapon.FORCE_LIGHTNING);
        ActorBaseOpponent opponent = Opponent(3, 0);
        opponent.gameObject.AddComponent<Collider>();
        opponent.gameObject.AddComponent<ActorBasePhysics>().actor = opponent;

        Press("Attack");

        Lightsaber[] sabers = Object.FindObjectsOfType<Lightsaber>();
        Assert.Equal(2, sabers.Length);
        for (int i = 0; i < sabers.Length; i++)
        {
            AssertNear(_leftBones[0].position, sabers[i].transform.position);
            // For i = 0 and 1 this gives -15° and +15° around the running direction.
            AssertNear(Quaternion.AngleAxis(i * 30 - 15, Vector3.up) * Vector3.forward, sabers[i].transform.forward);
        }
        Assert.True(Played(_sounds, "ForceLightning"));

        // The engine sends the trigger when the shot reaches the opponent.
        for (int i = 0; i < 30 && (sabers[1].transform.position - opponent.transform.position).magnitude > 1.5f; i++)
            Frames(1);
        sabers[1].gameObject.SendMessage("OnTriggerEnter", opponent.GetComponent<Collider>());
        // One lightsaber hit for 50 damage.
        Assert.Equal(1450f, opponent._data._pHealth);

        Frames(30);
        // After 30 more frames, about the shot's 1 s life, both shots are inactive and the
        // player's private pool list is empty.
        Assert.All(sabers, saber => Assert.False(saber._active || saber.gameObject.activeSelf));
        Assert.Empty((List<Lightsaber>)typeof(SimpleCharacterController_BRIVOLIA).GetField("_lightsabers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_player));
    }

    [Fact]
    public void RageBlasterLoopsItsSoundAtQuarterSpeedFiringEveryIntervalForASecond()
    {
        Build(Weapon.RAGE_BLASTER);

        Press("Attack");

        // The last AudioSource among the player's children is the looping one that the attack
        // added.
        AudioSource loop = _player.GetComponentsInChildren<AudioSource>().Last();
        Assert.True(loop.loop);
        Assert.Equal("Loop", loop.clip.name);

        // 14 frames are 0.47 s: the volleys at 0, 0.05, ... 0.45 s, each a laser from all three
        // bones for each of the two left bones.
        Frames(14);
        Laser[] lasers = Object.FindObjectsOfType<Laser>();
        // 10 volleys times 3 lasers times 2 left bones gives 60, each with the very large rage
        // damage.
        Assert.Equal(60, lasers.Length);
        Assert.All(lasers, laser => Assert.Equal(1000000f, laser._damage));
        Assert.Equal(0.25f, _animator.speed);
        Assert.Equal(0.25f, _player.FreezeAmount);

        Frames(20);
        // 34 frames is about 1.13 s: twenty volleys give 120 lasers, then the animator speed and
        // FreezeAmount return to 1 and the loop source is destroyed.
        Assert.Equal(120, Object.FindObjectsOfType<Laser>().Length);
        Assert.Equal(1f, _animator.speed);
        Assert.Equal(1f, _player.FreezeAmount);
        Assert.True(loop == null);
    }

    [Fact]
    public void SaberSpinHitsEveryOpponentInFrontForAHundredTimesTheDamage()
    {
        Build(Weapon.RAGE_SABER);
        ActorBaseOpponent[] opponents = { Opponent(2, 0), Opponent(4, 80), Opponent(3, 180), Opponent(6, 0) };

        Press("Attack");

        // The opponents at 2 and 0° and at 4 and 80° each take 10 × 100 = 1000, leaving 500; the
        // one behind and the one 6 away are untouched.
        Assert.Equal(new[] { 500f, 500f, 1500f, 1500f }, opponents.Select(opponent => opponent._data._pHealth));
    }

    [Fact]
    public void HitsPlayAHurtSoundWhileAliveAndDeathADeathSound()
    {
        Build();

        // The first hit takes health from 200 to 100; the third hit plays Death instead of Hurt.
        _controller.OnPlayerTakeDamage(_player);
        Assert.Equal(100f, _playerData._pHealth);
        _controller.OnPlayerTakeDamage(_player);
        _controller.OnPlayerTakeDamage(_player);

        Assert.True(_player._pDead);
        Assert.Equal(new[] { "Hurt", "Hurt", "Death" }, _playerAudio.played.Select(clip => clip.name));
    }

    [Fact]
    public void TargetFindsItsActorAndDanceOrStumbleClearsIt()
    {
        Build();
        FieldInfo targetActor = typeof(SimpleCharacterController_BRIVOLIA).GetField("_targetActor", BindingFlags.NonPublic | BindingFlags.Instance);
        ActorBaseOpponent opponent = Opponent(3, 0);
        PathCharacter pathCharacter = new GameObject("PathCharacter").AddComponent<PathCharacter>();
        // A target that carries a PathCharacter resolves to that component's actor, not the
        // transform's own object.
        pathCharacter.actor = Opponent(4, 0);

        _player._pTarget = opponent.transform;
        Assert.Same(opponent, targetActor.GetValue(_player));
        _player._pTarget = pathCharacter.transform;
        Assert.Same(pathCharacter.actor, targetActor.GetValue(_player));

        _player.Dance();
        Assert.Null(targetActor.GetValue(_player));
        Assert.Equal("Dance", _animator.triggers.Last());
        // Dance also turns the player to face Vector3.left.
        AssertNear(Vector3.left, _player.transform.forward);

        _player._pTarget = opponent.transform;
        _player.Stumble();
        Assert.Null(targetActor.GetValue(_player));
        Assert.Equal("Stumble", _animator.triggers.Last());
    }

    [Fact]
    public void StartAddsTheBlobShadowAndAnimationEventsAct()
    {
        Build();

        Projector shadow = _player.GetComponentInChildren<Projector>();
        Assert.Equal("Shadow", shadow.material.name);
        // The shadow projector points straight down with a 65° field of view, and the player faces
        // +z.
        Assert.Equal(65f, shadow.fieldOfView);
        AssertNear(-Vector3.up, shadow.transform.forward);
        AssertNear(Vector3.forward, _player.transform.forward);

        _player.gameObject.SendMessage("OnFootfallAnimEvent");
        Assert.True(Played(_sounds, "Footfall"));

        // Freeze(1) lowers the animator speed to about 0.625 after 15 frames; after Freeze(10) and
        // 16 more frames it is back to 1.
        _player.gameObject.SendMessage("Freeze", 1f);
        Frames(15);
        Assert.InRange(_animator.speed, 0.62f, 0.63f);
        _player.gameObject.SendMessage("Freeze", 10f);
        Frames(16);
        Assert.Equal(1f, _animator.speed);
    }
}
