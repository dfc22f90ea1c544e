// Stand-in for iTween: each tween is an iTween component on its target, set up by Hash arguments; every ease linear.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Every ease type acts as linear here, unlike iTween, whose default ease is easeOutExpo.
    /// </summary>
    public enum EaseType { linear, spring, easeOutBounce }

    public enum LoopType { none, loop, pingPong }

    string type;   // move, scale, rotate or shake
    string method; // to or by
    Hashtable args;
    bool started, stopped, local;
    float time, elapsed;
    LoopType loop;
    Vector3 from, to;
    Vector3[] points; // move along a path

    public static Hashtable Hash(params object[] args)
    {
        Hashtable h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", "to", args); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", "to", args); }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", "to", args); }

    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", "by", args); }

    public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, "shake", "to", args); }

    // A new tween replaces the running one of its type, unless it is the very same call (as made from an Update).
    static void Launch(GameObject target, string type, string method, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.stopped || old.type != type) continue;
            if (old.method == method && Same(old.args, args)) return;
            old.Stop();
        }
        iTween tw = target.AddComponent<iTween>();
        tw.type = type;
        tw.method = method;
        tw.args = args;
    }

    void Update()
    {
        if (stopped) return;
        if (type == null) { Stop(); return; } // a copy made by Instantiate: iTween's state is not serialized
        if (!started) Begin();
        float dt = Time.deltaTime;
        if (dt <= 0) return;
        elapsed += dt;
        if (time <= 0 || (loop == LoopType.none && elapsed >= time - 1e-4f))
        {
            Apply(1);
            Stop();
        }
        else if (loop == LoopType.none)
        {
            Apply(elapsed / time);
        }
        else if (loop == LoopType.loop)
        {
            elapsed %= time;
            Apply(elapsed / time);
        }
        else
        {
            elapsed %= 2 * time;
            Apply(elapsed <= time ? elapsed / time : 2 - elapsed / time);
        }
    }

    void Begin()
    {
        started = true;
        // Only islocal, looptype, time, speed, path, position and x, y, z are read; keys such as
        // delay, easetype and oncomplete have no effect in this stub, unlike in iTween, which
        // honours them.
        local = args.ContainsKey("islocal") && (bool)args["islocal"];
        loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        time = args.ContainsKey("time") ? F(args["time"]) : 1f;
        Transform t = transform;
        if (type == "move")
        {
            from = local ? t.localPosition : t.position;
            Vector3[] path = args["path"] as Vector3[];
            if (path != null)
            {
                points = new Vector3[path.Length + 1];
                points[0] = from;
                path.CopyTo(points, 1);
                to = points[points.Length - 1];
            }
            else if (args.ContainsKey("position")) to = (Vector3)args["position"];
            else to = Axes(from);
        }
        else if (type == "scale")
        {
            from = t.localScale;
            to = Axes(from);
        }
        else if (type == "rotate")
        {
            from = local ? t.localEulerAngles : t.eulerAngles;
            if (method == "by") to = from + Axes(Vector3.zero) * 360f;
            else
            {
                Vector3 e = Axes(from);
                to = from + new Vector3(Mathf.DeltaAngle(from.x, e.x), Mathf.DeltaAngle(from.y, e.y), Mathf.DeltaAngle(from.z, e.z));
            }
        }
        else
        {
            from = t.localScale;
            to = Axes(Vector3.zero); // shake amounts
        }
        if (args.ContainsKey("speed") && type != "shake") time = Distance() / F(args["speed"]);
    }

    void Apply(float p)
    {
        Transform t = transform;
        if (type == "move")
        {
            Vector3 v = points != null ? Along(p) : Vector3.Lerp(from, to, p);
            if (local) t.localPosition = v; else t.position = v;
        }
        else if (type == "scale")
        {
            t.localScale = Vector3.Lerp(from, to, p);
        }
        else if (type == "rotate")
        {
            Vector3 v = Vector3.Lerp(from, to, p);
            if (local) t.localEulerAngles = v; else t.eulerAngles = v;
        }
        else
        {
            // Wobbles around the original scale, fading out over the time.
            float w = (1 - p) * Mathf.Sin(p * time * 50f);
            // The offset here is a sine that comes out the same on every run, unlike iTween, which
            // picks random offsets within the amounts each frame.
            t.localScale = p >= 1 ? from : from + to * w;
        }
    }

    void Stop()
    {
        stopped = true;
        Destroy(this);
    }

    float Distance()
    {
        if (points == null) return (to - from).magnitude;
        float d = 0;
        for (int i = 1; i < points.Length; i++) d += (points[i] - points[i - 1]).magnitude;
        return d;
    }

    // The point at fraction p of the path's length.
    Vector3 Along(float p)
    {
        float left = p * Distance();
        for (int i = 1; i < points.Length && p < 1; i++)
        {
            float seg = (points[i] - points[i - 1]).magnitude;
            if (left <= seg && seg > 0) return Vector3.Lerp(points[i - 1], points[i], left / seg);
            left -= seg;
        }
        return points[points.Length - 1];
    }

    Vector3 Axes(Vector3 v)
    {
        if (args.ContainsKey("x")) v.x = F(args["x"]);
        if (args.ContainsKey("y")) v.y = F(args["y"]);
        if (args.ContainsKey("z")) v.z = F(args["z"]);
        return v;
    }

    static bool Same(Hashtable a, Hashtable b)
    {
        if (a.Count != b.Count) return false;
        foreach (DictionaryEntry e in b)
            if (!a.ContainsKey(e.Key) || !object.Equals(a[e.Key], e.Value)) return false;
        return true;
    }

    static float F(object o) { return System.Convert.ToSingle(o); }

}
