/*
 * Lets the user choose an amount from 1 up to a caller-given maximum with plus and minus buttons,
 * shown on a label and as a slider fill. Init sets the range, resets the amount to 1 and shows the
 * account's holding of the cost currency. Each button press stores a step of +1 or -1 in _count
 * and calls _updateCount to apply it, and GetCurrentValue returns the chosen amount.
 */
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxCounter : MessageBox
	{	
		#region SerializedField
		[SerializeField] private UILabel _currentValueLabel;
		[SerializeField] private UISlider _slider;
		[SerializeField] private UILabel _minLabel;
		[SerializeField] private UILabel _maxLabel;
		[SerializeField] private GameObject _minusButton;
		[SerializeField] private GameObject _plusButton;
		[SerializeField] private Transform _costSlotTr;
		[SerializeField] private UILabel _costLabel;
		#endregion	SerializedField	
		private ItemSlot _costSlot;
		private int _currentValeu;
		private int _max;
		private int _min;
		private int _count;
		private CurrencyType _costType;
		#region UnityEngine.GameObject implementation
		protected override void Awake()
		{
			base.Awake();
			// Created once here at half scale and reused by every later Init call.
			_costSlot = ItemHelper.CreateItemSlot(_costSlotTr, 0.5f);
			ButtonHandler.Click(_plusButton, _OnTouchPlusButton);
			ButtonHandler.Click(_minusButton, _OnTouchMinusButton);
		}
		#endregion UnityEngine.GameObject implementation

		public void Init(string desc, int max, CurrencyType cost_type)
		{
			setDesc(desc);
			_max = max;
			_min = 1;
			_currentValeu = 1;
			_costType = cost_type;
			_currentValueLabel.text = string.Format("{0}", _currentValeu);
			_minLabel.text = string.Format("{0}", _min);
			_maxLabel.text = string.Format("{0}", _max);
			// The slot is filled with the amount of that currency the account currently holds.
			_costSlot.SetInfo((int)cost_type, Singleton<Account>.Instance.CurrencyContainer.GetCurrency(cost_type));
			_costSlot.SetScaleAtCountLabel(2.5f);
			_costLabel.text = _costSlot.GetName();
			_count = 0;
			_updateCount();
		}

		public int GetCurrentValue()
		{
			return _currentValeu;
		}
		#region Private method
		private void _updateCount()
		{
			// _count is the step from the last button press (+1 or -1). On Init it is reset to 0,
			// so no earlier step is added, and the clamp keeps the result inside min and max.
			// Example: max 5, value 5, step +1 gives 6, clamped to 5.
			_currentValeu = Mathf.Clamp(_count + _currentValeu, _min, _max);
			_currentValueLabel.text = string.Format("{0}", _currentValeu);
			// The fill is value divided by max, so max 4 and value 1 give 0.25.
			_slider.value = (float)_currentValeu / (float)_max;
		}
		private void _OnTouchPlusButton(ButtonHandler handler)
		{
			// The early return skips the step at the bound, though the clamp in _updateCount would
			// hold the value there anyway.
			if (_currentValeu >= _max)
			{
				return;
			}
			_count = 1;
			_updateCount();
		}

		private void _OnTouchMinusButton(ButtonHandler handler)
		{
			if (_currentValeu <= _min)
			{
				return;
			}
			_count = -1;
			_updateCount();
		}
		#endregion Private method
	}
}
