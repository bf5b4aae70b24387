/*
 * Builds copies of the Wudi material for the avatar's renderers, taking its weight from the effect
 * table. OnShow applies these copies. Deactivation has no fade: it only clears the active flag,
 * and OnHide asks the manager to pick the next effect to show.
 */
using UnityEngine;
using System.Collections.Generic;

public class Avatar_Wudi : AvatarEffectInterface<Avatar>
{
    private Dictionary<SkinnedMeshRenderer, Material[]> _materials;
    public override AvatarEffectType GetEffectType()
    {
        return AvatarEffectType.Wudi;
    }

    public override void Create(Avatar entity)
    {
        _avata = entity;
        if (entity.Visual == null)
            return;
        _materials = new Dictionary<SkinnedMeshRenderer, Material[]>();
        AvatarEffectManager.CreateEffectMaterial(entity, Prefabs.Instence.WudiMaterial, ref _materials);
        weight = AvatarEffectManager.GetWeight(AvatarEffectType.Wudi);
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
        }
    }
    /// <summary>
    /// Only clears the flag. The Wudi materials stay on the renderers until another effect's OnShow
    /// replaces them.
    /// </summary>
    public override void OnDeactive()
    {
        active = false;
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
