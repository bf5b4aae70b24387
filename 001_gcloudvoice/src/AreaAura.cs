/*
 * Places an aura at a fixed point in the current space and reacts when entities enter its area.
 * Init copies caster, point, level data and timing. OnStart runs from AuraInterface.Start. It
 * links the aura into the space's area-aura list and starts a detector around the point, whose
 * EMERGE event runs DoAction. OnActive shows the visual at the point; OnDeactive removes it and
 * unhooks the detector; OnEnd unlinks the aura from the space. AreaAura_Simple turns the first
 * arrival into a one-shot pickup that buffs that unit and then ends the aura.
 */
using UnityEngine;

public class AreaAura : AuraInterface
{
    private ViInt3 _pos = ViInt3.zero;
    private AuraProperty _property = null;
    private SpellHandleInterface _handle = null;
    private EventNode _emergeNode = null;
    /// <summary>
    /// Created in OnStart, so it is null until Start runs; subclasses read its EmergeEntities in
    /// DoAction.
    /// </summary>
    protected FreeDetector _detector = null;

    /// <summary>
    /// Links this aura into the space's area-aura list; Data points back at the aura only between
    /// OnStart and OnEnd or Destroy.
    /// </summary>
    private ViRefNode2<AuraInterface> _attachNode = new ViRefNode2<AuraInterface>();

    public AreaAura()
        : base()
    {
    }

    public ViInt3 Position
    {
        get
        {
            return _pos;
        }
    }

    public AuraProperty Property
    {
        get
        {
            return _property;
        }
    }

    public SpellHandleInterface Handle
    {
        get
        {
            return _handle;
        }
    }

    /// <summary>
    /// Stops the base timers first, then unlinks from the space and detaches the detector, which
    /// exists only once OnStart has run.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        _attachNode.Data = null;
        _attachNode.Detach();

        _detector.Detach();

        _attachNode = null;

        _handle = null;
    }

    /// <summary>
    /// Must run before Start: the level's Delay, Amplitude and TickCnt become the delay, tick
    /// period and tick count that AuraInterface.Start and Active schedule with.
    /// </summary>
    public void Init(GameUnit caster, ViInt3 pos, AuraStruct info, AuraProperty property, SpellHandleInterface handle, int level)
    {
        _caster = caster;
        _pos = pos;
        _info = info;
        _property = property;
        _handle = handle;
        _level = level;

        AuraLevelStruct levelInfo = info.GetLevelInfo(level);

        _delay = levelInfo.Delay;
        _period = levelInfo.Amplitude;
        _tickCount = levelInfo.TickCnt;
    }

    public override void OnStart()
    {
        _attachNode.Data = this;
        SpaceControllor.CurrentSpace.AreaAuraPushback(_attachNode);

        // Radius comes from this level's misc data, 2000 when the key is absent.
        int radius = GetMiscValue("Radius", 2000);

        // The provider wraps the fixed point, so the detector stays at _pos instead of following
        // the caster; entities are filtered by the aura's mask relative to the caster.
        _detector = DetectorCreator.GetDetector(radius, 0, _info.AuraMask, Caster, new ViSimpleProvider<ViInt3>(_pos));
        _emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEmergeCallback));
        _detector.EventHandler.Register((uint)ObserverEventDef.EMERGE, _emergeNode);
        _detector.Start(LogicTimer.Instance.Timer, 100);
    }

    public override void OnEnd()
    {
        _attachNode.Data = null;
        _attachNode.Detach();
    }

    public override void OnTick()
    {
        
    }

    public override bool CheckActive()
    {
        return true;
    }

    public override bool CheckDeactive()
    {
        return true;
    }

    /// <summary>
    /// isStart is ignored; the first activation and any reactivation both only make sure one visual
    /// exists at the point.
    /// </summary>
    public override void OnActive(bool isStart)
    {
        CreateAuraEffect();
    }

    public void CreateAuraEffect()
    {
        if (_auraEffect == null)
        {
            _auraEffect = _caster.EntityControllor.CreateAuraEffect(Info.Visual.Value, _pos, 0, true);
        }
    }

    public void DestroyAuraEffect()
    {
        if (_auraEffect != null)
        {
            _auraEffect.End();
            _auraEffect = null;
        }
    }

    /// <summary>
    /// The detector and its EMERGE node are unhooked here and OnActive does not re-register them,
    /// so DoAction cannot fire again after a deactivation.
    /// </summary>
    public override void OnDeactive(bool isEnd)
    {
        DestroyAuraEffect();

        _detector.Detach();
        _emergeNode.Detach();
    }

    private void OnEmergeCallback(EventParam ep)
    {
        DoAction();
    }

    /// <summary>
    /// Hook run on each EMERGE event from the detector; empty here.
    /// </summary>
    public virtual void DoAction()
    {

    }
}

public class AreaAura_Simple : AreaAura
{
    public AreaAura_Simple()
        : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();
    }

    /// <summary>
    /// Handles only the first entry of the emerge list. It buffs that unit, plays travel effects,
    /// removes the visual and ends the aura, so a single arrival consumes it. With an empty list
    /// nothing happens and the aura stays.
    /// </summary>
    public override void DoAction()
    {
        base.DoAction();

        ViRefList2<ViObserverNode> list =_detector.EmergeEntities;

        list.BeginIterator();
        while(!list.IsEnd()) 
        {
            ViRefNode2<ViObserverNode> node = list.CurrentNode;
            list.Next();

            GameUnit target = node.Data.Entity as GameUnit;

            DoAuraEffect(target);
            DoVisualEffect();

            if(_auraEffect != null) 
            {
                _auraEffect.ImmediateDel();
            }

            End();
            break;
        }
    }

    /// <summary>
    /// Each of the four misc keys, when nonzero, is an aura ID. That aura is loaded from the sealed
    /// table, given values from AttachValue and created with no caster, handle or level. It is then
    /// started on the target, in the order HP, MP, HP loop, MP loop.
    /// </summary>
    public void DoAuraEffect(GameUnit target)
    {
        ApplyTarget applyTarget = new ApplyTarget();
        applyTarget.Init(target);

        int auraHPLoop = GetMiscValue("AuraHPLoop", 0);
        int auraMPLoop = GetMiscValue("AuraMPLoop", 0);
        int auraHP = GetMiscValue("AuraHP", 0);
        int auraMP = GetMiscValue("AuraMP", 0);

        if (auraHP != 0)
        {
            AuraStruct info = ViSealedDB<AuraStruct>.GetData(auraHP);

            AuraProperty property = new AuraProperty(0, 0, 0, AttachValue(info), null);
            AuraInterface aura = AuraManager.Create(null, applyTarget, info, property, null, 0);
            aura.Start();
        }

        if (auraMP != 0)
        {
            AuraStruct info = ViSealedDB<AuraStruct>.GetData(auraMP);

            AuraProperty property = new AuraProperty(0, 0, 0, AttachValue(info), null);
            AuraInterface aura = AuraManager.Create(null, applyTarget, info, property, null, 0);
            aura.Start();
        }

        if(auraHPLoop != 0) 
        {
            AuraStruct info = ViSealedDB<AuraStruct>.GetData(auraHPLoop);

            AuraProperty property = new AuraProperty(0, 0, 0, AttachValue(info), null);
            AuraInterface aura = AuraManager.Create(null, applyTarget, info, property, null, 0);
            aura.Start();
        }
        if (auraMPLoop != 0)
        {
            AuraStruct info = ViSealedDB<AuraStruct>.GetData(auraMPLoop);

            AuraProperty property = new AuraProperty(0, 0, 0, AttachValue(info), null);
            AuraInterface aura = AuraManager.Create(null, applyTarget, info, property, null, 0);
            aura.Start();
        }
    }

    public void DoVisualEffect()
    {
        int flyEffect = GetMiscValue("FlyEffect", 100);
        int speed = GetMiscValue("Speed", 100);
        int radius = GetMiscValue("DetectorRadius", 1000);

        // The search uses DetectorRadius (default 1000) around the caster's position, not the
        // aura's point; each hit gets a FlyEffect travel effect from the aura's point at Speed.
        ViEntityList entities = SpellHelper.GetSelectorTarget(Caster, Caster.PosProvider, radius, 0, Info.AuraMask);
        
        for (int i = 0; i < entities.Size; i++)
        {
            GameUnit target = entities.Entities[i] as GameUnit;

            EffectInterface eff = target.EntityControllor.CreateTravelEffect(flyEffect, new ViSimpleProvider<ViInt3>(Position), target, speed);
            eff.EndDestroy();
        }
    }

    /// <summary>
    /// Fills every slot of a new AuraValue from the first level entry of the matching value slot in
    /// the aura data; ValueSet must have at least as many entries as AuraValue has slots.
    /// </summary>
    private AuraValue AttachValue(AuraStruct info)
    {
        AuraValue value = new AuraValue();

        for (int i = 0; i < value.Values.Length; i++)
        {
            value.Values[i].Value = info.Data.ValueSet[i].Value[0];
        }

        return value;
    }
}
