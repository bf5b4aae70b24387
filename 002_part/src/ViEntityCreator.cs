/*
 * Global table from an entity type byte to its ViEntityType; registering a byte again replaces the
 * earlier entry.
 */
using System.Collections.Generic;

public static class
ViEntityCreator
{
	private static Dictionary<byte/*entityType*/, ViEntityType>
	_execerCreatorList = new Dictionary<byte, ViEntityType>();

	public static void
	RegisterCreator(byte typeID, ViEntityType type)
	{
		_execerCreatorList[typeID] = type;
	}

	public static Dictionary<byte, ViEntityType> List
	{
		get {return _execerCreatorList;}
	}
}
