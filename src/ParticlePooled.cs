using UnityEngine;

/// <summary>
/// Pooled effect that plays its child systems on FireEffects and returns itself to the pool after 5
/// seconds.
/// </summary>
public class ParticlePooled : MonoBehaviour
{
    public string _soundGroup;

    bool _playing;
    float _startTime;

    PoolableObject _poolObj;

    ParticleSystem[] _particles;
    ExplosionUnManaged[] _explosions;

    void Awake()
    {
        // Children are cached once. Systems added later are not included.
        _particles = GetComponentsInChildren<ParticleSystem>();
        _explosions = GetComponentsInChildren<ExplosionUnManaged>();
    }

    // Use this for initialization
    void OnEnable()
    {
        // On re-enable while still flagged as playing, it stays playing only if a system nested
        // under another listed system has time above 0.
        if (_playing)
        {
            bool finished = true;

            foreach (ParticleSystem ps in _particles)
            {
                bool shouldBreak = false;

                foreach (ParticleSystem parentPs in _particles)
                {
                    // IsChildOf is true for a transform itself, hence the self check.
                    bool isChild = parentPs.transform != ps.transform && ps.transform.IsChildOf(parentPs.transform);
                    if (isChild)
                    {
                        shouldBreak = ps.time > 0.0f;

                    }
                    if (shouldBreak)
                    {
                        break;
                    }

                }
                if (shouldBreak)
                {
                    finished = false;
                    break;
                }

            }

            if (finished)
            {
                _playing = false;
            }


        }
    }

    public void FireEffects()
    {
        _startTime = Time.time;

        //This currently plays (part of) the ATAT Explosion
        gameObject.SetActive(true);
        // Marked playing only after activation, so OnEnable does not end a fresh run.
        _playing = true;

        // Looked up lazily. Without a PoolableObject, OnFireComplete does nothing and the object
        // stays active.
        if (_poolObj == null)
            _poolObj = GetComponent<PoolableObject>();
    }

    void OnFireComplete()
    {
        if (_poolObj != null)
        {
            // Deactivated before being popped back into the pool.
            gameObject.SetActive(false);
            ObjectPool.PopObject(_poolObj);
        }
    }
    void LateUpdate()
    {
        if (_playing == true)
        {
            //if we've run for 5 seconds - to prevent a particleSystem from becoming "stuck" 
            //because it's loop and duration is set to 0 after being set inactive.
            if (Time.time - _startTime > 5)
            {
                // Cleared first so completion runs once.
                _playing = false;

                OnFireComplete();
            }
        }
    }
}
