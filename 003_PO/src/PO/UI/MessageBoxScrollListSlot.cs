/*
 * One row of MessageBoxScrollList: it shows two texts and shows or hides its button by the data's
 * flag. A click passes this slot to the callback given in Input_Data.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxScrollListSlot : MonoBehaviour
    {
        [SerializeField] private GameObject _btn;
		[SerializeField] private UILabel _label_1;
		[SerializeField] private UILabel _label_2;

		public MessageBoxScrollList.MessageBoxScrollSlotData P_Data { get; private set; }
		private int _index;
		private Action<MessageBoxScrollListSlot> _callback;

		void Start()
		{
            // Registered in Start, which runs after Input_Data has already stored the callback.
            ButtonHandler.Click(_btn, delegate (ButtonHandler t)
            {
                _callback(this);
            });
        }

		public void Input_Data(int index, MessageBoxScrollList.MessageBoxScrollSlotData data, Action<MessageBoxScrollListSlot> callback)
		{
			_index = index;
			_callback = callback;
			P_Data = data;

			_label_1.text = data.text_1;
			_label_2.text = data.text_2;
			_btn.SetActive( data.Is_Slot_Button_Active );
        }		
    }
}
