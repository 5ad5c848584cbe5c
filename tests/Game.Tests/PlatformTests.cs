// The launcher's jobs as PlatformScene joins them: the store list, playing online, from a bundle (and from its cache)
// and from My apps, sign-in and sign-out, the pages and their footers, the last girl (also by the debug start), and
// coming back from a game.
using System;
using System.Threading;
using Newtonsoft.Json.Linq;
using Player;
using Render;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class PlatformTests
    {
        /// <summary>
        /// Path of the cloned store rows; a suffix such as [1] picks one clone, and the bare path
        /// finds the top row, as the failed-load test reads it.
        /// </summary>
        public const string Rows = "MainCanvas/Body/tbody/Viewport/Content/SpawnPoint/Item(Clone)";
        const string MyRow = "MyCanvas/Body/tbody/Viewport/Content/SpawnPoint/Item(Clone)";

        /// <summary>
        /// A canvas counts as shown only when it is found and its Canvas component is enabled; a
        /// missing object gives null through ?. and so false.
        /// </summary>
        static bool Shown(string canvas) => Harness.Find(canvas)?.GetComponent<Canvas>().enabled == true;

        static Button Btn(string path) => Harness.Find(path)?.GetComponent<Button>();

        /// <summary>The Render scene has replaced the launcher and shows the given scene of the game.</summary>
        static bool Playing(string scene) => Harness.Find("MainCanvas") == null && Harness.Find("Loading") == null
            && App.currentSceneUuid == scene && Shown("SceneCanvas/" + scene);

        /// <summary>
        /// A row's download button starts on and takes a click only once its findStoreAssetBundleUrl answer has come,
        /// with no sign on screen: click it until the game is handed to the Render scene.
        /// </summary>
        static void DownloadPlay(string row)
        {
            // Host.Click's result short-circuits: a click that doesn't land skips the inner wait,
            // which has a limit of 1, and the outer Until tries again.
            Assert.True(Harness.Until(() => Host.Click(Rows + row + "/DownloadPlayButton") && Harness.Until(() => RenderScene.bundle != null, 1)));
        }

        /// <summary>
        /// Reaches LoginCanvas from the footer while signed out and submits a fixed username with
        /// the given password; it doesn't wait for the answer, so callers check the outcome.
        /// </summary>
        static void SignIn(string password)
        {
            // Button3 opens My apps when signed in; signed out it shows LoginCanvas, which is how
            // sign-in is reached.
            Assert.True(Host.Click("MainCanvas/Footer/Button3"));
            Assert.True(Harness.Until(() => Shown("LoginCanvas")));
            Assert.True(Host.Type("LoginCanvas/Username", "player@example.com"));
            Assert.True(Host.Type("LoginCanvas/Password", password));
            Assert.True(Host.Click("LoginCanvas/Button"));
        }

        /// <summary>
        /// Signs in with the right password and waits until the launcher is back and the user pref
        /// is filled, so later steps run signed in.
        /// </summary>
        static void SignIn()
        {
            SignIn("secret123");
            Assert.True(Harness.Until(() => Shown("MainCanvas") && PlayerPrefs.GetString("user") != ""));
        }

        [Fact]
        public void MainPageListsTheStores()
        {
            Harness.Reset();
            Harness.Platform();

            Assert.True(Shown("MainCanvas"));
            Assert.False(Shown("LoginCanvas"));
            Assert.Equal("末日少女 - 珍娜的生存日記", Harness.Text(Rows + "[0]"));
            Assert.Equal("Showcase", Harness.Text(Rows + "[1]"));
            Assert.Equal("Mystery Manor", Harness.Text(Rows + "[2]"));
            // Three rows at 100 each give a content height of 300; with one row it is 100, as the
            // failed-load test checks.
            Assert.Equal(300, Harness.Find("MainCanvas/Body/tbody/Viewport/Content").GetComponent<RectTransform>().sizeDelta.y);
            // The top row takes no online play, unlike the store rows.
            Assert.False(Btn(Rows + "[0]/OnlinePlayButton").interactable);
            Assert.True(Btn(Rows + "[1]/OnlinePlayButton").interactable);
            // Row logos arrive after the list, so they are waited for by sprite name.
            Assert.True(Harness.Until(() => Harness.Find(Rows + "[0]/Image").GetComponent<Image>().sprite?.name == "logo"
                && Harness.Find(Rows + "[2]/Image").GetComponent<Image>().sprite?.name == "mystery"));
        }

        [Fact]
        public void PlayOnlineShowsTheGamesFirstScene()
        {
            Harness.Reset();
            Harness.Platform();

            Assert.True(Host.Click(Rows + "[1]/OnlinePlayButton"));
            Assert.True(Harness.Until(() => Playing("title")));
            // Online play loads from the web folder of the store entry rather than from a bundle.
            Assert.False(Render.Request.useBundle);
            Assert.Equal("https://cdn.dev.gamestore.example/store/11111111-1111-4111-8111-111111111111/official_app/web", Render.Request.resourceBaseUrl);
        }

        [Fact]
        public void DownloadPlayRunsTheGameFromItsBundle()
        {
            Harness.Reset();
            Harness.Platform();

            DownloadPlay("[2]");
            Assert.True(Harness.Until(() => Playing("m-title")));
            // The bundle path is flagged on the request, the opposite of online play.
            Assert.True(Render.Request.useBundle);
        }

        [Fact]
        public void SecondDownloadPlayTakesTheBundleFromTheCache()
        {
            Harness.Reset();
            Harness.Platform();
            DownloadPlay("[2]");
            Assert.True(Harness.Until(() => Playing("m-title")));

            // keepData keeps what the first run stored, so the bundle fetched there can be reused
            // while everything else is reset.
            Harness.Reset(keepData: true);
            int fetched = 0;
            // Counts server requests for bundle files; the handler is removed in finally so it
            // can't go on counting in later tests.
            Action<string> count = path => { if (path.EndsWith(".ab")) fetched++; };
            Harness.Server.Requested += count;
            try
            {
                Harness.Platform();
                DownloadPlay("[2]");
                Assert.True(Harness.Until(() => Playing("m-title")));
            }
            finally
            {
                Harness.Server.Requested -= count;
            }
            // No .ab request during the second play shows the bundle came from the cache.
            Assert.Equal(0, fetched);
        }

        [Fact]
        public void SignInShowsMainAndAWrongPasswordShowsTheMessage()
        {
            Harness.Reset();
            Harness.Platform();

            // A wrong password brings up the message popup and leaves the user pref empty.
            SignIn("wrong");
            Assert.True(Harness.Until(() => Shown("PopupMessageCanvas")));
            Assert.Equal("INVALID_PASSWORD", Harness.Text("PopupMessageCanvas/Text"));
            Assert.Equal("", PlayerPrefs.GetString("user"));
            Assert.True(Host.Click("PopupMessageCanvas/ConfirmButton"));
            Assert.False(Shown("PopupMessageCanvas"));

            // Only the password is retyped: the username typed by SignIn stays in its field.
            Assert.True(Host.Type("LoginCanvas/Password", "secret123"));
            Assert.True(Host.Click("LoginCanvas/Button"));
            Assert.True(Harness.Until(() => Shown("MainCanvas")));
            Assert.False(Shown("LoginCanvas"));
            // The user pref holds JSON with the email in it; the token pref gets a token- prefix.
            Assert.Equal("player@example.com", (string)JObject.Parse(PlayerPrefs.GetString("user"))["email"]);
            Assert.StartsWith("token-", PlayerPrefs.GetString("token"));
            // The header name fills in after the canvas shows, so it is waited for.
            Assert.True(Harness.Until(() => Harness.Text("MainCanvas/Header/displayName") == "player@example.com"));
        }

        [Fact]
        public void SignOutForgetsTheUserAndShowsLogin()
        {
            Harness.Reset();
            Harness.Platform();
            SignIn();

            Assert.True(Host.Click("MainCanvas/Header/logout"));
            Assert.True(Harness.Until(() => Shown("LoginCanvas")));
            Assert.False(Shown("MainCanvas"));
            Assert.Equal("", PlayerPrefs.GetString("user"));
            Assert.Equal("", PlayerPrefs.GetString("token"));
        }

        [Fact]
        public void MyPageListsTheAppsAndPlaysOne()
        {
            Harness.Reset();
            Harness.Platform();
            SignIn();

            // Signed in, Button3 opens My apps; its rows come later, so the wait includes one.
            Assert.True(Host.Click("MainCanvas/Footer/Button3"));
            Assert.True(Harness.Until(() => Shown("MyCanvas") && Harness.Find(MyRow) != null));
            Assert.False(Shown("MainCanvas"));
            Assert.Equal("player@example.com", Harness.Text("MyCanvas/Header/displayName"));
            Assert.Equal("Notebook", Harness.Text(MyRow));
            Assert.True(Harness.Until(() => Harness.Find(MyRow + "/Image").GetComponent<Image>().sprite?.name == "notebook"));

            Assert.True(Host.Click(MyRow));
            Assert.True(Harness.Until(() => Playing("n-page")));
            // A My apps game gets the bare host as its base, unlike the store path that online
            // play uses.
            Assert.Equal("https://cdn.dev.gamestore.example", Render.Request.resourceBaseUrl);
        }

        [Fact]
        public void PersonalCenterSignedOutShowsLogin()
        {
            Harness.Reset();
            Harness.Platform();

            // Button5 is the personal center; signed out it gives login instead, and neither of
            // the other two canvases stays shown.
            Assert.True(Host.Click("MainCanvas/Footer/Button5"));
            Assert.True(Harness.Until(() => Shown("LoginCanvas")));
            Assert.False(Shown("PersonalCenterCanvas"));
            Assert.False(Shown("MainCanvas"));
        }

        [Fact]
        public void FooterNavigatesBetweenThePages()
        {
            Harness.Reset();
            Harness.Platform();
            SignIn();

            // Each tuple is the page shown, the footer button number clicked and the page
            // expected; each step starts from the previous step's target, so the order matters.
            foreach (var (from, button, to) in new[] {
                ("MainCanvas", 3, "MyCanvas"), ("MyCanvas", 5, "PersonalCenterCanvas"), ("PersonalCenterCanvas", 2, "CategoryCanvas"),
                ("CategoryCanvas", 3, "MyCanvas"), ("MyCanvas", 1, "MainCanvas") })
            {
                Assert.True(Host.Click($"{from}/Footer/Button{button}"));
                // MyCanvas also needs its row, since it is filled after showing; the message names
                // the page when the wait fails.
                Assert.True(Harness.Until(() => Shown(to) && (to != "MyCanvas" || Harness.Find(MyRow) != null)), to);
                Assert.False(Shown(from));
            }
        }

        [Fact]
        public void TheLastGirlPlaysFromItsBundle()
        {
            Harness.Reset();
            Harness.Platform();

            // The top row is clicked once, without the retry DownloadPlay needs for store rows,
            // and runs the d-title scene from a bundle with width 1280 in its options.
            Assert.True(Host.Click(Rows + "[0]/DownloadPlayButton"));
            Assert.True(Harness.Until(() => Playing("d-title")));
            Assert.True(Render.Request.useBundle);
            Assert.Equal(1280, (int)RenderScene.options["width"]);
        }

        [Fact]
        public void DebugTheLastGirlStartsStraightIntoIt()
        {
            Harness.Reset();
            // The flag is set before the Platform scene is loaded directly, in place of
            // Harness.Platform, so the launcher goes straight into the game without a click.
            Scenes.debugTheLastGirl = true;
            SceneManager.LoadScene("Platform");

            Assert.True(Harness.Until(() => Playing("d-title")));
            Assert.True(Render.Request.useBundle);
        }

        [Fact]
        public void ExitFromAGameReturnsToAWorkingLauncher()
        {
            Harness.Reset();
            Harness.Platform();
            SignIn();
            Assert.True(Host.Click("MainCanvas/Footer/Button3"));
            Assert.True(Harness.Until(() => Harness.Find(MyRow) != null));
            Assert.True(Host.Click(MyRow));
            // The quit button exists only once the n-page scene is built, so it is waited for
            // before the click.
            Assert.True(Harness.Until(() => Harness.Find("SceneCanvas/n-page/Canvas/GeButton:n-quit") != null));

            Assert.True(Host.Click("SceneCanvas/n-page/Canvas/GeButton:n-quit"));
            // Quitting rebuilds the launcher: the store rows come back, RenderScene stops playing,
            // and the third row's title is loaded again.
            Assert.True(Harness.Until(() => Harness.Find(Rows + "[2]") != null && Shown("MainCanvas")));
            Assert.False(RenderScene.playing);
            Assert.Equal("Mystery Manor", Harness.Text(Rows + "[2]"));

            // The sign-in outlives the game: My apps opens without login and the app plays again.
            Assert.True(Host.Click("MainCanvas/Footer/Button3"));
            Assert.True(Harness.Until(() => Shown("MyCanvas") && Harness.Find(MyRow) != null));
            Assert.False(Shown("LoginCanvas"));
            Assert.True(Host.Click(MyRow));
            Assert.True(Harness.Until(() => Playing("n-page")));
        }

        [Fact]
        public void StoreListThatFailsToLoadLeavesTheTopRowAndFooter()
        {
            Harness.Reset();
            // Keeps the harness's server URL so that finally can restore it for later tests.
            string server = Harness.ServerUrl;
            // Points the server variable where the store list can't load, as the empty list
            // asserted below shows.
            Environment.SetEnvironmentVariable("UNITY_STANDIN_SERVER", "http://127.0.0.1:9");
            try
            {
                Harness.Platform();
                Assert.Empty(Platform.Store.Store.list);
                // Only the top row is left, one row high at 100, and the footer still works.
                Assert.Equal("末日少女 - 珍娜的生存日記", Harness.Text(Rows));
                Assert.Null(Harness.Find(Rows + "[1]"));
                Assert.Equal(100, Harness.Find("MainCanvas/Body/tbody/Viewport/Content").GetComponent<RectTransform>().sizeDelta.y);
                Assert.True(Host.Click("MainCanvas/Footer/Button2"));
                Assert.True(Harness.Until(() => Shown("CategoryCanvas")));

                JObject entry = null;
                // Both bundle URL queries for entry 2, by callback and by task, answer an empty
                // object rather than null when the store can't be reached; entry starts null so
                // the wait sees the callback's answer.
                Platform.Store.Store.GetAbUrlCallback(2, null, e => entry = e);
                var answer = Platform.Store.Store.GetAbUrlAsync(2);
                Assert.True(Harness.Until(() => entry != null && answer.IsCompleted));
                Assert.Empty(entry);
                Assert.Empty(answer.Result);
            }
            finally
            {
                Environment.SetEnvironmentVariable("UNITY_STANDIN_SERVER", server);
            }
        }

        [Fact]
        public void BlockingBundleUrlQueryReturnsOnTheMainThread()
        {
            Harness.Reset();
            Harness.Platform();

            // a caller whose context is the frame loop's, blocked as the main thread would be
            var main = SynchronizationContext.Current;
            JObject entry = null;
            // The caller thread carries the frame loop's context while this thread sits in Join
            // and runs no frames, so GetAbUrl has to finish without that context turning;
            // IsBackground keeps a hung caller from holding the process open.
            var caller = new Thread(() => { SynchronizationContext.SetSynchronizationContext(main); entry = Platform.Store.Store.GetAbUrl(2); }) { IsBackground = true };
            caller.Start();
            // Join fails after 10 seconds if the query never returns.
            Assert.True(caller.Join(TimeSpan.FromSeconds(10)));
            // The answer for entry 2 carries its official_app bundle URL, which is the web path
            // with .ab added.
            Assert.EndsWith("/official_app/web.ab", (string)entry["official_app"]["url"]);
        }
    }
}
