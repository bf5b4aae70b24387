/*
 * Holds the global view controllers for load tips, the loading screen, floating game tips, message
 * boxes, centered messages and a web view, and passes calls straight through to them.
 * CreateAllViewControllers builds the controllers and opens the game-tips controller. The
 * forwarding methods need it to have run first, because the fields are null until then.
 */
using ClientCommon.Common;
using UnityEngine;


/// <summary>
/// 全局物体的管理
/// </summary>
public class GlobalViewControllerManager : ViewControllerManagerInterface
{
    /// <summary>
    /// Created with new rather than CreateViewController, unlike the other controllers here.
    /// </summary>
    private LoadingTipViewController _loadingTipController;

    private GameTipsViewController _gameTipsController;
    private LoadingViewController _loadingController;
    private MessageBoxViewController _messageBoxViewController;
    private CenterMessageViewController _centerMessageViewController;

    private WebViewController _webViewController;

    public void AddHitDamageText(string damage, ViProvider<ViInt3> posProvider, bool bCrit)
    {
        // Critical hits use the BigHit tip style; all other hits use Normal.
        if (bCrit)
        {
            _gameTipsController.Show(damage, GameTipsType.BigHit, posProvider);
        }
        else
        {
            _gameTipsController.Show(damage, GameTipsType.Normal, posProvider);
        }
    }

    public void AddTweenPosText(string msg, string color, float duration)
    {
        _centerMessageViewController.AddTweenPosMsg(msg, color, duration);
    }

    public void AddTips(string tip, Vector3 offset)
    {
        // Reminder tips take a fixed Vector3 offset instead of a position provider.
        _gameTipsController.Show(tip, GameTipsType.Remind, offset);
    }

    public void AddGoldTips(int gold, ViProvider<ViInt3> posProvide)
    {
       _gameTipsController.Show(gold.ToString(), GameTipsType.Gold, posProvide);
        
    }

    public void OpenLoadTip()
    {
        _loadingTipController.Open();
    }

    public void CloseLoadTip()
    {
        _loadingTipController.Close();
    }

    public void OpenLoading()
    {
        _loadingController.Open();
    }

    public void CloseLoading()
    {
        _loadingController.Close();
    }

    public void ShowMessageBox(string title, string text, Callback applyCallback, Callback cancelCallback = null)
    {
        _messageBoxViewController.Show(title, text, applyCallback, cancelCallback);
    }

    public void OpenWebView(string str, UniWebViewTransitionEdge type = UniWebViewTransitionEdge.Top)
    {
        _webViewController.OpenUrl(str, type);
    }

    protected override void CreateAllViewControllers()
    {
        _loadingTipController = new LoadingTipViewController();

        // Create
        _gameTipsController = this.CreateViewController<GameTipsViewController>(-1);
        _loadingController = this.CreateViewController<LoadingViewController>(-1);
        _messageBoxViewController = this.CreateViewController<MessageBoxViewController>(-1);
        _centerMessageViewController = this.CreateViewController<CenterMessageViewController>(-1);
        _webViewController = this.CreateViewController<WebViewController>(-1);

        // Only the game-tips controller is opened at creation; the others stay closed until their
        // methods open them.
        _gameTipsController.Open();
    }
}
