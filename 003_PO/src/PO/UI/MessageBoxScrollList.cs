/*
 * A box that lists rows of two texts, each with an optional button, in a scrolling grid. The first
 * row reuses the template slot and the other rows are clones. Only the clones are recorded and
 * destroyed when the close finishes, so the template survives for the next fill. With an empty
 * list, the template keeps whatever it showed before.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PParam3;

namespace PO.UI
{
	public class MessageBoxScrollList : MessageBox
	{
		[SerializeField] private UIGrid _grid;
		[SerializeField] private UIScrollView _scrollView;
		[SerializeField] private MessageBoxScrollListSlot _slot;

		public struct MessageBoxScrollSlotData
		{
            public PParamData_One._ID_StatInfo id_stat_info;
            public string text_1;
			public string text_2;
			public bool Is_Slot_Button_Active;
		}
		
		public void Input_Datas( List<MessageBoxScrollSlotData> list_data, Action<MessageBoxScrollListSlot> callback = null)
		{
			SetCallbackCloseFinished( _OnClose );

			for (int i = 0; i < list_data.Count; i++)
			{
				MessageBoxScrollListSlot slot = null;
				// Index 0 fills the template itself rather than a clone.
				if( i == 0 )
				{
					slot = _slot;
				}
				else
				{
					slot = GameObject.Instantiate<MessageBoxScrollListSlot>(_slot);
					// Only clones are recorded, so _OnClose never destroys the template.
					_list_created_slot.Add(slot);
				}
				slot.Input_Data(i, list_data[i], callback);

				// 드래그 스크롤
				UIDragScrollView drag = slot.GetOrAddComponent<UIDragScrollView>();
				if( drag != null)
				{
					drag.scrollView = _scrollView;
				}

				// 만들고 리파짓
                slot.transform.SetParent(_grid.transform, false);
			}
            _grid.Reposition();
		}

		List<MessageBoxScrollListSlot> _list_created_slot = new List<MessageBoxScrollListSlot>();

		void _OnClose()
		{
			for (int i = 0; i < _list_created_slot.Count; i++)
			{
				Destroy(_list_created_slot[i].gameObject);
			}
			_list_created_slot.Clear();
		}

		/// <summary>
		/// Description text passed to this box is discarded.
		/// </summary>
		public override void setDesc(string desc)
		{

		}

		public override void setDesc(PParamData_One._ID_TextTable desc)
		{

		}
	}
}
