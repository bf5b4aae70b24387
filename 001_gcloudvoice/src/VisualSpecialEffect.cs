/*
 * Plays a one-shot effect between two fixed vectors, using only the first proc of a
 * VisualSkillStruct. Only express entries with bit 1 set in attachMask create a fade express;
 * other entries create nothing. End ends and clears every express, and Destroy does the same
 * through End.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VisualSpecialEffect : EffectInterface
{
    List<ExpressInterface> _effectList = new List<ExpressInterface>();

    public VisualSpecialEffect()
        : base()
    {

    }

    public void Start(VisualSkillStruct visual, ViVector3 fromPos, ViVector3 toPos)
    {
        VisualSpellProcStruct info = visual.Proc.Array[0];
        if (info != null)
        {
            OnEffectVisual(info, fromPos, toPos);
        }
    }

    private void OnEffectVisual(VisualSpellProcStruct info, ViVector3 fromPos, ViVector3 toPos)
    {
        for (int i = 0; i < info.Express.Length; ++i)
        {
            AttachExpressStruct expressInfo = info.Express[i];
            if (!expressInfo.IsEmpty())
            {
                OnEffectVisual(expressInfo, fromPos, toPos);
            }
        }
    }

    private void OnEffectVisual(AttachExpressStruct expressInfo, ViVector3 fromPos, ViVector3 toPos)
    {
        if (ViMask32.HasAny(expressInfo.attachMask, 1))
        {
            FreeFadeExpress express = new FreeFadeExpress();
            // The fade runs from fromPos to toPos over the entry's duration. The entry's delay,
            // scale and attach node are not passed.
            express.Start(expressInfo.res.Path, expressInfo.res.File, fromPos, toPos, expressInfo.duration);

            _effectList.Add(express);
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



}
