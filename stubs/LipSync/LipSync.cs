// Stand-in for RogoDigital LipSync (RogoDigital.Lipsync): LipSync plays a LipSyncData clip over the frame loop
// (for the clip's length) and stops; BlendshapeBlendSystem names the face it would drive. No face is animated.
using UnityEngine;

namespace RogoDigital.Lipsync
{
	public class LipSync : MonoBehaviour
	{
		LipSyncData mClip;
		float mTime;
		bool mPlaying;

		public void Play(LipSyncData data)
		{
			mClip = data;
			mTime = 0f;
			mPlaying = data != null;
		}

		// Stops the clip; resetPose would put the mouth back to rest.
		public void Stop(bool resetPose)
		{
			mPlaying = false;
			mTime = 0f;
		}

		void Update()
		{
			if (!mPlaying) return;
			mTime += Time.deltaTime;
			if (mClip == null || mTime >= mClip.length) mPlaying = false;
		}
	}

	public class LipSyncData : ScriptableObject
	{
		public AudioClip clip;
		public float length;
	}

	public abstract class BlendSystem : MonoBehaviour
	{
	}

	public class BlendshapeBlendSystem : BlendSystem
	{
		public SkinnedMeshRenderer characterMesh;
	}
}
