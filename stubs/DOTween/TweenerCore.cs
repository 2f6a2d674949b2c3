// Stand-in for DOTween's TweenerCore (DG.Tweening.Core); not the library.
namespace DG.Tweening.Core;

/// A tweener whose end value is already on its target.
public class TweenerCore<T> : Tweener { }
