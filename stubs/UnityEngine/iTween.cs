// Stand-in for the iTween library: a small working replacement of the calls that src/ makes.
// MoveTo (position or a path, time, delay, easetype, onstart with its target and parameters),
// MoveBy and RotateBy (x, easeType, loopType pingPong, delay; 1 s when no time is given), and the
// ease curves easeInOutSine, easeInOutExpo and easeInOutBack.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { Move, Rotate }

    Kind kind;
    Hashtable args;
    Vector3[] points;
    Quaternion startRotation;
    float angle;
    float time = 1f, delay, elapsed;
    bool pingPong, reverse, begun;
    Func<float, float> ease = Linear;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween t = Begin(target, args, Kind.Move);
        List<Vector3> path = new List<Vector3> { target.transform.position };
        if (args["path"] is Vector3[] nodes) path.AddRange(nodes);
        else if (args["position"] is Vector3 p) path.Add(p);
        t.points = path.ToArray();
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        iTween t = Begin(target, args, Kind.Move);
        Vector3 start = target.transform.position;
        Vector3 by = new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z"));
        t.points = new[] { start, start + by };
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        iTween t = Begin(target, args, Kind.Rotate);
        t.startRotation = target.transform.rotation;
        // Only x is read, so the y and z turns that iTween's RotateBy also takes are ignored here.
        t.angle = Number(args, "x") * 360f;
    }

    static iTween Begin(GameObject target, Hashtable args, Kind kind)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        if (args.ContainsKey("time")) t.time = Number(args, "time");
        t.delay = Number(args, "delay");
        // A loopType of loop is treated as no loop here, while iTween restarts the tween from its
        // start.
        t.pingPong = (args["looptype"] as string) == "pingPong";
        t.ease = Ease(args["easetype"] as string);
        return t;
    }

    static float Number(Hashtable args, string key) { return args[key] == null ? 0f : Convert.ToSingle(args[key]); }

    void Update()
    {
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            if (delay > 0f) return;
        }
        if (!begun)
        {
            begun = true;
            if (args["onstart"] is string method)
            {
                GameObject target = args["onstarttarget"] as GameObject ?? gameObject;
                if (args.ContainsKey("onstartparams")) target.SendMessage(method, args["onstartparams"]);
                else target.SendMessage(method);
            }
            Apply(0f);
            return;
        }
        elapsed += Time.deltaTime;
        float p = Mathf.Clamp01(elapsed / time);
        Apply(reverse ? 1f - p : p);
        if (p >= 1f)
        {
            if (!pingPong) { Destroy(this); return; }
            reverse = !reverse;
            elapsed = 0f;
        }
    }

    void Apply(float progress)
    {
        float e = ease(progress);
        if (kind == Kind.Rotate)
        {
            transform.rotation = startRotation * Quaternion.AngleAxis(angle * e, Vector3.right);
            return;
        }
        // Straight segments through the path's points, shared out by length.
        float total = 0f;
        // iTween itself moves along a smooth curve through the path's nodes, so positions between
        // nodes differ from iTween's.
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float along = e * total;
        for (int i = 1; i < points.Length; i++)
        {
            float d = Vector3.Distance(points[i - 1], points[i]);
            if (along <= d || i == points.Length - 1)
            {
                transform.position = d <= 0f ? points[i] : Vector3.Lerp(points[i - 1], points[i], along / d);
                return;
            }
            along -= d;
        }
    }

    static Func<float, float> Ease(string name)
    {
        switch (name)
        {
            case "easeInOutSine":
                return t => -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
            case "easeInOutExpo":
                return t =>
                {
                    if (t <= 0f) return 0f;
                    if (t >= 1f) return 1f;
                    return t < 0.5f ? 0.5f * (float)Math.Pow(2, 20 * t - 10) : 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
                };
            case "easeInOutBack":
                return t =>
                {
                    const float s = 1.70158f * 1.525f;
                    float u = t * 2f;
                    if (u < 1f) return 0.5f * (u * u * ((s + 1f) * u - s));
                    u -= 2f;
                    return 0.5f * (u * u * ((s + 1f) * u + s) + 2f);
                };
            default:
                // A missing or other ease type is linear here, while iTween's own default ease is
                // easeOutExpo.
                return Linear;
        }
    }

    static float Linear(float t) { return t; }
}
