/*
 * Lets the player pick how many extra slots to buy with plus and minus buttons, showing the
 * resulting value, a slider and a running total cost. Init stores the starting value, step,
 * maximum, page and base cost, then _updateCost recomputes everything from _count. _updateCost
 * runs again when opening finishes. Callers read the chosen count and total through GetCount and
 * GetTotalCost.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxTalismanChargeSlot : MessageBox
    {
		[SerializeField]
		private UILabel _currentValueLabel;

		[SerializeField]
		private UILabel _nextValueLabel;

		[SerializeField]
		private UILabel _measurement_curr;

		[SerializeField]
		private UILabel _measurement_next;

		[SerializeField]
		private UISlider _slider;

		[SerializeField]
		private UILabel _minLabel;

		[SerializeField]
		private UILabel _maxLabel;

		[SerializeField]
		private GameObject _minusButton;

		[SerializeField]
		private GameObject _plusButton;

		[SerializeField]
		private UITexture _costIcon;

		[SerializeField]
		private UILabel _costLabel;

		[SerializeField]
		private UITable _costTable;

		private int _page;

		private int _currentValue;

		private int _measurement;

		private int _max;

		private int _cost;

		private CurrencyType _costType;

		/// <summary>
		/// Number of purchase steps chosen; the minus button keeps it at 1 or more, and Init resets
		/// it to 1.
		/// </summary>
		private int _count = 1;

		private int _curr_cost;

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._plusButton, new ButtonHandler.listener(this._touchedPlusButton));
			ButtonHandler.Click(this._minusButton, new ButtonHandler.listener(this._touchedMinusButton));
		}

		public void Init(string desc, string sub_desc, int current_value, int measurement, string measurement_name, int max, int page, CurrencyType cost_type, int cost)
		{
			base.setDesc(desc);
			this._measurement_curr.text = measurement_name;
			this._measurement_next.text = measurement_name;
			this._page = page;
			this._currentValue = current_value;
			this._measurement = measurement;
			this._max = max;
			this._cost = cost;
			this._curr_cost = this._cost;
			this._costType = cost_type;
			this._count = 1;
			this._currentValueLabel.text = current_value.ToString();
			this._minLabel.text = current_value.ToString();
			this._maxLabel.text = max.ToString();
			PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(cost_type);
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
			if (icon != null)
			{
				this._costIcon.mainTexture = icon;
			}
			this._updateCost();
			base.SetCallbackOpenFinished(new Action(this._updateCost));
		}

		public int GetCount()
		{
			return this._count;
		}

		public int GetTotalCost()
		{
			return this._curr_cost;
		}

		/// <summary>
		/// The total starts from the base cost and adds one price row per step, so the label and
		/// GetTotalCost follow the current _count.
		/// </summary>
		private void _updateCost()
		{
			int boxOpenCount001 = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.ONE_BOX_OPEN_CNT_001).Value;
			int boxOpenCount002 = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.ONE_BOX_OPEN_CNT_002).Value;
			int nextValue = 0;
			int cost = this._cost;
			for (int i = 1; i <= this._count; i++)
			{
				nextValue = this._currentValue + i;
				// The slot index offsets the next value by earlier pages and by 20: on page 1, a
				// next value of 27 gives 7.
				int slotIndex = nextValue + (this._page - 1) * (boxOpenCount001 * boxOpenCount002) - 20;
				// Rounds up by fives: slot index 7 gives tier 2, 10 gives tier 2 and 11 gives tier
				// 3.
				int priceTier = (slotIndex % 5 != 0) ? (slotIndex / 5 + 1) : (slotIndex / 5);
				PParam3.PParamData_One.Data_EquipInvenPlusPrice data_EquipInvenPlusPrice = PParam.Instance.GetData_EquipInvenPlusPrice(priceTier);
				cost += data_EquipInvenPlusPrice.DiaPrice;
			}
			this._nextValueLabel.text = nextValue.ToString();
			this._curr_cost = cost;
			this._costLabel.text = this._curr_cost.ToString("#,##0", Utility.GetCultureInfo());
			Utility.SetColorAtButtonSpriteAndLabel(this._buttons[PO.UI.MessageBox.ButtonType._1].gameObject, true, true, "button_1_3", "button_1_2");
			// The button stays enabled even when funds are short; only the cost label color
			// signals the shortage.
			base.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, true);
			if (!(Singleton<Account>.Instance.getCurrency(this._costType) < this._curr_cost))
			{
				this._costLabel.color = Utility.hexToColor("FFFFFF");
			}
			else
			{
				this._costLabel.color = Utility.hexToColor("FE5D5D");
			}
			// The slider shows the chosen share of the remaining room: step 5, count 2, max 50 and
			// current 30 give 10/20 = 0.5.
			this._slider.value = (float)(this._measurement * this._count) / (float)(this._max - this._currentValue);
			this._costTable.Reposition();
		}

		private void _touchedPlusButton(ButtonHandler touched)
		{
			// Stops growing once the next step would reach the maximum: with current 30, step 5
			// and max 50, the count can rise to 4 but no further.
			bool atMax = this._currentValue + this._measurement * this._count >= this._max;
			if (!atMax)
			{
				this._count++;
				this._updateCost();
			}
		}

		private void _touchedMinusButton(ButtonHandler touched)
		{
			bool atMin = this._count <= 1;
			if (!atMin)
			{
				this._count--;
				this._updateCost();
			}
		}
	}
}
