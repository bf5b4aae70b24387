/*
 * Writes log lines and raw bytes to one timestamped file per category. Init must run first. It
 * fills the logger array with the Normal, Sync and Replay nodes, and creates each category's
 * folder under the given root, recording the folder in LogCategory.Dirs. CreateLoger then closes a
 * category's current writer and opens a new threaded writer on a fresh file. LogInternal routes
 * writes to that category's node. enableLog gates both file creation and writing.
 */
using System;
using System.IO;
using Framework.Core;
//独立线程日志输出

/// <summary>
/// 文件日志工具类
/// </summary>
public class LogHelper
{
    private const string DATATIME_FORMAT = "yyyyMMdd_HHmmss";
    
    /// <summary>
    /// Holds null until Init runs, so any call that indexes it before then throws.
    /// </summary>
    private static LogerNode[] s_logers = new LogerNode[LogCategory.Max];
    public static LogerNode Sync = new LogerNode();
    public static LogerNode Normal = new LogerNode();
    public static LogerNode Replay = new LogerNode();
    public static bool enableLog = true;

    public static void Init(string path)
    {
        s_logers[LogCategory.Normal] = Normal;
        s_logers[LogCategory.Sync] = Sync;
        s_logers[LogCategory.Replay] = Replay;

        string LogRootPath = string.Format("{0}", path);
        if (!Directory.Exists(LogRootPath))
            Directory.CreateDirectory(LogRootPath);

        for (int i = 0; i < LogCategory.Max; i++)
        {
            string LogTypeRootPath = string.Format("{0}/{1}", path, LogCategory.Names[i]);
            if (!Directory.Exists(LogTypeRootPath))
                Directory.CreateDirectory(LogTypeRootPath);

            LogCategory.Dirs[i] = LogTypeRootPath;
        }
    }

    public static void Destroy()
    {
        // Tears down the shared background worker on which MTStreamWriterProxy queues its file
        // operations.
        Singleton<BackgroundWorker>.DestroyInstance();
    }

    /// <summary>
    /// The old writer is flushed and closed before LogerNode.Init swaps in the new one.
    /// </summary>
    private static void OpenLoger(int logType, string logFile, StreamWriterProxy writer)
    {
        s_logers[logType].Flush();
        s_logers[logType].Close();

        s_logers[logType].Init(logFile, writer);
    }

    public static void CloseLoger(int logType)
    {
        s_logers[logType].Flush();
        s_logers[logType].Close();
        // Leaves the node without a writer, so later writes to this category are silently dropped.
        s_logers[logType].Init(null, null);
    }

    public static void CreateLoger(int logType)
    {
        if (!enableLog)
            return;
        CloseLoger(logType);
        string curdate = DateTime.Now.ToString(DATATIME_FORMAT);
        string logFile = string.Empty;
        StreamWriterProxy writer = null;
        // The file is named by the current time in yyyyMMdd_HHmmss form. Two calls within the same
        // second therefore target the same path.
        logFile = string.Format("{0}/{1}.log", LogCategory.Dirs[logType], curdate);
        writer = new MTStreamWriterProxy(logFile, false);
        OpenLoger(logType, logFile, writer);
    }

    /// <summary>
    /// Deletes top-level .log files in dir whose creation time is more than passedMinutes ago. With
    /// the default of 60, a file created 90 minutes ago is deleted, while one exactly 60 minutes
    /// old is kept because the test is strict.
    /// </summary>
    public static void ClearLogs(string dir, int passedMinutes = 60)
    {
        DateTime now = DateTime.Now;
        DirectoryInfo info = new DirectoryInfo(dir);
        if (info.Exists)
        {
            string[] info_arry = System.IO.Directory.GetFiles(info.FullName, "*.log", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < info_arry.Length; ++i )
            {
                try {
                    string file = info_arry[i];
                    FileInfo lastModified=new FileInfo(file);
                    if (lastModified.Exists)
                    {
                        double minutes = (now - lastModified.CreationTime).TotalMinutes;
                        if (minutes > passedMinutes)
                        {
                            System.IO.File.Delete(file);
                        }
                    }
                }catch{

                }
            }
            
        }
    }
    public static LogerNode GetLoger(int logType)
    {
        return s_logers[logType];
    }

    /// <summary>
    /// logType must be a LogCategory index from 0 to Max-1.
    /// </summary>
    public static void LogInternal(int logType, string logmsg)
    {
        if (!enableLog)
            return;
        s_logers[logType].Write(logmsg);
    }

    public static void LogInternal(int logType, byte[] InBytes, int count)
    {
        if (!enableLog)
            return;
        s_logers[logType].Write(InBytes, count);
    }
}
