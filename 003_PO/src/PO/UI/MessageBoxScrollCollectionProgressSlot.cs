/*
 * One row of the collection progress list, showing title, category, condition and registered/total
 * counts. An entry is complete when its registered count reaches the total: then every label is
 * wrapped in an NGUI color tag, the button is disabled and shows the complete text. Otherwise the
 * labels are plain and the button is enabled. A click passes this slot to the callback given in
 * Input_Data.
 */
using System;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class MessageBoxScrollCollectionProgressSlot : MonoBehaviour
    {
        [SerializeField] private GameObject _btn;
		[SerializeField] private UILabel _label_btn;
		[SerializeField] private UILabel _label_title;
		[SerializeField] private UILabel _label_category;
		[SerializeField] private UILabel _label_condition;
		[SerializeField] private UILabel _label_progess;

		public CollectionProgressInfo P_Data { get; private set; }
		private int _index;
		private Action<MessageBoxScrollCollectionProgressSlot> _callback;
		private ButtonHandler _buttonHandler;

        void Awake()
        {
            // The handler is created in Awake, which runs during Instantiate on an active clone.
            // Input_Data needs it right away to set IsEnabledWithColor.
            _buttonHandler = ButtonHandler.Click(_btn, delegate (ButtonHandler t)
            {
                _callback(this);
            });
            
		}

		void Start()
		{

        }

		public void Input_Data(int index, CollectionProgressInfo data, Action<MessageBoxScrollCollectionProgressSlot> callback)
		{
			_index = index;
			_callback = callback;
			P_Data = data;

			// 10 of 10 registered counts as complete, and 9 of 10 does not. Counts are formatted
			// with "#,##0", so 1234 shows as "1,234".
			if( data.RegisterdCount >= data.TotalCount )
			{
				_label_title.text = "[41B98F]" + data.Title + "[-]";
				_label_category.text = "[41B98F]" + data.Category + "[-]";
				_label_condition.text = "[41B98F]" + data.Condition + "[-]";
				_buttonHandler.IsEnabledWithColor = false;
				_label_progess.text = "[41B98F]" + data.RegisterdCount.ToString("#,##0") + " / " + data.TotalCount.ToString("#,##0") + "[-]";
				_label_btn.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_COMPLETE);
			}
			else
			{
				_label_title.text = data.Title;
				_label_category.text = data.Category;
				_label_condition.text = data.Condition;
				_buttonHandler.IsEnabledWithColor = true;
				_label_progess.text = data.RegisterdCount.ToString("#,##0") + " / " + data.TotalCount.ToString("#,##0");
				_label_btn.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_CITY_FLIGHT_CONFIRM);
			}
        }		
    }
}
