/*
 * Runs a character animation handler through fixed 1/30 s frames and reads the results back from
 * its Animator. The tests cover layer weights easing toward values set on the handler, movement
 * values copied into Animator parameters, a turret transform turned to match the body, a held
 * death animation, and an ATAT subclass whose frames change nothing. Handler puts the Animator and
 * the handler on one new object, so assertions read the same Animator the handler writes to.
 */
using UnityEngine;
using Xunit;

public class CharacterMecanimHandlerTests : EngineTest
{
    /// <summary>
    /// Adds the Animator first, on the same object as the handler, and passes it out through the
    /// out parameter so a test can read layer weights and parameters.
    /// </summary>
    static T Handler<T>(out Animator animator) where T : CharacterMecanimHandler
    {
        GameObject character = new GameObject("character");
        animator = character.AddComponent<Animator>();
        return character.AddComponent<T>();
    }

    [Fact]
    public void FiringLayerWeightStepsByDeltaTimeOverATenthWithoutOvershootAndMovementReachesTheAnimator()
    {
        CharacterMecanimHandler handler = Handler<CharacterMecanimHandler>(out Animator animator);
        int firingLayer = animator.GetLayerIndex("FiringLayer");
        handler._pFireLayerWeight = 0.5f;
        handler._pMotionSpeed = 4f;
        handler._pVerticalSpeed = -2f;
        handler._pIsGrounded = true;
        handler._pMotionAngle = 30f;

        // Each frame moves the weight by FRAME / 0.1 = 1/3 toward the 0.5 target. The first frame
        // gives 1/3, the second would give 2/3 but is capped at 0.5, and the third holds 0.5.
        float[] expected = { 1f / 3f, 0.5f, 0.5f };
        foreach (float weight in expected)
        {
            Frames(1);
            Assert.Equal(weight, animator.GetLayerWeight(firingLayer), 4);
        }
        // Easing down uses the same step: 0.5 - 1/3 after one frame, then the clamp lands exactly
        // on 0 instead of going below it.
        handler._pFireLayerWeight = 0f;
        Frames(1);
        Assert.Equal(0.5f - 1f / 3f, animator.GetLayerWeight(firingLayer), 4);
        Frames(1);
        Assert.Equal(0f, animator.GetLayerWeight(firingLayer));

        Assert.Equal(4f, animator.GetFloat("MotionSpeed"));
        Assert.Equal(-2f, animator.GetFloat("VerticalSpeed"));
        Assert.True(animator.GetBool("IsGrounded"));
        Assert.Equal(30f, animator.GetFloat("MotionAngle"));
    }

    [Fact]
    public void FiringTimeDebuggingWithAClipShorterThanASecondLeavesTheLayerEasing()
    {
        CharacterMecanimHandler handler = Handler<CharacterMecanimHandler>(out Animator animator);
        int firingLayer = animator.GetLayerIndex("FiringLayer");
        handler.debugFiringTimes = true;
        handler.firingAnimationShotTimes = new[] { 0.1f, 0.4f };
        // A 0.5 s clip played at 0.7 s puts the firing layer past the end of its clip while
        // shot-time debugging is on. The expected weight is still the ordinary one-step value of
        // 1/3.
        animator.SetCurrentClip(firingLayer, new AnimationClip { length = 0.5f });
        animator.playbackTime = 0.7f;
        handler._pFireLayerWeight = 1f;

        Frames(1);

        Assert.Equal(1f / 3f, animator.GetLayerWeight(firingLayer), 4);
    }

    [Fact]
    public void ResetClearsTheFiringLayerAndLeavesTheSpecialLayerEasing()
    {
        CharacterMecanimHandler handler = Handler<CharacterMecanimHandler>(out Animator animator);
        handler._pFireLayerWeight = 1f;
        handler._pSpecialLayerWeight = 1f;
        Frames(1);

        // After one frame both layers sit at 1/3. Reset drops the firing layer to 0, while the
        // special layer keeps stepping and reaches 2/3 on the next frame.
        handler.Reset();
        Frames(1);

        Assert.Equal(0f, animator.GetLayerWeight(animator.GetLayerIndex("FiringLayer")));
        Assert.Equal(2f / 3f, animator.GetLayerWeight(animator.GetLayerIndex("SpecialCaseLayer")), 4);
    }

    [Fact]
    public void ControllableTransformFollowsYawTheShortWayAcrossZero()
    {
        CharacterMecanimHandler handler = Handler<CharacterMecanimHandler>(out _);
        handler.transform.eulerAngles = new Vector3(0f, 10f, 0f);
        handler.controllableTransform = new GameObject("turret").transform;
        handler.controllableTransform.eulerAngles = new Vector3(20f, 350f, 5f);
        // From 350 to the body's 10 the short way is 20 degrees across 0. A smoothing of 15 ×
        // FRAME gives a factor of 0.5, so one frame lands on yaw 0. Level forward and right
        // vectors show that pitch and roll end at 0 as well.
        handler.controllableTransformSmoothing = 15f;

        Frames(1);

        AssertNear(new Vector3(0f, 0f, 1f), handler.controllableTransform.forward);
        AssertNear(new Vector3(1f, 0f, 0f), handler.controllableTransform.right);
    }

    [Fact]
    public void PauseDeathAnimHoldsAtFiveThirtiethsAndUnpauseRestoresSpeed()
    {
        CharacterMecanimHandler handler = Handler<CharacterMecanimHandler>(out Animator animator);
        Frames(2);

        // Two frames have run before the pause. After three more frames the test expects a
        // playback time of 5/30 and a speed of 0.
        handler.PauseDeathAnim(true);
        Frames(3);
        Assert.Equal(0f, animator.speed);
        Assert.Equal(5f / 30f, animator.playbackTime, 4);

        handler.PauseDeathAnim(false);
        Frames(1);
        Assert.Equal(1f, animator.speed);
    }

    [Fact]
    public void AtatFramesChangeNothing()
    {
        CharacterMecanimHandlerAtat handler = Handler<CharacterMecanimHandlerAtat>(out Animator animator);
        handler.controllableTransform = new GameObject("turret").transform;
        handler.controllableTransform.eulerAngles = new Vector3(0f, 90f, 0f);
        handler.controllableTransformSmoothing = 15f;
        handler._pFireLayerWeight = 1f;
        handler._pSpecialLayerWeight = 1f;
        handler._pMotionSpeed = 4f;

        // Three frames with every input set must leave both layer weights at 0, MotionSpeed at 0
        // and the turret yaw at its starting 90.
        Frames(3);

        Assert.Equal(0f, animator.GetLayerWeight(animator.GetLayerIndex("FiringLayer")));
        Assert.Equal(0f, animator.GetLayerWeight(animator.GetLayerIndex("SpecialCaseLayer")));
        Assert.Equal(0f, animator.GetFloat("MotionSpeed"));
        AssertNear(new Vector3(0f, 90f, 0f), handler.controllableTransform.eulerAngles);
    }
}
