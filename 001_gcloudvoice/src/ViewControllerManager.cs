/// <summary>
/// Static entry point that moves the client between login, hall and game screens by starting and
/// ending four view controller managers: global, login, hall and game. Each transition ends the
/// managers that no longer apply and enters the next one, and ExitGame destroys the game space and
/// then reuses EnterHall. Start and End set up and tear down all four, and the bot controller is
/// created at most once and cleared by EndBotController.
/// </summary>
public class ViewControllerManager
{
    public static GlobalViewControllerManager ViewGlobalManager = new GlobalViewControllerManager();
    public static LoginViewControllerManager ViewLoginManager = new LoginViewControllerManager();
    public static HallViewControllerManager ViewHallManager = new HallViewControllerManager();
    public static GameViewControllerManager ViewGameManager = new GameViewControllerManager();
    public static bool nographics = false;

    public static void EnterLogin()
    {
        ViewGlobalManager.CloseLoading();
        ViewLoginManager.OpenLogin();
    }

    public static void ReturnLogin()
    {
        ViewLoginManager.OpenLogin();
        // Login is opened before the game and hall managers are ended.
        ViewGameManager.End();
        ViewHallManager.End();
    }

    public static void EnterHall()
    {
        // Hall quality and the main background are set before the other managers end and the hall
        // opens.
        GameQuality.UpdateSaloonQuailty();
        GlobalGameObject.Instance.SetMainBGActive(true);

        ViewLoginManager.End();
        ViewGameManager.End();

        ViewHallManager.EnterHall();
    }

    public static void EnterGame()
    {
        ViewHallManager.End();  //这个必须要先进入游戏

        ViewGameManager.EnterSelectHero();
    }

    public static void ExitGame()
    {
        // The space is destroyed before returning to the hall, and the robot state flags for game
        // end and fighting are removed afterwards.
        GameClient.Instance.DestroySpace();
        EnterHall();

        ClientRobotStateManager.DelState(ClientRobotStateManager.State_GameEnd);
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_InFighting);
    }

    public static void Start()
    {
        ViewGlobalManager.Start();
        ViewLoginManager.Start();
        ViewHallManager.Start();
        ViewGameManager.Start();

        //判断是否是无渲染模式
        nographics = HasCommand("-nographics");

        //判断是否是机器人无渲染模式
        if (HasCommand("-bot"))
        {
            StartBotController();
        }
    }

    public static void End()
    {
        ViewGlobalManager.End();
        ViewLoginManager.End();
        ViewHallManager.End();
        ViewGameManager.End();

        nographics = false;
    }

    public static BotController botController;
    public static void StartBotController()
    {
        // Creating and activating only when none exists means repeated calls keep a single
        // controller.
        if (botController == null)
        {
            botController = new BotController();
            botController.Active();
        }
    }

    public static void EndBotController()
    {
        if (botController != null)
        {
            botController.DeActive();
            botController = null;
        }
    }

    public static bool HasCommand(string commandStr)
    {
        return false;
    }
}
