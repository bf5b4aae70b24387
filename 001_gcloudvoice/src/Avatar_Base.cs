/*
 * Records every skinned renderer's materials at creation so that OnShow can restore them whenever
 * no other effect wins.
 */
using UnityEngine;
using System.Collections.Generic;

public class Avatar_Base : AvatarEffectInterface<Avatar>
{
    private Dictionary<SkinnedMeshRenderer, Material[]> _materials;
    public Dictionary<SkinnedMeshRenderer, Material[]> materias { get { return _materials; } }
    public override AvatarEffectType GetEffectType()
    {
        return AvatarEffectType.Base;
    }

    public override void Create(Avatar entity)
    {
        _avata = entity;
        // Set before the Visual check so the base stays the lowest-ranked effect even when
        // creation is deferred.
        weight = -1;
        if (_avata.Visual == null)
            return;
        _materials = new Dictionary<SkinnedMeshRenderer, Material[]>() ;
        var renderers = entity.Visual.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach(var v in renderers)
        {
            // Keyed by renderer so OnShow puts each array back onto the same renderer it came
            // from.
            var mats = v.materials;
            _materials.Add(v, mats);
        }
        isCreate = true;
    }
    public override void OnActive()
    {
        active = true;
    }
    public override void OnShow()
    {
        foreach(var v in _materials)
        {
            v.Key.materials = v.Value;
        }
    }
    public override void OnDeactive()
    {
        
    }
    public override void OnHide()
    {
        
    }
    public override void Destroy()
    {
        _materials.Clear();
    }
}
