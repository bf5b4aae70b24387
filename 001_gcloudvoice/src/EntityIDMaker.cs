/*
 * Builds an entity ID as typeID shifted left 56 bits, plus headID shifted left 40, plus uiID.
 */
using System;
using UnityEngine;

public class EntityIDMaker
{
	public EntityIDMaker()
	{
	}

	// TypeID HeadID UniqID
	public static UInt64 Generate(SYVELIOEntityType typeID, UInt16 headID, UInt64 uiID)
	{
		UInt64 id = (UInt64)typeID;
		id <<= 56;
		return (uiID + id + ((UInt64)headID << 40));
	}
}
