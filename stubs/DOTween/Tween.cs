// Stand-in for DOTween's tween types (DG.Tweening Tween, Tweener, Sequence, Ease): tweens advanced over the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic }

    /// <summary>Anything that plays over time. The runner (or the sequence holding it) calls Tick
    /// once per frame with the scaled frame time.</summary>
    public abstract class Tween
    {
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool done;

        internal Tween() { }

        /// <summary>Advances by dt; true once the tween is over (finished, or dropped because its
        /// target object was destroyed). OnComplete runs only on a normal finish.</summary>
        internal bool Tick(float dt)
        {
            if (done) return true;
            if (TargetGone)
            {
                done = true;
                return true;
            }
            if (!Step(dt)) return false;
            done = true;
            if (onComplete != null) onComplete();
            return true;
        }

        internal virtual bool TargetGone { get { return false; } }

        /// <summary>Moves on by dt; true when the end is reached.</summary>
        internal abstract bool Step(float dt);
    }

    /// <summary>A tween of one value from a start (read when it begins) to an end value.</summary>
    public abstract class Tweener : Tween
    {
        internal float duration;
        internal float elapsed;
        internal bool started;

        internal Tweener(float duration)
        {
            this.duration = duration;
        }

        internal override bool Step(float dt)
        {
            if (!started)
            {
                started = true;
                Begin();
            }
            elapsed += dt;
            float p = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
            Apply(p, Eases.Evaluate(ease, p));
            return p >= 1f;
        }

        internal abstract void Begin();

        /// <summary>p: plain progress 0..1; eased: p through the ease.</summary>
        internal abstract void Apply(float p, float eased);

        /// <summary>From(): the given end value becomes the start, at once, and the current value the end.</summary>
        internal abstract void SwapFrom();
    }

    /// <summary>Tweens a value read and written through delegates, on a target object.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly UnityEngine.Object target;
        private readonly Func<T> get;
        private readonly Action<T> set;
        private readonly Func<T, T, float, T> lerp;
        private T start;
        private T end;
        private bool fromSet;

        internal ValueTweener(UnityEngine.Object target, Func<T> get, Action<T> set, Func<T, T, float, T> lerp, T end, float duration)
            : base(duration)
        {
            this.target = target;
            this.get = get;
            this.set = set;
            this.lerp = lerp;
            this.end = end;
        }

        internal override bool TargetGone { get { return target == null; } }

        internal override void Begin()
        {
            if (!fromSet) start = get();
        }

        internal override void Apply(float p, float eased)
        {
            set(p >= 1f ? end : lerp(start, end, eased));
        }

        internal override void SwapFrom()
        {
            if (TargetGone) return;
            T current = get();
            start = end;
            end = current;
            fromSet = true;
            set(start);
        }
    }

    /// <summary>Shakes a transform around where it is: each step moves it by a new random offset
    /// (in x and y) and the last step takes the offset away again.</summary>
    internal sealed class ShakeTweener : Tweener
    {
        private static readonly System.Random random = new System.Random(12345);
        private readonly Component target;
        private readonly float strength;
        private readonly int shakes;
        private readonly bool fadeOut;
        private int shakeIndex = -1;
        private float offsetX, offsetY;

        internal ShakeTweener(Component target, float duration, float strength, int vibrato, bool fadeOut)
            : base(duration)
        {
            this.target = target;
            this.strength = strength;
            this.fadeOut = fadeOut;
            shakes = Math.Max(1, (int)Math.Round(vibrato * duration));
            ease = Ease.Linear;
        }

        internal override bool TargetGone { get { return target == null; } }

        internal override void Begin() { }

        internal override void Apply(float p, float eased)
        {
            float x = 0f, y = 0f;
            if (p < 1f)
            {
                int index = (int)(p * shakes);
                if (index == shakeIndex) return;
                shakeIndex = index;
                double angle = random.NextDouble() * 2.0 * Math.PI;
                float size = strength * (fadeOut ? 1f - p : 1f);
                x = (float)Math.Cos(angle) * size;
                y = (float)Math.Sin(angle) * size;
            }
            Transform t = target.transform;
            Vector3 pos = t.position;
            t.position = new Vector3(pos.x - offsetX + x, pos.y - offsetY + y, pos.z);
            offsetX = x;
            offsetY = y;
        }

        internal override void SwapFrom() { }
    }

    /// <summary>Plays appended tweens one after another; joined tweens play with the one before.</summary>
    public sealed class Sequence : Tween
    {
        internal readonly List<List<Tween>> groups = new List<List<Tween>>();
        private int current;

        internal Sequence() { }

        internal void Add(Tween t, bool join)
        {
            if (t == null) return;
            TweenRunner.Remove(t);
            if (!join || groups.Count == 0) groups.Add(new List<Tween>());
            groups[groups.Count - 1].Add(t);
        }

        internal override bool Step(float dt)
        {
            while (current < groups.Count)
            {
                bool allDone = true;
                foreach (Tween t in groups[current].ToArray())
                {
                    if (!t.Tick(dt)) allDone = false;
                }
                if (!allDone) return false;
                current++;
                dt = 0f;
            }
            return true;
        }
    }

    internal static class Eases
    {
        internal static float Evaluate(Ease ease, float p)
        {
            switch (ease)
            {
                case Ease.Linear: return p;
                case Ease.InSine: return 1f - (float)Math.Cos(p * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(p * Math.PI / 2);
                case Ease.InOutSine: return -((float)Math.Cos(Math.PI * p) - 1f) / 2f;
                case Ease.InQuad: return p * p;
                case Ease.OutQuad: return 1f - (1f - p) * (1f - p);
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : 1f - (2f - 2f * p) * (2f - 2f * p) / 2f;
                case Ease.InCubic: return p * p * p;
                case Ease.OutCubic: return 1f - (1f - p) * (1f - p) * (1f - p);
                case Ease.InOutCubic: return p < 0.5f ? 4f * p * p * p : 1f - (2f - 2f * p) * (2f - 2f * p) * (2f - 2f * p) / 2f;
                default: return p;
            }
        }
    }

    /// <summary>Holds the playing tweens and advances them once per frame (Host.FrameUpdate) by
    /// Time.deltaTime. Everything is dropped on Host.Resetting.</summary>
    internal static class TweenRunner
    {
        private static readonly List<Tween> active = new List<Tween>();

        internal static T Add<T>(T t) where T : Tween
        {
            // Re-subscribing each time keeps exactly one subscription, whatever happened before.
            Host.FrameUpdate -= Tick;
            Host.FrameUpdate += Tick;
            Host.Resetting -= Clear;
            Host.Resetting += Clear;
            active.Add(t);
            return t;
        }

        internal static void Remove(Tween t)
        {
            active.Remove(t);
        }

        private static void Clear()
        {
            active.Clear();
        }

        private static void Tick()
        {
            if (active.Count == 0) return;
            float dt = Time.deltaTime;
            foreach (Tween t in active.ToArray())
            {
                if (!active.Contains(t)) continue;
                if (t.Tick(dt)) active.Remove(t);
            }
        }
    }
}
