/*
 * Serializable sound preset: a name, press, release, over and leave clip names each with its own
 * volume, and an inspector visibility flag.
 */
using System;
[Serializable]
public class GUIEd_SoundPreset
{
    public string _name;
    public string _press;
    public float _pressVolume;
    public string _release;
    public float _releaseVolume;
    public string _over;
    public float _overVolume;
    public string _leave;
    public float _leaveVolume;
    public bool _showInInspector;
}
