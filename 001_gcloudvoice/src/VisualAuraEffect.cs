/*
 * Builds an aura from a VisualAuraStruct: one AttachedSpaceExpress for each non-empty express
 * entry, placed either by a position provider or on an avatar's attach node. The avatar path also
 * drives the struct's start, loop and end animations through a VisualEffectAnim, and starts an
 * AvatarSpaceEffect for each duration visual. End tears all of these down together, while
 * SetActive, SetLevel, ImmediateDel and Destroy act only on the express effects.
 */
using System.Collections.Generic;

public class VisualAuraEffect : EffectInterface
{
	VisualEffectAnim            _effectAnim = new VisualEffectAnim();
	List<ExpressInterface>      _effectList = new List<ExpressInterface>();
    List<AvatarSpaceEffect>     _avatarEffectList = new List<AvatarSpaceEffect>();

	public VisualAuraEffect()
	{
	}

    /// <summary>
    /// This position-based start creates express effects only, with no animations and no avatar
    /// duration visuals.
    /// </summary>
    public void Start(VisualAuraStruct visual, ViProvider<ViInt3> posProvider, float scale, bool active)
    {
        if (visual == null)
            return;

        for(int i = 0; i < visual.express.Length; ++i )
        {
            AttachExpressStruct effect = visual.express[i];
            if (effect.IsEmpty())
                continue;

            AttachedSpaceExpress expressEffect = new AttachedSpaceExpress();
            // A scale of 0 keeps each entry's own Scale; any other value overrides it for every
            // entry, e.g. 1.5f from a factory scale of 1500.
            float scaleValue = 0f;
            if (scale == 0f)
            {
                scaleValue = effect.Scale;
            }
            else
            {
                scaleValue = scale;
            }
            expressEffect.Start(effect.res.Path, effect.res.File, posProvider, effect.attachMask, effect.delayTime, effect.duration, ViVector3.ZERO, scaleValue, effect.fadeType, effect.fadeTime, active);
            _effectList.Add(expressEffect);
        }
    }

	public void Start(VisualAuraStruct visual, Avatar avatar, float scale, bool active)
	{
		if (visual == null)
			return;

		// Plays the start clip and then the loop clip, each only if it is set, before any express
		// effect is created.
		_effectAnim.OnStart (avatar, visual.animStart, visual.animLoop, visual.animEnd);

		for(int i = 0; i < visual.express.Length; ++i )
		{
            AttachExpressStruct effect = visual.express[i];
            if (effect.IsEmpty())
                continue;

            AttachedSpaceExpress expressEffect = new AttachedSpaceExpress();
            float scaleValue = 0f;
            if (scale == 0f)
            {
                scaleValue = effect.Scale;
            }
            else
            {
                scaleValue = scale;
            }
            expressEffect.Start(effect.res.Path, effect.res.File, avatar.GetTransform((AvatarAttachNode)effect.attachPos), effect.attachMask, effect.delayTime, effect.duration, ViVector3.ZERO, scaleValue, effect.fadeType, effect.fadeTime, active);
            _effectList.Add(expressEffect);
		}

        for (int i = 0; i < visual.durationVisual.Length; ++i)
        {
            // Entries whose PData is null are skipped.
            AvatarDurationVisualStruct data = visual.durationVisual[i].PData;

            if (data == null)
                continue;

            SetAvatarDurationVisual(data.Duration, data.EffectType, avatar);
        }
    }

    private void SetAvatarDurationVisual(int duration, int effectType, Avatar avatar)
    {
        if(avatar == null)
        {
            return;
        }
        AvatarSpaceEffect effect = new AvatarSpaceEffect();
        effect.Start(duration, effectType, avatar);
        _avatarEffectList.Add(effect);
    }

    /// <summary>
    /// Only the express effects are changed; the avatar duration effects are left as they are.
    /// </summary>
    public override void SetActive(bool visiable)
	{
		foreach(ExpressInterface effect in _effectList)
			effect.SetActive(visiable);
	}

	public override void SetLevel(int level)
    {
        foreach(ExpressInterface effect in _effectList)
            effect.SetLevel(level);
    }

	public override void ImmediateDel()
	{
        foreach(ExpressInterface effect in _effectList)
            effect.ImmediateDel();
	}

	public override void Destroy()
	{
		foreach(ExpressInterface effect in _effectList)
			effect.Destroy();
	}

    public override void End()
	{
        foreach(ExpressInterface effect in _effectList)
            effect.End();

        foreach (AvatarSpaceEffect effect in _avatarEffectList)
            effect.End();


        // Only the express list is emptied. The end animation, or the loop stop, runs after the
        // effects have been ended.
        _effectList.Clear();

		_effectAnim.OnAnimEnd ();

        base.End();
	}
}
