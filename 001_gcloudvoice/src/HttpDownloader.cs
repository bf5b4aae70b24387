/*
 * Downloads either a listed set of files into a local root or one single file. Each transfer runs
 * on a worker thread, and a coroutine on the dispatcher polls the workers every frame. Progress
 * and speed go out through ResourceUpdate callbacks, and the outcome through the success or
 * failure action given to the constructor. The error flag, byte counter, speed samples and active
 * thread and task arrays are static, so HttpHelper workers and every instance share them; both
 * constructors reset the error flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using U3D.Threading;
using UnityEngine;

/// <summary>
/// 构建下载线程组，并负责下载过程中的一些处理
/// </summary>
public class HttpDownloader
{
    public Action onFinishCallBack;

    public Action<string> onFailureCallBack;

    /// <summary>
    /// 访问远程资源的根地址
    /// </summary>
    private string serverUrlRoot;

    /// <summary>
    /// 保存在本地的根路径
    /// </summary>
    private string savePathRoot;


    /// <summary>
    /// 表示网络流量刷新的间隔时间
    /// </summary>
    public const float REFRESH_INTERVAL = 1f;

    /// <summary>
    /// Set by any worker that hits a WebException and read by the polling coroutines; because it is
    /// static, every running coroutine sees it until a constructor resets it.
    /// </summary>
    public static bool errorOccued;

    private int filesCount;

    private bool checkMD5;

    private StreamFileListJsonType streamFileList;

    public Queue<HttpHelper> downloadList;

    private static Action DefaultErrorCallBack;

    private static Dictionary<WebExceptionStatus, Action> WebErrorCallBack = new Dictionary<WebExceptionStatus, Action>();

    private ResourceUpdate resourceUpdate;

    /// <summary>
    /// Bytes received since the last speed sample; worker threads add to it and the coroutine
    /// resets it after each sample.
    /// </summary>
    public static long downloadedByteLength = 0;


    private static Thread[] activeThreads;

    private static HttpHelper[] activeHttpTask;

    private static float lastTime = 0f;

    private static float currentBytePerSecond = 0f;

    /// <summary>
    /// Keeps the first handler for each status; a second registration for the same status, or a
    /// null handler, is logged and ignored.
    /// </summary>
    public static void RegisterErrorCallBack(WebExceptionStatus e, Action CallBack)
    {
        if (WebErrorCallBack.ContainsKey(e))
        {
            Debug.LogError("已经存在的异常处理" + e);
            return;
        }
        if (CallBack == null)
        {
            Debug.LogError("Null Callback");
            return;
        }
        WebErrorCallBack.Add(e, CallBack);
    }

    public static void RegisterErrorCallBack(Action CallBack)
    {
        DefaultErrorCallBack = CallBack;
    }

    public static void ClearErrorCallBack()
    {
        WebErrorCallBack.Clear();
    }

    /// <summary>
    /// Values above 1024 are divided by 1024 and shown with one decimal under the MB suffix; other
    /// values are truncated to a whole number under the KB suffix. Example: 2048 gives 2.0 and
    /// 512.7 gives 512.
    /// </summary>
    public static string GetCurrentSpeed
    {
        get
        {
            if (currentBytePerSecond > 1024)
            {
                return (currentBytePerSecond / 1024).ToString("f1") + "'MB/s";
            }
            else
            {
                return ((int)currentBytePerSecond).ToString() + "KB/s";
            }
        }
    }

    /// <summary>
    /// Batch mode: serverRootURL and saveRootPath are prefixes joined by plain concatenation to
    /// every listed name, and MD5 values are passed on only when checkMD5 is set.
    /// </summary>
    public HttpDownloader(ResourceUpdate updator, string saveRootPath, string serverRootURL, bool checkMD5, StreamFileListJsonType infoList,
        Action onSuccess, Action<string> onFailure)
    {
        this.resourceUpdate = updator;
        errorOccued = false;
        this.serverUrlRoot = serverRootURL;
        this.checkMD5 = checkMD5;
        this.savePathRoot = saveRootPath;
        this.streamFileList = infoList;
        this.onFinishCallBack = onSuccess;
        this.onFailureCallBack = onFailure;
        this.downloadList = new Queue<HttpHelper>(32);
    }

    /// <summary>
    /// Single-file mode: serverFileURL and savePath name the one file itself, and the null list
    /// makes BeginDownload take the single-file path.
    /// </summary>
    public HttpDownloader(ResourceUpdate updator, string savePath, string serverFileURL, Action onSuccess,
        Action<string> onFailure)
    {
        this.resourceUpdate = updator;
        errorOccued = false;
        this.serverUrlRoot = serverFileURL;
        checkMD5 = false;
        this.savePathRoot = savePath;
        this.streamFileList = null;
        this.onFinishCallBack = onSuccess;
        this.onFailureCallBack = onFailure;
        this.downloadList = new Queue<HttpHelper>(1);
    }

    public void BeginDownload()
    {
        downloadedByteLength = 0;
        if (streamFileList != null)
        {
            // Every name is checked before any directory is made, so one bad entry fails the whole
            // batch before anything is written.
            foreach (var name in streamFileList.dirList.Concat(streamFileList.fileList))
            {
                if (!StaysInsideSaveRoot(name))
                {
                    onFailureCallBack("下载列表包含无效路径:" + name);
                    return;
                }
            }

            foreach (var dir in streamFileList.dirList)
            {
                System.IO.Directory.CreateDirectory(savePathRoot + dir);
            }

            filesCount = streamFileList.fileList.Count;
            for (int i = 0; i < filesCount; i++)
            {
                // fileMD5List is indexed in step with fileList, so the two lists must line up.
                var helper = new HttpHelper(serverUrlRoot + streamFileList.fileList[i], savePathRoot + streamFileList.fileList[i], checkMD5 ? streamFileList.fileMD5List[i] : null);
                downloadList.Enqueue(helper);
            }

            // Only one worker slot is requested, so the listed files download one after another.
            Dispatcher.instance.LaunchCoroutine(RunDownloadResources(1));
        }
        else
        {
            Dispatcher.instance.LaunchCoroutine(RunDownloadSingleFile());
        }
    }

    /// <summary>
    /// Rejects a name if any segment between slash or backslash separators is exactly two dots;
    /// empty or null names pass.
    /// </summary>
    private static bool StaysInsideSaveRoot(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return true;
        }
        foreach (var part in name.Split('/', '\\'))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }

    public static void HandleError(WebExceptionStatus errorStatus)
    {
        Action errorStrategy;
        if (WebErrorCallBack.ContainsKey(errorStatus))
        {
            errorStrategy = WebErrorCallBack[errorStatus];
        }
        else
        {
            errorStrategy = DefaultErrorCallBack;
        }
        if (errorStrategy != null)
        {
            errorStrategy();
        }
    }

    /// <summary>
    /// Polls the single worker each frame, reporting DownloadedBytes over ContentLength as progress
    /// and sampling the speed about once per REFRESH_INTERVAL.
    /// </summary>
    private IEnumerator RunDownloadSingleFile()
    {
        var help = new HttpHelper(serverUrlRoot, savePathRoot, null);
        HttpDownloader.activeThreads = new Thread[1];
        HttpDownloader.activeThreads[0] = new Thread(help.AsyDownLoad);
        HttpDownloader.activeThreads[0].Start();
        resourceUpdate.DownloadingProgressCallBack((float)0);
        // && binds tighter than ||, so the loop runs while an error is flagged or the thread is
        // neither stopped nor aborted; the error check inside then ends it.
        while (errorOccued || HttpDownloader.activeThreads[0].ThreadState != ThreadState.Stopped && HttpDownloader.activeThreads[0].ThreadState != ThreadState.Aborted)
        {
            if (errorOccued)
            {
                onFailureCallBack("Http下载失败" + CapturedException);
                break;
            }

            resourceUpdate.DownloadingProgressCallBack((float)help.DownloadedBytes / help.ContentLength);
            var gap = Time.realtimeSinceStartup - lastTime;
            if (gap > REFRESH_INTERVAL)
            {
                // Example: 3,000,000 bytes counted over a 1.5 s gap gives 2,000,000 bytes per
                // second.
                currentBytePerSecond = downloadedByteLength / gap;
                resourceUpdate.NetworkSpeedChangeCallBack(currentBytePerSecond);
                downloadedByteLength = 0;
                lastTime = Time.realtimeSinceStartup;
            }
            yield return null;
        }

        if (!errorOccued)
        {
            resourceUpdate.DownloadingProgressCallBack((float)1);
            onFinishCallBack();
        }
    }

    /// <summary>
    /// Fills up to multiCount worker slots, then each frame reports the share of files already
    /// taken off the queue, samples speed, and starts the next queued file in any slot whose task
    /// is done. After the queue drains it waits for the last workers; on error it waits until every
    /// thread has stopped before reporting failure.
    /// </summary>
    IEnumerator RunDownloadResources(int multiCount)
    {
        // Clamping to the queue length means an empty list creates zero slots and goes straight to
        // success.
        multiCount = Math.Min(multiCount, downloadList.Count);
        HttpDownloader.activeThreads = new Thread[multiCount];
        HttpDownloader.activeHttpTask = new HttpHelper[multiCount];
        for (int i = 0; i < multiCount; i++)
        {
            HttpDownloader.activeHttpTask[i] = this.downloadList.Dequeue();
            HttpDownloader.activeThreads[i] = new Thread(HttpDownloader.activeHttpTask[i].AsyDownLoad);
            HttpDownloader.activeThreads[i].Start();
        }

        yield return null;
        while (downloadList.Count > 0)
        {
            if (errorOccued)
            {
                break;
            }
            // Counts files started, not finished. Example: 10 files with 4 still queued gives 0.6.
            resourceUpdate.FinishSingleFileCopyCallBack((float)(filesCount - downloadList.Count) / filesCount);
            var gap = Time.realtimeSinceStartup - lastTime;
            if (gap > REFRESH_INTERVAL)
            {
                currentBytePerSecond = downloadedByteLength / gap;
                resourceUpdate.NetworkSpeedChangeCallBack(currentBytePerSecond);
                downloadedByteLength = 0;
                lastTime = Time.realtimeSinceStartup;
            }
            for (int i = 0; i < multiCount; i++)
            {
                if (!errorOccued && HttpDownloader.activeHttpTask[i].isDone && downloadList.Count > 0)
                {
                    HttpDownloader.activeHttpTask[i] = downloadList.Dequeue();
                    HttpDownloader.activeThreads[i] = new Thread(HttpDownloader.activeHttpTask[i].AsyDownLoad);
                    HttpDownloader.activeThreads[i].Start();
                }
            }

            yield return null;
        }
        // The last files were started but may still be running when the queue empties.
        while (!errorOccued && activeThreads.Any(t => t.IsAlive))
        {
            yield return null;
        }
        while (errorOccued)
        {
            // Failure is reported only once every worker has stopped or has a stop or abort
            // pending, so the callback does not run while a transfer is still active.
            if (activeThreads.All(t => t.ThreadState == ThreadState.Stopped || t.ThreadState == ThreadState.Aborted || t.ThreadState == ThreadState.AbortRequested || t.ThreadState == ThreadState.StopRequested))
            {
                onFailureCallBack("下载资源文件失败" + CapturedException);
                break;
            }
            yield return null;
        }
        if (downloadList.Count == 0 && !errorOccued)
        {
            this.onFinishCallBack();
            Debug.LogWarning("下载成功");
        }
        // Reached on both the success and the failure path, after the matching callback.
        Destroy();
        GC.Collect();
    }

    /// <summary>
    /// Closes each active task's file stream, aborts every worker thread and empties the queue. It
    /// also clears the static per-status handler table, so handlers must be registered again before
    /// the next download.
    /// </summary>
    public void Destroy()
    {
        foreach (var t in activeHttpTask)
        {
            if (null != t.fs)
            {
                t.fs.Close();
            }
        }
        foreach (var t in activeThreads)
        {
            t.Abort();
        }
        downloadList.Clear();
        downloadList = null;
        WebErrorCallBack.Clear();
        activeThreads = null;
    }

    /// <summary>
    /// Status of the first WebException recorded by a worker; it is appended to failure messages.
    /// </summary>
    public static WebExceptionStatus CapturedException;
}
