#region Comments
// ******************************************
// 재료 선택 윈도우 <br />
// 재료를 선택했을 때 필요한 개수를 입력한다.<br />
// 숫자버튼을 통해 필요한 개수를 설정할 수 있으며, 최소수량(0)을 초과할 수 없고, 최대수량(보유한 재료의 개수<br />
// 혹은 재료를 충족할 수 있는 값)을 초과할 수 없다. <br />
// ******************************************
#endregion

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// 재료 선택 윈도우.
	/// </summary>
	public class WinAmountSelector : WindowBase
	{
		#region 기본 제거 되야할 선언부
		/// <summary>
		/// Buttons and the title, amount and select-amount labels are found by child name in Awake.
		/// The fields marked SerializeField must be assigned in the Inspector instead.
		/// </summary>
		private GameObject objBtnNumber1;
		private GameObject objBtnNumber2;
		private GameObject objBtnNumber3;
		private GameObject objBtnNumber4;
		private GameObject objBtnNumber5;
		private GameObject objBtnNumber6;
		private GameObject objBtnNumber7;
		private GameObject objBtnNumber8;
		private GameObject objBtnNumber9;
		private GameObject objBtnNumber0;
		private GameObject objBtnNumber00;
		private GameObject objBtnNumber000;
		private GameObject objBtnBackSpace;
		private GameObject objBtnMax;
		private GameObject objBtnMin;
		private GameObject objBtnOK;
		private GameObject objBtnCancel;
		private UILabel _labelTitle;
		private UILabel _labelSelectAmount;
		private UILabel _labelAmount;
		[SerializeField]
		private UILabel _labelMainGuide;
		[SerializeField]
		private UILabel _labelSubGuide;
		[SerializeField]
		private UILabel _destItemName;
		[SerializeField]
		private Transform _itemSlotTr;
		/// <summary>
		/// Item passed by the Item overloads of SetItemInfo. It is handed back to the guild tribute
		/// callback on OK.
		/// </summary>
		private Item _destItem;
		#endregion

		/// <summary>
		/// Item icon slot, created under _itemSlotTr in Awake.
		/// </summary>
		private ItemSlot _destItemSlot;

		#region 멤버변수
		//콜백
		private Action<int> _callbackTouchOK;
		//길드 공물 입력창 콜백
		private Action<Item, int> _callbackGuildTributeTouchOK;
		/// <summary>
		/// Upper bound used until SetMaxValue is called, and again after the window closes.
		/// </summary>
		private const int DEFAULT_AMOUNT_MAX = 99999999;
		/// <summary>
		/// Largest amount the label may show. Number input is clamped to it and the Max button
		/// copies it.
		/// </summary>
		private Int32 _max = DEFAULT_AMOUNT_MAX;
		#endregion

		/// <summary>
		/// 재료 선택 윈도우 생성자
		/// </summary>
		public WinAmountSelector():base(WinID.AmountSelector, UpdateType.None)
		{
			
		}
		/// <summary>
		/// 초기화.<br/>
		/// UI 컴포넌트 참조.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			
			// The slot is built at 0.9 scale under the serialized transform, so _itemSlotTr must
			// be assigned before Awake runs.
			_destItemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.9f);

			_labelTitle = Utility.findChildComponent<UILabel>(gameObject, "LabelTitle");
			_labelSelectAmount = Utility.findChildComponent<UILabel>(gameObject, "LabelSelectAmount");
			_labelAmount = Utility.findChildComponent<UILabel>(gameObject, "LabelAmountDisplay");
			// The amount label starts at "0" rather than empty, so the OK button starts disabled
			// and the leading-zero cases in OnTouchNumberButton meet a "0" prefix.
			_labelAmount.text = "0";

			objBtnNumber1 = Utility.findChild(gameObject, "Button_1");
			objBtnNumber2 = Utility.findChild(gameObject, "Button_2");
			objBtnNumber3 = Utility.findChild(gameObject, "Button_3");
			objBtnNumber4 = Utility.findChild(gameObject, "Button_4");
			objBtnNumber5 = Utility.findChild(gameObject, "Button_5");
			objBtnNumber6 = Utility.findChild(gameObject, "Button_6");
			objBtnNumber7 = Utility.findChild(gameObject, "Button_7");
			objBtnNumber8 = Utility.findChild(gameObject, "Button_8");
			objBtnNumber9 = Utility.findChild(gameObject, "Button_9");
			objBtnNumber0 = Utility.findChild(gameObject, "Button_0");
			objBtnNumber00 = Utility.findChild(gameObject, "Button_00");
			objBtnNumber000 = Utility.findChild(gameObject, "Button_000");
			objBtnBackSpace = Utility.findChild(gameObject, "Button_Back");
			objBtnMax = Utility.findChild(gameObject, "Button_Max");
			objBtnMin = Utility.findChild(gameObject, "Button_Min");
			objBtnOK = Utility.findChild(gameObject, "ButtonOK");
			objBtnCancel = Utility.findChild(gameObject, "ButtonCancel");

			// All twelve digit buttons share one handler, which reads the digit from the button's
			// GameObject name. Renaming a button changes what it types.
			ButtonHandler.Click(objBtnNumber1, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber2, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber3, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber4, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber5, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber6, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber7, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber8, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber9, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber0, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber00, OnTouchNumberButton);
			ButtonHandler.Click(objBtnNumber000, OnTouchNumberButton);
			ButtonHandler.Click(objBtnBackSpace, OnTouchBackSpace);
			ButtonHandler.Click(objBtnMax, OnTouchMax);
			ButtonHandler.Click(objBtnMin, OnTouchMin);
			ButtonHandler.Click(objBtnOK, OnTouchOK);
			ButtonHandler.Click(objBtnCancel, OnTouchCancel);

			// Sets the OK button state from the initial "0", which disables it.
			_ModifyOKButton();
		}

		/// <summary>
		/// 닫기(삭제) 완료 시 호출.
		/// </summary>
		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();

			// Resets the limit, the amount and the OK state so a reused window does not keep the
			// previous caller's values.
			_max = DEFAULT_AMOUNT_MAX;
			_labelAmount.text = "0";
			_ModifyOKButton();
		}

		/// <summary>
		/// 확인 버튼 콜백 설정.
		/// </summary>
		public void SetCallbackTouchOK( Action<Int32> callback)
		{
			// The two confirm callbacks are kept mutually exclusive: setting one clears the other.
			_callbackTouchOK = callback;
			_callbackGuildTributeTouchOK = null;

		}

		/// <summary>
		/// 확인 버튼 콜백 설정.
		/// </summary>
		public void SetCallbackGuildTributeTouchOK(Action<Item, int> callback)
		{
			_callbackTouchOK = null;
			_callbackGuildTributeTouchOK = callback;

		}
		/// <summary>
		/// 개수 최대치 설정.
		/// </summary>
		/// <param name="max"></param>
		public void SetMaxValue(Int32 max)
		{
			// The current label is not re-checked against the new limit here, only on the next
			// digit press.
			_max = max;
			//최대치가 하나일경우라면 초기값이 1이되게 해준다.
			if (_max == 1)
				_labelAmount.text = "1";
			// Re-evaluates OK in case the label was just set to "1".
			_ModifyOKButton();
		}

		/// <summary>
		/// 재료 아이템 정보 설정.
		/// </summary>
		/// <param name="destItem"></param>
		public void SetItemInfo(Item destItem)
		{
			_destItem = destItem;
			PParamData_One.Data_Item data = _destItem.Data;
			// Equipment and Essential items also show enchant level, extra level and the
			// enchant-max flag. All other items pass 0, 0 and false for these.
			if (data.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment || data.MiddleCategory == (int)PParamData_One.ItemCategory.Essential)
			{
				_destItemSlot.EmptySlot();
				_destItemSlot.SetInfo((int)destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false);
			}
			else
			{
				_destItemSlot.EmptySlot();
				_destItemSlot.SetInfo((int)destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, 0, 0, false, false);
			}

			// The name text is looked up in the Item string table by data ID. Its colour comes
			// from Config.TxtGradeColors, indexed by the zero-based grade.
			_destItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, destItem.Data.ID);
			int gradeNum = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)data.Grade);
			string grade = Config.TxtGradeColors[gradeNum];
			_destItemName.color = Utility.hexToColor(grade);
		}
		/// <summary>
		/// 재료 재니 설정
		/// </summary>
		/// <param name="destItem"></param>
		public void SetItemInfo(Item destItem, int itemStack)
		{
			// Same as the overload above, except the slot shows the given itemStack instead of
			// destItem.ItemStack.
			_destItem = destItem;
			PParamData_One.Data_Item data = _destItem.Data;
			if (data.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment || data.MiddleCategory == (int)PParamData_One.ItemCategory.Essential)
			{
				_destItemSlot.EmptySlot();
				_destItemSlot.SetInfo((int)destItem.Idx, destItem.SubGrade, destItem.Data, itemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false);
			}
			else
			{
				_destItemSlot.EmptySlot();
				_destItemSlot.SetInfo((int)destItem.Idx, destItem.SubGrade, destItem.Data, itemStack, 0, 0, false, false);
			}
		
			_destItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, destItem.Data.ID);
			int gradeNum = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)data.Grade);
			string grade = Config.TxtGradeColors[gradeNum];
			_destItemName.color = Utility.hexToColor(grade);
		}

       //특정 아이템의 개수를 설정할 때 예) 자택 건축물
        public void SetItemInfo(PParamData_One.Data_Item destItem, int amount)
        {
            // Works from item data only: it neither sets _destItem nor empties the slot first.
            _destItemSlot.SetInfo(destItem, amount, 0, 0, false);
            _destItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, destItem.ID);
            int gradeNum = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)destItem.Grade);
            string grade = Config.TxtGradeColors[gradeNum];
            _destItemName.color = Utility.hexToColor(grade);
        }

        /// <summary>
        /// 텍스트 설정.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="mainGuide"></param>
        /// <param name="subGuide"></param>
        public void SetTitle(string title, string mainGuide, string subGuide, string selectAmount)
		{
			// _labelTitle and _labelSelectAmount come from Awake, so this must be called after the
			// window has awoken.
			_labelTitle.text = title;
			_labelMainGuide.text = mainGuide;
			_labelSubGuide.text = subGuide;
			_labelSelectAmount.text = selectAmount;
		}
		/// <summary>
		/// 개수 설정
		/// </summary>
		/// <param name="amount"></param>
		public void SetAmount(int amount)
		{
			// The amount is not clamped to _max here, unlike digit input.
			_labelAmount.text = amount.ToString();
			_ModifyOKButton();
		}

		#region 이벤트 핸들러
		/// <summary>
		/// 숫자 버튼 터치 시 호출.
		/// </summary>
		/// <param name="touchedButton"></param>
		void OnTouchNumberButton(ButtonHandler touchedButton)
		{
			// Strips the prefix from the button name, e.g. "Button_7" gives "7" and "Button_000"
			// gives "000".
			string buttonIndex = touchedButton.gameObject.name.Replace("Button_", "");
			int number = 0;

			
			// The new digits are appended to the current text, then re-parsed as a number.
			StringBuilder amount = new StringBuilder(_labelAmount.text);
			if (buttonIndex == "00" || buttonIndex == "000")
			{
				//0을 10자 혹은 100자 입력할 수 없다.
				if (_labelAmount.text == "")
					return;
				// "00" and "000" are appended as text. For example, "12" + "000" gives "12000",
				// while "0" + "00" parses back to 0.
				amount.Append(buttonIndex);
			}
			else
			{
				//버튼 준거 따라가는거라 문제 있을수도 있으니까 주의
				int.TryParse(buttonIndex, out number);
				//0을 하나 버튼을 눌렀는데 처음 부터 0이 나와 있으면 check;
				if (number == 0 && _labelAmount.text == "")
					return;

				// Parsing drops the leading zero. For example, "0" + "5" = "05" becomes 5.
				amount.Append(number);
			}

			// Parsed as Int64 so that text longer than the Int32 range can still be compared with
			// _max before clamping.
			long checkAmount = System.Convert.ToInt64(amount.ToString());
			//최대치 체크.
			if (_max < checkAmount)
			{
				// 수식을 더하지 못하게. 화폐의 경우 화면상으로 너무 많은 숫자이기때문에 곱하거나 더해지지 않도록 제한했다.
				_labelAmount.text = _max.ToString();
			}
			else
			{
				// Writing the parsed value back normalizes the text, e.g. "000" becomes "0".
				_labelAmount.text = checkAmount.ToString();
			}

			// OK is enabled only while the amount is not "0".
			_ModifyOKButton();
		}

		/// <summary>
		/// Deletes the last digit. For example, "120" becomes "12", and "5" becomes "" and then
		/// "0".
		/// </summary>
		private void OnTouchBackSpace(ButtonHandler touchedButton)
		{
			if (_labelAmount.text == "")
				return;

			StringBuilder amount = new StringBuilder(_labelAmount.text);

			amount.Remove(amount.Length - 1, 1);
			_labelAmount.text = amount.ToString();

			// An empty label is replaced with "0", so the label never stays blank after a
			// deletion.
			if (_labelAmount.text == "")
			{
				_labelAmount.text = "0";
				_ModifyOKButton();
				return;
			}

			_ModifyOKButton();
		}

		/// <summary>
		/// Sets the amount straight to the limit: 99999999 by default, or whatever SetMaxValue
		/// supplied.
		/// </summary>
		private void OnTouchMax(ButtonHandler touchedButton)
		{
			_labelAmount.text = _max.ToString();
			_ModifyOKButton();
		}

		/// <summary>
		/// Resets to 0, which also disables OK.
		/// </summary>
		private void OnTouchMin(ButtonHandler touchedButton)
		{
			_labelAmount.text = "0";
			_ModifyOKButton();
		}

		/// <summary>
		/// Reads the label as the chosen amount. Blank and "0" both give 0.
		/// </summary>
		private void OnTouchOK(ButtonHandler touchedButton)
		{
			int amount = 0;
			// The label stays within _max, an Int32, so the Int32 conversion fits for digit and
			// Max input.
			if(_labelAmount.text != "" && _labelAmount.text != "0")
			{
				amount = System.Convert.ToInt32(_labelAmount.text);
			}
		
			//사용할 아이템 갯수(아이콘.인덱스, 아이콘.선택유무)
			if(_callbackGuildTributeTouchOK != null)
			{             
				// The guild tribute callback takes precedence and also receives the item set
				// through SetItemInfo.
				_callbackGuildTributeTouchOK(_destItem, amount);
			}
			else if (_callbackTouchOK != null)
			{
				_callbackTouchOK(amount);
			}
			// The window closes whether or not any callback was set. OnCloseWindowDone then resets
			// the amount and the limit.
			Close();
		}

		private void OnTouchCancel(ButtonHandler touchedButton)
		{
			// Closes without invoking any callback, so the caller gets no amount.
			Close();		
		}
		#endregion
		
		void _ModifyOKButton()
		{
			// Compares text rather than value, so only the exact string "0" disables OK.
			bool isEqualZero = string.Equals(_labelAmount.text, "0");

			// IsEnabledWithColor toggles the button's enabled state and its coloured appearance
			// together.
			objBtnOK.GetComponent<ButtonHandler>().IsEnabledWithColor = !isEqualZero;
		}

		/// <summary>
		/// The back shield is shown at this window's own panel depth, with AlphaZero false.
		/// </summary>
		protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
		{
			UIPanel ownPanel = GetComponent<UIPanel>();
			return new UIBackShield.DisplayInfo()
			{
				Depth = ownPanel.depth,
				AlphaZero = false
			};
		}
	}

}
