using System.IO;
using UnityEngine;
using Xunit;

public class DownloadTests : GameTest
{
    // Job 2, the full download: the server's minimal res version is above the local one, so files.txt is read and,
    // after the "yes" button, Assets.zip is fetched on a thread. A download that fails (none on the server) offers a
    // retry; the retried one is unpacked into persistentDataPath and dropped, and the update ends with the new res
    // version and its data.
    [Fact]
    public void AResVersionBelowTheMinimalOneIsReplacedByTheFullDownloadAndAFailedOneRetried()
    {
        string server = StartTestSupport.Server("1.0.1"), android = Path.Combine(server, "Res", "android"), config = Path.Combine(android, "config.txt");
        string table = "vib/vibstream/assets/vibprefab/ServerConfigViewStruct.prefab";
        File.WriteAllText(config, File.ReadAllText(config).Replace("minimal-res-version:1.0.0", "minimal-res-version:1.0.1"));
        File.WriteAllText(Path.Combine(android, "files.txt"), "{\"resVersion\": \"1.0.1\", \"fileList\": [\"/" + table + "\"]}");
        StartTestSupport.UseData(server);
        Program.LoadScene();
        UIGameUpdateWindow update = UIResourceController.Instance.GetWindow(UIResourceName.WIN_GameUpdate).GetComponent<UIGameUpdateWindow>();
        StartTestSupport.RunUntil(() => update.UpdateMessageBox.activeSelf);
        update.OnBtnYesMsg();
        StartTestSupport.RunUntil(() => update.UpdateMessageBox.activeSelf);
        Assert.Equal("无法从服务器下载最新资源文件", update.MessageLabel.text);

        File.WriteAllBytes(Path.Combine(android, "Assets.zip"), StartTestSupport.Zip(table, StartTestSupport.ServerTable(10, "full")));
        update.OnBtnYesMsg();
        StartTestSupport.RunUntil(() => StartTestSupport.Window(UIResourceName.WIN_Login) != null);
        UILoginWindow login = StartTestSupport.Window(UIResourceName.WIN_Login).GetComponent<UILoginWindow>();
        Assert.Equal(("res:1.0.1", "10.full"), (login.Res_VERSION.text, login.ServerGrid.GetComponentInChildren<UILabel>().text));
        Assert.Contains("res-version:1.0.1", File.ReadAllText(Path.Combine(Application.persistentDataPath, "version")));
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "Assets.zip")));
    }
}
