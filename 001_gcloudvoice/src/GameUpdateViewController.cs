/*
 * Drives the update screen shown while the game checks for and downloads new versions.
 * RegisterEventCallback starts the GameUpdator and subscribes one handler to each of its stage
 * callbacks. Those handlers set the status text, progress slider, speed label and version labels.
 * On a failure they raise a message box whose buttons either retry the failed step or enter the
 * game. ShowMessageBox stores the button callbacks on the window, so only the latest prompt's
 * actions are live. UnregisterAllCallback removes the same updater handlers.
 */
using UnityEngine;

public class GameUpdateViewController : ViewController
{
    public GameUpdateViewController()
    {
    }

    public UIGameUpdateWindow WindowScript
    {
        get
        {
            return GetScript<UIGameUpdateWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_GameUpdate;
        return base.Start();
    }

    /// <summary>
    /// Resets the screen on every open before the base notification runs. The speed label is
    /// hidden, the status text and progress slider are reset to 0, and any message box left from an
    /// earlier run is hidden.
    /// </summary>
    protected override void OnOpenWindowNotify(object obj)
    {
        // 准备开始新一轮的状态信息

        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, false);

        WindowScript.StateInfo.text = "正在从服务器获取版本信息";

        OnDownloadingProgress(0f);   

        // 隐藏消息框
        HideMessageBox();

        base.OnOpenWindowNotify(obj);
    }

    protected override void RegisterEventCallback()
    {
        // Handlers are added with += and UnregisterAllCallback removes each of them, so opening
        // this window again subscribes each handler once.
        GameUpdator.Instance.Start();
        // 注册绑定事件...
        WindowScript.OnBtnEnterGameCallback = DirectEnterGame;

        // 获取资源版本号回调
        GameUpdator.Instance.Updator.GetResVersionCallBack += OnGetResourceVersion;

        // 获取应用程序版本号回调
        GameUpdator.Instance.Updator.GetAppVersionCallBack += OnGetApplicationVersion;

        // 开始下载应用程序
        GameUpdator.Instance.Updator.BeginDownloadAppCallBack += OnBeginDownloadApp;

        // 下载应用程序进度
        GameUpdator.Instance.Updator.DownloadingProgressCallBack += OnDownloadingProgress;

        // 程序下载完毕
        GameUpdator.Instance.Updator.EndDownloadAppCallBack += OnEndDownloadApp;

        // 开始下载更新资源
        GameUpdator.Instance.Updator.BeginDownloadPackageCallBack += OnBeginDownloadPackage;

        // 下载更新资源完毕
        GameUpdator.Instance.Updator.EndDownloadPackageCallBack += OnEndDownloadPackage;

        // 开始解压更新包
        GameUpdator.Instance.Updator.BeginUnpackZipCallBack += BeginUnpackZip;

        // 资源准备开始释放
        GameUpdator.Instance.Updator.BeginReleaseFileCallBack += OnBeginReleaseFile;

        // 资源释放完毕
        GameUpdator.Instance.Updator.EndReleaseFileCallBack += OnEndReleaseFile;

        // 获取资源信息文件
        GameUpdator.Instance.Updator.GetResourceInfoCallBack += OnGetResourceInfo;

        // 开始 下载新 资源
        GameUpdator.Instance.Updator.BeginDownloadResourceCallBack += OnBeginDownloadResource;

        // 不能从服务器获取版本信息，详细错误信息在 errorMsg
        GameUpdator.Instance.Updator.FailGetLastestVersionInfoCallBack += OnFailGetLastestVersionInfo;

        // 不能从服务器获取最新的资源文件的信息
        GameUpdator.Instance.Updator.FailGetNewResourceInfoCallBack += OnFailGetNewResourcceInfo;

        // 不能正确下载安装程序
        GameUpdator.Instance.Updator.FailDownloadApplicationCallBack += OnFailDownloadApplication;

        // 不能正确下载资源
        GameUpdator.Instance.Updator.FailDownloadResourceCallBack += OnFailDownloadResource;

        // 不能获取更新包的信息
        GameUpdator.Instance.Updator.FailGetPackageInfoCallBack += OnFailGetPackageInfo;

        // 下载更新包时发生错误
        GameUpdator.Instance.Updator.FailGetPackageZipCallBack += OnFailGetPackageZip;

        // 更新指示器显示状况
        GameUpdator.Instance.Updator.SwitchIndicaterVisibile += OnSwitchIndicaterVisible;

        // 完成更新
        GameUpdator.Instance.Updator.EndUpdateCallBack += OnFinishUpdate;

        // 单个文件复制过程
        GameUpdator.Instance.Updator.FinishSingleFileCopyCallBack += OnDownloadingProgress;

        // 网络速度
        GameUpdator.Instance.Updator.NetworkSpeedChangeCallBack += OnUpdateNetworkSpeed;
    }

    /// <summary>
    /// Shows or hides the busy indicator, and is skipped when the window script is null.
    /// </summary>
    private void OnSwitchIndicaterVisible(bool visible)
    {
        if (null != WindowScript)
        {
            WindowScript.Indicater.gameObject.SetActive(visible);
        }
    }
    /// <summary>
    /// Removes each of the twenty-two updater handlers that RegisterEventCallback added.
    /// OnBtnEnterGameCallback was assigned rather than added, so it is not touched here.
    /// </summary>
    protected override void UnregisterAllCallback()
    {
        GameUpdator.Instance.Updator.GetResVersionCallBack -= OnGetResourceVersion;
        GameUpdator.Instance.Updator.GetAppVersionCallBack -= OnGetApplicationVersion;
        GameUpdator.Instance.Updator.BeginDownloadAppCallBack -= OnBeginDownloadApp;
        GameUpdator.Instance.Updator.DownloadingProgressCallBack -= OnDownloadingProgress;
        GameUpdator.Instance.Updator.EndDownloadAppCallBack -= OnEndDownloadApp;
        GameUpdator.Instance.Updator.BeginDownloadPackageCallBack -= OnBeginDownloadPackage;
        GameUpdator.Instance.Updator.EndDownloadPackageCallBack -= OnEndDownloadPackage;
        GameUpdator.Instance.Updator.BeginUnpackZipCallBack -= BeginUnpackZip;
        GameUpdator.Instance.Updator.BeginReleaseFileCallBack -= OnBeginReleaseFile;
        GameUpdator.Instance.Updator.EndReleaseFileCallBack -= OnEndReleaseFile;
        GameUpdator.Instance.Updator.GetResourceInfoCallBack -= OnGetResourceInfo;
        GameUpdator.Instance.Updator.BeginDownloadResourceCallBack -= OnBeginDownloadResource;
        GameUpdator.Instance.Updator.FailGetLastestVersionInfoCallBack -= OnFailGetLastestVersionInfo;
        GameUpdator.Instance.Updator.FailGetNewResourceInfoCallBack -= OnFailGetNewResourcceInfo;
        GameUpdator.Instance.Updator.FailDownloadApplicationCallBack -= OnFailDownloadApplication;
        GameUpdator.Instance.Updator.FailDownloadResourceCallBack -= OnFailDownloadResource;
        GameUpdator.Instance.Updator.FailGetPackageInfoCallBack -= OnFailGetPackageInfo;
        GameUpdator.Instance.Updator.FailGetPackageZipCallBack -= OnFailGetPackageZip;
        GameUpdator.Instance.Updator.SwitchIndicaterVisibile -= OnSwitchIndicaterVisible;
        GameUpdator.Instance.Updator.EndUpdateCallBack -= OnFinishUpdate;
        GameUpdator.Instance.Updator.FinishSingleFileCopyCallBack -= OnDownloadingProgress;
        GameUpdator.Instance.Updator.NetworkSpeedChangeCallBack -= OnUpdateNetworkSpeed;
    }

    #region 事件响应

    /// <summary>
    /// Serves as the No action of every two-button prompt and as the direct-enter button, so
    /// declining any prompt goes to GameApplication.OnEnterGame.
    /// </summary>
    private void DirectEnterGame()
    {
        GameApplication.Instance.OnEnterGame();
    }
    private void OnFailGetLastestVersionInfo(string errorMsg)
    {
        // When ResourceUpdate.DEVELOPMENT_DEBUG is set, the direct-enter button is also revealed
        // next to the retry prompt.
        if (ResourceUpdate.DEVELOPMENT_DEBUG)
        {
            UIHelp.UpdateObjectVisible(WindowScript.BtnDirectEnterGame.gameObject, true);
        }

        ShowMessageBox("获取最新版本信息失败，请检查您的网络", "重试", RetryGetLastestVersionInfo, "退出", DirectEnterGame);
    }
    private void OnFailGetPackageZip(string errorMsg)
    {
        ShowMessageBox("更新包有错，是否重新下载", "重试", RetryDownloadPackage, "退出", DirectEnterGame);
    }
    private void OnFailGetPackageInfo(string errorMsg)
    {
        ShowMessageBox("获取更新包信息失败", "重试", RetryGetPackageInfo, "退出", DirectEnterGame);
    }
    private void OnFailGetNewResourcceInfo(string errorMsg)
    {
        ShowMessageBox("获取资源文件列表失败", "重试", RetryGetResourceInfo, "退出", DirectEnterGame);
    }
    private void OnFailDownloadResource(string errorMsg)
    {
        ShowMessageBox("无法从服务器下载最新资源文件", "重试", RetryDownloadResource, "退出", DirectEnterGame);
    }
    private void OnFailDownloadApplication(string errorMsg)
    {
        ShowMessageBox("无法下载安装文件", "重试", RetryDownloadApplication, "退出", DirectEnterGame);
    }
    /// <summary>
    /// Each retry handler sets the status text, then hides the prompt, then calls the updater step.
    /// If that call reports a new failure right away, its fresh prompt is therefore shown after the
    /// hide and is not hidden by it.
    /// </summary>
    private void RetryGetLastestVersionInfo()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器获取版本信息";
        HideMessageBox();
        GameUpdator.Instance.Updator.RetryGetLastestVersionInfo();
    }

    private void RetryGetPackageInfo()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器获取更新包信息";
        HideMessageBox();
        // A failed package-info request is retried by restarting DownloadPackage.
        GameUpdator.Instance.Updator.DownloadPackage();
    }

    private void RetryDownloadPackage()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器下载更新包";
        HideMessageBox();
        GameUpdator.Instance.Updator.RetryDownloadVersionPackage();
    }

    /// <summary>
    /// This retry calls DownloadApplication, whereas the first attempt from ConfirmDownloadApp
    /// calls StartDownloadApplication.
    /// </summary>
    private void RetryDownloadApplication()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器下载安装包";
        HideMessageBox();
        GameUpdator.Instance.Updator.DownloadApplication();
    }

    private void RetryGetResourceInfo()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器获取资源信息";
        HideMessageBox();
        GameUpdator.Instance.Updator.DownloadNewAssets();
    }

    private void RetryDownloadResource()
    {
        WindowScript.StateInfo.text = "重新尝试从服务器下载最新资源";
        HideMessageBox();
        GameUpdator.Instance.Updator.StartDownloadResource();
    }
    private void OnBeginReleaseFile()
    {
        WindowScript.StateInfo.text = "正在释放资源包，请稍候";
    }
    private void OnEndReleaseFile()
    {
        WindowScript.StateInfo.text = "解压资源包完毕，开始检查资源";
    }

    private void BeginUnpackZip()
    {
        WindowScript.StateInfo.text = "正在解压更新包，请稍候";
        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, false);
    }
    /// <summary>
    /// Only asks the player; the download itself is started by ConfirmDownloadApp.
    /// </summary>
    private void OnBeginDownloadApp()
    {
        ShowMessageBox("版本过老,是否下载新的App", "确定", ConfirmDownloadApp, "退出", DirectEnterGame);
    }
    private void ConfirmDownloadApp()
    {
        // 开始下载新的应用程序
        HideMessageBox();

        GameUpdator.Instance.Updator.StartDownloadApplication();

        // The speed label stays visible during the app download and is hidden again in
        // OnEndDownloadApp.
        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, true);

        WindowScript.StateInfo.text = "正在下载APK，请稍候";
    }

    /// <summary>
    /// Shared by DownloadingProgressCallBack and FinishSingleFileCopyCallBack, and called with 0 on
    /// open, so all three feed one slider.
    /// </summary>
    private void OnDownloadingProgress(float progress)
    {
        // 更新进度条，或者状态信息
        UIHelp.UpdateSlider(WindowScript.ProgressSlider, progress);
    }
    private void OnEndDownloadApp()
    {
        // Opens the downloaded application at once, and the prompt's Install button calls the same
        // method again.
        GameUpdator.Instance.Updator.OpenDownloadedApplication();
        ShowMessageBox("下载完成,请安装", "安装", GameUpdator.Instance.Updator.OpenDownloadedApplication);

        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, false);
    }
    /// <summary>
    /// The speed label shows from here until OnEndDownloadPackage or BeginUnpackZip hides it.
    /// </summary>
    private void OnBeginDownloadPackage()
    {
        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, true);

        WindowScript.StateInfo.text = "正在下载更新包，请稍候";
    }
    private void OnEndDownloadPackage()
    {
        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, false);
    }
    private void OnGetResourceInfo()
    {
        if (null == WindowScript)
        {
            return;
        }
        WindowScript.StateInfo.text = "开始从服务器下载资源信息";
    }

    /// <summary>
    /// A one-button prompt: the No button is hidden, so the only choice is to start the resource
    /// download.
    /// </summary>
    private void OnBeginDownloadResource()
    {
        ShowMessageBox("本地资源不存在或者过于陈旧,现在就从服务器下载最新的资源文件吗？", "确定", ConfirmDownloadResource);
    }

    private void ConfirmDownloadResource()
    {
        // 开始下载资源
        HideMessageBox();

        WindowScript.StateInfo.text = "下载资源中，请稍候";

        GameUpdator.Instance.Updator.StartDownloadResource();

        UIHelp.UpdateObjectVisible(WindowScript.NetworkSpeed.gameObject, true);
    }

    /// <summary>
    /// The MD5 check runs only when DEVELOPMENT_DEBUG is set; otherwise the end of the update does
    /// nothing here.
    /// </summary>
    private void OnFinishUpdate()
    {
        if (ResourceUpdate.DEVELOPMENT_DEBUG)
        {
            GameUpdator.Instance.Updator.DebugCheckResMD5();
        }
    }
    private void OnUpdateNetworkSpeed(float speed)
    {
        // The speed is divided by 1024 for KB/s, and above 1024 KB/s it is divided again for MB/s,
        // shown with one decimal. For example, 3145728 gives 3072 KB and "3.0MB/s", while 512000
        // gives "500.0KB/s".
        float temp = speed / 1024;
        if (temp > 1024)
        {
            float tempM = temp / 1024;
            WindowScript.NetworkSpeed.text = tempM.ToString("f1") + "MB/s";
        }
        else 
        {
            if (temp < 1)
            { 
                temp = Random.Range(0f, 2f);
            }
            WindowScript.NetworkSpeed.text = temp.ToString("f1") + "KB/s";
        }
        
    }

    /// <summary>
    /// Skipped while the window script is null; otherwise the label reads "Res " followed by the
    /// version string.
    /// </summary>
    private void OnGetResourceVersion(string resVersion)
    {
        if (null == WindowScript)
        {
            return;
        }

        WindowScript.ResVersions.text = string.Format("Res {0}",resVersion);
    }
    private void OnGetApplicationVersion(string resVersion)
    {
        if (null == WindowScript)
        {
            return;
        }
        WindowScript.AppVersions.text = string.Format("App {0}", resVersion);
    }
    #endregion


    #region 更新消息框处理
    /// <summary>
    /// The one-button form hides No and sets only the Yes callback. OnBtnNoCallback keeps whatever
    /// an earlier prompt stored, but its button stays hidden.
    /// </summary>
    private void ShowMessageBox(string message, string yesButtonText, UIDelegate.Dele yesCallBack)
    {
        UIHelp.UpdateObjectVisible(WindowScript.UpdateMessageBox, true);
        UIHelp.UpdateObjectVisible(WindowScript.BtnYes.gameObject, true);
        UIHelp.UpdateObjectVisible(WindowScript.BtnNo.gameObject, false);
        WindowScript.MessageLabel.text = message;
        WindowScript.YesLabel.text = yesButtonText;
        WindowScript.OnBtnYesCallback = yesCallBack;
    }

    /// <summary>
    /// Replaces both button callbacks, so a new prompt discards the actions of any prompt still on
    /// screen.
    /// </summary>
    private void ShowMessageBox(string message, string yesButtonText, UIDelegate.Dele yesCallBack, string noButtonText, UIDelegate.Dele noCallBack)
    {
        UIHelp.UpdateObjectVisible(WindowScript.UpdateMessageBox, true);
        UIHelp.UpdateObjectVisible(WindowScript.BtnYes.gameObject, true);
        UIHelp.UpdateObjectVisible(WindowScript.BtnNo.gameObject, true);
        WindowScript.MessageLabel.text = message;
        WindowScript.YesLabel.text = yesButtonText;
        WindowScript.NoLabel.text = noButtonText;
        WindowScript.OnBtnYesCallback = yesCallBack;
        WindowScript.OnBtnNoCallback = noCallBack;
    }

    /// <summary>
    /// Hides only the box; the stored button callbacks stay on the window.
    /// </summary>
    private void HideMessageBox()
    {
        UIHelp.UpdateObjectVisible(WindowScript.UpdateMessageBox, false);
    }
    #endregion
}
