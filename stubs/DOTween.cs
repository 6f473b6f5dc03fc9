// Stand-in for DOTween.
namespace DG.Tweening { public static class DOTween { } }
