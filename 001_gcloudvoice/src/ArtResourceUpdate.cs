/*
 * Art-build variant of the Android updater. Once the latest version info arrives, it downloads all
 * assets only when no local version file exists. Otherwise it leaves the choice to two on-screen
 * buttons: download new assets or enter the game directly. bUpdating replaces the buttons with a
 * label once a download starts.
 */
using UnityEngine;
using System.IO;

public class ArtResourceUpdate : AndroidResourceUpdate
{
    private bool bUpdating = false;

    protected override void OnFinishGetLastestVersionInfo(string config)
    {
        if (string.IsNullOrEmpty(config))
        {
            FailGetLastestVersionInfo(config);
            return;
        }

        //本地没有文件 & apk没有资源
        if (System.IO.File.Exists(LOCAL_VERSION_FILE_URL) == false)
        {
            ViDebuger.Warning("没有发现本地资源且apk内部没有包含资源文件");
            DownloadNewAssets();
            bUpdating = true;
            return;
        }
    }

    protected override void OnFinishGetNewAssetsInfo(string config)
    {
        if (string.IsNullOrEmpty(config) == false)
        {
            StartDownloadResource();
        }
        else
        {
            Debug.LogError("无法下载Resource Info文件列表");
        }
    }
    public override void StartDownloadResource()
    {
        // Fetches the server resource folder into persistent data as version "1.0.0" and runs
        // EndUpdateCallBack when done.
        StartCoroutine(WWWDownloadPersistentDataPath(true, SERVER_RESOURCE_FOLDER_URL, ServerAssetsList, "1.0.0",EndUpdateCallBack));
    }

    private void OnGUI()
    {
        if (bUpdating)
        {
            GUI.Label(new Rect(200f, 200f, 200f, 50f), "更新中");
            return;
        }
        if (GUI.Button(new Rect(0f, 0f, 100f, 50f), "下载新资源"))
        {
            DownloadNewAssets();
            bUpdating = true;
            return;
        }
        if (GUI.Button(new Rect(0f, 70f, 100f, 50f), "直接进入游戏"))
        {
            this._SafeInvoke(this.EndUpdateCallBack);
        }
    }
}
