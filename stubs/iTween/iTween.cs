// A small stand-in for the iTween tweening library: MoveTo moves an object to a position over a time
// of game time with a named ease; a new MoveTo on the same object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic }

    Vector3 from, to;
    float duration, elapsed;
    EaseType ease;
    bool moving;

    /// <summary>A table from key, value pairs.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.position;
        tween.to = (Vector3)args["position"];
        tween.duration = Convert.ToSingle(args["time"]);
        tween.ease = args["easeType"] is EaseType e ? e : EaseType.linear;
        tween.elapsed = 0f;
        tween.moving = true;
    }

    void Update()
    {
        if (!moving) return;
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Math.Min(1f, elapsed / duration) : 1f;
        transform.position = from + (to - from) * Ease(t);
        moving = t < 1f;
    }

    float Ease(float t)
    {
        if (ease == EaseType.linear || t >= 1f) return t;
        const double period = 0.3;
        return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4) * (2 * Math.PI) / period) + 1);
    }
}
