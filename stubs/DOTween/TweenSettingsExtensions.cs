// Stand-in for DOTween's TweenSettingsExtensions: Append, Join, From, OnComplete, SetEase.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>t plays after everything already in the sequence.</summary>
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(t, false);
            return s;
        }

        /// <summary>t plays together with the last appended tween.</summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.Add(t, true);
            return s;
        }

        /// <summary>The tween jumps to its end value now and plays back to where the value was.</summary>
        public static T From<T>(this T t) where T : Tweener
        {
            t.SwapFrom();
            return t;
        }

        /// <summary>Sets the callback run when the tween finishes (a later call replaces it).</summary>
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }
}
