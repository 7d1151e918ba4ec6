// Stand-in for the Unity engine (not Unity's code): objects, components, transforms and
// behaviours, as the game's scripts use them. The player loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Gone(o); }
        public override bool Equals(object o) { return o is Object && this == (Object)o; }
        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Destruction happens at once here, and no OnDestroy is called. Unity defers destroying to
        /// the end of the current frame and calls OnDestroy on the object's scripts.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (Gone(o)) return;
            var go = o as GameObject;
            var c = o as Component;
            if (go != null) go.DestroyTree();
            else if (c != null && !(c is Transform)) { c.gameObject.components.Remove(c); c.destroyed = true; }
            else o.destroyed = true;
        }
        /// <summary>
        /// The delay t is ignored, so the object goes at once. Unity destroys it only after t
        /// seconds.
        /// </summary>
        public static void Destroy(Object o, float t) { Destroy(o); }

        /// <summary>Keeps a root object across scene loads; as in Unity, a child is not kept.</summary>
        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component).gameObject;
            if (go.transform.parent != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            else go.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            var t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        /// <summary>
        /// Only a GameObject can be copied here; anything else throws. Unity also copies a
        /// component, by cloning its whole GameObject and returning the copied component.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var go = original as GameObject;
            if (go == null) throw new NotSupportedException("only GameObjects are instantiated");
            // The copy keeps the original's name unchanged, whereas Unity appends "(Clone)" to it.
            return go.Clone(null);
        }
        /// <summary>
        /// Gives the bare name, whereas Unity adds the object's type in parentheses after the name.
        /// </summary>
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
            foreach (var t in types) if (t != typeof(RectTransform)) AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only Awake runs here. Unity also calls OnEnable when an object is activated and
            // OnDisable when it is deactivated.
            active = value;
            if (activeInHierarchy) AwakeTree();
        }

        internal void AwakeTree()
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.RunAwake();
            foreach (var c in transform.children.ToList()) if (c.gameObject.activeSelf) c.gameObject.AwakeTree();
        }

        /// <summary>
        /// This is a plain string comparison, so an undefined tag just gives false. Unity reports
        /// an error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string t) { return tag == t; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return components.FirstOrDefault(t.IsInstanceOfType); }
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>()
        {
            // The object's own component is returned even when the object itself is inactive.
            // Unity returns a component only from an active GameObject.
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var c in transform.children)
            {
                if (!c.gameObject.activeInHierarchy) continue;
                var found = c.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(t, true);
            c.gameObject = this;
            components.Add(c);
            var b = c as MonoBehaviour;
            if (b != null)
            {
                Engine.behaviours.Add(b);
                if (activeInHierarchy) b.RunAwake();
            }
            return c;
        }

        /// <summary>Only active objects are found, as in Unity; "a/b" looks down a path.</summary>
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            foreach (var go in Engine.objects.ToList())
            {
                if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                var t = go.transform;
                bool fits = true;
                for (int i = parts.Length - 2; i >= 0 && fits; i--)
                {
                    t = t.parent;
                    fits = t != null && (parts[i] == "" ? t.parent == null : t.name == parts[i]);
                }
                if (fits) return go;
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        /// <summary>
        /// Calls the method on every script of this active object that has it, enabled or not; a
        /// method that returns IEnumerator is started as a coroutine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            // When no script has the method, nothing happens here. By default, Unity logs an error
            // when a message finds no receiver.
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
            {
                if (b.destroyed) continue;
                for (var type = b.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == (value == null ? 0 : 1));
                    if (m == null) continue;
                    var result = MonoBehaviour.Invoke(m, b, value == null ? null : new[] { value });
                    if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
                    break;
                }
            }
        }

        internal void DestroyTree()
        {
            foreach (var c in transform.children.ToList()) c.gameObject.DestroyTree();
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (var c in components) c.destroyed = true;
            if (transform.parent != null) transform.parent.children.Remove(transform);
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var c in components)
            {
                if (c is Transform) continue;
                // Every field is copied as it stands, private and non-serialized ones included. A
                // reference to an object inside the copied hierarchy still points at the original.
                // Unity copies only serialized fields and remaps such references to the new
                // copies.
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                for (var type = c.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(MonoBehaviour)) f.SetValue(nc, f.GetValue(c));
                nc.gameObject = copy;
                copy.components.Add(nc);
                if (nc is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)nc);
            }
            foreach (var child in transform.children.ToList()) child.gameObject.Clone(copy.transform);
            if (copy.activeInHierarchy) copy.AwakeTree();
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public bool CompareTag(string t) { return gameObject.CompareTag(t); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled calls neither OnEnable nor OnDisable on a script, as Unity does; turning
        /// it off only runs Disabled.
        /// </summary>
        bool on = true;
        /// <summary>Turning it off calls Disabled, for components that stop their work then.</summary>
        public bool enabled { get { return on; } set { on = value; if (!value) Disabled(); } }
        internal virtual void Disabled() { }
        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int i) { return children[i]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = p;
            if (p != null) p.children.Add(this);
            if (!worldPositionStays) return;
            position = pos;
            rotation = rot;
            localScale = Div(scale, p == null ? Vector3.one : p.lossyScale);
        }

        /// <summary>Finds a child by name, active or not; "a/b" looks down a path.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            var q = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentTransform == null ? q : parentTransform.TransformPoint(q);
        }
        public Vector3 InverseTransformPoint(Vector3 w)
        {
            var q = parentTransform == null ? w : parentTransform.InverseTransformPoint(w);
            return Div(Quaternion.Inverse(localRotation) * (q - localPosition), localScale);
        }

        static Vector3 Div(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        /// <summary>Turns the object by the angles in its own space.</summary>
        public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
        public void Rotate(Vector3 e) { Rotate(e.x, e.y, e.z); }
        public void Translate(Vector3 d) { position = position + rotation * d; }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100, 100);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition;
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// For a screen-space canvas: the screen point relative to the rect's pivot, which sits at
        /// the rect's position. True when the point falls on the rect's plane, as it always does.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera argument is ignored, and the rect's rotation and scale are not undone.
            // Unity maps the point into the rect's local space and uses the camera for canvases
            // that are not overlays.
            localPoint = new Vector2(screenPoint.x - rect.position.x, screenPoint.y - rect.position.y);
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void RunAwake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake");
        }

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Calls the script's own method of that name with no arguments, if it has one.</summary>
        internal object Call(string method)
        {
            MethodInfo m;
            var key = GetType().FullName + "." + method;
            if (!methods.TryGetValue(key, out m))
            {
                for (var t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            return m == null ? null : Invoke(m, this, null);
        }

        /// <summary>Calls the method and lets a script's own exception through as it is.</summary>
        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            Engine.coroutines.Add(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)Call(method)); }
        public void StopCoroutine(Coroutine c) { if (c != null) c.done = true; }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in Engine.coroutines) if (c.owner == this && c.routine == routine) c.done = true;
        }
        public void StopCoroutine(string method)
        {
            foreach (var c in Engine.coroutines) if (c.owner == this && c.routine.GetType().Name.Contains("<" + method + ">")) c.done = true;
        }
        public void StopAllCoroutines() { foreach (var c in Engine.coroutines) if (c.owner == this) c.done = true; }

        public void Invoke(string method, float time) { Engine.invokes.Add(new Engine.Invocation(this, method, Time.time + time, -1)); }
        public void InvokeRepeating(string method, float time, float rate) { Engine.invokes.Add(new Engine.Invocation(this, method, Time.time + time, rate)); }
        public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string method) { Engine.invokes.RemoveAll(i => i.owner == this && i.method == method); }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waiting;
        internal float waitUntil;
        internal int frame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        internal bool Ready()
        {
            if (frame == Time.frameCount) return false;
            var c = waiting as Coroutine;
            if (c != null) return c.done;
            if (waiting is WaitForSeconds) return Time.time >= waitUntil - 1e-4f;
            return true;
        }

        /// <summary>Runs the routine on to its next yield.</summary>
        internal void Step()
        {
            frame = Time.frameCount;
            while (!done)
            {
                if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
                var top = stack.Peek();
                if (!top.MoveNext())
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
                waiting = y;
                var w = y as WaitForSeconds;
                if (w != null) waitUntil = Time.time + w.seconds;
                return;
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }
}
