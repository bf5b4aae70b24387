/// <summary>
/// Converts damage the target takes into HP changes while active. OnStart allocates the event node,
/// reads Type and reads Perc clamped to 0..10000 in thousandths. OnActive registers for the damage
/// event that Type selects (0 physics, 1 magic, 2 unknown; other values register nothing).
/// OnDeactive detaches the node and OnEnd frees it. Each event gives Value * Perc / 1000, e.g. 200
/// damage at 500 gives 100. That amount is subtracted from HP when EffectSign is MINUS and added
/// otherwise; a result of 0 is skipped.
/// </summary>
public class UnitAura_SuckBlood : UnitAura
{
    private int _type = 0;
    private EventNode _dmgEventNode = null;
    private int _perc = 1000;

    public UnitAura_SuckBlood()
        : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        _dmgEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgCallback));

        _type = GetMiscValue("Type", 0);
        _perc = ViMathDefine.Clamp(GetMiscValue("Perc", 1000), 0, 10000);
    }

    public override void OnActive(bool isStart)
    {
        base.OnActive(isStart);

        switch (_type)
        {
            case 0:
                Target.EventHandler.Register((uint)EntityEventDef.PHYSICS_DAMAGED, _dmgEventNode);
                break;
            case 1:
                Target.EventHandler.Register((uint)EntityEventDef.MAGIC_DAMAGED, _dmgEventNode);
                break;
            case 2:
                Target.EventHandler.Register((uint)EntityEventDef.UNKNOW_DAMAGED, _dmgEventNode);
                break;
            default:
                break;
        }

    }

    public override void OnDeactive(bool isEnd)
    {
        base.OnDeactive(isEnd);

        _dmgEventNode.Detach();
    }

    public override void OnEnd()
    {
        base.OnEnd();

        EventNodeMaker.DeAlloc(ref _dmgEventNode);
    }

    private void OnDmgCallback(EventParam param)
    {
        DmgedEventParam p = param as DmgedEventParam;

        if (p == null)
        {
            return;
        }

        int value = ViIntMath.Divide(p.Value * _perc, 1000);

        if(value != 0) 
        {
            if(Info.EffectSign.Value == (int)UnitPropertyValueSign.MINUS) 
            {
                Target.ModifyProperty(EntityPropertyDef.HP, -1 * value);
            }
            else
            {
                Target.ModifyProperty(EntityPropertyDef.HP, value);
            }

        }
    }
}
