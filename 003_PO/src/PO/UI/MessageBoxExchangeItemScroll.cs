/*
 * Lists exchanged items in a scrolling grid, one slot per name and count pair. The first entry
 * reuses the slot placed in the prefab and each later entry gets a clone. Clones are tracked so
 * the close-finished callback can destroy them, which leaves the original slot for the next use.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxExchangeItemScroll : MessageBox 
	{
		public struct MessageExchangeItemSlotData
		{
			public string itemName;
			public string itemCnt;
		}

		#region SerializedField
		[SerializeField] private UIGrid _grid;
		[SerializeField] private UIScrollView _scrollView;
		[SerializeField] private MessageBoxExchangeItemScrollSlot _slot;
		#endregion SerializedField
		private List<MessageBoxExchangeItemScrollSlot> _list_created_slot = new List<MessageBoxExchangeItemScrollSlot>();

		public void Input_Datas(List<MessageExchangeItemSlotData> list_data)
		{
			SetCallbackCloseFinished(_OnClose);

			for (int i = 0; i < list_data.Count; i++)
			{
				MessageBoxExchangeItemScrollSlot slot = null;
				if (i == 0)
				{
					slot = _slot;
				}
				else 
				{
					slot = Instantiate(_slot);
					_list_created_slot.Add(slot);
				}

				slot.Input_Data(list_data[i]);

				// With UIDragScrollView linked to the scroll view, dragging on a slot scrolls the
				// list.
				var drag_scroll_view = slot.GetOrAddComponent<UIDragScrollView>();
				if (drag_scroll_view != null)
				{
					drag_scroll_view.scrollView = _scrollView;
				}

				// The false argument keeps the slot's local position, rotation and scale, and
				// Reposition lays the slots out afterwards.
				slot.transform.SetParent(_grid.transform, false);
			}

			_grid.Reposition();
		}

		private void _OnClose()
		{
			for (int i = 0; i < _list_created_slot.Count; i ++)
			{
				Destroy(_list_created_slot[i].gameObject);
			}

			_list_created_slot.Clear();
		}
	}
}
