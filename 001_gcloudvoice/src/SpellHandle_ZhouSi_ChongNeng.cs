/// <summary>
/// Counts the caster's skill casts and grants the SHI_BU_KE_DANG extended state on the fourth.
/// While that state is on, the caster's first physical ON_DAMAGE event restores MP by the
/// MPRecoverPerc factor over 1000 and removes the state. A PropertyStateNotifier on that state
/// resets the count through OnNoMatchState. OnStart registers all three listeners, OnEnd releases
/// the two event nodes and destroys the notifier, and Destroy passes all three to ViDeleter.
/// </summary>
public class SpellHandle_ZhouSi_ChongNeng : SpellHandleInterface
{
    private static int _maxCount = 4;

    private int _count = 0;
    private EventNode _dmgNode;
    private EventNode _skillSpellNode;
    private PropertyStateNotifier _stateNodifier;

    public SpellHandle_ZhouSi_ChongNeng()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
        ViDeleter.Destroy(this._dmgNode);
        ViDeleter.Destroy(this._stateNodifier);
        ViDeleter.Destroy(this._skillSpellNode);
    }

    public override void OnStart()
    {
        this._dmgNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnDmgCallback));
        this._stateNodifier = new PropertyStateNotifier(false, true, false, null, this.OnNoMatchState);
        this._skillSpellNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(this.OnSkillSpellCallback));

        this.Caster.EventHandler.Register(EventType.ON_DAMAGE, this._dmgNode);
        this.Caster.StatePropertyEx.Register(ActionStateEx.SHI_BU_KE_DANG, this._stateNodifier);
        this.Caster.EventHandler.Register(EventType.ON_SKILL_SPELL, this._skillSpellNode);
    }

    public override void OnEnd()
    {
        EventNodeMaker.DeAlloc(ref this._dmgNode);
        EventNodeMaker.DeAlloc(ref this._skillSpellNode);
        this._stateNodifier.Destroy();
    }

    private void OnNoMatchState()
    {
        this._count = 0;
    }

    private void OnDmgCallback(EventParam param)
    {
        if (!this.Caster.HasStateEx(ActionStateEx.SHI_BU_KE_DANG))
        {
            return;
        }

        DmgedEventParam dmgedParam = param as DmgedEventParam;
        if (dmgedParam.AtkType == AttackType.Physics)
        {
            int mpRecoverPerc = 0;
            this.Info.Proc.GetMiscValue("MPRecoverPerc", this.Level, ref mpRecoverPerc);
            this.Caster.ModifyPropertyByType(EntityPropertyDef.MP, new ViFactor(mpRecoverPerc, 1000));
            this.Caster.DelStateEx(ActionStateEx.SHI_BU_KE_DANG);
        }
    }

    private void OnSkillSpellCallback(EventParam param)
    {
        this._count++;

        // The check is == rather than >=, so only the fourth cast adds the state. The count keeps
        // rising after that until OnNoMatchState resets it.
        if (this._count == _maxCount)
        {
            this.Caster.AddStateEx(ActionStateEx.SHI_BU_KE_DANG);
        }
    }
}
