/*
 * iOS variant of ResourceUpdate. It works out the server and local paths for iOS and sends players
 * to the App Store when the app itself is too old. Otherwise it downloads a resource package or
 * unpacks the bundled files.
 */
using System;
using System.IO;
using UnityEngine;

public class iOSResourceUpdate : ResourceUpdate
{
    public const string APP_ID = "YOUR_APP_STORE_ID";
    public override string SERVER_NEW_APPLICATION_URL { get
        {
            return string.Format("itms-apps://itunes.apple.com/app/id{0}", APP_ID);
        }
    }
    protected override void InitInnerCallBack()
    {
        // Each unpacked file triggers DebugCurrentReleaseProgress.
        FinishSingleFileCopyCallBack += DebugCurrentReleaseProgress;
    }
    public override string SERVER_RES_URL
    {
        get
        {
            // A non-empty custom URL wins; otherwise "Res/ios" is joined onto the URL, which is
            // read from the config asset on every access.
            if (!string.IsNullOrEmpty(customServerRes_URL))
            {
                return customServerRes_URL;
            }
            return Path.Combine(UpdateConfigReader.GetUpdateServerURL(), "Res/ios");
        }
    }


    public override string STREAMING_ASSETS_URL
    {
        get
        {
            // Bundled files are read from a Raw folder under the application data path.
            return Application.dataPath + "/Raw";
        }
    }



    protected override void CheckUpdateRes()
    {
        if (NeedUpdateResource())
        {
            DownloadPackage();

        }
        else
        {
            // With nothing to update, only the end callback fires.
            _SafeInvoke(EndUpdateCallBack);
        }
    }


    #region 新版本

    public override void DownloadApplication()
    {
        _SafeInvoke(BeginDownloadAppCallBack);
    }

    public override void StartDownloadApplication()
    {
        Debug.Log("太过于老旧的版本，请从app store获取最新版本");
        Application.OpenURL("itms-apps://itunes.apple.com/");
    }

    #endregion


    #region res更新


    public override void DownloadPackage()
    {
        GrabServerConfig(SERVER_PACKAGE_INFO_URL, OnFinishGetVersionJsonInfo, FailGetPackageInfo);
    }

    protected override void ReleaseLocalFiles()
    {
        string sourceFilePath = Path.Combine(STREAMING_ASSETS_URL, ASSETS_ZIP);
        Debug.LogWarning(sourceFilePath);

        //内部使用的版本文件
        EndReleaseFileCallBack = (Action)Delegate.Combine(new Action(() =>
        {
            // Combined in front of the existing handlers, so the local version file is written
            // before any earlier-registered end handler runs.
            File.WriteAllText(LOCAL_VERSION_FILE_URL, _innerVersionText);
        }), EndReleaseFileCallBack);
        var initStreamAssetsFileList = GetStreamingAssetsFileList();

        // The file count from the streaming-assets list goes to the unpacker along with the end
        // and per-file callbacks.
        ZipAssisstant.AsynUnpackFiles(sourceFilePath, LOCAL_RES_URL, initStreamAssetsFileList.fileList.Count,
             EndReleaseFileCallBack, FinishSingleFileCopyCallBack);
    }
    #endregion



}
