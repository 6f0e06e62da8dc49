/*
 * Component holding a settable reference to the unit that owns it.
 */
using UnityEngine;

namespace PO
{
	public class UnitColliderData : MonoBehaviour
	{
		// ---------------------------------------------
		// property
		public UnitRef OwnerUnit { get; set; }
	}
}
