// Stand-in for the HOTween tweening library: HOTween.To drives the named float, Vector3 or
// Quaternion properties and fields of any object by reflection, once a frame, from a hidden
// updater object kept across scenes.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    /// <summary>
    /// Only two ease types exist in this stub, while HOTween offers many more.
    /// </summary>
    public enum EaseType { Linear, EaseOutQuart }

    /// <summary>
    /// Yoyo is the only loop type here, and Loops stores the count but ignores the type, so every
    /// looped tween goes back and forth; HOTween also has Restart and Incremental loops and follows
    /// the type given.
    /// </summary>
    public enum LoopType { Yoyo }

    public class TweenParms
    {
        internal readonly List<KeyValuePair<string, object>> props = new List<KeyValuePair<string, object>>();
        internal EaseType ease = EaseType.Linear;
        internal int loops = 1;

        public TweenParms Prop(string name, object endValue) { props.Add(new KeyValuePair<string, object>(name, endValue)); return this; }
        public TweenParms Ease(EaseType type) { ease = type; return this; }
        /// <summary>Yoyo: each loop goes one way, the next comes back; -1 loops forever.</summary>
        public TweenParms Loops(int count, LoopType type) { loops = count; return this; }
    }

    /// <summary>
    /// To returns nothing in this stub, unlike HOTween, whose To returns the Tweener it creates so
    /// that callers can keep and control it.
    /// </summary>
    public static class HOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static HOTweenUpdater updater;

        /// <summary>A null target gives no tween.</summary>
        public static void To(object target, float duration, TweenParms parms)
        {
            if (target == null) return;
            if (updater == null)
            {
                GameObject host = new GameObject("~HOTween");
                UnityEngine.Object.DontDestroyOnLoad(host);
                updater = host.AddComponent<HOTweenUpdater>();
            }
            tweens.Add(new Tween(target, duration, parms));
        }

        internal static void Step(float dt)
        {
            foreach (Tween t in tweens.ToArray())
                if (t.Gone() || t.Advance(dt)) tweens.Remove(t);
        }
    }

    class HOTweenUpdater : MonoBehaviour
    {
        void Update() { HOTween.Step(Time.deltaTime); }
    }

    class Tween
    {
        const float Slack = 1e-5f; // float sums of frame times end a loop on the frame they should
        readonly object target;
        readonly float duration;
        readonly TweenParms parms;
        readonly object[] from;
        float passed;
        int loopsDone;

        public Tween(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            from = new object[parms.props.Count];
            for (int i = 0; i < from.Length; i++) from[i] = Member(parms.props[i].Key, null, false);
        }

        /// <summary>True when the target is an engine object that has been destroyed.</summary>
        public bool Gone()
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            return (object)o != null && o == null;
        }

        /// <summary>Moves on by dt seconds; true once all loops are done.</summary>
        public bool Advance(float dt)
        {
            passed += dt;
            bool done = false;
            while (passed >= duration - Slack && !done)
            {
                loopsDone++;
                done = parms.loops >= 0 && loopsDone >= Math.Max(parms.loops, 1);
                if (duration <= Slack) { passed = 0; break; }
                if (!done) passed -= duration;
            }
            float r = done || duration <= Slack ? 1f : Math.Max(passed, 0f) / duration;
            if (loopsDone % 2 == 1 && !done) r = 1f - r;
            if (done && loopsDone % 2 == 0) r = 0f;
            if (parms.ease == EaseType.EaseOutQuart) r = 1f - (1f - r) * (1f - r) * (1f - r) * (1f - r);
            for (int i = 0; i < from.Length; i++)
                Member(parms.props[i].Key, Mix(from[i], parms.props[i].Value, r), true);
            return done;
        }

        static object Mix(object a, object b, float r)
        {
            if (a is float) return (float)a + (Convert.ToSingle(b) - (float)a) * r;
            if (a is Vector3) return (Vector3)a + ((Vector3)b - (Vector3)a) * r;
            if (a is Quaternion) return Turn((Quaternion)a, (Quaternion)b, r);
            return r >= 1f ? b : a;
        }

        /// <summary>Normalized blend of two rotations along the shorter way.</summary>
        static Quaternion Turn(Quaternion a, Quaternion b, float r)
        {
            float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1f : 1f;
            Quaternion q = new Quaternion(a.x + (s * b.x - a.x) * r, a.y + (s * b.y - a.y) * r,
                a.z + (s * b.z - a.z) * r, a.w + (s * b.w - a.w) * r);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        object Member(string name, object value, bool write)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            PropertyInfo p = target.GetType().GetProperty(name, flags);
            if (p != null)
            {
                if (!write) return p.GetValue(target, null);
                p.SetValue(target, value, null);
                return null;
            }
            FieldInfo f = target.GetType().GetField(name, flags);
            if (f == null) throw new ArgumentException("No property or field " + name + " on " + target.GetType().Name);
            if (!write) return f.GetValue(target);
            f.SetValue(target, value);
            return null;
        }
    }
}
