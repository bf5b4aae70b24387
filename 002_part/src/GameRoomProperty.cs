/*
 * Holds the values of a game room, from IDs and match counts to address, ports and a list of
 * SpaceMatchReadyProperty entries. Read, Write and Print process all ten fields in one fixed
 * order. That shared order is what lets data written by Write be read back by Read. The List
 * import is needed only for MatchReadyList.
 */
using System.Collections.Generic;

public class GameRoomProperty
{
	public ulong GameID;
	public uint SpaceID;
	public ushort SpaceLevel;
	public ushort MatchFactionCount;
	public ushort MatchMemberCount;
	public string GameIP;
	public ushort GameTCPPort;
	public ushort GameUDPPort;
	public string GameUDPPassword;
	public List<SpaceMatchReadyProperty> MatchReadyList;

	public static readonly int INDEX_PROPERTY_COUNT = 0;
	/// <summary>
	/// SIZE counts the ten fields, with the list counted as one.
	/// </summary>
	public static readonly int SIZE = 10;

	public void Read( ViIStream IS )
	{
		ViSerializer<ulong>.Read(IS,out GameID);
		ViSerializer<uint>.Read(IS,out SpaceID);
		ViSerializer<ushort>.Read(IS,out SpaceLevel);
		ViSerializer<ushort>.Read(IS,out MatchFactionCount);
		ViSerializer<ushort>.Read(IS,out MatchMemberCount);
		// Strings and the list sit between fixed-size values, so any change of order or type here
		// must be made in Write as well.
		ViSerializer<string>.Read(IS,out GameIP);
		ViSerializer<ushort>.Read(IS,out GameTCPPort);
		ViSerializer<ushort>.Read(IS,out GameUDPPort);
		ViSerializer<string>.Read(IS,out GameUDPPassword);
		// The whole list is read through the element type's serializer into MatchReadyList.
		ViSerializer<SpaceMatchReadyProperty>.Read(IS,out MatchReadyList);
	}

	public void Write( ViOStream OS )
	{
		ViSerializer<ulong>.Append(OS,GameID);
		ViSerializer<uint>.Append(OS,SpaceID);
		ViSerializer<ushort>.Append(OS,SpaceLevel);
		ViSerializer<ushort>.Append(OS,MatchFactionCount);
		ViSerializer<ushort>.Append(OS,MatchMemberCount);
		ViSerializer<string>.Append(OS,GameIP);
		ViSerializer<ushort>.Append(OS,GameTCPPort);
		ViSerializer<ushort>.Append(OS,GameUDPPort);
		ViSerializer<string>.Append(OS,GameUDPPassword);
		// Write ends with the list, as Read does.
		ViSerializer<SpaceMatchReadyProperty>.Append(OS,MatchReadyList);
	}

	public void Print( string head , ViStringDictionaryStream OS )
	{
		// Keys are head plus the field name, so with head "room." the port is printed as
		// "room.GameTCPPort".
		ViSerializer<ulong>.Append(OS, head + "GameID", GameID);
		ViSerializer<uint>.Append(OS, head + "SpaceID", SpaceID);
		ViSerializer<ushort>.Append(OS, head + "SpaceLevel", SpaceLevel);
		ViSerializer<ushort>.Append(OS, head + "MatchFactionCount", MatchFactionCount);
		ViSerializer<ushort>.Append(OS, head + "MatchMemberCount", MatchMemberCount);
		ViSerializer<string>.Append(OS, head + "GameIP", GameIP);
		ViSerializer<ushort>.Append(OS, head + "GameTCPPort", GameTCPPort);
		ViSerializer<ushort>.Append(OS, head + "GameUDPPort", GameUDPPort);
		ViSerializer<string>.Append(OS, head + "GameUDPPassword", GameUDPPassword);
		ViSerializer<SpaceMatchReadyProperty>.Append(OS, head + "MatchReadyList", MatchReadyList);
	}
}
