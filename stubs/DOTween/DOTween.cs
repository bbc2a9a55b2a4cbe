// Stand-in for DOTween's core (DG.Tweening): tweens, sequences, eases and the frame runner (own small replacement, not DOTween's code).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    // Only the eases the scripts (and the iTween stand-in) use; tweens default to OutQuad.
    public enum Ease { Linear, OutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InQuart, OutQuart, OutQuint, InExpo, OutExpo, InCirc, OutBack, InOutBack }

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal Ease ease = Ease.OutQuad;
        internal float duration, delay, elapsed;
        internal int loops = 1, loopsDone;
        // SetUpdate(true): runs on unscaled time.
        internal bool independent;
        // Top-level: finished or target gone, the runner drops it. Inside a sequence: rendered to its end.
        internal bool killed;

        internal bool TargetGone { get { return !ReferenceEquals(target, null) && target == null; } }

        // Shows the tween at a time within one loop (0..duration).
        internal abstract void Render(float time);
        // Puts the tween back to its start, for a loop restart.
        internal abstract void Rewind();

        internal void Advance(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) return;
            float t = elapsed - delay;
            while (duration > 0f && (loops < 0 || loopsDone + 1 < loops) && t >= duration * (loopsDone + 1))
            {
                Render(duration);
                Rewind();
                loopsDone++;
            }
            if (loops >= 0 && t >= duration * loops)
            {
                Render(duration);
                killed = true;
            }
            else
            {
                Render(t - duration * loopsDone);
            }
        }
    }

    // A tween of one value: startup reads the start value (when the delay is over) and returns the writer of eased progress.
    public class Tweener : Tween
    {
        readonly Func<Action<float>> startup;
        Action<float> write;

        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> startup)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            DOTween.Add(this);
        }

        internal override void Render(float time)
        {
            if (TargetGone)
            {
                killed = true;
                return;
            }
            if (write == null)
            {
                // A startup that throws (its target missing) drops the tween, as DOTween's safe mode does.
                killed = true;
                write = startup();
                killed = false;
            }
            write(duration > 0f ? DOTween.Evaluate(ease, Math.Min(time / duration, 1f)) : 1f);
        }

        internal override void Rewind()
        {
            if (write != null && !TargetGone) write(0f);
        }
    }

    public sealed class Sequence : Tween
    {
        // Each item's delay field holds its start time in the sequence.
        readonly List<Tween> items = new List<Tween>();

        internal Sequence()
        {
            ease = Ease.Linear;
            DOTween.Add(this);
        }

        // Places the tween at the current end, after its own delay; the sequence now drives it.
        public Sequence Append(Tween t)
        {
            DOTween.tweens.Remove(t);
            t.delay += duration;
            items.Add(t);
            duration = Math.Max(duration, t.delay + t.duration);
            return this;
        }

        internal override void Render(float time)
        {
            foreach (Tween t in items)
            {
                if (t.killed || time < t.delay) continue;
                t.Render(Math.Min(time - t.delay, t.duration));
                if (time >= t.delay + t.duration) t.killed = true;
            }
        }

        internal override void Rewind()
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                items[i].Rewind();
                items[i].killed = false;
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        // loops -1: forever; each loop restarts from the start values.
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.independent = isIndependentUpdate; return t; }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        // The runner is made at each reset, so it is there before any scene's scripts and steps their tweens from the next frame on.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hook()
        {
            Engine.Resetting += () =>
            {
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                go.AddComponent<DOTweenRunner>();
            };
        }

        public static Sequence Sequence() { return new Sequence(); }

        internal static void Add(Tween t) { tweens.Add(t); }

        // Advances every live tween; tweens made during this pass start next frame.
        internal static void Step()
        {
            int count = tweens.Count;
            for (int i = 0; i < count && i < tweens.Count; i++)
                if (!tweens[i].killed) tweens[i].Advance(tweens[i].independent ? Time.unscaledDeltaTime : Time.deltaTime);
            tweens.RemoveAll(t => t.killed);
        }

        internal static float Evaluate(Ease ease, float t)
        {
            const float back = 1.70158f, backInOut = back * 1.525f;
            float u = 1f - t;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * u * u;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - u * u * u;
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: return 1f - u * u * u * u;
                case Ease.OutQuint: return 1f - u * u * u * u * u;
                case Ease.InExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                case Ease.InCirc: return 1f - (float)Math.Sqrt(1f - t * t);
                case Ease.OutBack: return 1f + (back + 1f) * -u * u * u + back * u * u;
                case Ease.InOutBack:
                    float s = 2f * t;
                    return t < 0.5f
                        ? s * s * ((backInOut + 1f) * s - backInOut) / 2f
                        : ((s - 2f) * (s - 2f) * ((backInOut + 1f) * (s - 2f) + backInOut) + 2f) / 2f;
                default: return 1f - u * u; // OutQuad
            }
        }
    }

    internal sealed class DOTweenRunner : MonoBehaviour
    {
        void Update()
        {
            DOTween.Step();
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    // Present only because a script has `using DG.Tweening.Plugins.Options;`.
    public struct FloatOptions
    {
    }
}
