/*
 * A subclass of WigHaveItemArea for equipment exchange, adding a selected-item field.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigHaveItemArea_ExchangeEquip : WigHaveItemArea
	{
		private Item _selectedItem;

		protected override void Awake()
		{
			base.Awake();
		}
	}
}
