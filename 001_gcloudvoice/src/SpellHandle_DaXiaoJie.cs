/*
 * The DaXiaoJie passive keeps two counters. A 5000 ms tick raises _effect1, while each DMGED event
 * lowers _effect1 and raises _effect2, after which UpdateProperty is called with an empty body.
 * The three active handles have empty hooks.
 */
using System;

public class SpellHandle_DaXiaoJieBD : SpellHandleInterface
{
    private EventNode _dmgedNode;
    private LogicLodTickNode _tickNode = new LogicLodTickNode();

    /// <summary>
    /// Starts at 3. Damage lowers it with a floor of 0, and the tick raises it before Max lifts it
    /// to at least 3: 3, then two hits to 1, then one tick to 2 and up to 3.
    /// </summary>
    private int _effect1 = 3;
    private int _effect2;

    public SpellHandle_DaXiaoJieBD()
        : base()
    {

    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
        OnTickStart();
        OnRegisterEvent();
    }
    public override void OnEnd()
    {
        // The 5000 ms tick is attached in OnStart and detached here.
        _tickNode.Detach();
        _dmgedNode.Detach();
    }

    private void OnTickStart()
    {
        _tickNode.SetSpan(5000);
        _tickNode.Attach(OnTickUpdate);
    }
    private void OnTickUpdate(int deltaTime)
    {
        _effect1++;
        _effect1 = ViMathDefine.Max(_effect1, 3);

    }

    private void OnRegisterEvent()
    {
        _dmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedCallback));
        Caster.EventHandler.Register(GameEvent.E.DMGED, _dmgedNode);

    }

    private void OnDmgedCallback(EventParam ep)
    {
        _effect1--;
        _effect1 = ViMathDefine.Max(_effect1, 0);

        // Max with 3 leaves _effect2 at least 3 after any hit: 0 becomes 1, then 3.
        _effect2++;
        _effect2 = ViMathDefine.Max(_effect2, 3);
        UpdateProperty();

    }

    private void UpdateProperty()
    {

    }
}
public class SpellHandle_DaXiaoJie_1 : SpellHandleInterface
{
    public SpellHandle_DaXiaoJie_1()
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
public class SpellHandle_DaXiaoJie_2 : SpellHandleInterface
{
    public SpellHandle_DaXiaoJie_2()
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
public class SpellHandle_DaXiaoJie_3 : SpellHandleInterface
{
    public SpellHandle_DaXiaoJie_3()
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
