/// <summary>
/// Opens the edit item window from its resource name; its open, register and unregister steps only
/// call the base class, so no window events or data are handled here.
/// </summary>
public class EditItemViewController : ViewController
{
    public UIEditItemWindow WindowScript
    {
        get
        {
            return GetScript<UIEditItemWindow>();
        }
    }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_EditItem;
        return base.Start();
    }
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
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
