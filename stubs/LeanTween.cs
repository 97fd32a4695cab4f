// Stand-in for the LeanTween tweening library, with only what the game's code calls: a tween of one
// value over time, advanced each frame by an object in the scene.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    easeInQuad
}

public class ValueTween
{
    internal GameObject _gameObject;
    internal float _from;
    internal float _to;
    internal float _time;
    internal float _passed;
    internal bool _easeInQuad;
    internal Action<float> _onUpdate;
    internal Action _onComplete;

    public ValueTween setOnUpdate(Action<float> onUpdate)
    {
        _onUpdate = onUpdate;
        return this;
    }

    public ValueTween setEase(LeanTweenType ease)
    {
        _easeInQuad = ease == LeanTweenType.easeInQuad;
        return this;
    }

    public ValueTween setOnComplete(Action onComplete)
    {
        _onComplete = onComplete;
        return this;
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<ValueTween> _tweens = new List<ValueTween>();
    static LeanTween _runner;

    /// <summary>
    /// Tweens from one value to another over time seconds, from the next frame on.
    /// </summary>
    public static ValueTween value(GameObject gameObject, float from, float to, float time)
    {
        if (_runner == null)
        {
            _tweens.Clear();
            _runner = new GameObject("Tweens").AddComponent<LeanTween>();
        }

        ValueTween tween = new ValueTween();
        tween._gameObject = gameObject;
        tween._from = from;
        tween._to = to;
        tween._time = time;
        _tweens.Add(tween);
        return tween;
    }

    void Update()
    {
        foreach (ValueTween tween in _tweens.ToArray())
        {
            if (tween._gameObject == null)
            {
                _tweens.Remove(tween);
                continue;
            }

            tween._passed += Time.deltaTime;
            float ratio = tween._time > 0f ? Math.Min(tween._passed / tween._time, 1f) : 1f;
            float eased = tween._easeInQuad ? ratio * ratio : ratio;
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
