/// <summary>
/// The passive attaches aura 0 to the caster on start, keeps it in a field, and ends it in OnEnd
/// when the attach returned one. The _1 and _2 handles have empty Destroy, OnStart and OnEnd hooks.
/// </summary>
public class SpellHandle_QiTianDaSheng_BD : SpellHandleInterface
{
    private AuraInterface _addSpeedAura;

    public SpellHandle_QiTianDaSheng_BD()
        : base()
    {

    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
        _addSpeedAura = AttachAuraEffect(Caster, 0, 0);
    }

    public override void OnEnd()
    {
        if (_addSpeedAura != null)
        {
            _addSpeedAura.End();
        }
    }
}
public class SpellHandle_QiTianDaSheng_1 : SpellHandleInterface
{
    public SpellHandle_QiTianDaSheng_1()
        : base()
    {

    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
    }

    public override void OnEnd()
    {
    }

}
public class SpellHandle_QiTianDaSheng_2 : SpellHandleInterface
{
    public SpellHandle_QiTianDaSheng_2()
        : base()
    {

    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
    }

    public override void OnEnd()
    {
    }

}
