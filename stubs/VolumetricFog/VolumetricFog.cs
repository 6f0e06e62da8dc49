// Stand-in for the Volumetric Fog renderer plug-in: the fog's view mode, the transform it follows and its height
// above it are kept; nothing is drawn.
using UnityEngine;

public class VolumetricFog : MonoBehaviour
{
	public enum ViewMode { FirstPerson, ThirdPerson, Orthographic }

	public ViewMode View = ViewMode.ThirdPerson;
	public Transform ThirdPerson;
	public float FogHeightFromThirdPerson = 0f;
}
