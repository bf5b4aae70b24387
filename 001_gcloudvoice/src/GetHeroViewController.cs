/*
 * Hero picker opened through Show, which stores the caller's callback before opening the window.
 * Clicking a hero passes its id to that callback and closes the window, while the close button
 * closes without calling it. PrepareForClose clears the stored callback, so each opening needs its
 * own Show.
 */
using UnityEngine;

public class GetHeroViewController : ViewController
{
    private UIDelegate.Dele<int> _onSelectHeroCallback = null;

    public GetHeroViewController()
    {
    }


    public UIGetHeroWindow WindowScript
    {
        get
        {
            return GetScript<UIGetHeroWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GetHero;

        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
    }

    protected override void PrepareForClose()
    {
        _onSelectHeroCallback = null;

        base.PrepareForClose();
    }

    protected override void RegisterEventCallback()
    {
        WindowScript.OnHeroIconClickCallback += _OnHeroIconClickCallback;
        WindowScript.OnCloseBtnCallback += _OnCloseBtnCallback;

        base.RegisterEventCallback();
    }

    protected override void UnregisterAllCallback()
    {
        WindowScript.OnHeroIconClickCallback -= _OnHeroIconClickCallback;
        WindowScript.OnCloseBtnCallback -= _OnCloseBtnCallback;

        base.UnregisterAllCallback();
    }

    void _OnHeroIconClickCallback(int currentHeroId)
    {
        // With no stored callback, for instance after an Open without Show, the click only closes
        // the window.
        if (_onSelectHeroCallback != null)
        {
            _onSelectHeroCallback(currentHeroId);
        }

        Close();
    }

    void _OnCloseBtnCallback()
    {
        Close();
    }

    public void Show(UIDelegate.Dele<int> applyDele)
    {
        _onSelectHeroCallback = applyDele;
        Open();
    }
}
