/*
 * Holds an X and a Y offset, each a slider from -1 to 1 in the Inspector.
 */
using UnityEngine;

namespace PO.UI
{
	public class DamageFlotOffset : MonoBehaviour {
		[Range( -1f, 1f )] public float offsetX;
		[Range( -1f, 1f )] public float offsetY;
	}
}
