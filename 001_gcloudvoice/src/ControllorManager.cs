/// <summary>
/// 控制对象管理
/// </summary>
public class ControllorManager
{
    /// <summary>
    /// One shared instance created when the type loads; the public constructor still allows more.
    /// </summary>
    static ControllorManager _instance = new ControllorManager();
    static public ControllorManager Instance { get { return _instance; } }

    CodePlatform _codePlatform;

    /// <summary>
    /// Client mode holds only after SetCodePlatform was given Client; until then the field keeps
    /// the enum's default value.
    /// </summary>
    public bool IsClient
    {
        get { return _codePlatform == CodePlatform.Client; }
    }

    public ControllorManager()
    {
    }

    /// <summary>
    /// Must be called before any Create method, since each branches on IsClient.
    /// </summary>
    public void SetCodePlatform(CodePlatform codePlatform)
    {
        _codePlatform = codePlatform;
    }

    /// <summary>
    /// Client gets a visual controller and every other platform a logic one.
    /// </summary>
    public EntityControllor CreateEntityControllor()
    {
        EntityControllor entityControllor=null;
        if (IsClient)
        {
            entityControllor = new VisualEntityControllor();
        }
        else
        {
            entityControllor = new LogicEntityControllor();
        }

        return entityControllor;
    }

    public SpaceControllor CreateSpaceControllor(int SpaceId)
    {
        SpaceControllor spaceControllor = null;
        if (IsClient)
        {
            // 创建可视化对象
            switch (SpaceId)
            {
                case 1:
                case 2:
                    {
                        spaceControllor = new VisualSpaceControllor();
                        break;
                    }
                case 800:
                    {
                        spaceControllor = new AmateurBaseTutorialSpaceControllor();
                        break;
                    }
                case 801:
                    {
                        spaceControllor = new AmateurPVPTutorialSpaceControllor();
                        break;
                    }
                case 802:
                    {
                        spaceControllor = new AmateurSeniorTutorialSpaceControllor();
                        break;
                    }
                case 803:
                    {
                        spaceControllor = new AmateurJungleTutorialSpaceControllor();
                        break;
                    }
                default:
                    spaceControllor = new VisualSpaceControllor();
                    break;
            }
        }
        else
        {
            spaceControllor = new LogicSpaceControllor();
        }

        return spaceControllor;
    }

    public SpaceControllor CreateBaseTutorialSpaceController()
    {
        return null;
    }

    public SpaceControllor CreatePVPTutorialSpaceController()
    {
        return null;
    }

    /// <summary>
    /// Client gets a visual express controller, everything else a logic one.
    /// </summary>
    public ExpressControllor CreateExpressControllor()
    {
        ExpressControllor expressControllor = null;
        if (IsClient)
        {
            expressControllor = new VisualExpressControllor();
        }
        else
        {
            expressControllor = new LogicExpressControllor();
        }

        return expressControllor;
    }
}
