// Plain stand-in for the Unity engine: the host side. Host does what the Unity player does around the scripts:
// registered scenes and prefabs, the frame loop (lifecycle, coroutines, Invoke, the main-thread
// SynchronizationContext), input, clicks, and a text print of the screen.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        sealed class MainContext : SynchronizationContext
        {
            internal readonly ConcurrentQueue<(SendOrPostCallback d, object s)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();
            public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread.ManagedThreadId == mainThread) { d(state); return; }
                using var done = new ManualResetEventSlim();
                Post(s => { try { d(s); } finally { done.Set(); } }, state);
                done.Wait();
            }
            public override SynchronizationContext CreateCopy() => this;
        }

        sealed class InvokeEntry { internal MonoBehaviour owner; internal string method; internal float at, rate; }

        internal static bool buildingPrefab;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly Queue<(KeyCode key, bool down)> inputQueue = new Queue<(KeyCode, bool)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();
        static MainContext context = new MainContext();
        static int mainThread;
        static (string name, AsyncOperation op) pending;

        public static float FrameTime = 1f / 30;
        public static event Action<float> Tick;
        public static event Action Resetting;
        public static string LastOpenedUrl;      // the last Application.OpenURL
        public static bool QuitRequested;        // set by Application.Quit

        // ---- setup

        public static void Reset(string persistentDataPath = null, string streamingAssetsPath = null)
        {
            Resetting?.Invoke();
            foreach (GameObject g in GameObject.all.ToArray()) g.DestroyTree();
            GameObject.all.Clear();
            scenes.Clear();
            Resources.prefabBuilders.Clear();
            Resources.prefabs.Clear();
            behaviours.Clear(); coroutines.Clear(); invokes.Clear();
            lock (inputQueue) inputQueue.Clear();
            Input.held.Clear(); Input.down.Clear(); Input.up.Clear();
            Input.mousePosition = Vector3.zero;
            pending = default;
            SceneManager.active = new Scene.Data { name = "" };
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0;
            Time.frameCount = 0;
            Screen.SetResolution(1920, 1080, FullScreenMode.Windowed);
            Application.persistentDataPath = Folder(persistentDataPath);
            Application.streamingAssetsPath = Folder(streamingAssetsPath);
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Application.targetFrameRate = -1;
            Application.ClearEvents();
            PlayerPrefs.Forget();
            EventSystem.current = null;
            LastOpenedUrl = null;
            QuitRequested = false;
            context = new MainContext();
            SynchronizationContext.SetSynchronizationContext(context);
            mainThread = Thread.CurrentThread.ManagedThreadId;
        }

        static string Folder(string path)
        {
            path ??= Path.Combine(Path.GetTempPath(), "unity-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;
        public static void RegisterPrefab(string resourcesPath, Func<GameObject> build) => Resources.prefabBuilders[resourcesPath] = build;

        internal static void RequestScene(string name, AsyncOperation op)
        {
            if (!scenes.ContainsKey(name)) { Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been registered"); return; }
            pending = (name, op);
        }

        // ---- running

        public static void Frame()
        {
            if (SynchronizationContext.Current != context) SynchronizationContext.SetSynchronizationContext(context);
            Time.frameCount++;
            // Each frame advances Time by the fixed FrameTime, whatever real time passed, whereas
            // Unity's deltaTime is the measured length of the frame; with the default 1/30, Run(1)
            // gives 30 frames and Time.time near 1 however long the sleeps and scripts take.
            Time.unscaledDeltaTime = Time.deltaTime = FrameTime;
            Time.time += FrameTime;

            if (pending.op != null && pending.op.allowSceneActivation)
            {
                var p = pending;
                pending = default;
                foreach (GameObject g in GameObject.all.Where(g => g.scene != null).ToArray()) g.DestroyTree();
                SceneManager.active = new Scene.Data { name = p.name };
                scenes[p.name]();
                p.op.Done();
            }

            ApplyInput();

            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!Live(mb)) continue;
                if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                if (mb.enabled && !mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            }
            // Frame calls Awake, Start and Update but never LateUpdate, which Unity's player calls
            // after every Update pass, nor FixedUpdate.
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && mb.enabled && Live(mb)) Call(mb, "Update");

            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.stopped || !Live(c.owner)) { coroutines.Remove(c); continue; }
                if (Time.frameCount > c.frame && Time.time >= c.resumeAt) Step(c);
            }
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (e.owner.destroyed) { invokes.Remove(e); continue; }
                if (Time.time < e.at) continue;
                e.at += Math.Max(e.rate, FrameTime);
                Call(e.owner, e.method);
            }

            Tick?.Invoke(Time.deltaTime);

            for (int n = context.queue.Count; n > 0 && context.queue.TryDequeue(out var item); n--)
            {
                try { item.d(item.s); }
                catch (Exception e) { Debug.LogException(e); }
            }

            Input.down.Clear();
            Input.up.Clear();
            behaviours.RemoveAll(b => b.destroyed);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Ceiling(seconds / FrameTime - 1e-4); i > 0; i--)
            {
                Frame();
                Thread.Sleep(2);
            }
        }

        public static bool RunUntil(Func<bool> condition, float maxRealSeconds = 10)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds > maxRealSeconds) return false;
                Frame();
                Thread.Sleep(5);
            }
            return true;
        }

        // ---- lifecycle

        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.go != null && mb.go.scene != null && mb.go.activeInHierarchy;

        internal static void Quit()
        {
            if (QuitRequested) return;
            QuitRequested = true;
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (Live(mb)) Call(mb, "OnApplicationQuit");
        }

        internal static void Register(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (Live(mb)) { mb.awoken = true; Call(mb, "Awake"); }
        }

        internal static void AwakeTree(GameObject g)
        {
            if (g.scene == null) return;
            foreach (MonoBehaviour mb in g.GetComponentsInChildren<MonoBehaviour>())
                if (!mb.awoken && Live(mb)) { mb.awoken = true; Call(mb, "Awake"); }
        }

        static void Call(MonoBehaviour mb, string name)
        {
            var key = (mb.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo m))
            {
                for (System.Type t = mb.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return;
            try
            {
                if (m.Invoke(mb, null) is IEnumerator routine) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            Step(c);
            if (c.stack.Count > 0) coroutines.Add(c);
        }

        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                bool more;
                try { more = c.stack.Peek().MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.stack.Clear(); break; }
                if (!more) { c.stack.Pop(); continue; }
                object y = c.stack.Peek().Current;
                if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.resumeAt = y is WaitForSeconds w ? Time.time + w.seconds : 0;
                c.frame = Time.frameCount;
                return;
            }
            c.stopped = true;
            coroutines.Remove(c);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
            invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + time, rate = rate });
        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(e => e.owner == owner && e.method == method);

        // ---- input

        public static void KeyDown(KeyCode key) { lock (inputQueue) inputQueue.Enqueue((key, true)); }
        public static void KeyUp(KeyCode key) { lock (inputQueue) inputQueue.Enqueue((key, false)); }
        public static void MouseDown(int button) => KeyDown(KeyCode.Mouse0 + button);
        public static void MouseUp(int button) => KeyUp(KeyCode.Mouse0 + button);

        // A key that changes twice before one frame keeps the second change for the next frame.
        static void ApplyInput()
        {
            var changed = new HashSet<KeyCode>();
            lock (inputQueue)
                while (inputQueue.Count > 0 && changed.Add(inputQueue.Peek().key))
                {
                    var (k, down) = inputQueue.Dequeue();
                    if (down) { if (Input.held.Add(k)) Input.down.Add(k); }
                    else if (Input.held.Remove(k)) Input.up.Add(k);
                }
        }

        // ---- finding

        public static GameObject FindPath(string path) => FindPath(path, true);

        static IEnumerable<GameObject> Roots() => GameObject.all.Where(g => g.scene != null && g.transform.parent == null && g.activeSelf);
        static IEnumerable<GameObject> Children(GameObject g) => g.transform.children.Select(t => t.gameObject).Where(c => c.activeSelf);
        static IEnumerable<GameObject> Preorder(IEnumerable<GameObject> gs) => gs.SelectMany(g => new[] { g }.Concat(Preorder(Children(g))));

        internal static GameObject FindPath(string path, bool indexed)
        {
            if (string.IsNullOrEmpty(path)) return null;
            bool rooted = path.StartsWith("/");
            string[] parts = path.TrimStart('/').Split('/');
            return Resolve(Roots(), parts, 0, indexed) ?? (rooted ? null : Resolve(Preorder(Roots()), parts, 0, indexed));
        }

        static GameObject Resolve(IEnumerable<GameObject> candidates, string[] parts, int i, bool indexed)
        {
            string name = parts[i];
            int index = -1;
            Match m = indexed ? Regex.Match(name, @"^(.*)\[(\d+)\]$") : Match.Empty;
            if (m.Success) { name = m.Groups[1].Value; index = int.Parse(m.Groups[2].Value); }
            var matches = candidates.Where(g => g.name == name).ToList();
            if (index >= 0) matches = index < matches.Count ? new List<GameObject> { matches[index] } : new List<GameObject>();
            foreach (GameObject g in matches)
            {
                GameObject found = i == parts.Length - 1 ? g : Resolve(Children(g), parts, i + 1, indexed);
                if (found != null) return found;
            }
            return null;
        }

        // ---- clicks

        public static bool Click(string path) => Click(FindPath(path));

        public static bool Click(GameObject go)
        {
            // Unlike Unity's EventSystem, nothing is raycast: an object lying under another one
            // still takes the click, and pointer down, up and click all arrive in this one call.
            if (go == null || go.scene == null || !go.activeInHierarchy || Blocked(go) || EventSystem.current == null) return false;
            var ev = new PointerEventData(EventSystem.current);
            bool hit = false;
            hit |= Send<IPointerDownHandler>(go, h => h.OnPointerDown(ev));
            EventSystem.current.currentSelectedGameObject = Handler<Selectable>(go)?.gameObject;
            hit |= Send<IPointerUpHandler>(go, h => h.OnPointerUp(ev));
            Component click = Handler<IPointerClickHandler>(go);
            // When the first click handler is a Selectable that is not interactable, no click
            // handler on that object is called; in Unity the other handlers there still get
            // OnPointerClick, and only the Selectable ignores it.
            if (click != null && (!(click is Selectable s) || s.IsInteractable())) hit |= Send<IPointerClickHandler>(go, h => h.OnPointerClick(ev));
            return hit;
        }

        // Nearest handler of T at or above go (enabled behaviours only).
        static Component Handler<T>(GameObject go)
        {
            for (Transform t = go.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components)
                    if (c is T && !(c is Behaviour b && !b.enabled)) return c;
            return null;
        }

        static bool Send<T>(GameObject go, Action<T> call)
        {
            Component first = Handler<T>(go);
            if (first == null) return false;
            foreach (Component c in first.gameObject.components.ToArray())
                if (c is T h && !(c is Behaviour b && !b.enabled))
                {
                    try { call(h); }
                    catch (Exception e) { Debug.LogException(e); }
                }
            return true;
        }

        // Hidden by a disabled canvas above, or under a CanvasGroup that lets clicks through.
        static bool Blocked(GameObject go)
        {
            bool groups = true;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                Canvas canvas = t.GetComponent<Canvas>();
                if (canvas != null && !canvas.enabled) return true;
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (groups && g != null && g.enabled)
                {
                    if (!g.blocksRaycasts) return true;
                    if (g.ignoreParentGroups) groups = false;
                }
            }
            return false;
        }

        public static bool Type(string path, string text)
        {
            GameObject go = FindPath(path);
            InputField field = go == null ? null : go.GetComponentInChildren<InputField>();
            if (field == null) return false;
            field.text = text;
            return true;
        }

        // ---- text print

        public static string Show()
        {
            var sb = new StringBuilder();
            void Walk(List<GameObject> level, string prefix, int depth, bool underCanvas)
            {
                foreach (GameObject g in level)
                {
                    Canvas canvas = g.GetComponent<Canvas>();
                    if (canvas != null && !canvas.enabled) continue;
                    int same = level.Count(o => o.name == g.name);
                    string path = prefix + g.name + (same > 1 ? $"[{level.Where(o => o.name == g.name).ToList().IndexOf(g)}]" : "");
                    bool under = underCanvas || canvas != null;
                    if (under)
                    {
                        sb.Append(new string(' ', depth * 2)).Append(path);
                        Transform t = g.transform;
                        sb.Append(" pos=").Append(Num(t.localPosition.x)).Append(',').Append(Num(t.localPosition.y));
                        string alpha = Num(Alpha(g)), scale = Num(t.localScale.x) + "," + Num(t.localScale.y), angle = Num(MathF.Round(t.localRotation.eulerAngles.z, 3) % 360);
                        if (alpha != "1") sb.Append(" alpha=").Append(alpha);
                        if (scale != "1,1") sb.Append(" scale=").Append(scale);
                        if (angle != "0") sb.Append(" angle=").Append(angle);
                        Text text = g.GetComponent<Text>();
                        if (text != null && text.enabled) sb.Append(" \"").Append((text.text ?? "").Replace("\n", "\\n")).Append('"');
                        InputField input = g.GetComponent<InputField>();
                        if (input != null) sb.Append(" input=\"").Append(input.text).Append('"');
                        Image image = g.GetComponent<Image>();
                        Sprite sprite = image != null && image.enabled ? image.overrideSprite : null;
                        if (sprite != null) sb.Append(" sprite=").Append(sprite.name);
                        if (sprite != null && sprite.texture != null && (sprite.rect.x != 0 || sprite.rect.y != 0 || sprite.rect.width != sprite.texture.width || sprite.rect.height != sprite.texture.height))
                            sb.Append('@').Append(Num(sprite.rect.x)).Append(',').Append(Num(sprite.rect.y));
                        Button button = g.GetComponent<Button>();
                        if (button != null && button.enabled && button.IsInteractable() && !Blocked(g)) sb.Append(" [button]");
                        sb.Append('\n');
                    }
                    Walk(Children(g).ToList(), path + "/", depth + 1, under);
                }
            }
            Walk(Roots().ToList(), "", 0, false);
            return sb.ToString();
        }

        // At most three decimals, invariant culture, no "-0".
        static string Num(float v) => (MathF.Round(v, 3) + 0f).ToString("0.###", CultureInfo.InvariantCulture);

        // The product of the enabled CanvasGroups' alphas at and above go, up to one that ignores its parents.
        static float Alpha(GameObject go)
        {
            float alpha = 1;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g == null || !g.enabled) continue;
                alpha *= g.alpha;
                if (g.ignoreParentGroups) break;
            }
            return alpha;
        }
    }
}
