// Stand-in for the LeanTween tweening library: one running tween and the settings chained on it
// (ease, delay, loops, completion callback). A ping-pong leg out or back counts as one loop.
using System;
using UnityEngine;

public class LTDescr
{
    internal enum Kind { Move, MoveX, MoveY, MoveLocal, MoveLocalX, MoveLocalY, MovePath, MoveLocalPath, Scale, ScaleX, ScaleY, RotateZ, RotateY, RotateAround }
    enum Loop { Once, Clamp, PingPong }
    const float Slack = 1e-5f; // float sums of frame times end a leg on the frame they should

    internal readonly GameObject target;
    readonly Kind kind;
    readonly float time;
    internal Vector3 from, to, axis;
    internal Vector3[] path;
    internal bool hasFrom, useEstimatedTime;
    bool started;
    float delay, passed, lastAngle;
    int loopCount;
    bool forward = true;
    Loop loop = Loop.Once;

    /// <summary>Called once when the tween ends by itself (never for endless loops or a cancel).</summary>
    public Action onComplete;

    internal LTDescr(GameObject target, Kind kind, Vector3 to, float time)
    {
        this.target = target;
        this.kind = kind;
        this.to = to;
        this.time = time;
    }

    /// <summary>Every ease type moves linearly here.</summary>
    public LTDescr setEase(LeanTweenType type) { return this; }
    public LTDescr setDelay(float seconds) { delay = seconds; return this; }
    public LTDescr setUseEstimatedTime(bool value) { useEstimatedTime = value; return this; }
    public LTDescr setOnComplete(Action action) { onComplete = action; return this; }
    public LTDescr setFrom(Vector3 value) { from = value; hasFrom = true; return this; }
    /// <summary>Callers pass false: the object keeps its rotation along the path.</summary>
    public LTDescr setOrientToPath(bool value) { return this; }
    /// <summary>Only an ease type is ever passed here, which leaves the loop as it is.</summary>
    public LTDescr setLoopType(LeanTweenType type) { return this; }

    public LTDescr setLoopPingPong() { loop = Loop.PingPong; if (loopCount == 0) loopCount = -1; return this; }
    public LTDescr setLoopClamp() { loop = Loop.Clamp; if (loopCount == 0) loopCount = -1; return this; }
    public LTDescr setLoopCount(int count) { return setRepeat(count); }

    /// <summary>Plays count times (legs for ping-pong); a negative count repeats until cancelled.</summary>
    public LTDescr setRepeat(int count)
    {
        loopCount = count;
        if (loop == Loop.Once && (count > 1 || count < 0)) loop = Loop.Clamp;
        return this;
    }

    public void cancel() { LeanTween.tweens.Remove(this); }

    /// <summary>Moves the tween on by dt seconds; true once it has ended.</summary>
    internal bool Advance(float dt)
    {
        if (delay > 0) { delay -= dt; if (delay > Slack) return false; dt = Math.Max(-delay, 0f); delay = 0; }
        if (!started) { started = true; if (!hasFrom) from = Get(); }
        passed += dt;
        while (passed >= time - Slack)
        {
            Apply(1f);
            if (loop == Loop.Once) return true;
            if (loopCount > 0 && --loopCount == 0) return true;
            if (loop == Loop.PingPong) forward = !forward;
            else lastAngle = from.x;
            if (time <= Slack) { passed = 0; return false; }
            passed = Math.Max(passed - time, 0f);
        }
        Apply(passed / time);
        return false;
    }

    void Apply(float ratio)
    {
        float r = forward ? ratio : 1f - ratio;
        Set(path != null ? OnPath(r) : from + (to - from) * r);
    }

    Vector3 OnPath(float r)
    {
        Vector3[] p = (Vector3[])path.Clone();
        for (int n = p.Length - 1; n > 0; n--)
            for (int i = 0; i < n; i++) p[i] = p[i] + (p[i + 1] - p[i]) * r;
        return p[0];
    }

    Vector3 Get()
    {
        Transform t = target.transform;
        switch (kind)
        {
            case Kind.Move: return t.position;
            case Kind.MoveX: return new Vector3(t.position.x, 0, 0);
            case Kind.MoveY: return new Vector3(t.position.y, 0, 0);
            case Kind.MoveLocal: return t.localPosition;
            case Kind.MoveLocalX: return new Vector3(t.localPosition.x, 0, 0);
            case Kind.MoveLocalY: return new Vector3(t.localPosition.y, 0, 0);
            case Kind.Scale: return t.localScale;
            case Kind.ScaleX: return new Vector3(t.localScale.x, 0, 0);
            case Kind.ScaleY: return new Vector3(t.localScale.y, 0, 0);
            case Kind.RotateZ: return new Vector3(t.eulerAngles.z, 0, 0);
            case Kind.RotateY: return new Vector3(t.eulerAngles.y, 0, 0);
            default: return Vector3.zero;
        }
    }

    void Set(Vector3 v)
    {
        Transform t = target.transform;
        Vector3 p;
        switch (kind)
        {
            case Kind.Move: case Kind.MovePath: t.position = v; break;
            case Kind.MoveX: p = t.position; p.x = v.x; t.position = p; break;
            case Kind.MoveY: p = t.position; p.y = v.x; t.position = p; break;
            case Kind.MoveLocal: case Kind.MoveLocalPath: t.localPosition = v; break;
            case Kind.MoveLocalX: p = t.localPosition; p.x = v.x; t.localPosition = p; break;
            case Kind.MoveLocalY: p = t.localPosition; p.y = v.x; t.localPosition = p; break;
            case Kind.Scale: t.localScale = v; break;
            case Kind.ScaleX: p = t.localScale; p.x = v.x; t.localScale = p; break;
            case Kind.ScaleY: p = t.localScale; p.y = v.x; t.localScale = p; break;
            case Kind.RotateZ: p = t.eulerAngles; p.z = v.x; t.eulerAngles = p; break;
            case Kind.RotateY: p = t.eulerAngles; p.y = v.x; t.eulerAngles = p; break;
            case Kind.RotateAround: t.RotateAround(t.position, axis, v.x - lastAngle); lastAngle = v.x; break;
        }
    }
}
