/*
 * Actor data set in the editor: audio clips for damage, death and attacks, sound and shadow
 * references as strings, and two GameObjects.
 */
using UnityEngine;

public class SimpleCharacterControllerData : ActorData
{
    public AudioClip[] _takeDamageSounds;
    public AudioClip[] _deathSounds;
    public AudioClip _meleeAttackSound;
    public AudioClip _blasterAttackSound;
    public string _loopingBlasterAttackSound;
    public string _weaponFireSoundGroupRef;
    public string _shadowDataRef;
    public GameObject _rageSaberParticles;
    public GameObject _rageLight;
}
