using System.Collections.Generic;

/// <summary>
/// Sweeps units matching ALL_ENEMY_NOT_BUILDING along the line from the caster toward the apply
/// target, for a 200 timer delay. CreateDetector builds a detector whose origin sits behind the
/// caster. Each emerge event hits units not yet affected and charges them along that same
/// direction. _emergeList holds the IDs already hit, so a unit is affected once per cast, and OnEnd
/// clears it along with the detector and timer.
/// </summary>
public class SpellHandle_XiongMaoRen_3 : SpellHandleInterface
{
    private FreeDetector _detector;
    private EventNode _emergeNode;
    private ViInt3 _dir;
    private List<int> _emergeList = new List<int>();
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_XiongMaoRen_3()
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
        this._emergeList.Clear();
        this._timeNode.Detach();
    }

    private void OnSpellStart()
    {
        this.CreateDetector();
        LogicTimer.Instance.SetTime(this._timeNode, 200, new ViTimeNode1.Callback(this.OnSpellEnd));
    }

    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        this.End();
    }

    private void OnEmergeCallback(EventParam ep)
    {
        ViRefList2<ViObserverNode> emergeEntities = this._detector.EmergeEntities;
        emergeEntities.BeginIterator();
        while (!emergeEntities.IsEnd())
        {
            ViRefNode2<ViObserverNode> node = emergeEntities.CurrentNode;
            emergeEntities.Next();
            GameUnit target = node.Data.Entity as GameUnit;
            if (!this._emergeList.Contains(target.ID))
            {
                this.AttachHitEffect(target, 0, 0);
                target.ChargeMovable(target.Position + this._dir * 3, target.Yaw, 500);
                this._emergeList.Add(target.ID);
            }
        }
    }

    private void CreateDetector()
    {
        // _dir has length 1000, so the detector origin is 2000 behind the caster, and each pushed
        // unit moves 3000 along _dir over 500.
        this._dir = (this.ApplyTarget.Position - this.Caster.Position).NormalizeTo(1000);
        ViInt3 curPos = this.Caster.Position - this._dir*2;
        this._detector = DetectorCreator.GetDetector(8000, 1500, 0, RalationMask.ALL_ENEMY_NOT_BUILDING, this.Caster, curPos.x, curPos.z);
        this._emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnEmergeCallback));
        this._detector.EventHandler.Register(EventType.UNIT_EMERGE, this._emergeNode);
        this._detector.Start(LogicTimer.Instance.Timer, 100);
    }
}
