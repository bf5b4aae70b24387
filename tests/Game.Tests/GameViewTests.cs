using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's windows: from the program's start, a match's windows open on their shipped prefabs through the game's
// own controllers, and their buttons reach their handlers.
public class GameViewTests : GameTest
{
    // The program's start to the login window (the shipped tables and bundles), then what a match presupposes there:
    // the login's links and the logged-in player.
    static void Start()
    {
        StartTestSupport.Login();
        NetManager.Instance.Init(10);
        BattleWorld.Player();
    }

    static T Open<T>(string name) where T : UIBaseWindow
    {
        StartTestSupport.RunUntil(() => StartTestSupport.Window(name) != null);
        return StartTestSupport.Window(name).GetComponent<T>();
    }

    // Job 22's windows: the match entity's start opens the hero select window with the players' seats and the three
    // heroes on offer; a click on a hero selects it, the ready button starts the skin countdown and the chat phrases
    // reach the chat. The space's creation (CellGame.OnReady) opens the loading window with a card a player, and the
    // game's start once the space is loaded (CellGame.OnStart) drops both.
    [Fact]
    public void MatchOpensTheHeroSelectAndLoadingWindows()
    {
        Start();
        CellGame game = BattleWorld.Game();
        UISelectHeroWindow select = Open<UISelectHeroWindow>(UIResourceName.WIN_SelectHero);
        Assert.Equal(1, select.LeftRoot.transform.childCount);
        Assert.Equal(1, select.RightRoot.transform.childCount);
        Assert.Equal("tester", select.LeftRoot.GetComponentInChildren<PlayerSelectScript>().PlayerName.text);
        Assert.Equal(3, select.HeroItemPanel.ItemList.Count);
        SelectHeroScript item = select.HeroItemPanel.ItemList[0].GetComponent<SelectHeroScript>();

        UiTestSupport.Click(item.gameObject);
        Assert.True(item.IconMask.gameObject.activeSelf);
        Assert.False(select.SelectHeroTip.activeSelf);
        UiTestSupport.Click(select.transform.Find("ReadyButton").gameObject);
        Assert.Equal(FormatTime.SimplePrint(500, 2), select.TimeLabel.text);
        UiTestSupport.Click(select.transform.Find("ChatInput").gameObject);
        Assert.True(select.QuickChatPanel.activeSelf);
        UiTestSupport.Click(select.QuickChatPanel.transform.Find("Chat1").gameObject);
        Assert.False(select.QuickChatPanel.activeSelf);
        Assert.Equal("准备好了", select.ChatRoot.GetComponentInChildren<UILabel>().text);
        UiTestSupport.Click(select.transform.Find("SkinPanel").gameObject);
        Assert.True(select.HeroItemPanel.IsShow() && !select.HeroSkinPanel.IsShow());

        game.OnReady();
        UILoadGameWindow load = Open<UILoadGameWindow>(UIResourceName.WIN_LoadGame);
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_SelectHero));
        Assert.Equal("tester", load.LeftRoot.GetComponentInChildren<LoadGameItemScript>().PlayerName.text);
        Assert.Equal("rival", load.RightRoot.GetComponentInChildren<LoadGameItemScript>().PlayerName.text);

        StartTestSupport.RunUntil(() => PlayerController.Instance.EntityControllor != null);
        game.OnStart(0);
        StartTestSupport.RunUntil(() => UIResourceController.Instance.GetWindow(UIResourceName.WIN_LoadGame) == null);
        Assert.True(UIResourceController.Instance.GetWindow(UIResourceName.WIN_SelectHero) == null);
    }

    // Jobs 24, 25 and 33: the battle's start (EnterGame, as CellGame.OnStart calls it) opens the fight windows on their
    // prefabs, and the start scene's HP bar templates are cloned for both heroes. The spell buttons show their spells'
    // icons, the attack button plays its tap effect, a spell button shows its stick, and held for a second its skill
    // tips; the HUD's quick buy plays its trails, it shows the stats and puts a sign on the minimap; the GM panel's
    // invincibility stops damage until it is turned off; a cast's progress bar shows for its time. (The move stick and
    // the spell buttons' casts: the job tests, MatchTests and BattleJobTests.)
    [Fact]
    public void BattleOpensTheFightWindowsAndTheHpBars()
    {
        Start();
        BattleWorld.Seat(2, 20000, 20000);
        BattleWorld.Start();
        ViewControllerManager.ViewGameManager.EnterGame();
        UIOperateSpellWindow spell = Open<UIOperateSpellWindow>(UIResourceName.WIN_OperateSpell);
        UIQuickChatWindow hud = Open<UIQuickChatWindow>(UIResourceName.WIN_QuickChat);
        UIGmWindow gm = Open<UIGmWindow>(UIResourceName.WIN_GM);
        UIMiniMapWindow map = Open<UIMiniMapWindow>(UIResourceName.WIN_MiniMap);
        StartTestSupport.RunUntil(() => map.WatchScript.transform.Find("PosRoot").childCount == 2);
        GameUnit hero = PlayerController.Instance.Player, enemy = EntityManage.Instance.GetHero(2);

        UIHeroHpBar[] bars = GlobalGameObject.Instance.UIEnityNameRoot.GetComponentsInChildren<UIHeroHpBar>(true);
        Assert.Equal(2, bars.Length);
        enemy.DoMagicDamage(new DamageStruct(hero.ID, 0, 300, DmgType.PhysicsHoliness), null);
        StartTestSupport.RunUntil(() => Array.Exists(bars, bar => bar.HP.value == 0.7f));
        UIHeroHpBar hit = Array.Find(bars, bar => bar.HP.value == 0.7f);
        PlayerLoop.Frame(1f / 30);
        Assert.True(hit.HP_HeroTween.fillAmount > 0.7f);

        Assert.Equal(("attack", "slow", "strike"),
            (spell.AttackHint.SkillIcon.spriteName, spell.SpellHint1.SkillIcon.spriteName, spell.SpellHint2.SkillIcon.spriteName));
        Transform effect = spell.AttackTween.transform;
        Press(spell.AttackHint.gameObject, true);
        Assert.Equal(2, effect.childCount);
        Press(spell.SpellHint1.gameObject, true);
        Assert.True(spell.SpellHint1.TouchJoystic.activeSelf && spell.CancelSkillBtn.gameObject.activeSelf);
        Assert.Equal("Slow", Open<UISkillTipsWindow>(UIResourceName.WIN_SkillTips).SkillName.text);
        Press(spell.SpellHint1.gameObject, false);
        Assert.False(spell.SpellHint1.TouchJoystic.activeSelf || spell.CancelSkillBtn.gameObject.activeSelf);
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_SkillTips));

        Click(hud, "Recommend/Item1");
        Assert.Equal(3, hud.RecommendList[0].BuyTxRoot.childCount);
        Click(hud, "HeroInfoBtn");
        Assert.True(hud.ShowHeroInfoPanel.activeSelf);
        Assert.Contains("HP:  " + hero.Property.HP + "\r\n", hud.InfoLabel.text);
        HeroSignPointItem self = Array.Find(map.GetComponentsInChildren<HeroSignPointItem>(), item => item.EntityID == hero.ID);
        Click(hud, "Signs/0");
        StartTestSupport.RunUntil(() => self.HeroIcon.transform.childCount == 1);

        Click(gm, "GMOpenBtn");
        int hp = hero.Property.HP;
        Click(gm, "GMPanel/Invincible");
        BattleWorld.Cast(enemy, hero, 30);
        Assert.Equal(hp, hero.Property.HP);
        Click(gm, "GMPanel/Invincible");
        BattleWorld.Cast(enemy, hero, 2);
        Assert.Equal(hp - 300, hero.Property.HP);

        ViewControllerManager.ViewGameManager.InitProgress(500, "back", "icon", "", ProgressDirType.LeftToRight);
        Assert.Equal("back", Open<UIProgressWindow>(UIResourceName.WIN_Progress).Label.text);
        StartTestSupport.RunUntil(() => StartTestSupport.Window(UIResourceName.WIN_Progress) == null);
    }

    // Job 25's HUD windows: the HUD's top bar counts the player's kill and its side's kills when its hero kills the
    // enemy hero (GameStatics through the HeroDie event). The HUD's shop button opens the battle shop, whose category
    // lists its items; a click on an item describes it and the compose button shows its recipe tree and what it builds
    // into, a row that empties for an item of no recipe here. The score table switches its tabs, the hero info shows
    // the hero and switches its panels.
    [Fact]
    public void HudWindowsWork()
    {
        Start();
        BattleWorld.Seat(2, 20000, 20000);
        BattleWorld.Start();
        ViewControllerManager.ViewGameManager.EnterGame();
        UIQuickChatWindow hud = Open<UIQuickChatWindow>(UIResourceName.WIN_QuickChat);
        GameUnit hero = PlayerController.Instance.Player, enemy = EntityManage.Instance.GetHero(2);

        for (int i = 0; i < 4; ++i) BattleWorld.Cast(hero, enemy, 30);
        Assert.True(enemy.IsDead());
        Assert.Equal("1", hud.KValue.text);
        Assert.Equal("1", hud.LeftAllK.text);
        Assert.Equal("0", hud.RightAllK.text);

        Click(hud, "Shop");
        UISpaceItemWindow shop = Open<UISpaceItemWindow>(UIResourceName.WIN_SpaceItem);
        Click(shop, "SpaceItemPanel/Menu/Attack");
        UiTestSupport.Click(shop.SpaceItemPanel.ShopLowTrans.Find("1").gameObject);
        Assert.Equal("Iron Sword", shop.ShopItemDesPanel.ItemName.text);
        Click(shop, "Compose");
        Assert.Equal((1, 1), (shop.ComposePanel.ComposeOneTrans.childCount, shop.ComposePanel.ComposeFrontTrans.childCount));
        shop.ComposePanel.SetTopCompose(0);
        Assert.Equal(0, shop.ComposePanel.ComposeFrontTrans.childCount);
        Click(shop, "Close");
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_SpaceItem));

        Click(hud, "KDA");
        UIFightScoreWindow score = Open<UIFightScoreWindow>(UIResourceName.WIN_FightScore);
        PlayerDataScript row = score.LeftGrid.GetComponentInChildren<PlayerDataScript>();
        Click(score, "Menu/Infos");
        Assert.True(row.InfoObj.activeSelf && !row.ItemObj.activeSelf);
        Click(hud, "HeroInfo");
        UIHeroInfoWindow info = Open<UIHeroInfoWindow>(UIResourceName.WIN_HeroInfo);
        Assert.Equal(hero.Info.Name, info.HeroName.text);
        Assert.Equal(GameString.FOMAT_MaxMP.Print(hero.Property.MaxMP.ToString()), info.Propertys[3].text);
        Click(info, "Menu/1");
        Assert.True(info.GamePanel[1].activeSelf && !info.GamePanel[0].activeSelf);
    }

    // Job 30's playback: a recorded local game's replay opens the minimap and the playback bar (OpenVedioUI, no
    // control windows); its buttons speed the replay up and down, pause it, and leave it.
    [Fact]
    public void ReplayOpensTheMinimapAndThePlaybackBar()
    {
        Start();
        ReplayLogAssisstant.Active = true;
        GameClient.Instance.CreateLocalGame(BattleWorld.Space, BattleWorld.Hero);
        StartTestSupport.RunUntil(() => FrameSynchr.Instance.LogicFrame > 2);
        ViewControllerManager.ExitGame();
        LogHelper.Destroy();

        GameClient.Instance.CreateLocalReplay(Path.GetFileName(Assert.Single(Directory.GetFiles(LocalReplay.Dir))));
        UIPlayVedioWindow bar = Open<UIPlayVedioWindow>(UIResourceName.WIN_PlayVedio);
        Open<UIMiniMapWindow>(UIResourceName.WIN_MiniMap);
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_OperateSpell));
        Click(bar, "Add");
        Assert.Equal("2×", bar.SpeedDes.text);
        Click(bar, "Reduce");
        Click(bar, "Reduce");
        Assert.Equal("0.5×", bar.SpeedDes.text);
        Click(bar, "Pause");
        Assert.Equal("继续", bar.PauseBtn.GetComponentInChildren<UILabel>().text);
        StartTestSupport.RunUntil(() => CellGame.Instance.Pause);
        Click(bar, "Exit");
        Assert.Null(SpaceControllor.CurrentSpace);
    }

    // A press (or release) on a button at the screen's corner, as NGUI's UICamera sends it.
    static void Press(GameObject go, bool pressed)
    {
        UICamera.lastEventPosition = Vector2.zero;
        UiTestSupport.Send(go, "OnPress", pressed);
    }

    static void Click(UIBaseWindow window, string path)
    {
        UiTestSupport.Click(window.transform.Find(path).gameObject);
    }
}
