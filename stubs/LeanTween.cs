// Stand-in for LeanTween, the tweening library, which no package registry serves: value tweens only,
// run each frame by a hidden object of the scene as the library itself runs them.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    linear,
    easeInQuad
}

public class LTDescr
{
    internal GameObject _gameObject;
    internal float _from;
    internal float _to;
    internal float _time;
    internal float _passed;
    internal LeanTweenType _ease;
    internal Action<float> _onUpdate;
    internal Action _onComplete;

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        _onUpdate = onUpdate;
        return this;
    }

    public LTDescr setEase(LeanTweenType ease)
    {
        _ease = ease;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        _onComplete = onComplete;
        return this;
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> _tweens = new List<LTDescr>();
    static LeanTween _runner;

    /// <summary>
    /// Tweens from one value to another over time seconds, from the next frame on.
    /// </summary>
    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        if (_runner == null)
        {
            _tweens.Clear();
            _runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
        }

        LTDescr tween = new LTDescr { _gameObject = gameObject, _from = from, _to = to, _time = time };
        _tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        foreach (LTDescr tween in _tweens.ToArray())
        {
            if (tween._gameObject == null)
            {
                _tweens.Remove(tween);
                continue;
            }

            tween._passed += Time.deltaTime;
            float ratio = tween._time > 0f ? Math.Min(tween._passed / tween._time, 1f) : 1f;
            float eased = tween._ease == LeanTweenType.easeInQuad ? ratio * ratio : ratio;
            if (tween._onUpdate != null)
                tween._onUpdate(tween._from + (tween._to - tween._from) * eased);

            if (ratio >= 1f)
            {
                _tweens.Remove(tween);
                if (tween._onComplete != null)
                    tween._onComplete();
            }
        }
    }
}
