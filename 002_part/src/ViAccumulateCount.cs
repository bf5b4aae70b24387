/// <summary>
/// Keeps one global counter that Accumulate bumps; each instance copies it in UpdateAccumulate and
/// reports updated until the next Accumulate.
/// </summary>
public
class ViAccumulateCount
{
	private static ulong	s_accumulate;
	private	ulong	_accumulate;
	
	public 
	ViAccumulateCount()
	{
		
	}
	
	public
	static
	void Accumulate()
	{
		s_accumulate++;
	}
	
	public
	void UpdateAccumulate()
	{
		_accumulate = s_accumulate;
	}
	
	public
	bool IsAccumulateUpdated()
	{
		return _accumulate == s_accumulate;
	}
}
