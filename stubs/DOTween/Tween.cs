// Stand-in for DOTween's Tween (DG.Tweening); not the library.
namespace DG.Tweening;

/// Here every tween is complete when it is made.
public abstract class Tween { }
