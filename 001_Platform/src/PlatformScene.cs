/*
 * Boots the platform shell and hands off to the Render scene. Start records the environment,
 * initialises the store, and begins loading the Render scene with activation held back. It then
 * either fetches one bundle directly or builds the six page containers and opens the Main page.
 * Play and RunTheLastGirl pass their setup into RenderScene's static fields through
 * RenderScene.Init, then release the held scene so RenderScene finds the data when it starts. Both
 * rely on Start having already assigned renderAsyncOp.
 */
using Platform.Components.Popups;
using Platform.Containers.Category;
using Platform.Containers.Login;
using Platform.Containers.Main;
using Platform.Containers.My;
using Platform.Containers.PersonalCenter;
using Render;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Newtonsoft.Json.Linq;

public class PlatformScene : MonoBehaviour
{
    public enum Environments
    {
        dev,
        beta,
        prod
    }
    [Tooltip("app env")]
    public Environments Env = Environments.dev;

    [Tooltip("directly run the last girl")]
    public bool DebugTheLastGirl = false;

    public Canvas LoginCanvas;
    public Canvas MainCanvas;
    public Canvas MessageCanvas;
    public Canvas MyCanvas;
    public Canvas PersonalCenterCanvas;
    public Canvas CategoryCanvas;

    /// <summary>
    /// Shared with the static launch methods, and stays null until Start has run.
    /// </summary>
    public static AsyncOperation renderAsyncOp;
    public static bool isDev;
    private JObject me;

    /// <summary>
    /// Any platform not listed, including the editor, reports "mac".
    /// </summary>
    public static string OS
    {
        get
        {
            switch (Application.platform)
            {
                case RuntimePlatform.OSXPlayer:
                    return "mac";
                case RuntimePlatform.WindowsPlayer: return "windows";
                case RuntimePlatform.IPhonePlayer: return "ios";
                case RuntimePlatform.Android: return "android";
                default: return "mac";
            }
        }
    }

    /// <summary>
    /// The empty first column and the flexible space push the second column to the right edge, and
    /// the space under the box keeps it at the top, so the version appears in the top-right corner.
    /// </summary>
    private void OnGUI()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
        GUILayout.BeginHorizontal();
        GUILayout.BeginVertical();
        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();
        GUILayout.FlexibleSpace();
        GUILayout.BeginVertical();
        GUILayout.Box("version:" + Application.version);
        GUILayout.FlexibleSpace();
        GUILayout.EndVertical();
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }

    private void Start()
    {
        Platform.Store.Main.env = Env.ToString();
        Platform.Store.Index.Init();
        LogLog.Debug($"PlatformScene Start: env={Env}, OS={OS}");

        // Activation is held back so the scene can preload while the platform UI is in use; a
        // launch method sets it to true later.
        renderAsyncOp = SceneManager.LoadSceneAsync("Render");
        renderAsyncOp.allowSceneActivation = false;

        if (DebugTheLastGirl)
        {
            RunTheLastGirl();
            return;
        }

        new Login(LoginCanvas);
        new Main(MainCanvas);
        new Message(MessageCanvas);
        new My(MyCanvas);
        new PersonalCenter(PersonalCenterCanvas);
        new Category(CategoryCanvas);

        // The containers are created before this call so each can respond to the page change.
        Platform.Store.Broadcast.Page.SetPage("Main");
    }

    private void Update()
    {

    }

    /// <summary>
    /// The cdnBaseUrl from the options becomes the resource base URL at a fixed 1920 by 1080 size;
    /// with no options, an empty object is read.
    /// </summary>
    public static void Play(JObject options = null, JObject gameData = null, AssetBundle bundle = null)
    {
        options = options ?? new JObject();
        var cdnBaseUrl = (string)Render.Utils.JSON.Get(options, "cdnBaseUrl");

        RenderScene.Init(new JObject
        {
            ["width"] = 1920,
            ["height"] = 1080,
            ["resourceBaseUrl"] = cdnBaseUrl
        }, gameData, bundle, true);

        renderAsyncOp.allowSceneActivation = true;
    }

    public static async void RunTheLastGirl()
    {
        var cdnBaseUrl = (string)Platform.Store.Main.config.GetValue("cdnBaseUrl");
        var bundle = await Platform.Request.GetAssetBundle("https://cdn.studio.example/thelastgirl.ab", new JObject
        {
            ["crc"] = "1852498220",
            ["hash"] = "1.0.0",
            ["uuid"] = "theLastGirl"
        });

        // A failed download ends the launch here and leaves the Render scene unactivated.
        if (bundle == null) return;

        RenderScene.Init(new JObject
        {
            ["width"] = 1280,
            ["height"] = 720,
            ["resourceBaseUrl"] = cdnBaseUrl
        }, null, bundle, true);

        renderAsyncOp.allowSceneActivation = true;
    }
}
