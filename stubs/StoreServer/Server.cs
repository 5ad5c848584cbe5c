// Plain stand-in for the store's GraphQL API and CDN: POST /graphql answers each operation, chosen by its
// root field, from data/store.json and the request's variables (users signed up here live in memory only);
// GET serves the files of the data folder by path, and "<path>.ab" as a bundle of the folder data/<path>/ (a zip whose
// entries are under Assets/AssetBundleResources/).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace StoreServer
{
    public class Server
    {
        private readonly string dataDir;
        private readonly JObject data;
        private readonly Dictionary<string, JObject> tokens = new Dictionary<string, JObject>();
        private readonly Dictionary<string, JObject> playTimes = new Dictionary<string, JObject>();
        private HttpListener listener;

        /// <summary>Raised with the path of each request, before it is answered.</summary>
        public event Action<string> Requested;

        public Server(string dataDir = null)
        {
            this.dataDir = dataDir ?? Path.Combine(AppContext.BaseDirectory, "data");
            data = JObject.Parse(File.ReadAllText(Path.Combine(this.dataDir, "store.json")));
        }

        public string Start(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var url = $"http://127.0.0.1:{port}";
            listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync(); }
                    catch { return; }
                    _ = Task.Run(() => Handle(context));
                }
            });
            return url;
        }

        public void Stop()
        {
            listener?.Close();
        }

        public byte[] Bundle(string folder)
        {
            var dir = Path.Combine(dataDir, folder);
            var stream = new MemoryStream();
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach (var file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    zip.CreateEntryFromFile(file, "Assets/AssetBundleResources/" + Path.GetRelativePath(dir, file).Replace('\\', '/'));
                }
            }
            return stream.ToArray();
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                Requested?.Invoke(path);
                byte[] body;
                if (context.Request.HttpMethod == "POST" && path.EndsWith("/graphql"))
                {
                    var request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                    var auth = context.Request.Headers["Authorization"];
                    body = Encoding.UTF8.GetBytes(Graphql((string)request["query"], (JObject)request["variables"] ?? new JObject(),
                        auth?.Replace("Bearer ", "")).ToString());
                    response.ContentType = "application/json";
                }
                else if (path.EndsWith(".ab") && Directory.Exists(Path.Combine(dataDir, path.TrimStart('/')[..^3])))
                {
                    body = Bundle(path.TrimStart('/')[..^3]);
                }
                else if (File.Exists(Path.Combine(dataDir, path.TrimStart('/'))))
                {
                    body = File.ReadAllBytes(Path.Combine(dataDir, path.TrimStart('/')));
                }
                else
                {
                    response.StatusCode = 404;
                    body = Encoding.UTF8.GetBytes("not found: " + path);
                }
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                response.StatusCode = 500;
            }
            response.Close();
        }

        private JObject Graphql(string query, JObject vars, string token)
        {
            var field = Regex.Match(query ?? "", @"\{\s*(\w+)").Groups[1].Value;
            lock (data)
            {
                JToken answer;
                var users = (JArray)data["users"];
                var user = users.Children<JObject>().FirstOrDefault(u => (string)u["email"] == (string)vars["email"]);
                switch (field)
                {
                    case "findStore":
                        var types = vars["type"]?.Values<int>().ToList();
                        answer = List(data["stores"].Children<JObject>().Where(s => types == null || types.Contains((int)s["type"])));
                        break;
                    case "findStoreAssetBundleUrl":
                        answer = new JArray(vars["id"].Select(id => data["storeBundles"][(string)id] ?? new JObject()));
                        break;
                    case "findPlatformApp":
                        answer = List(data["platformApps"].Children<JObject>().Where(a => (int)a["platform_id"] == (int)vars["platform_id"]));
                        break;
                    case "firebaseLogin":
                        if (user == null) return Error("EMAIL_NOT_FOUND");
                        if ((string)user["password"] != (string)vars["password"]) return Error("INVALID_PASSWORD");
                        answer = SignedIn(user);
                        break;
                    case "firebaseSignin":
                        if (user != null) return Error("EMAIL_EXISTS");
                        user = new JObject { ["uuid"] = Guid.NewGuid().ToString(), ["email"] = vars["email"], ["password"] = vars["password"], ["email_verified"] = false };
                        users.Add(user);
                        answer = SignedIn(user);
                        break;
                    case "firebaseSendEmailVerification":
                        if (token == null || !tokens.ContainsKey(token)) return Error("INVALID_ID_TOKEN");
                        answer = new JObject { ["email"] = tokens[token]["email"] };
                        break;
                    case "firebaseSendPasswordResetEmail":
                        if (user == null) return Error("EMAIL_NOT_FOUND");
                        answer = new JObject { ["email"] = user["email"] };
                        break;
                    case "getStoreConfig":
                        var config = data["storeConfigs"][(string)vars["id"]];
                        if (config == null) return Error("STORE_NOT_FOUND");
                        answer = config[(string)vars["path"]];
                        break;
                    case "addStorePlayTime":
                        if (!data["stores"].Any(s => (int)s["id"] == (int)vars["store_id"])) return Error("STORE_NOT_FOUND");
                        var playTime = new JObject { ["uuid"] = Guid.NewGuid().ToString() };
                        playTimes[(string)playTime["uuid"]] = vars;
                        answer = playTime;
                        break;
                    default:
                        return Error("UNKNOWN_OPERATION " + field);
                }
                return new JObject { ["code"] = "0", ["data"] = new JObject { [field] = answer.DeepClone() } };
            }
        }

        private static JObject List(IEnumerable<JObject> items)
        {
            var list = new JArray(items);
            return new JObject
            {
                ["list"] = list,
                ["totalCount"] = list.Count,
                ["pageInfo"] = new JObject { ["offset"] = 0, ["page"] = 1, ["pageSize"] = list.Count, ["count"] = list.Count, ["hasNextPage"] = false, ["hasPreviousPage"] = false }
            };
        }

        private JObject SignedIn(JObject user)
        {
            var token = "token-" + Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return new JObject { ["uuid"] = user["uuid"], ["token"] = token, ["email"] = user["email"], ["email_verified"] = user["email_verified"] };
        }

        private static JObject Error(string message)
        {
            return new JObject { ["code"] = "1", ["data"] = null, ["errors"] = new JArray(new JObject { ["message"] = message }) };
        }

        public static void Main(string[] args)
        {
            var server = new Server();
            Console.WriteLine(server.Start(args.Length > 0 ? int.Parse(args[0]) : 0));
            if (Console.ReadLine() == null)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
