// Stand-in for iTween (MoveTo, ScaleTo, Hash, EaseType) (own small replacement, not iTween's code).
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

// One tween, run as a component on its target: waits "delay", reads the start value, eases to the
// end over "time", then removes itself. Starting stops older running tweens of the same kind there.
public class iTween : MonoBehaviour
{
    // Only the eases the scripts use; each runs the DOTween stand-in's curve of the same name.
    public enum EaseType { easeInQuad, easeOutQuad, easeOutCubic }

    bool scale, isLocal, running, stopped;
    float time = 1f, delay, elapsed;
    Ease ease = Ease.OutExpo;
    Hashtable args;
    Vector3 from, to;

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, false); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, true); }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    static void Launch(GameObject target, Hashtable args, bool scale)
    {
        Hashtable clean = new Hashtable();
        foreach (DictionaryEntry e in args) clean[e.Key.ToString().ToLowerInvariant()] = e.Value;
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.args = clean;
        if (clean.ContainsKey("time")) tween.time = Convert.ToSingle(clean["time"]);
        if (clean.ContainsKey("delay")) tween.delay = Convert.ToSingle(clean["delay"]);
        if (clean.ContainsKey("islocal")) tween.isLocal = (bool)clean["islocal"];
        object easeArg = clean["easetype"];
        if (easeArg is string name) easeArg = Enum.Parse(typeof(EaseType), name, true);
        string easeName = easeArg == null ? null : easeArg.ToString();
        if (easeName != null) tween.ease = Enum.Parse<Ease>(easeName.StartsWith("ease") ? easeName.Substring(4) : easeName, true);
    }

    Vector3 Value
    {
        get { return scale ? transform.localScale : isLocal ? transform.localPosition : transform.position; }
        set
        {
            if (scale) transform.localScale = value;
            else if (isLocal) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Begin()
    {
        running = true;
        foreach (iTween other in GetComponents<iTween>())
            if (other != this && other.running && other.scale == scale)
            {
                other.stopped = true;
                Destroy(other);
            }
        from = Value;
        to = from;
        if (args[scale ? "scale" : "position"] is Vector3 v) to = v;
        if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running) Begin();
        float p = time > 0f ? Math.Min((elapsed - delay) / time, 1f) : 1f;
        Value = from + (to - from) * DOTween.Evaluate(ease, p);
        if (p >= 1f)
        {
            stopped = true;
            Destroy(this);
        }
    }
}
