using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    // Job 1: the player's scene and MainScript, frame by frame: boot, the update check (the app's own data is released
    // from Assets.zip), the bundles, tables and UI, up to the login window.
    [Fact]
    public void MainScriptRunsTheStartToTheLoginWindow()
    {
        UILoginWindow login = StartTestSupport.Login();
        Assert.Equal(("app:1.0.0", "res:1.0.0"), (login.App_VERSION.text, login.Res_VERSION.text));
        Assert.Equal("10.local", login.ServerGrid.GetComponentInChildren<UILabel>().text);
        Assert.NotNull(UIResourceController.Instance.GetAtlas(UIResourceName.UICommonAtlas));
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_GameUpdate));
        Assert.Null(StartTestSupport.Window(UIResourceName.WIN_Loading));
    }

    // Job 2: the server names a newer res version, so its package for the local one is fetched. A package that fails
    // its size and MD5 check is refused: the update window asks to retry, and nothing is unpacked. The retried good
    // package is unpacked over the released data, the version file moves on, and the start goes on with its data.
    [Fact]
    public void ANewerResVersionIsFetchedAsAPackageAndAFaultyOneRefused()
    {
        string server = StartTestSupport.Server("1.0.1"), package = Path.Combine(server, "Res", "android", "Package", "1.0.0");
        Directory.CreateDirectory(package);
        byte[] good = StartTestSupport.Zip("vib/vibstream/assets/vibprefab/ServerConfigViewStruct.prefab", StartTestSupport.ServerTable(10, "updated"));
        File.WriteAllText(Path.Combine(package, "info.json"), "{\"oldVersion\": \"1.0.0\", \"newVersion\": \"1.0.1\", \"packageSize\": "
            + good.Length + ", \"MD5Value\": \"" + ResourceUpdate.MD5FromBytes(good) + "\", \"deleteAssets\": []}");
        File.WriteAllBytes(Path.Combine(package, "Package.zip"), StartTestSupport.Zip("x", new byte[1]));
        StartTestSupport.UseData(server);
        Program.LoadScene();
        UIGameUpdateWindow update = UIResourceController.Instance.GetWindow(UIResourceName.WIN_GameUpdate).GetComponent<UIGameUpdateWindow>();
        StartTestSupport.RunUntil(() => update.UpdateMessageBox.activeSelf);
        Assert.Equal("更新包有错，是否重新下载", update.MessageLabel.text);
        string version = Path.Combine(Application.persistentDataPath, "version");
        Assert.Contains("res-version:1.0.0", File.ReadAllText(version));

        File.WriteAllBytes(Path.Combine(package, "Package.zip"), good);
        update.OnBtnYesMsg();
        StartTestSupport.RunUntil(() => StartTestSupport.Window(UIResourceName.WIN_Login) != null);
        UILoginWindow login = StartTestSupport.Window(UIResourceName.WIN_Login).GetComponent<UILoginWindow>();
        Assert.Equal(("res:1.0.1", "10.updated"), (login.Res_VERSION.text, login.ServerGrid.GetComponentInChildren<UILabel>().text));
        Assert.Contains("res-version:1.0.1", File.ReadAllText(version));
    }

    // Job 3: ResourceManagerInstance loads the three group manifests, then a bundle with the dependency its manifest
    // names. Each request holds its bundle; the GC frees a bundle, and then its dependency, only once no request holds
    // it, and a freed bundle loads again. A dependency that the manifest does not list fails the request at once.
    [Fact]
    public void BundlesLoadWithTheirDependenciesAndTheGCFreesThemOnceUnused()
    {
        string url = TestSetup.Folder() + "/", hash = " 0123456789abcdef0123456789abcdef";
        StartTestSupport.Write(url, "vib/vib/AssetBundleManifest", "");
        StartTestSupport.Write(url, "res/res/AssetBundleManifest", "");
        StartTestSupport.Write(url, "pro/pro/AssetBundleManifest", "ui/icon" + hash + "\nui/panel" + hash + " ui/icon\nui/broken" + hash + " ui/gone\n");
        StartTestSupport.Write(url, "pro/ui/icon/Icon.prefab", "{}");
        StartTestSupport.Write(url, "pro/ui/panel/Panel.prefab", "{\"name\": \"Panel\"}");
        StartTestSupport.Write(url, "pro/ui/broken/Broken.prefab", "{}");
        ResourceManager.URL = url;
        bool ready = false;
        ResourceManagerInstance.ReadyCallback = () => ready = true;
        ResourceManagerInstance.Start();
        Assert.True(StartTestSupport.Tick(() => ready));

        var first = new ResourceRequest<GameObject>();
        var second = new ResourceRequest<GameObject>();
        first.Start("ui", "Panel", UnityAssisstant.GROUP_PRO);
        second.Start("ui", "Panel", UnityAssisstant.GROUP_PRO);
        Assert.True(StartTestSupport.Tick(() => first.TObject != null && second.TObject != null));
        var bundles = ResourceManagerInstance.Instance.ResList;
        Assert.Equal(("Panel", 2, 1), (first.TObject.name, bundles["ui/panel"].RefCount, bundles["ui/icon"].RefCount));

        first.End();
        ResourceManagerInstance.AsynExecGC();
        StartTestSupport.Tick(() => false);
        Assert.True(bundles.ContainsKey("ui/panel"));
        second.End();
        ResourceManagerInstance.AsynExecGC();
        StartTestSupport.Tick(() => false);
        Assert.False(bundles.ContainsKey("ui/panel") || bundles.ContainsKey("ui/icon"));
        first.Start("ui", "Panel", UnityAssisstant.GROUP_PRO);
        Assert.True(StartTestSupport.Tick(() => first.TObject != null));
        first.End();

        var broken = new ResourceRequest<GameObject>(true);
        bool failed = false;
        broken.Start("ui", "Broken", r => failed = r.Object == null, UnityAssisstant.GROUP_PRO);
        Assert.True(StartTestSupport.Tick(() => failed));
        broken.End();
    }
}
