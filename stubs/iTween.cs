// Stand-in for iTween and iTweenPath, the third-party tween library that no registry serves: a
// small replacement written from the game's calls. A tween changes the object's transform frame by
// frame to its target, with its ease and loop; a new tween of the same kind on an object replaces
// the one running there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each call puts a tween in the running list, holding a getter and setter on the target's
/// transform. Host.RunFrame calls Advance with the frame's delta time, and Apply turns progress
/// from 0 to 1 into a value through the ease, a path or a dying shake. Only three ease types and
/// two loop types exist here, far fewer than iTween offers.
/// </summary>
public class iTween
{
    public enum EaseType { linear, spring, easeOutBounce }
    public enum LoopType { loop, pingPong }

    internal static readonly List<iTween> running = new List<iTween>();
    GameObject target;
    string kind;
    Func<Vector3> get;
    Action<Vector3> set;
    Vector3 from, to, shake, offset;
    Vector3[] path;
    float time, elapsed;
    EaseType ease;
    object loop;
    bool back;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        bool local = args["islocal"] is true;
        var tween = Begin(target, "move", args, local ? () => t.localPosition : () => t.position,
            local ? v => t.localPosition = v : v => t.position = v);
        if (args["position"] is Vector3 position) tween.to = position;
        if (args.ContainsKey("path"))
        {
            // An unknown path moves nothing.
            tween.path = args["path"] is Vector3[] nodes ? new[] { tween.from }.Concat(nodes).ToArray() : new[] { tween.from };
            tween.to = tween.path.Last();
        }
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        Begin(target, "scale", args, () => t.localScale, v => t.localScale = v);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        var t = target.transform;
        Begin(target, "rotate", args, () => t.eulerAngles, v => t.eulerAngles = v);
    }

    // The amounts are turns; "speed" is degrees a second.
    public static void RotateBy(GameObject target, Hashtable args)
    {
        var t = target.transform;
        var tween = Begin(target, "rotate", args, () => t.eulerAngles, v => t.eulerAngles = v);
        tween.to = tween.from + Amounts(args) * 360;
        if (args.ContainsKey("speed"))
            tween.time = Distance(tween.from, tween.to) / Convert.ToSingle(args["speed"]);
    }

    // Shakes the scale by up to the amounts, dying away over the time; it ends where it began.
    public static void ShakeScale(GameObject target, Hashtable args)
    {
        var t = target.transform;
        Begin(target, "shake", args, () => t.localScale, v => t.localScale = v).shake = Amounts(args);
    }

    public static void Stop(GameObject target)
    {
        running.RemoveAll(tween => tween.target == target);
    }

    static Vector3 Amounts(Hashtable args) => new Vector3(Value(args, "x", 0), Value(args, "y", 0), Value(args, "z", 0));

    static float Value(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    static float Distance(Vector3 a, Vector3 b)
    {
        var d = b - a;
        return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
    }

    static iTween Begin(GameObject target, string kind, Hashtable args, Func<Vector3> get, Action<Vector3> set)
    {
        running.RemoveAll(tween => tween.target == target && tween.kind == kind);
        var from = get();
        var tw = new iTween
        {
            target = target, kind = kind, get = get, set = set, from = from,
            to = new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), Value(args, "z", from.z)),
            time = Value(args, "time", 1), ease = args["easetype"] is EaseType e ? e : EaseType.linear, loop = args["looptype"],
        };
        running.Add(tw);
        return tw;
    }

    internal static void Advance(float deltaTime)
    {
        foreach (var tw in running.ToList())
        {
            if (tw.target == null) { running.Remove(tw); continue; }
            tw.elapsed += deltaTime;
            float p = tw.time <= 0 ? 1 : Math.Min(tw.elapsed / tw.time, 1);
            tw.Apply(tw.back ? 1 - p : p);
            if (p < 1) continue;
            if (tw.loop == null) running.Remove(tw);
            tw.elapsed = 0;
            if (tw.loop is LoopType.pingPong) tw.back = !tw.back;
        }
    }

    void Apply(float p)
    {
        if (kind == "shake")
        {
            var next = shake * ((1 - p) * (float)Math.Sin(p * Math.PI * 8));
            set(get() - offset + next);
            offset = next;
            return;
        }
        float e = Ease(p);
        if (path != null) set(PointOnPath(e));
        else set(p >= 1 ? to : p <= 0 ? from : from + (to - from) * e);
    }

    Vector3 PointOnPath(float e)
    {
        float length = 0;
        for (int i = 1; i < path.Length; i++) length += Distance(path[i - 1], path[i]);
        float along = e * length;
        for (int i = 1; i < path.Length; i++)
        {
            float step = Distance(path[i - 1], path[i]);
            if (along <= step && step > 0) return path[i - 1] + (path[i] - path[i - 1]) * (along / step);
            along -= step;
        }
        return path.Last();
    }

    float Ease(float p)
    {
        switch (ease)
        {
            case EaseType.spring:
                return (float)(1 - Math.Cos(p * Math.PI * 2.5) * Math.Exp(-4 * p));
            case EaseType.easeOutBounce:
                const float n = 7.5625f, d = 2.75f;
                if (p < 1 / d) return n * p * p;
                if (p < 2 / d) { p -= 1.5f / d; return n * p * p + 0.75f; }
                if (p < 2.5f / d) { p -= 2.25f / d; return n * p * p + 0.9375f; }
                p -= 2.625f / d;
                return n * p * p + 0.984375f;
            default:
                return p;
        }
    }
}

public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    void Awake()
    {
        paths[pathName] = this;
    }

    public static Vector3[] GetPath(string requestedName)
    {
        return paths.TryGetValue(requestedName, out var path) && path != null ? path.nodes.ToArray() : null;
    }
}
