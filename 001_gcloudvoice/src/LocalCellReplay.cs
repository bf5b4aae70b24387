/*
 * Plays back a recorded game through the LocalCellGame send path. After the header, the shared
 * stream holds packets, each a UInt32 frame number, an Int32 length and that many bytes, followed
 * by a tail of _tailLength bytes. Each tick first checks for the end. It then loads the next
 * recorded packet once the frame counter has caught up with the last one, and advances the frame.
 * Frames before the packet's frame send GAME_SYNC, and the packet's own frame sends SYNC_INPUT
 * with its bytes. The playback time display is updated as it goes. SetSpeed rescales both the tick
 * interval and the animation speed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LocalCellReplay : LocalCellGame
{
	private ViIStream _IS;
	private Int32 _tailLength;
	private UInt32 _allFrameNum;
	private UInt32 _nextFrameNum;

	public LocalCellReplay(ViNet net, ViIStream IS, Int32 tailLength, UInt32 allFrameNum)
		:base(net)
	{
		_IS = IS;
		_tailLength = tailLength;
		_allFrameNum = allFrameNum;
	}

	//1000 表示1x
	public void SetSpeed(Int32 rate)
	{
		// The rate is in thousandths. For rate 2000, the scale is 2.0 and _frameDelta =
		// 60*1000/2000 = 30, so ticks come twice as often. For rate 250, the span is 240.
		float scale = rate / 1000.0f;
		EntityManage.Instance.SetDefaultAnimSpeed(scale);
		_frameDelta = _normalFrameDelta * 1000 / rate;
		SetTick();
	}

	private float GetTime(UInt32 frameNum)
	{
		// Time comes from _normalFrameDelta, not _frameDelta, so the displayed position does not
		// change with playback speed.
		return (float)frameNum * ViInt.Convert(_normalFrameDelta);
	}


	/// <summary>
	/// Unwraps the received property values into plain SpaceMemberProperty objects and writes the
	/// same field order as LocalCellGame.PropertyToOS. Both therefore produce the same layout.
	/// </summary>
	public static void PropertyToOS(CellGameReceiveProperty property, ViOStream OS)
	{
		ViSerializer<UInt64>.Append(OS, property.GameID.Value);
		ViSerializer<UInt32>.Append(OS, property.SpaceID.Value);
		ViSerializer<Int16>.Append(OS, property.SpaceLevel.Value);
		ViSerializer<UInt16>.Append(OS, property.MatchFactionCount.Value);
		ViSerializer<UInt16>.Append(OS, property.MatchMemberCount.Value);
		ViSerializer<Int64>.Append(OS, property.StartTime.Value);
		ViSerializer<Int64>.Append(OS, property.EndTime.Value);
		ViSerializer<byte>.Append(OS, property.State.Value);
		List<SpaceMemberProperty> spaceMemberProperty = new List<SpaceMemberProperty>();
		Int32 count = property.SpaceMemberList.Count;
		for(int i = 0; i < count; ++i)
		{
			ReceiveDataSpaceMemberProperty rdProperty = property.SpaceMemberList[i].Property;

			SpaceMemberProperty tmpPlayerProperty = new SpaceMemberProperty();
			tmpPlayerProperty.CellPlayerID = (UInt64)rdProperty.CellPlayerID;
			tmpPlayerProperty.ClientSpaceCompleted = (byte)rdProperty.ClientSpaceCompleted;
			tmpPlayerProperty.ClientState = (byte)rdProperty.ClientState;
			tmpPlayerProperty.FightPower = (Int32)rdProperty.FightPower;
			tmpPlayerProperty.HeroID = (UInt64)rdProperty.HeroID;
			tmpPlayerProperty.Identification = (PlayerIdentificationProperty)rdProperty.Identification;
			tmpPlayerProperty.Level = (Int16)rdProperty.Level;
			tmpPlayerProperty.PartyID = (UInt64)rdProperty.PartyID;
			tmpPlayerProperty.LoadProgress100 = (sbyte)rdProperty.LoadProgress100;

			spaceMemberProperty.Add(tmpPlayerProperty);
		}
		ViSerializer<SpaceMemberProperty>.Append(OS, spaceMemberProperty);
	}
	
	public void Create(ViOStream OS)
	{
		UInt32 spaceID = 0;
		UInt16 funcID = (UInt16)GameNetMessageDef.CREATE_GAME;
		
		_entityID = EntityIDMaker.Generate(SYVELIOEntityType.SYVELIOEntityTypeGame, 0, 1);
		
		_net.ResetSendStream();
		_net.OS.Append(spaceID);
		_net.OS.Append(funcID);
		_net.OS.Append(_entityID);
		_net.OS.Append(_entityPackID);
		// The header bytes read from the replay file are forwarded as they are, in place of
		// serialized properties.
		_net.OS.Append(OS.Cache, 0, OS.Length);
		_net.Update();
	}
	
	override protected void SetTick()
	{
		_lodTickNode.SetSpan(_frameDelta);
		_lodTickNode.Attach(new LodTickNodeInterface.Callback(OnTick));
	}

	override protected void OnTick(Int32 time)
	{
		// The end check runs before reading, so the tick after the last frame is sent calls End
		// instead of advancing.
		if (IsEnd())
		{
			End();
			return;
		}

		// When ReadPacket rejects a packet, the frame counter does not advance and nothing is sent
		// this tick.
		if (!ReadPacket())
		{
			return;
		}

		++_frameNum;
		
		UInt32 spaceID = 0;
		// For example, with the counter at 4 and the next packet recorded for frame 7, successive
		// ticks send GAME_SYNC for 5 and 6, then SYNC_INPUT for 7. The tick after that reads the
		// following packet.
		if(_frameNum < _nextFrameNum)
		{
			UInt16 funcID = (UInt16)GameNetMessageDef.GAME_SYNC;		
			_net.ResetSendStream();
			_net.OS.Append(spaceID);
			_net.OS.Append(funcID);
			_net.OS.Append(_entityPackID);
			_net.OS.Append(_frameNum);
			_net.Update();
			ViewControllerManager.ViewGameManager.SetVedioTime(GetTime(_frameNum), GetTime(_allFrameNum));
		}
		else if(_frameNum == _nextFrameNum)
		{
			UInt16 funcID = (UInt16)GameNetMessageDef.SYNC_INPUT;		
			_net.ResetSendStream();
			_net.OS.Append(spaceID);
			_net.OS.Append(funcID);
			_net.OS.Append(_entityPackID);
			_net.OS.Append(_frameNum);
			_net.OS.Append(_packetOS);
			_net.Update();
			_packetOS.Reset();

			ViewControllerManager.ViewGameManager.SetVedioTime(GetTime(_frameNum), GetTime(_allFrameNum));
		}
		else
		{
		}
	}

	private bool IsEnd()
	{
		return (_frameNum == _allFrameNum);
	}

	private bool ReadPacket()
	{
		// No read happens while frames before the loaded packet are still being stepped through.
		if(_frameNum < _nextFrameNum)
		{
			return true;
		}

		// When only the tail is left there are no more packets, so the target becomes the last
		// frame. With the last packet at 90 and 100 frames in all, frames 91–99 send GAME_SYNC and
		// frame 100 sends an empty SYNC_INPUT. The next tick then ends.
		if (_IS.RemainLength == _tailLength)
		{ 
			_nextFrameNum = _allFrameNum;
			return true;
		}
		
		_IS.Read(out _nextFrameNum);
		Int32 length;
		_IS.Read(out length);
		
		// The frame number and length have already been consumed when an oversized length is
		// rejected, but the payload has not been read.
		if(length > LocalReplay.REPLAY_PACKET_MAX)
		{
			return false;
		}
		
		Byte[] buf = new byte[length];
		_IS.Read(ref buf, length);
		// The packet bytes go into the inherited queue, which OnTick sends and clears at the
		// packet's frame.
		_packetOS.Append(buf, 0, length);
		return true;
	}
}
