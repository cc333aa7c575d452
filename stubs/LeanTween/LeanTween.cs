// Stand-in for the LeanTween tweening library: the calls that start a tween on a GameObject's
// transform, cancel them and ask whether one runs. Tweens are advanced once a frame by a hidden
// updater object kept across scenes. Every ease type moves linearly here.
using System.Collections.Generic;
using UnityEngine;

public static class LeanTween
{
    internal static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTweenUpdater updater;

    static LTDescr Add(GameObject go, LTDescr.Kind kind, Vector3 to, float time)
    {
        if (updater == null)
        {
            GameObject host = new GameObject("~LeanTween");
            UnityEngine.Object.DontDestroyOnLoad(host);
            updater = host.AddComponent<LeanTweenUpdater>();
        }
        LTDescr d = new LTDescr(go, kind, to, time);
        tweens.Add(d);
        return d;
    }

    public static LTDescr scale(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.Scale, to, time); }
    public static LTDescr scaleX(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.ScaleX, new Vector3(to, 0, 0), time); }
    public static LTDescr scaleY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.ScaleY, new Vector3(to, 0, 0), time); }
    public static LTDescr move(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.Move, to, time); }
    /// <summary>Follows the curve the points span (first to last, the middle ones pulling).</summary>
    public static LTDescr move(GameObject go, Vector3[] path, float time) { return Path(go, LTDescr.Kind.MovePath, path, time); }
    public static LTDescr moveX(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveX, new Vector3(to, 0, 0), time); }
    public static LTDescr moveY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveY, new Vector3(to, 0, 0), time); }
    public static LTDescr moveLocal(GameObject go, Vector3 to, float time) { return Add(go, LTDescr.Kind.MoveLocal, to, time); }
    public static LTDescr moveLocal(GameObject go, Vector3[] path, float time) { return Path(go, LTDescr.Kind.MoveLocalPath, path, time); }
    public static LTDescr moveLocalX(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveLocalX, new Vector3(to, 0, 0), time); }
    public static LTDescr moveLocalY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.MoveLocalY, new Vector3(to, 0, 0), time); }
    public static LTDescr rotateZ(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.RotateZ, new Vector3(to, 0, 0), time); }
    public static LTDescr rotateY(GameObject go, float to, float time) { return Add(go, LTDescr.Kind.RotateY, new Vector3(to, 0, 0), time); }

    static LTDescr Path(GameObject go, LTDescr.Kind kind, Vector3[] path, float time)
    {
        LTDescr d = Add(go, kind, Vector3.zero, time);
        d.path = path;
        return d;
    }

    /// <summary>Turns the object by add degrees about the axis through its own position.</summary>
    public static LTDescr rotateAround(GameObject go, Vector3 axis, float add, float time)
    {
        LTDescr d = Add(go, LTDescr.Kind.RotateAround, new Vector3(add, 0, 0), time);
        d.axis = axis;
        d.from = Vector3.zero;
        d.hasFrom = true;
        return d;
    }

    /// <summary>Stops every tween of the object; their onComplete is not called.</summary>
    public static void cancel(GameObject go)
    {
        tweens.RemoveAll(d => (object)d.target == go);
    }

    public static bool isTweening(GameObject go)
    {
        return tweens.Exists(d => (object)d.target == go);
    }

    internal static void Step()
    {
        foreach (LTDescr d in tweens.ToArray())
        {
            if (!tweens.Contains(d)) continue;
            if (d.target == null) { tweens.Remove(d); continue; }
            if (d.Advance(d.useEstimatedTime ? Time.unscaledDeltaTime : Time.deltaTime))
            {
                tweens.Remove(d);
                if (d.onComplete != null) d.onComplete();
            }
        }
    }
}

class LeanTweenUpdater : MonoBehaviour
{
    void Update() { LeanTween.Step(); }
}
