/*
 * Fetches the body of one URL as UTF-8 text without blocking the caller. BeginAsycRead starts a
 * dispatcher coroutine that runs the request on a worker thread and polls it each frame. When the
 * thread ends or flags an error, the coroutine hands either the text or a formatted error message
 * to the matching callback.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using U3D.Threading;
using UnityEngine;

public class HttpTextReader
{
    private HttpWebRequest webReq;
    private string serverURL;

    private Action<string> onGetTextCallback;
    private Action<string> onDownloadFailureCallback;
    private string exceptionMsg;
    /// <summary>
    /// Marked volatile because the worker thread writes it and the coroutine reads it between
    /// frames.
    /// </summary>
    private volatile bool errorOccur = false;

    private string content;

    public HttpTextReader(string downloadURL, Action<string> onSuccess, Action<string> onFailure)
    {
        this.serverURL = downloadURL;
        this.onGetTextCallback = onSuccess;
        this.onDownloadFailureCallback = onFailure;
        errorOccur = false;
    }

    private IEnumerator RunDownloadConfig()
    {
        Thread t = new Thread(_AsycRead);
        t.Start();
        while (t.ThreadState != ThreadState.Stopped && t.ThreadState != ThreadState.Aborted)
        {
            if (errorOccur)
            {
                break;
            }
            yield return null;
        }

        // Without an error the loop ends only after the worker has stopped, so content holds the
        // whole body here.
        if (!errorOccur)
        {
            this.onGetTextCallback(this.content);
        }
        else
        {
            this.onDownloadFailureCallback(this.exceptionMsg);
        }
    }

    public void BeginAsycRead()
    {
        Dispatcher.instance.LaunchCoroutine(RunDownloadConfig());
    }

    private void _AsycRead()
    {
        try
        {
            Debug.Log("尝试读取" + this.serverURL);
            this.webReq = (HttpWebRequest)WebRequest.Create(this.serverURL);
            this.webReq.Timeout = HttpHelper.TIMEOUT;
            Stream s = this.webReq.GetResponse().GetResponseStream();
            StreamReader streamReader = new StreamReader(s, Encoding.UTF8);
            content = streamReader.ReadToEnd();
            streamReader.Close();
            this.webReq.GetResponse().Close();
            errorOccur = false;
            Debug.Log("读取成功:" + content);
        }
        catch (Exception ex)
        {
            // Web failures report status, URL and message; any other exception reports URL,
            // message and exception type.
            if (ex is WebException)
            {
                var exception = ex as WebException;
                exceptionMsg = "Error Status:" + exception.Status +
                     "\nURL:" + serverURL + "\nMessage:" + exception.Message;
            }
            else
            {
                exceptionMsg = "地址：" + serverURL + "\n" + ex.Message + ex.GetType();
            }
            errorOccur = true;
        }
    }
}
