using UnityEngine;
using Xunit;
using static UiTestSupport;

// Jobs 6 and 32 from the program's start: the loading window and the player's scene's debug console.
public class UiTests : GameTest
{
    // Job 6: the start closes the loading window zeroed. Opened again, it shows the progress of the bundles that were
    // loading at the last resource GC (here the message box's prefab, opened just before), until they are in.
    [Fact]
    public void LoadingWindowShowsResourceProgress()
    {
        StartTestSupport.Login();
        UISlider progress = UIResourceController.Instance.GetWindow(UIResourceName.WIN_Loading).GetComponent<UILoadingWindow>().ProgressSlider;
        Assert.Equal(0f, progress.value);

        GlobalViewControllerManager global = ViewControllerManager.ViewGlobalManager;
        global.OpenLoading();
        global.ShowMessageBox("t", "text", null);
        ResourceManagerInstance.ExecGC();   // the GC round that the "gc" command asks for
        Tick(100);
        Assert.Equal(0f, progress.value);
        StartTestSupport.RunUntil(() => progress.value == 1f);
        Assert.NotNull(StartTestSupport.Window(UIResourceName.WIN_MessageBox));
    }

    // Job 32: the start's log lines open the scene's debug console. A line is listed in the all grid and in its
    // level's grid, whose count it raises; a line over 120 characters is listed in pieces.
    [Fact]
    public void DebugConsoleListsLogLinesByTheirLevel()
    {
        StartTestSupport.Login();
        UIDebugWindow console = GameObject.Find("UI Root/UIDebugWindow").GetComponent<UIDebugWindow>();
        Assert.True(console.IsShow());
        int logs = console.GridLog.childCount, warnings = console.GridWarning.childCount;

        Debug.Log(new string('a', 130));
        Debug.LogWarning("warned");
        Transform all = console.GridLogAll;
        Assert.EndsWith(">warned[-]", all.GetChild(all.childCount - 1).GetComponent<UILabel>().text);
        Assert.Matches("^a+$", all.GetChild(all.childCount - 2).GetComponent<UILabel>().text);
        Assert.Equal((logs + 2, warnings + 1), (console.GridLog.childCount, console.GridWarning.childCount));
        Assert.Equal((warnings + 1).ToString(), console.LogLabels[1].text);
    }
}
