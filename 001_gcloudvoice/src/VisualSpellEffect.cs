/*
 * Plays the hit visuals of a spell on an avatar or at a position, scaling each express's delay by
 * attack speed. The Start methods shake the camera once per proc and add every express to
 * _effectList. End, which Destroy also uses, ends and clears them. Whether _avatar is set decides
 * which overload places each express.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VisualSpellEffect : EffectInterface
{
    List<ExpressInterface> _effectList = new List<ExpressInterface>();
    VisualEffectAnim _effectAnim = new VisualEffectAnim();

    ViProvider<ViInt3> _pos;
    Avatar _avatar;

    public VisualSpellEffect()
        : base()
    {

    }

    /// <summary>
    /// 开始受击效果
    /// </summary>
    public void StartHitEffect(VisualSpellStruct visual, Avatar avatar, int attackSpeed)
    {
        _avatar = avatar;
        // The first proc's first anim plays on the avatar; a null proc entry is skipped here and in the loop.
        if (visual.Proc[0] != null)
            _effectAnim.OnStart(avatar, visual.Proc[0].Anim[0]);

        foreach (VisualSpellProcStruct info in visual.Proc.Array)
        {
            if (info != null)
            {
                //同步屏幕震动效果
                CameraController.Instance.Shaker.Start(info.CameraShake.CameraShake.PData, info.CameraShake.DelayTime);
                OnEffectVisual(info, attackSpeed);
            }
        }
    }

    public void StartHitEffect(VisualSpellStruct visual, ViProvider<ViInt3> posProvider, int attackSpeed)
    {
        // Point-based placement needs _avatar to still be null, because OnEffectVisual checks the
        // avatar first.
        _pos = posProvider;


        foreach (VisualSpellProcStruct info in visual.Proc.Array)
        {
            if (info != null)
            {
                //同步屏幕震动效果
                CameraController.Instance.Shaker.Start(info.CameraShake.CameraShake.PData, info.CameraShake.DelayTime);
                OnEffectVisual(info, attackSpeed);
            }
        }
    }

    public override void Destroy()
    {
        End();
    }

    public override void End()
    {
        foreach (ExpressInterface express in _effectList)
        {
            express.End();
        }

        _effectList.Clear();

        base.End();
    }

    private void OnEffectVisual(VisualSpellProcStruct info, int attackSpeed)
    {
        for (int i = 0; i < info.Express.Length; ++i)
        {
            AttachExpressStruct expressInfo = info.Express[i];
            if (!expressInfo.IsEmpty())
            {
                if (_avatar != null)
                {
                    OnEffectVisual(expressInfo, _avatar, attackSpeed);
                }
                else
                {
                    OnEffectVisual(expressInfo, attackSpeed);
                }
            }
        }
    }

    private void OnEffectVisual(AttachExpressStruct expressInfo, int attackSpeed)
    {
        // The configured delay is multiplied by 1000 and divided by attackSpeed, so 1000 leaves it
        // unchanged and 2000 halves it: a delay of 300 becomes 150. The duration is not scaled.
        int delayTime = ViIntMath.Divide(expressInfo.delayTime*1000, attackSpeed);

        // Bit 1 of attachMask selects a free-space express at _pos. Otherwise an attached express
        // starts from _pos with the whole mask, zero offset, and the entry's scale and fade.
        if (ViMask32.HasAny(expressInfo.attachMask, 1))
        {
            FreeSpaceExpress express = new FreeSpaceExpress();
            express.Start(expressInfo.res.Path, expressInfo.res.File, _pos, delayTime, expressInfo.duration);

            _effectList.Add(express);
        }
        else
        {
            AttachedSpaceExpress express = new AttachedSpaceExpress();
            express.Start(expressInfo.res.Path, expressInfo.res.File, _pos,
                expressInfo.attachMask, delayTime, expressInfo.duration,
                ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);

            _effectList.Add(express);
        }
    }

    private void OnEffectVisual(AttachExpressStruct expressInfo, Avatar avatar, int attackSpeed)
    {
        int delayTime = ViIntMath.Divide(expressInfo.delayTime * 1000, attackSpeed);

        if (ViMask32.HasAny(expressInfo.attachMask, 1))
        {
            FreeSpaceExpress express = new FreeSpaceExpress();
            express.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetPosProvider((AvatarAttachNode)expressInfo.attachPos), delayTime, expressInfo.duration);

            _effectList.Add(express);

            // Bit 8 also hands the avatar's root transform to the free-space express.
            if (ViMask32.HasAny(expressInfo.attachMask, 8))
            {
                express.SetAvatarRoot(avatar.RootTran);
            }
        }
        else
        {
            AttachedSpaceExpress express = new AttachedSpaceExpress();
            // Attached expresses bind to the transform of the attach node named by attachPos, with
            // the scaled delay.
            express.Start(expressInfo.res.Path, expressInfo.res.File, avatar.GetTransform((AvatarAttachNode)expressInfo.attachPos),
                expressInfo.attachMask, delayTime, expressInfo.duration, ViVector3.ZERO, expressInfo.Scale, expressInfo.fadeType, expressInfo.fadeTime, true);

            _effectList.Add(express);


        }
    }

}
