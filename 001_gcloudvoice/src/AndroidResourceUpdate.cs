/*
 * Android updater built on ResourceUpdate. It points the resource and APK URLs at the Android
 * server folder, reads the asset zip out of the installed APK, and decides how resources are
 * refreshed. CheckUpdateRes chooses between a full asset download, a package download and
 * finishing at once. The choice rests on the local version file, the APK's bundled data and the
 * server's minimum resource version. Replacing the app runs in order: DownloadApplication fetches
 * apkinfo.txt into _apkInfo, StartDownloadApplication saves temp.apk, and
 * OnFinishDownloadApplication checks its MD5.
 */
using UnityEngine;
using System.IO;

public class AndroidResourceUpdate : ResourceUpdate
{
    public const string APPLICATION_APK_NAME = "Game.apk";
    public const string APPLICATION_INFO_NAME = "apkinfo.txt";
    /// <summary>
    /// Filled by OnFinishGetAPKInfo and read by OnFinishDownloadApplication, so the info request
    /// must finish before the downloaded APK is checked.
    /// </summary>
    private APKJsonType _apkInfo = null;
    /// <summary>
    /// True only when the inner version data's app type is exactly "AndroidWithData", meaning the
    /// APK ships its own resource zip.
    /// </summary>
    public bool HAS_STREAMASSETS
    {
        get
        {
			Debug.LogWarning("App Type:" + _innerAppVersionDic[KEY_APP_TYPE]);
            return _innerAppVersionDic[KEY_APP_TYPE].Equals("AndroidWithData");
        }
    }

    public override string SERVER_NEW_APPLICATION_URL
    {
        get
        {
            return SERVER_RES_URL + "/" + APPLICATION_APK_NAME;
        }
    }

    public string SERVER_APPLICATION_INFO_URL
    {
        get
        {
            return SERVER_RES_URL + "/" + APPLICATION_INFO_NAME;
        }
    }
    /// <summary>
    /// A non-empty custom URL wins; otherwise "Res/android" is appended to the update server URL.
    /// The APK and apkinfo.txt URLs are built on this value, so a custom URL moves them too.
    /// </summary>
    public override string SERVER_RES_URL
    {
        get
        {
            if (string.IsNullOrEmpty(customServerRes_URL) == false)
            {
                return customServerRes_URL;
            }
            return Path.Combine(UpdateConfigReader.GetUpdateServerURL(), "Res/android");
        }
    }

    /// <summary>
    /// On Android Application.dataPath is the APK file, so this jar URL lets WWW read entries under
    /// the archive's assets folder.
    /// </summary>
    public override string STREAMING_ASSETS_URL
    {
        get
        {
            return "jar:file://" + Application.dataPath + "!/assets";
        }
    }

    public override string TEMP_EXECUTE_FULLNAME
    {
        get
        {
            return LOCAL_RES_URL + "/temp.apk";
        }
    }

    protected override void InitInnerCallBack()
    {
        FinishSingleFileCopyCallBack += DebugCurrentReleaseProgress;
    }

    protected override bool NeedReReleaseAssetBundle()
    {
		Debug.LogWarning (HAS_STREAMASSETS ? "内部包含资源文件的apk" : "内部没有资源文件的apk");
        return HAS_STREAMASSETS && base.NeedReReleaseAssetBundle();
    }

    protected override void CheckUpdateRes()
    {
		Debug.LogWarning ("开始检查并更新资源:CheckUpdateRes");
        // With neither a local version file nor bundled data there is no baseline to patch, so all
        // assets are downloaded.
        SwitchIndicaterVisibile(false);
        //本地没有文件 & apk没有资源
        if (System.IO.File.Exists(LOCAL_VERSION_FILE_URL) == false && HAS_STREAMASSETS == false)
        {
			Debug.LogWarning ("没有发现本地资源且apk内部没有包含资源文件");
            DownloadNewAssets();
            return;
        }

        //本地有资源或apk有资源
        if (MeetMinimumResourceVersion() == true)
        {
			Debug.LogWarning ("满足资源最低版本更新需求");
            if (NeedUpdateResource() == true)
            {
				Debug.LogWarning ("需要更新资源");
                DownloadPackage();
            }
            else
            {
                Debug.LogWarning("已经是最新的资源，不需要更新");
                this._SafeInvoke(EndUpdateCallBack);
            }
        }
        else
        {
			Debug.LogWarning ("资源版本太久，下载最新完整的资源");
            DownloadNewAssets();
            return;
        }
    }

    /// <summary>
    /// Reads the local version file first so the persistent "res-version" is loaded, then compares
    /// it with the server minimum; equal versions pass, while minimum 1.2.0 against local 1.1.9
    /// fails and leads to a full download.
    /// </summary>
    bool MeetMinimumResourceVersion()
    {
        ReadLocalVersionFile();
        AppVersion minversion = new AppVersion(_serverVersionDic[KEY_SERVER_MINIMAL_RES_VERSION]);
        AppVersion current = new AppVersion(_persistentVersionDic["res-version"]);
        if (minversion > current)
        {
            return false;
        }
        return true;
    }
    public override void DownloadPackage()
    {
        this._SafeInvoke(BeginDownloadPackageCallBack);

        GrabServerConfig(SERVER_PACKAGE_INFO_URL, OnFinishGetVersionJsonInfo, FailGetPackageInfo);
    }

    /// <summary>
    /// Only the APK info is fetched here; the APK itself is downloaded when
    /// StartDownloadApplication is called.
    /// </summary>
    public override void DownloadApplication()
    {
		Debug.LogWarning ("需要下载新的安装包，当前版本：" + ResourceUpdate.AppVersion.APP_VERSION + "  最低版本需求：" + _serverVersionDic[KEY_SERVER_MINIMAL_APP_VERSION]);
        GrabServerConfig(SERVER_APPLICATION_INFO_URL, OnFinishGetAPKInfo, FailGetAPKInfo);
    }

    void OnFinishGetAPKInfo(string apkInfo)
    {
        if (string.IsNullOrEmpty(apkInfo))
        {
            FailGetAPKInfo(apkInfo);
			return;
        }
        _apkInfo = JsonUtility.FromJson<APKJsonType>(apkInfo);
        if (_apkInfo == null)
        {
            ViDebuger.Error("无法获取APK的信息,非法Json格式或者检查服务器上是否存在该目录:" + apkInfo);
        }
		apkInfo = null;
        this._SafeInvoke(BeginDownloadAppCallBack);
    }

    public override void StartDownloadApplication()
    {
        HttpDownload(TEMP_EXECUTE_FULLNAME, SERVER_NEW_APPLICATION_URL, OnFinishDownloadApplication, FailDownloadApplicationCallBack);
    }

    protected override void ReleaseLocalFiles()
    {
		Debug.Log (LOCAL_RES_URL);
        string url_zip = Path.Combine(STREAMING_ASSETS_URL, ASSETS_ZIP);
		Debug.Log (url_zip);
        BeginReleaseFileCallBack();
        StartCoroutine(WWWDownloadCache(url_zip, OnDownloadZip, FinishSingleFileCopyCallBack));
    }

    protected void OnDownloadZip(WWW resourceMD5)
    {
        if (!WWWNoError(resourceMD5))
        {
			Debug.LogError ("无法获取资源MD5");
            resourceMD5.Dispose();
            return;
        }
        SwitchIndicaterVisibile(true);
        BeginUnpackZipCallBack();

		Debug.Log ("开始从内存解压zip包");

        // Combined delegates run in order, so after unpacking the version file is written before
        // any handler already in EndReleaseFileCallBack.
        EndReleaseFileCallBack = new System.Action(() =>
            {
                File.WriteAllText(LOCAL_VERSION_FILE_URL, _innerVersionText);
            }) + EndReleaseFileCallBack;

        StreamFileListJsonType sfjt = GetStreamingAssetsFileList();
        ZipAssisstant.AsynUnpackBytes(resourceMD5.bytes, LOCAL_RES_URL, sfjt.fileList.Count, EndReleaseFileCallBack, FinishSingleFileCopyCallBack);
    }

    void FailGetAPKInfo(string error)
    {
        ViDebuger.Error("获取APK下载信息失败:" + error);
        _SafeInvoke<string>(FailDownloadApplicationCallBack, string.Empty);
    }

    protected void OnFinishDownloadApplication()
    {
        // String Equals is exact, so the recorded MD5 must use the same format and letter case as
        // MD5FromFile.
        if (_apkInfo.MD5Value.Equals(MD5FromFile(TEMP_EXECUTE_FULLNAME)) == true)
        {
            EndDownloadAppCallBack();
        }
        else
        {
            _SafeInvoke<string>(FailDownloadApplicationCallBack, string.Empty);
        }
    }
}
