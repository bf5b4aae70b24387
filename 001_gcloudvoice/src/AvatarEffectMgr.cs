/*
 * Gives each avatar a set of visual effects, each of which swaps its own material arrays onto the
 * avatar's skinned renderers. Exactly one effect is shown at a time. AddEffect creates an effect
 * on first use, marks it active and then asks ShowEffectForWeight to pick the active effect with
 * the highest weight. Weights come from a table that is built lazily, keyed by effect type. If the
 * avatar has no Visual yet, effects stay uncreated until VisualLoadedUpdateEffect finishes them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// isCreate is set only once Create has built materials, and active is set by OnActive. Both,
/// together with weight, decide which effect ShowEffectForWeight shows.
/// </summary>
public abstract class AvatarEffectInterface<TEntity>
{
    public bool isCreate = false;
    public bool active = false;
    public int weight = 0;
    protected ViTimeNode1 _timeNode = new ViTimeNode1();
    protected Avatar _avata;
    public abstract AvatarEffectType GetEffectType();
    public abstract void Create(TEntity entity);
    public abstract void OnActive();
    public abstract void OnShow();
    public abstract void OnDeactive();
    public abstract void OnHide();
    public abstract void Destroy();
}

public static class AvatarEffectManager
{
    public static Dictionary<AvatarEffectType, AvatarDurationVisualStruct> EffectWeight = null;
    /// <summary>
    /// Dictionary.Add throws if two table rows share an EffectType.
    /// </summary>
    public static void CreateWeight()
    {
        EffectWeight = new Dictionary<AvatarEffectType, AvatarDurationVisualStruct>();
        foreach(var v in ViSealedDB<AvatarDurationVisualStruct>.Array)
        {
            EffectWeight.Add((AvatarEffectType)v.EffectType, v);
        }
    }

    /// <summary>
    /// The first call builds the table. A type with no row gets weight 0.
    /// </summary>
    public static int GetWeight(AvatarEffectType type)
    {
        if(EffectWeight == null)
        {
            CreateWeight();
        }
        AvatarDurationVisualStruct info;
        if (!EffectWeight.TryGetValue(type, out info))
        {
            return 0;
        }
        return info.Weight;
    }

    public static void AddEffect(Avatar avatar, AvatarEffectType type)
    {
        var eff = avatar.GetEffect(type);
        // The effect is registered on the avatar before Create runs. If there is no Visual, Create
        // returns early and leaves isCreate false.
        if(eff == null)
        {
            eff = CreatEffect(type);
            avatar.AddEffect(type, eff);
            eff.Create(avatar);
        }
        // This is a provisional choice. ShowEffectForWeight may replace it with an active effect
        // of higher weight.
        avatar.currentEffectType = type;
        eff.OnActive();

        if (avatar.Visual == null)
            return;
        ShowEffectForWeight(avatar);
    }

    /// <summary>
    /// Only deactivates the effect. This method does not pick a new effect to show.
    /// </summary>
    public static void DecEffect( Avatar avatar, AvatarEffectType type)
    {
        var eff = avatar.GetEffect(type);
        if (eff == null)
            return;
        eff.OnDeactive();
    }

    static AvatarEffectInterface<Avatar> CreatEffect(AvatarEffectType type)
    {
        switch(type)
        {
            case AvatarEffectType.Base: return new Avatar_Base();
            case AvatarEffectType.Stealth: return new Avatar_Stealth();
            case AvatarEffectType.Wudi: return new Avatar_Wudi();
            case AvatarEffectType.Shadow: return new Avatar_Shadow();
            case AvatarEffectType.Frozen: return new Avatar_Frozen();
            case AvatarEffectType.Rim: return new Avatar_Rim();
            default: return null;
        }
    }

    /// <summary>
    /// Completes Create for effects that were added before the Visual existed, then shows the
    /// winner.
    /// </summary>
    public static void VisualLoadedUpdateEffect(Avatar avatar)
    {
        foreach (var v in avatar.effects)
        {
            if (!v.Value.isCreate)
            {
                v.Value.Create(avatar);
            }
        }
        ShowEffectForWeight(avatar);
    }

    /// <summary>
    /// Starts from the current effect. An inactive current is replaced by the next active entry,
    /// and otherwise a strictly higher weight wins, so ties keep the earlier effect. Example:
    /// current Stealth with weight 5 and Wudi active with weight 8, so Wudi is shown. Base, at
    /// weight -1, loses to any active effect whose weight is 0 or more.
    /// </summary>
    public static void ShowEffectForWeight(Avatar avatar)
    {
        var current = avatar.GetEffect(avatar.currentEffectType);
        foreach (var v in avatar.effects)
        {
            if (!v.Value.active)
                continue;

            if(!current.active)
            {
                avatar.currentEffectType = v.Key;
                current = v.Value;
                continue;
            }

            if (v.Value.weight > current.weight)
            {
                avatar.currentEffectType = v.Key;
                current = v.Value;
            }
        }
        // An effect not yet created has no materials to apply, so nothing is shown.
        if (current == null || !current.isCreate)
            return;
        current.OnShow();
    }

    /// <summary>
    /// Mirrors the Base effect's renderer map. Each material is kept when CheckIgnore returns true;
    /// otherwise it becomes a new copy of copyMaterial that carries the original main texture. The
    /// Base effect must already be created with its materials, and adding a renderer already in
    /// outMaterials throws.
    /// </summary>
    public static void CreateEffectMaterial(Avatar entity, Material copyMaterial, ref Dictionary<SkinnedMeshRenderer, Material[]> outMaterials)
    {
        if (entity.Visual == null)
            return;
        Avatar_Base baseEffect = entity.GetEffect(AvatarEffectType.Base) as Avatar_Base;
        foreach (var v in baseEffect.materias)
        {
            var mats = v.Value;
            List<Material> newMats = new List<Material>();
            for (int i = 0; i < mats.Length; ++i)
            {
                var mat = mats[i];
                if (CheckIgnore(mat.shader))
                {
                    newMats.Add(mat);
                    continue;
                }

                var newMat = new Material(copyMaterial);
                newMat.mainTexture = mat.mainTexture;
                if (newMat.HasProperty("_Emissive"))
                {
                    newMat.SetVector("_Emissive", newMat.GetVector("_Emissive"));
                }
                newMats.Add(newMat);
            }
            outMaterials.Add(v.Key, newMats.ToArray());
        }
    }

    /// <summary>
    /// Returns false only for shaders whose name starts with the given prefix, so only those
    /// materials are replaced by effect copies.
    /// </summary>
    public static bool CheckIgnore(Shader shader)
    {
        if (shader.name.StartsWith("SGTY/Specular_SpecTex_Shadow"))
            return false;

        return true;
    }
}
