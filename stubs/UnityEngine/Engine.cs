// Stand-in for the 2D engine's player loop: the live objects, the frame (Start, Update, coroutines,
// Invoke, deferred Destroy, scene activation), Instantiate's copy and the scene switch.
// Engine.Frame(seconds) runs one frame; Engine.Scene(name, builder) registers what a scene holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Registers what the scene of this name holds; a scene with no builder is empty.</summary>
        public static void Scene(string name, Action builder) { scenes[name] = builder; }

        /// <summary>Drops every object, timer and scene and starts the clock again, as a fresh start of the program does; PlayerPrefs are read back from their file.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Remove(go);
            objects.Clear(); coroutines.Clear(); timers.Clear(); scenes.Clear(); loads.Clear();
            Time.Reset();
            Application.Reset();
            Input.Reset();
            PlayerPrefs.Load();
        }

        /// <summary>Runs one frame of the given length in real seconds.</summary>
        public static void Frame(float seconds)
        {
            Time.Advance(seconds);
            foreach (Behaviour b in Behaviours())
                if (!b.started && Running(b))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            foreach (Behaviour b in Behaviours()) if (b.started && Running(b)) Call(b, "Update", null);
            foreach (Coroutine c in coroutines.ToArray()) if (!c.done && c.frame != Time.frameCount && Ready(c)) Step(c);
            coroutines.RemoveAll(c => c.done);
            foreach (KeyValuePair<float, Action> t in timers.ToArray())
                if (t.Key <= Time.time) { timers.Remove(t); t.Value(); }
            foreach (Behaviour b in Behaviours()) if (b.started && Running(b)) Call(b, "LateUpdate", null);
            AsyncOperation load = loads.Find(l => l.allowSceneActivation);
            if (load != null) Activate(load);
        }

        /// <summary>Runs frames of the given length until the simulated clock has moved on by the given seconds.</summary>
        public static void Run(float seconds, float frame = 0.05f)
        {
            for (float t = 0; t < seconds; t += frame) Frame(frame);
        }

        static void Activate(AsyncOperation load)
        {
            loads.Clear();
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keep && !go.destroyed) DestroyNow(go);
            Application.loadedLevelName = load.scene;
            Debug.Log("Scene loaded: " + load.scene);
            Action builder;
            if (scenes.TryGetValue(load.scene, out builder)) builder();
            load.isDone = true;
            load.progress = 1f;
        }

        internal static IEnumerable<GameObject> Live() { return objects.FindAll(go => !go.destroyed); }

        static List<Behaviour> Behaviours()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components) if (c is MonoBehaviour) list.Add((Behaviour)c);
            return list;
        }

        static bool Running(Behaviour b) { return !b.destroyed && b.enabled && b.awake && b.gameObject.activeInHierarchy; }

        internal static MethodInfo Find(Type type, string name, object value)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(Members | BindingFlags.DeclaredOnly))
                    if (m.Name == name)
                    {
                        ParameterInfo[] ps = m.GetParameters();
                        if (ps.Length == 0 || (ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value))))
                            return m;
                    }
            return null;
        }

        /// <summary>Calls a message; one that returns an IEnumerator runs as a coroutine, as SendMessage does.</summary>
        internal static bool Call(Component c, string name, object value)
        {
            MethodInfo m = Find(c.GetType(), name, value);
            if (m == null) return false;
            object r;
            try
            {
                r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (r is IEnumerator) StartCoroutine((MonoBehaviour)c, (IEnumerator)r, name);
            return true;
        }

        internal static void Wake(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || b.awake) return;
            b.awake = true;
            if (!(b is MonoBehaviour)) return;
            Call(b, "Awake", null);
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b == null || b.destroyed) continue;
                if (nowActive)
                {
                    if (!b.awake) Wake(b);
                    else if (b.enabled && b is MonoBehaviour) Call(b, "OnEnable", null);
                }
                else if (b.awake && b is MonoBehaviour)
                {
                    StopCoroutines((MonoBehaviour)b, null);
                    if (b.enabled) Call(b, "OnDisable", null);
                }
                if (go.activeInHierarchy != nowActive) return;
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) ActiveChanged(child.gameObject, nowActive);
        }

        // Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because " + owner.name + " is inactive");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, name = name };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)owner && (name == null || c.name == name)) c.done = true;
        }

        static bool Ready(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; return false; }
            object w = c.waiting;
            if (w is WaitForSeconds) return Time.time >= c.until;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            return true;
        }

        static void Step(Coroutine c)
        {
            c.frame = Time.frameCount;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                object w = top.Current;
                if (w is IEnumerator) { c.stack.Push((IEnumerator)w); continue; }
                c.waiting = w;
                if (w is WaitForSeconds) c.until = Time.time + ((WaitForSeconds)w).seconds;
                return;
            }
            c.done = true;
        }

        internal static void Invoke(MonoBehaviour owner, string name, float delay)
        {
            // The method is looked up through Find with a null value, so a method taking one
            // parameter can be invoked here, receiving null or the parameter type's default, while
            // Unity's Invoke calls only methods with no parameters.
            timers.Add(new KeyValuePair<float, Action>(Time.time + delay, () => { if (!owner.destroyed) Call(owner, name, null); }));
        }

        // Destroy

        internal static void DestroyLater(Object obj, float delay)
        {
            timers.Add(new KeyValuePair<float, Action>(Time.time + delay, () => { if (!obj.destroyed) DestroyNow(obj); }));
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                // Destroying a single component calls OnDisable here but never OnDestroy, while
                // Unity also calls OnDestroy on a MonoBehaviour it destroys once that behaviour
                // has woken.
                if (c.go.activeInHierarchy && c is MonoBehaviour && ((Behaviour)c).enabled) Call(c, "OnDisable", null);
                c.destroyed = true;
                c.go.components.Remove(c);
                return;
            }
            if (go.activeInHierarchy) ActiveChanged(go, false);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            Remove(go);
        }

        static void Remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour && ((Behaviour)c).awake && !c.destroyed) Call(c, "OnDestroy", null);
                c.destroyed = true;
            }
            go.destroyed = true;
            objects.Remove(go);
        }

        // Instantiate: a copy of the object tree with the public and [SerializeField] fields of its components,
        // references inside the tree pointing at the copies.

        internal static Object Clone(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new Same());
            GameObject copy = CopyTree(source, null, map);
            copy.name = source.name + "(Clone)";
            copy.transform.localPosition = source.transform.position;
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
            if (copy.activeInHierarchy) ActiveChanged(copy, true);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name) { active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            Transform t = copy.transform;
            if (parent != null) t.SetParentQuiet(parent);
            t.localPosition = source.transform.localPosition;
            t.localScale = source.transform.localScale;
            t.localEulerAngles = source.transform.localEulerAngles;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = copy;
                if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, t, map);
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Members | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    // Only Object references and arrays of Objects are remapped or given their own
                    // copy here. A list, any other array or a class instance in a field stays
                    // shared by reference between the original and the copy, while Unity's
                    // serialization gives the copy its own.
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if ((object)o != null && map.TryGetValue(o, out mapped)) return mapped;
            Array array = value as Array;
            if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) return value;
            Array result = (Array)array.Clone();
            for (int i = 0; i < result.Length; i++) result.SetValue(Remap(result.GetValue(i), map), i);
            return result;
        }

        class Same : IEqualityComparer<Object>
        {
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
