/*
 * One row of the exchange item list, showing an item name and its count text on two labels.
 */
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxExchangeItemScrollSlot : MonoBehaviour
	{
		#region SerializedField
		[SerializeField] private UILabel _name_label;
		[SerializeField] private UILabel _desc_label;
		#endregion SerializedField

		public void Input_Data(MessageBoxExchangeItemScroll.MessageExchangeItemSlotData data)
		{
			_name_label.text = data.itemName;
			_desc_label.text = data.itemCnt;
		}
	}
}
