/// <summary>
/// Unit aura that on each tick asks its spell handle to attach the effect numbered by the EffectIdx
/// misc value (0 when absent) at the target's yaw; with no handle ticks do nothing.
/// </summary>
public class UnitAura_Radiate : UnitAura
{
    private int _effectIdx = 0;

    public UnitAura_Radiate()
        : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        GetMiscValue("EffectIdx", ref _effectIdx);
    }

    public override void OnEnd()
    {
        base.OnEnd();
    }

    public override void OnTick()
    {
        base.OnTick();

        SpellHandleInterface handle = Handle;

        if (handle != null)
        {
            handle.AttachEffect(_effectIdx, Target.Yaw);
        }
    }

}
