/// <summary>
/// Controller for a web window that loads a stored URL with a transition edge. OpenUrl records both
/// values and loads at once if the window is already shown. Otherwise it calls Open, and
/// PrepareWhenOpen loads the stored URL once the window opens, which may be after its asynchronous
/// load.
/// </summary>
public class WebViewController : ViewController
{
    UniWebViewTransitionEdge _type = UniWebViewTransitionEdge.Top;
    string _url = string.Empty;

    public UIWebWindow WindowScript
    {
        get { return GetScript<UIWebWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Web;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        WindowScript.LoadWeb(_url, _type);
    }
    public void OpenUrl(string url, UniWebViewTransitionEdge type = UniWebViewTransitionEdge.Top)
    {
        _type = type;
        _url = url;

        if (IsShow())
        {
            WindowScript.LoadWeb(_url, _type);
        }
        else
        {
            Open();
        }
    }
}
