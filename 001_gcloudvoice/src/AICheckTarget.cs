/// <summary>
/// Precondition that carries a slot ID but whose Check always returns true.
/// </summary>
public class AICheckTarget : BTPrecondition
{
    protected int _slotId;

    public AICheckTarget(int slotId)
    {
        this._slotId = slotId;
    }

    public override bool Check()
    {
        return true;
    }
}
