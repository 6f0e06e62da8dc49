// Stand-in for the FBCapture 360 video capture SDK: there is no capture device, so no capture ever starts.
using UnityEngine;

namespace FBCapture
{
	public class FBCaptureSDK : MonoBehaviour
	{
		public static string captureTypeString = "360 Video";
		public static bool IsCaptureStarted { get; private set; }

		Camera mCamera;

		public void CopyCameraProperties(Camera camera) { mCamera = camera; }

		public bool IsCaptureInProgress() { return IsCaptureStarted; }

		public void StopCapture() { IsCaptureStarted = false; }
	}
}
