// Stand-in for DOTween (DG.Tweening): the DOMove, DORotate, DOScale and DOColor shortcuts and SetEase.
// Each tween moves its target over its duration as the engine loop advances (scaled) time and ends on
// the end value; the ease curves are this file's own.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Unset, Linear, OutQuad, InOutSine, OutCirc, InOutExpo, Flash, InOutFlash }
    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal Action<float> apply;
    }

    public class Tweener : Tween { }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTween()
        {
            Host.FrameEnd += Update;
            Host.ResetStatics += tweens.Clear;
        }

        internal static Tweener Start(UnityEngine.Object target, float duration, Action<float> apply)
        {
            var t = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(t);
            return t;
        }

        static void Update(float dt)
        {
            foreach (var t in tweens.ToArray())
            {
                if (t.target == null) { tweens.Remove(t); continue; }
                t.elapsed += dt;
                float k = t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration);
                t.apply(k >= 1 ? 1 : Evaluate(t.ease, k));
                if (k >= 1) tweens.Remove(t);
            }
        }

        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                // Flash and InOutFlash run linearly in this stub, unlike DOTween, where they are
                // flashing curves.
                case Ease.Linear: case Ease.Flash: case Ease.InOutFlash: return t;
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1) / 2;
                case Ease.OutCirc: return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InOutExpo:
                    if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
                    return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored here; in DOTween, true rounds the moved values to whole
        /// numbers.
        /// </summary>
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var from = target.position;
            return DOTween.Start(target, duration, k => target.position = Vector3.LerpUnclamped(from, endValue, k));
        }

        /// <summary>
        /// The mode argument is ignored: this stub always slerps the short way to the end rotation,
        /// unlike DOTween, where FastBeyond360 and the axis-add modes turn differently.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var from = target.rotation; var to = Quaternion.Euler(endValue);
            return DOTween.Start(target, duration, k => target.rotation = Quaternion.SlerpUnclamped(from, to, k));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            var from = target.localScale;
            return DOTween.Start(target, duration, k => target.localScale = Vector3.LerpUnclamped(from, endValue, k));
        }

        public static Tweener DOColor(this Light target, Color endValue, float duration)
        {
            var from = target.color;
            return DOTween.Start(target, duration, k => target.color = Color.LerpUnclamped(from, endValue, k));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // The scripts only name this namespace in a using.
    internal static class Unused { }
}
