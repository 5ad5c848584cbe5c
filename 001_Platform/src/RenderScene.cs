/*
 * Hosts the App from Render once the scene activates. Init is called from the platform before
 * activation and stores options, game data and a bundle in static fields. Start falls back to a
 * local bundle file when the scene runs standalone, and RunApp then builds the App with callbacks
 * that drive the loading bar and handle exit. While playing, Update forwards frames and the Escape
 * key to the App, and pausing or quitting saves the "sys" local database.
 */
using Render;
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Newtonsoft.Json.Linq;

public class RenderScene : MonoBehaviour
{
    public static string assetBundleLocalPath = Path.Combine(Application.streamingAssetsPath, "main.ab");
    public static bool playing = false;
    /// <summary>
    /// True when Init came from the platform; it skips the local bundle fallback and makes exit
    /// return to the Platform scene instead of quitting.
    /// </summary>
    private static bool isPlatform = false;
    private float deltaTime = 0.0f;

    public Canvas loading;
    public Slider loadingBar;
    public Text loadingText;
    public string platform = "";

    public static App app;
    public static AssetBundle bundle;
    public static JObject gameData;
    public static JObject options;
    public static GameObject TopCanvas;
    GameObject PlatformButton = null;

    /// <summary>
    /// Ignored while an app runs. Any previous bundle is unloaded with false, which frees the
    /// bundle but keeps objects already loaded from it.
    /// </summary>
    public static void Init(JObject o = null, JObject game = null, AssetBundle ab = null, bool playByPlatform = false)
    {
        if (playing) return;
        if (bundle != null) bundle.Unload(false);
        app = null;
        options = o;
        gameData = game;
        bundle = ab;
        isPlatform = playByPlatform;
    }

    private void Awake()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Subscribed before the playing check, so the unsubscribe in OnDestroy always has a
        // matching subscription.
        Application.lowMemory += OnLowMemory;
        if (playing) return;

        loading.gameObject.SetActive(true);
        //资源加载进度
        loadingBar.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width * 0.7f, 100);
        Application.targetFrameRate = 30;

        // This overwrites the path from the field initializer, so the standalone fallback always
        // reads windows.ab from StreamingAssets.
        assetBundleLocalPath = Path.Combine(Application.streamingAssetsPath, "windows.ab");
        if (bundle == null && !isPlatform)
        {
            bundle = AssetBundle.LoadFromFile(assetBundleLocalPath);
        }
        RunApp();
    }

    private void RunApp()
    {
        // The App needs at least one of the two sources; with neither, the loading screen stays
        // visible.
        if (bundle == null && gameData == null)
        {
            Debug.LogError("bundle and gameData are null");
            return;
        }

        // Set before the App is built, so any further Init call returns early and cannot replace
        // the statics mid-run.
        playing = true;
        app = new App(options, gameData, bundle)
        {
            BeforeInit = () =>
            {
            },
            AfterInit = () =>
            {
                SetLoadingProgress(1);
            },

            Mounted = () =>
            {
                loading.gameObject.SetActive(false);
            },

            Exit = () =>
            {
                // Saves before playing is cleared; the bundle is then unloaded with true, which
                // also destroys objects loaded from it.
                Render.Database.LocalDb.Singleton.Save("sys");
                playing = false;
                //卸载资源包
                if (bundle != null) bundle.Unload(true);

                if (!isPlatform)
                {
                    Application.Quit();
                }
                else
                {
                    SceneManager.LoadScene("Platform");
                }

                Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.Windowed);
            },
        };
        App.platform = platform;
        app.Init();
    }

    // Update is called once per frame
    void Update()
    {
        // Exponential moving average with weight 0.1, for example 0.030 and a frame of 0.040 give
        // 0.030 + 0.001 = 0.031.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;

        if (!playing || app == null) return;
        if (Input.GetKeyDown(KeyCode.Escape)) app.OnkeypressEscape();
        app.Update();
    }

    /// <summary>
    /// Saving only while playing, because the local database belongs to the running App.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (playing) Render.Database.LocalDb.Singleton.Save("sys");
    }

    void OnApplicationQuit()
    {
        Debug.Log("Application ending after " + Time.time + " seconds");
        if (playing) Render.Database.LocalDb.Singleton.Save("sys");
    }

    private void OnDestroy()
    {
        Application.lowMemory -= OnLowMemory;
    }

    private void OnLowMemory()
    {
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Progress runs from 0 to 1, so 0.5 shows "50%" and 1 shows "100%", rounded to two decimals.
    /// </summary>
    private void SetLoadingProgress(float progress)
    {
        //进度条
        loadingBar.value = progress;
        //进度百分比
        loadingText.text = Math.Round(progress * 100, 2) + "%";
    }
}
