/*
 * Plays an avatar's start, loop and end animations for a visual effect. OnStart stores the avatar
 * and clips, then plays the start clip and right away the loop clip. OnAnimEnd later either plays
 * the end clip or stops the loop.
 */
using UnityEngine;

public class VisualEffectAnim
{
	private Avatar				_avatar;
	private AnimStruct			_startAnim;
	private AnimStruct			_loopAnim;
	private AnimStruct			_endAnim;

	public VisualEffectAnim()
	{
	}

	public void OnStart(Avatar avatar, AnimStruct startAnim, AnimStruct loopAnim, AnimStruct endAnim)
	{
        if (avatar == null)
            return;

		_avatar		= avatar;
		_startAnim	= startAnim;
		_loopAnim	= loopAnim;
		_endAnim	= endAnim;

		OnAnimStart ();
	}

	/// <summary>
	/// Replaces only the start clip. Loop and end clips stored by an earlier call remain, and
	/// OnAnimStart still plays that loop.
	/// </summary>
	public void OnStart(Avatar avatar, AnimStruct startAnim)
	{
        if (avatar == null)
            return;

        _avatar = avatar;
        _startAnim = startAnim;
        
        OnAnimStart();
	}

    void OnAnimStart()
    {
        if (!_startAnim.IsEmpty())
            OnAnimPlay(_startAnim);
        if (!_loopAnim.IsEmpty())
            OnAnimPlay(_loopAnim);
    }

	private void OnAnimLoop(ViTimeNodeInterface node)
	{
		if (_loopAnim.IsEmpty())
			return;

		OnAnimPlay (_loopAnim);
    }

	void OnAnimPlay(AnimStruct anim)
	{
        _avatar.AnimController.Play(_avatar.Anim, anim.res);
	}

	public void OnStartAnimEnd()
	{
		if (!_startAnim.IsEmpty ())
            _avatar.AnimController.Stop(_avatar.Anim, _startAnim.res);
	}

	public void OnAnimEnd ()
	{
		// The end clip plays only when PlayerController's CacheContain is empty; otherwise, or
		// when there is no end clip, the loop clip is stopped.
		if (!_endAnim.IsEmpty () && PlayerController.Instance.CacheContain.IsEmpty())
            _avatar.AnimController.Play(_avatar.Anim, _endAnim.res);
		else if (!_loopAnim.IsEmpty ())
            _avatar.AnimController.Stop(_avatar.Anim, _loopAnim.res);
	}

	private string GetCurrentAnim()
	{
		foreach(AnimationState state in _avatar.Anim)
		{
			if(_avatar.Anim.IsPlaying(state.name))
				return state.name;
		}

		return string.Empty;
	}
}
