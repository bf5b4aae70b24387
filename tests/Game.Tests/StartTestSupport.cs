using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

static class StartTestSupport
{
    // A copy of Game/Data whose Resources/config names a free port of this machine, where the player's update server
    // stand-in serves the given folder.
    public static void UseData(string updateServer)
    {
        string data = TestSetup.Folder();
        Copy(TestSetup.Data, data);
        File.WriteAllText(Path.Combine(data, "Resources", "config.json"), "{\"UpdateServerURL\": \"http://127.0.0.1:" + FreePort() + "\"}");
        Application.dataPath = data;
        UpdateServer.Start(updateServer);
    }

    // A port of this machine that nothing listens on.
    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    // The program's start on the shipped data (a copy whose update server is the player's stand-in), run to the login
    // window: the scene, MainScript, the update (the app's data released) and the bundles, tables and UI.
    public static UILoginWindow Login()
    {
        UseData(Path.Combine(TestSetup.Data, "UpdateServer"));
        Program.LoadScene();
        RunUntil(() => Window(UIResourceName.WIN_Login) != null);
        return Window(UIResourceName.WIN_Login).GetComponent<UILoginWindow>();
    }

    public static void Copy(string from, string to)
    {
        foreach (string d in Directory.GetDirectories(from, "*", SearchOption.AllDirectories)) Directory.CreateDirectory(d.Replace(from, to));
        foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories)) File.Copy(f, f.Replace(from, to), true);
    }

    // Runs frames, giving the update's threads time between them, until done holds.
    public static void RunUntil(Func<bool> done)
    {
        TestSetup.Until(done, () => { PlayerLoop.Frame(1f / 30); Thread.Sleep(10); });
    }

    public static GameObject Window(string name)
    {
        GameObject w = UIResourceController.Instance.GetWindow(name);
        return w != null && w.activeSelf ? w : null;
    }

    // The update server's folder: config.txt naming the latest res version.
    public static string Server(string latestResVersion)
    {
        string server = TestSetup.Folder(), android = Path.Combine(server, "Res", "android");
        Directory.CreateDirectory(android);
        File.WriteAllText(Path.Combine(android, "config.txt"), "lastest-res-version:" + latestResVersion
            + "\nminimal-app-version:1.0.0\nminimal-res-version:1.0.0\nlastest-res-date:2020-01-01 00:00\n");
        return server;
    }

    // The vibstream bundle's table file of the login window's servers, holding one row (id, name) on this machine.
    public static byte[] ServerTable(int id, string name)
    {
        ViOStream OS = new ViOStream();
        OS.Append(1);
        OS.Append(id); OS.Append(name); OS.Append(0); OS.Append("127.0.0.1"); OS.Append(8371); OS.Append(0);
        return Encoding.UTF8.GetBytes(Blob(OS));
    }

    // A bundle asset holding what OS wrote as a BlobStream (the stand-in's form of a binary table or map).
    public static string Blob(ViOStream OS)
    {
        return "{\"components\": [{\"type\": \"BlobStream\", \"fields\": {\"_data\": \"" + Convert.ToBase64String(OS.Cache, 0, OS.Length) + "\"}}]}";
    }

    public static byte[] Zip(string name, byte[] content)
    {
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
        using (Stream s = zip.CreateEntry(name).Open()) s.Write(content, 0, content.Length);
        return ms.ToArray();
    }

    // Writes a file of a bundle folder under url (the stand-in's bundle form).
    public static void Write(string url, string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(url + path));
        File.WriteAllText(url + path, text);
    }

    // Runs the loading ticks that GameApplication.Update runs, until done holds (at most 10 ticks).
    public static bool Tick(Func<bool> done)
    {
        for (int i = 0; i < 10 && !done(); i++)
        {
            ResourceRequestInterface.UpdateAll(0);
            ResourceManagerInstance.Update();
        }
        return done();
    }
}
