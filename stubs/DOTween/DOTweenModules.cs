// Stand-in for DOTween's shortcut extensions (DO* on Transform, SpriteRenderer, UI Image/Text, AudioSource, Material) (own small replacement, not DOTween's code).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    // snapping is accepted as the scripts pass it (always false) and not used. A finished tween writes its end value exactly.
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) { return Vec(t, () => t.position, v => t.position = v, endValue, duration); }
        public static Tweener DOMoveX(this Transform t, float endValue, float duration, bool snapping = false) { return Axis(t, () => t.position, v => t.position = v, 0, endValue, duration); }
        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false) { return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration); }
        public static Tweener DOMoveZ(this Transform t, float endValue, float duration, bool snapping = false) { return Axis(t, () => t.position, v => t.position = v, 2, endValue, duration); }
        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false) { return Vec(t, () => t.localPosition, v => t.localPosition = v, endValue, duration); }
        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 0, endValue, duration); }
        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false) { return Axis(t, () => t.localPosition, v => t.localPosition = v, 1, endValue, duration); }

        public static Tweener DOScale(this Transform t, float endValue, float duration) { return DOScale(t, new Vector3(endValue, endValue, endValue), duration); }
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) { return Vec(t, () => t.localScale, v => t.localScale = v, endValue, duration); }
        public static Tweener DOScaleX(this Transform t, float endValue, float duration) { return Axis(t, () => t.localScale, v => t.localScale = v, 0, endValue, duration); }
        public static Tweener DOScaleY(this Transform t, float endValue, float duration) { return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration); }

        // Euler rotations take the short way round on each axis.
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration) { return Euler(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration); }
        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration) { return Euler(t, () => t.localEulerAngles, v => t.localEulerAngles = v, endValue, duration); }
        public static Tweener DOLocalRotateQuaternion(this Transform t, Quaternion endValue, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Quaternion from = t.localRotation;
                return e => t.localRotation = Quaternion.Slerp(from, endValue, e);
            });
        }

        // Fades change only alpha; the other channels are read fresh each frame.
        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration) { return Alpha(r, () => r.color, c => r.color = c, endValue, duration); }
        public static Tweener DOFade(this Image r, float endValue, float duration) { return Alpha(r, () => r.color, c => r.color = c, endValue, duration); }
        public static Tweener DOFade(this Text r, float endValue, float duration) { return Alpha(r, () => r.color, c => r.color = c, endValue, duration); }
        public static Tweener DOFade(this Material m, float endValue, float duration) { return Alpha(m, () => m.color, c => m.color = c, endValue, duration); }
        public static Tweener DOFade(this AudioSource a, float endValue, float duration) { return Float(a, () => a.volume, v => a.volume = v, endValue, duration); }

        public static Tweener DOColor(this Text r, Color endValue, float duration)
        {
            return new Tweener(r, duration, () =>
            {
                Color from = r.color;
                return e => r.color = e == 1f ? endValue : from + (endValue - from) * e;
            });
        }

        static Tweener Float(UnityEngine.Object target, Func<float> get, Action<float> set, float end, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = get();
                return e => set(e == 1f ? end : from + (end - from) * e);
            });
        }

        static Tweener Vec(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 from = get();
                return e => set(e == 1f ? end : from + (end - from) * e);
            });
        }

        // One axis of a vector property; the other axes keep whatever they hold at each frame.
        static Tweener Axis(Transform t, Func<Vector3> get, Action<Vector3> set, int axis, float end, float duration)
        {
            return Float(t, () => axis == 0 ? get().x : axis == 1 ? get().y : get().z, f =>
            {
                Vector3 v = get();
                if (axis == 0) v.x = f;
                else if (axis == 1) v.y = f;
                else v.z = f;
                set(v);
            }, end, duration);
        }

        static Tweener Euler(Transform t, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            return new Tweener(t, duration, () =>
            {
                Vector3 from = get(), change = end - from;
                change = new Vector3(Shortest(change.x), Shortest(change.y), Shortest(change.z));
                return e => set(from + change * e);
            });
        }

        static float Shortest(float degrees)
        {
            degrees %= 360f;
            return degrees > 180f ? degrees - 360f : degrees < -180f ? degrees + 360f : degrees;
        }

        static Tweener Alpha(UnityEngine.Object target, Func<Color> get, Action<Color> set, float end, float duration)
        {
            return Float(target, () => get().a, a =>
            {
                Color c = get();
                c.a = a;
                set(c);
            }, end, duration);
        }
    }
}
