/// <summary>
/// Carry the arguments of one event call, one or two of them, in public fields that the callbacks
/// read.
/// </summary>
public class ViTuple<T0> : ViTupleInterface
{
	public T0 _value0;
}

public class ViTuple<T0, T1> : ViTupleInterface
{
	public T0 _value0;
	public T1 _value1;
}
