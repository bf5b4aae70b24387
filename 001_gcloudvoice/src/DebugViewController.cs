/*
 * Runs the in-game debug window: while it is open a timer refreshes the FPS label at a span of
 * 1000, typed text is run as a console command, and AddLog formats incoming log messages into
 * coloured lines. Each log message and stack trace is split on newlines, long lines are cut into
 * 120-character pieces, and each piece is kept in _logList and sent to the window; clearing
 * empties both.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 调试模式
/// </summary>
public class DebugViewController : ViewController
{
    public UIDebugWindow WindowScript
    {
        get
        {
            return GetScript<UIDebugWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Debug;
        return base.Start();
    }
    protected override void RegisterEventCallback()
    {
        WindowScript.OnSendCallback += _OnSendCallback;
        WindowScript.OnClearCallback += _OnClearCallback;
    }
    protected override void UnregisterAllCallback()
    {
        WindowScript.OnSendCallback -= _OnSendCallback;
        WindowScript.OnClearCallback -= _OnClearCallback;
    }
    /// <summary>
    /// Attached on open and detached on close, so the FPS refresh is tied to the window being open.
    /// </summary>
    AppLodTickNode _timer = new AppLodTickNode();
    protected override void PrepareWhenOpen()
    {
        _timer.SetSpan(1000);
        _timer.Attach(_UpdateTimer);
        base.PrepareWhenOpen();
    }

    protected override void PrepareForClose()
    {
        _timer.Detach();
        base.PrepareForClose();
    }

    void _UpdateTimer(int deltaTime)
    {
        // The ".0" format keeps one decimal and no forced integer digit: 59.83 becomes "59.8" and
        // 0.5 becomes ".5".
        string fpsStr = GameApplication.Instance.FPS.ToString(".0");
        WindowScript.SetFPS(fpsStr);
    }

    /// <summary>
    /// 发送的数据
    /// </summary>
    /// <param name="inputTxt"></param>
    void _OnSendCallback(string inputTxt)
    {
        // Null or empty input is ignored rather than passed to CommandManager.
        if (!string.IsNullOrEmpty(inputTxt))
        {
            CommandManager.Exec(inputTxt);
        }
    }

    /// <summary>
    /// 切换Debug按钮
    /// </summary>
    public void ToggleDebugBtn()
    {
        // Guards against the window script not being available yet.
        if (WindowScript != null)
        {
            WindowScript.OnToggleDebugMsg();
        }
    }

    private List<string> _logList = new List<string>();
    /// <summary>
    /// 清除
    /// </summary>
    void _OnClearCallback()
    {
        WindowScript.Clear();
        _logList.Clear();
    }
    /// <summary>
    /// 添加打印的日志
    /// </summary>
    /// <param name="text"></param>
    /// <param name="stackTrace"></param>
    /// <param name="type"></param>
    public void AddLog(string text, string stackTrace, LogType type)
    {
        System.DateTime now = System.DateTime.Now;
        // Time parts are not zero-padded: 9:05:03.007 gives "-9:5:3.7", so a Warning "x" becomes
        // "<Warning-9:5:3.7>x".
        string time = "-" + now.Hour + ":" + now.Minute + ":" + now.Second + "." + now.Millisecond;
        text = "<" + type.ToString() + time + ">" + text;

        // Only the first line carries the type and time prefix; empty lines are dropped in
        // _AddLogPre.
        string[] textList = text.Split('\n');
        for (int i = 0; i < textList.Length; ++i)
        {
            _AddLogPre(textList[i], type);
        }
        string[] stackTraceList = stackTrace.Split('\n');
        for (int i = 0; i < stackTraceList.Length; ++i)
        {
            _AddLogPre(stackTraceList[i], type);
        }
    }

    /// <summary>
    /// 检查是否超长等 预处理
    /// </summary>
    /// <param name="text"></param>
    /// <param name="type"></param>
    public void _AddLogPre(string text, LogType type)
    {
        if (string.IsNullOrEmpty(text) == true)
        {
            return;
        }
        //最大长度
        int maxLength = 120;
        int num = 0;
        // Splits into 120-character pieces: a 250-character line gives pieces at 0–119, 120–239
        // and 240–249, the last via Substring(num).
        while (num < text.Length)
        {
            if (num + maxLength < text.Length)
            {
                _AddLog(text.Substring(num, maxLength), type);
            }
            else
            {
                _AddLog(text.Substring(num), type);
            }
            num += maxLength;
        }
    }
    /// <summary>
    /// 添加log到label
    /// </summary>
    /// <param name="text"></param>
    /// <param name="type"></param>
    public void _AddLog(string text, LogType type)
    {
        string colorStr = string.Empty;
        // Warnings are wrapped in yellow colour tags and Log lines stay plain; every other type,
        // such as Error, Assert or Exception, gets red tags.
        if (type == LogType.Warning)
        {
            colorStr = "[FFFF00]" + text + "[-]";
        }
        else if (type == LogType.Log)
        {
            colorStr = text;
        }
        else
        {
            colorStr = "[FF0000]" + text + "[-]";
        }
        // 添加log
        _logList.Add(colorStr);
        WindowScript.SetLogLabel(colorStr, type);
    }

}
