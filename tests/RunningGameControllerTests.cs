/*
 * Tests the running game on a scene made by Build. It covers path blocks laid ahead of the player,
 * one new block per block entered, corners spaced by a minimum count with a door after each,
 * holocron doors placed only once the player is grounded, and a pause that freezes movement, path
 * progress, animation and input. Enter sends a block the trigger message that the player's
 * collider would cause.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class RunningGameControllerTests : RunningSceneTest
{
    void Enter(PathBlock block)
    {
        block.gameObject.SendMessage("OnTriggerEnter", _player.GetComponent<Collider>());
    }

    [Fact]
    public void LaysBlocksAheadAndAddsOneForEachNewBlockEntered()
    {
        Build();
        GeneratedPath path = _pPath;

        Assert.Equal(3, path._numBlocks);
        // The path starts with three blocks and a total length of 25, each block further along z
        // than the one before.
        Assert.Equal(25f, path._totalLength);
        float z = 0;
        foreach (PathBlock block in path._blocks)
        {
            Assert.True(block._active);
            Assert.True(block.transform.position.z > z);
            z = block.transform.position.z;
        }

        Enter(path._blocks[0]);
        // Entering the same block twice adds only one block, of length 10, giving 4 blocks and a
        // length of 35.
        Enter(path._blocks[0]);
        Assert.Equal(4, path._numBlocks);
        Assert.Equal(35f, path._totalLength);

        Press("Left");
        Frames(1);
        Assert.True(_data._leftLaneEntered);
        Assert.False(_data._rightLaneEntered);
        Press("Right");
        // Two Right presses after the Left move bring the player into the right lane.
        Press("Right");
        Frames(1);
        Assert.True(_data._rightLaneEntered);
    }

    [Fact]
    public void LayingACornerRestartsTheCornerCountAndEnteringOneAddsADoor()
    {
        Build();
        // At least two blocks must lie between corners, and a corner already sits at index 2, so
        // the blocks laid next at indices 3 and 4 must not be corners.
        _controller._minBlocksBetweenCorners = 2;
        GeneratedPath path = _pPath;
        Assert.IsType<PathBlock_GroundedCorner>(path._blocks[2]);

        Enter(path._blocks[0]);
        Enter(path._blocks[1]);
        Assert.IsNotType<PathBlock_GroundedCorner>(path._blocks[3]);
        Assert.IsNotType<PathBlock_GroundedCorner>(path._blocks[4]);

        // Entering the corner activates the door beyond it and leaves the count at five.
        Enter(path._blocks[2]);

        Assert.Equal(5, path._numBlocks);
        Assert.True(_door._active);
        Assert.True(_door.transform.position.z > path._blocks[2].transform.position.z);

        Enter(path._blocks[3]);
        // After two plain blocks, the next block laid, at index 5, is a corner again.
        Assert.IsType<PathBlock_GroundedCorner>(path._blocks[5]);
    }

    [Fact]
    public void HolocronTargetWaitsForTheGroundThenPlacesTheDoors()
    {
        Build(levelName: "Stage1_Zone1(Clone)");

        _controller.OnHolocronTargetReached();
        // Three frames in the air change nothing; the doors wait for the player to be grounded.
        Frames(3);
        Assert.False(_data._bonusComplete);
        Assert.False(_door._active);

        _player._isGrounded = true;
        Frames(1);
        Assert.True(_data._bonusComplete);
        Assert.True(_door._active);
        Assert.True(_doorPiece._active);
        Assert.True(_door.transform.position.z > _pPath._blocks[2].transform.position.z);
    }

    [Fact]
    public void ThePlayerRunsOnItsOwnAndPauseStopsMovementAnimationAndPressesUntilUnpaused()
    {
        Build();
        Vector3 start = _player.transform.position;
        // The path progress is private, so it is read by reflection.
        FieldInfo progress = typeof(RunningGameController).GetField("_currPlayerPathProgress", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.True((float)progress.GetValue(_controller) > 0);

        _controller._pPaused = true;
        // One frame applies the pause before the progress is recorded. The next frame, the Move
        // and the Attack press must all leave position, progress and animator unchanged.
        Frames(1);
        float pausedProgress = (float)progress.GetValue(_controller);
        Frames(1);
        _player.Move(Vector3.right);
        Press("Attack");
        AssertNear(start, _player.transform.position);
        Assert.Equal(pausedProgress, (float)progress.GetValue(_controller));
        Assert.False(_animator.enabled);
        Assert.Empty(_animator.triggers);
        Assert.All(_inputs, input => Assert.True(input._releaseButtonsWhenNotControlling));

        // One frame after unpausing, movement, progress and the Attack_Default trigger resume, and
        // the inputs stop releasing their buttons.
        _controller._pPaused = false;
        Frames(1);
        _player.Move(Vector3.right);
        Press("Attack");
        Assert.True(_player.transform.position.x > start.x);
        Assert.True((float)progress.GetValue(_controller) > pausedProgress);
        Assert.True(_animator.enabled);
        Assert.Contains("Attack_Default", _animator.triggers);
        Assert.All(_inputs, input => Assert.False(input._releaseButtonsWhenNotControlling));
    }
}
