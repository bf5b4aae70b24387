/*
 * Hands out licence bytes from a stack: Create pops the last byte, or sets Error and returns 0
 * when empty; after Ignore is set, Create returns 0 without using any byte.
 */
using System.Collections.Generic;

public class 
ViRPCLicence
{
	private	bool _error;
	private	bool _ignore;
	
	public bool Error
	{
		get {return _error;}
	}

	public
	bool Ignore
	{
		set { _ignore = true;}
	}

	private List<byte>	_licenceList = new List<byte>();

	public
	ViRPCLicence()
	{

	}

	public byte
	Create()
	{
		if (_ignore)
		{
			return 0;
		}
		
		if (_licenceList.Count == 0)
		{
			_error = true;
			return 0;
		}
		byte license = _licenceList[_licenceList.Count - 1];
		_licenceList.RemoveAt(_licenceList.Count - 1);
		return license;
	}

	public void
	Add(List<byte> list)
	{
		// Reverses the caller's list in place, then inserts it at the front, so on an empty stack
		// Add([1,2,3]) makes Create return 1, then 2, then 3, and bytes added earlier are used
		// before these.
		list.Reverse();
		_licenceList.InsertRange(0, list);
		_error = false;
	}

	
	public void
	Clear()
	{
		_licenceList.Clear();
	}

}
