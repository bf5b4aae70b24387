// Stands in for the game's update server, an HTTP host of plain files: while the player runs, it serves a folder at the
// address the game's Resources/config names (UpdateServerURL), when that address is an http:// one on this machine.
using System;
using System.IO;
using System.Net;
using System.Threading;

public static class UpdateServer
{
    static HttpListener _listener;

    public static void Start(string folder)
    {
        if (!Directory.Exists(folder)) return;
        Uri url = new Uri(UpdateConfigReader.GetUpdateServerURL());
        if (url.Scheme != Uri.UriSchemeHttp || !url.IsLoopback) return;
        var listener = new HttpListener();
        listener.Prefixes.Add(url.GetLeftPart(UriPartial.Authority) + "/");
        try { listener.Start(); }
        catch (HttpListenerException e)
        {
            Console.WriteLine("UnityPlayer: the update server could not start at " + url + ": " + e.Message);
            return;
        }
        _listener = listener;
        new Thread(() => Serve(listener, folder)) { IsBackground = true }.Start();
    }

    public static void Stop()
    {
        if (_listener != null) _listener.Close();
        _listener = null;
    }

    // Each request gets the file at its path under folder, or 404.
    static void Serve(HttpListener listener, string folder)
    {
        while (true)
        {
            HttpListenerContext c;
            try { c = listener.GetContext(); }
            catch (Exception) { return; }   // closed
            string file = Path.Combine(folder, Uri.UnescapeDataString(c.Request.Url.AbsolutePath).TrimStart('/'));
            try
            {
                if (File.Exists(file))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    c.Response.ContentLength64 = bytes.Length;
                    c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else c.Response.StatusCode = 404;
                c.Response.Close();
            }
            catch (Exception) { }   // the client went away
        }
    }
}
