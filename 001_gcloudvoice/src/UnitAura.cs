/*
 * Aura bound to one target unit, with activation gated by conditions and by effect channels. Init
 * loads level timing and builds four notifier sets on the target, two for activation and two for
 * ending. OnStart links the aura into the target's aura list and, when it has a channel, into that
 * channel sorted by weight; only the channel head may activate. While active it holds a visual and
 * an action state mask. It also holds immunity to each dispel type, after closing existing auras
 * of those types on the target.
 */
using UnityEngine;

public class UnitAura : AuraInterface
{
    private GameUnit _target = null;
    private AuraProperty _property = null;
    private SpellHandleInterface _handle = null;

    private Int32PropertyNotifiers _activeConditionPropertyNotifiers = null;
    private Int32PropertyNotifiers _endConditionPropertyNodifiers = null;

    private StatePropertyNotifiers _activeStateConditionNotifiers = null;
    private StatePropertyNotifiers _endStateConditionNotifiers = null;

    private ViRefNode2<UnitAura> _attachNode = new ViRefNode2<UnitAura>();
    private ViDoubleLinkNode2<UnitAura> _channelNode = new ViDoubleLinkNode2<UnitAura>();

    public UnitAura()
        : base()
    {
    }

    public GameUnit Target
    {
        get
        {
            return _target;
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
    /// 0 means no channel, and every channel step below is skipped.
    /// </summary>
    public int ChannelID
    {
        get
        {
            return (int)Info.EffectChannel;
        }
    }

    public int ChannelWeight
    {
        get
        {
            return Info.EffectChannelWeight;
        }
    }

    /// <summary>
    /// Requires Init to have run, since the four notifier sets are created there.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        _target = null;
        _handle = null;

        _attachNode.Data = null;
        _attachNode.Detach();
        _channelNode.Data = null;
        _channelNode.Detach();

        _attachNode = null;
        _channelNode = null;

        ViDeleter.Destroy(_auraEffect);
        _activeStateConditionNotifiers.Destroy();
        _activeConditionPropertyNotifiers.Destroy();
        _endStateConditionNotifiers.Destroy();
        _endConditionPropertyNodifiers.Destroy();
    }

    /// <summary>
    /// Activation needs both the property and the state conditions to match.
    /// </summary>
    public bool IsMatchActiveCondition()
    {
        return _activeConditionPropertyNotifiers.MatchState && _activeStateConditionNotifiers.MatchState;
    }

    /// <summary>
    /// Ending needs either condition set to match.
    /// </summary>
    public bool IsMatchEndCondition()
    {
        return _endConditionPropertyNodifiers.MatchState || _endStateConditionNotifiers.MatchState;
    }

    public void Init(GameUnit caster, GameUnit target, AuraStruct info, AuraProperty property, SpellHandleInterface handle, int level)
    {
        _caster = caster;
        _target = target;
        
        _info = info;
        _handle = handle;
        _property = property;

        AuraLevelStruct levelInfo = info.GetLevelInfo(level);

        _delay = levelInfo.Delay;
        _period = levelInfo.Amplitude;
        _tickCount = levelInfo.TickCnt;

        _activeConditionPropertyNotifiers = new Int32PropertyNotifiers();        
        _activeConditionPropertyNotifiers.Init(target, Info.ActiveCondition, OnActiveConditionMatch, OnActiveConditionNoMatch);

        _endConditionPropertyNodifiers = new Int32PropertyNotifiers();
        _endConditionPropertyNodifiers.Init(target, Info.EndCondition, OnEndConditionMatch, OnEndConditionNoMatch);

        _activeStateConditionNotifiers = new StatePropertyNotifiers();
        _activeStateConditionNotifiers.Init(target, Info.ActiveState.PData, OnActiveConditionMatch, OnActiveConditionNoMatch);


        _endStateConditionNotifiers = new StatePropertyNotifiers();
        _endStateConditionNotifiers.Init(target, Info.EndState.PData, OnEndConditionMatch, OnEndConditionNoMatch);
    }

    #region property modify
    public void OnActiveConditionMatch()
    {
        // One set reporting a match is not enough; Active runs only when both sets match now, with
        // isStart false.
        if (IsMatchActiveCondition())
        {
            Active(false);
        }
    }

    /// <summary>
    /// Either activation set failing deactivates at once; the aura stays linked and can activate
    /// again later.
    /// </summary>
    public void OnActiveConditionNoMatch()
    {
        Deactive(false);
    }

    public void OnEndConditionMatch()
    {
        End();
    }

    /// <summary>
    /// Empty: losing an end condition changes nothing.
    /// </summary>
    public void OnEndConditionNoMatch()
    {

    }
    #endregion

    #region Base

    public override void OnStart()
    {
        _attachNode.Data = this;
        Target.AddAura(_attachNode);


        if (ChannelID != 0)
        {
            _channelNode.Data = this;
            Target.AuraChannels.Attach(ChannelID, _channelNode);
        }
    }

    public override void OnEnd()
    {
        _attachNode.Data = null;
        _attachNode.Detach();
        _channelNode.Data = null;
        _channelNode.Detach();
    }

    public override void OnTick()
    {
        
    }

    public override bool CheckActive()
    {
        if (!IsMatchActiveCondition())
        {
            return false;
        }

        // Within a channel only the head, the highest weight, may activate.
        if (ChannelID != 0)
        {
            return Target.AuraChannels.IsHead(this, ChannelID);
        }

        return true;
    }

    public void CreateAuraEffect()
    {
        if (_auraEffect == null)
        {
            _auraEffect = Target.EntityControllor.CreateAuraEffect(Info.Visual.Value, 0, true);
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

    public override void OnActive(bool isStart)
    {
        CreateAuraEffect();

        // This aura is the head here, so the channel deactivates the aura right behind it, which
        // this one displaced.
        if (ChannelID != 0)
        {
            Target.AuraChannels.CloseChannelAura(ChannelID);
        }

        if (Info.ActionStateMask != 0)
        {
            Target.StateProperty.AddStateMask(Info.ActionStateMask);
        }

        for (int i = 0; i < Info.DispelType.Length; i++)
        {
            AuraTypeStruct pdata = Info.DispelType[i].PData;

            if (pdata == null)
            {
                continue;
            }

            // Existing auras of each dispel type are closed, then new ones are blocked while this
            // aura is active.
            Target.CloseAuraByType(pdata);

            Target.AddImmunity(pdata.ID);
        }
    }

    public override void OnDeactive(bool isEnd)
    {
        DestroyAuraEffect();

        if (ChannelID != 0)
        {
            // Only the head hands its slot on, by asking the next aura in the channel to activate.
            if (Target.AuraChannels.IsHead(this, ChannelID))
            {
                Target.AuraChannels.OpenChannelAura(ChannelID);
            }
        }

        if (Info.ActionStateMask != 0)
        {
            Target.StateProperty.DelStateMask(Info.ActionStateMask);
        }

        for (int i = 0; i < Info.DispelType.Length; i++)
        {
            AuraTypeStruct pdata = Info.DispelType[i].PData;

            if (pdata == null)
            {
                continue;
            }


            // Immunity is lifted, but auras closed in OnActive are not restored.
            Target.DelImmunity(pdata.ID);
        }
    }
    #endregion
}
