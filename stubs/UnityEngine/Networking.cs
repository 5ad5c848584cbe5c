// Plain stand-in for the Unity engine: web requests done with HttpClient. When the environment variable
// UNITY_STANDIN_SERVER is set (read per request), the request goes to that server with the URL's path and query kept.
// A bundle requested with a name and hash is kept under persistentDataPath/UnityCache/NAME/HASH and loaded from there
// the next time, without a web request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST";
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Post(string uri, string postData) => new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(),
            new UploadHandlerRaw(Encoding.UTF8.GetBytes(postData ?? "")) { contentType = "application/x-www-form-urlencoded" });

        public string url { get; set; }
        public string method { get; set; }
        public int timeout { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }
        public long responseCode { get; private set; }

        public void SetRequestHeader(string name, string value) => headers[name] = value;
        /// <summary>
        /// Dispose does nothing in this stub, whereas Unity's releases the native request behind
        /// the object.
        /// </summary>
        public void Dispose() { }
        internal bool Ok => !isNetworkError && !isHttpError;

        /// <summary>
        /// Each call sends the request again here, with no check; Unity allows SendWebRequest only
        /// once per request and throws on a second call.
        /// </summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation();
            // The send runs and completes on a thread-pool thread, so isDone and the result fields
            // can change at any point during a frame, not only between frames as Unity updates
            // them.
            Task.Run(async () =>
            {
                try { await Send(); }
                catch (Exception e)
                {
                    isNetworkError = true;
                    error = e is OperationCanceledException ? "Request timeout" : e.GetBaseException().Message;
                }
                op.Done();
            });
            return op;
        }

        async Task Send()
        {
            string cached = (downloadHandler as DownloadHandlerAssetBundle)?.cachePath;
            if (cached != null && File.Exists(cached))
            {
                responseCode = 200;
                downloadHandler.Receive(File.ReadAllBytes(cached), url);
                return;
            }
            string target = url;
            string server = Environment.GetEnvironmentVariable("UNITY_STANDIN_SERVER");
            if (!string.IsNullOrEmpty(server)) target = server.TrimEnd('/') + new Uri(url).PathAndQuery;
            var msg = new HttpRequestMessage(new HttpMethod(method), target);
            if (uploadHandler != null)
            {
                msg.Content = new ByteArrayContent(uploadHandler.data ?? new byte[0]);
                if (uploadHandler.contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
            }
            foreach (var h in headers)
            {
                if (h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                {
                    msg.Content ??= new ByteArrayContent(new byte[0]);
                    msg.Content.Headers.Remove(h.Key);
                    msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
            }
            using var cts = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
            using HttpResponseMessage res = await client.SendAsync(msg, cts.Token);
            byte[] body = await res.Content.ReadAsByteArrayAsync(cts.Token);
            responseCode = (long)res.StatusCode;
            downloadHandler?.Receive(body, url);
            if (responseCode >= 400)
            {
                isHttpError = true;
                error = $"HTTP/1.1 {responseCode} {res.ReasonPhrase}";
            }
            else if (cached != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(cached));
                File.WriteAllBytes(cached, body);
            }
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UploadHandler
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    public class DownloadHandler
    {
        protected string source;
        public byte[] data { get; private set; }
        public string text => data == null ? null : Encoding.UTF8.GetString(data);
        internal void Receive(byte[] body, string url) { source = url; data = body; }
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D tex;
        public Texture2D texture
        {
            get
            {
                if (tex == null && data != null)
                {
                    tex = new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(new Uri(source).AbsolutePath) };
                    tex.LoadImage(data);
                }
                return tex;
            }
        }
        public static Texture2D GetContent(UnityWebRequest www) => www.Ok ? (www.downloadHandler as DownloadHandlerTexture)?.texture : null;
    }

    public class DownloadHandlerAssetBundle : DownloadHandler
    {
        AssetBundle bundle;
        internal readonly string cachePath;
        /// <summary>
        /// The url and crc arguments are ignored, so no checksum is ever tested; Unity compares a
        /// nonzero crc with the downloaded bundle's and fails the request when they differ.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, CachedAssetBundle cachedBundle, uint crc) =>
            cachePath = Path.Combine(Application.persistentDataPath, "UnityCache", cachedBundle.name, cachedBundle.hash.ToString());
        public AssetBundle assetBundle => bundle ??= data == null ? null : AssetBundle.LoadFromMemory(data, Path.GetFileNameWithoutExtension(new Uri(source).AbsolutePath));
        public static AssetBundle GetContent(UnityWebRequest www) => www.Ok ? (www.downloadHandler as DownloadHandlerAssetBundle)?.assetBundle : null;
    }

    public class DownloadHandlerAudioClip : DownloadHandler
    {
        AudioClip clip;
        /// <summary>
        /// Both arguments are ignored, and the clip is later built by AudioClip.FromBytes whatever
        /// the format; Unity decodes the download according to audioType.
        /// </summary>
        public DownloadHandlerAudioClip(string url, AudioType audioType) { }
        public AudioClip audioClip => clip ??= data == null ? null : AudioClip.FromBytes(Path.GetFileNameWithoutExtension(new Uri(source).AbsolutePath), data);
        public static AudioClip GetContent(UnityWebRequest www) => www.Ok ? (www.downloadHandler as DownloadHandlerAudioClip)?.audioClip : null;
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(), null);
    }

    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri, CachedAssetBundle cachedBundle, uint crc) =>
            new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAssetBundle(uri, cachedBundle, crc), null);
    }

    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) => new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerAudioClip(uri, audioType), null);
    }
}
