/*
 * Drives a locally simulated game over a ViNet. Create sends CREATE_GAME with a newly generated
 * game entity ID and the serialized properties. Ready, Start, Pause, Continue and End each send a
 * message headed by space 0, the function ID and _entityPackID. Start zeroes the frame counter and
 * attaches a tick at _frameDelta. On each tick the frame number advances and one of two messages
 * goes out: GAME_SYNC when no input is queued, or SYNC_INPUT carrying the inputs that AddMessage
 * queued since the last tick. Pause and End detach the tick.
 */
using System;
using UnityEngine;

public class LocalCellGame
{
	protected ViNet _net;
	protected ViOStream _packetOS;
	protected UInt32 _frameNum;
	protected AppLodTickNode _lodTickNode;
	/// <summary>
	/// The game sends with pack ID 2; LocalCellPlayer uses 1.
	/// </summary>
	protected UInt32 _entityPackID = 2;
	/// <summary>
	/// _frameDelta is the current tick span. _normalFrameDelta stays at the 1x value, so a subclass
	/// can change speed by rescaling from it.
	/// </summary>
	protected Int32 _frameDelta = 60;
	protected Int32 _normalFrameDelta = 60;

	public LocalCellGame(ViNet net)
	{
		_net = net;
		_packetOS = new ViOStream();
		_lodTickNode = new AppLodTickNode();
	}
	
	/// <summary>
	/// This field is static, so every instance shares it, LocalCellReplay included. Whichever
	/// Create ran last sets the ID that LocalServer routes game messages by.
	/// </summary>
	static protected UInt64 _entityID = 0;
	static public UInt64 EntityID { get { return _entityID; } }
	
	public void Destroy()
	{
		_net = null;
		_lodTickNode.Detach();
	}

	static public void PropertyToOS(CellGameProperty property, ViOStream OS)
	{
		// The append order here is the wire layout; the reader must take the fields back in
		// exactly this order.
		ViSerializer<UInt64>.Append(OS, property.GameID);
		ViSerializer<UInt32>.Append(OS, property.SpaceID);
		ViSerializer<Int16>.Append(OS, property.SpaceLevel);
		ViSerializer<UInt16>.Append(OS, property.MatchFactionCount);
		ViSerializer<UInt16>.Append(OS, property.MatchMemberCount);
		ViSerializer<Int64>.Append(OS, property.StartTime);
		ViSerializer<Int64>.Append(OS, property.EndTime);
		ViSerializer<byte>.Append(OS, property.State);
		ViSerializer<SpaceMemberProperty>.Append(OS, property.SpaceMemberList);
	}
	
	public void Create(CellGameProperty property)
	{
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.CREATE_GAME;
		
		_entityID = EntityIDMaker.Generate(SYVELIOEntityType.SYVELIOEntityTypeGame, 0, 1);
		
		// Every send follows the same steps: reset the send stream, write spaceID and then funcID,
		// write the body, and Update to hand the buffer to the net.
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityID);
		_net.OS.Append(_entityPackID);
		PropertyToOS(property, _net.OS);
		_net.Update();
	}

	public void Ready()
	{
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.GAME_READY;
		
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityPackID);
		_net.Update();
	}
	
	public void Start()
	{
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.GAME_START;
		UInt32 frameNum = 0;

		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityPackID);
		_net.OS.Append(frameNum);
		_net.Update();

		_frameNum = 0;
		SetTick();
	}

	public void Continue()
	{
		// Continue runs one tick right away, before the tick is reattached and before
		// GAME_CONTINUE goes out. For example, paused at frame 10, it first sends frame 11 (with
		// any inputs queued during the pause) and only then the continue message.
		OnTick(0);
		SetTick();
		
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.GAME_CONTINUE;
		
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityPackID);
		_net.Update();
	}

	public void Pause()
	{
		_lodTickNode.Detach();
		
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.GAME_PAUSE;

		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityPackID);
		_net.Update();
	}

	public void End()
	{
		_lodTickNode.Detach();

		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.GAME_END;
		
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityPackID);
		_net.Update();
	}
	
	public void AddMessage(UInt16 funcID, ViIStream IS)
	{
		UInt16 from = 0;
		// Each queued input is written as funcID cut to one byte, then a UInt16 sender of 0, then
		// the unread rest of IS from IS.Current onward.
		_packetOS.Append((byte)funcID);
		_packetOS.Append(from);
		_packetOS.Append(IS.Buffer, IS.Current, IS.RemainLength);
	}

	virtual protected void SetTick()
	{
		_lodTickNode.SetSpan(_frameDelta);
		_lodTickNode.Attach(new LodTickNodeInterface.Callback(OnTick));
	}

	virtual protected void OnTick(Int32 time)
	{
		++_frameNum;
		UInt32 spaceID = 0;

		// An empty queue sends a bare GAME_SYNC with the frame number. Otherwise the whole queued
		// batch is attached as SYNC_INPUT.
		if(_packetOS.Length == 0)
		{
			UInt16 funcID = (UInt16)GameNetMessageDef.GAME_SYNC;		
			_net.ResetSendStream();
			_net.OS.Append(spaceID);
			_net.OS.Append(funcID);
			_net.OS.Append(_entityPackID);
			_net.OS.Append(_frameNum);
			_net.Update();
		}
		else
		{
			UInt16 funcID = (UInt16)GameNetMessageDef.SYNC_INPUT;		
			_net.ResetSendStream();
			_net.OS.Append(spaceID);
			_net.OS.Append(funcID);
			_net.OS.Append(_entityPackID);
			_net.OS.Append(_frameNum);
			_net.OS.Append(_packetOS);
			_net.Update();
			// The queue is cleared only after sending, so inputs added before the next tick go
			// into the next frame.
			_packetOS.Reset();
		}
	}

	/// <summary>
	/// Messages addressed to the game entity are accepted and ignored.
	/// </summary>
	public void OnMessage(UInt16 funcID, ViIStream IS)
	{
	}
}
