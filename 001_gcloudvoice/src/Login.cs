/// <summary>
/// Holds the match setup that is sent to or read from a stream. It is organised as factions of
/// player slots, each slot holding an AI byte and a selected entity ID. GameInitData sizes one
/// FactionInitData per faction, each with a fixed array of PlayerInitData. Slots are addressed
/// either by a 1-based faction plus a member index, or by a flat index split by MemberCount.
/// Writing and parsing walk the same fields in the same order, and parsing rebuilds the arrays from
/// the counts it reads.
/// </summary>
public struct PlayerInitData
{
	public byte AI;
	public int EntityID;

	public PlayerInitData(int entityID)
	{
		AI = 0;
		EntityID = entityID;
	}

	public PlayerInitData(int entityID, byte ai)
	{
		AI = ai;
		EntityID = entityID;
	}

	public void Clear()
	{
		AI = 0;
		EntityID = 0;
	}

	public void WriteToStream(ViOStream OS)
	{
        // Field order, AI then EntityID, must match ParseFromStream.
        OS.Append(AI);
        OS.Append(EntityID);
	}

	public void ParseFromStream(ref ViIStream IS)
	{
        IS.Read(out AI);
        IS.Read(out EntityID);
	}
}

public class FactionInitData
{
	/// <summary>
	/// Null until Init is called; each method below then indexes it directly.
	/// </summary>
	public PlayerInitData[] PlayerDatas;

	public FactionInitData()
	{
	}

	public void Init(int memberCount)
	{
		PlayerDatas = new PlayerInitData[memberCount];
	}

	public bool GetPlayer(int index, ref PlayerInitData data)
	{
		// Only the upper bound is checked, so a negative index throws IndexOutOfRangeException.
		// The struct is copied out to the caller.
		if(index < PlayerDatas.Length)
		{
			data = PlayerDatas[index];
			return true;
		}
		return false;
	}

	public void SetPlayer(int index, int selectID)
	{
		if(index < PlayerDatas.Length)
		{
			// Array elements are variables, so this updates the stored struct in place.
			PlayerDatas[index].EntityID = selectID;
		}
	}

	public void AddPlayer(int index)
	{
		if(index < PlayerDatas.Length)
		{
			// Resets the slot exactly as DelPlayer does.
			PlayerDatas[index].Clear();
		}
	}

	public void AddPlayer(int index, PlayerInitData data)
	{
		if(index < PlayerDatas.Length)
		{
			PlayerDatas[index] = data;
		}
	}

	public void DelPlayer(int index)
	{
		if(index < PlayerDatas.Length)
		{
			PlayerDatas[index].Clear();
		}
	}

	public void WriteToStream(ViOStream OS)
	{	
		for(int i=0;i<PlayerDatas.Length;i++)
		{
			PlayerDatas[i].WriteToStream(OS);
		}
	}

	public void ParseFromStream(ref ViIStream IS)
	{				
		for(int i=0;i<PlayerDatas.Length;i++)
		{
			PlayerDatas[i].ParseFromStream(ref IS);
		}
	}
}

public class GameInitData
{
	public int SpaceID;
	public int FactionCount;
	public int MemberCount;
	public FactionInitData[] FactionDatas;

	/// <summary>
	/// Faction and Index default to 1 and are set by SetPlayer(faction, index, data). Index is
	/// stored 1-based there.
	/// </summary>
	public int Faction = 1;
	public int Index = 1;

	public GameInitData()
	{
	}

	public GameInitData(int spaceID, int factionCount, int memberCount)
	{
		SpaceID = spaceID;
		FactionCount = factionCount;
		MemberCount = memberCount;

		Init(factionCount, memberCount);
	}

	void Init(int factionCount, int memberCount)
	{
		// Replaces any earlier arrays, discarding their player data.
		FactionDatas = new FactionInitData[factionCount];
		for(int i=0;i<factionCount;i++)
		{
			FactionDatas[i] = new FactionInitData();
			FactionDatas[i].Init(memberCount);
		}
	}

	public bool GetPlayer(int faction, int index, ref PlayerInitData data)
	{
		// faction is 1-based, so faction 1 maps to FactionDatas[0].
		int fIndex = faction - 1;
		if(fIndex < FactionDatas.Length)
		{		
			return FactionDatas[fIndex].GetPlayer(index, ref data);
		}
		return false;
	}

	public void SetPlayer(int index, int selectID)
	{
		// The flat index is split by MemberCount: with 5 members, index 7 gives member 2 of
		// faction slot 1, the second faction. A MemberCount of 0 throws DivideByZeroException.
		short memberIndex = (short)(index % MemberCount);
		short factionIndex = (short)(index / MemberCount);
		if(factionIndex < FactionDatas.Length)
		{
			FactionDatas[factionIndex].SetPlayer(memberIndex, selectID);
		}
	}

	public void SetPlayer(int faction, int index, PlayerInitData data)
	{
		// A 0-based index is stored 1-based, so index 0 becomes 1.
		Index = index + 1;
		Faction = faction;
		AddPlayer(faction, index, data);
	}

	public void AddPlayer(ushort index)
	{
		short memberIndex = (short)(index % MemberCount);
		short factionIndex = (short)(index / MemberCount);
		if(factionIndex < FactionDatas.Length)
		{
			FactionDatas[factionIndex].AddPlayer(memberIndex);
		}
	}

	public void DelPlayer(ushort index)
	{
		// Index 255 is ignored before the flat index is split.
		if(index == 255) return;
		short memberIndex = (short)(index % MemberCount);
		short factionIndex = (short)(index / MemberCount);
		if(factionIndex < FactionDatas.Length)
		{
			FactionDatas[factionIndex].DelPlayer(memberIndex);
		}
	}

	public void AddPlayer(int faction, int index, PlayerInitData data)
	{
		int fIndex = faction - 1;
		if(fIndex < FactionDatas.Length)
		{
			FactionDatas[fIndex].AddPlayer(index, data);
		}
	}

	public void DelPlayer(int faction, int index)
	{
		int fIndex = faction - 1;
		if(fIndex < FactionDatas.Length)
		{
			FactionDatas[fIndex].DelPlayer(index);
		}
	}

	public void WriteToStream(ViOStream OS)
	{
		OS.Append(SpaceID);
		OS.Append(FactionCount);
		OS.Append(MemberCount);
		OS.Append(Faction);
		OS.Append(Index);
		// Walks FactionCount, not the array length, so the two must agree.
		for(int i=0;i<FactionCount;i++)
		{
			FactionDatas[i].WriteToStream(OS);
		}
	}

	public void ParseFromStream(ref ViIStream IS)
	{
		IS.Read(out SpaceID);
        IS.Read(out FactionCount);
        IS.Read(out MemberCount);
        IS.Read(out Faction);
        IS.Read(out Index);
		// Arrays are rebuilt from the counts just read before any player data is parsed.
		Init(FactionCount, MemberCount);
		for(int i=0;i<FactionCount;i++)
		{
			FactionDatas[i].ParseFromStream(ref IS);
		}
	}
}
