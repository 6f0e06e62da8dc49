using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// The row of held-currency widgets at the top of a window. The windows set each widget and
	/// show or hide it; PositionRecalculate then packs the shown widgets into the first slot
	/// places, in order, so hidden widgets leave no gap.
	/// </summary>
	public class UIHaveCurrencyDisplay : MonoBehaviour
	{
		[SerializeField]
		private WigNewCurrencyUI[] _wigNewCurrencyUIs = new WigNewCurrencyUI[0];

		private Vector3[] _slotPositions;

		void Awake()
		{
			_SaveSlotPositions();
		}

		public WigNewCurrencyUI[] GetWigNewCurrencyUIs()
		{
			return _wigNewCurrencyUIs;
		}

		public void PositionRecalculate()
		{
			_SaveSlotPositions();

			int slot = 0;
			for (int i = 0; i < _wigNewCurrencyUIs.Length; i++)
			{
				WigNewCurrencyUI currencyUI = _wigNewCurrencyUIs[i];
				if (currencyUI == null || currencyUI.gameObject.activeSelf == false)
					continue;

				currencyUI.transform.localPosition = _slotPositions[slot++];
			}
		}

		// The places are read once, from the layout the widgets have before any of them moves.
		private void _SaveSlotPositions()
		{
			if (_slotPositions != null)
				return;

			_slotPositions = new Vector3[_wigNewCurrencyUIs.Length];
			for (int i = 0; i < _wigNewCurrencyUIs.Length; i++)
			{
				if (_wigNewCurrencyUIs[i] != null)
					_slotPositions[i] = _wigNewCurrencyUIs[i].transform.localPosition;
			}
		}
	}
}
