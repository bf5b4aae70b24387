/*
 * Defines the client states as shared static values, each with a name, a weight and its own
 * single-bit mask. Additions and removals go to one static ClientRobotState, which starts in
 * State_OnLoginPre. After each change the requested state and the resulting current state are
 * logged. The ViPriorityValue inside that holder decides which of the added states becomes
 * current.
 */
using System;

public class ClientRobotStateManager
{
	/// <summary>
	/// Weights never decrease in declaration order, running from 1000 to 9000, and the first two
	/// share 1000. Masks are distinct bits from 0x1 to 0x100, so no two of these states compare
	/// equal.
	/// </summary>
	public readonly static ClientStateData State_OnLoginPre		= new ClientStateData("State_OnLoginPre",				1000, 0x0000001);
	public readonly static ClientStateData State_OnInputName	= new ClientStateData("State_OnInputName",				1000, 0x0000002);
	public readonly static ClientStateData State_InHall			= new ClientStateData("State_InHall",					2000, 0x0000004);
	public readonly static ClientStateData State_StartMatch		= new ClientStateData("State_StartMatch",				3000, 0x0000008);
	public readonly static ClientStateData State_MatchReady		= new ClientStateData("State_MatchReady",				4000, 0x0000010);
	public readonly static ClientStateData State_SelectHero		= new ClientStateData("State_SelectHero",				6000, 0x0000020);
	public readonly static ClientStateData State_NeedToSelectHero = new ClientStateData("State_NeedToSelectHero",		7000, 0x0000040);
	public readonly static ClientStateData State_InFighting		= new ClientStateData("State_InFighting",				8000, 0x0000080);
	public readonly static ClientStateData State_GameEnd		= new ClientStateData("State_GameEnd",					9000, 0x0000100);
	
	public static ClientRobotState clientRobotState = new ClientRobotState();	
	public static void AddState(ClientStateData kState)
	{
		clientRobotState.AddState(kState);
		// The logged current state is read after the change, so it shows the outcome and not the
		// requested state.
		ViDebuger.Debug("ClientRobotStateManager::SetState:<"+kState.sName+">, nowState:<"+clientRobotState.CurrentState().sName+">");
	}
	
	public static void DelState(ClientStateData kState)
	{
		clientRobotState.DelState(kState);
		ViDebuger.Debug("ClientRobotStateManager::DelState:<"+kState.sName+">, nowState:<"+clientRobotState.CurrentState().sName+">");
	}
	
	public static void OnLoadScuess(string name)
	{
		if("UISelectHeroWindow".Equals(name))
		{
		}
		else if("UIMiniMapWindow".Equals(name))
		{
		}
	}
}
