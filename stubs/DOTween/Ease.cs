// Stand-in for DOTween's DG.Tweening.Ease: the easing a mover (SWS splineMove) is given; the project uses Linear
// (constant speed along the path).
namespace DG.Tweening
{
	public enum Ease
	{
		Unset,
		Linear,
	}
}
