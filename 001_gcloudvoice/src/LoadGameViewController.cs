/*
 * Drives the in-game loading window. On open it sizes the window from the match faction and member
 * counts, writes each space member's name and hero into the slot at that member's index, and
 * attaches a timer. Each tick reports this client's resource progress to the server and redraws
 * every member's bar from the progress held for that member. Closing detaches the timer and resets
 * the window.
 */
using UnityEngine;
/// <summary>
/// 游戏中的加载页面
/// </summary>
public class LoadGameViewController : ViewController
{
    private AppLodTickNode _timer = new AppLodTickNode();
    public UILoadGameWindow WindowScript
    {
        get { return GetScript<UILoadGameWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_LoadGame;
        return base.Start();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
    }

    protected override void PrepareWhenOpen()
    {
        // Init sets up the slots before UpdateLoadInfos writes names and heroes into them by
        // index.
        WindowScript.Init((int)CellGame.Instance.Property.MatchFactionCount, (int)CellGame.Instance.Property.MatchMemberCount);
        
        base.PrepareWhenOpen();


        //初始化时间
        _timer.SetSpan(100);
        _timer.Attach(_SendLoadingProgress);

        UpdateLoadInfos();
    }

    protected override void PrepareForClose()
    {
        // Detaching first stops _SendLoadingProgress from running once the window starts closing.
        _timer.Detach();
        WindowScript.Rest();
        base.PrepareForClose();
    }

    /// <summary>
    /// 更新加载界面的信息
    /// </summary>
    void UpdateLoadInfos()
    {
        var members = CellGame.Instance.Property.SpaceMemberList;
        int number = members.Count;

        for (int index = 0; index < number; index++)
        {
            var memberIndex = index;
            var member = CellGame.Instance.Property.SpaceMemberList[index];
            var info = member.Property;

            WindowScript.SetName(memberIndex, (string)info.Identification.NameAlias);
            WindowScript.SetHeroId(memberIndex, (int)info.HeroID.Value);
        }
    }

    void _SendLoadingProgress(int deltaTime)
    {
        if (ResourceManagerInstance.Instance == null)
        { 
            return; 
        }

        float progress = ResourceManagerInstance.Instance.Progress;
        // Progress is sent as a whole percent: 0.573 times 100 is 57.3, and the cast keeps 57.
        CellPlayerCellInvoker.UpdateLoadProgress(CellPlayer.Instance, (sbyte)(progress*100));

        //刷新界面
        int number = CellGame.Instance.Property.SpaceMemberList.Count;
        for(int index = 0; index < number; index++) 
        {
            var memberIndex = index;
            var member = CellGame.Instance.Property.SpaceMemberList[index];
            var info = member.Property;

            // The int cast applies to LoadProgress100 alone, and multiplying by 0.01f maps a
            // stored 57 to 0.57 for the bar.
            UpdateLoadingPerc(memberIndex,(int)info.LoadProgress100*0.01f);
        }
        
    }

    void UpdateLoadingPerc(int index, float perc)
    {
        WindowScript.UpdateLoading(index, perc);
    }
}
