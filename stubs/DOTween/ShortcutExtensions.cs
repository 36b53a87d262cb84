// Stand-in for DOTween's ShortcutExtensions: DOMove, DOMoveY, DOScale (Transform), DOFade (Material), DOShakePosition (Camera).
using System;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Stops tweens on a destroyed target and runs the others, added to the stub's frame runner,
    /// and Sequence.Append can take them out of that runner.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return TweenRunner.Add(new ValueTweener<Vector3>(target, () => target.position,
                v => target.position = snapping ? Snap(v) : v, LerpVector, endValue, duration));
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return TweenRunner.Add(new ValueTweener<float>(target, () => target.position.y,
                y =>
                {
                    Vector3 p = target.position;
                    target.position = new Vector3(p.x, snapping ? (float)Math.Round(y) : y, p.z);
                }, LerpFloat, endValue, duration));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return TweenRunner.Add(new ValueTweener<Vector3>(target, () => target.localScale,
                v => target.localScale = v, LerpVector, endValue, duration));
        }

        /// <summary>Tweens the alpha of the material's color.</summary>
        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return TweenRunner.Add(new ValueTweener<float>(target, () => target.color.a,
                a =>
                {
                    Color c = target.color;
                    c.a = a;
                    target.color = c;
                }, LerpFloat, endValue, duration));
        }

        /// <summary>Moves the camera by random offsets around where it is (vibrato shakes per
        /// second, smaller and smaller with fadeOut), then puts it back.</summary>
        public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            // The randomness argument is ignored here, while DOTween uses it to vary the direction
            // of each shake; here every offset takes a fully random angle in x and y.
            return TweenRunner.Add(new ShakeTweener(target, duration, strength, vibrato, fadeOut));
        }

        internal static float LerpFloat(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        internal static Vector3 LerpVector(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        private static Vector3 Snap(Vector3 v)
        {
            return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
        }
    }
}
