/*
 * Wraps a native web view in a window: it creates or reuses the view on WebObj, sets its insets
 * and URL, shows it with a transition, and routes messages sent from the page to named handlers.
 * Awake does the first setup; Browser, LoadWeb, Reload and BrowserToInputURL load pages, and
 * Browser rebuilds the view if a close has cleared _webView. A page requests an action by sending
 * a message whose path matches a CallBackName in webViewCallBackList, to which setup adds back,
 * forward, close, reload and stop handlers. An input field and a slider under the window, if
 * present, mirror the URL and the bottom inset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIWebWindow : UIBaseWindow
{
    public const string CALLBACK_GOBACK = "back";
    public const string CALLBACK_GOFORWARD = "forward";
    public const string CALLBACK_CLOSE = "close";
    public const string CALLBACK_RELOAD = "reload";
    public const string CALLBACK_STOP = "stop";
    /// <summary>
    /// Null until Awake, and null again after Close finishes, after a page close message, or after
    /// the view's own close event; Browser and Reload check it and rebuild.
    /// </summary>
    private UniWebView _webView;



    #region 主要参数
    [Header("主要参数")]
    public List<WebViewCallBack> webViewCallBackList;
    #endregion
    #region 控制渐变显示
    [Header("控制渐变显示")]
    public bool ShowFade;
    public UniWebViewTransitionEdge TransitionFrom;
    public float TransitionTime;
    public UnityEvent FinishTransitionCallBack;
    #endregion
    #region 窗口大小和位置
    [Header("窗口大小和位置")]
    public UniWebViewEdgeInsets EdgePosition;
    #endregion
    #region iOS专用
    [Header("iOS专用")]
    /// <summary>
    /// iOS下显示前进和后退按钮
    /// </summary>
    public bool ShowToolBar;
    #endregion



    /// <summary>
    /// 浏览器对象Prefab
    /// </summary>
    public GameObject WebObj;
    public TweenPosition TweenPos;
    public string HtmlText = "This is a html page!";
    private string _url = string.Empty;
    /// <summary>
    /// Set once the first InitWebView finishes; it keeps later rebuilds from re-adding the default
    /// handlers and from re-applying the resolution table.
    /// </summary>
    private bool _isInit;



    /// <summary>
    /// Bottom inset for an exact screen width: 1280 wide uses 90, 1920 wide uses 128.
    /// </summary>
    private readonly ResolutionAdapt[] Adapters =
    {
        new ResolutionAdapt(1280,90),
        new ResolutionAdapt(1920,128),
    };

    private void Awake()
    {
        InitWebView();
    }

    #region  初始化

    /// <summary>
    /// 初始化浏览器引擎
    /// </summary>
    private void InitWebView()
    {
        _webView = CreateWebView();
        // Default handlers are added only on the first setup, so rebuilding the view after a close
        // doesn't register them twice.
        if (!_isInit) InitDefaultCallBack();

        SetURL(_url);
        // Removing before adding keeps a single subscription of each handler when the same
        // component is set up again.
        _webView.OnWebViewShouldClose -= OnWebViewClose;
        _webView.OnLoadComplete -= OnLoadComplete;
        _webView.OnReceivedMessage -= OnReceivedMessage;
        _webView.OnWebViewShouldClose += OnWebViewClose;
        _webView.OnLoadComplete += OnLoadComplete;
        _webView.OnReceivedMessage += OnReceivedMessage;

        _webView.immersiveMode = false;
        _webView.SetShowSpinnerWhenLoading(false);

        _webView.backButtonEnable = false;
        _webView.zoomEnable = false;

        // On rebuilds hasFind starts true, so the inset kept from before, including slider
        // changes, is reused instead of recomputed.
        var hasFind = _isInit;
        ViDebuger.Debug("Resolution:" + Screen.width + "*" + Screen.height);
        foreach (var item in Adapters)
        {
            if (!_isInit && item.width == Screen.width)
            {
                EdgePosition.bottom = item.bottom;
                ViDebuger.Debug("使用Bottom:" + EdgePosition.bottom);
                hasFind = true;
            }
        }
        if (!hasFind)
        {
            // Fallback for widths not in the table: a 1080-wide screen gets a bottom inset of 72.
            EdgePosition.bottom = Screen.width / 15;
            ViDebuger.Warning("没有找到相应的分辨率列表" + Screen.width);
        }
        _webView.insets = EdgePosition;

        UISlider bottomSlider = GetComponentInChildren<UISlider>();
        if (bottomSlider != null)
        {
            // The slider position is bottom over 200, so an inset of 90 shows as 0.45;
            // SetBottomInset maps it back.
            bottomSlider.value = EdgePosition.bottom / 200f;
        }
        _isInit = true;
    }

    /// <summary>
    /// 初始化默认Js回调
    /// </summary>
    private void InitDefaultCallBack()
    {

        AddListener(CALLBACK_CLOSE, _Close);
        AddListener(CALLBACK_GOBACK, _GoBack);
        AddListener(CALLBACK_GOFORWARD, _GoForward);
        AddListener(CALLBACK_RELOAD, _Reload);
        AddListener(CALLBACK_STOP, _Stop);
    }

    #endregion
    #region 默认回调的实现
    private void _Stop(UniWebView webView, UniWebViewMessage message, string[] parameters)
    {
        if (_webView != null)
        {
            _webView.Stop();
        }
    }

    private void _Reload(UniWebView webView, UniWebViewMessage message, string[] parameters)
    {
        if (_webView != null)
        {
            _webView.Reload();
        }
    }

    private void _GoForward(UniWebView webView, UniWebViewMessage message, string[] parameters)
    {
        if (_webView != null && _webView.CanGoForward()) _webView.GoForward();
    }

    private void _GoBack(UniWebView webView, UniWebViewMessage message, string[] parameters)
    {
        if (_webView != null && _webView.CanGoBack()) _webView.GoBack();
    }

    private void _Close(UniWebView webView, UniWebViewMessage message, string[] parameters)
    {
        if (_webView != null)
        {
            Close();
        }
    }

    /// <summary>
    /// 如果销毁网页时调用
    /// </summary>
    /// <param name="webView"></param>
    /// <returns></returns>
    private bool OnWebViewClose(UniWebView webView)
    {
        // Clearing the field makes the next Browser or Reload build a fresh view.
        _webView = null;
        return true;
    }

    #endregion
    #region 开始加载
    /// <summary>
    /// 加载WebView
    /// </summary>
    public void Browser(Action finishAction)
    {
        // Rebuild if a close cleared the view; SetURL then runs again so the latest _url, possibly
        // changed by LoadWeb or the input field, is normalised and applied before loading.
        if (_webView == null) InitWebView();
        SetURL(_url);
        _webView.Load();
        _webView.Show(ShowFade, TransitionFrom, TransitionTime, finishAction);
        // Echo the loaded address into the window's input field, if it has one.
        UIInput input = GetComponentInChildren<UIInput>();
        if (input != null)
        {
            input.value = _url;
        }
        ViDebuger.Debug("Load Web Page :" + _url);

    }

    /// <summary>
    /// 当前窗口动态加载网页
    /// </summary>
    /// <param name="url"></param>
    public void LoadWeb(string url, UniWebViewTransitionEdge type = UniWebViewTransitionEdge.Top)
    {
        _url = url;
        // Before the first setup only the URL is stored; Awake's InitWebView later applies it, but
        // nothing loads until Browser runs.
        if (_isInit)
        {
            TransitionFrom = type;
            TweenPos.to = Vector3.zero;
            switch (TransitionFrom)
            {
                case UniWebViewTransitionEdge.Left:
                    // The window slides in from 1920 or 1080 units off the chosen edge to the
                    // origin, replayed from the start on each call.
                    TweenPos.from = new Vector3(-1920f, 0);
                    break;
                case UniWebViewTransitionEdge.Right:
                    TweenPos.from = new Vector3(1920f, 0);
                    break;
                case UniWebViewTransitionEdge.Top:
                    TweenPos.from = new Vector3(0, 1080f);
                    break;
                case UniWebViewTransitionEdge.Bottom:
                    TweenPos.from = new Vector3(0, -1080f);
                    break;
                case UniWebViewTransitionEdge.None:
                    TweenPos.from = Vector3.zero;
                    break;
            }
            TweenPos.ResetToBeginning();
            TweenPos.PlayForward();
            Browser(null);
        }

    }

    private void Load()
    {
        Browser(null);
    }

    /// <summary>
    /// 按输入框里的url打开
    /// </summary>
    public void BrowserToInputURL()
    {
        UIInput input = GetComponentInChildren<UIInput>();
        if (input != null)
        {
            _url = input.value;
            Load();
        }
    }

    /// <summary>
    /// 设置输入框底部留白
    /// </summary>
    public void SetBottomInset()
    {
        // Inverse of the slider mapping: 0.5 gives 100. The insets reach the web view at once
        // and are kept when the view is rebuilt.
        EdgePosition.bottom = (int)(200 * GetComponentInChildren<UISlider>().value);
        if (_webView != null) _webView.insets = EdgePosition;
    }
    #endregion
    /// <summary>
    ///  加载地址回调
    /// </summary>
    /// <param name="webView"></param>
    /// <param name="success"></param>
    /// <param name="errorMessage"></param>
    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {

        if (success)
        {
            ViDebuger.Debug("Load Web Complete :" + _url);
        }
        else
        {
            ViDebuger.Warning("Load Web Fail :" + errorMessage);
        }

    }

    #region 公共方法
    /// <summary>
    /// 设置没有参数的链接
    /// </summary>
    /// <param name="url"></param>
    public void SetURL(string url, bool streamingAssetURL = false)
    {
        // Nothing is stored when no view exists, so _url keeps whatever value it had.
        if (_webView == null) return;
        if (streamingAssetURL)
        {
            _webView.url = UniWebViewHelper.streamingAssetURLForPath(url);
        }
        else
        {
            if (url.StartsWith("http://") || url.StartsWith("https://") || url.StartsWith("file://"))
            {
                _webView.url = url;
            }
            else
            {
                _webView.url = "http://" + url;
            }
        }
        // _url takes the normalised form, so later reads such as OpenByExterior see the prefixed
        // address.
        _url = _webView.url;
    }

    /// <summary>
    /// 通过名称添加回调
    /// </summary>
    /// <param name="funcName"></param>
    /// <param name="action"></param>
    /// <param name="parameters"></param>
    public void AddListener(string funcName, UnityAction<UniWebView, UniWebViewMessage, string[]> action, params string[] parameters)
    {
        // Entries are appended without checking names; when several entries share a name, all of
        // them run for a matching message.
        webViewCallBackList.Add(new WebViewCallBack(funcName, action, parameters));
    }

    /// <summary>
    /// 处理回调
    /// </summary>
    /// <param name="webView"></param>
    /// <param name="message"></param>
    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        // A close message destroys the component and clears the field after the listeners run.
        #region 回调方法
        foreach (var item in webViewCallBackList)
        {
            // Handlers are matched on the parsed path only, so the scheme and query arguments
            // don't change which handlers run; each entry's stored Parameters are passed, not the
            // message's args.
            if (message.path == item.CallBackName)
            {
                item.Action(webView, message, item.Parameters);
            }
        }
        #endregion
        if (message.path == CALLBACK_CLOSE)
        {
            Destroy(webView);
            _webView = null;
        }

    }



    /// <summary>
    /// 停止加载
    /// </summary>
    public void Stop()
    {
        _webView.Stop();
    }

    /// <summary>
    /// 重新加载
    /// </summary>
    public void Reload()
    {
        if (_webView == null)
        {
            Load();
            return;
        }
        _webView.Reload();
    }

    /// <summary>
    /// 页面前进
    /// </summary>
    public void GoForward()
    {
        if (_webView.CanGoForward()) _webView.GoForward();
    }

    /// <summary>
    /// 页面后退
    /// </summary>
    public void GoBack()
    {
        if (_webView.CanGoBack()) _webView.GoBack();
    }
    /// <summary>
    /// 关闭浏览器
    /// </summary>
    public void Close()
    {
        // The view is destroyed only when the hide transition completes, while
        // OnCloseWindowCallback runs straight away, before that.
        _webView.Hide(ShowFade, TransitionFrom, TransitionTime, () =>
        {
            Destroy(_webView);
            _webView = null;
        });
        if (OnCloseWindowCallback != null)
        {
            OnCloseWindowCallback();
        }
    }
    /// <summary>
    /// 到其他浏览器打开
    /// </summary>
    public void OpenByExterior()
    {
        Application.OpenURL(_url);
    }

    /// <summary>
    /// 创建UniWebView
    /// </summary>
    /// <returns></returns>
    private UniWebView CreateWebView()
    {
        UniWebView uniWebView = null;
        // An existing UniWebView on WebObj is reused; one is added only when none is found.
        uniWebView = WebObj.GetComponent<UniWebView>();
        if (uniWebView == null)
        {
            uniWebView = WebObj.AddComponent<UniWebView>();
        }

        // The toolbar flag is applied on every creation, so inspector changes to ShowToolBar take
        // effect at the next rebuild.
        uniWebView.toolBarShow = ShowToolBar;


        return uniWebView;
    }
    #endregion

    #region 结构体

    /// <summary>
    /// One named page-message handler plus the fixed arguments it receives.
    /// </summary>
    [Serializable]
    public struct WebViewCallBack
    {
        //js回调名
        public string CallBackName;
        //unity执行方法
        public UnityAction<UniWebView, UniWebViewMessage, string[]> Action;

        public string[] Parameters;

        public WebViewCallBack(string callName, UnityAction<UniWebView, UniWebViewMessage, string[]> callBack, string[] parameters)
        {
            CallBackName = callName;
            Action = callBack;
            Parameters = parameters;
        }
    }

    /// <summary>
    /// webview适配的分辨率
    /// </summary>
    private struct ResolutionAdapt
    {
        /// <summary>
        /// Compared with Screen.width for an exact match; bottom is the inset in the same units as
        /// EdgePosition.
        /// </summary>
        public int width;

        public int bottom;


        public ResolutionAdapt(int weight, int bottom)
        {
            width = weight;

            this.bottom = bottom;
        }
    }
    #endregion
}
