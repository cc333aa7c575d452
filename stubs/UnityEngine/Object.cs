// Stand-in for the 2D engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain in-process version that runs the game's scripts the way the
// engine would, with messages, coroutines and frames driven by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Engine.Clone(original); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Engine.Clone(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float delay) { if (obj != null) Engine.DestroyLater(obj, delay); }
        public static void DestroyImmediate(Object obj) { if (obj != null) Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
            go.transform.root.gameObject.keep = true;
        }
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.Live())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, asset, keep;
        readonly Transform trans;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            trans = new Transform { go = this };
            components.Add(trans);
            if (!asset) Engine.objects.Add(this);
        }

        public Transform transform { get { return trans; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !asset && !destroyed && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy) Engine.ActiveChanged(this, !before);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T && !c.destroyed) return c as T;
            return null;
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        /// <summary>
        /// This search also goes into inactive children, which the engine's GetComponentInChildren
        /// skips by default.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            T found = GetComponent<T>();
            foreach (Transform child in trans.children) if (found == null) found = child.gameObject.GetComponentInChildren<T>();
            return found;
        }

        /// <summary>
        /// When the component is missing, these shortcuts add one (a BoxCollider in the collider
        /// case), while the engine's shortcut properties return null.
        /// </summary>
        public AudioSource audio { get { return GetComponent<AudioSource>() ?? AddComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>() ?? AddComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>() ?? AddComponent<BoxCollider>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>() ?? AddComponent<Rigidbody>(); } }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) received |= Engine.Call(c, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.Live())
                if (go.activeInHierarchy && go.trans.parent == null)
                {
                    if (go.name == name) return go;
                    Transform t = name.StartsWith(go.name + "/") ? go.trans.Find(name.Substring(go.name.Length + 1)) : null;
                    if (t != null) return t.gameObject;
                }
            foreach (GameObject go in Engine.Live())
                if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() where T : class { return go.GetComponentInChildren<T>(); }
        public AudioSource audio { get { return go.audio; } }
        public Renderer renderer { get { return go.renderer; } }
        public Collider collider { get { return go.collider; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awake && go.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.Find(GetType(), methodName, value);
            if (m == null) { Debug.Log("Coroutine '" + methodName + "' couldn't be started"); return null; }
            object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return result is IEnumerator ? Engine.StartCoroutine(this, (IEnumerator)result, methodName) : null;
        }
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 eulerLocal;
        Quaternion rotLocal = Quaternion.identity;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            // World position here is the parent's position plus localPosition, ignoring the
            // parent's rotation and scale, which the engine applies to localPosition before adding
            // it.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }
        public Quaternion localRotation
        {
            get { return rotLocal; }
            set { rotLocal = value; eulerLocal = value.eulerAngles; }
        }
        public Vector3 localEulerAngles
        {
            get { return new Vector3(Wrap(eulerLocal.x), Wrap(eulerLocal.y), Wrap(eulerLocal.z)); }
            set { eulerLocal = value; rotLocal = Quaternion.Euler(value); }
        }
        // Angles read back between 0 and 360, as the engine's do: -2000 reads 160.
        static float Wrap(float angle) { return (angle % 360f + 360f) % 360f; }
        public Quaternion rotation
        {
            get { return parentTransform == null ? rotLocal : parentTransform.rotation * rotLocal; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles
        {
            get { return parentTransform == null ? localEulerAngles : rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); if (parentTransform == null) eulerLocal = value; }
        }
        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }
        public void SetParent(Transform value, bool worldPositionStays)
        {
            bool before = go.activeInHierarchy;
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
            if (worldPositionStays) position = world;
            if (before != go.activeInHierarchy) Engine.ActiveChanged(go, !before);
        }
        internal void SetParentQuiet(Transform value) { parentTransform = value; value.children.Add(this); }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }
}
