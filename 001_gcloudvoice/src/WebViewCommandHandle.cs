/*
 * Opens a web view for the first argument with the Top transition edge. With two arguments, the
 * second is cast to the edge if it parses as an integer, and otherwise nothing opens.
 */
using UnityEngine;
public class WebViewCommandHandle : CommandHandle
{
    public WebViewCommandHandle() { }
    public void Exec(string[] paramList)
    {
        if (paramList.Length == 1)
        {
            ViewControllerManager.ViewGlobalManager.OpenWebView(paramList[0], UniWebViewTransitionEdge.Top);
        }
        else if (paramList.Length == 2)
        {
            int option = 0;
            if (int.TryParse(paramList[1], out option))
            {
                ViewControllerManager.ViewGlobalManager.OpenWebView(paramList[0], (UniWebViewTransitionEdge)option);
            }
        }
    }
}
