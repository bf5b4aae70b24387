// Stands in for the UniWebView plugin: the web view component. It fetches pages over HTTP or file:// and keeps its own history; nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

/// <summary>
/// Load fetches url on a worker and raises OnLoadComplete from Update, on the main thread. A url
/// of the uniwebview:// scheme is a message from the page: it raises OnReceivedMessage instead.
/// With backButtonEnable, the back key goes back in the history, or else asks
/// OnWebViewShouldClose and destroys the view when it agrees.
/// </summary>
public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

    public event LoadCompleteDelegate OnLoadComplete;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;

    public string url;
    public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);
    public bool immersiveMode = true;
    public bool backButtonEnable = true;
    public bool zoomEnable;
    public bool toolBarShow;

    static readonly HttpClient s_http = new HttpClient();
    readonly List<string> _history = new List<string>();
    int _index = -1;
    Task<string> _loading;      // the error message, or null on success
    CancellationTokenSource _cancel;

    /// <summary>No spinner is drawn.</summary>
    public void SetShowSpinnerWhenLoading(bool show)
    {
    }

    public void Load()
    {
        if (url.StartsWith("uniwebview://", StringComparison.OrdinalIgnoreCase))
        {
            if (OnReceivedMessage != null) OnReceivedMessage(this, new UniWebViewMessage(url));
            return;
        }
        if (_index < 0 || _history[_index] != url)
        {
            _history.RemoveRange(_index + 1, _history.Count - _index - 1);
            _history.Add(url);
            _index++;
        }
        Fetch();
    }

    public void Reload()
    {
        if (_index >= 0) Fetch();
    }

    /// <summary>Drops the page being fetched; its completion is not reported.</summary>
    public void Stop()
    {
        if (_cancel != null) _cancel.Cancel();
        _loading = null;
    }

    public bool CanGoBack()
    {
        return _index > 0;
    }

    public bool CanGoForward()
    {
        return _index < _history.Count - 1;
    }

    public void GoBack()
    {
        if (!CanGoBack()) return;
        url = _history[--_index];
        Fetch();
    }

    public void GoForward()
    {
        if (!CanGoForward()) return;
        url = _history[++_index];
        Fetch();
    }

    public void Show(bool fade, UniWebViewTransitionEdge direction, float duration, Action finishAction)
    {
        if (finishAction != null) finishAction();
    }

    public void Hide(bool fade, UniWebViewTransitionEdge direction, float duration, Action finishAction)
    {
        if (finishAction != null) finishAction();
    }

    void Fetch()
    {
        Stop();
        string target = _history[_index];
        var cancel = _cancel = new CancellationTokenSource();
        _loading = Task.Run(async () =>
        {
            try
            {
                var uri = new Uri(target);
                if (uri.IsFile)
                {
                    await File.ReadAllBytesAsync(uri.LocalPath, cancel.Token);
                }
                else
                {
                    using (HttpResponseMessage response = await s_http.GetAsync(uri, cancel.Token))
                    {
                        response.EnsureSuccessStatusCode();
                        await response.Content.ReadAsByteArrayAsync(cancel.Token);
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        });
    }

    void Update()
    {
        Task<string> loading = _loading;
        if (loading != null && loading.IsCompleted)
        {
            _loading = null;
            if (OnLoadComplete != null) OnLoadComplete(this, loading.Result == null, loading.Result);
        }
        if (backButtonEnable && Input.GetKeyDown(KeyCode.Escape))
        {
            if (CanGoBack()) GoBack();
            else if (OnWebViewShouldClose == null || OnWebViewShouldClose(this)) Destroy(this);
        }
    }

    void OnDestroy()
    {
        Stop();
    }
}
