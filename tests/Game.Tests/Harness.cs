// Test harness: one in-process StoreServer stand-in for the whole run, and per test a fresh Unity stand-in with the
// scenes of examples/Player and the project's statics back at their start values.
using System;
using System.IO;
using System.IO.Compression;
using Newtonsoft.Json.Linq;
using Player;
using Render;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public static class Harness
    {
        /// <summary>
        /// One server for the whole test run, shared by every test; tests are not run in parallel
        /// because the harness resets process-wide statics.
        /// </summary>
        public static readonly StoreServer.Server Server = new StoreServer.Server();
        static readonly Lazy<string> server = new Lazy<string>(() =>
        {
            var url = Server.Start();
            Environment.SetEnvironmentVariable("UNITY_STANDIN_SERVER", url);
            return url;
        });

        public static string ServerUrl => server.Value;

        /// <summary>A fresh start; with keepData, a new run on the same persistent data.</summary>
        public static void Reset(string platform = "", bool keepData = false)
        {
            // Read only for its side effect: the server is up and the variable is set before the
            // test makes any request.
            _ = ServerUrl;
            // With keepData the current persistentDataPath is handed to Host.Reset, so the new run
            // reads the same files; otherwise null is passed.
            Host.Reset(keepData ? Application.persistentDataPath : null);
            // From here on the project's statics are put back to their start values, so that no
            // state from one test leaks into the next.
            RenderScene.playing = false;
            RenderScene.Init();
            PlatformScene.renderAsyncOp = null;
            App.gameJson = null;
            App.options = null;
            App.platform = "";
            App.currentSceneUuid = "";
            App.storeId = 0;
            App.storeGamePackType = null;
            App.audios.Clear();
            Render.Request.resourceBaseUrl = null;
            Render.Request.useBundle = false;
            Render.Request.assetBundle = null;
            Render.Database.LocalDb.Singleton.Delete("db");
            Render.Database.LocalDb.Singleton.Delete("sys");
            global::Platform.Store.Main.env = null;
            global::Platform.Store.Main.config = new JObject();
            global::Platform.Store.Store.list = null;
            global::Platform.Store.PlatformApp.list = null;
            global::Platform.Store.Broadcast.Page.Init();
            global::Platform.Store.Broadcast.Popup.Init();
            Scenes.platform = platform;
            Scenes.debugTheLastGirl = false;
            Scenes.Register();
        }

        public static void Platform()
        {
            SceneManager.LoadScene("Platform");
            // Waits until the store list has loaded and SpawnPoint holds one child per store plus
            // one; with 3 stores it waits for 4 children.
            Until(() =>
            {
                var spawn = Find("MainCanvas/Body/tbody/Viewport/Content/SpawnPoint");
                return global::Platform.Store.Store.list != null && spawn != null && spawn.transform.childCount == global::Platform.Store.Store.list.Count + 1;
            });
        }

        public static App Play(JObject game, string resourceBaseUrl = null, AssetBundle bundle = null)
        {
            // The render scene is configured at 1920×1080 with the given game and bundle before
            // the Render scene is loaded; the wait ends once the app exists and no object named
            // Loading is found.
            RenderScene.Init(new JObject { ["width"] = 1920, ["height"] = 1080, ["resourceBaseUrl"] = resourceBaseUrl }, game, bundle, true);
            SceneManager.LoadScene("Render");
            Until(() => RenderScene.app != null && Find("Loading") == null);
            return RenderScene.app;
        }

        /// <summary>An asset bundle holding the game and the named files of the showcase game's web folder.</summary>
        public static AssetBundle Bundle(JObject game, params string[] assets)
        {
            // The bundle is a zip at persistentDataPath/test.ab holding game.json and each named
            // asset under Assets/AssetBundleResources/, the assets being copied from the data
            // folder of the test output.
            string path = Path.Combine(Application.persistentDataPath, "test.ab");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Assets/AssetBundleResources/game.json").Open())) writer.Write(game.ToString());
                foreach (string asset in assets)
                    zip.CreateEntryFromFile(Path.Combine(AppContext.BaseDirectory, "data", "store/11111111-1111-4111-8111-111111111111/official_app/web", asset), "Assets/AssetBundleResources/" + asset);
            }
            return AssetBundle.LoadFromFile(path);
        }

        /// <summary>
        /// Delegates to Host.RunUntil, with a default limit of 10 seconds of real time, and returns
        /// its result.
        /// </summary>
        public static bool Until(Func<bool> condition, float maxRealSeconds = 10) => Host.RunUntil(condition, maxRealSeconds);

        public static void Run(float seconds) => Host.Run(seconds);

        public static GameObject Find(string path) => Host.FindPath(path);

        public static string Text(string path)
        {
            var go = Find(path);
            if (go == null) return null;
            var text = go.GetComponent<Text>();
            if (text == null && go.transform.Find("Text") != null) text = go.transform.Find("Text").GetComponent<Text>();
            return text == null ? null : text.text;
        }
    }
}
