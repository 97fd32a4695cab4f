/*
 * Tests how location changes and spot music drive the EasyMusic player. The first move in the main
 * world starts a connection with its volume and cross-fade, while later moves and moves outside
 * the main world leave the music alone. A higher-priority location handler can rename the location
 * before the music sees it, and spot music returns to whatever was playing. Each test starts from
 * a Silence connection, a default control and a single Hangar entry.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using Xunit;

public class MusicTests : EngineTest
{
    readonly DestinationController _destination;
    readonly MusicFlowHandler _music;

    public MusicTests()
    {
        // Silence is what a test sees when nothing else has started. The last test shows that the
        // fourth argument is what currentVolume reports.
        EasyMusic.StartAudioSoundConnection("Silence", 50, 0f, 0f);
        GameObject world = new GameObject("World");
        _destination = world.AddComponent<DestinationController>();
        _destination._mainWorldScene = "MainWorld";
        _music = world.AddComponent<MusicFlowHandler>();
        // The default carries a volume of 1 and a cross-fade of 2. Bridge has no entry of its own,
        // so it gets these values while the connection takes the location's name.
        _music._defaultMusicControl = Control("", 1f, 2f);
        _music._musicControlList = new List<MusicFlowHandler.MusicControlVariables> { Control("Hangar", 0.5f, 3f) };
        // Loads the main world so that the first move counts; the FrontEnd test loads another
        // scene to show the opposite case.
        Application.LoadLevel("MainWorld");
    }

    static MusicFlowHandler.MusicControlVariables Control(string connection, float volume, float crossFade)
    {
        return new MusicFlowHandler.MusicControlVariables { _soundConnectionName = connection, _volume = volume, _crossFadeDuration = crossFade };
    }

    [Theory]
    [InlineData("Hangar", 0.5f, 3f)]
    [InlineData("Bridge", 1f, 2f)]
    public void TheFirstMoveInTheMainWorldStartsThatLocationsMusic(string location, float volume, float crossFade)
    {
        _destination.ChangeLocation(location, "", null);

        Assert.Equal(location, EasyMusic.GetCurrentSoundConnection());
        Assert.Equal(volume, EasyMusic.currentVolume);
        Assert.Equal(crossFade, EasyMusic.currentCrossFadeDuration);
    }

    [Fact]
    public void LaterMovesLeaveTheMusicAlone()
    {
        _destination.ChangeLocation("Hangar", "", null);
        // Only the first move starts music, so Bridge is ignored.
        _destination.ChangeLocation("Bridge", "", null);

        Assert.Equal("Hangar", EasyMusic.GetCurrentSoundConnection());
    }

    [Fact]
    public void AFirstMoveOutsideTheMainWorldStartsNoMusic()
    {
        Application.LoadLevel("FrontEnd");
        _destination.ChangeLocation("Hangar", "", null);

        Assert.Equal("Silence", EasyMusic.GetCurrentSoundConnection());
    }

    [Fact]
    public void HandlersOfHigherPrioritySeeEachMoveFirst()
    {
        LocationRenamer renamer = new GameObject("Renamer").AddComponent<LocationRenamer>();

        _destination.ChangeLocation("Hangar", "", null);
        _destination.ChangeLocation("Bridge", "", null);

        // The renamer runs first and appends _Night, so the music sees Hangar_Night, which has no
        // entry of its own. The renamed value is also what the next move passes as the previous
        // location.
        Assert.Equal("Hangar_Night", EasyMusic.GetCurrentSoundConnection());
        Assert.Equal(new[] { "uninitialized", "Hangar_Night" }, renamer._previous);
    }

    [Fact]
    public void SpotMusicPlaysAndThenReturnsToWhatWasPlaying()
    {
        _destination.ChangeLocation("Hangar", "", null);

        _music.PlaySpotMusic("Fanfare", 1);
        Assert.Equal("Fanfare", EasyMusic.GetCurrentSoundConnection());

        // Ending the spot playlist restores the Hangar connection and its 0.5 volume.
        EasyMusic.EndPlaylist("Fanfare", 1);
        Assert.Equal("Hangar", EasyMusic.GetCurrentSoundConnection());
        Assert.Equal(0.5f, EasyMusic.currentVolume);
    }

    [Fact]
    public void SpotMusicOfTheCurrentConnectionDoesNotRestartIt()
    {
        EasyMusic.StartAudioSoundConnection("Hangar", 50, 9f, 0.1f);

        // Hangar is already playing, so the volume of 0.1 set above stays.
        _music.PlaySpotMusic("Hangar");

        Assert.Equal("Hangar", EasyMusic.GetCurrentSoundConnection());
        Assert.Equal(0.1f, EasyMusic.currentVolume);
    }
}

/// <summary>
/// Location handler used by the priority test. At HIGH priority it records each previous location
/// and appends _Night to the current one through the ref parameter.
/// </summary>
public class LocationRenamer : MonoBehaviour, ILocationHandler
{
    public List<string> _previous = new List<string>();

    public int locationChangePriority
    {
        get { return (int)ePriority.HIGH; }
    }

    public void ChangeLocation(string previous, ref string current, string linkName, JsonData linkData, JsonData currentLocationData)
    {
        _previous.Add(previous);
        current += "_Night";
    }
}
