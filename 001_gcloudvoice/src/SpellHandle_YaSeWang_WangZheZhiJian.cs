/// <summary>
/// Arms a charge on the caster for Duration by adding CHONG_FENG and watching the caster's
/// attack-start event. On an attack start, if the nearest selected unit is within Distance, the
/// caster charges to it at Speed, gets DIS_PHYSICS_ATTACK, and its physics spell ends. OnMoveEnd
/// hits the target, and after Delay OnActionEnd removes the block and ends the spell. If no charge
/// happens, OnStateEnd clears CHONG_FENG when Duration runs out. The one _timeNode is reused for
/// all three stages and is detached before each new SetTime.
/// </summary>
public class SpellHandle_YaSeWang_WangZheZhiJian : SpellHandleInterface
{
    private int _chargeDistance;                    // 冲锋最大距离
    private int _chargeSpeed;                       // 冲锋速度

    private GameUnit _target;                       // 冲锋的目标

    private AuraInterface _auraEffect;
    private EffectInterface _skillEffect;           // 表现实体
    private EventNode _attackStartNode;             // 攻击开始节点
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    private bool _attackDisabled;

    public SpellHandle_YaSeWang_WangZheZhiJian()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void OnStart()
    {
        this.Caster.AddStateEx(ActionStateEx.CHONG_FENG);

        this._attackStartNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnAttackStartCallback));
        this.Caster.EventHandler.Register(EventType.ON_ATTACK_START, this._attackStartNode);

        // The aura is shown only when the caster is the local player's unit.
        if (this.Caster == PlayerController.Instance.Player)
        {
            this._auraEffect = this.AttachAuraEffect(this.Caster, 0, 0);
        }

        int duration = 0;
        this.GetMiscValue("Duration", ref duration, 1000);

        this.GetMiscValue("Distance", ref this._chargeDistance, 1000);
        this.GetMiscValue("Speed", ref this._chargeSpeed, 1000);

        LogicTimer.Instance.SetTime(this._timeNode, duration, this.OnStateEnd);
    }

    public override void OnEnd()
    {
        if (this._skillEffect != null)
        {
            this._skillEffect.End();
        }

        if (this._auraEffect != null)
        {
            this._auraEffect.End();
        }

        this._attackStartNode.Detach();
        this._timeNode.Detach();
        // _attackDisabled records that DIS_PHYSICS_ATTACK was added here, so OnEnd removes it only
        // in that case, such as when the spell ends between the charge and OnActionEnd.
        if (this._attackDisabled)
        {
            this.Caster.DelState(ActionState.DIS_PHYSICS_ATTACK);
            this._attackDisabled = false;
        }
        this._target = null;
        this._chargeDistance = 0;
        this._chargeSpeed = 0;
    }

    private void OnAttackStartCallback(EventParam param)
    {
        this.UpdateEntities(1, 0, this.Caster);

        this._target = TargetSelector.GetNearestEntity(this.SpellSelector.EntityList, this.Caster);
        if (this._target == null)
        {
            return;
        }

        int distance = ViMath2D.Length(this.Caster.Position, this._target.Position);

        // CHONG_FENG is removed once a charge starts, so later attack starts in the same cast do
        // not charge again.
        if (this.Caster.HasStateEx(ActionStateEx.CHONG_FENG) && distance <= this._chargeDistance)
        {
            // Detaching cancels the Duration timer, so OnStateEnd cannot end the spell during the
            // charge.
            this._timeNode.Detach();
            // For example, distance 600 and Speed 1000 give 600 * 1000 / 1000 = 600.
            int time = (int)ViIntMath.Divide(distance * 1000L, this._chargeSpeed);
            this._skillEffect = this.Caster.EntityControllor.CreateSkillEffect(this.Info.ID, this.Caster);
            this.Caster.Charge(this._target.Position, this.Caster.Yaw, time);
            this.Caster.AddState(ActionState.DIS_PHYSICS_ATTACK);
            this._attackDisabled = true;
            this.Caster.DelStateEx(ActionStateEx.CHONG_FENG);
            this.Caster.PhysicsSpell.End();

            // The wait before OnMoveEnd is at least 100, while Charge keeps the unclamped time.
            // For example, a distance of 50 at Speed 1000 gives time 50, which the wait raises to
            // 100.
            time = ViMathDefine.Max(100, time);
            LogicTimer.Instance.SetTime(this._timeNode, time, this.OnMoveEnd);
        }
    }

    private void OnMoveEnd(ViTimeNodeInterface node)
    {
        if (this._target != null)
        {
            this.AttachHitEffect(this._target, 1, 0);
            this.AttachAuraEffect(this._target, 1, 0);
        }

        this._timeNode.Detach();

        int delayTime = 0;
        this.GetMiscValue("Delay", ref delayTime, 1000);
        LogicTimer.Instance.SetTime(this._timeNode, delayTime, this.OnActionEnd);
    }

    private void OnActionEnd(ViTimeNodeInterface node)
    {
        this.Caster.DelState(ActionState.DIS_PHYSICS_ATTACK);
        this._attackDisabled = false;
        this.End();
    }

    private void OnStateEnd(ViTimeNodeInterface node)
    {
        if (this.Caster.HasStateEx(ActionStateEx.CHONG_FENG))
        {
            this.Caster.DelStateEx(ActionStateEx.CHONG_FENG);
        }
        this.End();
    }
}
