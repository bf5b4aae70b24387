/*
 * Runs an offline game server in-process, over an intranet ViNet set up as a server. CreatePlayer
 * and CreateGame build the local entities, which send their own creation messages. Update0 drains
 * incoming streams and routes each one to the game or the player by the entity ID it carries, and
 * Update1 flushes outgoing packets. Both do nothing while the shared local pipe is disconnected.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LocalServer
{
	public LocalServer()
	{
		_net = new ViIntranetNet(new ViNet.DeleDisconnected(OnDisconnect));
		_net.SetServer();
	}

	static private LocalServer _instance = null;
	private ViIntranetNet _net;
	private LocalCellGame _cellGame;
	private LocalCellPlayer _cellPlayer;
	
	public LocalCellGame Game { get { return _cellGame; } }
	public LocalCellPlayer Player { get { return _cellPlayer; } }

	static public LocalServer Instance {get { return _instance; } }
	
	static public void Create()
	{
		if (_instance == null)
		{
			_instance = new LocalServer();
		}
	}

	/// <summary>
	/// Destroy releases the game and the player but leaves _instance set, so a later Create does
	/// not make a new server.
	/// </summary>
	static public void Destroy()
	{
		if(_instance != null)
		{
			_instance.Game.Destroy();
			_instance.Player.Destroy();
		}
	}

	static public void Update0()
	{
		if (_instance != null)
		{
			_instance.Receive();
		}
	}

	static public void Update1()
	{
		if (_instance != null)
		{
			_instance.Update();
		}
	}

	public void CreatePlayer(string name)
	{
		CellPlayerProperty property = new CellPlayerProperty();
		property.PlayerID = 1;
		property.PlayerIdx = 0;
		property.PlayerName = name;
		_cellPlayer = new LocalCellPlayer(_net);
		_cellPlayer.Create(property);
	}

	public void CreateGame(UInt32 spaceID, UInt16 matchFactionCount, UInt16 matchMemberCount, List<SpaceMemberProperty> memberList)
	{
		CellGameProperty property = new CellGameProperty();
		// The game ID is fixed at 1. SpaceLevel, StartTime, EndTime and State keep their default
		// values.
		property.GameID = 1;
		property.SpaceID = spaceID;
		property.MatchFactionCount = matchFactionCount;
		property.MatchMemberCount = matchMemberCount;
		property.SpaceMemberList = memberList;
		_cellGame = new LocalCellGame(_net);
		_cellGame.Create(property);
		// Ready is sent right after creation. The game starts only when the player's CLIENT_START
		// reaches LocalCellPlayer.OnMessage.
		_cellGame.Ready();
	}

	public void OnDisconnect()
	{
		Close();
	}

	public void Close()
	{
		// ViLocalPipe.Instance is the same object LocalReplay uses, so closing here also
		// disconnects replay.
		ViLocalPipe.Instance.Reset();
		ViLocalPipe.Instance.Connected = false;
	}

	public bool IsConnected()
	{
		return ViLocalPipe.Instance.Connected;
	}
	
	private void Receive()
	{
		if(!IsConnected())
		{
			return;
		}
		
		ViIStream IS;
		ViNet net = _net;
		while(net.GetIStream(out IS))
		{
			OnMessage(IS);
		}
	}

	private void OnMessage(ViIStream IS)
	{
		Byte indentify;
		IS.Read(out indentify);
		UInt16 funcID;
		IS.Read(out funcID);
		UInt64 entityTypes;
		IS.Read(out entityTypes);

		// The game ID is checked first, so an ID equal to both is routed to the game. IDs matching
		// neither are dropped.
		if (entityTypes == LocalCellGame.EntityID)
		{
			 _cellGame.OnMessage(funcID, IS);
		}
		else if(entityTypes == LocalCellPlayer.EntityID)
		{
			_cellPlayer.OnMessage(funcID, IS);
		}
	}

	public void Update()
	{
		if(!IsConnected())
		{
			return;
		}

		_net.UpdatePacket();
	}
}
