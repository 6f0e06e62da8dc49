// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.DepthOfField: a camera component that keeps the
// transform it focuses on; no image is blurred.
namespace UnityStandardAssets.ImageEffects
{
	using UnityEngine;

	public class DepthOfField : MonoBehaviour
	{
		public Transform focalTransform;
	}
}
