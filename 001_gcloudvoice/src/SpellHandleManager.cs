/*
 * Registry and factory for spell handles, plus helpers that create hit effects and auras. Start
 * maps script names to constructors of handle subclasses. Create reads the slot's ScriptFlow name
 * and builds the registered subclass, or a plain handle bound to the Lua table of that name, then
 * calls Init. Each Create* helper rolls the level's creation probability, builds an ApplyTarget
 * for a unit or position, and starts the result. _creators is static and shared, and End empties
 * it.
 */
using System.Collections.Generic;
using SimpleJson.Reflection;
using ViLib;

public class SpellHandleManager
{
    public delegate SpellHandleInterface CreateCallback();

    static Dictionary<string, CreateCallback> _creators = new Dictionary<string,CreateCallback>();

    /// <summary>
    /// Used as a method group that matches CreateCallback, so each registration creates a new
    /// handle of type T per call.
    /// </summary>
    public static SpellHandleInterface Create<T>() where T : SpellHandleInterface, new()
    {
        return new T() as SpellHandleInterface;
    }

    public static void Start()
    {
        Start_ZhouSi();
        Start_YaSeWang();

        Start_FangYuTa();

        Start_Common();
    }

    static void Start_ZhouSi()
    {
        Register("ZhouSi_ChongNeng", Create<SpellHandle_ZhouSi_ChongNeng>);
        Register("ZhouSi_LianHuanShanDian", Create<SpellHandle_ZhouSi_LianHuanShanDian>);
        Register("ZhouSi_LiTingZhenJi", Create<SpellHandle_ZhouSi_LiTingZhenJi>);
        Register("ZhouSi_LiTingZhiNu", Create<SpellHandle_ZhouSi_LiTingZhiNu>);
    }

    static void Start_YaSeWang()
    {
        Register("YaSeWang_WangZheZhiJian", Create<SpellHandle_YaSeWang_WangZheZhiJian>);
        Register("YaSeWang_WangZheShouHu", Create<SpellHandle_YaSeWang_WangZheShouHu>);
        Register("YaSeWang_WangZheCaiJue", Create<SpellHandle_YaSeWang_WangZheCaiJue>);
    }

    static void Start_AiRenZhanShi()
    {
        Register("AiRenZhanShi_BD", Create<SpellHandle_AiRenZhanShi_BD>);

        Register("AiRenZhanShi_1", Create<SpellHandle_AiRenZhanShi_1>);
        Register("AiRenZhanShi_2", Create<SpellHandle_AiRenZhanShi_2>);
        Register("AiRenZhanShi_3", Create<SpellHandle_AiRenZhanShi_3>);
        Register("AiRenZhanShi_3_2", Create<SpellHandle_AiRenZhanShi_3_2>);
    }

    static void Start_XiongMaoRen()
    {
        Register("XiongMaoRen_BD", Create<SpellHandle_XiongMaoRenBD>);

        Register("XiongMaoRen_1", Create<SpellHandle_XiongMaoRen_1>);
        Register("XiongMaoRen_2", Create<SpellHandle_XiongMaoRen_2>);
        Register("XiongMaoRen_3", Create<SpellHandle_XiongMaoRen_3>);
    }      

    static void Start_FangYuTa()
    {
        Register("QuanShui", Create<SpellHandle_QuanShui>);
    }

    static void Start_Common()
    {
        Register("HuiCheng", Create<SpellHandle_HuiCheng>);
    }



    public static void End()
    {
        _creators.Clear();
    }

    /// <summary>
    /// The first registration for a name wins; a later duplicate is ignored rather than replacing
    /// it.
    /// </summary>
    public static void Register(string script,CreateCallback createCallback)
    {
        if (!_creators.ContainsKey(script))
        {
            _creators[script] = createCallback;
        }
    }

    public static SpellHandleInterface Create(SkillSlot slot,GameUnit caster,ApplyTarget applayTarget)
    {
        // Without a slot or spell info, no handle is created and null is returned.
        if (slot == null || slot.Info == null)
        {
            return null;
        }

        string script = slot.Info.Proc.ScriptFlow;
        CreateCallback createCallback = null;

        SpellHandleInterface handle = null;

        if (_creators.TryGetValue(script,out createCallback))
        {
            handle = createCallback();
        }
        else
        {
            // Names with no registered C# handler fall back to a Lua-driven base handle.
            handle = new SpellHandleInterface();
            handle.InitScriptName(script);
        }

        // Init runs after InitScriptName, so the Lua New function receives the handle before its
        // slot, caster and target are set.
        handle.Init(slot,caster, applayTarget);       

        return handle;
    }    

    public static HitEffectInterface CreateAreaHitEffect(GameUnit caster,ViInt3 pos,HitEffectStruct info, HitEffectProperty property,int level)
    {
        // A probability of 0 or less skips the roll, so the effect is always created; a positive
        // value is passed to LogicRandom.Probability, and a failed roll returns null.
        int createProbability = info.GetCreateProbability(level);
        if (createProbability > 0)
        {
            if (!LogicRandom.Probability(createProbability))
            {
                return null;
            }
        }

        ApplyTarget target = new ApplyTarget();
        target.Init(pos);

        HitEffectInterface hit = HitEffectManager.CreateHitEffect(caster, target, info, property, level);
        hit.Start();
        
        return hit;
    }

    public static HitEffectInterface CreateUnitHitEffect(GameUnit caster,GameUnit target,HitEffectStruct info, HitEffectProperty property,int level)
    {
        int createProbability = info.GetCreateProbability(level);
        if ( createProbability > 0)
        {            
            if (!LogicRandom.Probability(createProbability))
            {
                return null;
            }
        }
        
        ApplyTarget newTarget = new ApplyTarget();
        newTarget.Init(target);

        // The hit effect is started only when the manager returned one.
        HitEffectInterface hit = HitEffectManager.CreateHitEffect(caster, newTarget, info, property, level);
        if (hit != null)
        {
            hit.Start();
        }

        return hit;
    }

    public static AuraInterface CreateUnitAura(GameUnit caster,GameUnit target, AuraStruct info, AuraProperty property, SpellHandleInterface handle, int level)
    {
        int createProbability = info.GetCreateProbability(level);
        if ( createProbability > 0)
        {
            if ( !LogicRandom.Probability(createProbability))
            {
                return null;
            }                
        }

        // A target immune to the aura's Type rejects it before any condition is checked.
        if (target.HasImmunity((int)info.Type))
        {
            return null;
        }

        // Every non-empty end condition must match the target, and the first mismatch rejects the
        // aura.
        for (int i = 0; i < AuraStruct.CONDITION_MAX; ++i)
        {
            if (info.EndCondition[i].IsEmpty())
            {
                continue;
            }

            if (!target.IsMatch(info.EndCondition[i]))
            {
                return null;
            }
        }

        if (info.EntityType != EntityMatch.None)
        {
            if (!target.IsMatch(info.EntityType))
            {
                return null;
            }
        }

        // Before the new aura is created, existing auras on the target with the configured type or
        // channel are closed.
        if (info.Close.type.PData != null)
        {
            target.CloseAuraByType(info.Close.type.PData);
        }

        if (info.Close.channel.PData != null)
        {
            target.CloseAuraByChannel(info.Close.channel.Value);
        }
 
        
        ApplyTarget newTarget = new ApplyTarget();
        newTarget.Init(target);

        AuraInterface aura = AuraManager.Create(caster,newTarget, info, property, handle, level);
        aura.Start();

        return aura;
    }

    public static AuraInterface CreateAreaAura(GameUnit caster,ViInt3 pos, AuraStruct info, AuraProperty property, SpellHandleInterface handle, int level)
    {
        // Area auras read the probability from the level info and skip the immunity, condition and
        // entity-type checks that unit auras apply.
        AuraLevelStruct levelInfo = (AuraLevelStruct)info.GetLevelInfo(level);

        int createProbability = levelInfo.CreateProbability;
        if (createProbability > 0)
        {
            if (!LogicRandom.Probability(createProbability))
            {
                return null;
            }
        }

        ApplyTarget target = new ApplyTarget();
        target.Init(pos);

        AuraInterface aura = AuraManager.Create(caster,target, info, property, handle, level);
        aura.Start();

        return aura;
    }    
}
