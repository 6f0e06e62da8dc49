/*
 * Empty component; it only marks a GameObject and holds no data or behaviour.
 */
using UnityEngine;

#pragma warning disable 1591

namespace PO.UI
{
	public class DebugSlotInfo : MonoBehaviour
	{

	}
}

#pragma warning restore 1591
