/*
 * Visual for a hero that, on first activation, finds its game unit. For units whose MpVisualType
 * is DoubleAnger, it listens to the Major5 skill event and forwards the event's two marks to
 * UpdateDoubleAnger. Destroy frees the event node.
 */
using System;

//visual hero
public class VisualHero : VisualSpaceEntity
{
    GameUnit _caster;
    EventNode _spellCritiaclNode;

    public VisualHero()
    { 
        
    }

    public override void SetActive(bool active)
    {
        // The node stays null for other types or when no unit is found, so each later activation
        // repeats the lookup.
        if (active == true && _spellCritiaclNode == null)
        {
            OnStart();
        }
    }

    public override void Destroy()
    {
        base.Destroy();

        OnEnd();
    }

    private void OnStart()
    {
        _caster = EntityManage.Instance.GetEntity(this.ID);
        InitEventNode();
    }

    private void InitEventNode()
    {
        if (_caster == null)
            return;
        switch ((MpVisualType)_caster.Info.EntityInfo.Data.MpVisualType.Value)
        {
            case MpVisualType.DoubleAnger:
                _spellCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(UpdateAnger));
                _caster.EventHandler.Register((int)SkillEvent.Major5, _spellCritiaclNode);
                break;
            case MpVisualType.Anger:
                break;
        }
    }

    private void OnEnd()
    {
        if (_spellCritiaclNode != null)
            EventNodeMaker.DeAlloc(ref _spellCritiaclNode);
    }

   

    void UpdateAnger(EventParam param)
    {
        SpellMarkEventParam markEventParam = param as SpellMarkEventParam;
        UpdateDoubleAnger(markEventParam.Mark1,markEventParam.Mark2);
    }
}
