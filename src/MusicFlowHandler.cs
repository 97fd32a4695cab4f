using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

// Description:
// Handles music end events.
public class MusicFlowHandler : MonoBehaviour, ILocationHandler
{
	[Serializable]
	public class MusicControlVariables
	{
	    public string _soundConnectionName;
		public float _volume;
		public float _crossFadeDuration;
	}

    public MusicControlVariables _defaultMusicControl;
    public List<MusicControlVariables> _musicControlList;
    public bool _editorShowDefault = false;
    public bool _editorShowOverrides = false;

    bool _playingSpotMusic;
    string _connectionAfterSpotMusic;

    static MusicFlowHandler _instance = null;

#region ILocationHandler interface

    /// <summary>
    /// Starts music only on the first location change, and only in the main world scene; later
    /// location changes leave the music alone.
    /// </summary>
    void ILocationHandler.ChangeLocation(string previous, ref string current, string linkName, JsonData linkData, JsonData currentLocationData)
    {
        // if this is the main scene, set the current connection
        if(previous == "uninitialized" && DestinationController._pMainWorldScene == Application.loadedLevelName)
        {
            Debug.Log("[MUSICFLOWHANDLER] Starting connection for main scene");
            PlaySoundConnection(current);
        }
    }

    /// <summary>
    /// Low, so location handlers of higher priority see each move first.
    /// </summary>
    int ILocationHandler.locationChangePriority
    {
        get { return (int)ePriority.LOW; }
    }

#endregion

	void Start()
	{
		// One handler per scene: a later one destroys its own GameObject and the first stays
		// registered.
		if(_instance != null)
		{
			Debug.LogError("[MusicControl] More than one MusicControlHandler in scene \"" + Application.loadedLevelName + "\"");
			Destroy(gameObject);
			return;
		}

		_instance = this;		
	}

    void PlaySoundConnection(string music)
    {
        // Falls back to the default settings when no override matches; with duplicate names, the
        // first entry in the list wins.
        MusicControlVariables musicControl = _defaultMusicControl;

        // see if there are any overrides for it
        foreach(MusicControlVariables mcv in _musicControlList)
        {
            if(mcv._soundConnectionName == music)
            {
                musicControl = mcv;
                break;
            }
        }        
        
        Debug.Log("[MUSICFLOWHANDLER] Starting new connection " + music);
        EasyMusic.StartAudioSoundConnection(music, 50, musicControl._crossFadeDuration, musicControl._volume);   // the setting of 50 is done because we only use 100 and levels below 50
    }

    public void PlaySpotMusic(string soundConnection, int playListIndex = 0)
    {
        string currentSoundConnection = EasyMusic.GetCurrentSoundConnection();
        bool wasPlayingSpotMusic = _playingSpotMusic;

        // just setup the connection if it's the current one
        if(currentSoundConnection == soundConnection)
        {
            _playingSpotMusic = false;
        }
        // otherwise, start playing that sound connection and come back once it ends
        else
        {
            _playingSpotMusic = true;
            PlaySoundConnection(soundConnection);
            EasyMusic.SetPlaylistEndEvent(soundConnection, playListIndex, "OnSpotMusicEnd");
        }

        // Set in both branches, so the end handler returns to whatever was playing when this was
        // called, unless that was spot music: then it keeps the music from before the spot music.
        if (wasPlayingSpotMusic == false)
        {
            _connectionAfterSpotMusic = currentSoundConnection;
        }
    }

    /// <summary>
    /// Invoked by name through the playlist end event registered in PlaySpotMusic, so renaming it
    /// breaks the return to the previous music.
    /// </summary>
    void OnSpotMusicEnd()
    {
        Debug.Log("[MUSICFLOWHANDLER] OnSpotMusicEnd for "  + EasyMusic.GetCurrentSoundConnection());

        // An end event that fires after the spot music was superseded does nothing.
        if(_playingSpotMusic)
        {
            _playingSpotMusic = false;
            PlaySoundConnection(_connectionAfterSpotMusic);
        }
    }
};
