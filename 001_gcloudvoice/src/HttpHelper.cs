/*
 * Downloads one URL into one local file on a worker thread started by HttpDownloader, and skips
 * the transfer when an existing file matches the expected MD5. Received byte counts go both to
 * this instance and to HttpDownloader's shared counter. A network failure is reported by setting
 * HttpDownloader's static error flag and status instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using U3D.Threading;
using UnityEngine;

public class HttpHelper
{
    /// <summary>
    /// 下载分片的时间阈值，超过多长时间注销连接，单位ms,debug建议开大点
    /// </summary>
    public const int TIMEOUT = 5000;

    /// <summary>
    /// 保存文件路径
    /// </summary>
    private string savePath;

    /// <summary>
    /// 下载地址
    /// </summary>
    private string url;

    /// <summary>
    /// 记录错误码
    /// </summary>
    private WebExceptionStatus errorCode;

    public long DownloadedBytes { get; private set; }

    public long ContentLength { get; private set; }

    /// <summary>
    /// 文件的MD5校验值
    /// </summary>
    private string MD5;

    public bool isDone { get; private set; }

    public FileStream fs;

    public WebExceptionStatus ErrorStatus
    {
        get
        {
            return errorCode;
        }
    }

    /// <summary>
    /// A null md5 turns off the skip-if-unchanged check.
    /// </summary>
    public HttpHelper(string url, string path, string md5 = null)
    {
        this.isDone = false;
        this.url = url;
        this.savePath = path;
        MD5 = md5;
        this.DownloadedBytes = 0;

        this.errorCode = 0;
    }

    /// <summary>
    /// 同步下载文件
    /// </summary>
    public void AsyDownLoad()
    {
        /*文件是否已经存在且与服务器端的一致*/
        FileInfo fi = new FileInfo(this.savePath);
        // A file is reused only when an MD5 was supplied, the file exists and its hash matches; a
        // mismatch falls through to a fresh download without the log line below.
        if (!string.IsNullOrEmpty(MD5) && fi.Exists)
        {
            string fileMD5 = ResourceUpdate.MD5FromBytes(File.ReadAllBytes(this.savePath));
            if (MD5.Equals(fileMD5))
            {
                Debug.LogWarning("MD5相同不需要进行下载");
                // Counting the reused file's length keeps the shared byte counter moving for the
                // speed sample.
                HttpDownloader.downloadedByteLength += fi.Length;
                isDone = true;
                return;
            }
        }
        else
        {
            Debug.LogWarning("文件不存在，重新下载:" + savePath);
        }


        // FileMode.Create truncates any existing file before the request is made, so a failed
        // transfer leaves a partial file behind.
        this.fs = new FileStream(savePath, FileMode.Create);
        var hwr = WebRequest.Create(url) as HttpWebRequest;
        hwr.Credentials = CredentialCache.DefaultCredentials;
        // TIMEOUT applies both to getting the response and to each read, so a stalled transfer
        // raises a WebException with a Timeout status.
        hwr.Timeout = TIMEOUT;
        hwr.ReadWriteTimeout = TIMEOUT;
        hwr.KeepAlive = false;
        try
        {
            var response = (HttpWebResponse)hwr.GetResponse();
            // A reply other than 200 is logged on the main thread through the dispatcher before
            // the method returns.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                Dispatcher.instance.LogInMainThread(response.StatusDescription, LogType.Error);
                response.Close();
                return;
            }
            var httpReadStream = response.GetResponseStream();

            ContentLength = response.ContentLength;
            // The body is copied in 1024-byte chunks, and each write is flushed to disk before the
            // next read.
            var buffer = new byte[1024];
            var byteRead = 0;
            byteRead = httpReadStream.Read(buffer, 0, 1024);
            while (byteRead > 0)
            {
                fs.Write(buffer, 0, byteRead);
                fs.Flush();
                byteRead = httpReadStream.Read(buffer, 0, 1024);
                lock (this)
                {
                    HttpDownloader.downloadedByteLength += byteRead;
                    DownloadedBytes += byteRead;
                }
            }
            isDone = true;
        }
        catch (WebException e)
        {
            lock (this)
            {
                // Only the first failure across all workers is logged and recorded; later ones
                // return quietly once the shared flag is set.
                if (HttpDownloader.errorOccued) return;
                switch (e.Status)
                {

                    case WebExceptionStatus.ConnectFailure:
                        Debug.LogError("无法连接");
                        break;
                    case WebExceptionStatus.ConnectionClosed:
                        Debug.LogError("连接被关闭");
                        break;
                    case WebExceptionStatus.Timeout:
                        Debug.LogError("连接超时");
                        break;
                    case WebExceptionStatus.ReceiveFailure:
                        Debug.LogError("数据传输失败");
                        break;
                    case WebExceptionStatus.ProtocolError:
                        Debug.LogError("协议错误");
                        break;
                }
                HttpDownloader.errorOccued = true;
                HttpDownloader.CapturedException = e.Status;
            }
        }
        finally
        {
            // Releases the file handle whether the transfer succeeds, fails or returns early after
            // the stream was opened.
            if (fs != null)
                fs.Close();
        }
    }
}
