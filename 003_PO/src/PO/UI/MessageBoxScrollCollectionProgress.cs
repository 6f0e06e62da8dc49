/*
 * A box that lists collection progress entries as a scrolling grid of rows. Input_Datas clones the
 * template slot once per entry, wires each clone's drag to the scroll view and parents it under
 * the grid. Then it hides the template and lays out the grid. The clones are remembered and
 * destroyed when the box finishes closing, through the close-finished callback. The description
 * setters are overridden to do nothing.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PParam3;

namespace PO.UI
{
	public class MessageBoxScrollCollectionProgress : MessageBox
	{
		[SerializeField] private UIGrid _grid;
		[SerializeField] private UIScrollView _scrollView;
		[SerializeField] private MessageBoxScrollCollectionProgressSlot _slot;

		public struct MessageBoxScrollCollectionProgressSlotData
		{
			public CollectionProgressInfo Info;
            public PParamData_One._ID_StatInfo id_stat_info;
            public string text_1;
			public string text_2;
			public bool Is_Slot_Button_Active;
		}
		
		public void Input_Datas( List<CollectionProgressInfo> list_data, Action<MessageBoxScrollCollectionProgressSlot> callback = null)
		{
			// Registers the cleanup so the clones are destroyed when the close finishes.
			SetCallbackCloseFinished( _OnClose );

			for (int i = 0; i < list_data.Count; i++)
			{
				MessageBoxScrollCollectionProgressSlot slot = null;
				// Every entry gets a clone, and the template itself is never used as a row.
				slot = GameObject.Instantiate<MessageBoxScrollCollectionProgressSlot>(_slot);
				_list_created_slot.Add(slot);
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

			// The template is hidden only after the loop. Instantiate copies the active state, so
			// hiding it first would make every clone inactive too.
			_slot.gameObject.SetActive(false);
			_grid.Reposition();
		}

		List<MessageBoxScrollCollectionProgressSlot> _list_created_slot = new List<MessageBoxScrollCollectionProgressSlot>();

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

        public void Close()
        {
            _CloseBoxDone();
        }
    }
}
