/*
 * Plays a hit effect from a VisualHitEffectStruct. For every proc entry it starts that entry's
 * camera shake, then one express effect for each non-empty express entry. Each express is a
 * FreeSpaceExpress when its attach mask carries the SPACE flag, and an AttachedSpaceExpress
 * otherwise. All of them are kept in one list so End can stop them together.
 */
using System.Collections.Generic;

public class VisualHitEffect : EffectInterface
{
	private ViProvider<ViInt3>					_pos;
	private List<ExpressInterface>				_effectList = new List<ExpressInterface>();

	public VisualHitEffect()
	{
	}

	public void Start(VisualHitEffectStruct visual, ViProvider<ViInt3> posProvider)
	{
        for (int i = 0; i < visual.Proc.Length; ++i)
        {
            VisualSpellProcStruct procVisual = visual.Proc[i];

            // The shake starts even when every express in this proc is empty, and it uses the
            // proc's own delay.
            CameraController.Instance.Shaker.Start(procVisual.CameraShake.CameraShake.PData,procVisual.CameraShake.DelayTime);

		    for(int j = 0; j < procVisual.Express.Length; ++j )
            {
                AttachExpressStruct expressInfo = procVisual.Express[j];
                if (expressInfo.IsEmpty())
                    continue;

                OnEffectVisual(expressInfo, posProvider);
            }
		}
	}

	public void Start(VisualHitEffectStruct visual, Avatar avatar)
	{
        for (int i = 0; i < visual.Proc.Length; ++i)
        {
            VisualSpellProcStruct procVisual = visual.Proc[i];

            CameraController.Instance.Shaker.Start(procVisual.CameraShake.CameraShake.PData, procVisual.CameraShake.DelayTime);

            for (int j = 0; j < procVisual.Express.Length; ++j)
            {
                AttachExpressStruct expressInfo = procVisual.Express[j];
                if (expressInfo.IsEmpty())
                    continue;

                OnEffectVisual(expressInfo, avatar);
            }
		}
	}

    /// <summary>
    /// Destroy and End do the same work: end each express, empty the list, then run the base End.
    /// </summary>
    public override void Destroy()
	{
        End ();
	}

    public override void End()
	{
        foreach(ExpressInterface effect in _effectList)
            effect.End();
        _effectList.Clear();

        base.End();
	}

	private void OnEffectVisual(AttachExpressStruct expressInfo, ViProvider<ViInt3> posProvider)
	{
		// Only the most recent provider is kept, and each express started here uses the provider
		// passed in.
		_pos = posProvider;	

		// Free-space effects take only position, delay and duration, so the entry's scale and fade
		// settings apply only on the attached path.
		if(ViMask32.HasAny(expressInfo.attachMask, (int)SpaceAttachMask.SPACE))
		{
			FreeSpaceExpress Exp = new FreeSpaceExpress();
			Exp.Start(expressInfo.res.Path, expressInfo.res.File, _pos, expressInfo.delayTime, expressInfo.duration);
            _effectList.Add(Exp);
		}
		else
		{
			AttachedSpaceExpress Exp = new AttachedSpaceExpress();
			// Attached effects start active, with a zero vector offset and the entry's own scale.
			Exp.Start(expressInfo.res.Path, expressInfo.res.File, _pos, expressInfo.attachMask, expressInfo.delayTime, expressInfo.duration, ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);
            _effectList.Add(Exp);
		}
	}

	private void OnEffectVisual(AttachExpressStruct expressInfo, Avatar avatar)
	{
        if (ViMask32.HasAny(expressInfo.attachMask, (int)SpaceAttachMask.SPACE))
        {
            FreeSpaceExpress Exp = new FreeSpaceExpress();
            // The avatar attach node picked by attachPos supplies the position for a free-space
            // effect.
            Exp.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetPosProvider((AvatarAttachNode)expressInfo.attachPos), expressInfo.delayTime, expressInfo.duration);
            _effectList.Add(Exp);

            // When WORLD is also set, the effect is given the avatar's root transform.
            if(ViMask32.HasAny(expressInfo.attachMask, (int)SpaceAttachMask.WORLD))
            {
                Exp.SetAvatarRoot(avatar.RootTran);
            }
        }
        else
        {
            AttachedSpaceExpress Exp = new AttachedSpaceExpress();
            Exp.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetTransform((AvatarAttachNode)expressInfo.attachPos), expressInfo.attachMask, expressInfo.delayTime, expressInfo.duration, ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);
            _effectList.Add(Exp);
        }
    }
}
