/*
 * Shows how much damage each attacker has dealt to one chosen defender, read from the
 * DamageMeterInfo singleton. Defender rows in a pop-up list call SelectedDefender, which swaps the
 * selection and rebuilds the attacker grid; the damage/DPS toggle and the sort button also trigger
 * a full rebuild. Between rebuilds, update refreshes the attacker grid in place whenever the meter
 * is marked dirty, at most once per second, and then clears the dirty flag. Attacker slots read
 * CurrentValueType back from this window to format their values.
 */
using System;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    public class WinDamageMeter : WindowBase
	{
        /// <summary>
        /// Chooses whether attacker values are total damage or damage per second.
        /// </summary>
        public enum ValueType
        {
            Damage = 0,
            DPS = 1
        }

        private enum SortType 
        {
            None = 0,
            Ascending = 1,
            Descending = 2
        }

        /// <summary>
        /// Selected and isSelected are the same flag, so the grid and the slot see one value.
        /// </summary>
        public class DefenderSlotCellData : IReuseCellData
        {
            int _index = 0;
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }

            public bool isSelected = false;
            public bool Selected
            {
                get
                {
                    return isSelected;
                }
                set
                {
                    isSelected = value;
                }
            }

            public int unitIdx = 0;
            public string name { get; internal set; }
        }

        public class AttackerSlotCellData : IReuseCellData
        {
            int _index = 0;
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }

            public bool Selected
            {
                get; set;
            }

            public int unitIdx = 0;
            public float value = 0f;
            public string name { get; internal set; }
        }

		[SerializeField] private GameObject _enableButton = null;
		[SerializeField] private GameObject _disableButton = null;
        [SerializeField] private GameObject _clearButton = null;
		[SerializeField] private GameObject _showDefenderListButton = null;

		[SerializeField] UIReuseGrid _reuseGridAttackerList = null;
        [SerializeField] UIReuseGrid _reuseGridDefenderList = null;

		[SerializeField] private GameObject _defenderList = null;

		[SerializeField] private UILabel _name = null;

		[SerializeField] private GameObject _damageCheckButton = null;
		[SerializeField] private GameObject _dpsCheckButton = null;
		[SerializeField] private GameObject _damageCheckImg = null;
		[SerializeField] private GameObject _dpsCheckImg = null;
		[SerializeField] private UILabel _valueLabel = null;

        [SerializeField] private GameObject _sortButton = null;
        [SerializeField] private GameObject _ascendingImg = null;
        [SerializeField] private GameObject _descendingImg = null;

		/// <summary>
		/// 0 stands for no defender selected, which the name label treats as the prompt state.
		/// </summary>
		private int _selectedDefenderUnitIdx = 0;
		private ValueType _currentValueType = ValueType.Damage;
        private SortType _currentSortType = SortType.None;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first dirty update after opening refreshes at once.
        /// </summary>
        private DateTime _nextUpdateTime; //다음 업데이트 할 수 있는 시간

		/// <summary>
		/// Null when the selected index has no entry in defenderInfos, such as 0 or a defender
		/// dropped by Clear.
		/// </summary>
		private DamageMeterInfo.DefenderInfo SelectedDefenderInfo
		{
			get 
			{
				if(Singleton<DamageMeterInfo>.Instance.defenderInfos.ContainsKey(_selectedDefenderUnitIdx) == false)
					return null;

				return Singleton<DamageMeterInfo>.Instance.defenderInfos[_selectedDefenderUnitIdx];
			}
		}

		public ValueType CurrentValueType
		{
			get
			{
				return _currentValueType;
			}

			set
			{
				_currentValueType = value;
			}
		}

        public WinDamageMeter() : base(WinID.DamageMeter, UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            
			// Two different ButtonClose children exist: one closes the window, and the one inside
			// the defender list only hides that list.
			ButtonHandler.Click(this.gameObject, "ButtonClose", (ButtonHandler e) => { Close(); });
            ButtonHandler.Click(_defenderList, "ButtonClose", (ButtonHandler e) => { DefenderListClose(); });
            
			ButtonHandler.Click(_showDefenderListButton, (ButtonHandler e) => { _ClickedShowDefenderListButton(); }).UseOffset = false;
			ButtonHandler.Click(_enableButton, (ButtonHandler e) => { _ClickedEnableButton(); });
			ButtonHandler.Click(_disableButton, (ButtonHandler e) => { _ClickedDisableButton(); });
            ButtonHandler.Click(_clearButton, (ButtonHandler e) => { _ClickedClearButton(); });
			ButtonHandler.Click(_damageCheckButton, (ButtonHandler e) => { _ClickedDamageCheckButton(); }).UseOffset = false;
			ButtonHandler.Click(_dpsCheckButton, (ButtonHandler e) => { _ClickedDPSCheckButton(); }).UseOffset = false;
            ButtonHandler.Click(_sortButton, (ButtonHandler e) => { _ClickedSortButton(); }).UseOffset = false;
        }

        public override void update(float elapsed_time)
        {
			// The time gate only moves when a defender is selected; without one, the refresh
			// returns early and IsDirty stays set.
			if(_nextUpdateTime <= DateTime.Now && Singleton<DamageMeterInfo>.Instance.IsDirty == true)
            {
                _UpdateAttackterList();
            }
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

			// Each opening hides the defender list and resyncs labels, toggles and the attacker
			// grid with state that may have changed while the window was closed.
			_defenderList.SetActive(false);
			_UpdateSeletectedDefenderName();
			_UpdateEnableButton();
			_InitAttackterList();
			_UpdateChangeValueType();
            _UpdteChangeSortType();
        }

        /// <summary>
        /// Returning null gives this window no back-shield display info.
        /// </summary>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            return null;
        }

        private void _ClickedClearButton()
        {
            Singleton<DamageMeterInfo>.Instance.Clear();
            // Selection returns to 0 after the meter data is cleared, and the attacker grid is
            // rebuilt from what remains.
            _selectedDefenderUnitIdx = 0;
            _UpdateSeletectedDefenderName();
            _InitAttackterList();
        }

		private void _ClickedShowDefenderListButton()
		{
			_defenderList.SetActive(true);
			_UpdateDefenderList();
		}

		/// <summary>
		/// The enable button is shown while the meter is on, so clicking it turns the meter off;
		/// the disable button does the reverse.
		/// </summary>
		private void _ClickedEnableButton()
		{
			Singleton<DamageMeterInfo>.Instance.IsEnable = false;
			_UpdateEnableButton();
		}

		private void _ClickedDisableButton()
		{
			Singleton<DamageMeterInfo>.Instance.IsEnable = true;
			_UpdateEnableButton();
		}

        private void _ClickedSortButton()
        {
            // Each click steps from None to Ascending to Descending and back to None.
            if (_currentSortType == SortType.None)
                _currentSortType = SortType.Ascending;
            else if (_currentSortType == SortType.Ascending)
                _currentSortType = SortType.Descending;
            else if (_currentSortType == SortType.Descending)
                _currentSortType = SortType.None;

            _UpdteChangeSortType();

            _InitAttackterList(); //정렬을 다시
        }

		private void _ClickedDPSCheckButton()
		{
			_currentValueType = ValueType.DPS;
			_UpdateChangeValueType();
			// A full rebuild recomputes every value in the new type.
			_InitAttackterList();
		}

		private void _ClickedDamageCheckButton()
		{
			_currentValueType = ValueType.Damage;
			_UpdateChangeValueType();
            _InitAttackterList();
		}

		/// <summary>
		/// Returns false without changes when the unit is already selected, which tells the clicked
		/// slot not to mark itself. Otherwise it clears the old row's flag, stores the new index,
		/// updates the name label and rebuilds the attacker grid, then returns true.
		/// </summary>
		public bool SelectedDefender(int unitIdx)
		{
			if(_selectedDefenderUnitIdx == unitIdx)
				return false;

			// Cell data persists while the list is open, so the old selection must be cleared here
			// for its row to lose the marker.
			for(int i=0; i<_reuseGridDefenderList.MaxCellData; ++i)
			{
				var cellData = _reuseGridDefenderList.GetCellData(i) as DefenderSlotCellData;
				if(cellData.unitIdx == _selectedDefenderUnitIdx)
				{
					cellData.isSelected = false;
					_reuseGridDefenderList.UpdateCellData(i);
				}
			}

			_selectedDefenderUnitIdx = unitIdx;
			_UpdateSeletectedDefenderName();

			_InitAttackterList();

			return true;
		}

		private void DefenderListClose()
		{
			_defenderList.SetActive(false);
		}

		/// <summary>
		/// Rows are matched to attackers by unitIdx and updated in place, and new attackers are
		/// appended. Nothing is removed here, so a full reset goes through _InitAttackterList.
		/// </summary>
		private void _UpdateAttackterList()
		{
			var defenderInfo = SelectedDefenderInfo;
			if(defenderInfo == null)
				return;

            // Blocks the next dirty refresh for one second.
            _nextUpdateTime = DateTime.Now;
            _nextUpdateTime = _nextUpdateTime.AddSeconds(1);

			var enumerator = defenderInfo.attackerInfos.GetEnumerator();
			while (enumerator.MoveNext()) 
			{
				var attackerInfo = enumerator.Current;
				// This is a linear search per attacker; a missing unitIdx yields null and creates
				// a new row.
				var cellDataTemp = _reuseGridAttackerList.GetAllCellData().Find(x=>(x as AttackerSlotCellData).unitIdx == attackerInfo.Key);
				var cellData = cellDataTemp == null ? null : cellDataTemp as AttackerSlotCellData;
				if(cellData == null)
				{
					cellData = new AttackerSlotCellData();
					cellData.unitIdx = attackerInfo.Key;
					cellData.name = attackerInfo.Value.name;
					_reuseGridAttackerList.AddItem(cellData, false);
				}

				// In DPS mode the stored total is divided by the seconds between the first and
				// last hit. For example, 300 over 2 s gives 150. A zero total or a zero time span
				// skips the division.
				if(_currentValueType == ValueType.Damage)
					cellData.value = attackerInfo.Value.totalDamage;
				else if(_currentValueType == ValueType.DPS)
					cellData.value = (attackerInfo.Value.totalDamageDPS == 0f || (attackerInfo.Value.endTime - attackerInfo.Value.startTime).TotalSeconds <= 0) ? 0f : attackerInfo.Value.totalDamageDPS / (float)(attackerInfo.Value.endTime - attackerInfo.Value.startTime).TotalSeconds;
			}

            // Sorting reorders the grid's own cell-data list; with None, the rows keep their
            // insertion order.
            if(_currentSortType != SortType.None)
            {
                _reuseGridAttackerList.GetAllCellData().Sort(delegate (IReuseCellData x, IReuseCellData y) 
                {
                    AttackerSlotCellData cellDataX = x as AttackerSlotCellData;
                    AttackerSlotCellData cellDataY = y as AttackerSlotCellData;

                    // Equal values compare as 0; Ascending puts 5 before 9, and Descending puts 9
                    // before 5.
                    if(cellDataX.value == cellDataY.value)
                        return 0;

                    if(_currentSortType == SortType.Ascending)
                    {
                        if(cellDataX.value > cellDataY.value)
                            return 1;
                        return -1;
                    }
                    else if (_currentSortType == SortType.Descending)
                    {
                        if(cellDataX.value < cellDataY.value)
                            return 1;
                        return -1;
                    }

                    return 0;
                });
            }

            // Indices are renumbered after sorting so each cell's Index matches its position,
            // which the attacker slot reports back.
            int index = 0;
            _reuseGridAttackerList.GetAllCellData().ForEach(x => x.Index = index++);

			_reuseGridAttackerList.UpdateAllCellData(false);
			// Cleared only after a refresh that found the selected defender.
			Singleton<DamageMeterInfo>.Instance.IsDirty = false;
		}

		/// <summary>
		/// Removes every cell and its data before refilling, so attackers from a previous defender,
		/// type or sort do not linger.
		/// </summary>
		private void _InitAttackterList()
		{
            _reuseGridAttackerList.RemoveCellAll();
            _reuseGridAttackerList.InitData(null);
			_reuseGridAttackerList.ClearItem(false);
			_UpdateAttackterList();
		}

		/// <summary>
		/// Rebuilt from defenderInfos each time the list opens, numbering rows in enumeration order
		/// and marking the current selection.
		/// </summary>
		private void _UpdateDefenderList()
		{
			_reuseGridDefenderList.RemoveCellAll();
			_reuseGridDefenderList.InitData(null);
			_reuseGridDefenderList.ClearItem(false);

			int index = 0;
			using (var iter = Singleton<DamageMeterInfo>.Instance.defenderInfos.GetEnumerator()) 
			{
				while (iter.MoveNext()) 
				{
					DefenderSlotCellData cellData = new DefenderSlotCellData();
					cellData.Index = index++;
					cellData.unitIdx = iter.Current.Key;
					cellData.name = iter.Current.Value.name;
					cellData.isSelected = _selectedDefenderUnitIdx == iter.Current.Key;
					_reuseGridDefenderList.AddItem(cellData, false);
				}
			}

			_reuseGridDefenderList.UpdateAllCellData(false);
		}

		private void _UpdateEnableButton()
		{
			_enableButton.SetActive(Singleton<DamageMeterInfo>.Instance.IsEnable);
			_disableButton.SetActive(!Singleton<DamageMeterInfo>.Instance.IsEnable);
		}

		private void _UpdateSeletectedDefenderName()
		{
			// Falls back to the prompt text when nothing is selected or the selected defender is
			// no longer in the meter data.
			if(_selectedDefenderUnitIdx == 0 || SelectedDefenderInfo == null)
				_name.text = "클릭하여 피격 유닛 선택";
			else
				_name.text = string.Format("{0} {1}", _selectedDefenderUnitIdx, SelectedDefenderInfo.name);
		}

		/// <summary>
		/// Only the check image of the active type is shown.
		/// </summary>
		private void _UpdateChangeValueType()
		{
			_valueLabel.text = _currentValueType == ValueType.Damage ? "Damage" : "DPS";
			_damageCheckImg.SetActive(_currentValueType == ValueType.Damage);
			_dpsCheckImg.SetActive(_currentValueType == ValueType.DPS);
		}

        private void _UpdteChangeSortType()
        {
            // With None, both arrows are hidden.
            _ascendingImg.SetActive(_currentSortType == SortType.Ascending);
            _descendingImg.SetActive(_currentSortType == SortType.Descending);
        }
	}
}
