// Small working replacement for the iTween add-on (not its code): moves, rotates, scales, shakes
// and fades objects over game time, driven by the engine stand-in's player loop. Keys are read
// case-insensitively; numbers may be int, float or double; "speed" gives time = distance / speed.
// Linear is exact; every other ease uses one smooth curve from 0 to 1. A new tween of the same
// kind on the same object replaces the old one, unless it repeats the running one exactly: then,
// as in iTween, the new one is dropped (scripts call the same tween from Update every frame).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum EaseType
    {
        linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInCirc, easeOutCirc, easeInOutCirc,
        easeInBounce, easeOutBounce, easeInOutBounce, easeInElastic, easeOutElastic, easeInOutElastic
    }

    public enum LoopType { none, loop, pingPong }

    static readonly List<Tween> tweens = new List<Tween>();

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var a = new Args(args);
        bool local = a.Bool("islocal");
        Func<Vector3> read = () => local ? target.transform.localPosition : target.transform.position;
        Action<Vector3> write = v => { if (local) target.transform.localPosition = v; else target.transform.position = v; };
        var t = new Tween(target, "move", a, read, write);
        if (a.Has("path")) t.path = (Vector3[])a.Get("path");
        else if (a.Has("position")) t.absolute = a.Get("position") is Transform ? ((Transform)a.Get("position")).position : (Vector3)a.Get("position");
        Add(t);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Add(new Tween(target, "scale", new Args(args), () => target.transform.localScale, v => target.transform.localScale = v));
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        var t = Rotation(target, new Args(args));
        t.shortest = true;
        Add(t);
    }

    /// <summary>Turns by the given degrees about each axis, in the object's own space.</summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        var a = new Args(args);
        a.values["islocal"] = true;
        var t = Rotation(target, a);
        t.by = true;
        Add(t);
    }

    /// <summary>Shakes the angles by up to the given degrees, dying down, and ends where it began.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        var a = new Args(args);
        a.values["islocal"] = true;
        var t = Rotation(target, a);
        t.kind = "shake";
        t.shake = true;
        Add(t);
    }

    /// <summary>Fades the alpha of the sprites on the object and its children.</summary>
    public static void FadeTo(GameObject target, Hashtable args)
    {
        var a = new Args(args);
        a.values["x"] = a.Get("alpha");
        Func<Vector3> read = () =>
        {
            var s = target.GetComponent<SpriteRenderer>();
            return new Vector3(s == null ? 1 : s.color.a, 0, 0);
        };
        Action<Vector3> write = v =>
        {
            foreach (var s in Tree(target.transform).Select(x => x.GetComponent<SpriteRenderer>()).Where(s => s != null))
                s.color = new Color(s.color.r, s.color.g, s.color.b, v.x);
        };
        Add(new Tween(target, "fade", a, read, write));
    }

    static IEnumerable<Transform> Tree(Transform t) { return new[] { t }.Concat(t.Cast<Transform>().SelectMany(Tree)); }

    static Tween Rotation(GameObject target, Args a)
    {
        bool local = a.Bool("islocal");
        return new Tween(target, "rotate", a,
            () => local ? target.transform.localEulerAngles : target.transform.eulerAngles,
            v => { if (local) target.transform.localEulerAngles = v; else target.transform.eulerAngles = v; });
    }

    public static void Stop() { tweens.Clear(); }
    public static void Stop(GameObject target) { tweens.RemoveAll(t => t.target == target); }

    static void Add(Tween t)
    {
        if (t.target == null) throw new NullReferenceException("iTween needs a target object");
        if (tweens.Any(o => o.target == t.target && o.kind == t.kind && o.by == t.by && o.args.Same(t.args))) return;
        tweens.RemoveAll(o => o.target == t.target && o.kind == t.kind);
        tweens.Add(t);
    }

    internal static void Clear() { tweens.Clear(); }

    internal static void Step(float dt)
    {
        tweens.RemoveAll(t => t.target == null);
        foreach (var t in tweens.ToList())
            if (t.target.activeInHierarchy && t.Advance(dt)) tweens.Remove(t);
    }

    /// <summary>The Hash, with its keys in lower case.</summary>
    class Args
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal Args(Hashtable table) { foreach (DictionaryEntry e in table) values[e.Key.ToString().ToLowerInvariant()] = e.Value; }
        internal bool Has(string key) { return values.ContainsKey(key); }
        internal object Get(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }
        internal float? Number(string key) { return Has(key) ? Convert.ToSingle(Get(key)) : (float?)null; }
        internal bool Same(Args o) { return values.Count == o.values.Count && values.All(e => o.Has(e.Key) && Equals(e.Value, o.Get(e.Key))); }
        internal bool Bool(string key) { return Has(key) && Convert.ToBoolean(Get(key)); }
        internal T Enum<T>(string key, T fallback) where T : struct
        {
            var v = Get(key);
            if (v is T) return (T)v;
            T parsed;
            return v != null && System.Enum.TryParse(v.ToString(), true, out parsed) ? parsed : fallback;
        }
    }

    class Tween
    {
        internal readonly GameObject target;
        internal string kind;
        internal readonly Args args;
        readonly Func<Vector3> read;
        readonly Action<Vector3> write;
        internal Vector3[] path;
        internal Vector3? absolute;
        internal bool by, shortest, shake;
        Vector3 from, to;
        float time, delay, elapsed, length;
        bool begun;
        readonly bool linear;
        readonly LoopType loop;

        internal Tween(GameObject target, string kind, Args args, Func<Vector3> read, Action<Vector3> write)
        {
            this.target = target; this.kind = kind; this.args = args; this.read = read; this.write = write;
            time = args.Number("time") ?? 1;
            delay = args.Number("delay") ?? 0;
            linear = args.Enum("easetype", EaseType.easeOutQuad) == EaseType.linear;
            loop = args.Enum("looptype", LoopType.none);
        }

        void Begin()
        {
            begun = true;
            from = read();
            float?[] axes = { args.Number("x"), args.Number("y"), args.Number("z") };
            var amount = new Vector3(axes[0] ?? 0, axes[1] ?? 0, axes[2] ?? 0);
            if (by || shake) to = by ? from + amount : amount;
            else
            {
                to = absolute ?? new Vector3(axes[0] ?? from.x, axes[1] ?? from.y, axes[2] ?? from.z);
                if (shortest) to = from + new Vector3(Delta(from.x, to.x), Delta(from.y, to.y), Delta(from.z, to.z));
            }
            if (path != null) path = new[] { from }.Concat(path).ToArray();
            length = path == null ? (shake ? to.magnitude : (to - from).magnitude)
                : path.Zip(path.Skip(1), (p, q) => (q - p).magnitude).Sum();
            var speed = args.Number("speed");
            if (speed != null) time = speed.Value > 0 ? length / speed.Value : 0;
        }

        static float Delta(float a, float b)
        {
            float d = (b - a) % 360;
            if (d > 180) d -= 360;
            if (d < -180) d += 360;
            return d;
        }

        /// <summary>Moves the tween on by dt; true when it has ended.</summary>
        internal bool Advance(float dt)
        {
            if (delay > 0) { delay -= dt; if (delay > 0) return false; dt = -delay; delay = 0; }
            if (!begun) Begin();
            elapsed += dt;
            float t = time <= 0 ? 1 : elapsed / time;
            bool ended = false;
            if (loop == LoopType.loop) t = t >= 1 ? t % 1 : t;
            else if (loop == LoopType.pingPong) { t %= 2; if (t > 1) t = 2 - t; }
            else if (t >= 1) { t = 1; ended = true; }
            float e = linear ? t : t * t * (3 - 2 * t);
            if (shake) write(ended ? from : from + Vector3.Scale(to, new Vector3(Jitter(), Jitter(), Jitter())) * (1 - t));
            else write(path == null ? Vector3.LerpUnclamped(from, to, e) : PointOnPath(e));
            return ended;
        }

        static float Jitter() { return UnityEngine.Random.Range(-1f, 1f); }

        Vector3 PointOnPath(float t)
        {
            float goal = t * length;
            for (int i = 0; i + 1 < path.Length; i++)
            {
                float seg = (path[i + 1] - path[i]).magnitude;
                if (goal <= seg || i + 2 == path.Length) return Vector3.Lerp(path[i], path[i + 1], seg <= 0 ? 1 : goal / seg);
                goal -= seg;
            }
            return path[path.Length - 1];
        }
    }
}
