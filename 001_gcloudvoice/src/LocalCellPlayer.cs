/*
 * Stands for the local player entity. Create sends CREATE_PLAYER with a newly generated player
 * entity ID, pack ID 1 and the player's ID, index and name. OnMessage finds the active
 * LocalCellGame and passes the player's RakNet codes to it.
 */
using System;
using UnityEngine;

public class LocalCellPlayer
{
	private ViNet _net;
	/// <summary>
	/// The player sends with pack ID 1, which keeps it apart from the game's pack ID 2.
	/// </summary>
	private UInt32 _entityPackID = 1;
	
	public LocalCellPlayer(ViNet net)
	{
		_net = net;
	}

	/// <summary>
	/// This ID is static and shared. LocalServer and LocalReplay compare each incoming entity ID
	/// against it to route messages to the player.
	/// </summary>
	static private UInt64 _entityID = 0;
	static public UInt64 EntityID { get { return _entityID; } }

	public void Destroy()
	{
		_net = null;
	}

	static private void PropertyToOS(CellPlayerProperty property, ViOStream OS)
	{
		ViSerializer<UInt64>.Append(OS, property.PlayerID);
		ViSerializer<UInt16>.Append(OS, property.PlayerIdx);
		// Field order is the wire layout: UInt64 ID, UInt16 index, then the name string.
		ViSerializer<string>.Append(OS, property.PlayerName);
	}

	public void Create(CellPlayerProperty property)
	{
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.CREATE_PLAYER;
		
		_entityID = EntityIDMaker.Generate(SYVELIOEntityType.SYVELIOEntityTypePlayer, 0, 1);
		
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityID);
		_net.OS.Append(_entityPackID);
		PropertyToOS(property, _net.OS);
		_net.Update();
	}

	private LocalCellGame GetCellGame()
	{
		// Replay is checked first, so if both flags are set the replay's game is used. With
		// neither flag set there is no game, and OnMessage drops every message.
		if(GameClient.Instance.IsReplay)
		{
			return LocalReplay.Instance.Game;
		}
		else if(GameClient.Instance.IsOffline)
		{
			return LocalServer.Instance.Game;
		}
		return null;
	}

	/// <summary>
	/// The local server's side of the player's RakNet messages (CellPlayerRakNetInvoker): start,
	/// pause and continue the game, or queue an input for the next tick.
	/// </summary>
	public void OnMessage(UInt16 funcID, ViIStream IS)
	{
		LocalCellGame cellGame = GetCellGame();
		if (cellGame == null)
		{
			return;
		}
		switch (funcID)
		{
		case (UInt16)MessagePackRakNetDef.CLIENT_START:
			cellGame.Start();
			break;
		case (UInt16)MessagePackRakNetDef.CLIENT_PAUSE:
			cellGame.Pause();
			break;
		case (UInt16)MessagePackRakNetDef.CLIENT_CONTINUE:
			cellGame.Continue();
			break;
		default:
			// This test relies on the input codes running as one contiguous block from
			// CLIENT_INPUT_MOVE to CLIENT_INPUT_SALE_ITEM. Any other code, such as ping or sync,
			// is dropped.
			if (funcID >= (UInt16)MessagePackRakNetDef.CLIENT_INPUT_MOVE && funcID <= (UInt16)MessagePackRakNetDef.CLIENT_INPUT_SALE_ITEM)
			{
				cellGame.AddMessage(funcID, IS);
			}
			break;
		}
	}
}
