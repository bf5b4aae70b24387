/*
 * Places a "click here" marker on the guide window over a button, a game object, a coordinate pair
 * or a vector, and sizes it from ClickHereSize. When asked, it hooks the target button's onClick
 * so that a click hides the marker and removes the hook. The hook and its button are kept in two
 * fields that every call shares.
 */
using UnityEngine;

public class GuideViewController : ViewController
{
    public enum ClickHereSize
    { 
        Big,
        Middle,
        Small
    }

    /// <summary>
    /// Kept so that CloseGuideClickHere can remove exactly the delegate it added.
    /// </summary>
    private EventDelegate dele;
    private UIButton CurrentGuideButton;

    public GuideViewController()
    {
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Guide;
        return base.Start();
    }


    public UIGuideWindow WindowScript
    {
        get
        {
            return GetScript<UIGuideWindow>();
        }
    }

    void AddClickCloseEvent(UIButton but)
    {
        // Stored even when null, in which case the later close skips the removal.
        CurrentGuideButton = but;
        if (but != null)
        {
            dele = new EventDelegate(CloseGuideClickHere);
            but.onClick.Add(dele);
        }
    }

    void CloseGuideClickHere()
    {
        // Hides the marker, then unhooks itself so that later clicks on the same button leave the
        // marker alone.
        WindowScript.HideClickHere();
        if (CurrentGuideButton != null)
        {
            CurrentGuideButton.onClick.Remove(dele);
        }
    }

    public void ShowClickGuide(UIButton but, ClickHereSize size, bool clickAfterClose)
    {
        WindowScript.ShowClickHere(but.gameObject);
        SetClickGuideSize(size);
        if (clickAfterClose)
        {
            AddClickCloseEvent(but);
        }
    }

    /// <summary>
    /// The marker goes to the given x and y, but the close hook is still attached to the button, so
    /// the marker and the button that closes it can be in different places.
    /// </summary>
    public void ShowClickGuide(UIButton but, int x, int y, ClickHereSize size, bool clickAfterClose)
    {
        WindowScript.ShowClickHere(x, y);
        SetClickGuideSize(size);
        if (clickAfterClose)
        {
            AddClickCloseEvent(but);
        }
    }
    public void ShowClickGuide(GameObject g, ClickHereSize size)
    {
        WindowScript.ShowClickHere(g);
        SetClickGuideSize(size);
    }

    public void ShowClickGuide(Vector3 Pos, ClickHereSize size)
    {
        WindowScript.ShowClickHere(Pos,false);
        SetClickGuideSize(size);
    }

    void SetClickGuideSize(ClickHereSize size)
    {
        // Big, Middle and Small map to squares of side 256, 128 and 64, each half the size of the
        // one before.
        switch (size)
        { 
            case ClickHereSize.Big:
                WindowScript.SetClickHereSize(256,256);
                break;
            case ClickHereSize.Middle:
                WindowScript.SetClickHereSize(128,128);
                break;
            case ClickHereSize.Small:
                WindowScript.SetClickHereSize(64,64);
                break;
        }
    }
}
