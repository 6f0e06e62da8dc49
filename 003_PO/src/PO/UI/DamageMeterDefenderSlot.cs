/*
 * Renders one defender row of the damage meter and handles its selection. UpdateData caches the
 * DamageMeter window, stores the DefenderSlotCellData and shows its index, name and selection
 * marker. A click asks the window to switch the selected defender, and the row marks itself only
 * when the window accepts.
 */
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
	public class DamageMeterDefenderSlot : UIReuseScrollViewCell
	{
		[SerializeField] private UILabel _name = null;
		[SerializeField] private GameObject _objectSelect = null;

		WinDamageMeter _currentWinDamageMeter = null;
        WinDamageMeter.DefenderSlotCellData _currentCellData = null;

        ButtonHandler _buttonHandler = null;

        public override int Index
        {
            get
            {
                if (_currentCellData == null)
                    return 0;

                return _currentCellData.Index;
            }
        }

        public WinDamageMeter.DefenderSlotCellData CellData
        {
            get
            {
                return _currentCellData;
            }
        }

        void Awake()
        {
            // The whole row is the click target, with the press offset turned off.
            _buttonHandler = ButtonHandler.Click(gameObject, _OnTouch);
            _buttonHandler.UseOffset = false;
        }

        private void _OnTouch(ButtonHandler buttonHandle)
        {
            // Clicking an already selected row does nothing. The window also rejects the unit it
            // already has selected, and it clears the previous row's flag itself before returning
            // true.
            if (_currentCellData.isSelected == true)
                return;

            if (_currentWinDamageMeter.SelectedDefender(_currentCellData.unitIdx) == false)
                return;

            _currentCellData.isSelected = true;
            _objectSelect.SetActive(true);
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            if (_currentWinDamageMeter == null)
                _currentWinDamageMeter = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinDamageMeter>(WinID.DamageMeter);

            _currentCellData = CellData as WinDamageMeter.DefenderSlotCellData;

            _objectSelect.SetActive(_currentCellData.isSelected);
            _name.text = string.Format("{0} {1}", _currentCellData.unitIdx, _currentCellData.name);
        }
	}
}
