/*
 * Runs one game inside the Unity scene named "render". The constructor loads the game JSON, either
 * from the given object or from game.json in an AssetBundle. Init then installs the database, CG
 * list, language and store settings and dispatches the first scene. Navigation goes through
 * Dispatcher, which asks the Models.Game for the next scene and hands it to Play; Play builds a
 * GeScene, wires its lifecycle callbacks and swaps it in once the previous canvas is destroyed.
 * Subscribe gives every scene and plugin model the same callbacks (plugin jobs, next, CG, screen,
 * language, exit), so any of them can drive navigation, while Update ticks all live views and
 * turns a held input into quick autoplay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Render.Models;
using Render.Utils;
using Render.Scenes;
using Render.Apis;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;
using Render.Database;
using Render.View;
using System.Threading.Tasks;
using Render.View.Popup;
using Google.Protobuf;
using Render.View.LoadingView;
using Newtonsoft.Json.Linq;

namespace Render
{
    /// <summary>
    /// The static fields (gameJson, options, platform, currentSceneUuid, storeId,
    /// storeGamePackType, env, audios) are shared by every App instance. Whichever instance last
    /// ran its constructor or Init overwrites them.
    /// </summary>
    public class App
    {
        public static JObject gameJson;
        public static JObject options;
        /// <summary>
        /// BeforeInit and AfterInit are raised at the very start and very end of Init.
        /// </summary>
        public System.Action BeforeInit;
        public System.Action AfterInit;
        /// <summary>
        /// Raised once, from the BeforeBeforeMount hook of the next scene canvas that is built, and
        /// then set to null.
        /// </summary>
        public System.Action Mounted;

        /// <summary>
        /// Raised when any subscribed scene or plugin model calls its Exit callback.
        /// </summary>
        public System.Action Exit;
        /// <summary>
        /// Builds the store config keys advertisement.&lt;platform&gt; and sign.&lt;platform&gt;.
        /// While it is empty, Init skips the store fetch and both popup checks return false.
        /// </summary>
        public static string platform = "";
        /// <summary>
        /// Updated by Play to the uuid of each scene it starts.
        /// </summary>
        public static string currentSceneUuid = "";

        public static int storeId;
        public static string storeGamePackType;
        private Models.Game model;

        /// <summary>
        /// Live plugin views, ticked every frame and looked up by id through FindPluginByUuid; the
        /// list is cleared by StopAll and shrinks when a plugin closes.
        /// </summary>
        private List<GePlugin> plugins = new List<GePlugin>();
        /// <summary>
        /// Scene canvases that are mounted or still playing an exit transition; OnMounted prunes
        /// the stale ones.
        /// </summary>
        private List<GeScene> scenes = new List<GeScene>();
        /// <summary>
        /// Every entry is destroyed and the list emptied at the start of Init.
        /// </summary>
        public static List<Components.Component> audios = new List<Components.Component>();
        private bool isCgPlaying => _isCgPlaying;

        private UnityEngine.SceneManagement.Scene scene;
        /// <summary>
        /// The newest canvas built by Play, assigned before it mounts; currentGeScene below only
        /// changes once mounting completes.
        /// </summary>
        private GeScene sceneCanvas;

        /// <summary>
        /// JSON of the last scene that finished mounting. It is the starting point for a plain
        /// "next" and the default exit-transition target in Play.
        /// </summary>
        private JObject currentScene;
        private GeScene currentGeScene;

        /// <summary>
        /// Set by Dispatcher. Cleared when a new canvas finishes mounting, or on the early exits of
        /// "next" and of unknown actions. While it is set, any dispatch without force is dropped.
        /// </summary>
        bool dispatching;

        public static string env;
        /// <summary>
        /// Goes up on each plugin open and down on each close, raising the sorting order of plugins
        /// opened later.
        /// </summary>
        private int openedPluginCount = 0;

        private bool _isCgPlaying;
        /// <summary>
        /// The cg array entry being played; a "next" target outside it ends CG mode.
        /// </summary>
        private JObject currentCg;

        /// <summary>
        /// Uuid of the scene that "init" started; CheckIfPopupSignAd shows its popups on this scene
        /// or on any scene whose layout is "main".
        /// </summary>
        private string _homeSceneUuid = "";
        /// <summary>
        /// _longPressStart is the number of seconds an input must be held before the indicator
        /// starts filling. _longPressThreshold is the further seconds of filling needed to trigger;
        /// with these values, a 1.5 second hold triggers.
        /// </summary>
        private float _longPressStart = 0.5f;
        private float _longPressThreshold = 1f;
        private float _longPressTimer = 0f;
        private float _longPressProgress = 0f;
        /// <summary>
        /// Store config per store id. An empty placeholder is stored before the fetch starts, so a
        /// later Init for the same store does not fetch again.
        /// </summary>
        private Dictionary<int, JObject> storeConfig = new Dictionary<int, JObject>();
        /// <summary>
        /// Starts from a 1920 by 1080 default and merges customOptions into it with JSON.Merge; a
        /// null customOptions leaves the defaults untouched.
        /// </summary>
        public App(JObject customOptions, JObject gameData = null, AssetBundle bundle = null)
        {
            // Json config
            options = new JObject
            {
                {"width", 1920},
                {"height", 1080}
            };
            JSON.Merge(options, customOptions ?? new JObject());

            // switch to rander scene
            scene = SceneManager.GetSceneByName("render");
            SceneManager.SetActiveScene(scene);


            // set base url
            if (options.GetValue("resourceBaseUrl") != null)
            {
                // Only overrides Request.resourceBaseUrl when the option is present.
                Request.resourceBaseUrl = (string)options.GetValue("resourceBaseUrl");
            }


            // With neither source, logs and returns early. gameJson keeps whatever a previous App
            // set, and the popup resets at the end are skipped.
            if (gameData == null && bundle == null)
            {
                LogLog.Error("App can't start, because gameData and bundle are null");
                return;
            }
            if (gameData != null)
            {
                gameJson = gameData;
                Request.useBundle = false;
            }
            // When both sources are given, this block runs second, so the bundle's game.json
            // replaces gameData and Request.useBundle ends up true.
            if (bundle != null)
            {
                Request.assetBundle = bundle;
                gameJson =
                    (JObject)JSON.Parse(
                        (Request.assetBundle.LoadAsset("Assets/AssetBundleResources/game.json") as TextAsset).text);

                Request.useBundle = true;
            }
            // Both popups start hidden; CheckIfPopupSignAd decides later whether they show.
            PopupSigninSignup.Singleton.Display(false, "default");
            PopupLoading.Singleton.Display(false);
        }

        /// <summary>
        /// Must run after the constructor has set gameJson. Each call tears down audio and all live
        /// views (through the "init" dispatch) and replays the game from its first scene.
        /// </summary>
        public void Init()
        {

            BeforeInit?.Invoke();
            // The app uuid keys the local database initialised just below.
            var appUuid = (string)JSON.Get((JObject)gameJson["app"], "uuid");
            // Seeds both long-press counters with the loading indicator's current percentage;
            // BeginLongPress resets them to zero on the next press.
            _longPressTimer = _longPressProgress = LoadingCycle.Singleton.CurrentPercentage;
            // will cause duplicate coroutine bugs when switching the same game
            foreach (var a in audios)
            {
                a.Destroy();
            }
            audios.Clear();

            LocalDb.Init(new JObject { { "uuid", appUuid } });
            model = new Models.Game(gameJson);

            // Install CG relocation
            InstallCg((JArray)model.GetGameJson().GetValue("cg"));

            // A stored language wins; when none is stored, app.default_lang is used and persisted
            // so later runs read it back.
            var lang = Db.GetLanguage();
            if (string.IsNullOrEmpty(lang))
            {
                lang = (string)JSON.Get(gameJson, "app.default_lang");
                Db.SetLanguage(lang);
            }
            I18n.SetLocale(lang);
            I18n.SetConfig(JSON.JArrayGet(gameJson, "app.meta.t"));

            storeId = JSON.IntGet(gameJson, "store.id");
            storeGamePackType = (string)JSON.Get(gameJson, "store.game_pack_type");
            // The fetch needs a network connection and a store id with no entry yet. The
            // placeholder is stored even when platform is empty, so this store is not fetched
            // later in this App's life.
            if (Application.internetReachability != NetworkReachability.NotReachable && !storeConfig.ContainsKey(storeId))
            {
                storeConfig[storeId] = new JObject();
                if (!String.IsNullOrEmpty(App.platform))
                {
                    // The continuation is scheduled on the synchronization context captured here,
                    // so model and popup changes run on the same thread that called Init.
                    Apis.Request.GetStoreConfig(storeId, "render").ContinueWith(t =>
                    {
                        storeConfig[storeId] = t.Result;

                        // The ad scene config is registered as a plugin with the fixed id
                        // "advertisement", the id that CheckIfPopupSignAd opens and closes.
                        var adScene = JSON.JObjectGet(storeConfig[storeId], $"advertisement.{platform}.scene");
                        adScene["id"] = "advertisement";
                        model.AddPlugin(adScene);

                        // Checks the popups again now that real store data has replaced the empty
                        // placeholder that any earlier check saw.
                        CheckIfPopupSignAd();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
            }


            // render default scene 
            Dispatcher("init", null);

            // default resolution of the game view
            if (Number.FromString((string)Db.Get("sys.env.resolutionType.1", false)) == 2)
            {
                // Stored resolution type 2 selects a full-screen window at the current size, the
                // same handling as screen type 2 in the Screen callback.
                Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.FullScreenWindow); // reset screen
            }
            AfterInit?.Invoke();
        }


        /// <summary>
        /// Called once per frame by the host. A press of the mouse button or of the control, space
        /// or Z keys resets the hold, holding it advances the long press, and releasing it ends the
        /// long press.
        /// </summary>
        public void Update()
        {

            if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Z))
            {
                BeginLongPress();
            }
            if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Z))
            {
                HandleLongPress();
            }
            if (Input.GetMouseButtonUp(0) || Input.GetKeyUp(KeyCode.RightControl) || Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Z))
            {

                // Only key releases become a click on the scene canvas; a mouse-button release
                // just ends the long press.
                if (!Input.GetMouseButtonUp(0))
                {
                    // The click is skipped when there is no canvas, when any plugin is open, or
                    // while the sign-in popup is showing.
                    if (!(sceneCanvas == null || (plugins.Count > 0 || PopupSigninSignup.Singleton.isActive)))
                    {
                        sceneCanvas.OnClick(null);
                    }
                }
                EndLongPress();
            }
            // An exception from one view is logged and skips the remaining updates for this frame
            // only.
            try
            {
                // Index loops re-read Count on every pass, so a list that grows during an update
                // does not throw as an enumerator would.
                for (int x = 0; x < plugins.Count; x++)
                {
                    var p = plugins[x];
                    if (p != null) p.Update();
                }
                for (int x = 0; x < scenes.Count; x++)
                {
                    var s = scenes[x];
                    if (s != null) s.Update();
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }

        }

        /// <summary>
        /// Presses are ignored while the sign-in popup is open, so the counters keep their old
        /// values.
        /// </summary>
        private void BeginLongPress()
        {
            if (PopupSigninSignup.Singleton.isActive)
            {
                return;
            }
            _longPressProgress = _longPressTimer = 0f;
        }

        /// <summary>
        /// _longPressTimer counts the total hold, and _longPressProgress counts only the time after
        /// the start delay and feeds the indicator. At 60 fps filling starts after about 30 frames
        /// and triggers about 60 frames later. After that, OnLongPress runs again on every frame
        /// the input stays held.
        /// </summary>
        private void HandleLongPress()
        {
            if (PopupSigninSignup.Singleton.isActive)
            {
                return;
            }
            var delta = Time.deltaTime;
            _longPressTimer += delta;

            if (_longPressTimer < _longPressStart)
            {
                return;
            }
            var lang = Db.GetLanguage();
            var loadingView = LoadingCycle.Singleton;

            _longPressProgress += delta;
            loadingView.SetFill(_longPressProgress, lang);
            loadingView.FollowCursor();
            if (_longPressProgress >= _longPressThreshold)
            {
                loadingView.SetFill(1, lang);
                // Quick autoplay is switched on only when no plugin is open; otherwise the call
                // passes false.
                OnLongPress((plugins.Count <= 0));
            }
        }

        /// <summary>
        /// Runs on every release, even a short tap, so quick autoplay is switched off and the
        /// indicator hidden each time.
        /// </summary>
        private void EndLongPress()
        {
            _longPressProgress = _longPressTimer = 0f;
            OnLongPress(false);
            LoadingCycle.Singleton.Display(false);
        }
        /// <summary>
        /// Forwards only to the newest canvas; other canvases still in the scenes list get no
        /// post-render call.
        /// </summary>
        public void OnPostRender()
        {
            if (sceneCanvas != null) sceneCanvas.OnPostRender();
        }

        private void InstallDb(JObject db, bool init = false)
        {
            Db.Install(db, init);
        }

        private void InstallCg(JArray cgConfig)
        {
            Db.InstallCg(cgConfig: cgConfig);
        }

        /// <summary>
        /// Handles "init" (restart from the first scene) and "next" (move on or jump by uuid). Any
        /// other action clears the dispatching flag and is logged.
        /// </summary>
        private void Dispatcher(string action, JObject payload = null)
        {
            payload = payload ?? new JObject();
            // A missing or unparsable force value counts as false.
            bool.TryParse((string)payload.GetValue("force"), out var force);
            var stopAllPlugin = JSON.BoolGet(payload, "stopAllPlugin");

            var to = (string)payload.GetValue("to");
            if (dispatching && !force)
            {
                LogLog.Debug("dispatching...prevent double dispatch");
                return;
            }
            dispatching = true;

            JObject nextScene;
            switch (action)
            {
                case "init":
                    // A restart stops every plugin and scene and reinstalls the database with init
                    // set to true before choosing the first scene.
                    StopAll();

                    InstallDb((JObject)model.GetGameJson()["db"], true);

                    // A stub scene with seq -1 is passed as the current scene, so the model
                    // returns the scene that follows it.
                    nextScene = model.NextScene(new JObject { { "seq", -1 } }, true);
                    if (nextScene == null)
                    {
                        LogLog.Debug("GAME OVER");
                        return;
                    }

                    break;
                case "next":
                    // Folders are never played. A folder resolves to model.NextScene of itself,
                    // repeated until a non-folder scene or null.
                    JObject continueNext(JObject s, Models.Game m)
                    {
                        if (s == null) return null;

                        if (((string)s.GetValue("type")).Equals("folder"))
                        {
                            s = model.NextScene(s, true);

                            return continueNext(s, m);
                        }
                        return s;

                    };

                    // Leaving CG mode clears both flags and re-dispatches "init", which stops
                    // everything and replays from the first scene.
                    Action nextCompleteActionInCg = () =>
                    {
                        dispatching = false;
                        _isCgPlaying = false;
                        Dispatcher("init", null);
                    };

                    // A "to" uuid jumps straight to that scene; without one, the scene after
                    // currentScene is taken.
                    nextScene = string.IsNullOrEmpty(to) ? model.NextScene(currentScene, true) : model.FindSceneByUuid(to);
                    nextScene = continueNext(nextScene, model);
                    if (nextScene == null)
                    {
                        if (isCgPlaying)
                        {
                            nextCompleteActionInCg();
                            return;
                        }
                        dispatching = false;
                        LogLog.Debug("GAME OVER");
                        return;
                    }

                    // 如果 cg 模式下, 跳轉的 scene 是不是會在 cg scene 內, 如果在. 就沒事, 不在 恢復原本的視窗
                    if (isCgPlaying && !model.CheckSceneInScene(currentCg, nextScene))
                    {
                        nextCompleteActionInCg();
                        return;
                    }

                    // Play leaves dispatching set until the new canvas has mounted.
                    Play(nextScene, payload);
                    return;
                default:
                    dispatching = false;
                    LogLog.Debug("scene.dispatcher: Error action with " + action);
                    return;
            }

            // Only "init" reaches this point, so the first scene becomes the home scene used by
            // the popup checks.
            JObject firstScene = nextScene;

            _homeSceneUuid = (string)firstScene["uuid"];
            Play(firstScene, null);
        }

        /// <summary>
        /// Type "plugin" or "scene" stops only that list; anything else stops both. Each view's
        /// RecycleOrClear is passed to its Destroy, and the list is cleared at once without waiting
        /// for those callbacks.
        /// </summary>
        private void StopAll(string type = "")
        {
            void stopPlugins()
            {
                foreach (var p in plugins)
                {
                    p.Destroy(() => p.RecycleOrClear());
                }
                plugins.Clear();
            }

            void stopScenes()
            {
                foreach (var s in scenes)
                {
                    s.Destroy(() => s.RecycleOrClear());
                }
                scenes.Clear();
            }

            switch (type)
            {
                case "plugin":
                    stopPlugins();
                    break;
                case "scene":
                    stopScenes();
                    break;
                default:
                    stopPlugins();
                    stopScenes();
                    break;
            }
        }

        /// <summary>
        /// Builds the payload, the model and the canvas for a scene. It then destroys the previous
        /// canvas and starts the new one from its Destroy callback, or starts it at once when there
        /// is no previous canvas.
        /// </summary>
        private Models.Scene Play(JObject nextScene, JObject payload = null)
        {
            payload = payload ?? new JObject();
            var exitTransitionSceneUuid = (string)payload.GetValue("exitTransitionSceneUuid");
            var stopAllPlugin = JSON.BoolGet(payload, "stopAllPlugin");
            // While CG is playing, every scene change asks to stop all plugins.
            if (_isCgPlaying) stopAllPlugin = true;


            // Width and height are read as strings and parsed; if parsing fails, the canvas
            // receives 0.
            int.TryParse((string)options.GetValue("width"), out int screenWidth);
            int.TryParse((string)options.GetValue("height"), out int screenHeight);
            payload["width"] = screenWidth;
            payload["height"] = screenHeight;
            payload["exitTransitionSceneUuid"] = exitTransitionSceneUuid;
            // When the caller names no exit-transition scene, the scene being left is used.
            if (string.IsNullOrEmpty(exitTransitionSceneUuid) && currentScene != null)
            {
                payload["exitTransitionSceneUuid"] = (string)currentScene.GetValue("uuid");
            }

            var prevSceneCanvas = sceneCanvas;

            var sceneModel = new Models.Scene(nextScene);
            Subscribe(sceneModel);
            Db.SetCurrentSceneUuid(sceneModel.Uuid);
            // Passes the scene's parent_uuid to Db.SetCgUnlock on every play.
            Db.SetCgUnlock((string)nextScene.GetValue("parent_uuid"));

            currentSceneUuid = sceneModel.Uuid;
            LogLog.Debug("當前場景: " + currentSceneUuid);

            // find default value components from game.json
            JArray components = (JArray)model.GetGameJson()["components"] ?? new JArray();
            // Each "component" element with a "from" id is merged with a deep clone of the first
            // top-level component whose id matches. For example, from "btn" pulls in the entry
            // with id "btn". The clone keeps the shared template unchanged by this merge, and an
            // element with no match stays as it is.
            foreach (JObject currentElement in sceneModel.Elements)
            {
                string type = (string)currentElement["type"];
                if ("component".Equals(type))
                {
                    string from = (string)currentElement["from"];

                    if (!string.IsNullOrEmpty(from))
                    {
                        // find
                        for (int x = 0; x < components.Count; x++)
                        {
                            JObject content = (JObject)components[x];
                            var targetId = (string)content["id"];
                            if (from.Equals(targetId))
                            {
                                JSON.Merge(currentElement, (JObject)content.DeepClone());
                                break;
                            }
                        }
                    }
                }
            }

            // Captured before sceneCanvas is replaced, for the exit-transition hooks below.
            string prevSceneUuid = null;
            if (prevSceneCanvas != null)
            {
                prevSceneUuid = prevSceneCanvas.GetId();
            }
            sceneCanvas = new GeScene(sceneModel, payload)
            {
                BeforeCreateAction = (stopAllEvents) =>
                {
                    // The canvas stops all plugins only when both its own flag and the payload ask
                    // for it.
                    sceneCanvas.stopAllPlugin = stopAllEvents & stopAllPlugin;
                },
                BeforeBeforeMount = (option) =>
                {
                    if (Mounted != null)
                    {
                        Mounted?.Invoke();
                        Mounted = null;
                    }

                    var sceneUuid = (string)option.GetValue("exitTransitionSceneUuid");
                    // The named exit scene plays its exit transition and leaves the list at once.
                    // Plugins are stopped only after the transition ends, and only when
                    // stopAllPlugin is set. The check against prevSceneUuid keeps one canvas from
                    // exiting twice.
                    if (!string.IsNullOrEmpty(sceneUuid) && !sceneUuid.Equals(prevSceneUuid))
                    {
                        // find
                        var s = scenes.Find(el => sceneUuid.Equals(el.GetId()));
                        if (s != null)
                        {
                            s.ExitTransition(() =>
                            {
                                if (stopAllPlugin)
                                {
                                    StopAll("plugin");
                                }
                            });
                            scenes.Remove(s);
                        }
                    }

                    // find prev plugin and push transition
                    if (!string.IsNullOrEmpty(prevSceneUuid))
                    {
                        // find
                        var s = scenes.Find(el => prevSceneUuid.Equals(el.GetId()));
                        // The canvas being replaced also plays its exit transition and is removed
                        // from the list right away.
                        if (s != null)
                        {
                            s.ExitTransition(() =>
                            {
                                if (stopAllPlugin)
                                {
                                    StopAll("plugin");
                                }
                            });
                            scenes.Remove(s);
                        }
                    }
                },
                OnMounted = (option) =>
                {
                    string sceneUuid = (string)option.GetValue("exitTransitionSceneUuid");
                    // Iterates backwards so that removing an entry does not skip the next one.
                    // Every other "scene" canvas is recycled, except the new one and the one still
                    // playing its exit transition.
                    for (int x = scenes.Count - 1; x >= 0; x--)
                    {
                        var s = scenes[x];
                        if ("scene".Equals(s.GetGeType()) && !s.GetId().Equals(sceneModel.Uuid) && !s.GetId().Equals(sceneUuid))
                        {
                            s.RecycleOrClear();
                            scenes.Remove(s);
                        }
                    }
                },
                OnSnapshot = (snapshotCallback) =>
                {
                    // Hides each plugin whose id lacks "option", then hands the snapshot a
                    // callback that reactivates all plugins.
                    plugins.ForEach(p => { if (!p.GetId().Contains("option")) p.GetRootGameObject().SetActive(false); });
                    if (snapshotCallback != null)
                    {
                        snapshotCallback(() =>
                        {
                            plugins.ForEach(p => { p.GetRootGameObject().SetActive(true); });
                        });
                    }
                }
            };

            // The canvas is started and registered only after the previous canvas reports it is
            // destroyed, so dispatching stays set through the whole swap.
            void endSceneCanvasMount()
            {
                sceneCanvas.SetAndStart(null, null);
                scenes.Add(sceneCanvas);

                currentScene = nextScene;
                this.currentGeScene = sceneCanvas;
                dispatching = false;


                CheckIfPopupSignAd();

            }
            if (prevSceneCanvas != null)
            {
                prevSceneCanvas.Destroy(endSceneCanvasMount);
            }
            else
            {
                endSceneCanvasMount();
            }
            return sceneModel;
        }
        /// <summary>
        /// Scenes and plugins get the same callbacks, so a plugin can open other plugins or move
        /// the game on just like a scene can.
        /// </summary>
        private void Subscribe(AbstractBaseScene m)
        {
            m.RunPluginJob = (string pluginId, JObject pluginJob) =>
            {
                // The plugin config is looked up in the game model, while the live view, if the
                // plugin is already open, is looked up in the plugins list.
                var pluginModel = model.FindPluginByUuid(pluginId);
                if (pluginModel == null)
                {
                    LogLog.Error($"RunPluginJob not found plugin: " + pluginId);
                    return;
                }

                var pluginAction = (string)pluginJob.GetValue("action");
                var sortOrder = Number.FromString((string)pluginJob.GetValue("sortOrder"));
                var pluginParams = (JObject)pluginJob.GetValue("params");
                var pluginView = FindPluginByUuid(pluginId);

                switch (pluginAction)
                {
                    case "open":
                        // Opening a plugin that is already live does nothing.
                        if (pluginView == null)
                        {
                            // The job's params and the job itself are written into the plugin
                            // model before the view is built from it.
                            pluginModel["params"] = pluginParams;
                            pluginModel["job"] = pluginJob;
                            var p = new Plugin(pluginModel);
                            Subscribe(p);

                            pluginView = new GePlugin(p, options);
                            pluginView.SetAndStart(null, null);
                            plugins.Add(pluginView);

                            pluginView.OnMounted = (JObject option) =>
                            {
                                // menu tigger notification center.
                                if (!pluginView.GetId().Contains("option")) return;

                                // For plugins whose id contains "option", the scene's
                                // scene_el_menu element is reparented under the plugin's
                                // sub-object.
                                Components.Component c = sceneCanvas.Elements.GetElement("scene_el_menu");
                                if (c != null)
                                {
                                    c.GetGameObject().transform.SetParent(pluginView.subGameObject.transform, false);
                                }
                            };
                            // plugin is destroy not from GeContainer
                            pluginView.OnSnapshot = (snapshotCallback) =>
                            {
                                plugins.ForEach(el => { if (!el.GetId().Contains("option")) el.GetRootGameObject().SetActive(false); });
                                if (snapshotCallback != null)
                                {
                                    snapshotCallback(() =>
                                    {
                                        plugins.ForEach(el => { el.GetRootGameObject().SetActive(true); });
                                    });
                                }
                            };

                            openedPluginCount++;
                            // A plugin opened first with sortOrder 5 gets 1 + 10 + 5 = 16; each
                            // further open adds one more.
                            pluginView._sceneViewObj.SetSortingOrder(openedPluginCount + 10 + sortOrder);
                        }
                        break;
                    case "close":
                        if (pluginView != null)
                        {
                            // The view leaves the list only after Destroy and then its exit
                            // transition finish, but the open count drops at once.
                            pluginView.Destroy(() =>
                            {
                                pluginView.ExitTransition(() =>
                                {
                                    plugins.Remove(pluginView);
                                });
                            });
                            openedPluginCount--;
                        }
                        break;
                }
            };
            // Forwards body.action and body.payload to Dispatcher, so a model can request "next"
            // or "init".
            m.Next = (JObject body) =>
            {
                body = body ?? new JObject();
                string action = (string)body.GetValue("action");
                JObject payload = (JObject)body.GetValue("payload");

                Dispatcher(action, payload);
            };
            m.Cg = (JObject body) =>
            {
                // The key is 1-based: 0, negative or missing values and keys above the cg count
                // are ignored. Key 2 selects cgs[1].
                var cgKey = Number.FromString(JSON.Get(JSON.JObjectGet(body, "payload"), "key")?.ToString());
                if (cgKey <= 0)
                {
                    return;
                }
                var game = model.GetGameJson();
                var cgs = JSON.JArrayGet(game, "cg");
                if (cgKey > cgs.Count)
                {
                    return;
                }

                _isCgPlaying = true;

                currentCg = JSON.JObjectGet(cgs[cgKey - 1], "");

                // The database is reinstalled before the jump into the CG's first scene.
                InstallDb(JSON.JObjectGet(game, "db"), true);
                Dispatcher("next", new JObject {
                    {"to", currentCg.GetValue("uuid")},
                    {"stopAllPlugin",  true}
                });
            };
            // Type 1 switches to a window of the given size, type 2 to a full-screen window at the
            // current size, and other types are ignored.
            m.Screen = (JObject body) =>
            {
                JObject payload = JSON.JObjectGet(body, "payload");
                var screenType = Number.FromString((string)payload.GetValue("type"));
                var width = Number.FromString((string)payload.GetValue("width"));
                var height = Number.FromString((string)payload.GetValue("height"));
                switch (screenType)
                {
                    case 1:
                        Screen.SetResolution(width, height, FullScreenMode.Windowed);
                        break;
                    case 2:
                        Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.FullScreenWindow); // reset screen size
                        break;
                    default:
                        break;

                }
            };
            m.Language = OnLanguage;
            m.Exit = (JObject body) =>
            {
                OnExit();
            };
            m.Error = (JObject res) =>
            {
                LogLog.Debug("Error");
            };
        }

        private GePlugin FindPluginByUuid(string uuid)
        {

            return plugins.Find(el => el.GetId() == uuid);
        }

        /// <summary>
        /// Only the "change" action is handled. It stores the new language and re-renders every
        /// live plugin and scene with forTranslate set.
        /// </summary>
        private void OnLanguage(JObject body)
        {
            var action = (string)JSON.Get(body, "action");
            switch (action)
            {
                case "change":
                    var code = (string)JSON.JObjectGet(body, "payload").GetValue("code");
                    Db.SetLanguage(code, code);
                    // flush all plugins and scenes

                    var option = new JObject { { "forTranslate", true } };
                    plugins.ForEach(plugin =>
                    {
                        // Each plugin gets its props again, together with the "t" array from its
                        // job, before it re-renders.
                        var t = JSON.JArrayGet(plugin.model.Job, "t");
                        plugin.SetProps(plugin.model.Props, plugin.model.Parameters, t);
                        plugin.needRenderAll = true;
                        plugin.RerenderAll(option);
                    });
                    scenes.ForEach(scene =>
                    {
                        scene.needRenderAll = true;
                        scene.RerenderAll(option);
                    });
                    // The popups depend on the selected language, so they are checked again.
                    CheckIfPopupSignAd();
                    break;
            }


        }

        /// <summary>
        /// Has no effect before the first scene canvas exists.
        /// </summary>
        private void OnLongPress(bool enable = true)
        {
            if (sceneCanvas != null)
            {
                sceneCanvas.isQuickAutoplay = enable;
            }
        }

        private void OnExit()
        {
            Exit?.Invoke();
        }

        /// <summary>
        /// Always closes the ad plugin first. On the home scene or a "main" layout scene, it then
        /// shows or hides the sign-in popup, opens the ad when allowed and opens the language
        /// plugin when no language has been selected.
        /// </summary>
        private void CheckIfPopupSignAd()
        {
            if (currentGeScene == null) { return; }
            currentGeScene.model.RunPluginJob.Invoke("advertisement", new JObject
                {
                    { "action", "close" }
                });
            if (!string.Equals(_homeSceneUuid, currentGeScene.GetId()) && !"main".Equals((string)currentGeScene.model.data["layout"])) return; // 非主場景不顯示窗口
            var language = (string)Db.Get("sys.env.selectLanguage.1", false);

            PopupSigninSignup.Singleton.SetGeScene(currentGeScene);
            PopupSigninSignup.Singleton.Display(IfPopupSigninSignup(), language);
            if (IfPopupAdvertisement())
            {
                currentGeScene.model.RunPluginJob.Invoke("advertisement", new JObject
                    {
                        { "action", "open" },
                        { "params", new JObject() }
                    });
            }
            if (string.IsNullOrEmpty(language))
                currentGeScene.model.RunPluginJob.Invoke("language", new JObject
                    {
                        { "action", "open" },
                        { "params", new JObject() }
                    });

        }

        /// <summary>
        /// Every condition must hold: a language is selected, the network is reachable, no user is
        /// stored, a platform is set, and the store lists the language for sign-in on this
        /// platform.
        /// </summary>
        private bool IfPopupSigninSignup()
        {
            var selectLanguage = (string)Db.Get("sys.env.selectLanguage.1", false);
            if (string.IsNullOrEmpty(selectLanguage)) return false;
            if (Application.internetReachability == NetworkReachability.NotReachable) return false; // 沒網
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("user"))) return false; // logined 
            if (string.IsNullOrEmpty(platform)) return false;
            // The store config is there only if the fetch was started in Init (a missing one reads
            // as no languages); lookups on platform-specific keys depend on the fetched content.
            var supportLanguages = JSON.JArrayGet(storeConfig.GetValueOrDefault(storeId), $"sign.{platform}.supportLanguages");
            if (!supportLanguages.Any(t => t.Value<string>() == selectLanguage)) return false;
            return true;
        }
        /// <summary>
        /// Same as the sign-in check without the stored-user test; the languages come from
        /// advertisement.&lt;platform&gt;.supportLanguages.
        /// </summary>
        private bool IfPopupAdvertisement()
        {
            var selectLanguage = (string)Db.Get("sys.env.selectLanguage.1", false);
            if (string.IsNullOrEmpty(selectLanguage)) return false;
            if (Application.internetReachability == NetworkReachability.NotReachable) return false; // 沒網
            if (string.IsNullOrEmpty(platform)) return false;
            var supportLanguages = JSON.JArrayGet(JSON.JObjectGet(storeConfig.GetValueOrDefault(storeId), $"advertisement.{platform}"), $"supportLanguages");
            if (!supportLanguages.Any(t => t.Value<string>() == selectLanguage)) return false;
            return true;
        }

        /// <summary>
        /// Escape toggles the menu plugin through the current canvas: it closes the menu when it is
        /// open and opens it otherwise.
        /// </summary>
        public void OnkeypressEscape()
        {
            // tigger menu
            if (sceneCanvas == null) { return; }
            var plugin = FindPluginByUuid("menu");
            string action = plugin == null ? "open" : "close";
            sceneCanvas.model.RunPluginJob.Invoke("menu", new JObject
                        {
                            { "action", action },
                            { "params", new JObject() }
                        });
        }
    }
}
