/// <summary>
/// Opens the hero runes window by setting its resource name in Start; registering and unregistering
/// callbacks add nothing beyond the base view controller.
/// </summary>
public class HeroRunesViewController : ViewController
{
    /// <summary>
    /// 获取UIScript
    /// </summary>
    public UIHeroRunesWindow WindowScript { get { return GetScript<UIHeroRunesWindow>(); } }

    public HeroRunesViewController()
    {

    }


    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_HeroRunes;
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
}
