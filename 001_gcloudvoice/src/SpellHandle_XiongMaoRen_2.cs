/// <summary>
/// Gives the caster a shield and, when the shield is used up or its Duration ends, hits everything
/// selected around the caster and ends. OnSpellStart sizes the shield from DmgDec plus scaled magic
/// attack and max HP, adds it to SheildValue, and pushes a negative DamageNode into the caster's
/// damage list. DmgDecCallBack tracks the absorbed amount, and the Duration timer removes whatever
/// shield is left.
/// </summary>
public class SpellHandle_XiongMaoRen_2 : SpellHandleInterface
{
    private int _dmgValue;
    private int _dmgDecValue;
    private AuraInterface _aura;
    private DamageNode _dmgNode;
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_XiongMaoRen_2()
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
        this._timeNode.Detach();
        this._dmgNode.Detach();
    }

    private void OnSpellStart()
    {
        this._aura = this.AttachAuraEffect(this.Caster, 0, 0);

        this.GetMiscValue("DmgDec", ref this._dmgDecValue, 1000);
        this._dmgDecValue += (ViFactor.tenth * this.Caster.Property.MagicAttack * 4).roundInt;
        this._dmgDecValue += (ViFactor.tenth * this.Caster.Property.MaxHP).roundInt;
        this.Caster.ModifyProperty(EntityPropertyDef.SheildValue, this._dmgDecValue);

        var dmgStruct = new DamageStruct(this.EntityID, this.Info.ID, -this._dmgDecValue, DmgType.None);
        this._dmgNode = new DamageNode(dmgStruct, this.DmgDecCallBack);
        this.Caster.DmgedList.Push_Back(this._dmgNode);

        int duration = 0;
        this.GetMiscValue("Duration", ref duration, 4000);
        LogicTimer.Instance.SetTime(this._timeNode, duration, this.OnSpellEndCallback);
    }

    private void DmgDecCallBack(bool isAdd, int deltaValue, DamageNode node)
    {
        // For example, with _dmgDecValue 1000 and deltaValue -600, _dmgValue grows by 400 and
        // SheildValue drops by 400. The node detaches once the running total reaches 1000.
        this._dmgValue += this._dmgDecValue + deltaValue;

        if (this._dmgValue >= this._dmgDecValue)
        {
            node.Detach();
            this.OnAuraEnd();
            this._aura.End();
        }

        this.Caster.ModifyProperty(EntityPropertyDef.SheildValue, -(this._dmgDecValue + deltaValue));
    }

    private void OnSpellEndCallback(ViTimeNodeInterface node)
    {
        // This lowers SheildValue by _dmgDecValue minus what the callback already removed, so the
        // total removed equals what OnSpellStart added.
        this.Caster.ModifyProperty(EntityPropertyDef.SheildValue, this._dmgValue - this._dmgDecValue);
        this.OnAuraEnd();
        this._aura.End();
    }

    /// <summary>
    /// Both exits share this step: it plays the skill effect, hits every unit selected around the
    /// caster and calls End.
    /// </summary>
    private void OnAuraEnd()
    {
        this.Caster.EntityControllor.CreateSkillEffect(this.Info.ID, this.Caster);
        this.UpdateEntities(0, 0, this.Caster);

        // 对所有实体攻击
        for (int i = 0; i < this.SpellSelector.EntityCount; i++)
        {
            var entity = this.SpellSelector.GetEntity(i);
            this.AttachHitEffect(entity, 0, 0);
        }

        End();
    }

}
