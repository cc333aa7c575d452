// Stand-in for the 2D engine's small types: yield instructions, components that only hold state
// (audio, renderers, colliders, animation), the Android bridge (answers default values and records the
// calls), attributes and enums.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal MonoBehaviour owner;
        internal string name;
        internal bool done;
        internal object waiting;
        internal float until;
        internal int frame;
    }

    public class AudioClip : Object { public float length = 1f; }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake = true;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>The clips played, in order.</summary>
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void Play() { isPlaying = true; played.Add(clip); }
        /// <summary>
        /// The delay is ignored and the clip starts at once, where Unity waits the given seconds.
        /// </summary>
        public void PlayDelayed(float delay) { Play(); }
        public void PlayOneShot(AudioClip shot) { played.Add(shot); }
        public void PlayOneShot(AudioClip shot, float volumeScale) { played.Add(shot); }
        public void Stop() { isPlaying = false; }
    }

    public class Material : Object { public Vector2 mainTextureOffset; }
    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { public Vector3 center, size = Vector3.one; }
    public class Rigidbody : Component { public Vector3 velocity; }
    public class ParticleSystem : Component { }
    public class AnimationClip : Object { public float length = 1f; }

    public class Animator : Behaviour
    {
        public string state;
        public void Play(string name) { state = name; }
        /// <summary>
        /// The fade time is ignored and the state changes at once, where Unity blends over that
        /// time.
        /// </summary>
        public void CrossFade(string name, float time) { state = name; }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Each call the code made into Java, as "class.method".</summary>
        public static readonly List<string> calls = new List<string>();
        protected readonly string className;

        public AndroidJavaObject(string className) { this.className = className; }
        /// <summary>
        /// No Java runs: each call only records "class.method". A call typed to AndroidJavaObject
        /// gets a new one named after the member, and any other return type gets its default value.
        /// </summary>
        public void Call(string method, params object[] args) { calls.Add(className + "." + method); }
        public T Call<T>(string method, params object[] args) { calls.Add(className + "." + method); return Default<T>(method); }
        public void CallStatic(string method, params object[] args) { calls.Add(className + "." + method); }
        public T CallStatic<T>(string method, params object[] args) { calls.Add(className + "." + method); return Default<T>(method); }
        public T GetStatic<T>(string field) { return Default<T>(field); }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public void Dispose() { }

        T Default<T>(string member)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + member) : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum KeyCode { None, Escape }
    public enum RuntimePlatform { LinuxPlayer, Android }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum IMECompositionMode { Auto, On, Off }
    public enum SystemLanguage { Chinese, English, Japanese, Korean, ChineseSimplified }
}
