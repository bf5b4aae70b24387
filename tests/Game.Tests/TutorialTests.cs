using UnityEngine;
using Xunit;

// Job 29's tutorial as a user reaches it: after the login (the game server stand-in), the hall's guide button and the
// first guide (map 800), then its first main line step by step through the tutorial and guide windows, with the
// player's input lines.
public class TutorialTests : GameTest
{
    public override void Dispose()
    {
        Lobby.Stop();
        base.Dispose();
    }

    static T Step<T>() where T : AmateurBaseScript
    {
        return AmateurManager.Instance.GetComponent<T>();
    }

    // The info frame ("Move") ends with a click anywhere; the aim ("Destroy the tower") shows in the guide window; the
    // move stick walks the hero into the trigger area, which starts the wait; the skip button completes the line.
    [Fact]
    public void TheHallsFirstGuideRunsTheTutorialsMainLine()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        UIPlayGameWindow play = Lobby.Window<UIPlayGameWindow>();
        Lobby.Until(() => play.ReadyButtonDes.text.Length > 0);
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_Amateur) != null,
            "click \"UI Root/UIPlayGameWindow/GuideButton\"", "click \"UI Root/UIGameGuideWindow/Guides/1\"");
        Assert.Equal(800, SpaceControllor.CurrentSpace.Info.ID);
        UIAmateurWindow window = StartTestSupport.Window(UIResourceName.WIN_Amateur).GetComponent<UIAmateurWindow>();
        Lobby.Until(() => window.BG.GetComponent<UIEventListener>().onClick != null);
        Assert.Equal("Move", window.InfoContent.text);

        Match.Play(() => Step<AmateurEnterTrigger>() != null && Step<AmateurEnterTrigger>().isGuiding, "click \"UI Root/UIAmateurControlWindow/BG\"");
        Assert.Equal("Destroy the tower", StartTestSupport.Window(UIResourceName.WIN_Guide).GetComponent<UIGuideWindow>().RemarkText.text);
        Match.Play(() => Step<AmateurWaitSomeTime>() != null,
            "press \"UI Root/UIOperateMoveWindow/Joystick\"", "drag \"UI Root/UIOperateMoveWindow/Joystick\" 60 60");
        Match.Play(() => AmateurManager.Instance.Amateur.MainLine == null,
            "release \"UI Root/UIOperateMoveWindow/Joystick\"", "click \"UI Root/UIAmateurControlWindow/Skip\"");
        Assert.True(AmateurManager.Instance.IsAmateurComplete(1));
    }

    // A shop-item step (clickShopItem) over the HUD's open shop highlights the item at its category column (Param0)
    // and child index (Param1) without stopping the line; a click on the highlight selects that item (the recommended
    // list's first, the Iron Sword) in the shop.
    [Fact]
    public void AShopItemStepHighlightsTheShopsItemWhoseClickSelectsIt()
    {
        Lobby.Login("tester");
        Lobby.Hall();
        Match.Play(() => StartTestSupport.Window(UIResourceName.WIN_SpaceItem) != null,
            "click \"UI Root/UIPlayGameWindow/GuideButton\"", "click \"UI Root/UIGameGuideWindow/Guides/1\"",
            "click \"UI Root/UIAmateurControlWindow/BG\"", "click \"UI Root/UIQuickChatWindow/Shop\"");
        UISpaceItemWindow shop = StartTestSupport.Window(UIResourceName.WIN_SpaceItem).GetComponent<UISpaceItemWindow>();
        AmateurBaseScript step = AmateurSctiptFactory.AddScript(AmateurScriptType.clickShopItem, AmateurManager.Instance.gameObject);
        step.SetData(new AmateurScriptConf { Param0 = 0, Param1 = 0 });
        Match.Play(() => step.isInitialize);
        Assert.NotNull(AmateurManager.Instance.Amateur.MainLine);
        Match.Play(() => !step.isGuiding, "click \"UI Root/UIAmateurControlWindow/ClickHere\"");
        Assert.Equal("Iron Sword", shop.ShopItemDesPanel.ItemName.text);
    }
}
