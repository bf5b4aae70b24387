/*
 * Builds and sends the player's input and control messages over RakNet from static methods.
 * SetNetWork must be called before any send; until then _network is null and Send throws. Each
 * method resets the one shared _OS, appends a one-byte MessagePackRakNetDef code and then its
 * arguments in order, and sends _OS.Cache up to _OS.Length. The priority and reliability are
 * chosen per message. Because every method reuses _OS, one message must be fully built and sent
 * before another starts.
 */
using System;
using UnityEngine;

public class CellPlayerRakNetInvoker
{
	private static RakNetWork _network = null;
	/// <summary>
	/// One stream is shared by all sends. It is cleared at the start of each method, never between
	/// calls.
	/// </summary>
	private static ViOStream _OS = new ViOStream(100);
	
	public static void SetNetWork(RakNetWork network)
	{
		_network = network;
	}
	
	//time
	public static void Ping(Int64 time)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_PING);
		_OS.Append(time);
		// Ping goes out at high priority and is resent until delivered.
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.HIGH_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}
	
	//frameNum input_data time
	public static void CheckSync(UInt32 frameNum, Int64 data, Int64 time)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_SYNC);
		_OS.Append(frameNum);
		_OS.Append(data);
		_OS.Append(time);
 		// Sync reports are low priority and unreliable, so a lost one is not resent.
 		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.LOW_PRIORITY, RakNet.PacketReliability.UNRELIABLE);
	}

	//start
	public static void StartGame()
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_START);
		// Start, continue and pause carry only their code byte and are sent reliably at low
		// priority.
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.LOW_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}

	public static void ContinueGame()
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_CONTINUE);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.LOW_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}

	public static void PauseGame() 
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_PAUSE);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.LOW_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}

	//dir
	public static void MoveTo(Int16 dir)
	{
		_OS.Reset();
		byte protocol = (byte)MessagePackRakNetDef.CLIENT_INPUT_MOVE;
		_OS.Append(protocol);
		_OS.Append(dir);
		// Move is unreliable, so a dropped move is not resent. StopMove is reliable at immediate
		// priority, so the stop itself is retried until it arrives.
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.HIGH_PRIORITY, RakNet.PacketReliability.UNRELIABLE);
	}

	public static void StopMove()
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_STOP_MOVE);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}

	public static void DoSpell(Int16 idx)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_SPELL_01);
		_OS.Append(idx);
		// The spell and attack overloads use RELIABLE_ORDERED. They are delivered reliably and in
		// the order sent relative to other ordered packets.
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE_ORDERED);
	}

	public static void DoSpell(Int16 idx, Int32 dir)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_SPELL_02);
		_OS.Append(idx);
		_OS.Append(dir);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE_ORDERED);
	}

	/// <summary>
	/// The third spell form carries a target point: an Int16 index, then Int32 x, then Int32 z.
	/// </summary>
	public static void DoSpell(Int16 idx, Int32 x, Int32 z)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_SPELL_03);
		_OS.Append(idx);
		_OS.Append(x);
		_OS.Append(z);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE_ORDERED);
	}

	public static void DoAttack(UInt16 idx)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_ATTACK);
		// The attack index is a UInt16, while the spell, upgrade and sale indices are Int16.
		_OS.Append(idx);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE_ORDERED);
	}
	
	public static void Upgrade(Int16 idx)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_UPGRADE);
		_OS.Append(idx);
		// Upgrade, buy and sell are reliable but unordered, so their arrival order relative to
		// each other is not fixed.
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}

	public static void BuyItem(Int32 id)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_BUY_ITEM);
		_OS.Append(id);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}
	
	public static void SaleItem(Int16 idx)
	{
		_OS.Reset();
		_OS.Append((byte)MessagePackRakNetDef.CLIENT_INPUT_SALE_ITEM);
		_OS.Append(idx);
		_network.Send(_OS.Cache, _OS.Length, RakNet.PacketPriority.IMMEDIATE_PRIORITY, RakNet.PacketReliability.RELIABLE);
	}
}
