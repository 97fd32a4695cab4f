// Description:
// SFX Trigger Manager

using UnityEngine;
using System;
using System.Collections.Generic;

// Allow us to override clip settings for a given clip name, help makes different tracks use the same clip with different settings
public class SFXTriggerManager : MonoBehaviour
{
    /// <summary>
    /// Name reserved for the base settings: AddOverride ignores it, and puts it at the head of the
    /// list when it creates one.
    /// </summary>
    public const string	DEFAULT_OVERRIDE = "default";
	
	/// <summary>
	/// Serializable lets Unity store instances inside each Trigger's _default and _overrides on
	/// this component.
	/// </summary>
	[Serializable]
	public class TriggerSettings
	{
	    public string _name;

	    // only one of these will be used, either the clip or group but not both
	    public string _clipName;
	    public string _groupName;
	    public ClipType _clipType = ClipType.Clip;

	    public float _volume = 1.0f;
	    public bool _looping = false;
	    public float _delay = 0.0f;
	    public float _pitch = 1.0f;
	    public bool _mute = false;
	    /// <summary>
	    /// 128 is the midpoint of Unity's 0 to 256 AudioSource priority range, where lower numbers
	    /// matter more.
	    /// </summary>
	    public int _priority = 128;
	    public bool _bypassEffects = false;

	    public float _dopplerLevel = 1.0f;
	    public AudioRolloffMode _rolloffMode = AudioRolloffMode.Linear;
	    public float _minDistance = 1.0f;
	    public float _maxDistance = 100.0f;

	    public float _panLevel = 1.0f;
	    public float _spread = 0.0f;
	    public float _pan = 0.0f;

	    public bool _editorShow3D = false;
	    public bool _editorShow2D = false;

	    /// <summary>
	    /// Copies every setting except _name and the two editor foldout flags, so the target keeps
	    /// its own name and inspector state.
	    /// </summary>
	    public void Copy(TriggerSettings from)
	    {
	        _clipName = from._clipName;
	        _groupName = from._groupName;
	        _clipType = from._clipType;
	        _volume = from._volume;
	        _looping = from._looping;
	        _delay = from._delay;
	        _pitch = from._pitch;
	        _mute = from._mute;
	        _priority = from._priority;
	        _bypassEffects = from._bypassEffects;
	        _dopplerLevel = from._dopplerLevel;
	        _rolloffMode = from._rolloffMode;
	        _minDistance = from._minDistance;
	        _maxDistance = from._maxDistance;
	        _panLevel = from._panLevel;
	        _spread = from._spread;
	        _pan = from._pan;
	    }
	}


	public enum ClipType
	{
	    Clip,
	    Group
	};

	[Serializable]
	public class Trigger
	{
	    public string _name;
	    public bool _showing = false;
	    /// <summary>
	    /// Starts as a fresh TriggerSettings carrying the field defaults above.
	    /// </summary>
	    public TriggerSettings _default = new TriggerSettings();
	    public List<TriggerSettings> _overrides;
	}

    bool _sfxEnabled;
    public List<string> _overrides;
    public List<Trigger> _triggers;
    string _currentOverride;

    /// <summary>
    /// Points to the first instance to wake; Awake destroys the GameObject of any later one.
    /// </summary>
    static SFXTriggerManager _instance = null;

#region Editor Variables

    public string _editorOverride;
    public bool _editorShowOverrides = false;
    public bool _editorShowTriggers = false;

#endregion

    void Awake()
	{
		if(_instance != null)
		{
			Debug.LogError("[SFXTriggerManager] More than one SFXTriggerManager in scene \"" + Application.loadedLevelName + "\"");
			// Returning right after Destroy keeps the later copy from overwriting _instance.
			Destroy (gameObject);
			return;
		}
		
		_instance = this;
	}

    /// <summary>
    /// Write-only property whose setter body is empty.
    /// </summary>
    public bool _pSFXEnabled 
    {
        set
        {

        }
    }

    public string _pCurrentOverride
    {
        set
        {

        }
    }

    /// <summary>
    /// Adds name once to _overrides; the default name is never added this way. Example: with a null
    /// list, AddOverride("night") gives [default, night], and a second call leaves it unchanged.
    /// </summary>
    public void AddOverride(string name)
    {
        // if default, there's nothing to do
        if(name == DEFAULT_OVERRIDE)
            return;

        // see if list didn't exist, if so, create
        if(_overrides == null)
        {
            // Created lazily so the default entry sits at index 0, ahead of any added name.
            _overrides = new List<string>();

            // add default
            _overrides.Add(DEFAULT_OVERRIDE);
        }

        // add to override list if it doesn't exist
        bool alreadyExisted = false;

        // Linear scan using == on strings, which compares ordinally and is case-sensitive.
        foreach(string s in _overrides)
        {
            if(s == name)
            {
                alreadyExisted = true;
                break;
            }
        }

        if(!alreadyExisted)
            _overrides.Add(name);
    }
}
