/*
 * Renders one attacker row of the damage meter. On each data update it looks up the DamageMeter
 * window once, takes an AttackerSlotCellData and fills the name, unit index and value labels,
 * formatting the value by the window's current value type.
 */
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
	public class DamageMeterAttackerSlot : UIReuseScrollViewCell 
	{
        [SerializeField] private UILabel _name = null;
        [SerializeField] private UILabel _idx = null;
        [SerializeField] private UILabel _value = null;

		WinDamageMeter _currentWinDamageMeter = null;
		WinDamageMeter.AttackerSlotCellData _currentCellData = null;

        /// <summary>
        /// Reports 0 until a cell data has been assigned.
        /// </summary>
        public override int Index
        {
            get
            {
                if (_currentCellData == null)
                    return 0;

                return _currentCellData.Index;
            }
        }

		public WinDamageMeter.AttackerSlotCellData CellData
		{
			get
			{
				return _currentCellData;
			}
		}

		void Awake()
        {
        }

		public override void UpdateData(IReuseCellData CellData)
		{
			if(_currentWinDamageMeter == null)
				_currentWinDamageMeter = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinDamageMeter>(WinID.DamageMeter);

			_currentCellData = CellData as WinDamageMeter.AttackerSlotCellData;

			_name.text = string.Format("{0}", _currentCellData.name);
			_idx.text = string.Format("{0}", _currentCellData.unitIdx);

			// Damage is truncated to an integer, while DPS shows two decimals, so 152.347 appears
			// as 152.35.
			if (_currentWinDamageMeter.CurrentValueType == WinDamageMeter.ValueType.Damage)
				_value.text = string.Format("{0}", ((int)_currentCellData.value));
			else
				_value.text = string.Format("{0,0:N2}", _currentCellData.value);
		}
	}
}
