// Stand-in for DOTween's Tweener (DG.Tweening); not the library.
namespace DG.Tweening;

public abstract class Tweener : Tween { }
