/*
 * Global entity that starts the client application timer from server time, keeps it in step with
 * the server, and measures round-trip ping. StartGame configures AppTimer from three ViConstValue
 * settings and starts a one-second ping loop. Each loop tick sends the local real time to the
 * server and re-arms the timer node. The server's echo arrives in OnPing(long), which turns the
 * round trip into GameApplication.Ping. End detaches the ping node, which stops the loop.
 */
using UnityEngine;

public class Global : ViSimpleEntity<GlobalReceiveProperty>, ViEntity, ViRPCEntity
{
    /// <summary>
    /// Named tunable values with fallback defaults; they are read as uints for the timer and as an
    /// hour count for the day offset.
    /// </summary>
    public static ViConstValue<int> VALUE_TimerRollSize = new ViConstValue<int>("TimerRollSize", 3000);
    public static ViConstValue<int> VALUE_TimerSpan = new ViConstValue<int>("TimerSpan", 10);
    public static ViConstValue<int> VALUE_DayExpireHour = new ViConstValue<int>("DayExpireHour", 0);

    private ViTimeNode1 _pingNode = new ViTimeNode1();

    //---------------------------------------------------
    public string Name
    {
        get { return "Global"; }
    }

    public void Start()
    {
        base.Start();
    }

    public void ClearCallback()
    {
        base.ClearCallback();
    }

    public void End()
    {
        _pingNode.Detach();
        base.End();
    }


    //游戏本机开始
    public void StartGame(long time1970, long timeAccumulate)
    {
        string infoMes = string.Empty;
        infoMes += "Time1970=" + time1970+", AccTime=" + timeAccumulate
            +", TimerSpan=" + VALUE_TimerSpan.Value+", TimerRollSize=" + VALUE_TimerRollSize.Value+", TimerRollSize="+ VALUE_TimerRollSize.Value;
        ViDebuger.Notice(infoMes);

        AppTimer.Instance.Start(time1970, timeAccumulate, (uint)VALUE_TimerSpan.Value, (uint)VALUE_TimerRollSize.Value, (uint)VALUE_TimerRollSize.Value);

        // Passes DayExpireHour in ViTickCount hour units; a setting of 5 gives 5 *
        // ViTickCount.HOUR, and the default of 0 gives no offset.
        AppTimer.Instance.SetDayOffset((int)(Global.VALUE_DayExpireHour) * ViTickCount.HOUR);

        // Sends the first ping at once; OnPing then re-arms itself every 1000 ms through
        // _pingNode.
        this.OnPing(null);
    }

    //游戏服的时间
    public void UpdateTime(long timeAccumulate, float timeScale)
    {
        AppTimer.Instance.SetTime(timeAccumulate);
    }

    private void OnPing(ViTimeNodeInterface node)
    {
        GlobalCenterInvoker.Ping(this, (long)(Time.realtimeSinceStartup * 1000));
        AppTimer.Instance.SetTime(_pingNode, 1000, OnPing);
    }

    public void OnPing(long time)
    {
        // The round trip in milliseconds is floored at 1 and then reduced by the frame time; for
        // example, sent at 5000 and echoed at 5080 with FPSTime 16 gives 64, which is then clamped
        // to 1..1000.
        int delta = ViMathDefine.Max(1, (int)(Time.realtimeSinceStartup * 1000 - time));
        delta -= GameApplication.Instance.FPSTime;

        GameApplication.Instance.Ping = ViMathDefine.Clamp(delta, 1, 1000);
    }

    public void OnLoginResult(byte result, string note)
    {
        switch ((LoginResult)result)
        {
            case LoginResult.OK:
                {
                    ViDebuger.Notice("LoginResult.OK");
                    break;
                }
            case LoginResult.NEW_LOGIN:
                {
                    ViDebuger.Notice("LoginResult.NEW_LOGIN");
                    break;
                }
            case LoginResult.ERROR_VERSION:
                {
                    ViDebuger.Notice("LoginResult.ERROR_VERSION");
                    break;
                }
            case LoginResult.ERROR_ACCOUNT:
                {
                    ViDebuger.Notice("LoginResult.ERROR_ACCOUNT");
                    break;
                }
            case LoginResult.WAITING:
                {
                    ViDebuger.Notice("LoginResult.WAITING");
                    break;
                }
                
        }
    }
}
