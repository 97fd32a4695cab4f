using UnityEngine;

/// <summary>
/// Plays the named clips of the scene through the AudioSource on its object.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;

    public AudioClip[] _clips;

    private AudioSource _audioSource;

    private void Awake()
    {
        Instance = this;
        _audioSource = GetComponent<AudioSource>();

        if (_audioSource == null)
        {
            _audioSource = gameObject.AddComponent<AudioSource>();
        }
    }

    /// <summary>
    /// Plays the clip of that name once. An unknown name is warned about and skipped.
    /// </summary>
    public void PlaySound(string name)
    {
        AudioClip clip = CreateSoundInstance(name);

        if (clip != null)
        {
            _audioSource.PlayOneShot(clip);
        }
    }

    public AudioClip CreateSoundInstance(string name)
    {
        foreach (AudioClip clip in _clips)
        {
            if (clip.name == name)
            {
                return clip;
            }
        }

        Debug.LogWarning("[SoundManager] No sound named \"" + name + "\"");
        return null;
    }
}
