/*
 * Tracks one animation layer by writing state IDs into the Animator's integer State parameter and
 * mirroring the last written value in _current, so repeated requests for the same state are
 * skipped. _default is the state that Stop returns to, and IsDefaultPlaying tests against it.
 * Callers by string resolve the name through AnimationData.GetStateID first, then take the same
 * path as the integer overloads. SynchronizeTo copies one layer's non-default state onto another
 * layer.
 */
using UnityEngine;

public class AnimatorLoopLayer
{
    private int _current = 0;
    private int _default = 0;
    public bool Active = true;

    public void Start(Animator animator, bool blend)
    {
        if (_current != 0)
        {
            _current = _default;
        }
        animator.SetInteger("State", 0);
    }

    public void SynchronizeTo(AnimatorLoopLayer layer, Animator animator)
    {
        // A zero or default state is not copied; the target layer is instead sent back to its own
        // default.
        if (_current != 0 && _current != _default)
        {
            layer.Play(animator, _current, false);
        }
        else
        {
            layer.Stop(animator);
        }
    }

    /// <summary>
    /// The default is always stored, but the live state switches only when nothing else is playing.
    /// For example, with _current = _default = 5, SetDefault(a, 7) writes 7 and sets _current to 7.
    /// With _current = 3, only _default becomes 7. When Active is false, _current still changes, so
    /// the parameter and _current can differ.
    /// </summary>
    public void SetDefault(Animator animator, int name)
    {
       
        if (animator != null)
        {
            if (_current == 0 || IsDefault(_current))
            {
				if(Active)
                	animator.SetInteger("State", name);
                _current = name;
            }
        }
        _default = name;
    }

    /// <summary>
    /// 播放动作
    /// </summary>
    public void Play(Animator animator, int name, bool synTime)
    {
        // The same-state check comes before the null check, so a repeat call returns early even
        // without an Animator.
        if (_current == name)
            return;
        // With a null Animator, _current is left as it was.
        if (animator == null)
            return;
        animator.SetInteger("State", name);
        _current = name;
    }

    public void Play(Animator animator, int name, float startTime, bool blend)
    {
        if (_current == name)
            return;
        if (animator == null)
            return;
        animator.SetInteger("State", name);
        _current = name;
    }


    public void Play(Animator animator, string name, bool synTime)
    {
        int animState = AnimationData.GetStateID(name);
        if (_current == animState)
            return;
        if (animator == null)
            return;
        animator.SetInteger("State", animState);
        _current = animState;
    }

    public void Play(Animator animator, string name, float startTime, bool blend)
    {
        int animState = AnimationData.GetStateID(name);
        if (_current == animState)
            return;
        if (animator == null)
            return;
        animator.SetInteger("State", animState);
        _current = animState;
    }

    public bool IsPlaying(int anim)
    {
        return _current == anim;
    }

    public float Progress(Animator animator, string anim)
    {
        return 0.0f;
    }

    /// <summary>
    /// oldAnim is not compared, so newAnim is written whatever is playing.
    /// </summary>
    public void Replace(Animator animator, int oldAnim, int newAnim)
    {
        if (animator == null)
            return;
        animator.SetInteger("State", newAnim);
        _current = newAnim;
    }

    public void Stop(Animator animator, string name)
    {
        if (animator == null)
            return;
        // Writes the default state ID, which may be 0 if SetDefault was never called.
        animator.SetInteger("State", _default);
        _current = _default;
    }

    public void Stop(Animator animator)
    {
        if (animator == null)
            return;
        animator.SetInteger("State", _default);
        _current = _default;
    }

    public bool IsDefault(int name)
    {
        // True when name matches the default.
        if (name != _default)
        {
            return false;
        }
        return _default == name;
    }

    public bool IsDefaultPlaying
    {
        get
        {
            return IsDefault(_current);
        }
    }
}
