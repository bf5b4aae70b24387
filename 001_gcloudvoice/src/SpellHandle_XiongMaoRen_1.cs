/// <summary>
/// Speeds the caster up and ends either on the first detector emerge event or after a 3000 timer
/// delay. OnSpellStart shows an aura, raises move speed to 6000, starts the timer and a detector on
/// the caster that polls every 100. The emerge handler hits the first emerged unit and then
/// everything selected around it before ending. OnEnd stops the detector, timer, event node and
/// aura and takes back exactly the speed it added.
/// </summary>
public class SpellHandle_XiongMaoRen_1 : SpellHandleInterface
{
    private int _speed;
    private AuraInterface _aura;
    private EventNode _emergeNode;
    private FreeDetector _detector;
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_XiongMaoRen_1()
    {
    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
        this.OnSpellStart();
    }

    public override void OnEnd()
    {
        this._detector.Update();
        this._detector.Detach();
        this._timeNode.Detach();
        this._emergeNode.Detach();
        if (this._aura != null)
        {
            this._aura.End();
        }

        this.Caster.ModifyProperty(EntityPropertyDef.MoveSpeed, -1 * this._speed);
    }

    private void OnSpellStart()
    {
        this._aura = this.AttachAuraEffect(this.Caster, 0, 0);

        // _speed holds the delta, not the new speed, so OnEnd can subtract it. For example, a
        // caster at 3500 gets +2500 to reach 6000, and OnEnd removes 2500. A caster already above
        // 6000 gets a negative delta.
        this._speed = 6000 - this.Caster.Property.MoveSpeed;
        this.Caster.ModifyProperty(EntityPropertyDef.MoveSpeed, this._speed);

        LogicTimer.Instance.SetTime(this._timeNode, 3000, new ViTimeNode1.Callback(this.OnSpellEnd));
        this.CreateDetector();
    }

    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        this.End();
    }

    private void OnEmergeCallback(EventParam ep)
    {
        GameUnit target = null;

        ViRefList2<ViObserverNode> emergeEntities = this._detector.EmergeEntities;
        emergeEntities.BeginIterator();
        while (!emergeEntities.IsEnd())
        {
            ViRefNode2<ViObserverNode> node = emergeEntities.CurrentNode;
            emergeEntities.Next();
            target = node.Data.Entity as GameUnit;
            this.Caster.EntityControllor.CreateSkillEffect(100912, this.Caster);
            this.AttachAuraEffect(target, 0, 1);
            this.AttachHitEffect(target, 0, 0);
            // The break means only the first emerged unit gets the skill effect and hits here, and
            // it becomes the centre for UpdateEntities.
            break;
        }

        this.UpdateEntities(0, 0, target);

        for (int i = 0; i < this.SpellSelector.EntityCount; i++)
        {
            var entity = this.SpellSelector.GetEntity(i);
            this.AttachAuraEffect(entity, 0, 1);
            this.AttachHitEffect(entity, 0, 0);
        }

        End();
    }

    private void CreateDetector()
    {
        this._detector = DetectorCreator.GetDetector(500, 0, RalationMask.ALL_ENEMY_NOT_BUILDING, this.Caster, this.Caster.PosProvider);
        this._emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnEmergeCallback));
        this._detector.EventHandler.Register(EventType.UNIT_EMERGE, this._emergeNode);
        this._detector.Start(LogicTimer.Instance.Timer, 100);
    }
}
