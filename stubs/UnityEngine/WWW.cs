// Stands in for the Unity engine: WWW (HTTP and file:// downloads on a background task) and WWWForm.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// The constructor starts the download on a pool task at once, and the properties read what
    /// that task fills in. File URLs, including an Android archive URL mapped to StreamingAssets,
    /// are read from disk.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient _http = new HttpClient();
        readonly CancellationTokenSource _cancel = new CancellationTokenSource();
        readonly Task _task;
        byte[] _bytes;
        string _error;
        long _received, _length = -1;
        AssetBundle _bundle;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            _task = Task.Run(() => Fetch(postData, headers));
        }

        async Task Fetch(byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                Uri uri = new Uri(AppArchivePath(url));
                if (uri.IsFile)
                {
                    _bytes = File.ReadAllBytes(uri.LocalPath);
                    return;
                }
                // Headers are added only to a POST in this stub, unlike Unity's WWW, which also
                // sets the given headers on a GET.
                var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    if (headers != null)
                        foreach (var h in headers)
                            if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value)) req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using (HttpResponseMessage resp = await _http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, _cancel.Token))
                {
                    _length = resp.Content.Headers.ContentLength ?? -1;
                    var ms = new MemoryStream();
                    using (Stream s = await resp.Content.ReadAsStreamAsync(_cancel.Token))
                    {
                        byte[] buf = new byte[81920];
                        int n;
                        while ((n = await s.ReadAsync(buf, 0, buf.Length, _cancel.Token)) > 0)
                        {
                            ms.Write(buf, 0, n);
                            Interlocked.Add(ref _received, n);
                        }
                    }
                    _bytes = ms.ToArray();
                    if (!resp.IsSuccessStatusCode) _error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                _error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + url : e.Message;
            }
        }

        // An Android app's archive URL, jar:file://<archive>!/assets/<file>. Here the data folder stands for the app's
        // archive, and its StreamingAssets folder for the archive's assets folder.
        static string AppArchivePath(string url)
        {
            const string jar = "jar:file://", assets = "!/assets";
            int cut = url.IndexOf(assets, StringComparison.Ordinal);
            if (!url.StartsWith(jar, StringComparison.Ordinal) || cut < 0) return url;
            return Path.Combine(url.Substring(jar.Length, cut - jar.Length), "StreamingAssets") + url.Substring(cut + assets.Length);
        }

        public string url { get; private set; }
        public bool isDone { get { return _task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : _length > 0 ? (float)Interlocked.Read(ref _received) / _length : 0f; } }
        public override bool keepWaiting { get { return !isDone; } }
        public string error { get { return isDone ? _error : null; } }
        public byte[] bytes { get { return isDone && _bytes != null ? _bytes : new byte[0]; } }
        public string text { get { return new UTF8Encoding(false).GetString(bytes).TrimStart('\uFEFF'); } }

        /// <summary>The downloaded data read as a bundle in its zip form.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (_bundle == null && isDone && _error == null) _bundle = AssetBundle.FromBytes(bytes, url);
                return _bundle;
            }
        }

        /// <summary>Like new WWW(url), but a bundle of a valid hash is kept in Caching's folder and read from there next time.</summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc)
        {
            // The crc is ignored in this stub, unlike Unity, which checks a non-zero CRC against
            // the uncompressed contents and fails the load on a mismatch.
            if (!hash.isValid) return new WWW(url);
            string cached = Path.Combine(Caching.Folder, hash.ToString());
            if (File.Exists(cached)) return new WWW(new Uri(cached).AbsoluteUri) { url = url };
            var www = new WWW(url);
            www._task.ContinueWith(t =>
            {
                if (www._error != null || www._bytes == null) return;
                Directory.CreateDirectory(Caching.Folder);
                File.WriteAllBytes(cached, www._bytes);
            });
            return www;
        }

        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }

        public void Dispose() { _cancel.Cancel(); }
    }

    /// <summary>Form fields sent as multipart/form-data.</summary>
    public class WWWForm
    {
        readonly string _boundary = "----UnityForm" + Guid.NewGuid().ToString("N");
        readonly MemoryStream _body = new MemoryStream();

        void Part(string disposition, string contentType, byte[] content)
        {
            var head = new StringBuilder("--" + _boundary + "\r\nContent-Disposition: form-data; " + disposition + "\r\n");
            if (contentType != null) head.Append("Content-Type: " + contentType + "\r\n");
            head.Append("\r\n");
            byte[] h = Encoding.UTF8.GetBytes(head.ToString());
            _body.Write(h, 0, h.Length);
            _body.Write(content, 0, content.Length);
            _body.Write(new byte[] { 13, 10 }, 0, 2);
        }

        public void AddField(string fieldName, string value) { Part("name=\"" + fieldName + "\"", null, Encoding.UTF8.GetBytes(value ?? string.Empty)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            Part("name=\"" + fieldName + "\"; filename=\"" + (fileName ?? fieldName + ".dat") + "\"", mimeType ?? "application/octet-stream", contents);
        }

        /// <summary>
        /// This stub always sends multipart, unlike Unity, which url-encodes a form of only text
        /// fields and switches to multipart once binary data is added.
        /// </summary>
        public Dictionary<string, string> headers
        {
            get { return new Dictionary<string, string> { { "Content-Type", "multipart/form-data; boundary=" + _boundary } }; }
        }
        public byte[] data
        {
            get
            {
                byte[] end = Encoding.UTF8.GetBytes("--" + _boundary + "--\r\n");
                var all = new MemoryStream();
                _body.WriteTo(all);
                all.Write(end, 0, end.Length);
                return all.ToArray();
            }
        }
    }
}
