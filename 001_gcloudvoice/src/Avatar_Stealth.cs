/*
 * Builds copies of the stealth material for the avatar's renderers. OnShow applies them and starts
 * an alpha animation driven by the _Alpha vector and _StartTime. OnDeactive runs the animation in
 * reverse, and once the fade time has passed a timer calls OnHide, which picks the next effect to
 * show.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class Avatar_Stealth : AvatarEffectInterface<Avatar>
{
    private Dictionary<SkinnedMeshRenderer, Material[]> _materials;
    private float _max = 1.0f;
    private float _min = 0.3f;
    private float _speed = 2;
    public override AvatarEffectType GetEffectType()
    {
        return AvatarEffectType.Stealth;
    }

    public override void Create(Avatar entity)
    {
        _avata = entity;
        if (entity.Visual == null)
            return;
        _materials = new Dictionary<SkinnedMeshRenderer, Material[]>();
        AvatarEffectManager.CreateEffectMaterial(entity, Prefabs.Instence.StealthMaterial, ref _materials);
        weight = AvatarEffectManager.GetWeight(AvatarEffectType.Stealth);
        isCreate = true;
    }
    public override void OnActive()
    {
        active = true;
    }
    public override void OnShow()
    {
        foreach (var v in _materials)
        {
            v.Key.materials = v.Value;
            foreach (var mat in v.Value)
            {
                // The _Alpha vector is packed as (from, to, speed). Here it runs from 1.0 down to
                // 0.3, measured from the current time.
                mat.SetVector("_Alpha", new Vector4(_max, _min, _speed, 0));
                mat.SetFloat("_StartTime", Time.timeSinceLevelLoad);
            }
        }
    }
    public override void OnDeactive()
    {
        // Cleared before the timer starts, so the re-pick at the end of the fade skips this
        // effect.
        active = false;
        foreach (var v in _materials)
        {
            foreach (var mat in v.Value)
            {
                // Reversed bounds run the alpha back up from 0.3 to 1.0.
                mat.SetVector("_Alpha", new Vector4(_min, _max, _speed, 0));
                mat.SetFloat("_StartTime", Time.timeSinceLevelLoad);
            }
        }
        // The duration is the alpha span divided by the speed, in milliseconds: |1.0 - 0.3| / 2 *
        // 1000 = 350 ms.
        VisualTimer.Instance.SetTime(_timeNode, (int)(Math.Abs(_max - _min) / _speed * 1000f), OnEnd);
    }

    void OnEnd(ViTimeNodeInterface node)
    {
        OnHide();
    }

    public override void OnHide()
    {
        AvatarEffectManager.ShowEffectForWeight(_avata);
    }

    public override void Destroy()
    {
        _materials.Clear();
    }
}
