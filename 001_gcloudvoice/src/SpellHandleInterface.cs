/*
 * Runtime object for one cast of a spell. It binds the slot, the caster and a target, precomputes
 * level-scaled values for each effect, and applies the spell's auras and hit effects to entities
 * or positions chosen by SpellTargetSelector. A Lua table named by the spell's script can supply
 * New, OnStart, OnEnd and Destroy; without one, the virtual C# OnStart and OnEnd run instead, and
 * subclasses override them. SpellHandleManager calls InitScriptName and then Init, after which
 * Start, End and Destroy follow. Auras created through the private attach path are kept in
 * _auraList so that OnEnd can end them together.
 */
using System;
using SimpleJson.Reflection;
using LuaInterface;
using ViLib;


public class SpellHandleInterface : ViDeletableInterface
{    
    int _entityID;
    int _index;
    GameUnit _caster;

    SkillSlot _slot;
    SpellStruct _info;
    
    string _scriptName;
    LuaTable _scriptObject;

    /// <summary>
    /// Allocated for this handle in Init and released again in Clear.
    /// </summary>
    ViRefNode2<SpellHandleInterface> _node;

    ApplyTarget _applyTarget = new ApplyTarget();
    SpellTargetSelector _spellSelector = new SpellTargetSelector();

    /// <summary>
    /// Holds only auras made by the private AttachAuraEffect; auras returned by the public
    /// AttachAuraEffect are not added.
    /// </summary>
    ViRefList2<AuraInterface> _auraList = new ViRefList2<AuraInterface>();
    /// <summary>
    /// Snapshot of the caster's magic damage bonuses taken in Init and handed to every aura and hit
    /// effect property.
    /// </summary>
    DamageList _magicDmgList = new DamageList(); 

    /// <summary>
    /// One precomputed value set per effect index, up to EFFECT_MAX, filled in Init and read by
    /// index in the attach methods.
    /// </summary>
    ViStaticArray<SpellEffectValue> _refValues = new ViStaticArray<SpellEffectValue>(SpellStruct.EFFECT_MAX);

    public SpellHandleInterface()
    {
    }

    public int Level{ get{ return _slot.LevelIdx; } }
    public int EntityID { get { return _entityID; } }
    public GameUnit Caster { get { return _caster; } }
    public SkillSlot Slot { get { return _slot; } }
    public string ScriptName { get { return _scriptName; } }
    public SpellStruct Info { get { return _info; } }
    public ViRefNode2<SpellHandleInterface> Node { get { return _node; } }
    public ApplyTarget ApplyTarget { get { return _applyTarget; } }
    public SpellTargetSelector SpellSelector { get { return _spellSelector; } }
    public ViRefList2<AuraInterface> AuraList { get { return _auraList; } }

    [NoToLua]
    public void InitScriptName(string scriptName)
    {
        _scriptName = scriptName;
        // A null or empty name leaves _scriptObject null, so Start and End use the C# OnStart and
        // OnEnd.
        if (_scriptName == null || string.IsNullOrEmpty(_scriptName))
        {
            return;
        }

        LuaTable scriptTable = LuaManager.Instance.GetTable(_scriptName);
        if (scriptTable != null)
        {
            // Calls the table's New with this handle as its only argument and keeps the returned
            // table; if the table or New is missing, _scriptObject stays null.
            LuaFunction createFun = scriptTable.GetLuaFunction("New");
            if (createFun != null)
            {
                createFun.BeginPCall();
                createFun.Push(this);
                createFun.PCall();
                _scriptObject = createFun.CheckLuaTable();
                createFun.EndPCall();

                // Only the function reference is released here; the returned script table lives
                // until Destroy.
                createFun.Dispose();
                createFun = null;
            }
        }
    }

    public void Init(SkillSlot slot, GameUnit caster, ApplyTarget applayTarget)
    {
        _slot = slot;
        // _slot is assigned before the loop because Level reads _slot.LevelIdx.
        _index = slot.Index;
        _caster = caster;
        _applyTarget = applayTarget;
        _entityID = caster.ID;

        //拷贝魔法攻击力加成
        _magicDmgList.Copy(caster.MagicDmgList);

        _node = ViRefNodeMaker<SpellHandleInterface>.Alloc(this);
        // Effect i's values go into _refValues[i], the same index AttachEffect later uses to find
        // them.
        for (int i = 0; i < slot.Info.Effect.Length; ++i)
        {
            // Cleared before the empty check, so an empty effect keeps no values from an earlier
            // Init.
            _refValues[i].Clear();

            SpellEffectStruct effect = slot.Info.Effect[i];
            if (effect.Empty())
            {
                continue;
            }

            if (effect.AuraCount > 0)
            {
                // Resolves the aura values for the caster at this slot level once, so later
                // attaches reuse them instead of recomputing.
                GameUnit.GetSpellValue(caster, Level, effect.AuraInfo, _refValues[i].AuraValue);
            }

            if (effect.HitEffectCount > 0)
            {
                GameUnit.GetSpellValue(caster, Level, effect.HitEffectInfo, _refValues[i].HitEffectValue);
            }
        }

        // 在Slot的Info被所谓的替换的时候，_info可以事先提供值，所以这里做CheckNull判断，视_info是否已经提供
        if(_info == null) 
        {
            _info = _slot.Info;
        }
    }       

    /// <summary>
    /// Clear runs first; the script's Destroy is then called with its own table before that table
    /// is disposed.
    /// </summary>
    public virtual void Destroy()
    {
        Clear();

        if (_scriptObject != null)
        {
            LuaFunction createFun = _scriptObject.GetLuaFunction("Destroy");

            createFun.BeginPCall();
            createFun.Push(_scriptObject);
            createFun.PCall();
            createFun.EndPCall();
            createFun.Dispose();
            createFun = null;
        }

        if (_scriptObject != null)
        {
            _scriptObject.Dispose();
            _scriptObject = null;
        }
    }

    public void Clear()
    {
        _spellSelector.Clear();

        _magicDmgList.Clear();

        // Releases the node allocated in Init and passes the field by ref.
        ViRefNodeMaker<SpellHandleInterface>.DeAlloc(ref _node);
    }

    public void Start()
    {
        // A script object takes over completely: its OnStart runs and the C# OnStart is skipped.
        if (_scriptObject != null)
        {
            LuaFunction createFun = _scriptObject.GetLuaFunction("OnStart");

            createFun.BeginPCall();
            createFun.Push(_scriptObject);
            createFun.PCall();
            createFun.EndPCall();
            createFun.Dispose();
            createFun = null;
        }
        else
        {
            // The base OnStart calls End before AttachEffect, so the handle is already cleared and
            // its earlier auras ended before the effects are applied once.
            OnStart();
        }
    }

    public void End()
    {
        // Clear runs before the OnEnd step, whether scripted or C#.
        Clear();

        if (_scriptObject != null)
        {
            LuaFunction createFun = _scriptObject.GetLuaFunction("OnEnd");

            createFun.BeginPCall();
            createFun.Push(_scriptObject);
            createFun.PCall();
            createFun.EndPCall();
            createFun.Dispose();
            createFun = null;
        }
        else
        {
            OnEnd();
        }

        if (!GameUnit.IsAlive(Caster))
        {
            return ;            
        }

        if (Caster.HasState(ActionState.SWOON))
        {
            return ;
        }
    }

    /// <summary>
    /// Looks the key up in the spell's Proc data at the current slot level; it returns whether the
    /// key was found.
    /// </summary>
    public bool GetMiscValue(string key, ref int value)
    {
        return Info.Proc.GetMiscValue(key, Level, ref value);
    }

    /// <summary>
    /// On a miss the value is overwritten with the default and false is returned. For example, a
    /// missing "StartDuration" with a default of 1000 yields 1000.
    /// </summary>
    public bool GetMiscValue(string key, ref int value, int defaultValue)
    {
        if (GetMiscValue(key, ref value))
        {
            return true;
        }

        value = defaultValue;
        return false;
    }

    /// <summary>
    /// The clamp is applied even when the key is missing. v then stays 0, so with min 5 and max 10
    /// the value becomes 5 and false is returned.
    /// </summary>
    public bool GetMiscValue(string key, int min, int max, ref int value)
    {
        int v = 0;
        bool ret = Info.Proc.GetMiscValue(key, Level, ref v);
        value = ViMathDefine.Clamp(v, min, max);

        return ret;
    }

    /// <summary>
    /// Both indices are checked against EFFECT_MAX, and either one out of range yields 0 instead of
    /// an ID.
    /// </summary>
    public int GetHitEffectID(int eIdx, int idx)
    {
        if (!ViMathDefine.InArray(eIdx, (int)SpellStruct.EFFECT_MAX))
        {
            return 0;
        }

        if (!ViMathDefine.InArray(idx, (int)SpellStruct.EFFECT_MAX))
        {
            return 0;
        }

        return Info.Effect[eIdx].HitEffectInfo[idx].Value;
    }

    public int GetAuraID(int eIdx, int idx)
    {
        if (!ViMathDefine.InArray(eIdx, (int)SpellStruct.EFFECT_MAX))
        {
            return 0;
        }

        if (!ViMathDefine.InArray(idx, (int)SpellStruct.EFFECT_MAX))
        {
            return 0;
        }

        return Info.Effect[eIdx].AuraInfo[idx].Value;
    }

    public void UpdateEntities(int effectIndex, int dir)
    {
        // Targets are selected from Caster.Yaw and the handle's own ApplyTarget; the results stay
        // in _spellSelector for the attach helpers.
        _spellSelector.GetEntities(Caster, Caster.Yaw, ApplyTarget, Info, effectIndex, Level);
    }

    public void UpdateEntities(int effectIndex, int dir, ViInt3 pos)
    {
        // A fresh target at the given position is used, so the handle's stored ApplyTarget is left
        // untouched.
        ApplyTarget target = new ApplyTarget();
        target.Init(pos);
        _spellSelector.GetEntities(Caster, Caster.Yaw, target, Info, effectIndex, Level);
    }

    public void UpdateEntities(int effectIndex, int dir, GameUnit target)
    {
        ApplyTarget at = new ApplyTarget();
        at.Init(target);
        _spellSelector.GetEntities(Caster, Caster.Yaw, at, Info, effectIndex, Level);
    }

    public void AttachEffect()
    {
        // Tries every index up to EFFECT_MAX; the overload skips indices past Info.Effect.Length
        // and empty effects.
        for (int i = 0; i < SpellStruct.EFFECT_MAX; ++i)
        {
            AttachEffect(i,Caster.Yaw);
        }        
    }

    public void AttachEffect(int eIdx, int dir)
    {
        if (!ViMathDefine.InArray(eIdx, Info.Effect.Length))
        {
            return ;
        }

        SpellEffectStruct effect = Info.Effect[eIdx];
        if (effect.Empty())
        {
            return ;
        }

        // Targets are reselected for each effect, so every effect applies to the set its own
        // settings pick.
        UpdateEntities(eIdx,dir);

        SpellEffectValue refValue = _refValues[eIdx];

        // Aura slots whose referenced data is null are skipped, without stopping the loop.
        for (int i = 0; i < effect.AuraCount; ++i)
        {
            AuraStruct info = effect.AuraInfo[i].PData;

            if (info == null)
            {
                continue;
            }

            AttachAuraEffect(info, refValue.AuraValue[i]);
        }

        for (int i = 0; i < effect.HitEffectCount; ++i)
        {
            HitEffectStruct info = effect.HitEffectInfo[i].PData;
            if (info == null)
            {
                continue;
            }

            AttachHitEffect(info, refValue.HitEffectValue[i]);
        }
    }

    /// <summary>
    /// Applies at most one aura and one hit effect from the effect. An out-of-range aIdx or hIdx
    /// skips only that part; for example, aIdx -1 with hIdx 0 applies just the first hit effect.
    /// </summary>
    public void AttachEffect(int eIdx, int aIdx, int hIdx, int dir)
    {
        if (!ViMathDefine.InArray(eIdx, Info.Effect.Length))
        {
            return ;
        }

        SpellEffectStruct effect = Info.Effect[eIdx];
        if (effect.Empty())
        {
            return ;
        }

        UpdateEntities(eIdx, dir);

        SpellEffectValue refValue = _refValues[eIdx];

        if (ViMathDefine.InArray(aIdx, (int)SpellStruct.EFFECT_MAX))
        {
            AuraStruct info = effect.AuraInfo[aIdx].PData;
            if (info != null)
            {
                AttachAuraEffect(info, refValue.AuraValue[aIdx]);
            }
        }

        if (ViMathDefine.InArray(hIdx, (int)SpellStruct.EFFECT_MAX))
        {
            HitEffectStruct info = effect.HitEffectInfo[hIdx].PData;

            if (info != null)
            {
                AttachHitEffect(info, refValue.HitEffectValue[hIdx]);
            }
        }       
    }

    /// <summary>
    /// Applies the aura straight to the given unit, without the selector, and does not record it in
    /// _auraList, so OnEnd will not end it.
    /// </summary>
    public AuraInterface AttachAuraEffect(GameUnit target, int eIdx, int aIdx)
    {
        if (!ViMathDefine.InArray(eIdx, Info.Effect.Length))
        {
            return null;
        }

        if (!ViMathDefine.InArray(aIdx, (int)SpellStruct.EFFECT_MAX))
        {
            return null;
        }

        AuraStruct info = Info.Effect[eIdx].AuraInfo[aIdx].PData;
        if (info == null)
        {
            return null;
        }
        SpellEffectValue refValue = _refValues[eIdx];

        AuraProperty property = new AuraProperty(EntityID, Info.ID, _index, refValue.AuraValue[aIdx], _magicDmgList);

        AuraInterface aura = SpellHandleManager.CreateUnitAura(Caster, target,info, property,this , Level);

        return aura;
    }

    /// <summary>
    /// Like the aura version, targets one given unit; it can return null when the manager declines
    /// to create the effect.
    /// </summary>
    public HitEffectInterface AttachHitEffect(GameUnit target, int eIdx, int aIdx)
    {
        if (!ViMathDefine.InArray(eIdx, Info.Effect.Length))
        {
            return null;
        }

        if (!ViMathDefine.InArray(aIdx, (int)SpellStruct.EFFECT_MAX))
        {
            return null;
        }

        HitEffectStruct info = Info.Effect[eIdx].HitEffectInfo[aIdx].PData;
        if (info == null)
        {
            return null;
        }

        SpellEffectValue refValue = _refValues[eIdx];
        HitEffectProperty property = new HitEffectProperty(EntityID, Info.ID, refValue.HitEffectValue[aIdx], _magicDmgList);

        return SpellHandleManager.CreateUnitHitEffect(Caster, target, info, property, Level);
    }
    
    void AttachAuraEffect(AuraStruct info, AuraValue auraValue)
    {
        // One property object is built and shared by every aura this call creates.
        AuraProperty property = new AuraProperty(EntityID, Info.ID, _index, auraValue, _magicDmgList);

        // Area auras get one instance per selected position; the others get one per selected
        // entity.
        if (info.IsArea)
        {
            for (int i = 0; i < SpellSelector.PosList.Count; ++i)
            {
                ViInt3 pos = SpellSelector.PosList[i];
                AuraInterface aura = SpellHandleManager.CreateAreaAura(Caster, pos, info, property, this, Level);

                ViRefNode2<AuraInterface> auraNode = new ViRefNode2<AuraInterface>();
                auraNode.Data = aura;

                _auraList.PushBack(auraNode);
            }
        }
        else
        {
            for (int i = 0; i < SpellSelector.EntityCount; ++i)
            {
              	GameUnit entity = SpellSelector.GetEntity(i);
                AuraInterface aura = SpellHandleManager.CreateUnitAura(Caster, entity, info, property, this, Level);

                // CreateUnitAura can return null (failed roll, immunity or unmet condition), so a
                // node may hold null data; OnEnd skips such nodes.
                ViRefNode2<AuraInterface> auraNode = new ViRefNode2<AuraInterface>();
                auraNode.Data = aura;

                _auraList.PushBack(auraNode);
            }
        }      
    }

    void AttachHitEffect(HitEffectStruct info, EffectValue value)
    {
        HitEffectProperty property = new HitEffectProperty(EntityID, Info.ID,value , _magicDmgList);

        // Area hit effects are created once per selected position; the others once per selected
        // entity. Nothing is recorded.
        if (info.IsArea)
        {
            for (int i = 0; i < SpellSelector.PosList.Count; ++i)
            {
                ViInt3 pos = SpellSelector.PosList[i];
                SpellHandleManager.CreateAreaHitEffect(Caster, pos, info, property, Level);
            }
        }
        else
        {
            for (int i = 0; i < SpellSelector.EntityCount; ++i)
            {
                GameUnit entity = SpellSelector.GetEntity(i);
                SpellHandleManager.CreateUnitHitEffect(Caster, entity, info, property, Level);
            }
        }
    }

    public virtual void OnStart()
    {
        // Ends the handle first, then applies all effects, so the default spell takes effect
        // immediately rather than over time.
        End();

        AttachEffect();
    }

    public virtual void OnEnd()
    {
        _auraList.BeginIterator();
        while (!_auraList.IsEnd())
        {
            // The list is advanced before aura.End() is called on the node's data.
            AuraInterface aura = _auraList.CurrentNode.Data;
            _auraList.Next();

            if (aura == null)
            {
                continue;
            }

            aura.End();
        }

        // Once every aura has been ended, the list and its contents are emptied.
        _auraList.ClearAndClearContent();
    }
}
