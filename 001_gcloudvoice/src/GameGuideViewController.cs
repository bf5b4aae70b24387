/*
 * Controller for the guide window: exiting returns the hall to match mode, and selecting a guide
 * entry starts a local game with two arguments fixed for that entry. Both handlers are added in
 * RegisterEventCallback and removed again in UnregisterAllCallback.
 */
using UnityEngine;


public class GameGuideViewController : ViewController
{
    public GameGuideViewController()
    { 
    }

    public UIGameGuideWindow WindowScript
    {
        get
        {
            return GetScript<UIGameGuideWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GameGuide;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnExitGuideModelCallback += new UIDelegate.Dele(_OnExitGuideModelCallback);
        WindowScript.OnSelectGuideCallback += new UIDelegate.Dele<int>(_OnSelectGuideCallback);
    }


    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnExitGuideModelCallback -= new UIDelegate.Dele(_OnExitGuideModelCallback);
        WindowScript.OnSelectGuideCallback -= new UIDelegate.Dele<int>(_OnSelectGuideCallback);
    }
    void _OnExitGuideModelCallback()
    {
        ViewControllerManager.ViewHallManager.EnterMatchModel();
    }
    void _OnSelectGuideCallback(int idx)
    {
        // Entries 1 to 4 each map to a fixed argument pair, and any other index starts nothing.
        // Entry 3 is the only one whose second argument is 10060 rather than 10040, so changing
        // one case leaves the others untouched.
        switch (idx)
        {
            case 1:
                GameClient.Instance.CreateLocalGame(800, 10040);
                break;
            case 2:
                GameClient.Instance.CreateLocalGame(801, 10040);
                break;
            case 3:
                GameClient.Instance.CreateLocalGame(802, 10060);
                break;
            case 4:
                GameClient.Instance.CreateLocalGame(803, 10040);
                break;
        }
    }
}
