/*
 * Tracks pending acknowledgements by function ID, each with an optional callback. Ack runs the
 * callback and forgets the ID. A repeated Add for a pending ID keeps the first callback.
 */
using System.Collections.Generic;

public class
ViEntityACK
{
	public delegate void DeleACKCallback();
	Dictionary<ushort, DeleACKCallback> _list = new Dictionary<ushort, DeleACKCallback>();

	public
	ViEntityACK()
	{
	}

	public void
	Add(ushort funcID)
	{
		if (!_list.ContainsKey(funcID))
		{
			_list[funcID] = null;
		}
	}

	public 
	void Add(ushort funcID, DeleACKCallback callback)
	{
		if (!_list.ContainsKey(funcID))
		{
			_list[funcID] = callback;
		}
	}

	public 
	void Ack(ushort funcID)
	{
		DeleACKCallback callback = null;
		// An unknown or already-acknowledged ID is ignored.
		if (_list.TryGetValue(funcID, out callback))
		{
			if (callback != null)
			{
				callback();
			}
			
			_list.Remove(funcID);
		}
	}

	public 
	bool Has(ushort funcID)
	{
		return _list.ContainsKey(funcID);
	}
}
