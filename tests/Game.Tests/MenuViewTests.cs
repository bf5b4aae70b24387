using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static UiTestSupport;

// Issue 15: the ten hall menu windows (HallViewControllerManager.Open(0-9), as the menu buttons open them) load from
// the program's start on their shipped prefabs, and clicks on their buttons, tabs and list items reach the handlers
// the scripts expose.
public class MenuViewTests : GameTest
{
    // The program's start to the login window, then the Player with these properties as the base server's entity
    // brings it (with no server its calls are not sent).
    static void Hall(PlayerProperty property)
    {
        StartTestSupport.Login();
        ViOStream OS = new ViOStream();
        property.Write(OS);
        Player player = new Player();
        player.StartProperty(2 + 4, Stream(OS));
        player.Start();
    }

    static ViIStream Stream(ViOStream OS)
    {
        ViIStream IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        return IS;
    }

    // Opens a menu window as the menu button does; runs frames until its prefab is loaded and shown, and one more.
    static T Open<T>(int idx) where T : UIBaseWindow
    {
        ViewControllerManager.ViewHallManager.Open(idx);
        StartTestSupport.RunUntil(() => StartTestSupport.Window(typeof(T).Name) != null);
        PlayerLoop.Frame(1f / 30);
        return StartTestSupport.Window(typeof(T).Name).GetComponent<T>();
    }

    static GameObject Find(Component window, string path)
    {
        return window.transform.Find(path).gameObject;
    }

    // Menus 0, 4 and 5: a bag item through its description to the sale counter and the use button; the rune menus, a
    // rune's click and a bag rune dragged onto an empty page slot; a shop item equipped into the bag and unloaded, a
    // category menu and the compose button.
    [Fact]
    public void HeroCollectionRunesAndItemEditor()
    {
        Hall(new PlayerProperty { ItemList = new List<ItemProperty> { new ItemProperty { Template = 1, StackCount = 3 } } });

        UIHeroCollectWindow heroes = Open<UIHeroCollectWindow>(0);
        Click(Find(heroes, "BagTab"));
        Assert.True(heroes.BagItemPanel.gameObject.activeSelf);
        Click(heroes.BagItemPanel.ItemList[0].gameObject);
        Assert.Equal("Hero Shard", heroes.ItemDesPanel.ItemName.text);
        Click(heroes.ItemDesPanel.ButtonSell);
        Click(Find(heroes, "UseSalePanel/AddButton"));
        Assert.Equal(("2/3", "20"), (heroes.UseSalePanel.CurrentCount.text, heroes.UseSalePanel.AllPrice.text));
        Click(Find(heroes, "UseSalePanel/MaxButton"));
        (uint, short) used = default;
        heroes.UseSalePanel.OnUseClickCallback += (template, count) => used = (template, count);
        Click(Find(heroes, "UseSalePanel/UseButton"));
        Assert.Equal((1u, (short)3), used);
        Click(Find(heroes, "UseSalePanel/CloseButton"));
        Assert.False(heroes.UseSalePanel.gameObject.activeSelf);

        UIHeroRunesWindow runes = Open<UIHeroRunesWindow>(4);
        Assert.False(heroes.IsShow());
        Click(runes.HighFuwenMenu.gameObject);
        Assert.Equal((true, false), (runes.HighFuwenRoot.gameObject.activeSelf, runes.LowFuwenRoot.gameObject.activeSelf));
        Click(runes.LowFuwenMenu.gameObject);
        GameObject rune = runes.LowFuwenRoot.transform.GetChild(1).gameObject;
        Click(rune);
        Assert.True(runes.FuwenTip.activeSelf);
        Assert.Equal("fuwen_1_sh", rune.GetComponent<FuwenDragItem>().FuwenBg.spriteName);
        FuwenDropContainer slot = Find(runes, "Page/Low0").GetComponent<FuwenDropContainer>();
        Send(rune, "OnDragStart", null);
        UICamera.hoveredObject = slot.gameObject;
        Send(rune, "OnDragEnd", null);
        UICamera.hoveredObject = null;
        PlayerLoop.Frame(1f / 30);
        Assert.True(slot.IsHasFuwen);
        Assert.NotNull(slot.GetComponentInChildren<FuwenDragItem>());
        Assert.Equal(29, runes.LowFuwenRoot.transform.childCount);

        UIEditItemWindow editor = Open<UIEditItemWindow>(5);
        Click(editor.SpaceItemPanel.ShopLowTrans.GetChild(0).gameObject);
        Assert.Equal("Iron Sword", editor.ShopItemDesPanel.ItemName.text);
        Click(editor.EquipBtn);
        Click(editor.BagEditList[0].GetChild(0).gameObject);
        Click(editor.UnloadBtn);
        PlayerLoop.Frame(1f / 30);
        Assert.Equal(0, editor.BagEditList[0].childCount);
        Click(Find(editor, "SpaceItemPanel/Magic"));
        Assert.Equal(Color.white, editor.SpaceItemPanel.LeftMenus[1].color);
        Click(Find(editor, "ComposeBtn"));
        Assert.True(editor.ComposePanel.IsShow());
    }

    // Menus 2, 3 and 6: a new item's buy button opens the buy panel whose gold button buys the item in gold; the
    // profile's tabs, name copy and level reward panel; a daily task's reward and delete buttons and the paging arrow.
    [Fact]
    public void MarketProfileAndDailyTasks()
    {
        Hall(new PlayerProperty { GUName = "hero01", JinBi = 1000 });

        UIMarketWindow market = Open<UIMarketWindow>(2);
        Click(market.NewItemPanel.ItemList[0].GetComponent<BuyHeroItemScript>().ButtonBuy.gameObject);
        Assert.True(market.BuyItemPanel.IsShow());
        (uint, ItemPayType) bought = default;
        market.OnBuyItemCallback += (item, pay) => bought = (item, pay);
        Click(market.BuyItemPanel.BuyButton[0].gameObject);
        Assert.Equal((10030u, ItemPayType.JINBI), bought);
        Click(Find(market, "HeroTab"));
        Assert.Equal((false, true), (market.NewItemPanel.IsShow(), market.HeroItemPanel.IsShow()));

        UIPersonalInfoWindow profile = Open<UIPersonalInfoWindow>(3);
        Click(Find(profile, "PersonalPanel/CopyNameButton"));
        Assert.Equal("hero01", GUIUtility.systemCopyBuffer);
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
        PlayerLoop.Frame(1f / 30);
        Assert.Equal(2, tasks.DialyTaskRoot.transform.childCount);
        Click(tasks.RightViewBtn);
        Assert.Equal(new Vector3(-tasks.RoutineTaskRoot.cellWidth, 0), tasks.ScrollView.GetComponent<SpringPanel>().target);
    }

    // Menus 1, 7, 8 and 9: the guild's join and create buttons, its data, setting and emoji buttons; a mail's read and
    // delete buttons; the record's hurt tab and return button; a saved replay's item and the play button it shows.
    [Fact]
    public void GuildMailRecordAndReplays()
    {
        Hall(new PlayerProperty());
        ViOStream OS = new ViOStream();
        ViSerializer<MailProperty>.Append(OS, new List<MailProperty> { new MailProperty { Type = 2 }, new MailProperty { Type = 2 } });
        PlayerMailbox mailbox = new PlayerMailbox();
        mailbox.StartProperty(2 + 4, Stream(OS));
        mailbox.Start();
        Directory.CreateDirectory(LocalReplay.Dir);
        File.WriteAllText(LocalReplay.Dir + "first.log", "");
        File.WriteAllText(LocalReplay.Dir + "second.log", "");

        UISociatyWindow guild = Open<UISociatyWindow>(1);
        Click(Find(guild, "SociatyPanel/NotSociaty/JoinButton"));
        Assert.True(guild.SociatyListPanel.IsShow());
        Click(Find(guild, "SociatyListPanel/AdvancedButton"));
        Assert.True(guild.SociatyListPanel.AdvancePanel.activeSelf);
        Click(Find(guild, "MyTab"));
        Click(Find(guild, "SociatyPanel/NotSociaty/CreateButton"));
        Assert.Equal("1000", guild.SociatyPanel.CreateSocityPanel.MoneyLabel.text);
        Click(Find(guild, "SociatyPanel/CreateSociaty/CreateButton"));
        Assert.True(guild.SociatyPanel.SociatyPanelList[(int)SociatyPanelState.HaveSociaty].activeSelf);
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
        int read = -1, deleted = -1;
        mails.OnReadCallback += idx => read = idx;
        mails.OnDeleteCallback += idx => deleted = idx;
        Click(mails.SystemRoot.GetChild(1).gameObject);
        Click(Find(mails, "SystemPanel/1"));
        Assert.Equal((1, 0), (read, deleted));

        UIGameAccountWindow record = Open<UIGameAccountWindow>(8);
        Click(Find(record, "HurtToggle"));
        Assert.Equal((false, true), (record.LeftAccountPanel.AllGold.gameObject.activeSelf, record.LeftAccountPanel.AllData.gameObject.activeSelf));
        Click(Find(record, "ReturnHallBtn"));
        Assert.False(record.IsShow());

        UIWatchVedioWindow replays = Open<UIWatchVedioWindow>(9);
        VedioItemScript item = replays.Grid.GetChild(1).GetComponent<VedioItemScript>();
        Click(item.gameObject);
        Assert.Equal((true, item.VedioName.text), (replays.PlayVedioBtn.activeSelf, replays.VedioDes.text));
    }
}
