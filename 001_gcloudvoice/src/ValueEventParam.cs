/// <summary>
/// Event parameter that carries a single integer value.
/// </summary>
public class ValueEventParam : EventParam
{
    public int Value;

    public ValueEventParam(int value)
    {
        Value = value;
    }
}
