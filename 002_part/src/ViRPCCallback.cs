/// <summary>
/// A callback handle that carries only a uint ID. Binary streams read and append that ID; the
/// string-stream overload logs a warning and always fails.
/// </summary>
public struct ViRPCCallback<T1>
{
	public uint		ID;
}

public static class ViRPCCallbackSerializer
{
	public static
	bool Read<T>(ViIStream iStream, out ViRPCCallback<T> callback)
	{
		// The out value is set before the read, so it is defined even when the read fails.
		callback = new ViRPCCallback<T>();
		uint value;
		if (!iStream.Read(out value))
		{
			return false;
		}
		callback.ID = value;
		return true;
	}

	public static		
	bool Read<T>(ViStringIStream iStream, out ViRPCCallback<T> callback)
	{
		ViDebuger.Warning("ViRPCCallback: not stringlize");
		callback = new ViRPCCallback<T>();
		return false;
	}

	public static 
	void Append<T>(ViOStream IS, ViRPCCallback<T> value)
	{
		IS.Append(value.ID);
	}
}
