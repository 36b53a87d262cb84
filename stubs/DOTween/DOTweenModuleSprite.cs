// Stand-in for DOTween's sprite module (DOTweenModuleSprite): DOColor and DOFade on a SpriteRenderer.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenModuleSprite
    {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return TweenRunner.Add(new ValueTweener<Color>(target, () => target.color,
                c => target.color = c, Color.Lerp, endValue, duration));
        }

        /// <summary>Tweens the alpha of the renderer's color.</summary>
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return TweenRunner.Add(new ValueTweener<float>(target, () => target.color.a,
                a =>
                {
                    Color c = target.color;
                    c.a = a;
                    target.color = c;
                }, ShortcutExtensions.LerpFloat, endValue, duration));
        }
    }
}
