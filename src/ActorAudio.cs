using UnityEngine;

/// <summary>
/// An actor's sounds: one-shots through the AudioSource on its object, loops each on a new one.
/// </summary>
public class ActorAudio : MonoBehaviour
{
    private AudioSource _oneShotSource;

    private void Awake()
    {
        _oneShotSource = GetComponent<AudioSource>();

        if (_oneShotSource == null)
        {
            _oneShotSource = gameObject.AddComponent<AudioSource>();
        }
    }

    public void PlayOneShot(AudioClip clip)
    {
        _oneShotSource.PlayOneShot(clip);
    }

    /// <summary>
    /// Loops the clip on an AudioSource of its own and returns that source.
    /// </summary>
    public AudioSource Play(AudioClip clip)
    {
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = true;
        source.Play();
        return source;
    }
}
