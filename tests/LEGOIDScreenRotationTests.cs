/*
 * Checks how a screen-rotation component turns a device orientation reading and a desired state
 * into Screen's four autorotate flags. The flags are checked first on the frame of the reading and
 * again after the following frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LEGOIDScreenRotationTests : EngineTest
{
    /// <summary>
    /// Flags are compared in the order Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight.
    /// Exactly the allowed one must be true, and Screen.orientation must be AutoRotation.
    /// </summary>
    static void AssertOnlyAutorotatesTo(DeviceOrientation allowed)
    {
        bool[] flags = { Screen.autorotateToPortrait, Screen.autorotateToPortraitUpsideDown, Screen.autorotateToLandscapeLeft, Screen.autorotateToLandscapeRight };
        Assert.Equal(new[] { DeviceOrientation.Portrait, DeviceOrientation.PortraitUpsideDown, DeviceOrientation.LandscapeLeft, DeviceOrientation.LandscapeRight }.Select(orientation => orientation == allowed), flags);
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
    }

    [Theory]
    [InlineData(SCREEN_ROTATION.PORTRAIT_NORMAL, DeviceOrientation.LandscapeLeft, DeviceOrientation.Portrait, DeviceOrientation.Portrait)]
    [InlineData(SCREEN_ROTATION.LANDSCAPE_AUTO, DeviceOrientation.Portrait, DeviceOrientation.LandscapeRight, DeviceOrientation.LandscapeRight)]
    [InlineData(SCREEN_ROTATION.LANDSCAPE_AUTO, DeviceOrientation.LandscapeLeft, DeviceOrientation.LandscapeLeft, DeviceOrientation.LandscapeLeft)]
    [InlineData(SCREEN_ROTATION.PORTRAIT_AUTO, DeviceOrientation.LandscapeLeft, DeviceOrientation.Portrait, DeviceOrientation.Portrait)]
    [InlineData(SCREEN_ROTATION.PORTRAIT_AUTO, DeviceOrientation.Portrait, DeviceOrientation.Portrait, DeviceOrientation.Portrait)]
    [InlineData(SCREEN_ROTATION.PORTRAIT_AUTO, DeviceOrientation.LandscapeRight, DeviceOrientation.PortraitUpsideDown, DeviceOrientation.PortraitUpsideDown)]
    public void DeviceReadingSetsTheAutorotateFlagsThenTheStateSettles(SCREEN_ROTATION state, DeviceOrientation reading, DeviceOrientation onReading, DeviceOrientation settled)
    {
        // Starts from an orientation different from the reading, so that setting the reading later
        // counts as a change.
        Input.deviceOrientation = reading == DeviceOrientation.Portrait ? DeviceOrientation.LandscapeLeft : DeviceOrientation.Portrait;
        LEGOIDScreenRotation rotation = new GameObject("rotation").AddComponent<LEGOIDScreenRotation>();
        rotation.desiredState = state;
        Frames(1);
        // Cleared after the first frame so that the change below is handled again.
        rotation.done = false;

        Input.deviceOrientation = reading;
        Frames(1);
        AssertOnlyAutorotatesTo(onReading);
        // Only PORTRAIT_NORMAL is done on the reading frame; the auto states finish one frame
        // later. For example, PORTRAIT_AUTO with a LandscapeRight reading allows only
        // PortraitUpsideDown.
        Assert.Equal(state == SCREEN_ROTATION.PORTRAIT_NORMAL, rotation.done);

        Frames(1);
        AssertOnlyAutorotatesTo(settled);
        Assert.True(rotation.done);
    }

    [Fact]
    public void FaceUpReadingIsNotAnOrientationChange()
    {
        Input.deviceOrientation = DeviceOrientation.Portrait;
        LEGOIDScreenRotation rotation = new GameObject("rotation").AddComponent<LEGOIDScreenRotation>();
        rotation.desiredState = SCREEN_ROTATION.PORTRAIT_AUTO;
        Frames(1);

        // FaceUp is not treated as an orientation change, so the earlier Portrait result stays.
        Input.deviceOrientation = DeviceOrientation.FaceUp;
        Frames(1);

        AssertOnlyAutorotatesTo(DeviceOrientation.Portrait);
    }
}
