/*
 * Pooled shot that flies along its forward axis, damages what it touches and goes back to the
 * pool. Activation stamps the start time and starts a per-frame coroutine that moves the shot and
 * ends its life after _life seconds. The trigger callback finds the struck actor through
 * ActorBasePhysics and passes it to Hit. Hit applies damage credited to the firer and, when
 * _destroyOnHit is set, clears _active and pops the object back to the pool, which also ends the
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Projectile : PoolableObject
{
    public float _speed;
    public float _life;
    public bool _destroyOnHit; //mainly for blaster shots, allows different lasers to penetrate through before being destroyed
    public float _damage;
    public ActorBaseProject _firer;
    /// <summary>
    /// Set at each activation; both movement and life are measured from it.
    /// </summary>
    public float _startTime;

    protected virtual void Awake()
    {
        // Subscribed in Awake, so every activation, including reuse from the pool, runs
        // OnActivated.
        _onActivated += OnActivated;
    }

    private void OnActivated()
    {
        _startTime = Time.time;
        StartCoroutine(ActiveUpdate());
    }

    private IEnumerator ActiveUpdate()
    {
        while (_active == true)
        {
            float timeBottom = Mathf.Max(Time.time, 1); //prevents divide by 0

            Vector3 newPos = transform.position;
            // Each frame moves speed × game speed multiplier × age / (Time.time × 10). With speed
            // 100 and multiplier 1, a shot fired at 20 s moves 100 × 0.5 / 205, about 0.24 units,
            // on a frame at 20.5 s, so the step grows with age and shrinks as the clock advances.
            newPos += transform.forward * _speed * FlyingGameController.Instance._pGameSpeedMulti * ((Time.time - _startTime) / (timeBottom * 10.0f));
            transform.position = newPos;

            // Past its life the shot calls Hit with no actor; with _destroyOnHit off it stays
            // active and repeats this on each later frame.
            if (Time.time - _startTime >= _life)
            {
                Hit();
            }

            yield return null;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other != null)
        {
            // Searches up the hierarchy, so a collider on a child part still finds its actor.
            ActorBasePhysics actorPhysics = other.GetComponentInParent<ActorBasePhysics>();

            if (actorPhysics != null)
            {
                ActorBase actor = actorPhysics.actor;

                // Collateral passes this test and is then cast to ActorBaseProject like the
                // others.
                if ((actor is ActorBaseProject) || (actor is ActorBaseCollateral))
                {
                    ActorBaseProject character = (ActorBaseProject)actor;

                    if (character != null)
                    {
                        if (character == _firer) //don't hit self!
                            return;
                    }

                    Hit(character);
                }
                else if (actor is ActorHolocron)
                {
                    // Hit takes an ActorBaseProject, which an ActorHolocron is, so a holocron
                    // takes damage like any other actor.
                    ActorHolocron holocron = (ActorHolocron)actor;
                    Hit(holocron);
                }

                // Any other actor type is ignored, and the shot flies on.
                return;
            }
            else
            {
                // A collider with no ActorBasePhysics anywhere up its hierarchy counts as scenery.
                Hit(); //we've hit a wall / ground
            }
        }
    }

    public virtual void Hit(ActorBaseProject actor = null)
    {
        if(actor != null)
        {
            // The shot's position and reversed forward serve as hit point and normal, and the
            // damage is credited to _firer's id, so _firer must be set.
            actor.TakeDamage(_damage, transform.position, -transform.forward, _firer._pId);
        }

        if (_destroyOnHit == true)
        {
            // Clearing _active first ends the movement loop on its next check.
            _active = false;
            ObjectPool.PopObject(this);
        }
    }

    public virtual void AngleVisualTowardsCamera()
    {
        // Turns the whole projectile toward the camera, unlike Laser's override, which turns only
        // its quad.
        Camera camera = _firer._controller._camera;
        Vector3 angleVector = camera.transform.position - transform.position;
        transform.eulerAngles = Quaternion.LookRotation(angleVector).eulerAngles;

        Vector3 renderPosition = camera.WorldToViewportPoint(transform.position);
        bool isVisible = renderPosition.x >= 0 && renderPosition.x <= 1 && renderPosition.y >= 0 && renderPosition.y <= 1 && renderPosition.z > 0;
        Visible(isVisible);
    }
}
