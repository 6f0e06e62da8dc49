/*
 * Shows the account's wings in a reusable grid filtered by ownership (all, owned, not owned),
 * keeps track of the selected wing, and sets up the equip, promotion, acquisition and display
 * buttons for it. Clicks go to static Action hooks assigned elsewhere, with the selected wing's
 * PParamID as the argument. Awake wires the handlers and seeds the lock timers. OnOpenWindowDone
 * creates the promotion effect and applies the All filter, which builds the list.
 * OnCloseWindowDone destroys the effect and resets the filter and lock state. Equip and display
 * clicks lock their button for one second, and update counts those locks down and refreshes the
 * buttons when one expires.
 */
#region Using
using System.Collections.Generic;
using UnityEngine;
using PO;
using PParam3;
#endregion

namespace PO.UI
{
	public class WigWingSlotListInfo : Widget
	{
		#region Inspector
		[SerializeField]
		private UIReuseGrid _wingSlotGrid;
		[SerializeField]
		private List<GameObject> _filterBtnList;
		[SerializeField]
		private UIGrid _filterBtnGrid;
		[SerializeField]
		private GameObject _filterBlock;
		[SerializeField]
		private GameObject _equipBtn;
		[SerializeField]
		private UILabel _equipLabel;
		[SerializeField]
		private GameObject _promotionBtn;
		[SerializeField]
		private GameObject _AcquisitionBtn;
		[SerializeField]
		private GameObject _displayWingBtn;
		[SerializeField]
		private UILabel _displayWingBtnLabel;
		[SerializeField]
		private WigMaterialGetUI _material_get_ui;
		
		#endregion

		#region Field

		/// <summary>
		/// These hooks are static, so every instance shares them. A null hook means the matching
		/// click does nothing beyond starting any button lock.
		/// </summary>
		public static System.Action<int> OnClickEquipBtn = null;
		public static System.Action<int> OnClickPromotionBtn = null;
		public static System.Action<int> OnClickAcquisitionBtn = null;
		public static System.Action<int> OnClickDisplayWingBtn = null;
		public static System.Action OnChangeFilter = null;

		/// <summary>
		/// -1 hides every filter button in _closeFilter and makes RefreshWingSlotList leave the
		/// grid empty. The other values double as indices into _filterBtnList.
		/// </summary>
		private FilterType _currentFilter = FilterType.None;
		/// <summary>
		/// Starts true so that the _setFilter(All) call in OnOpenWindowDone takes the close branch
		/// and collapses the filter to the chosen button.
		/// </summary>
		private bool _isFilterOpen = true;
		private ButtonHandler _equipBtnHander = null;
		private ButtonHandler _promotionBtnHander = null;
		private GameObject _objEnablePromotionFX = null;
		/// <summary>
		/// PParamID of the selected wing. It is passed to every click hook and marks the selected
		/// cell whenever the list is rebuilt.
		/// </summary>
		private int _selectedWingPParamID = 0;

		/// <summary>
		/// Remaining lock seconds for each button, where any value above zero means locked. Only
		/// the keys added in Awake exist, and _setBtnLockState ignores any other key.
		/// </summary>
		private Dictionary<BtnType, float> _btnLockDelay = new Dictionary<BtnType, float> (Comparer.WingSlotBtnTypeComparer.Instance);
		/// <summary>
		/// Set by the equip and display clicks, so update scans the timers only while a lock is
		/// running.
		/// </summary>
		private bool _btnLockUpdateFlag = false;
		private ButtonHandler _displayBtnHandler = null;
		private const float BUTTON_DELAY_TIME = 1f;
		#endregion

		#region Behaviour functions

		public enum FilterType
		{
			None = -1,
			All = 0,
			Have = 1,
			NotHave = 2,
		}

		public enum BtnType
		{
			Equip,
			Display,
		}


		public WigWingSlotListInfo() : base(UpdateType.Update)
		{
		}

		#endregion

		protected override void Awake()
		{
			base.Awake();

			#region Button Setting

			_equipBtnHander = ButtonHandler.Click(_equipBtn, (_)=>
			{
				this._onClickEquipBtn();
			});

			_promotionBtnHander = ButtonHandler.Click(_promotionBtn, (_)=>
			{
				this._onClickPromotionBtn ();
			});


			ButtonHandler.Click(_AcquisitionBtn, (_)=>
			{
				this._onClickAcquisitionBtn ();
			});

			_displayBtnHandler = ButtonHandler.Click(_displayWingBtn, (_)=>
			{
				this._onClickDisplayWingBtn();
			});

			#endregion

			#region Filter Setting

			// The filter buttons map to FilterType 0, 1 and 2 by index, so any other count logs an
			// error and returns. Returning here also skips seeding _btnLockDelay, so the equip and
			// display clicks then never lock.
			if(_filterBtnList.Count != 3)
			{
				Logger.error("날개 리스트 필터 셋팅중 필터 버튼이 3개가 아니라 {0}개 이다.", _filterBtnList.Count);
				return;
			}

			ButtonHandler _filter0Btn = ButtonHandler.Click(_filterBtnList[0], (_) =>
			{
				this._setFilter(FilterType.All);
			});
			_filter0Btn.UseOffset = false;

			ButtonHandler _filter1Btn = ButtonHandler.Click(_filterBtnList[1], (_) =>
			{
                this._setFilter(FilterType.Have);
			});
			_filter1Btn.UseOffset = false;

			ButtonHandler _filter2Btn = ButtonHandler.Click(_filterBtnList[2], (_) =>
			{
                this._setFilter(FilterType.NotHave);
			});
			_filter2Btn.UseOffset = false;

			// Clicking the blocker behind an open filter collapses it without changing the current
			// filter.
			ButtonHandler.Click(_filterBlock, (_) =>
			{
                this._closeFilter();
			});

			#endregion

			// Seeding both keys is what lets _setBtnLockState and _isBtnLock act on them.
			_btnLockDelay.Add (BtnType.Display, 0f);
			_btnLockDelay.Add (BtnType.Equip, 0f);
		}

		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// Created on each open and destroyed in OnCloseWindowDone. _refreshButtons checks it
			// for null before toggling it.
			_objEnablePromotionFX = FXUIHelper.GetFxUI ("FX/Prefabs/FXUI/FX_UI_Antiquity_Lobby", _promotionBtn.transform, _promotionBtn.GetComponent<UISprite>());
			_objEnablePromotionFX.SetActive (false);

			// _currentFilter starts as None and is reset to None on close, so this normally counts
			// as a change: it recolours the filter labels and rebuilds the list.
			this._setFilter(FilterType.All);
		}

		public override void update(float elapsed_time)
		{
			if (_btnLockUpdateFlag == false) {
				return;
			}

			// The keys are copied first so the loop can write values back through the indexer
			// without iterating the dictionary it changes.
			var keyList = new BtnType[_btnLockDelay.Count];
			_btnLockDelay.Keys.CopyTo (keyList, 0);
			bool isDirty = false;
			bool remain = false;

			// Example: Equip is clicked (lock 1.0) and each frame takes 0.4s. The lock goes 0.6,
			// then 0.2, then -0.2, which is clamped to 0 and marks the state dirty. That frame
			// still sets remain, so the flag is cleared one frame later.
			for (int i = 0; i < keyList.Length; i++) {
				float delay = _btnLockDelay[keyList[i]];
				if (delay > 0f) {
					delay -= elapsed_time;
					if (delay <= 0f) {
						delay = 0f;
						isDirty = true;
					}
					remain = true;
				}

				_btnLockDelay [keyList[i]] = delay;
			}

			// The refresh runs only on the frame a timer reaches zero. _refreshButtons then
			// restores the released button's enabled colour.
			if (isDirty) {
				this._refreshButtons (this._selectedWingPParamID);
			}
			if (!remain) {
				this._btnLockUpdateFlag = false;
			}
		}

		/// <summary>
		/// Locking sets the full BUTTON_DELAY_TIME rather than adding to a lock already running.
		/// </summary>
		private void _setBtnLockState(BtnType lockBtnType, bool isLock) {
			if (_btnLockDelay.ContainsKey (lockBtnType) == false) {
				return;
			}
			if (isLock) {
				_btnLockDelay [lockBtnType] = BUTTON_DELAY_TIME;
			} else {
				_btnLockDelay [lockBtnType] = 0f;
			}
		}

		private bool _isBtnLock(BtnType btnType) {
			return _btnLockDelay.ContainsKey (btnType) && _btnLockDelay[btnType] > 0f;
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();

			// DestroyImmediate removes the effect at once, and nulling the field stops
			// _refreshButtons from using it.
			if (_objEnablePromotionFX != null) {
				GameObject.DestroyImmediate (_objEnablePromotionFX);
				_objEnablePromotionFX = null;
			}

			// Returns to the same state as a fresh widget, so the next OnOpenWindowDone rebuilds
			// from scratch and no lock carries over.
			this._clearWingSlot();
			this._currentFilter = FilterType.None;
			this._isFilterOpen = true;
			this._setBtnLockState (BtnType.Display, false);
			this._setBtnLockState (BtnType.Equip, false);
			this._btnLockUpdateFlag = false;
		}

		private void _openFilter()
		{
			for(int i=0; i<_filterBtnList.Count; ++i)
			{
				_filterBtnList[i].SetActive(true);
			}

			_filterBtnGrid.Reposition();
			_isFilterOpen = true;
			_filterBlock.SetActive(true);
		}

		/// <summary>
		/// Only the button whose index equals the current filter stays visible; with None, all
		/// three are hidden. Reposition then packs the visible buttons in the grid.
		/// </summary>
		private void _closeFilter()
		{
			for(int i=0; i<_filterBtnList.Count; ++i)
			{
				if((int)_currentFilter == i)
					_filterBtnList[i].SetActive(true);
				else
					_filterBtnList[i].SetActive(false);
			}

			_filterBtnGrid.Reposition();
			_isFilterOpen = false;
			_filterBlock.SetActive(false);
		}

		/// <summary>
		/// Each call toggles the filter panel: from closed it opens for choosing, and from open it
		/// closes around the chosen button. The list is rebuilt only when the type actually
		/// changed, so opening the panel or picking the current filter does not reload anything.
		/// </summary>
		private void _setFilter(FilterType type)
		{
			bool changedFilter = false;
			if(_currentFilter != type)
			{
				_currentFilter = type;
				changedFilter = true;
			}

			if(!_isFilterOpen)
			{
				_openFilter();
			}
			else
			{
				_closeFilter();
			}

			if(!changedFilter)
			{
				return;
			}
			
			this._refreshFilterTextColor();
			RefreshWingSlotList();
		}

        private void _refreshFilterTextColor()
        {
            // Highlights the label at the current filter's index and turns the others white, so
            // None highlights nothing.
            for (int i = 0; i < _filterBtnList.Count; ++i)
            {
                UILabel label = _filterBtnList[i].GetComponentInChildren<UILabel>();

                if ((int)_currentFilter == i)
                {
                    label.color = Utility.hexToColor("ff8a00");
                }
                else
                {
                    label.color = Color.white;
                }
            }
        }

		/// <summary>
		/// Rebuilds the grid from all account wings in Logic.Wing.WingSlotSort order, skipping
		/// wings with Hide == 1 and wings the filter rejects. Index counts only the cells that are
		/// added. Example: under Have, if sorted wings 0 and 2 are owned and wing 1 is not, the two
		/// owned wings get Index 0 and 1.
		/// </summary>
		public void RefreshWingSlotList()
		{
			this._clearWingSlot();

			if(this._currentFilter == FilterType.None)
			{
				return;
			}

			int index = 0;

			List<WingData> totalWingDataList = Account.Instance.WingContainer.GetAllWingDataList();
			totalWingDataList.Sort(Logic.Wing.WingSlotSort);

			for(int i=0; i< totalWingDataList.Count; ++i)
			{
				WingData data = totalWingDataList[i];

				if(data.WingPParamData.Hide == 1)
				{
					continue;
				}

				if(_currentFilter == FilterType.Have && data.HasItem == false)
				{
					continue;
				}

				if(_currentFilter == FilterType.NotHave && data.HasItem)
				{
					continue;
				}

				WingSlotCellData slotData = new WingSlotCellData();
				slotData.Index = index++;
				// Keeps the highlight on the selected wing across filter changes.
				slotData.IsSelected = _selectedWingPParamID == data.PParamID;
				slotData.WingPParamID = data.PParamID;
				slotData.BattlePowerUpdateFlag = true;

				_wingSlotGrid.AddItem(slotData, false);
			}

			_wingSlotGrid.UpdateAllCellData(false);
		}

		private void _clearWingSlot()
		{
			_wingSlotGrid.ClearItem(false);
		}

		public void RefreshWingSlotCell()
		{
			_wingSlotGrid.UpdateAllCellData(false);
		}

		/// <summary>
		/// Moves the highlight to the given wing among the cells already built, then redraws and
		/// reconfigures the action buttons. It does not rebuild the list, so a wing outside the
		/// current filter becomes selected with no highlighted cell. Each cell is cast to
		/// WingSlotCellData, the only type RefreshWingSlotList adds.
		/// </summary>
		public void OnSelectWingSlot(int seletedWingPParamID)
		{
			_selectedWingPParamID = seletedWingPParamID;

			List<IReuseCellData> lstCellData = _wingSlotGrid.GetAllCellData();
			for(int i = 0; i < lstCellData.Count; ++i)
			{
				WingSlotCellData slotData = lstCellData[i] as WingSlotCellData;
				slotData.IsSelected = (slotData.WingPParamID == seletedWingPParamID);
			}

			_wingSlotGrid.UpdateAllCellData(false);
			
			this._refreshButtons(seletedWingPParamID);
		}

		/// <summary>
		/// Flags every built cell for a battle-power update and redraws, without rebuilding or
		/// reordering the list.
		/// </summary>
		public void RefreshBattlePower()
		{
			List<IReuseCellData> lstCellData = _wingSlotGrid.GetAllCellData();
			for(int i = 0; i < lstCellData.Count; ++i)
			{
				(lstCellData[i] as WingSlotCellData).BattlePowerUpdateFlag = true;
			}

			_wingSlotGrid.UpdateAllCellData(false);
		}

		/// <summary>
		/// Runs on selection and when a lock timer expires. If no wing is found, all four action
		/// buttons are hidden. An owned wing shows equip, promotion and display, with equip and
		/// display greyed while locked. An unowned wing shows only acquisition.
		/// </summary>
		private void _refreshButtons(int seletedWingPParamID)
		{
			WingData wing = Account.Instance.WingContainer.GetWingDataByPparamID(seletedWingPParamID);
			if(wing == null)
			{
				_equipLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_WING_UNEQUIP);

				_equipBtn.SetActive(false);
				_promotionBtn.SetActive(false);
				_AcquisitionBtn.SetActive(false);
				_displayWingBtn.SetActive(false);
				return;
			}

			// The display button's label depends on whether this wing is the current display wing.
			if(wing.PParamID == (int)Account.Instance.WingContainer.DISPLAY_WING_ID) {
				_displayWingBtnLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_UNFORM);
			}
			else {
				_displayWingBtnLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_FORM);
			}

			if(wing.HasItem)
			{
				// The label reads unequip only when the selected wing is the equipped one. With
				// nothing equipped, or another wing equipped, it reads equip.
				WingData equipWing = Account.Instance.WingContainer.GetEquippedWing();
				if(equipWing == null)					
					_equipLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_WING_EQUIP);
				else if(equipWing.PParamID == seletedWingPParamID)
					_equipLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_WING_UNEQUIP);
				else
					_equipLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_WING_EQUIP);

				_equipBtn.SetActive(true);
				if (_isBtnLock (BtnType.Equip)) {
					_equipBtnHander.IsEnabledWithColor = false;
				} else {
					_equipBtnHander.IsEnabledWithColor = true;
				}
				_promotionBtnHander.IsEnabledWithColor = true;
				_displayWingBtn.SetActive(true);

				if (_isBtnLock (BtnType.Display)) {
					_displayBtnHandler.IsEnabledWithColor = false;
				} else {
					_displayBtnHandler.IsEnabledWithColor = true;
				}
			}
			else
			{
				_equipBtn.SetActive(false);
				_equipLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_WING_EQUIP);

				_equipBtnHander.IsEnabledWithColor = false;
				_promotionBtnHander.IsEnabledWithColor = false;
				_displayWingBtn.SetActive(false);
				_displayBtnHandler.IsEnabledWithColor = false;
			}

			// A zero TranscendenceResultID greys promotion, even if the ownership branch above
			// enabled it.
			if(wing.WingPParamData.TranscendenceResultID == 0)
			{
				_promotionBtnHander.IsEnabledWithColor = false;
			}

			// The promotion FX shows only for an owned wing with a nonzero TranscendenceResultID,
			// and only when the WigWingDisplayInfo widget on the main UI reports enough material.
			bool enoughPromotionMaterial = SingletonMB<World>.Instance .getMainUI().GetWidget<WigWingDisplayInfo>().IsEnablePromotionMaterialCount();
			if (_objEnablePromotionFX != null) {
				_objEnablePromotionFX.SetActive (wing.HasItem && wing.WingPParamData.TranscendenceResultID != 0 && enoughPromotionMaterial);
			}
			_promotionBtn.SetActive (wing.HasItem);

			_AcquisitionBtn.SetActive(!wing.HasItem);
			// The acquisition handler is taken from the button object itself. It is enabled when
			// Logic.Wing.UpdateAcquisitionBtnState returns a positive value, and the sprite and
			// label colours then follow that state.
			if (_AcquisitionBtn.activeSelf) {
				ButtonHandler _acquisitionBtnHandler = _AcquisitionBtn.GetComponent<ButtonHandler> ();
				_acquisitionBtnHandler.IsEnabledWithColor = Logic.Wing.UpdateAcquisitionBtnState (this._selectedWingPParamID) > 0;
				Utility.SetColorAtButtonSpriteAndLabel (_AcquisitionBtn, _acquisitionBtnHandler.IsEnabled, true, "button_1_3", "button_1_2");
			}
		}

		/// <summary>
		/// Ignored while locked. Otherwise it locks equip for BUTTON_DELAY_TIME, starts the
		/// countdown, calls the hook and greys the button at once. When the timer expires, update
		/// re-enables the button through _refreshButtons.
		/// </summary>
		private void _onClickEquipBtn()
		{
			if (_isBtnLock (BtnType.Equip)) {
				return;
			}

			this._setBtnLockState (BtnType.Equip, true);
			this._btnLockUpdateFlag = true;

			if(OnClickEquipBtn != null)
			{
				OnClickEquipBtn(_selectedWingPParamID);
			}
			_equipBtnHander.IsEnabledWithColor = false;
		}

		private void _onClickPromotionBtn()
		{
			if(OnClickPromotionBtn != null)
			{
				OnClickPromotionBtn(_selectedWingPParamID);
			}
		}

		private void _onClickAcquisitionBtn()
		{
			if(OnClickAcquisitionBtn != null)
			{
				OnClickAcquisitionBtn(_selectedWingPParamID);
			}
		}

		/// <summary>
		/// Uses the same lock scheme as equip but with its own timer. It does not grey the button
		/// here, so the colour changes only on the next _refreshButtons.
		/// </summary>
		private void _onClickDisplayWingBtn()
		{
			if (_isBtnLock (BtnType.Display)) {
				return;
			}

			this._setBtnLockState (BtnType.Display, true);
			this._btnLockUpdateFlag = true;

			if (OnClickDisplayWingBtn != null)
			{
				OnClickDisplayWingBtn(_selectedWingPParamID);
			}
		}

		public int GetSelectedWingPParamID()
		{
			return _selectedWingPParamID;
		}

		//구하기 네비게이션
		public void OpenMaterialGetUI(ref List<MaterialGetNode> material_get_node_list)
		{
			// Shows the material-source panel and passes the node list through to
			// WigMaterialGetUI.Init.
			_material_get_ui.gameObject.SetActive(true);
			_material_get_ui.Init(ref material_get_node_list);
		}

	}
}
