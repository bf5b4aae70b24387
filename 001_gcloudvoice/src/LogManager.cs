/*
 * Routes the program's log output into the Unity console and an on-screen debug view. Start hooks
 * Unity's logMessageReceived event and installs callbacks for each ViDebuger level and for
 * ViLogInterface. Each ViDebuger callback echoes the message through UnityEngine.Debug.Log. That
 * raises the Unity event again, so the message also reaches the debug view. Messages at or above
 * ViDebuger.WriteLevel are also printed to NormalLogAssisstant. End removes only the Unity
 * subscription.
 */
using UnityEngine;
using Framework.Core;
using System;

class LogManager
{
    public LogManager() {}
    public static LogManager Instance { get { return _instance; } }
    private static LogManager _instance = new LogManager();

    private DebugViewController _debugController;
    /// <summary>
    /// The starting ViDebuger.LogLevel, read once in Start and defaulting to Notice.
    /// </summary>
    public static ViConstValue<int> VALUE_LogLevel = new ViConstValue<int>("LogLevel", (int)ViLogLevel.Notice);

    public DebugViewController DebugController
    {
        get { return _debugController; }
    }

    public void Start()
    {
        Application.logMessageReceived += OnUnityLog;

        ViDebuger.LogLevel = (ViLogLevel)VALUE_LogLevel.Value;
        ViDebuger.ErrorCallback = OnErrorCallback;
        ViDebuger.WarningCallback = OnWarningCallback;
        ViDebuger.NoticeCallback = OnNoticeCallback;
        ViDebuger.InfoCallback = OnInfoCallback;
        ViDebuger.DebugCallback = OnDebugCallback;

        ViLogInterface.PrintStringCallback = OnPrintStringCallbackByViLog;
        ViLogInterface.PrintValueCallback = OnPrintValueCallbackByViLog;

        _debugController = new DebugViewController();
        _debugController.Start();
    }

    public void End()
    {
        Application.logMessageReceived -= OnUnityLog;
    }

    /// <summary>
    /// WriteLevel is a separate threshold from LogLevel and controls only this printed copy.
    /// </summary>
    void _OnLog(ViLogLevel level, string msg)
    {
        if (ViDebuger.WriteLevel <= level)
        {
            NormalLogAssisstant.Printf(level.ToString() + ": " + msg);
        }
    }

    void OnUnityLog(string condition, string stackTrace, LogType type)
    {
        // Stack traces are kept only for exceptions, so other entries in the view carry an empty
        // trace.
        if (type != LogType.Exception)
            stackTrace = string.Empty;
        AddLog(condition, stackTrace, type);
    }

    void OnDebugCallback(string msg)
    {
        UnityEngine.Debug.Log("Debug: " + msg);
        _OnLog(ViLogLevel.Debug, msg);
    }

    void OnInfoCallback(string msg)
    {
        UnityEngine.Debug.Log("Info: " + msg);
        _OnLog(ViLogLevel.Info, msg);
    }

    void OnNoticeCallback(string msg)
    {
        UnityEngine.Debug.Log("Notice: " + msg);
        _OnLog(ViLogLevel.Notice, msg);
    }

    void OnWarningCallback(string msg)
    {
        UnityEngine.Debug.Log("Warning: " + msg);
        _OnLog(ViLogLevel.Warning, msg);
    }

    void OnErrorCallback(string msg)
    {
        UnityEngine.Debug.Log("Error: " + msg);
        _OnLog(ViLogLevel.Error, msg);
    }

    /// <summary>
    /// Skips messages below LogLevel. Warning and Error go to the matching Unity calls, and every
    /// other level goes to Debug.Log.
    /// </summary>
    void OnPrintStringCallbackByViLog(ViLogLevel logType, string msg)
    {
        if (ViDebuger.LogLevel > logType)
            return;

        switch (logType)
        {
            case ViLogLevel.Warning:
                UnityEngine.Debug.LogWarning(msg);
                break;
            case ViLogLevel.Error:
                UnityEngine.Debug.LogError(msg);
                break;
            default:
                UnityEngine.Debug.Log(msg);
                break;
        }
    }

    private void OnPrintValueCallbackByViLog(ViLogLevel logType, ViTupleInterface tuple)
    {
        
    }

    /// <summary>
    /// The view is opened before each entry is added.
    /// </summary>
    private void AddLog(string text, string stackTrace, LogType type)
    {
        _debugController.Open();
        _debugController.AddLog(text, stackTrace, type);
    }
}
