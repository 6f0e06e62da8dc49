// Stand-in for Unity's post-processing stack (v1): PostProcessingBehaviour, the camera component the game's options
// switch off (the game's own PoPostFx does the effects), and GraphicsUtils.Destroy, which frees what the stack made.
namespace UnityEngine.PostProcessing
{
	public class PostProcessingBehaviour : MonoBehaviour
	{
	}

	public static class GraphicsUtils
	{
		public static void Destroy(Object obj)
		{
			if (obj == null)
				return;
			if (Application.isPlaying)
				Object.Destroy(obj);
			else
				Object.DestroyImmediate(obj);
		}
	}
}
