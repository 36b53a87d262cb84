// Stand-in for DOTween's static entry class (DG.Tweening.DOTween): makes sequences.
namespace DG.Tweening
{
    public static class DOTween
    {
        /// <summary>A new empty sequence, playing from the next frame.</summary>
        public static Sequence Sequence()
        {
            return TweenRunner.Add(new Sequence());
        }
    }
}
