using UnityEngine;
using Xunit;
using static UiTestSupport;

// The rules and branches of the hall menu windows (the play window's menu buttons, HallViewControllerManager.Open) from
// the program's start on their shipped prefabs, against the game's server stand-in (stubs/GameServer) and its
// player data (Player.json).
public class MenuViewTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    // The login and the hall (the first time), back to the play window (the top bar's close button) and its menu button
    // idx; runs frames until the window is shown, and one more.
    static T Open<T>(int idx) where T : UIBaseWindow
    {
        if (Player.Instance == null)
        {
            Lobby.Login("tester");
            Lobby.Hall();
        }
        GameObject back = Lobby.Window<UITopMoneyWindow>().transform.Find("CloseBtn").gameObject;
        if (back.activeSelf)
        {
            Click(back);
        }
        Lobby.Click(Lobby.Window<UIPlayGameWindow>(), "Menu/" + idx);
        T window = Lobby.Window<T>();
        Lobby.Frame();
        return window;
    }

    static GameObject Find(Component window, string path)
    {
        return window.transform.Find(path).gameObject;
    }

    // Menus 0, 4 and 5: the bag's Hero Shards through their description to the sale counter, whose use button goes to
    // the server, and the trial card's use; the rune menus, a rune's click, a bag rune released over empty space and
    // dragged onto an empty page slot and from there back to the bag, a big rune refused by that small slot, and the
    // hero picker's close button; a shop item equipped into the bag and unloaded, a category menu and the compose button.
    [Fact]
    public void HeroCollectionRunesAndItemEditor()
    {
        UIHeroCollectWindow heroes = Open<UIHeroCollectWindow>(0);
        Click(Find(heroes, "BagTab"));
        Assert.True(heroes.BagItemPanel.gameObject.activeSelf);
        Click(heroes.BagItemPanel.ItemList[0].gameObject);
        Assert.Equal("Hero Shard", heroes.ItemDesPanel.ItemName.text);
        Click(heroes.ItemDesPanel.ButtonSell);
        Click(Find(heroes, "UseSalePanel/AddButton"));
        Assert.Equal(("2/3", "20"), (heroes.UseSalePanel.CurrentCount.text, heroes.UseSalePanel.AllPrice.text));
        Click(Find(heroes, "UseSalePanel/MaxButton"));
        Click(Find(heroes, "UseSalePanel/UseButton"));
        Lobby.Got("Player.UseItem(1, 3)");
        Lobby.Until(() => !heroes.UseSalePanel.gameObject.activeSelf);
        Click(heroes.BagItemPanel.ItemList[2].gameObject);
        Click(heroes.ItemDesPanel.ButtonUse);
        Click(Find(heroes, "UseSalePanel/UseButton"));
        Lobby.Got("Player.UseItem(3, 1)");

        UIHeroRunesWindow runes = Open<UIHeroRunesWindow>(4);
        Assert.False(heroes.IsShow());
        Click(runes.HighFuwenMenu.gameObject);
        Assert.Equal((true, false), (runes.HighFuwenRoot.gameObject.activeSelf, runes.LowFuwenRoot.gameObject.activeSelf));
        Click(runes.LowFuwenMenu.gameObject);
        GameObject rune = runes.LowFuwenRoot.transform.GetChild(1).gameObject;
        Click(rune);
        Assert.True(runes.FuwenTip.activeSelf);
        Assert.Equal("fuwen_1_sh", rune.GetComponent<FuwenDragItem>().FuwenBg.spriteName);
        Drop(rune, null);
        Assert.Equal(1f, rune.GetComponent<UIWidget>().alpha);
        FuwenDropContainer slot = Find(runes, "Page/Low0").GetComponent<FuwenDropContainer>();
        Drop(rune, slot.gameObject);
        Assert.True(slot.IsHasFuwen);
        Assert.Equal(29, runes.LowFuwenRoot.transform.childCount);
        Drop(slot.GetComponentInChildren<FuwenDragItem>().gameObject, Find(runes, "Bag/LowTipContainer"));
        Assert.False(slot.IsHasFuwen);
        Assert.Null(slot.GetComponentInChildren<FuwenDragItem>());
        Click(runes.HighFuwenMenu.gameObject);
        GameObject big = runes.HighFuwenRoot.transform.GetChild(0).gameObject;
        Drop(big, slot.gameObject);
        Assert.False(slot.IsHasFuwen);
        Assert.Equal(1f, big.GetComponent<UIWidget>().alpha);
        Click(Find(runes, "ChangeHeroBtn"));
        UIGetHeroWindow picker = Lobby.Window<UIGetHeroWindow>();
        Click(Find(picker, "CloseBtn"));
        Assert.False(picker.IsShow());

        UIEditItemWindow editor = Open<UIEditItemWindow>(5);
        Click(editor.SpaceItemPanel.ShopLowTrans.GetChild(0).gameObject);
        Assert.Equal("Iron Sword", editor.ShopItemDesPanel.ItemName.text);
        Click(editor.EquipBtn);
        Click(editor.BagEditList[0].GetChild(0).gameObject);
        Click(editor.UnloadBtn);
        Lobby.Frame();
        Assert.Equal(0, editor.BagEditList[0].childCount);
        Click(Find(editor, "SpaceItemPanel/Magic"));
        Assert.Equal(Color.white, editor.SpaceItemPanel.LeftMenus[1].color);
        Click(Find(editor, "ComposeBtn"));
        Assert.True(editor.ComposePanel.IsShow());
    }

    // A rune's drag, as NGUI's UICamera sends it, dropped on the container onto.
    static void Drop(GameObject rune, GameObject onto)
    {
        Send(rune, "OnDragStart", null);
        UICamera.hoveredObject = onto;
        Send(rune, "OnDragEnd", null);
        UICamera.hoveredObject = null;
        Lobby.Frame();
    }

    // Menus 3 and 6: the profile's name copy, its icon's panel whose picked icon goes to the server, its goal tab and
    // level reward panel; a daily task's reward and delete buttons and the paging arrow.
    [Fact]
    public void ProfileAndDailyTasks()
    {
        UIPersonalInfoWindow profile = Open<UIPersonalInfoWindow>(3);
        Click(Find(profile, "PersonalPanel/CopyNameButton"));
        Assert.Equal("tester", GUIUtility.systemCopyBuffer);
        Click(Find(profile, "PersonalPanel/PlayerIcon"));
        UIModifyInfoWindow icons = Lobby.Window<UIModifyInfoWindow>();
        Click(icons.IconRoot.transform.Find("2").gameObject);
        Click(Find(icons, "ApplyButton"));
        Lobby.Got("Player.SetIcon(2)");
        Click(Find(profile, "GoalTab"));
        Assert.Equal((false, true), (profile.PersonalPanel.IsShow(), profile.GoalPanel.IsShow()));
        Click(Find(profile, "GoalPanel/LevelRewardButton"));
        Assert.True(profile.GoalLevelRewaedPanel.IsShow());
        Click(Find(profile, "GoalLevelRewaedPanel/CloseButton"));
        Assert.False(profile.GoalLevelRewaedPanel.IsShow());

        UIDailyTaskWindow tasks = Open<UIDailyTaskWindow>(6);
        Transform second = tasks.DialyTaskRoot.transform.GetChild(1);
        int rewarded = -1;
        tasks.OnRewDailyTaskCallback += id => rewarded = id;
        Click(second.Find("BoxCloseIcon").gameObject);
        Assert.Equal(1, rewarded);
        Click(second.Find("DelButton").gameObject);
        Lobby.Frame();
        Assert.Equal(2, tasks.DialyTaskRoot.transform.childCount);
        Click(tasks.RightViewBtn);
        Assert.Equal(new Vector3(-tasks.RoutineTaskRoot.cellWidth, 0), tasks.ScrollView.GetComponent<SpringPanel>().target);
    }

    // Menus 1, 7 and 8: the guild's join and advanced buttons, its data, setting and emoji buttons; a mail's read and
    // the system tab's delete buttons; the record's hurt tab and return button. (Menu 9's replays: MatchTests.Job30.)
    [Fact]
    public void GuildMailAndRecordWindows()
    {
        UISociatyWindow guild = Open<UISociatyWindow>(1);
        Click(Find(guild, "SociatyPanel/NotSociaty/JoinButton"));
        Assert.True(guild.SociatyListPanel.IsShow());
        Click(Find(guild, "SociatyListPanel/AdvancedButton"));
        Assert.True(guild.SociatyListPanel.AdvancePanel.activeSelf);
        Click(Find(guild, "MyTab"));
        Click(Find(guild, "SociatyPanel/NotSociaty/CreateButton"));
        Click(Find(guild, "SociatyPanel/CreateSociaty/CreateButton"));
        Click(Find(guild, "SociatyPanel/HaveSociaty/InfoButton"));
        Assert.True(guild.SociatyPanel.DataPanel.IsShow());
        Click(guild.SociatyPanel.DataPanel.SettingBtn);
        Click(guild.SociatyPanel.SettingPanel.RightAddBtn.gameObject);
        Assert.Equal("11", guild.SociatyPanel.SettingPanel.SociatyInviteLevel.text);
        Click(Find(guild, "SociatyPanel/HaveSociaty/SettingPanel/SaveButton"));
        Assert.False(guild.SociatyPanel.SettingPanel.IsShow());
        Click(guild.SociatyPanel.ChatPanel.ChatDialog.EmijiBtn.gameObject);
        Assert.True(guild.SociatyPanel.ChatPanel.ChatDialog.EmojiPanel.activeSelf);

        UIEmailWindow mails = Open<UIEmailWindow>(7);
        Click(mails.SystemRoot.GetChild(1).gameObject);
        Lobby.Got("Player.ReadMail(1)");
        Click(Find(Lobby.Window<UIRewardBoxWindow>(), "OkButton"));
        Click(Find(mails, "SystemPanel/1"));
        Lobby.Got("Player.DeleteMail(0)");

        UIGameAccountWindow record = Open<UIGameAccountWindow>(8);
        Click(Find(record, "HurtToggle"));
        Assert.Equal((false, true), (record.LeftAccountPanel.AllGold.gameObject.activeSelf, record.LeftAccountPanel.AllData.gameObject.activeSelf));
        Click(Find(record, "ReturnHallBtn"));
        Assert.False(record.IsShow());
    }
}
