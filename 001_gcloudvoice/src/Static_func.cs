/*
 * Static helpers take an account through login, role creation, party matching, readiness, hero
 * selection and leaving the game. Each helper forwards to a singleton through an invoker or
 * manager. Login falls back to saved preferences, role names are built from the machine name, and
 * the hero is picked at random from a cached ID list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Static_func
{
    /// <summary>
    /// Each constant is 60 times the one before, giving 1000, 60000 and 3600000.
    /// </summary>
    public static int Time_Miao = 1000;
    public static int Time_Fen = 60 * Time_Miao;
    public static int Time_XiaoShi = 60 * Time_Fen;
    
    /// <summary>
    /// An empty name or a negative server ID is replaced by the value saved under PlayerName or
    /// ServerId, so ("", 3) logs in with the saved name on server 3.
    /// </summary>
    public static void LoginFunc(string accountName, int serverID)
    {
        if (string.IsNullOrEmpty(accountName))
        {
            accountName = PlayerPrefs.GetString("PlayerName");
        }
        if (serverID < 0)
        {
            serverID = PlayerPrefs.GetInt("ServerId");
        }
        string loginParams = "?userName=" + accountName + "&serverId=" + serverID + "&isAdult=1";
        // The net manager is initialised for the chosen server before the login query is sent.
        NetManager.Instance.Init(serverID);
        NetManager.Instance.LoginToBase(loginParams);
        ViDebuger.Notice("LoginFunc" + loginParams + ", serverID:" + serverID);

    }

    public static void inputName()
    {
        CreateRoleProperty roleInfo = new CreateRoleProperty();
        string machineName = System.Environment.MachineName;
        // Only the last four characters are kept, so MACHINE-AB12 becomes AB12; a number from 1000
        // to 9998 is then appended, giving a name such as AB124521.
        if (machineName.Length > 4) machineName = machineName.Substring(machineName.Length - 4, 4);
        roleInfo.NameAlias = machineName + Random.Range(1000, 9999);
        ViDebuger.Notice("inputName:: " + roleInfo.NameAlias);
        AccountCenterInvoker.CreateRole(Account.Instance, roleInfo);
    }

    public static void StartPartyMatchMatching()
    {
        PlayerCenterInvoker.StartPartyMatchMatching(Player.Instance);
    }

    public static void SetMatchStateTrue()
    {
        PlayerCenterInvoker.SetMatchMemberState(Player.Instance, GameRoom.Instance.Property.GameID, 1);
    }

    public static void ReadyGame()
    {
        CellPlayerCellInvoker.ReadyGame(CellPlayer.Instance);
    }


    /// <summary>
    /// Filled on the first SelectHero call with the HeroFKey of each hero row whose ID is not zero,
    /// then reused on later calls.
    /// </summary>
    private static List<int> idList = new List<int>();
    public static void SelectHero()
    {
        if (Static_func.idList.Count == 0)
        {
            for (int i = 0; i < ViSealedDB<HeroStruct>.Array.Count; ++i)
            {
                HeroStruct value = ViSealedDB<HeroStruct>.Array[i];
                if (value.ID == 0)
                    continue;

                idList.Add((int)value.HeroFKey);
            }
        }
        int randomHeroIndex = idList[GetRandomInt32(idList.Count)];
        CellPlayerCellInvoker.SelectHero(CellPlayer.Instance, (uint)randomHeroIndex);
    }

    public static  void ReturnToHall()
    {
        ViewControllerManager.ExitGame();
    }

    
    /// <summary>
    /// Returns a value in [0, maxInt) from a generator seeded with the current time's millisecond.
    /// </summary>
    static int GetRandomInt32(int maxInt = int.MaxValue)
    {
        System.Random random = new System.Random(System.DateTime.Now.Millisecond);
        return random.Next(maxInt);
    }

    static int GetRandomInt32(int minValue, int maxValue)
    {
        System.Random random = new System.Random(System.DateTime.Now.Millisecond);
        return random.Next(minValue, maxValue);
    }

    public static void DebugPrintLog(string logStr)
    {
    }

    public static void PrintLog(string logStr, ViLogLevel logLevel)
    {
    }
}
