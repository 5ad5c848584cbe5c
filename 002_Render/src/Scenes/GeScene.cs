/*
 * Drives one story scene from a JSON model and config. It builds the scene's canvas view, runs the
 * model's job lists in lifecycle order, creates the element game objects with their effects, and
 * hands control to the next scene. SetAndStart leads through Init into the async Lifecycle chain:
 * beforeCreate, created, props and watch setup, beforeMount, createdBind. An outside caller then
 * drives Update, which tries Mounted until it succeeds and runs the update jobs after that. Every
 * job list passes through RunJobsAsync, which routes any 'scene' jobs to NextScene; there the move
 * either waits in _nextParams for OnClick or is scheduled through model.Next, and the shared
 * stopAllEvents flag set at that point cuts short the remaining stages and clicks. Teardown is
 * Destroy for the beforeDestroy and destroyed jobs, plus ExitTransition or RecycleOrClear for the
 * view and elements.
 */
using DG.Tweening;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Render;
using Render.Components;
using Render.Components.GameObjects;
using Render.Models;
using Render.Scenes;
using Render.Scenes.Helpers;
using Render.Scenes.Jobs;
using Render.Utils;
using Render.View.ViewObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace Render.Scenes
{
    /// <summary>
    /// 剧情场景主类
    /// </summary>
    public class GeScene
    {
        protected int animationCount
        {
            get => animations.Count;
        }
        /// <summary>
        /// Animations prepared per element during BeforeMount. RunElementEffects plays them after
        /// the entry transition, and StopAllAnimations or RecycleOrClear completes them. OnClick
        /// treats the scene as still animating while any entry is not completed.
        /// </summary>
        protected List<Animation> animations = new List<Animation>();
        /// <summary>
        /// Container taken from the scene view object and parented to its canvas in Init. The
        /// CanvasGroup on it is what scene-level fades change, and the entry code hides it for an
        /// undelayed fade-in.
        /// </summary>
        protected GameObject rootGameObject;
        /// <summary>
        /// Child of rootGameObject that holds every non-audio element. Shake and zoom effects move
        /// or scale it, so all element content moves together.
        /// </summary>
        public GameObject subGameObject;
        /// <summary>
        /// Per-run settings read in Init (width, height, sounds, stopAllPlugin, isLoadByRecord,
        /// exitTransitionSceneUuid) and again by the flash effect for its size.
        /// </summary>
        protected JObject config;
        public AbstractBaseScene model;
        public string uuid;
        /// <summary>
        /// Set when the createdBind jobs finish at the end of Lifecycle. Mounted returns early
        /// until then, so Update calls made before that point do nothing.
        /// </summary>
        public bool isCreatedBind = false;
        /// <summary>
        /// Stays false until the mounted jobs have finished. While it is false, Update only tries
        /// Mounted; once it is true, Update runs the update jobs.
        /// </summary>
        protected bool isMounted = false;
        /// <summary>
        /// Set once BeforeMount has built the elements. From then on Update applies quick autoplay,
        /// even before the scene is mounted.
        /// </summary>
        protected bool isCreated = false;
        public IElementCollection Elements { get; protected set; }
        /// <summary>
        /// Variables against which routing targets, delays, user_if conditions and animation
        /// variables are resolved. Init replaces it with a fresh object before SetProps hands it to
        /// GeSceneHelper.SetProps.
        /// </summary>
        public JObject props = new JObject();
        /// <summary>
        /// Object returned by GeSceneHelper.SetProps. Title and content text in BeforeMount is
        /// stringlized against this object, not against props.
        /// </summary>
        public JObject propsT = new JObject();
        /// <summary>
        /// Deep clone of the model's elements, taken in Init. InitElement rewrites this copy, while
        /// model.Elements keeps the source entries that RenderAllForTranslate starts from.
        /// </summary>
        public JArray modelElements;
        /// <summary>
        /// Maps a formatted data path to the jobs that read it. SetWatch fills it, and WatchHandler
        /// reruns the jobs listed under a path.
        /// </summary>
        protected JObject watch = new JObject();
        protected string _type = "scene";
        public string SceneType { get => _type; }
        /// <summary>
        /// Name of the current stage. The scene-job routers compare it with 'mounted' to tell a
        /// scene still being prepared from a live one.
        /// </summary>
        public string _lifecycle = "";
        public string CurrentLifecycle { get => _lifecycle; }
        private bool isCaptured = false;
        protected Boolean skipDbJob = false;
        /// <summary>
        /// Reads through to sceneConfig, which Init creates. Mounted sets the flag back to false.
        /// </summary>
        public bool SkipDBJob { get => sceneConfig.SkipDBJob; }
        /// <summary>
        /// Set to true once the scene commits to leaving. Lifecycle stops between stages, Mounted
        /// returns early, and OnClick and quick autoplay stop advancing.
        /// </summary>
        public bool stopAllEvents = false;
        /// <summary>
        /// RerenderAll acts only while this is true and clears it after one pass.
        /// </summary>
        public bool needRenderAll = false;
        protected bool isLoadByRecord = false;
        /// <summary>
        /// Config sounds of type 'music', collected in Init and added as game objects in
        /// BeforeMount.
        /// </summary>
        protected JArray externalSounds = new JArray();
        /// <summary>
        /// Read from config in Init and empty when absent. It is passed to BeforeBeforeMount and
        /// OnMounted, and, while the scene is not yet mounted, into the next scene's payload.
        /// </summary>
        public string exitTransitionSceneUuid;
        public bool stopAllPlugin = false;
        /// <summary>
        /// The sceneTransition jobs of the model's beforeDestroy list. ExitTransition runs these,
        /// while BeforeDestroy runs only the others. It stays null until Init runs.
        /// </summary>
        private JArray exitTransitionJobs;
        /// <summary>
        /// Created from config in Init. SkipDBJob reads through to it, and Mounted clears its flag.
        /// </summary>
        protected GeSceneConfig sceneConfig = default;
        public GeSceneViewObject _sceneViewObj = null;
        /// <summary>
        /// Parameters of a pending click-triggered move. NextScene stores them, and OnClick or
        /// quick autoplay in Update consumes them; null means no move is ready yet.
        /// </summary>
        protected JObject _nextParams = null;
        /// <summary>
        /// When true, Update completes all animations and advances as soon as a move is pending.
        /// BeforeMount also skips hiding the root for a fade-in entry.
        /// </summary>
        public bool isQuickAutoplay = false;
        public Action<Action<Action>> OnSnapshot = null;

        /// <summary>
        /// Only stores the model and config. Nothing is built until SetAndStart runs Init, and
        /// Elements, sceneConfig and the view stay unset before that.
        /// </summary>
        public GeScene(AbstractBaseScene sceneModel, JObject sceneConfig = null)
        {
            model = sceneModel;
            config = sceneConfig;
            LogLog.Debug($"{model.Uuid} ctor");
            isDestroyed = false;
        }

        /// <summary>
        /// Null arguments keep the values from the constructor or an earlier call, so the same
        /// instance can be started again. Init resets the per-run fields before building the view
        /// anew.
        /// </summary>
        public void SetAndStart(AbstractBaseScene sceneModel = null, JObject sceneConfig = null)
        {
            model = sceneModel ?? model;
            config = sceneConfig ?? config;
            BeforeInit();
        }

        public string GetId()
        {
            return uuid;
        }

        public GameObject GetRootGameObject()
        {
            return rootGameObject;
        }

        /// <summary>
        /// Unity writes the PNG to persistentDataPath after the frame has rendered, not during this
        /// call.
        /// </summary>
        public void CaptureScreenshot(string filename = "screenshot")
        {
            string filePath = Path.Combine(Application.persistentDataPath, filename);
            LogLog.Debug($"{uuid} CaptureScreenshot: {filePath}");
            ScreenCapture.CaptureScreenshot(filePath);
        }

        /// <summary>
        /// Returns the saved screenshot as a base64 PNG thumbnail. The 1×1 placeholder texture is
        /// resized by LoadImage to the file's own dimensions.
        /// </summary>
        public string GetCaptureScreenshot(string filename = "screenshot")
        {
            var imageBytes = System.IO.File.ReadAllBytes(Path.Combine(Application.persistentDataPath, filename));
            Texture2D texture = new Texture2D(1, 1);
            texture.LoadImage(imageBytes);
            // The thumbnail is one fifth of the current screen size. It is read back from the
            // saved file, so an earlier capture must have finished writing. Both textures are
            // freed once encoded.
            Texture2D thumbnail = ScaleTexture(texture, Screen.width / 5, Screen.height / 5);
            string base64 = ImgToBase64String(thumbnail.EncodeToPNG());
            UnityEngine.Object.Destroy(texture);
            UnityEngine.Object.Destroy(thumbnail);
            return base64;
        }

        /// <summary>
        /// Resamples by bilinear lookup in normalised coordinates. incX reduces to 1/targetWidth,
        /// so for a 384-wide target, pixel index 400 gives column 16, row 1 and u = 16/384 ≈ 0.042.
        /// Only mip level 0 is written, and Apply then rebuilds the other levels from it.
        /// </summary>
        Texture2D ScaleTexture(Texture2D source, int targetWidth, int targetHeight)
        {
            Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, true);

            UnityEngine.Color[] rpixels = result.GetPixels(0);
            float incX = (1.0f / source.width) * ((float)source.width / targetWidth);
            float incY = (1.0f / source.height) * ((float)source.height / targetHeight);

            for (int px = 0; px < rpixels.Length; px++)
            {
                rpixels[px] = source.GetPixelBilinear(incX * ((float)px % targetWidth), incY * (Mathf.Floor(px / targetWidth)));
            }

            result.SetPixels(rpixels, 0);
            result.Apply();
            return result;
        }

        /// <summary>
        /// Returns null instead of throwing when encoding fails, so callers must check the result.
        /// </summary>
        public string ImgToBase64String(byte[] bytes)
        {
            try
            {
                return Convert.ToBase64String(bytes);
            }
            catch (Exception e)
            {
                LogLog.Error("ImgToBase64String fail:" + e.Message);
                return null;
            }
        }

        public string GetGeType()
        {
            return _type;
        }

        /// <summary>
        /// Virtual hook run by SetAndStart. An override has to reach Init itself, or the scene
        /// never builds.
        /// </summary>
        protected virtual void BeforeInit()
        {
            LogLog.Debug($"{model.Uuid} Preload");
            Init();
        }

        /// <summary>
        /// Resets every per-run field, takes a GeSceneViewObject from the view manager, sizes the
        /// canvas to the design resolution, and starts Lifecycle without awaiting it. Width and
        /// height arrive in config as strings; a missing or non-numeric value parses to 0.
        /// </summary>
        protected void Init()
        {
            LogLog.Debug($"{model.Uuid} Init, _type={_type}");
            Int32.TryParse((string)config.GetValue("width"), out var w);
            Int32.TryParse((string)config.GetValue("height"), out var h);
            // The aspect ratios are compared: a scene wider than the screen, such as 16:9 on 4:3,
            // matches width, and an equal or narrower one matches height.
            var matchWidthOrHeight = (float)w / h > (float)Screen.width / Screen.height ? 0 : 1;

            uuid = model.Uuid;
            modelElements = (JArray)model.Elements.DeepClone();
            Elements = new ElementCollection();
            isMounted = false;
            props = new JObject();
            isCaptured = false;
            stopAllEvents = false;
            stopAllPlugin = config.ContainsKey("stopAllPlugin") && (bool)config["stopAllPlugin"];
            needRenderAll = false;
            isLoadByRecord = JSON.BoolGet(config, "isLoadByRecord");
            sceneConfig = new GeSceneConfig(config);
            externalSounds = new JArray();
            isQuickAutoplay = false;
            _nextParams = null;
            exitTransitionSceneUuid = config.ContainsKey("exitTransitionSceneUuid") ? (String)config.GetValue("exitTransitionSceneUuid") : "";
            // Only entries of type 'music' are kept here; other sound types in config are ignored
            // by this loop.
            foreach (JObject sound in JSON.JArrayGet(this.config, "sounds"))
            {
                string soundType = (string)sound.GetValue("type");
                if ("music".Equals(soundType))
                {
                    this.externalSounds.Add(sound);
                }
            }
            // The view object is always reset before use. RecycleOrClear hands it back to the same
            // manager when the scene is cleared.
            _sceneViewObj = Render.View.ViewObjectManager.Get<GeSceneViewObject>();
            _sceneViewObj.ResetView();
            _sceneViewObj.SetTitle(uuid);

            rootGameObject = _sceneViewObj.GetContainer();
            rootGameObject.transform.SetParent(_sceneViewObj.GetParentCanvas().transform);
            rootGameObject.transform.localScale = Vector3.one;

            subGameObject = _sceneViewObj.GetSubGo();

            Button evtRoot = _sceneViewObj.GetUIButton();
            Image bg = _sceneViewObj.GetUIImage();

            // Clicks on the full-scene button go to OnClick with the name of the currently
            // selected object. The name is null when there is no EventSystem or no selection.
            evtRoot.onClick.AddListener(delegate ()
            {
                LogLog.Debug($"{uuid} root onClick");
                OnClick(UnityEngine.EventSystems.EventSystem.current?.currentSelectedGameObject?.name);
            });
            evtRoot.navigation = new Navigation() { mode = Navigation.Mode.None };// avoid triggering onClick twice when push 'Enter'

            bg.rectTransform.sizeDelta = new Vector2(w, h);
            //! 背景透明度不要调为0%, 否则不能截图
            bg.color = new Color32(255, 255, 255, 1);
            var canvas = _sceneViewObj.GetParentCanvas();
            var canvasScaler = _sceneViewObj.GetParentCanvasScaler();
            // The canvas is forced to screen-space overlay at the screen's pixel size, then scaled
            // from the w × h design resolution. For example, 1920×1080 on a 1280×720 screen has
            // equal aspect ratios, matches height, and scales everything by 720/1080 = 2/3.
            canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            canvas.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
            canvas.pixelPerfect = true;

            // Parenting with worldPositionStays false keeps the child's local layout, so elements
            // sit in design coordinates under the root.
            subGameObject.transform.SetParent(rootGameObject.transform, false);
            subGameObject.transform.localScale = Vector3.one;

            canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            canvasScaler.referenceResolution = new Vector2(w, h);
            canvasScaler.matchWidthOrHeight = matchWidthOrHeight;

            _sceneViewObj.SetVisible(true);

            exitTransitionJobs = new JArray();
            // Exit transitions are split off now so that ExitTransition can run them later. Every
            // beforeDestroy job must carry a 'type', because Equals is called on it.
            for (int i = 0; i < model.BeforeDestroy.Count; i++)
            {
                if (((string)model.BeforeDestroy[i]["type"]).Equals("sceneTransition"))
                {
                    exitTransitionJobs.Add(model.BeforeDestroy[i]);
                }
            }
            _sceneViewObj.SetSortingOrder(exitTransitionJobs.Count > 0 ? 10 : 0);
            // The background stops catching raycasts only for the scene whose id is
            // 'advertisement'.
            _sceneViewObj.GetUIImage().raycastTarget = !string.Equals(GetId(), "advertisement");
            // Clears the snapshot for a new story scene. BeforeMount later sets it to the scene's
            // background url or its first image url.
            if ("scene".Equals(_type))
            {
                Db.SetCurrentSnapshot("");
            }
            // Plugin scenes start their lifecycle 10 ms later, on the main thread, unless destroyed by then.
            if (_type.Equals("plugin"))
            {
                DelayExecute(10, () =>
                {
                    if (!isDestroyed)
                    {
                        Lifecycle();
                    }
                });
            }
            else
            {
                Lifecycle();
            }
        }

        private void RunStateMachineLifecycle()
        {
            Render.Scenes.Lifecycle.SceneStateMachine sceneStateMachine = new Render.Scenes.Lifecycle.SceneStateMachine();
            sceneStateMachine.NextState(new Render.Scenes.Lifecycle.States.BeforeCreateState());
            if (stopAllEvents)
            {
                return;
            }
            while (sceneStateMachine.MoveNext())
            {
                sceneStateMachine.Invoke(this);
                if (stopAllEvents)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the creation stages in a fixed order and checks stopAllEvents after each awaited
        /// stage, so a job that moves on to another scene ends the chain. Props are set after the
        /// created jobs and element translation, and the watch table is built before beforeMount,
        /// so beforeMount jobs and elements see the props built from the model. Exceptions thrown
        /// inside jobs are caught in RunJobsAsync.
        /// </summary>
        private async Task Lifecycle()
        {
            await BeforeCreate();
            if (stopAllEvents)
            {
                return;
            }

            await Created();
            InitElement();
            if (stopAllEvents)
            {
                return;
            }
            JArray tConfig = JSON.JArrayGet(model.Job, "t");
            SetProps(model.Props, model.Parameters, tConfig);

            SetWatch();
            await BeforeMount();
            if (stopAllEvents)
            {
                return;
            }
            // The createdBind jobs run last. Only after they finish does Update let Mounted
            // proceed.
            await CreatedBind();
        }

        /// <summary>
        /// BeforeCreateAction receives stopAllEvents as it stands after the beforeCreate jobs, so a
        /// listener can tell whether those jobs have already left the scene.
        /// </summary>
        private async Task BeforeCreate()
        {
            LogLog.Debug($"{uuid} BeforeCreate");
            _lifecycle = "beforeCreate";
            await RunJobsAsync(model.BeforeCreate);
            BeforeCreateAction?.Invoke(stopAllEvents);
        }

        private async Task Created()
        {
            LogLog.Debug($"{uuid} Created");
            _lifecycle = "created";
            await RunJobsAsync(model.Created);
        }

        /// <summary>
        /// When a language is set, passes each cloned element through
        /// GeSceneHelper.TranslateElement and stores the returned object in its slot. With no
        /// language, the clones stay as they were copied.
        /// </summary>
        private void InitElement()
        {
            var lan = Db.GetLanguage();
            if (string.IsNullOrEmpty(lan))
            {
                return;
            }
            for (int j = 0; j < modelElements.Count; j++)
            {
                modelElements[j] = GeSceneHelper.TranslateElement((JObject)modelElements[j]);
            }
        }

        private async Task CreatedBind()
        {
            await RunJobsAsync(model.CreatedBind);
            isCreatedBind = true;
        }

        /// <summary>
        /// Builds the watch table from the watch jobs and the mounted jobs together. Each job is
        /// scanned for ${...} references in the fields its type defines, then filed under every
        /// path it reads. For example, a text payload 'HP ${player.hp}' yields 'player.hp', which
        /// Db.FormatPath turns into the key, and the job is appended to that key's list.
        /// </summary>
        public void SetWatch()
        {
            JArray watchJobs = model.Watch ?? new JArray();
            JArray mountedJobs = model.Mounted ?? new JArray();
            JArray allJobs = new JArray();
            for (int i = 0; i < watchJobs.Count; i++)
            {
                allJobs.Add(watchJobs[i]);
            }
            for (int j = 0; j < mountedJobs.Count; j++)
            {
                allJobs.Add(mountedJobs[j]);
            }
            // Takes a run that starts with a letter, continues with word characters, dots, slashes
            // or brackets, and is directly followed by '}'. In '${a.b[0]}' it matches 'a.b[0]'; in
            // '${a}-${b}' it matches 'a' and 'b'. Text with no closing brace yields nothing.
            var varReg = new Regex(@"(?!\${)[a-zA-Z][\w./[\]]*(?=\})");
            foreach (JObject item in allJobs)
            {
                var watchPaths = new JArray();
                string type = item.GetValue("type")?.ToString();
                switch (type)
                {
                    // Plugin jobs contribute paths from every string value in their params.
                    case "plugin":
                        {
                            var parameters = JSON.JObjectGet(item, "params");
                            foreach (KeyValuePair<string, JToken> kv in parameters)
                            {
                                JToken value = kv.Value;
                                if (value.Type.Equals(JTokenType.String) && varReg.IsMatch((string)value))
                                {
                                    var matches = varReg.Matches((string)value);
                                    var matchedPaths = matches.Cast<Match>().Select(m => m.Value).ToArray();

                                    foreach (string match in matchedPaths)
                                        watchPaths.Add(match);
                                }
                            }
                        }
                        break;
                    // 'if' jobs contribute the paths in the a.from and b.from sides of each
                    // condition, across every branch.
                    case "if":
                        {

                            var ifs = JSON.JArrayGet(item, "ifs");
                            foreach (JToken ifBranch in ifs)
                            {
                                foreach (JObject finalCond in JSON.JArrayGet((JObject)ifBranch, "conds"))
                                {
                                    string aFrom = JSON.Get(finalCond, "a.from")?.ToString() ?? "";
                                    string bFrom = JSON.Get(finalCond, "b.from")?.ToString() ?? "";
                                    var matchHasAFrom = varReg.Matches(aFrom);
                                    string[] matchesAFromArray = matchHasAFrom.Cast<Match>().Select(m => m.Value).ToArray();
                                    var matchHasBFrom = varReg.Matches(bFrom);
                                    string[] matchesBFromArray = matchHasBFrom.Cast<Match>().Select(m => m.Value).ToArray();
                                    foreach (string match in matchesAFromArray)
                                        watchPaths.Add(match);
                                    foreach (string match in matchesBFromArray)
                                        watchPaths.Add(match);
                                }
                            }
                        }
                        break;
                    // Element jobs are scanned in url and text, in string style values, and in
                    // string tween props of each effect.
                    case "element":
                        {
                            var payload = JSON.JObjectGet(item, "payload");
                            foreach (KeyValuePair<string, JToken> kv in payload)
                            {
                                string key = kv.Key;
                                JToken value = kv.Value;

                                switch (key)
                                {
                                    case "url":
                                    case "text":
                                        {
                                            string url = (string)value;
                                            if (string.IsNullOrEmpty(url))
                                            {
                                                break;
                                            }
                                            var matches = varReg.Matches(url);
                                            // 提取匹配结果
                                            var matchedPaths = matches.Cast<Match>().Select(m => m.Value).ToArray();

                                            foreach (string match in matchedPaths)
                                                watchPaths.Add(match);

                                        }
                                        break;
                                    case "style":
                                        {
                                            var style = (JObject)value;
                                            foreach (KeyValuePair<string, JToken> sv in style)
                                            {
                                                JToken styleValue = sv.Value;
                                                JTokenType styleType = styleValue.Type;
                                                if (styleType.Equals(JTokenType.String) && varReg.IsMatch((string)styleValue))
                                                {
                                                    var matches = varReg.Matches((string)styleValue);
                                                    // 提取匹配结果
                                                    var matchedPaths = matches.Cast<Match>().Select(m => m.Value).ToArray();

                                                    foreach (string match in matchedPaths)
                                                        watchPaths.Add(match);
                                                }
                                            }
                                        }
                                        break;
                                    case "effects":
                                        {
                                            var effectJArray = (JArray)value;
                                            foreach (JToken effect in effectJArray)
                                            {
                                                var effectJObject = (JObject)effect;
                                                var tweenConfigProps = JSON.JObjectGet(effectJObject, "tweenConfig.props");
                                                foreach (KeyValuePair<string, JToken> kv3 in tweenConfigProps)
                                                {
                                                    JToken propValue = kv3.Value;
                                                    JTokenType propValueType = propValue.Type;
                                                    if (propValueType.Equals(JTokenType.String) && varReg.IsMatch((string)propValue))
                                                    {
                                                        var matches = varReg.Matches((string)propValue);
                                                        // 提取匹配结果
                                                        var matchedPaths = matches.Cast<Match>().Select(m => m.Value).ToArray();

                                                        foreach (string match in matchedPaths)
                                                            watchPaths.Add(match);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    // These job types register no watch paths.
                    case "bind":
                    case "db":
                    case "sys":
                    case "sceneTransition":
                        break;
                }

                foreach (var watchPath in watchPaths)
                {
                    var pathKey = Db.FormatPath((string)watchPath);

                    JArray pathJobs = JSON.JArrayGet(watch[pathKey], "");

                    JObject existingJob = null;
                    for (int i = 0; i < pathJobs.Count; i++)
                    {
                        JObject pathJob = (JObject)pathJobs[i];
                        // A job is listed once per path, matched by _cid, even when it reads the
                        // same path several times.
                        if (string.Equals((string)pathJob["_cid"], (string)JSON.Get(item, "_cid")))
                        {
                            existingJob = pathJob;
                            break;
                        }
                    }

                    if (existingJob == null)
                        pathJobs.Add(item);
                    watch[pathKey] = pathJobs;
                }
            }
        }

        /// <summary>
        /// Reruns the jobs registered under the job's 'to' path. Nothing happens for a null job, an
        /// empty 'to' or an unwatched path. The jobs are started without being awaited, and any
        /// 'scene' jobs among them can still move to another scene through RunJobsAsync.
        /// </summary>
        public void WatchHandler(JObject job)
        {
            if (job == null)
            {
                return;
            }
            string to = job.GetValue("to")?.ToString() ?? "";
            if (string.IsNullOrEmpty(to))
                return;
            var jobs = JSON.JArrayGet(watch, $"['{to}']");
            if (jobs.Count <= 0)
            {
                return;
            }
            RunJobsAsync(jobs);
        }

        /// <summary>
        /// Builds the visible scene. It runs the non-transition beforeMount jobs, starts scene
        /// effects, adds music and elements, and records the snapshot and game log. It then waits
        /// for the entry transition before playing element animations, so the transition starts
        /// only after every element exists.
        /// </summary>
        public async Task BeforeMount()
        {
            LogLog.Debug($"{uuid} BeforeMount");
            _lifecycle = "beforeMount";
            BeforeBeforeMount?.Invoke(new JObject()
                {
                    { "exitTransitionSceneUuid", exitTransitionSceneUuid }
                });
            JArray beforeMountJobs = new JArray();
            for (int i = 0; i < model.BeforeMount.Count; i++)
            {
                if (((string)model.BeforeMount[i]["type"]).Equals("sceneTransition"))
                    continue;
                beforeMountJobs.Add(model.BeforeMount[i]);

            }
            await RunJobsAsync(beforeMountJobs);
            // Scene-level effects are started without waiting, so they run alongside the element
            // creation below.
            RunEffects(model.Effects);
            foreach (JToken sound in externalSounds)
            {
                this.AddGameObject((JObject)sound);
            }
            // Only fade-in effects with no positive delay hide the root here. Delayed ones and
            // quick autoplay leave alpha unchanged, and the root must carry a CanvasGroup.
            if (!isQuickAutoplay)
            {
                // 设置场景入口转场的初始状态
                foreach (JObject job in model.BeforeMount)
                {
                    string jobType = (string)job.GetValue("type");
                    JArray transitionEffects = JSON.JArrayGet(job, "effects");
                    if ("sceneTransition".Equals(jobType) && transitionEffects != null)
                    {
                        foreach (JObject effect in transitionEffects)
                        {
                            string effectFor = (string)effect.GetValue("for");
                            int delay = JSON.IntGet(effect, "tweenConfig.delay");
                            if ("fadeIn".Equals(effectFor) && delay <= 0)
                            {
                                this.rootGameObject.GetComponent<CanvasGroup>().alpha = 0f;
                            }
                        }
                    }
                }
            }

            string scriptTitle = "";
            string scriptContent = "";
            string scriptBgUrl = null;
            string scriptImgUrl = "";
            // Each element is created from its own clone, so the stored modelElements entries are
            // not altered by creation.
            foreach (var element in modelElements)
            {
                // element : {"type" :"bg", "for" : "bg","url" : "dec01.png", "x" : "0", "y" : "0","actions" : [ ]}
                JObject elementObj = (JObject)element.DeepClone();
                string elementName = (string)elementObj["for"];
                JArray effects = (JArray)elementObj["effects"] ?? new JArray();
                string elementGeType = (string)elementObj.GetValue("type");
                var el = AddGameObject(elementObj);

                // Text shaped like '/name(...)' is passed to Stringlize as it is; any other text
                // gets a '$' prefix first, so 'greeting' is stringlized as '$greeting' against
                // propsT. Both title and content need non-null text, since Regex.IsMatch rejects
                // null input.
                if ("title".Equals(elementName) || "content".Equals(elementName))
                {
                    var text = (string)element["text"];
                    text = Regex.IsMatch(text, @"^/([a-zA-Z]+)\((.*)\)") ?
                        TypeString.Stringlize(text, propsT, new JObject() { ["needTranslate"] = true }) :
                        TypeString.Stringlize("$" + text, propsT, new JObject() { ["needTranslate"] = true });

                    if ("title".Equals(elementName))
                    {
                        scriptTitle = text;
                    }
                    else if ("content".Equals(elementName))
                    {
                        scriptContent = text;
                    }
                }

                // The last bg element's url wins, while for images only the first non-empty url is
                // kept. The snapshot uses the background url whenever a bg element supplied one,
                // and falls back to the image url otherwise.
                if ("bg".Equals(elementGeType))
                {
                    scriptBgUrl = (string)elementObj.GetValue("url");
                }

                if ("img".Equals(elementGeType))
                {
                    if (string.IsNullOrEmpty(scriptImgUrl))
                    {
                        scriptImgUrl = (string)elementObj.GetValue("url");
                    }
                }

                // Effects are only prepared here. RunElementEffects plays them after the entry
                // transition.
                if (el != null && effects.Count > 0)
                {
                    PrepareElementEffects(el, effects);
                }
            }

            if ("scene".Equals(_type))
            {
                Db.SetCurrentSnapshot((scriptBgUrl ?? scriptImgUrl));
            }

            // A scene restored from a record writes no log entry. So does one with neither title
            // nor content.
            if (!isLoadByRecord)
            {
                if (!(string.IsNullOrEmpty(scriptTitle) && string.IsNullOrEmpty(scriptContent)))
                {
                    Db.GetDao("sys", "game_log").InsertOne(new JObject()
                    {
                        { "uuid", uuid },
                        { "name", model.Name },
                        { "title", scriptTitle },
                        { "content", scriptContent }
                    });
                }
            }
            isCreated = true;

            await EnterTransition();

            RunElementEffects();
        }

        /// <summary>
        /// Runs only the sceneTransition jobs of beforeMount; ExitTransition does the same for the
        /// beforeDestroy list.
        /// </summary>
        private async Task EnterTransition()
        {
            var jobs = new JArray();
            for (int j = 0; j < model.BeforeMount.Count; j++)
            {
                if (((string)model.BeforeMount[j]["type"]).Equals("sceneTransition"))
                {
                    jobs.Add(model.BeforeMount[j]);
                }
            }
            if (jobs.Count <= 0)
            {
                return;
            }
            await RunJobsAsync(jobs);
        }

        /// <summary>
        /// Update calls this while isMounted is false. It returns early while createdBind has not
        /// finished or the scene is leaving, and sets isMounted only after the mounted jobs
        /// complete.
        /// </summary>
        private async Task Mounted()
        {
            if (stopAllEvents)
            {
                return;
            }
            if (!isCreatedBind)
            {
                return;
            }
            _lifecycle = "mounted";
            await RunJobsAsync(model.Mounted);
            isMounted = true;
            // From here on SkipDBJob reads false, whatever the config set.
            sceneConfig.SkipDBJob = false;
            OnMounted?.Invoke(new JObject()
                {
                    { "exitTransitionSceneUuid", exitTransitionSceneUuid }
                });
        }

        /// <summary>
        /// These hooks default to empty delegates, so the lifecycle can invoke them without any
        /// listener. BeforeCreateAction gets stopAllEvents; the other two get an object holding
        /// exitTransitionSceneUuid.
        /// </summary>
        public Action<bool> BeforeCreateAction = delegate (bool stopAllEvents)
        {
        };
        public Action<JObject> BeforeBeforeMount = delegate (JObject option)
        {
        };
        public Action<JObject> OnMounted = delegate (JObject option)
        {
        };

        private async Task BeforeUpdate()
        {
            await RunJobsAsync(model.BeforeUpdate);
        }

        /// <summary>
        /// Called from outside on each tick. Until the scene is mounted it only tries Mounted;
        /// after that, each call runs the beforeUpdate jobs, updates animation elements and runs
        /// the updated jobs. Under quick autoplay it first completes all animations and, if a click
        /// move is pending and the scene is not leaving, advances as if the root had been clicked.
        /// </summary>
        public async Task Update()
        {
            if (isCreated)
            {
                if (isQuickAutoplay)
                {
                    StopAllAnimations();
                    if (_nextParams != null && !stopAllEvents)
                    {
                        OnClick(null);
                        isQuickAutoplay = false;
                    }
                }
            }
            if (!isMounted)
            {
                await Mounted();
                return;
            }
            if (isMounted)
            {
                await BeforeUpdate();
                foreach (var item in Elements)
                {
                    if ("animation".Equals(item.GetGeType()))
                    {
                        ((GeAnimation)item).Update();
                    }
                }
                await Updated();
            }
        }

        public void OnPostRender()
        {
            if ("scene".Equals(_type))
            {
                _ = isCaptured;
            }
        }

        private async Task Updated()
        {
            await RunJobsAsync(model.Updated);
        }


        /// <summary>
        /// Runs the beforeDestroy jobs except the sceneTransition ones, which belong to
        /// ExitTransition.
        /// </summary>
        private async Task BeforeDestroy()
        {
            LogLog.Debug($"{uuid} BeforeDestroy");
            this._lifecycle = "beforeDestroy";
            JArray beforeDestroyJobs = new JArray();
            for (int i = 0; i < this.model.BeforeDestroy.Count; i++)
            {
                if (!((string)this.model.BeforeDestroy[i]["type"]).Equals("sceneTransition"))
                {
                    beforeDestroyJobs.Add(this.model.BeforeDestroy[i]);
                }
            }
            await this.RunJobsAsync(beforeDestroyJobs);
        }

        /// <summary>
        /// With exit transition jobs, only those jobs run and the view is not recycled here. With
        /// none, the scene is recycled at once. The callback runs in both cases afterwards.
        /// </summary>
        public async Task ExitTransition(Action callback = null)
        {
            if (exitTransitionJobs.Count > 0)
            {
                await RunJobsAsync(exitTransitionJobs);
            }
            else
            {
                RecycleOrClear();
            }
            callback?.Invoke();
        }

        /// <summary>
        /// Runs the beforeDestroy and destroyed job lists in that order. It does not recycle the
        /// view or elements; RecycleOrClear does that.
        /// </summary>
        public async Task Destroy(Action callback = null)
        {
            await BeforeDestroy();
            LogLog.Debug($"{uuid} Destroy");
            this._lifecycle = "destroy";
            await Destroyed();
            callback?.Invoke();
        }

        private async Task Destroyed()
        {
            LogLog.Debug($"{uuid} Destroyed");
            _lifecycle = "destroyed";
            await RunJobsAsync(model.Destroyed);
        }

        /// <summary>
        /// Set once RecycleOrClear has run. It guards against repeated recycling, blocks
        /// RerenderAll, and stops the delayed plugin start.
        /// </summary>
        bool isDestroyed = false;
        /// <summary>
        /// Completes animations before destroying elements, then returns the view object to the
        /// manager. Later calls do nothing.
        /// </summary>
        public void RecycleOrClear()
        {
            if (isDestroyed)
            {
                return;
            }
            foreach (var animation in animations)
            {
                animation.CompleteAnim();
            }
            foreach (var item in Elements)
            {
                item.Destroy();
            }
            Render.View.ViewObjectManager.Recycle<GeSceneViewObject>(_sceneViewObj);
            isDestroyed = true;
        }

        /// <summary>
        /// Creates an element through GeSceneHelper and returns it, or null when isActive is false
        /// or creation fails. Objects whose type contains 'music', 'sound' or 'voice' are returned
        /// but neither parented under subGameObject nor added to Elements, so RecycleOrClear and
        /// Update do not reach them.
        /// </summary>
        public Render.Components.Component AddGameObject(JObject gameObjConfig)
        {
            string type = (string)gameObjConfig.GetValue("type");
            if (gameObjConfig.ContainsKey("isActive") && !JSON.BoolGet(gameObjConfig, "isActive"))
            {
                return null;
            }
            var elObj = GeSceneHelper.CreateGameObject(this, type, gameObjConfig, modelElements);
            if (elObj == null)
            {
                return null;
            }
            if (!type.Contains("music") && !type.Contains("sound") && !type.Contains("voice"))
            {
                elObj.GetGameObject().transform.SetParent(subGameObject.transform, false);
                Elements.AddElement(elObj);
            }
            return elObj;
        }

        /// <summary>
        /// Starts a DOTween tween for each 'animate' effect. The task completes once each tween's
        /// completion handler has counted up. The delay comes from the formatted tween config, and
        /// duration is parsed from it as a string, so a missing or non-numeric duration is 0.
        /// </summary>
        public async Task RunEffects(JArray effects)
        {
            int doneCount = 0;

            effects = effects ?? new JArray();

            LogLog.Debug($"{uuid} RunEffects");
            JArray animationConfigList = JSON.Filter(effects, new JObject()
            {
                {
                    "type",
                    "animate"
                }
            });
            if (animationConfigList.Count <= 0)
            {
                return;
            }
            var canvasGroup = rootGameObject.GetComponent<CanvasGroup>();
            Transform transform = subGameObject.transform;
            foreach (JObject effectConfig in animationConfigList)
            {
                string forKey = (string)effectConfig.GetValue("for");
                string flashColor = (string)effectConfig.GetValue("flashColor");
                var tweenConfig = (JObject)effectConfig.GetValue("tweenConfig");
                tweenConfig = Animation.FormattedTweenConfig(tweenConfig, effectConfig, null, new JObject() { ["variables"] = GetProps() });
                float delay = JSON.FloatGet(tweenConfig, "delay");
                float.TryParse((string)tweenConfig.GetValue("duration"), out float duration);
                LogLog.Debug($"{uuid} RunEffects: forKey={forKey}");
                switch (forKey)
                {
                    // Shake and zoom act on subGameObject, while fades act on the root's
                    // CanvasGroup, so fades also cover anything parented directly to the root.
                    case "shake":
                        {
                            float.TryParse((string)effectConfig.GetValue("intensity"), out float intensity);
                            transform.DOShakePosition(duration, new Vector2(intensity, intensity)).SetDelay(delay).OnComplete(delegate
                            {
                                doneCount++;
                            });
                        }
                        break;
                    // A zero-length fade to 0 runs after the delay, then a fade back to 1 over the
                    // duration. Only that second fade counts as done.
                    case "fadeIn":
                        canvasGroup.DOFade(0f, 0f).SetDelay(delay).OnComplete(delegate
                        {
                            canvasGroup.DOFade(1f, duration).OnComplete(delegate
                            {
                                doneCount++;
                            });
                        });
                        break;
                    case "fadeOut":
                        canvasGroup.DOFade(0f, duration).SetDelay(delay).OnComplete(delegate
                        {
                            doneCount++;
                        });
                        break;
                    case "zoomIn":
                    case "zoomOut":
                    case "scale":
                        {
                            float zoom = Render.Utils.Float.FromString((string)JSON.Get(tweenConfig, "props.zoom"));
                            transform.DOScale(new Vector3(zoom, zoom, 1f), duration).SetDelay(delay).OnComplete(delegate
                            {
                                doneCount++;
                            });
                            break;
                        }
                    // A new image in flashColor, sized to the scene's design width and height, is
                    // laid over the root. It fades out and is destroyed when the fade completes.
                    case "flash":
                        {
                            UnityEngine.Color color;
                            ColorUtility.TryParseHtmlString(Render.Utils.Color.ToHex(flashColor), out color);
                            Int32.TryParse((string)config.GetValue("width"), out var lightWidth);
                            Int32.TryParse((string)config.GetValue("height"), out var lightHeight);
                            GameObject light = new GameObject("Light");
                            Image image = light.AddComponent<Image>();
                            light.transform.SetParent(rootGameObject.transform, false);
                            image.color = color;
                            image.rectTransform.sizeDelta = new Vector2(lightWidth, lightHeight);
                            image.DOFade(0f, duration).SetDelay(delay).OnComplete(delegate
                            {
                                doneCount++;
                                UnityEngine.Object.Destroy(light);
                            });
                            break;
                        }
                }
            }
            // Polls every 10 ms instead of awaiting the tweens.
            while (doneCount < animationConfigList.Count)
            {
                await Task.Delay(10);
            }
        }

        /// <summary>
        /// Runs active jobs one after another, waiting for each; a job without isActive counts as
        /// active. Afterwards the scene jobs in the list decide whether and how to move on. Any
        /// exception, including one from a null list, is logged and not rethrown, and the rest of
        /// that list is skipped.
        /// </summary>
        public async Task RunJobsAsync(JArray jobs, string scope = "scene")
        {
            try
            {
                if (jobs.Count <= 0)
                {
                    return;
                }

                foreach (JObject item in jobs)
                {
                    if (item.ContainsKey("isActive") ? JSON.BoolGet(item, "isActive") : true)
                    {
                        await GeJobFactory.RunJobAsync(this, item);
                    }
                }

                // Scene routing runs after every job in the list, so it sees the state those jobs
                // left behind.
                RunSceneJobs(jobs, scope);
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError(string.Format("RunJobs failed : {0}", ex));
            }
        }

        /// <summary>
        /// Keeps only jobs of type 'scene' whose 'for' equals the model's type, or, with scope
        /// 'element', the 'for' of the first scene job. For model type 'to' and jobs [{type: scene,
        /// for: to, to: 'S2'}], the list holds one entry and RunSceneToJob takes 'S2' as the
        /// target. With no match nothing happens, unless the type contains 'folder'.
        /// </summary>
        public void RunSceneJobs(JArray jobs, string scope)
        {
            string sceneType = model.Type ?? "";
            // jobs filter scene type
            JArray sceneJobs = JSON.Filter(jobs, new JObject() { ["type"] = "scene" });
            if (scope == "element")
            {
                sceneType = (string)JSON.Get(sceneJobs, "[0].for") ?? "";
            }
            JArray afterSceneList = JSON.Filter(sceneJobs, new JObject() { ["for"] = sceneType }) ?? new JArray();
            LogLog.Debug($"{uuid} sceneType={sceneType} {afterSceneList.Count}");
            if (!sceneType.Contains("folder") && afterSceneList.Count <= 0)
            {
                return;
            }
            // stopAllPlugin travels in the payload; plugin scenes always set it.
            var nextParams = new JObject()
            {
                ["action"] = "next",
                ["payload"] = new JObject()
                {
                    ["to"] = null,
                    ["stopAllPlugin"] = _type.Equals("plugin") || stopAllPlugin
                }
            };
            switch (sceneType)
            {
                case "default":
                case "folder":
                    RunSceneDefaultOrFolderJob(sceneType, afterSceneList, nextParams);
                    break;
                case "if":
                    RunSceneIfJob(sceneType, afterSceneList, nextParams);
                    break;
                case "to":
                    RunSceneToJob(sceneType, afterSceneList, nextParams);
                    break;
                case "user_if":
                    RunSceneUserIfJob(sceneType, afterSceneList, nextParams);
                    break;
                case "stay":
                    RunSceneStayJob(sceneType, afterSceneList, nextParams);
                    break;
                case "options":
                    RunSceneOptionsJob(sceneType, afterSceneList, nextParams);
                    break;
                default:
                    RunSceneUnknownJob(sceneType, afterSceneList, nextParams);
                    break;
            }
        }

        /// <summary>
        /// Only story scenes move on; for other scene types this job is ignored. The first matching
        /// job supplies the event and the delay.
        /// </summary>
        private void RunSceneDefaultOrFolderJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            if (sceneType.Contains("folder"))
            {
                LogLog.Debug($"{uuid} [warn] FOLDER should be filtered.");
            }

            if (_type == "scene")
            {
                NextScene((JObject)afterSceneList[0], nextParams);
            }
        }

        /// <summary>
        /// Scene.RunSceneIfJobs chooses the target, and no result means no move. The move is
        /// forced, carries no event and is passed an empty job, so it never waits for a click.
        /// </summary>
        private void RunSceneIfJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            LogLog.Debug($"{uuid} RunSceneIfJob");
            var to = Scene.RunSceneIfJobs(afterSceneList);
            if (to != null)
            {
                nextParams["payload"]["to"] = to;
                nextParams["payload"]["force"] = true;
                nextParams["event"] = null;
                nextParams["delay"] = 0;
                if (!"mounted".Equals(_lifecycle))
                {
                    // 预加载下一场景时，设置下一场景入口转场的初始状态
                    nextParams["payload"]["exitTransitionSceneUuid"] = this.exitTransitionSceneUuid;
                }
                NextScene(new JObject(), nextParams);
            }
        }

        /// <summary>
        /// The target is taken unevaluated from the first job's 'to'; NextScene runs it through
        /// Stringlize with props.
        /// </summary>
        private void RunSceneToJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            nextParams["payload"]["to"] = (string)afterSceneList[0]["to"];
            NextScene((JObject)afterSceneList[0], nextParams);
        }

        /// <summary>
        /// Click events are accepted only once the scene is mounted. The sceneType and the job are
        /// kept in nextParams so that OnClick can recompute the target from the props current at
        /// click time.
        /// </summary>
        private void RunSceneUserIfJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            string sceneEvent = (string)((JObject)afterSceneList[0]).GetValue("event");
            if (!"mounted".Equals(_lifecycle) && "click".Equals(sceneEvent))
            {
                LogLog.Debug($"{uuid} Only life-cycle:mounted support sceneJob.event=click");
                return;
            }
            nextParams["sceneType"] = sceneType;
            nextParams["payload"]["to"] = Scene.RunSceneIfJobs(new JArray(afterSceneList[0]), props);
            nextParams["job"] = afterSceneList[0];
            if (!"mounted".Equals(_lifecycle) && "auto".Equals(sceneEvent))
            {
                // 预加载下一场景时，设置下一场景入口转场的初始状态
                nextParams["payload"]["exitTransitionSceneUuid"] = this.exitTransitionSceneUuid;
            }
            NextScene((JObject)afterSceneList[0], nextParams);
        }

        private void RunSceneStayJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            // pass
        }

        private void RunSceneOptionsJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            // pass
        }

        private void RunSceneUnknownJob(string sceneType, JArray afterSceneList, JObject nextParams)
        {
            LogLog.Debug($"{uuid} [warn] sceneType not support " + sceneType);
        }

        /// <summary>
        /// 场景转移：下个场景
        /// </summary>
        /// <param name="firstJob">下一场景模块配置</param>
        /// <param name="nextParams">下一场景参数</param>
        public void NextScene(JObject firstJob, JObject nextParams)
        {
            firstJob = firstJob ?? new JObject();
            nextParams = nextParams ?? new JObject();
            nextParams["payload"] = nextParams["payload"] ?? new JObject();

            // A click event parks the move in _nextParams for OnClick, and a 'stay' target does
            // nothing. Any other case marks the scene as leaving and calls model.Next after the
            // delay, in milliseconds. The target and delay are first passed through
            // TypeString.Stringlize with props.
            string evt = (string)JSON.Get(firstJob, "event");
            string to = (string)nextParams["payload"]["to"];
            var delay = Number.FromString(TypeString.Stringlize((string)JSON.Get(firstJob, "delay"), this.props));
            to = TypeString.Stringlize(to, this.props);
            nextParams["payload"]["to"] = to;
            if (evt == "click")
            {
                nextParams["delay"] = delay;
                this._nextParams = nextParams;
                return;
            }
            else if ("stay".Equals(to))
            {
                return;
            }

            // Set before the delay, so lifecycle stages, Mounted and clicks stop while the move is
            // pending.
            stopAllEvents = true;
            DelayExecute(delay, () =>
            {
                model.Next.Invoke(nextParams);
            });
        }

        /// <summary>
        /// The continuation is scheduled on the caller's synchronization context, so the action
        /// runs back on Unity's main thread. Calling this from a thread without a context throws in
        /// FromCurrentSynchronizationContext.
        /// </summary>
        public void DelayExecute(int delay, Action action)
        {
            Task.Delay(delay)
              .ContinueWith((t) => { action(); }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// props is passed to GeSceneHelper.SetProps along with the model's props, its parameters
        /// and the 't' array; the returned object becomes propsT.
        /// </summary>
        public void SetProps(JObject propsConfig, JObject parameters, JArray tConfig)
        {
            propsT = GeSceneHelper.SetProps(props, propsConfig, parameters, tConfig);
        }

        public JObject GetProps()
        {
            return props;
        }

        public JObject GetPropsT()
        {
            return propsT;
        }

        private async Task LoadResource(JArray array)
        {
            LogLog.Debug($"{uuid} LoadResource");
            foreach (JObject resource in array)
            {
                string type = resource.GetValue("type")?.ToString() ?? "";
                string url = resource.GetValue("url")?.ToString() ?? "";
                LogLog.Debug($"{uuid} LoadResource type={type} url={url} config={resource}");
                if (!Regex.IsMatch(url, "[${}]"))
                {
                    switch (type)
                    {
                        case "bg":
                        case "img":
                        case "btn":
                            await Request.LoadSpriteAsync(url);
                            break;
                        case "music":
                        case "sound":
                        case "voice":
                            await Request.LoadAudioAsync(url);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Plays every animation prepared so far. After StopAllAnimations the list is empty, and
        /// this plays nothing.
        /// </summary>
        public void RunElementEffects()
        {
            foreach (Animation animation in animations)
            {
                animation.PlayAnim();
            }
        }

        /// <summary>
        /// Gathers an element's runnable effects into one Animation. Dry-run entries and filter or
        /// mask types are skipped and animate entries are kept. A pack entry is replaced by the
        /// effects of the app pack of type 'effects' whose _cid equals its key. The Animation is
        /// prepared now with props as its variables and queued for RunElementEffects; null is
        /// returned when nothing remains.
        /// </summary>
        public Animation PrepareElementEffects(Render.Components.Component elObj, JArray effects)
        {
            if (elObj == null)
            {
                return null;
            }
            if (effects.Count <= 0)
            {
                return null;
            }
            var packConfigList = JSON.JArrayGet(Game.staticGameJson, "app.packs");

            JArray animateEffects = new JArray();
            foreach (JObject effectObj in effects)
            {
                string effectType = (string)effectObj.GetValue("type");
                if (!JSON.BoolGet(effectObj, "dryrun"))
                {
                    switch (effectType)
                    {
                        case "filter":
                        case "mask":
                            break;
                        case "animate":
                            animateEffects.Add(effectObj);
                            break;
                        case "pack":
                            {
                                string cid = (string)effectObj.GetValue("key");
                                JObject packData = null;
                                // Every pack is checked without stopping, so with duplicate _cid
                                // values the last matching pack is used.
                                foreach (JObject packItem in packConfigList)
                                {
                                    if ("effects".Equals((string)packItem["type"]) && cid.Equals((string)packItem.GetValue("_cid")))
                                    {
                                        packData = packItem;
                                    }
                                }
                                if (packData != null)
                                {
                                    var packEffects = JSON.JArrayGet(packData, "effects");
                                    for (int j = 0; j < packEffects.Count; j++)
                                    {
                                        animateEffects.Add(packEffects[j]);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            if (animateEffects.Count > 0)
            {
                var jObject = new JObject() { ["animations"] = animateEffects, ["variables"] = GetProps() };
                Animation animation = new Animation(jObject, elObj);
                animation.Prepare();
                animations.Add(animation);
                return animation;
            }
            return null;
        }

        /// <summary>
        /// Does nothing after recycling, or unless needRenderAll is set. With forTranslate it
        /// patches only texts and urls; otherwise every element gets an empty config and is
        /// rendered again.
        /// </summary>
        public void RerenderAll(JObject option = null)
        {
            if (isDestroyed)
            {
                return;
            }
            if (needRenderAll)
            {
                if (JSON.BoolGet(option, "forTranslate"))
                {
                    RenderAllForTranslate();
                    needRenderAll = false;
                    return;
                }
                foreach (var item in Elements)
                {
                    // Each element is rendered with a fresh empty config of its own; the scene's
                    // config stays.
                    JObject config = new JObject();
                    item.SetConfig(config, false);
                    item.Render(config, new JObject());
                }
                needRenderAll = false;
            }
        }

        /// <summary>
        /// Re-translates each element from the model.Elements entry with the same _cid, then
        /// overrides url or text with the payload of element jobs aimed at that element.
        /// beforeMount jobs are walked first and mounted jobs second, so a later job's payload
        /// replaces an earlier one.
        /// </summary>
        private void RenderAllForTranslate()
        {
            var elementJobs = new List<JObject>();
            Action<JObject> collectElementJobs = (job) =>
            {
                string jobType = (string)job.GetValue("type");
                if (jobType == "element")
                {
                    elementJobs.Add(job);
                    return;
                }
                if (jobType != "if")
                {
                    return;
                }
                // Only the element jobs that an 'if' yields for the current props are used, so the
                // rerender follows the branch those props select.
                JArray ifResult = Scene.RunIfJobs(new JArray(job), GetProps()) ?? new JArray();
                for (int i = 0; i < ifResult.Count; i++)
                {
                    JObject resultJob = (JObject)ifResult[i];
                    if ("element".Equals((string)resultJob.GetValue("type")))
                    {
                        elementJobs.Add(resultJob);
                    }
                }
            };
            for (int i = 0; i < model.BeforeMount.Count; i++)
            {
                collectElementJobs((JObject)model.BeforeMount[i]);
            }
            for (int i = 0; i < model.Mounted.Count; i++)
            {
                collectElementJobs((JObject)model.Mounted[i]);
            }
            foreach (var item in Elements)
            {
                JObject elementConfig = null;
                for (int i = 0; i < model.Elements.Count; i++)
                {
                    JObject modelElement = (JObject)model.Elements[i];
                    if (string.Equals((string)modelElement["_cid"], item.GetId()))
                    {
                        elementConfig = modelElement;
                        break;
                    }
                }
                // Elements with no matching model entry keep their current config.
                if (elementConfig == null)
                {
                    continue;
                }
                JObject translated = (JObject)elementConfig.DeepClone();
                GeSceneHelper.TranslateElement(translated);
                if (elementConfig.ContainsKey("url") || elementConfig.ContainsKey("text"))
                {
                    for (int j = 0; j < elementJobs.Count; j++)
                    {
                        JObject elementJob = elementJobs[j];
                        string target = (string)elementJob["element"];
                        if (item.GetId().Equals(target))
                        {
                            JObject payload = JSON.JObjectGet(elementJob, "payload");
                            if (elementConfig.ContainsKey("url") && payload.ContainsKey("url"))
                            {
                                translated["url"] = payload["url"];
                                GeSceneHelper.TranslateElement(translated);
                                // texture is set to the same translated url.
                                translated["texture"] = translated["url"];
                            }
                            if (elementConfig.ContainsKey("text") && payload.ContainsKey("text"))
                            {
                                translated["text"] = payload["text"];
                                GeSceneHelper.TranslateElement(translated);
                            }
                        }
                    }
                }
                // Only text, texture and url are patched; every other setting of the element stays
                // as rendered.
                item.PatchConfig(new JObject()
                {
                    ["text"] = translated["text"],
                    ["texture"] = translated["texture"],
                    ["url"] = translated["url"]
                });
                item.Render(new JObject(), new JObject() { ["forTranslate"] = true });
            }
        }

        /// <summary>
        /// Completes and then drops all animations. IsAllAnimationCompleted is true afterwards,
        /// since All holds on an empty list, and later RunElementEffects calls play nothing.
        /// </summary>
        private void StopAllAnimations()
        {
            foreach (Animation animation in animations)
            {
                animation.CompleteAnim();
            }
            this.animations.Clear();
        }

        bool IsAllAnimationCompleted()
        {
            return animations.All(anim => anim.IsCompleted);
        }

        /// <summary>
        /// Handles a click on the scene root. The click is ignored when a createdBind entry whose
        /// element pattern matches the clicked name has scene or plugin jobs. Otherwise, a click
        /// while animations run completes them and, in the same call, still advances if a move is
        /// pending and the scene is not leaving.
        /// </summary>
        public void OnClick(string elementName)
        {
            bool has = false;
            foreach (JObject jobsConfig in model.CreatedBind)
            {
                string elementPattern = (string)jobsConfig.GetValue("element");
                // The 'element' value is used as a regular expression against the name, so 'btn.*'
                // matches 'btn_next'. A null name, as passed by quick autoplay, matches nothing.
                if (elementName != null && elementPattern != null && Regex.IsMatch(elementName, elementPattern))
                {
                    var scenePluginJobs = (JArray)jobsConfig.GetValue("jobs") ?? new JArray();
                    foreach (JObject job in scenePluginJobs)
                    {
                        var type = (string)job.GetValue("type");
                        if (type.Contains("scene") || type.Contains("plugin"))
                        {
                            has = true;
                        }
                    }
                }
            }
            if (has)
            {
                LogLog.Debug($"{uuid} onClick scene, but has gameobjects prevent scene event");
                return;
            }
            if (!IsAllAnimationCompleted())
            {
                LogLog.Debug($"{uuid} onClick scene to skip animations!");
                StopAllAnimations();
            }
            if (_nextParams == null)
            {
                LogLog.Debug($"{uuid} 'onClickToNext scene, but the nextParams not prepare yet.'");
                return;
            }
            if (stopAllEvents)
            {
                LogLog.Debug($"{uuid} 'onClickToNext scene, but stopAllEvents={stopAllEvents}'");
                return;
            }
            LogLog.Debug($"{uuid} onClick scene to NextScene");
            var delay = JSON.IntGet(_nextParams, "delay"); // 先备份，会被重置
            // For user_if, the target is recomputed from the current props, so changes made after
            // mounting count.
            if ("user_if".Equals((string)_nextParams.GetValue("sceneType")))
            {
                var jobs = new JArray();
                jobs.Add(JSON.JObjectGet(_nextParams, "job"));
                var to = Scene.RunSceneIfJobs(jobs, props);
                _nextParams["payload"]["to"] = to;
            }

            // A 'stay' result leaves the move pending, so a later click evaluates it again.
            if ("stay".Equals((string)JSON.Get(_nextParams, "payload.to")))
            {
                return;
            }
            // Set before NextScene, so repeated clicks during the delay return early above.
            stopAllEvents = true;

            // The saved delay is passed as the job's delay, and with no event NextScene schedules
            // model.Next.
            NextScene(new JObject() { ["delay"] = delay }, _nextParams);
        }
    }
}
