/*
 * Shows or hides the units under this object, using the UnitTopRoot key for both the unit and its
 * tag. Activation applies the new flag to every child that has UnitColliderData. Attach hides a
 * newly attached unit when the root is inactive, so late arrivals match.
 */
using UnityEngine;

namespace PO
{
	public class UnitTopRoot : MonoBehaviour
	{
		private bool _activated = true;

		public void Attach(UnitRef unit)
		{
			if (!_activated)
				Hide(unit);
		}

		public void Activation(bool active)
		{
			_activated = active;

			// Units are found through their UnitColliderData components, and each component leads
			// to its OwnerUnit.
			var collider_list = GetComponentsInChildren<UnitColliderData>();
			foreach (var collider in collider_list)
			{
				if (active)
					Show(collider.OwnerUnit);
				else
					Hide(collider.OwnerUnit);
			}
		}

		public void Show(UnitRef unit)
		{
			// Units for which Ref.check fails are skipped.
			if (Ref.check(unit))
			{
				unit.get().show(UnitVisibleKey.UnitTopRoot);
				unit.get().showUnitTag(UnitTagVisibleKey.UnitTopRoot);
			}
		}

		public void Hide(UnitRef unit)
		{
			if (Ref.check(unit))
			{
				unit.get().hide(UnitVisibleKey.UnitTopRoot);
				unit.get().hideUnitTag(UnitTagVisibleKey.UnitTopRoot);
			}
		}

		public void ShowUnit(GameObject unitGo)
		{
			// A GameObject without UnitColliderData is logged as an error and left as it is.
			UnitColliderData collider = unitGo.GetComponent<UnitColliderData>();
			if (collider != null)
				Show(collider.OwnerUnit);
			else
				Logger.error("게임오브젝트에서 UnitColliderData를 찾을 수 없다, {0}", unitGo.name);
		}

		public void HideUnit(GameObject unitGo)
		{
			UnitColliderData collider = unitGo.GetComponent<UnitColliderData>();
			if (collider != null)
				Hide(collider.OwnerUnit);
			else
				Logger.error("게임오브젝트에서 UnitColliderData를 찾을 수 없다, {0}", unitGo.name);
		}
	}
}
