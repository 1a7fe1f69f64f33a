// Replacement for iTween, the tween library (a Unity plug-in), written for the engine stand-in from
// what src/ calls: MoveTo, ScaleTo and RotateTo, Pause and Resume, and the paths of iTweenPath. A
// tween is a component on the tweened object and runs on the engine's frames.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeOutSine, easeOutElastic, easeInOutElastic, easeOutBounce }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float elapsed;
    bool paused, stopped, begun, forward = true;
    Vector3 from, to;
    Vector3[] path;
    float duration;

    /// <summary>Keys are read without regard to case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>To x, y, z or position, or through the nodes of path.</summary>
    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    /// <summary>To x, y, z in degrees, taken as they are: 1080 is three turns.</summary>
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    public static void Pause(GameObject target) { foreach (var t in target.components.OfType<iTween>()) t.paused = true; }
    public static void Resume(GameObject target) { foreach (var t in target.components.OfType<iTween>()) t.paused = false; }

    /// <summary>A new tween replaces the one of the same kind running on the object.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind)) old.Stop();
        var tween = (iTween)target.AddComponent(typeof(iTween));
        tween.kind = kind;
        tween.args = args;
    }

    void Stop() { stopped = true; Destroy(this); }

    float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }

    Vector3 Value
    {
        get { return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles; }
        set { if (kind == "move") transform.position = value; else if (kind == "scale") transform.localScale = value; else transform.eulerAngles = value; }
    }

    /// <summary>Reads where it goes once its delay is over; axes not given keep their value.</summary>
    void Begin()
    {
        begun = true;
        from = to = Value;
        if (args["path"] is Vector3[] nodes)
        {
            path = new[] { from }.Concat(nodes).ToArray();
            to = nodes[nodes.Length - 1];
        }
        if (args["position"] is Vector3 position) to = position;
        to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
        duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
    }

    void Update()
    {
        if (paused || stopped) return;
        elapsed += Engine.Step;
        float delay = Number("delay", 0);
        if (elapsed < delay) return;
        if (!begun) Begin();
        float t = duration <= 0 ? 1 : Math.Min((elapsed - delay) / duration, 1);
        float eased = Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, t);
        Value = path != null ? Along(path, eased) : forward ? from + (to - from) * eased : to + (from - to) * eased;
        if (t < 1) return;
        var loop = args["looptype"] is LoopType l ? l : LoopType.none;
        if (loop == LoopType.none) Stop();
        elapsed = delay;
        if (loop == LoopType.pingPong) forward = !forward;
        var method = args["oncomplete"] as string;
        if (!string.IsNullOrEmpty(method)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
    }

    /// <summary>The point at that share of the way along the nodes.</summary>
    static Vector3 Along(Vector3[] nodes, float share)
    {
        float left = share * Enumerable.Range(1, nodes.Length - 1).Sum(i => (nodes[i] - nodes[i - 1]).magnitude);
        for (int i = 1; i < nodes.Length; i++)
        {
            float length = (nodes[i] - nodes[i - 1]).magnitude;
            if (left <= length || i == nodes.Length - 1) return nodes[i - 1] + (nodes[i] - nodes[i - 1]) * (length == 0 ? 1 : left / length);
            left -= length;
        }
        return nodes[0];
    }

    /// <summary>The usual curves: from 0 at t = 0 to 1 at t = 1.</summary>
    static float Ease(EaseType type, float t)
    {
        double p = t, c = 2 * Math.PI;
        switch (type)
        {
            case EaseType.easeOutBack: p -= 1; return (float)(p * p * (2.70158 * p + 1.70158) + 1);
            case EaseType.easeOutSine: return (float)Math.Sin(p * Math.PI / 2);
            case EaseType.easeOutElastic: return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * c / 3) + 1);
            case EaseType.easeInOutElastic:
                if (t <= 0 || t >= 1) return t;
                double wave = Math.Sin((20 * p - 11.125) * c / 4.5);
                return (float)(p < 0.5 ? -Math.Pow(2, 20 * p - 10) * wave / 2 : Math.Pow(2, -20 * p + 10) * wave / 2 + 1);
            case EaseType.easeOutBounce:
                const double n = 7.5625, d = 2.75;
                if (p < 1 / d) return (float)(n * p * p);
                if (p < 2 / d) { p -= 1.5 / d; return (float)(n * p * p + 0.75); }
                if (p < 2.5 / d) { p -= 2.25 / d; return (float)(n * p * p + 0.9375); }
                p -= 2.625 / d; return (float)(n * p * p + 0.984375);
            default: return t;
        }
    }
}

/// <summary>A path that a scene names and gives nodes; MoveTo with "path" passes through them.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public Vector3[] nodes;

    public static Vector3[] GetPath(string requestedName)
    {
        return Engine.Objects.SelectMany(o => o.components.OfType<iTweenPath>()).First(p => p.pathName == requestedName).nodes;
    }
}
