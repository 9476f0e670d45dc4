// Stand-in for DOTween (DG.Tweening): tweens of local position, rotation, scale and Graphic alpha
// that move on the engine's simulated clock, with From, SetRelative, SetEase and OnComplete.
// DOTweenPath and DOTweenAnimation hold editor-made paths that are not here: DOPlay does nothing.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { OutQuad, OutSine, OutExpo, InCubic }

    public class Tween
    {
    }

    public class Tweener : Tween
    {
        static readonly List<Tweener> running = new List<Tweener>();

        static Tweener() { Engine.Ticked += Tick; }

        readonly UnityEngine.Object target;
        readonly Func<float[]> get;
        readonly Action<float[]> set;
        float[] from;
        float[] to;
        readonly float duration;
        float elapsed;
        Ease ease = Ease.OutQuad;
        TweenCallback onComplete;

        internal Tweener(UnityEngine.Object target, Func<float[]> get, Action<float[]> set, float[] to, float duration)
        {
            this.target = target;
            this.get = get;
            this.set = set;
            this.from = get();
            this.to = to;
            this.duration = duration;
            if (duration <= 0) set(to);
            running.Add(this);
        }

        public Tweener SetEase(Ease e) { ease = e; return this; }

        public Tweener SetRelative()
        {
            for (int i = 0; i < to.Length; i++) to[i] += from[i];
            return this;
        }

        /// <summary>Starts at the given value and goes to where the target was.</summary>
        public Tweener From()
        {
            float[] start = to;
            to = from;
            from = start;
            set(from);
            return this;
        }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

        static void Tick(float dt)
        {
            foreach (Tweener t in running.ToArray())
            {
                if (t.target == null)
                {
                    running.Remove(t);
                    continue;
                }
                t.elapsed += dt;
                float k = t.duration <= 0 ? 1f : Math.Min(1f, t.elapsed / t.duration);
                float e = Evaluate(t.ease, k);
                float[] v = new float[t.to.Length];
                for (int i = 0; i < v.Length; i++) v[i] = t.from[i] + (t.to[i] - t.from[i]) * e;
                t.set(v);
                if (k < 1f) continue;
                running.Remove(t);
                if (t.onComplete != null)
                {
                    try { t.onComplete(); }
                    catch (Exception ex) { Engine.Report(ex); }
                }
            }
        }

        static float Evaluate(Ease ease, float k)
        {
            switch (ease)
            {
                case Ease.OutSine: return (float)Math.Sin(k * Math.PI / 2);
                case Ease.OutExpo: return k >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * k);
                case Ease.InCubic: return k * k * k;
                default: return k * (2 - k);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform t, Vector3 to, float duration)
        {
            return new Tweener(t, () => new[] { t.localPosition.x, t.localPosition.y, t.localPosition.z },
                v => t.localPosition = new Vector3(v[0], v[1], v[2]), new[] { to.x, to.y, to.z }, duration);
        }

        public static Tweener DOLocalMoveX(this Transform t, float to, float duration)
        {
            return new Tweener(t, () => new[] { t.localPosition.x }, v => t.localPosition.x = v[0], new[] { to }, duration);
        }

        public static Tweener DOLocalMoveY(this Transform t, float to, float duration)
        {
            return new Tweener(t, () => new[] { t.localPosition.y }, v => t.localPosition.y = v[0], new[] { to }, duration);
        }

        public static Tweener DOLocalRotate(this Transform t, Vector3 to, float duration)
        {
            // Reads and sets the world rotation, unlike DOTween's DOLocalRotate, which tweens
            // localRotation; the two agree only under an unrotated parent.
            return new Tweener(t, () => new[] { t.rotation.eulerAngles.x, t.rotation.eulerAngles.y, t.rotation.eulerAngles.z },
                v => t.rotation = Quaternion.Euler(v[0], v[1], v[2]), new[] { to.x, to.y, to.z }, duration);
        }

        public static Tweener DOScale(this Transform t, float to, float duration)
        {
            // Starts from the x scale alone and sets all three axes to one value, so a non-uniform
            // scale turns uniform on the first tick, where DOTween tweens each axis from its own
            // start.
            return new Tweener(t, () => new[] { t.localScale.x }, v => t.localScale = new Vector3(v[0], v[0], v[0]), new[] { to }, duration);
        }

        public static Tweener DOFade(this Graphic g, float to, float duration)
        {
            return new Tweener(g, () => new[] { g.color.a }, v => g.color.a = v[0], new[] { to }, duration);
        }
    }

    public class DOTweenPath : MonoBehaviour
    {
        public void DOPlay() { }
    }

    public class DOTweenAnimation : MonoBehaviour
    {
        public void DOPlay() { }
    }
}
