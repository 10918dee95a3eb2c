// Stand-in for the DOTween tween library's namespace, which GeneratorHelper.cs imports and uses nothing from.
namespace DG.Tweening
{
}
