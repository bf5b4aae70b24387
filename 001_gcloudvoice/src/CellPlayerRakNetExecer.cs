/*
 * Decodes incoming game messages for one player and applies them to that player's unit. OnHandle
 * first reads a UInt16 player index and looks up the hero; if there is none, it returns without
 * reading further. Otherwise it dispatches on funcID to a handler that reads the rest of the
 * payload in order and calls the unit's network-side method. The sync, start, end, continue and
 * pause handlers are empty and read nothing. OnPing is a separate entry: it reads an Int64 client
 * time and passes it to CellPlayer when an instance exists.
 */
using System;
using UnityEngine;

public class CellPlayerRakNetExecer
{
	public CellPlayerRakNetExecer()
	{

	}

	public static void OnHandle(UInt16 funcID, ViIStream IS)
	{
		UInt16 playerIdx;
		IS.Read(out playerIdx);

		// The wire index is zero-based and GetHero is called one higher, so playerIdx 0 looks up
		// hero 1.
		GameUnit player = EntityManage.Instance.GetHero(playerIdx + 1);
		if (player == null)
		{
			return;
		}
		
		// A funcID with no case here is ignored, and everything after the player index stays
		// unread.
		switch ((GameNetMessageDef)funcID)
		{
		case GameNetMessageDef.GAME_SYNC:
			OnCheckSync(IS, player);
			break;
		case GameNetMessageDef.GAME_START:
			OnGameStart(IS, player);
			break;
		case GameNetMessageDef.GAME_END:
			OnGameEnd(IS, player);
			break;
		case GameNetMessageDef.GAME_CONTINUE:
			OnGameContinue(IS, player);
			break;
		case GameNetMessageDef.GAME_PAUSE:
			OnGamePause(IS, player);
			break;
		case GameNetMessageDef.MOVETO1:
			OnMove(IS, player);
			break;
		case GameNetMessageDef.STOP_MOVE:
			OnStopMove(IS, player);
			break;
		case GameNetMessageDef.DOSPELL1:
			OnDoSpell1(IS, player);
			break;
		case GameNetMessageDef.DOSPELL2:
			OnDoSpell2(IS, player);
			break;
		case GameNetMessageDef.DOSPELL3:
			OnDoSpell3(IS, player);
			break;
		case GameNetMessageDef.DOATTACK:
			OnDoAttack(IS, player);
			break;
		case GameNetMessageDef.UPGRADE:
			OnUpgrade(IS, player);
			break;
		case GameNetMessageDef.BUYITEM:
			OnBuyItem(IS, player);
			break;
		case GameNetMessageDef.SALEITEM:
			OnSaleItem(IS, player);
			break;
		}
	}

	public static void OnPing(ViIStream IS)
	{
		Int64 clientTime = 0;
		IS.Read(out clientTime);

		if(CellPlayer.Instance != null)
		{
			CellPlayer.Instance.OnPing(clientTime);	
		}
	}

	/// <summary>
	/// These five handlers consume none of the payload.
	/// </summary>
	private static void OnCheckSync(ViIStream IS, GameUnit player)
	{
	}

	private static void OnGameStart(ViIStream IS, GameUnit player)
	{
	}
	
	private static void OnGameEnd(ViIStream IS, GameUnit player)
	{	
	}

	private static void OnGameContinue(ViIStream IS, GameUnit player)
	{	
	}

	private static void OnGamePause(ViIStream IS, GameUnit player)
	{	
	}
	
	private static void OnMove(ViIStream IS, GameUnit player)
	{
		// Every handler must read fields in the same order and with the same widths as the sender
		// wrote them; here that is a single Int16 direction.
		Int16 dir;
		IS.Read(out dir);
		player.OnMove_NetWork(dir);
	}

	private static void OnStopMove(ViIStream IS, GameUnit player)
	{
		player.OnStop_NetWork();
	}

	private static void OnDoSpell1(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		player.OnSpell_NetWork(idx);
	}
	
	private static void OnDoSpell2(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		// Layout is an Int16 index followed by an Int32 direction, the same order
		// CellPlayerRakNetInvoker.DoSpell(idx, dir) writes.
		int dir;
		IS.Read(out dir);
		player.OnSpell_NetWork(idx, dir);
	}
	
	private static void OnDoSpell3(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		// Layout is an Int16 index, then Int32 X, then Int32 Z.
		int posX;
		IS.Read(out posX);
		int posZ;
		IS.Read(out posZ);
		player.OnSpell_NetWork(idx, posX, posZ);
	}

	private static void OnDoAttack(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		player.OnAttack_NetWork(idx);
	}
	
	private static void OnUpgrade(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		player.OnUpgrade_NetWork(idx);
	}
	
	private static void OnBuyItem(ViIStream IS, GameUnit player)
	{
		// The item is read as an Int32 id. The neighbouring handlers read an Int16 index.
		int id;
		IS.Read(out id);
		player.OnBuyItem_NetWork(id);
	}
	
	private static void OnSaleItem(ViIStream IS, GameUnit player)
	{
		Int16 idx;
		IS.Read(out idx);
		player.OnSaleItem_NetWork(idx);
	}
}
