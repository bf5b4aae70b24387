using UnityEngine;
using Xunit;

// Job 29's tutorial half: a tutorial map's local game (space 800) runs its first main line through AmateurManager.
public class TutorialTests : GameTest
{
    // The createlocalgame command typed after the program's start, on map 800, enters the base tutorial, whose entry
    // trigger time starts main line 1: its first step shows an info frame, and a click anywhere on the mask ends it
    // and starts the next step.
    [Fact]
    public void Job29_TutorialGameRunsItsFirstMainLineStepByStep()
    {
        StartTestSupport.Login();
        NetManager.Instance.Init(10);   // the links the login button sets up (the local game plays over its local one)
        BattleWorld.LoadWindow();
        UIAmateurWindow window = Window();

        CommandManager.Exec("createlocalgame 800 " + BattleWorld.Hero);
        StartTestSupport.RunUntil(() => window.BG.GetComponent<UIEventListener>().onClick != null);
        Assert.True(Step<AmateurShowInfoWindow>().isGuiding);
        Assert.True(window.InfoTexture.transform.parent.gameObject.activeSelf);

        UiTestSupport.Click(window.BG);
        StartTestSupport.RunUntil(() => Step<AmateurWaitSomeTime>() != null && Step<AmateurWaitSomeTime>().isGuiding);
        Assert.Null(Step<AmateurShowInfoWindow>());
        Assert.Equal(1, AmateurManager.Instance.Amateur.MainLine.ID);
    }

    static T Step<T>() where T : AmateurBaseScript
    {
        return AmateurManager.Instance.GetComponent<T>();
    }

    // The tutorial window (UIResourceName.WIN_Amateur) built as its prefab holds it: the info frame and the tip
    // above their label and texture, the mask and the pointer taking clicks, the tweens and the mask's textures.
    static UIAmateurWindow Window()
    {
        UIAmateurWindow window = UiTestSupport.Window<UIAmateurWindow>();
        window.name = UIResourceName.WIN_Amateur;
        UIResourceController.Instance.AddWindow(window.gameObject);
        GameObject frame = UiTestSupport.Child(window.gameObject, "InfoFrame"), tip = UiTestSupport.Child(window.gameObject, "SpecialTip");
        frame.AddComponent<UITexture>();
        frame.AddComponent<TweenScale>();
        window.InfoTexture.transform.parent = frame.transform;
        window.SpecialTipText.transform.parent = tip.transform;
        window.ExtraSprite.gameObject.AddComponent<TweenPosition>();
        foreach (GameObject go in new[] { window.BG, window.ClickHere })
        {
            go.AddComponent<UIEventListener>();
            go.AddComponent<UITexture>();
        }
        window.BGTextures = new[] { new Texture2D(4, 4), new Texture2D(4, 4) };
        return window;
    }
}
