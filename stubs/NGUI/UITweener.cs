// Stands in for NGUI's UITweener: moves a factor between 0 and 1 over its duration each Update, then fires onFinished.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float delay = 0f;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    Direction _direction = Direction.Forward;
    float _factor = 0f;
    float _delayLeft;
    bool _started = false;

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>
    /// Runs on from the current factor in the given direction.
    /// </summary>
    public void Play(bool forward)
    {
        _direction = forward ? Direction.Forward : Direction.Reverse;
        enabled = true;
    }

    /// <summary>
    /// Back to the start of the current direction (0 forward, 1 reverse); the delay runs again.
    /// </summary>
    public void ResetToBeginning()
    {
        _started = false;
        _factor = (_direction == Direction.Reverse) ? 1f : 0f;
        OnUpdate(_factor, false);
    }

    /// <summary>
    /// Replaces every finished callback with this one.
    /// </summary>
    public void SetOnFinished(EventDelegate.Callback del)
    {
        onFinished.Clear();
        EventDelegate.Add(onFinished, del);
    }

    void Update()
    {
        float delta = Time.deltaTime;
        if (!_started)
        {
            _started = true;
            _delayLeft = delay;
        }
        if (_delayLeft > 0f)
        {
            _delayLeft -= delta;
            if (_delayLeft > 0f)
            {
                return;
            }
            delta = -_delayLeft;
        }

        float step = duration > 0f ? delta / duration : 1f;
        _factor = Mathf.Clamp(_factor + (int)_direction * step, 0f, 1f);
        bool finished = (_direction == Direction.Forward) ? _factor >= 1f : _factor <= 0f;
        OnUpdate(_factor, finished);

        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}
