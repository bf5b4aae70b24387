/*
 * Owns the game's view controllers and moves them through the match: hero selection, loading, then
 * either the replay UI or the fight UI, and finally the battle result. Every method dereferences
 * the controller fields without checks, so CreateAllViewControllers must have filled them first.
 * Most other methods pass one request to the single controller that handles it, such as minimap
 * effects and signs, progress bars, skill tips, shape shifting and video time.
 */
using System;
using Vector3 = UnityEngine.Vector3;
using Vector4 = UnityEngine.Vector4;
using LineRendererShadow = UnityEngine.LineRenderer;
using UnityEngine;

public class GameViewControllerManager : ViewControllerManagerInterface
{
    private SelectHeroViewController _selectHeroController;
    private LoadGameViewController _loadGameViewController;
    private MiniMapViewController _miniMapController;
    private OperateMoveViewController _operateMoveController;
    private OperateSpellViewController _operateSpellController;
    private QuickChatViewController _quickChatController;
    private GmViewController _gmController;
    private BattleResultViewController _battleResultController;
    private PlayVedioViewController _playVedioController;
    private SkillTipsViewController _skillTipsViewController;
    private ProgressViewController _progressController;
    protected FightScoreViewController _fightScoreController;
    protected SpaceItemViewController _spaceItemController;
    protected HeroInfoViewController _heroInfoController;
    protected SettingViewController _settingController;
    /////////////////////////////////////////////////////////////////////////////
    public void PreLoadGameWin()
    {
        _loadGameViewController.PreLoadWindow();
    }
    ////////////////////////////////////////////////////////////////////////////
    public void EnterSelectHero()
    {
        _selectHeroController.Open();
        // The loading window is preloaded while a hero is being chosen, ahead of OpenLoadingGame,
        // which opens it.
        _loadGameViewController.PreLoadWindow();
    }
    //////////////////////////////////////////////////////////////////////////
    public void OpenLoadingGame()
    {
        _loadGameViewController.Open();
        // The loading window opens before the selection window closes.
        _selectHeroController.Close();
    }
    ////////////////////////////////////////////////////////////////////////
    public void EnterGame()
    {
        ViDebuger.Notice("EnterGame...");
        // Quality is refreshed, and both pre-game windows are destroyed rather than just closed,
        // before either in-game layout opens.
        GameQuality.UpdateGameQuailty();
        _loadGameViewController.Destroy();
        _selectHeroController.Destroy();
        // GameClient.Instance.IsReplay chooses the replay layout over the fight layout.
        if (GameClient.Instance.IsReplay)
        {
            OpenVedioUI();
        }
        else
        {
            OpenFightUI();
        }
    }

    void OpenVedioUI()
    {
        // The replay layout opens only the minimap and the playback controls, after tearing down
        // the select-hero scene and hiding the main background.
        GameScene_SelectHero.Instance.Destroy();
        GlobalGameObject.Instance.SetMainBGActive(false);
		_miniMapController.Open();
		_playVedioController.Open();
    }

    void OpenFightUI()
    {
        // The fight layout also tears down the select-hero scene and hides the background. It
        // opens movement, minimap, spell, quick chat and GM windows, but only preloads the
        // progress and skill tip windows, which InitProgress and ShowSkillTip reach later.
        _progressController.PreLoadWindow();
        GameScene_SelectHero.Instance.Destroy();
        GlobalGameObject.Instance.SetMainBGActive(false);
		_operateMoveController.Open();
        _miniMapController.Open();
        _operateSpellController.Open();
        _quickChatController.Open();
        _gmController.Open();
        _skillTipsViewController.PreLoadWindow();
    }
    ////////////////////////////////////////////////////////////
    #region MiniMap
    public void SetBleedEffect(bool b)
    {
        _miniMapController.SetBleedEffect(b);
    }

    public void SetDeadEffect(bool b)
    {
        _miniMapController.SetDeadEffect(b);
    }
    ///////////////////////////////////////////////////
    public void Update(float deltaTime)
    {
        // Only the minimap receives per-frame time from here.
        _miniMapController.Update(deltaTime);
    }

    public void AddSign(ref UISignDataStruct data)
    {
       _miniMapController.ShowSign(ref data);
    }

    #endregion
    ///////////////////////////////////////////////////////////////////////
    #region AfterGame
    public void OnGameOver(int winFaction)
    {
        // The current space is paused first, then AllClose runs and the result screen gets the
        // winning faction.
        SpaceControllor.CurrentSpace.Pause();

        AllClose();
        _battleResultController.OnGameOver(winFaction);
    }
    #endregion 
    ////////////////////////////////////////////////////////////////////////
    #region Progress
    public void InitProgress(int time, string desc, string icon, string color, ProgressDirType dirType)
    {
        _progressController.InitProgress(time, desc, icon, color, dirType);
    }

    public void EndProgressWin()
    {
        _progressController.OnEnd();
    }
    #endregion
    ////////////////////////////////////////////////////////////////////////
    #region SkillTip
    public void ShowSkillTip(int skillIdex)
    {
        _skillTipsViewController.SetSkillTips(skillIdex);
    }

    public void CloseSkillTip()
    {
        _skillTipsViewController.Close();
    }
    #endregion

    public void SetVedioTime(float currentTime, float allTime)
    {
        // Playback time goes to the controller that only the replay layout opens.
        _playVedioController.SetCurrentTime(currentTime, allTime);
    }
    /////////////////////////////////////////////////////////////////////////
    #region 技能变身
    /// <summary>
    /// 变身
    /// </summary>
    public void SkillShapeShift()
    {
        // The spell controller receiving this is opened only by the fight layout.
        _operateSpellController.ShapeShift();
    }


    #endregion

    protected override void CreateAllViewControllers()
    {
        // The first eleven controllers are created with -1. The last four get a window ID from
        // EUIWinD.
        _selectHeroController = CreateViewController<SelectHeroViewController>(-1);
        _loadGameViewController = CreateViewController<LoadGameViewController>(-1);
        _miniMapController = CreateViewController<MiniMapViewController>(-1);
        _operateMoveController = CreateViewController<OperateMoveViewController>(-1);
        _operateSpellController = CreateViewController<OperateSpellViewController>(-1);
        _quickChatController = CreateViewController<QuickChatViewController>(-1);
        _gmController = CreateViewController<GmViewController>(-1);
        _battleResultController = CreateViewController<BattleResultViewController>(-1);

        _skillTipsViewController = CreateViewController<SkillTipsViewController>(-1);
        _progressController = CreateViewController<ProgressViewController>(-1);
        _playVedioController = CreateViewController<PlayVedioViewController>(-1);

        _fightScoreController = CreateViewController<FightScoreViewController>((int)EUIWinD.eUIWin_FightScoreListD);
        _spaceItemController = CreateViewController<SpaceItemViewController>((int)EUIWinD.eUIWin_SpaceItemListD);
        _heroInfoController = CreateViewController<HeroInfoViewController>((int)EUIWinD.eUIWin_HeroInfoD);
        _settingController = CreateViewController<SettingViewController>((int)EUIWinD.eUIWin_SettingD);
    }
}
