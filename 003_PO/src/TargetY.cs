/*
 * Every frame, writes this component's serialized values to the camera anchor's vertical offset
 * and the shared static look-up settings, so Inspector edits apply live.
 */
using UnityEngine;
using PO;

public class TargetY : MonoBehaviour
{
	[SerializeField]
	private float Y = 1.2f;
	[SerializeField]
	private float LookUpDist = Config.CameraLookupDist;
	[SerializeField]
	private float LookUpSpeed = Config.CameraLookupSpeed;


	void Update()
	{
		SingletonMB<CameraAnchor>.Instance.movieCamoffsetY = Y;
		if ( Config.CameraLookupDist != LookUpDist )
			Config.CameraLookupDist = LookUpDist;
		if ( Config.CameraLookupSpeed != LookUpSpeed )
			Config.CameraLookupSpeed = LookUpSpeed;
	}
}
