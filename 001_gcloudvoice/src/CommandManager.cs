/*
 * Keeps a static table of console command handlers keyed by lowercase name and dispatches typed
 * command lines to them. Start must run before Exec to fill the table, and calling Start a second
 * time without End throws, because Dictionary.Add rejects duplicate keys. End empties the table.
 * Exec splits a line on spaces into a function name and its parameters. Names starting with '.' or
 * '/' go to entity command invokers, tried in the order Account, Player, GameRecord, CellPlayer.
 * All other names are lowercased and looked up in the table.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 命令管理
/// </summary>
public class CommandManager
{
    public static ViFomatString ExecFormat = new ViFomatString("Exec function:# params:# result:#");
	public static ViFomatString ExecptionFormat = new ViFomatString("Exec function:# message:#");

    /// <summary>
    /// Maps each lowercase command name to one handler instance that is created in Start and
    /// reused, so fields inside a handler, such as a toggle flag, persist between calls.
    /// </summary>
    private static Dictionary<string, CommandHandle> _handles = new Dictionary<string, CommandHandle>();

    public static void Start()
    {
        _handles.Add("logunit", new LogGameUnitCommandHandle());
		_handles.Add("modifyproperty", new ModifyPropertyCommandHandle());
		_handles.Add("setproperty", new SetPropertyCommandHandle());
		_handles.Add("getproperty", new GetPropertyCommandHandle());
		_handles.Add("setyaw", new SetYawCommandHandle());
		_handles.Add("setrotate", new SetRotateCommandHandle());
		_handles.Add("setposition", new SetPositionCommandHandle());
		_handles.Add("addstate", new AddStateCommandHandle());
		_handles.Add("delstate", new DelStateCommandHandle());
		_handles.Add("addstateex", new AddStateExCommandHandle());
		_handles.Add("delstateex", new DelStateExCommandHandle());
		_handles.Add("revive", new ReviveCommandHandle());
		_handles.Add("suicide", new SuicideCommandHandle());
		_handles.Add("charge", new ChargeCommandHandle());
		_handles.Add("createentity", new CreateEntityCommandHandle());
		_handles.Add("deleteentity", new DeleteEntityCommandHandle());
		_handles.Add("setplayer", new SetPlayerCommandHandle());
		_handles.Add("pause", new PauseCommandHandle());
		_handles.Add("continue", new ContinueCommandHandle());
		_handles.Add("playanim", new PlayAnimCommandHandle());
		_handles.Add("playcontinue", new PlayContinueAttackAnimCommandHandle());
		_handles.Add("stopanim", new StopAnimCommandHandle());

		_handles.Add("hs", new HideSceneCommandHandle());
		_handles.Add("hl", new HideLodCommandHandle());
		_handles.Add("cs", new CameraCommandHandle());
		_handles.Add("hidescene", new HideAllSceneCommandHandle());

		_handles.Add("em", new EnterMap ());
		_handles.Add("hideplayer", new HideEntity ());
		
		_handles.Add("addgold", new AddGold ());
		
		_handles.Add("showlocalpos", new DebugLogicGameObject ());

		_handles.Add("setcameradistance", new SetCameraDistanceCommandHandle());
		_handles.Add("setcamerarotate", new SetCameraRotateCommandHandle());
		_handles.Add("createlocalreplay", new CreateLocalReplayCommandHandle ());

		_handles.Add("createlocalgame", new CreateLocalGameCommandHandle());
		_handles.Add("pauselocalgame", new PauseLocalGameCommandHandle());
		_handles.Add("continuelocalgame", new ContinueLocalGameCommandHandle());
		_handles.Add("operatewin", new OperateWinCommandHandle());
		_handles.Add("rolehint", new RoleHintCommandHandle());
		_handles.Add("mainui", new MainUICommandHandle());
		_handles.Add("cameff", new CameraEffectHandle());
		_handles.Add("createai",new CreateAIEntityCommandHandle());
        _handles.Add("sendmsg", new SendMessageHandle());

        _handles.Add("wudi",new PlayerInvincibleHandle());
        _handles.Add("atkbtn",new AttackButtonHandle());
        _handles.Add("fightui",new FightUIHandle());
        _handles.Add("exitgame",new ExitGameHandle());
        _handles.Add("navadd",new NavigatorAddBlockHandle());
        _handles.Add("navdel",new NavigatorDelBlockHandle());
        _handles.Add("guinewbie",new TestAmateurOnGUIHandle());
        _handles.Add("bot", new RobotHandle());
        _handles.Add("addblock", new AddBlockGameObject());
        _handles.Add("delblock", new DelBlockGameObject() );
        _handles.Add("showblock", new ShowNavigator());
        _handles.Add("useai", new UseAI());
        _handles.Add("profile", new ShowProfileCommandHandle());
        _handles.Add("frame", new FrameRateCommandHandle());
        _handles.Add("web", new WebViewCommandHandle());
        _handles.Add("closedebug", new DebugViewCommandHandle());
        _handles.Add("raknettest", new UDPTestCommandHandle());
        _handles.Add("battery", new GetBatteryHandle());
        _handles.Add("purchase",new ShowPurchaseHandle());
        _handles.Add("gc", new GCCommandHandle());
    }

    public static void End()
    {
        _handles.Clear();
    }

	/// <summary>
	/// Joins every element after the first, each with a leading space: {"a","b","c"} gives " b c",
	/// and an array of one or zero elements gives an empty string.
	/// </summary>
	public static string GetParamString(string[] paramList)
	{
		string temp = string.Empty;
		for(int i = 0;i<paramList.Length;i++)
		{
			if(i == 0)continue;
			temp += " "+paramList[i];
		}
		return temp;
	}
	
	/// <summary>
	/// Returns the handler stored under the exact key, or null. Exec lowercases the name before
	/// calling this, because the keys are lowercase.
	/// </summary>
	public static CommandHandle GetCommandHandle(string func)
	{
		CommandHandle command_handle = null;
		if(_handles.TryGetValue(func,out command_handle))
		{
			return command_handle;
		}
		return null;
	}
    
    /// <summary>
    /// Splits on single spaces, so "setyaw  90" with two spaces gives the parameters {"", "90"}.
    /// The first token becomes func and the rest are copied into a new array.
    /// </summary>
    public static void Parse(string command, ref string func, ref string[] paramList)
	{
        string[] array = command.Split(' '); 
        if(array.Length <= 0)
        {
            return ;
        }
        func = array[0];

        // A command with no spaces, such as "pause", gets an empty, non-null parameter array.
        paramList = new string[array.Length - 1];
        System.Array.Copy(array, 1, paramList, 0, array.Length - 1);
    }
	
	public static bool Exec(string command)
	{
		if(string.IsNullOrEmpty(command))
		{
			return false;
		}
		string func = string.Empty;
		string[] paramList = null;
		Parse(command, ref func, ref paramList);
		// These names skip the handler table and are passed to the invokers with the leading '.'
		// or '/' kept. The first invoker that reports success ends the search, and false is
		// returned if none succeeds.
		if(func.StartsWith(".") || func.StartsWith("/"))
		{
			List<string> list = new List<string>();
			for (uint i = 0; i < paramList.Length; ++i) {
				list.Add(paramList[i]);
			}

			if (ViEntityCommandInvoker.Exec(Account.Instance, func, list)) {
				ViDebuger.Info("Account.OnGMExec(" + func + ")");
			}
			else if (ViEntityCommandInvoker.Exec(Player.Instance, func, list)) {
				ViDebuger.Info("Player.OnGMExec(" + func + ")");
			}
			else if (ViEntityCommandInvoker.Exec(GameRecord.Instance, func, list)) {
				ViDebuger.Info("GameRecord.OnGMExec(" + func + ")");
			}
			else if (ViEntityCommandInvoker.Exec(CellPlayer.Instance, func, list)) {
				ViDebuger.Info("CellPlayer.OnGMExec(" + func + ")");
			} else {
				return false;
			}
			return true;
		}
		// Lowercasing makes "SetYaw 90" reach the same handler as "setyaw 90", while the
		// parameters keep their case.
		CommandHandle handle = GetCommandHandle(func.ToLower());
		if(handle != null)
		{
			// Many handlers index parameters without checking the length, so a command that is too
			// short throws out of Exec instead of returning false.
			handle.Exec(paramList);
			return true;
		}
		return false;
    }       
}
