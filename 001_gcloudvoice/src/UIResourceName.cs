/// <summary>
/// Holds the string names the UI layer loads by: two resource folder paths, window names that each
/// view controller's Start assigns to LoadProperty.ResourceName, the atlas names
/// UIResourceController keys its atlases by, and health-bar names. The values are static readonly
/// fields rather than const, so callers read them from this class at run time instead of compiling
/// them in. Each window value matches the name of its window type, such as UISelectHeroWindow for
/// WIN_SelectHero.
/// </summary>
public class ResourcePath
{
	/// <summary>
	/// Both paths are relative and end without a separator.
	/// </summary>
	public static readonly string UI_PATH = "uiresource/prefabs";
	public static readonly string UI_EFFECT_PATH = "resources/effect/uieffect";
}

public class UIResourceName
{
	//// UIResource //////////////////////////////////////////////
	public static readonly string WIN_Guide = "UIGuideWindow";
	public static readonly string WIN_Amateur = "UIAmateurControlWindow";
	public static readonly string WIN_PersonalInfo = "UIPersonalInfoWindow";
	public static readonly string WIN_HeroRunes = "UIHeroRunesWindow";
    public static readonly string WIN_PlayGame = "UIPlayGameWindow";
    public static readonly string WIN_LeftMenu = "UILeftMenuWindow";
	public static readonly string WIN_Loading = "UILoadingWindow";
	public static readonly string WIN_LoadingTip = "UILoadingTipWindow";
	public static readonly string WIN_GameTips = "UIGameTipsWindow";
	public static readonly string WIN_Market = "UIMarketWindow";
	public static readonly string WIN_CustomMode = "UICustomModeWindow";
	public static readonly string WIN_GameGuide = "UIGameGuideWindow";
	/// <summary>
	/// Used by SociatyViewController, as WIN_SelectHero, WIN_SkillTips, WIN_SpaceItem, WIN_Setting
	/// and WIN_TopMoney are used by their controllers; changing a value changes which window
	/// resource that controller loads.
	/// </summary>
	public static readonly string WIN_Sociaty = "UISociatyWindow";
	public static readonly string WIN_GameUpdate = "UIGameUpdateWindow";
	public static readonly string WIN_InviteFriend = "UIInviteFriendWindow";
	public static readonly string WIN_HeroCollect = "UIHeroCollectWindow";
	public static readonly string WIN_HeroShow = "UIHeroShowWindow";
	public static readonly string WIN_EditItem = "UIEditItemWindow";
	public static readonly string WIN_DailySign = "UIDailySignWindow";
	public static readonly string WIN_MessageBox = "UIMessageBoxWindow";
	public static readonly string WIN_RewardBox = "UIRewardBoxWindow";
	public static readonly string WIN_MiniChat = "UIMiniChatWindow";
	public static readonly string WIN_CenterMsg = "UICenterMessageWindow";
	public static readonly string WIN_GetHero = "UIGetHeroWindow";
	public static readonly string WIN_Match = "UIMatchWindow";
	public static readonly string WIN_ModifyIcon = "UIModifyInfoWindow";
	public static readonly string WIN_DailyTask = "UIDailyTaskWindow";
	public static readonly string WIN_Email = "UIEmailWindow";
	public static readonly string WIN_GameAccount = "UIGameAccountWindow";
	public static readonly string WIN_WatchVedio = "UIWatchVedioWindow";
	public static readonly string WIN_Matching = "UIMatchingWindow";
	public static readonly string WIN_TopMoney = "UITopMoneyWindow";
	public static readonly string WIN_Web = "UIWebWindow";

	public static readonly string WIN_SelectHero = "UISelectHeroWindow";
	public static readonly string WIN_LoadGame = "UILoadGameWindow";
	public static readonly string WIN_MiniMap = "UIMiniMapWindow";
	public static readonly string WIN_OperateMove = "UIOperateMoveWindow";
	public static readonly string WIN_OperateSpell = "UIOperateSpellWindow";
	public static readonly string WIN_GM = "UIGmWindow";
	public static readonly string WIN_PlayVedio = "UIPlayVedioWindow";
	public static readonly string WIN_SkillTips = "UISkillTipsWindow";
	public static readonly string WIN_Progress = "UIProgressWindow";
	public static readonly string WIN_FightScore = "UIFightScoreWindow";		// 战力比较
	public static readonly string WIN_SpaceItem = "UISpaceItemWindow";
	public static readonly string WIN_HeroInfo = "UIHeroInfoWindow";
	public static readonly string WIN_QuickChat = "UIQuickChatWindow";
	public static readonly string WIN_Setting = "UISettingWindow";
	public static readonly string WIN_BattleResult = "UIBattleResultWindow";
	public static readonly string WIN_PrintMSG = "UIPrintMSGWindow";
	public static readonly string WIN_Debug = "UIDebugWindow";
	public static readonly string WIN_Login = "UILoginWindow";
	public static readonly string WIN_CreatePlayer = "UICreatePlayerWindow";
    
	//// UIAtlas //////////////////////////////////////////////
	public static readonly string PREFAB_Atlas = "UIAtlasSet";
	/// <summary>
	/// These seven keys match the seven assignments in UIResourceController.InitAtlasSet; a new
	/// atlas needs a name here and an entry there, and GetAtlas returns null for any other name.
	/// </summary>
	public static readonly string UICommonAtlas = "UICommonAtlas";
	public static readonly string UIOperateAtlas = "UIOperateAtlas";
	public static readonly string UIHeroIconAtlas = "UIHeroIconAtlas";
	public static readonly string UISkillIconAtlas = "UISkillIconAtlas";
	public static readonly string UIRunesAtlas = "UIRunesAtlas";
	public static readonly string UISkinAtlas = "UISkinAtlas";
	public static readonly string UIAmateurAtlas = "UIAmateurAtlas";

	//// UISoldierHpBar //////////////////////////////////////////////
	public static readonly string UISoldierHpBar = "UISoldierHpBar";

	//// UIheroHpBar //////////////////////////////////////////////
	public static readonly string UIHeroHpBar = "UIHeroHpBar";

	//// UITowerHpBar //////////////////////////////////////////////
	public static readonly string UITowerHpBar = "UITowerHpBar";
}
