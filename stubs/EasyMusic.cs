// Stand-in for EasyMusic, the music system, which no package registry serves. There is no sound
// device: it keeps the connection playing, and EndPlaylist stands for a playlist running out.
using System.Collections.Generic;
using UnityEngine;

public static class EasyMusic
{
    static string _currentConnection;
    static readonly Dictionary<string, string> _playlistEndEvents = new Dictionary<string, string>();

    public static float currentVolume { get; private set; }
    public static float currentCrossFadeDuration { get; private set; }

    public static void StartAudioSoundConnection(string soundConnection, int level, float crossFadeDuration, float volume)
    {
        _currentConnection = soundConnection;
        currentCrossFadeDuration = crossFadeDuration;
        currentVolume = volume;
    }

    public static string GetCurrentSoundConnection()
    {
        return _currentConnection;
    }

    /// <summary>
    /// methodName is sent as a message to the scene's objects when that playlist ends.
    /// </summary>
    public static void SetPlaylistEndEvent(string soundConnection, int playlistIndex, string methodName)
    {
        _playlistEndEvents[soundConnection + "/" + playlistIndex] = methodName;
    }

    /// <summary>
    /// Stand-in's own: that connection's playlist has run out.
    /// </summary>
    public static void EndPlaylist(string soundConnection, int playlistIndex)
    {
        if (_playlistEndEvents.TryGetValue(soundConnection + "/" + playlistIndex, out string methodName))
        {
            foreach (GameObject gameObject in Object.FindObjectsOfType<GameObject>())
                gameObject.SendMessage(methodName);
        }
    }
}
