/// <summary>
/// Dashes the caster to the apply target after a DelayTime wait, pushing away units the caster
/// passes, then hits units around the landing point. OnDelayCallback works out the dive time from
/// distance and Speed, starts a rectangular detector on the caster, shows an aura and starts the
/// charge. Each emerge event pushes the unit 2000 further from the caster. A second timer runs
/// OnSkillEnd when the dive should be over; it ends the aura, hits and aura-marks everything
/// selected, and ends the spell.
/// </summary>
public class SpellHandle_YaSeWang_WangZheCaiJue : SpellHandleInterface
{
    private EventNode _emergeNode;
    private AuraInterface _auraEffect;
    private FreeDetector _detector = new FreeDetector();
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_YaSeWang_WangZheCaiJue()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void OnStart()
    {
        int delayTime = 0;
        this.GetMiscValue("DelayTime", ref delayTime, 0);
        LogicTimer.Instance.SetTime(this._timeNode, delayTime, this.OnDelayCallback);
    }

    public override void OnEnd()
    {
        this._detector.Update();
        this._detector.Detach();
        this._timeNode.Detach();

        if (this._emergeNode != null)
        {
            this._emergeNode.Detach();
        }
    }

    private void OnEmerge(EventParam param)
    {
        ViRefList2<ViObserverNode> emergeEntities = this._detector.EmergeEntities;
        emergeEntities.BeginIterator();
        while (!emergeEntities.IsEnd())
        {
            ViRefNode2<ViObserverNode> node = emergeEntities.CurrentNode;
            emergeEntities.Next();
            GameUnit emergeEntity = node.Data.Entity as GameUnit;

            // The push offset has length 2000, so targetPos lies 2000 beyond the unit and moveTime
            // is about 2000 / 8 = 250.
            ViInt3 targetDir = (emergeEntity.Position - this.Caster.Position).NormalizeTo(2000);
            ViInt3 targetPos = emergeEntity.Position + targetDir;
            int moveTime = ViMath2D.Length(targetPos, emergeEntity.Position) / 8;

            if (emergeEntity != null)
            {
                emergeEntity.ChargeMovable(targetPos, -emergeEntity.Yaw, moveTime);
                this.AttachHitEffect(emergeEntity, 0, 0);
            }
        }
    }

    private void OnDelayCallback(ViTimeNodeInterface node)
    {
        // The delay node is detached first so the same ViTimeNode1 can be set again for the dive.
        this._timeNode.Detach();

        int diveTime = 0;
        int speed = 1;
        this.GetMiscValue("Speed", ref speed, 1000);
        int distance = ViMath2D.Length(this.Caster.Position, this.ApplyTarget.Position);
        // For example, distance 3000 and Speed 1000 give 3000 * 1000 / 1000 = 3000. The long
        // multiply keeps distance * 1000 from overflowing int.
        diveTime = (int)ViIntMath.Divide(distance * 1000L, speed);

        this.CreateDetector();
        this._detector.Update();
        this._auraEffect = this.AttachAuraEffect(this.Caster, 0, 0);
        this.Caster.ChargeMovable(this.ApplyTarget.Position, this.Caster.Yaw, diveTime);

        LogicTimer.Instance.SetTime(this._timeNode, diveTime, this.OnSkillEnd);
    }

    private void OnSkillEnd(ViTimeNodeInterface node)
    {
        this._auraEffect.End();
        this.UpdateEntities(0, 0, this.Caster);
        for (int i = 0; i < this.SpellSelector.EntityCount; i++)
        {
            GameUnit entity = this.SpellSelector.GetEntity(i);
            this.AttachHitEffect(entity, 0, 1);
            this.AttachAuraEffect(entity, 0, 1);
        }

        End();
    }

    private void CreateDetector()
    {
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        // The probe follows the caster's position provider, so it moves with the dash. SetDir
        // below fixes its facing to the caster's yaw at the start of the dash.
        ViAreaInterface probe = new ViProbeRectArea(this.Caster.PosProvider, 1000, 1250, 0);
        this._detector.Init(space, probe);
        this._detector.SetRefEntity(this.Caster);
        this._detector.SetDir(this.Caster.Yaw);
        this._detector.SetEntityMask(RalationMask.ALL_ENEMY_NOT_BUILDING);

        this._emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnEmerge));
        this._detector.EventHandler.Register(EventType.UNIT_EMERGE, this._emergeNode);

        this._detector.Start(LogicTimer.Instance.Timer, 100);
    }
}
