/*
 * Controller for the replay list window. Each open rebuilds the file list. The window reports the
 * selected row through OnVedioItemCallback and a play request through OnPlayVedioCallback, and
 * play starts a local replay by file name. The handlers are added on open and removed on close,
 * each after the base registration.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class WatchVedioViewController : ViewController
{
    int _currentSelectIdx = -1;
    List<string> _vedioList = new List<string>();

    public UIWatchVedioWindow WindowScript
    {
        get { return GetScript<UIWatchVedioWindow>(); }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_WatchVedio;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        // Each open clears the selection (-1 means none) and the list.
        _currentSelectIdx = -1;
        _vedioList.Clear();

        string localReplayDir = LocalReplay.Dir;
        if (!Directory.Exists(localReplayDir))
        {
            // Without the replay directory, WindowScript.Init is not called.
            return;
        }

        DirectoryInfo directoryInfo = Directory.GetParent(localReplayDir);

        FileInfo[] files = directoryInfo.GetFiles();
        // Files are added from the last GetFiles entry to the first.
        for (int idx = files.Length - 1; idx >= 0; --idx)
        {
            _vedioList.Add(files[idx].Name);
        }

        WindowScript.Init(_vedioList);
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();

        WindowScript.OnPlayVedioCallback += _OnPlayVedioCallback;
        WindowScript.OnVedioItemCallback += _OnVedioItemCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();

        WindowScript.OnPlayVedioCallback -= _OnPlayVedioCallback;
        WindowScript.OnVedioItemCallback -= _OnVedioItemCallback;
    }

    void _OnPlayVedioCallback()
    {
        // No selection, or an index past the list, does nothing.
        if (_currentSelectIdx < 0) { return; }
        if (_currentSelectIdx < _vedioList.Count)
        {
            GameClient.Instance.CreateLocalReplay(_vedioList[_currentSelectIdx]);
        }
    }

    void _OnVedioItemCallback(int idx)
    {
        _currentSelectIdx = idx;
        // The index is kept even when out of range, so a later play request then does nothing.
        if (_currentSelectIdx < _vedioList.Count)
        {
            WindowScript.SetPlayVedioState(_vedioList[_currentSelectIdx]);
        }
    }
}
