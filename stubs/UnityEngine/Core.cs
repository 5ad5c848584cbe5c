// Plain stand-in for the Unity engine: objects, components, the transform tree and MonoBehaviour lifecycle.
// No rendering; the frame loop lives in Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        string _name = "";
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }
        public override string ToString() => $"{name} ({GetType().FullName})";

        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : !Dead(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Takes effect at once, unlike Unity, where Destroy waits until the end of the current
        /// frame, so here the object already compares equal to null right after the call.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject g) g.DestroyTree();
            else if (o is Component c && !(c is Transform)) c.DestroyComponent();
            else if (!Dead(o)) o.destroyed = true;
        }
        public static void DestroyImmediate(Object o) => Destroy(o);

        // Clones a prefab made by Host.RegisterPrefab by running its builder again in the active scene.
        public static Object Instantiate(Object original)
        {
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            // Anything else throws here, whereas Unity's Instantiate copies any object.
            if (src?.prefabBuild == null) throw new NotSupportedException("Instantiate: only registered prefabs can be cloned: " + original);
            GameObject clone = src.prefabBuild();
            clone.name = src.name + "(Clone)";
            return original is Component c ? clone.GetComponent(c.GetType()) : clone;
        }
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(System.Type t)
        {
            foreach (GameObject g in GameObject.all.ToArray())
                if (g.scene != null && g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (t.IsInstanceOfType(c) && !(c is Behaviour b && !b.enabled)) return c;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        internal virtual bool NeedsRectTransform => false;

        internal void DestroyComponent()
        {
            if (destroyed) return;
            destroyed = true;
            go?.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it calls no OnEnable or OnDisable, as Unity does for a
        /// MonoBehaviour.
        /// </summary>
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && go != null && go.activeInHierarchy;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal Scene.Data scene;
        internal Func<GameObject> prefabBuild;
        bool _active = true;

        public GameObject(string name)
        {
            this.name = name;
            scene = Host.buildingPrefab ? null : SceneManager.active;
            all.Add(this);
            Attach(new Transform());
        }

        public Transform transform { get; internal set; }
        public bool activeSelf => _active;
        public bool activeInHierarchy => _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Switching an object off calls nothing here, while Unity sends OnDisable to its
        /// behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            if (_active == value) return;
            _active = value;
            if (value && activeInHierarchy) Host.AwakeTree(this);
        }

        void Attach(Component c)
        {
            c.go = this;
            if (c is Transform t) { components.Insert(0, t); transform = t; }
            else components.Add(c);
        }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            if (c is RectTransform rt) { ReplaceTransform(rt); return c; }
            if (c.NeedsRectTransform && !(transform is RectTransform)) ReplaceTransform(new RectTransform());
            Attach(c);
            if (c is MonoBehaviour mb) Host.Register(mb);
            return c;
        }

        void ReplaceTransform(RectTransform rt)
        {
            Transform old = transform;
            components.Remove(old);
            Attach(rt);
            rt.CopyFrom(old);
            old.destroyed = true;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(System.Type t) => components.FirstOrDefault(t.IsInstanceOfType);
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        internal T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            void Walk(GameObject g)
            {
                if (!g.activeInHierarchy) return;
                list.AddRange(g.components.OfType<T>());
                foreach (Transform c in g.transform.children) Walk(c.gameObject);
            }
            Walk(this);
            return list.ToArray();
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            foreach (Transform c in transform.children.ToArray()) c.gameObject.DestroyTree();
            foreach (Component c in components) c.destroyed = true;
            transform.parent?.children.Remove(transform);
            destroyed = true;
            all.Remove(this);
        }

        // Slash path over active objects; "/A/B" starts at a root, "A/B" at any object named A.
        public static GameObject Find(string path) => Host.FindPath(path, false);
    }

    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 _localPosition, _localScale = Vector3.one;
        Quaternion _localRotation = Quaternion.identity;

        public bool hasChanged { get; set; } = true;
        public Transform parent { get => _parent; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int i) => children[i];

        internal void CopyFrom(Transform t)
        {
            _parent = t._parent; _localPosition = t._localPosition; _localScale = t._localScale; _localRotation = t._localRotation;
            children.AddRange(t.children);
            foreach (Transform c in children) c._parent = this;
            if (_parent != null) _parent.children[_parent.children.IndexOf(t)] = this;
        }

        public Vector3 localPosition { get => _localPosition; set { _localPosition = value; hasChanged = true; } }
        public Quaternion localRotation { get => _localRotation; set { _localRotation = value; hasChanged = true; } }
        public Vector3 localScale { get => _localScale; set { _localScale = value; hasChanged = true; } }
        // World values: positions add up along the parents (parent rotation and scale are not applied).
        public Vector3 position
        {
            get => _parent == null ? _localPosition : _parent.position + _localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }
        public Quaternion rotation
        {
            get => _parent == null ? _localRotation : _parent.rotation * _localRotation;
            set => localRotation = _parent == null ? value : Inverse(_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

        public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
        public void Rotate(Vector3 euler) => localRotation = _localRotation * Quaternion.Euler(euler);

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == null) p = null;   // a destroyed parent counts as none
            Vector3 world = position;
            bool wasActive = go.activeInHierarchy;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (p != null) go.scene = p.go.scene;
            if (worldPositionStays) position = world;
            hasChanged = true;
            if (!wasActive && go.activeInHierarchy) Host.AwakeTree(go);
        }

        // Relative path; inactive children are included.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.go.name == part);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class RectTransform : Transform
    {
        Vector2 _sizeDelta = new Vector2(100, 100);
        public Vector2 sizeDelta { get => _sizeDelta; set { _sizeDelta = value; hasChanged = true; } }
        // Anchors sit at the parent's centre, so anchoredPosition is the local position's x and y.
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Rect rect => new Rect(-pivot.x * _sizeDelta.x, -pivot.y * _sizeDelta.y, _sizeDelta.x, _sizeDelta.y);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // The method runs by name (an IEnumerator method runs as a coroutine).
        public void InvokeRepeating(string method, float time, float repeatRate) => Host.AddInvoke(this, method, time, repeatRate);
        public void CancelInvoke(string method) => Host.CancelInvoke(this, method);
    }

    internal sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal int frame;
        internal bool stopped;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// The tooltip text is dropped; Unity's TooltipAttribute keeps it in its tooltip field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
