/*
 * Shows the player's rides in a scrolling grid and a detail panel for the selected ride. On open,
 * Init builds a list of indices into the account's ride container and fills the grid with cell
 * data. It then refreshes the 3D model, move speed, buttons, essence slots, name, grade stars and
 * stats from _selectedRideInfo. Button clicks go out as requests through Logic.Ride, or open other
 * windows. The public Update* methods are called afterwards to refresh the affected parts. While a
 * summon result is playing, _isClickLock and _frontShield block input until a delayed coroutine
 * has rebuilt the view. Every refresh helper reads _selectedRideInfo, so Init must have chosen a
 * ride before any of them runs.
 */
using ZENMERO;
namespace PO.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class WinRideUI : WindowBase
    {
        [SerializeField]
        private WigCostumeCardFilter _filter;
        [SerializeField]
        private UIReuseGrid _reuseGridRideItemList;
        [SerializeField]
        private WigRideUIViewer _wigRideViewer;
        [SerializeField]
        private DropBoxUI _statDropBox;
        [SerializeField]
        private List<StatUIInfo> _seletedStatUIInfos;
        [SerializeField]
        private WigFoldingStatViewer _totalPossessionStatViewer;
        [SerializeField]
        private GameObject _equipButton;
        [SerializeField]
        private GameObject _unEquipButton;
        [SerializeField]
        private GameObject _enableEvolutionButton;
        [SerializeField]
        private GameObject _disableEvolutionButton;
        [SerializeField]
        private GameObject _enableEnchantButton;
        [SerializeField]
        private GameObject _disableEnchantButton;
        [SerializeField]
        private GameObject _enableSummonButton;
        [SerializeField]
        private GameObject _displayButton;
        [SerializeField]
        private GameObject _unDisplayButton;
        [SerializeField]
        private GameObject _GetCourseButton;
        [SerializeField]
        private List<GameObject> _gradeObjects;
        [SerializeField]
        private UILabel _nameLabel;
        [SerializeField]
        private List<UIPrefabInstantiater> _essenceItemSlotInstantiaters;
        [SerializeField]
        private List<RideEssenceToolTip> _essenceToolTips;
        [SerializeField]
        private UIPanel _effectRenderPanel;
        [SerializeField]
        private UISprite _effectRenderQTarget;
        [SerializeField]
        private GameObject _prefabRideSlot;
        [SerializeField]
        private WigMaterialGetUI _material_get_ui;
        [SerializeField]
        private GameObject _FXEnableEvolution;
        [SerializeField]
        private UITable _moveSpeedTable;
        [SerializeField]
        private UILabel _moveSpeedLabel;
        [SerializeField]
        private UITexture _displayInfoTex;
        [SerializeField]
        private GameObject _getAll;
        [SerializeField]
        private GameObject _frontShield;

        /// <summary>
        /// Holds the value cast from the filter widget's ListFilterType, so the two enums must keep
        /// the same numbers: 0 all, 1 summoned, 2 not summoned.
        /// </summary>
        private FilterMode _currentFilterMode;
        private RideInfo _selectedRideInfo;
        /// <summary>
        /// Indices into Account.Instance.RideContainer.RideInfos, not ride IDs, in display order:
        /// summoned rides first, then the rest, each group sorted by Order.
        /// </summary>
        private List<int> _viewRideList = new List<int>();
        private int _reserveEvolutionRideID;
        /// <summary>
        /// Set while a summon result plays. Every click handler and SelectedRideSlot check it and
        /// return early.
        /// </summary>
        private bool _isClickLock;
        private GameObject _summonFX;
        /// <summary>
        /// Handle of the _StopSummonFX coroutine. It is kept so a new summon, or a refresh that can
        /// no longer find the ride's cell, can stop the pending timed destroy.
        /// </summary>
        private Coroutine _coroutine;

        /// <summary>
        /// These four handlers are stored because update greys them out during the request
        /// cooldown. The other buttons' handlers are not kept.
        /// </summary>
        private ButtonHandler _equipRideBtnHandler;
        private ButtonHandler _unEquipRideBtnHandler;
        private ButtonHandler _displayRideBtnHandler;
        private ButtonHandler _unDisplayRideBtnHandler;

        public WinRideUI() : base(WinID.Ride, UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The grid clones this prefab for its cells, so it must be set before
            // _CreateRideSlotCellDatas fills the grid on open.
            this._reuseGridRideItemList.m_ScrollViewPrefab = this._prefabRideSlot;

            this._equipRideBtnHandler = ButtonHandler.Click(this._equipButton, e => this._ClickedEquipButton());
            this._unEquipRideBtnHandler = ButtonHandler.Click(this._unEquipButton, e => this._ClickedUnEquipButton());

            ButtonHandler.Click(this._enableEvolutionButton, e => this._ClickedEnableEvolutionButton());
            ButtonHandler.Click(this._disableEvolutionButton, e => this._ClickedDisableEvolutionButton());
            ButtonHandler.Click(this._enableSummonButton, e => this._ClickedEnableSummonButton());

            ButtonHandler.Click(this._enableEnchantButton, e => this._ClickedEnableEnchantButton());
            ButtonHandler.Click(this._disableEnchantButton, e => this._ClickedDisableEnchantButton());

            this._displayRideBtnHandler = ButtonHandler.Click(this._displayButton, e => this._ClickedDisplayButton());
            this._unDisplayRideBtnHandler = ButtonHandler.Click(this._unDisplayButton, e => this._ClickedUnDisplayButton());

            ButtonHandler.Click(this._GetCourseButton, e => this._ClickedGetCourseButton());

            // Filter clicks go to _changeFilter, which rebuilds the list but keeps the current
            // selection.
            this._filter.OnClickCostumeCardFilterCallback = this._changeFilter;

            //전부 받기 버튼 숨김
            _getAll.SetActive(false);
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // A running summon effect is destroyed when the object is disabled, so it cannot
            // linger if the window is hidden in the middle of a summon.
            if (this._summonFX != null)
            {
                UnityEngine.Object.DestroyImmediate(this._summonFX);
                this._summonFX = null;
            }
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            //승급 이펙트 오브젝트
            this._FXEnableEvolution = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Lobby", this._enableEvolutionButton.transform, this._effectRenderQTarget, 0, -1);
            // The effect is placed exactly on the evolution button and starts hidden.
            // OnCloseWindow destroys it, so each open gets a new one.
            this._FXEnableEvolution.transform.position = this._enableEvolutionButton.transform.position;
            this._FXEnableEvolution.SetActive(false);

            // StartAt with a start 50 above this window's own panel puts the effect panel later in
            // the render order, so effects draw over the window's widgets.
            this._effectRenderPanel.renderQueue = UIPanel.RenderQueue.StartAt;
            this._effectRenderPanel.startingRenderQueue = GetComponent<UIPanel>().startingRenderQueue + 50;

            this.Init();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            if (this._FXEnableEvolution != null)
            {
                UnityEngine.Object.DestroyImmediate(this._FXEnableEvolution);
                this._FXEnableEvolution = null;
            }

            // Ride badges are cleared and saved only when some are pending, which skips a needless
            // save on a plain close.
            if (BadgeManager.GetDataCount(BadgeType.Ride) != 0)
            {
                BadgeManager.ClearBadge(BadgeType.Ride);
                BadgeManager.SaveData(BadgeType.Ride);
            }
            
            Logic.Ride.RefreshBadge();

            if (this._summonFX != null)
            {
                UnityEngine.Object.DestroyImmediate(this._summonFX);
                this._summonFX = null;
            }

            // This also stops a pending _UpdateSummonRideUI, which would otherwise clear the click
            // lock and shield. Init resets them on the next open.
            StopAllCoroutines();
        }

        private void _changeFilter(CostumeContainer.ListFilterType filterType)
        {
            // Choosing the mode that is already active does nothing and keeps the grid as it is.
            if (this._currentFilterMode == (FilterMode)filterType)
            {
                return;
            }

            _currentFilterMode = (FilterMode)filterType;
            // Passing false keeps _selectedRideInfo. The selected ride stays selected and shown in
            // the detail panel even when the new filter hides its slot.
            this._CollectViewRideList(false);
            this._CreateRideSlotCellDatas();
        }

        public void Init()
        {
            // Clears any lock and shield left over from a summon that was cut short when the
            // window closed.
            this._isClickLock = false;
            this._frontShield.SetActive(false);

            // Resets the possession-stat drop box before the panels below are filled.
            this._statDropBox.Open(true, true);
            
            this._currentFilterMode = FilterMode.ALL;
            this._filter.Init();

            // True makes the list choose a default selection, which every _Update* call below
            // needs.
            this._CollectViewRideList(true);
            

            this._CreateRideSlotCellDatas();

            this._UpdateSelectedRideModel();

            this._UpdateMoveSpeed();
            this._UpdateEquipButton();
            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSummonButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateSelectedRideNameAndEnchantLevel();
            this._UpdateSelectedRideGrede();
            this._UpdateTotalPossessionStat();
            this._UpdateSelectedRidePossessionStat();
            this._UpdateGetCourseButton();
            this._UpdateDisplayButton();
            this._UpdateDisplayInfo();
        }

        /// <summary>
        /// Rebuilds _viewRideList from the ride container, skipping rides whose data has Hide == 1
        /// and rides excluded by the filter. With initRideSelect it also chooses a selection: the
        /// first equipped summoned ride, then the first summoned ride, then container entry 0.
        /// </summary>
        private void _CollectViewRideList(bool initRideSelect)
        {
            if (initRideSelect)
            {
                this._selectedRideInfo = null;
            }

            this._viewRideList.Clear();

            // Both picks are taken in container order, before sorting, and only from rides that
            // passed the filter.
            RideInfo firstSummonedRideInfo = null;
            RideInfo equipedRideInfo = null;

            List<int> summonedRideIndex = new List<int>();
            List<int> notSummonRideIndex = new List<int>();

            for (int i = 0; i < Account.Instance.RideContainer.RideInfos.Count; i++)
            {
                RideInfo rideInfo = Account.Instance.RideContainer.RideInfos[i];
                if (rideInfo.CurrentDataRideInfo.Hide == 1)
                {
                    continue;
                }

                if (this._currentFilterMode == FilterMode.Summon &&
                    !rideInfo.IsSummoned)
                {
                    continue;
                }
                if (this._currentFilterMode == FilterMode.NotSummon &&
                    rideInfo.IsSummoned)
                {
                    continue;
                }

                if (rideInfo.IsSummoned)
                {
                    if (firstSummonedRideInfo == null)
                    {
                        firstSummonedRideInfo = rideInfo;
                    }
                    // Only the first equipped ride found is kept, even if several are marked
                    // equipped.
                    if (rideInfo.rideData.IsEquipped &&
                        equipedRideInfo == null)
                    {
                        equipedRideInfo = rideInfo;
                    }

                    summonedRideIndex.Add(i);
                }
                else
                {
                    notSummonRideIndex.Add(i);
                }
            }

            // Sorts ascending by Order. List.Sort is not stable, so rides with equal Order may
            // come out in either order. Example: Orders 5, 2, 9 become 2, 5, 9.
            summonedRideIndex.Sort((int a, int b) =>
            {
                RideInfo containerA = Account.Instance.RideContainer.RideInfos[a];
                RideInfo containerB = Account.Instance.RideContainer.RideInfos[b];

                if (containerA.CurrentDataRideInfo.Order > containerB.CurrentDataRideInfo.Order)
                {
                    return 1;
                }
                if (containerA.CurrentDataRideInfo.Order < containerB.CurrentDataRideInfo.Order)
                {
                    return -1;
                }

                return 0;
            });
            notSummonRideIndex.Sort((int a, int b) =>
            {
                RideInfo containerA = Account.Instance.RideContainer.RideInfos[a];
                RideInfo containerB = Account.Instance.RideContainer.RideInfos[b];

                if (containerA.CurrentDataRideInfo.Order > containerB.CurrentDataRideInfo.Order)
                {
                    return 1;
                }
                else if (containerA.CurrentDataRideInfo.Order < containerB.CurrentDataRideInfo.Order)
                {
                    return -1;
                }

                return 0;
            });

            // Summoned rides are always listed before unsummoned ones, whatever their Order
            // values.
            this._viewRideList.AddRange(summonedRideIndex);
            this._viewRideList.AddRange(notSummonRideIndex);
            
            if (initRideSelect)
            {
                if (equipedRideInfo != null)
                {
                    this._selectedRideInfo = equipedRideInfo;
                }
                else if (firstSummonedRideInfo != null)
                {
                    this._selectedRideInfo = firstSummonedRideInfo;
                }
                else
                {
                    // Entry 0 is chosen even when it is hidden or filtered out, and the container
                    // must hold at least one ride or this indexing throws.
                    this._selectedRideInfo = Account.Instance.RideContainer.RideInfos[0];
                }
            }
        }

        /// <summary>
        /// Throws away all grid cells and rebuilds one cell data per _viewRideList entry. Index is
        /// the position in the grid, not the container index. isSelected is set by comparing
        /// references with _selectedRideInfo.
        /// </summary>
        private void _CreateRideSlotCellDatas()
        {
            this._reuseGridRideItemList.RemoveCellAll();
            this._reuseGridRideItemList.InitData(null);
            this._reuseGridRideItemList.ClearItem(false);

            for (int i = 0; i < this._viewRideList.Count; i++)
            {
                RideInfo rideInfo = Account.Instance.RideContainer.RideInfos[this._viewRideList[i]];

                RideSlotCellData cellData = new RideSlotCellData();
                cellData.isSelected = this._selectedRideInfo == rideInfo ? true : false;
                cellData.isPreview = false;
                cellData.rideInfo = rideInfo;
                cellData.Index = i;

                this._reuseGridRideItemList.AddItem(cellData, false);
            }

            // Items are added with false, and this single call then redraws all cells at once.
            this._reuseGridRideItemList.UpdateAllCellData(false);
        }

        private void _UpdateTotalPossessionStat()
        {
            this._totalPossessionStatViewer.Init(Account.Instance.RideContainer.TotalPossessionStat);
        }

        /// <summary>
        /// Shows the selected ride's MoveSpeed as a percentage of the main hero's base move speed.
        /// Example: MoveSpeed 130 with base 100 gives 130 / 100 * 100 = "130.00%". The division is
        /// in float, so a zero base gives Infinity or NaN text rather than an exception.
        /// </summary>
        private void _UpdateMoveSpeed()
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            float percent = ((float)this._selectedRideInfo.CurrentDataRideInfo.MoveSpeed / (float)hero.get().getStat().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_MoveSpeedBase)) * 100f;
            this._moveSpeedLabel.text = string.Format("{0:F2}%", percent);
            // The label width can change, so the table is laid out again.
            this._moveSpeedTable.Reposition();
        }

        /// <summary>
        /// Called after an equip change. prevBattlePower is the battle power from before the
        /// request, and it is compared with the value read now to play the change effect.
        /// </summary>
        public void UpdateEquip(int prevBattlePower)
        {
            // Redraws each cell data index up to MaxCellData so every slot's equipped state
            // updates, not just the selected one.
            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                this._reuseGridRideItemList.UpdateCellData(i);
            }

            int currentBattlePower = (int)(SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower));
            Logic.Heroes.BattlePowerFX(prevBattlePower, currentBattlePower, null);

            this._UpdateEquipButton();
        }

        public void UpdateDisplay()
        {
            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                this._reuseGridRideItemList.UpdateCellData(i);
            }
            this._UpdateDisplayButton();
            this._UpdateDisplayInfo();
        }

        /// <summary>
        /// Finds the first ride in container order with IsDisplay set, not only among the listed
        /// rides, and shows its icon. With no displayed ride the texture object is hidden.
        /// </summary>
        private void _UpdateDisplayInfo()
        {
            RideInfo displayRideInfo = null;
            for (int i = 0; i < Account.Instance.RideContainer.RideInfos.Count; i++)
            {
                if (Account.Instance.RideContainer.RideInfos[i].IsDisplay)
                {
                    displayRideInfo = Account.Instance.RideContainer.RideInfos[i];
                    break;
                }
            }

            this._displayInfoTex.gameObject.SetActive(displayRideInfo == null ? false : true);
            if (displayRideInfo != null)
            {
                this._displayInfoTex.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(displayRideInfo.CurrentDataRideInfo.IconName);
            }
        }

        /// <summary>
        /// Plays the summon effect on the grid cell that holds the selected ride, then locks clicks
        /// and starts the delayed refresh. If no visible cell holds the ride, no effect is created,
        /// but the lock and refresh still happen.
        /// </summary>
        public void UpdateSummonRide(Action alarmCallback)
        {
            // 찾고 있는 RideInfo만 특수 효과를 낸다.
            for (int i = 0; i < this._reuseGridRideItemList.CellListData.Length; i++)
            {
                RideSlot cell = this._reuseGridRideItemList.CellListData[i] as RideSlot;
                if (cell.CellData != null)
                {
                    if (cell.CellData.rideInfo == this._selectedRideInfo)
                    {
                        if (this._summonFX != null)
                        {
                            // An earlier summon effect is removed and its timed destroy is
                            // stopped, so that coroutine cannot later destroy the new effect that
                            // reuses the _summonFX field.
                            UnityEngine.Object.DestroyImmediate(this._summonFX);

                            if (null != _coroutine)
                            {
                                this.StopCoroutine(_coroutine);
                                _coroutine = null;
                            }
                        }
                        // The effect is parented to the window and placed at the cell's effect
                        // position. _StopSummonFX removes it after the effect's own duration.
                        this._summonFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_FirstCall", this.gameObject.transform, this._effectRenderQTarget, 0, 1);
                        this._summonFX.transform.position = cell.GetFXPosition();
                        this._summonFX.SetActive(true);
                        this._coroutine = StartCoroutine(this._StopSummonFX());
                        break;
                    }

                }
            }

            this._isClickLock = true;
            this.StartCoroutine(this._UpdateSummonRideUI(alarmCallback));
        }

        /// <summary>
        /// Waits Config.BMContentItemAquireUpdateTime seconds so the summon effect plays before the
        /// grid and panels change. It then rebuilds the cells from the existing _viewRideList
        /// without re-collecting, refreshes the panels and releases the click lock and shield.
        /// </summary>
        private IEnumerator _UpdateSummonRideUI(Action alarmCallback)
        {
            yield return YieldHelper.WaitForSeconds(Config.BMContentItemAquireUpdateTime);
            this._CreateRideSlotCellDatas();

            this._UpdateDisplayButton();
            this._UpdateEquipButton();
            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSummonButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateSelectedRideNameAndEnchantLevel();
            this._UpdateSelectedRideGrede();
            this._UpdateTotalPossessionStat();
            this._UpdateSelectedRidePossessionStat();
            this._UpdateDisplayInfo();

            // The callback runs after the panels show the summoned state and before the lock is
            // released.
            if (alarmCallback != null)
            {
                alarmCallback();
            }

            Logic.Ride.RefreshBadge();

            this._isClickLock = false;
            this._frontShield.SetActive(false);

            // The rebuild may have put the selected ride into a different cell, so the effect is
            // moved to wherever the ride now sits. If no cell holds it, the effect is destroyed
            // along with its timer.
            if (this._summonFX != null)
            {
                RideSlot cell = null;
                for (int i = 0; i < this._reuseGridRideItemList.CellListData.Length; i++)
                {
                    RideSlot waitCell = this._reuseGridRideItemList.CellListData[i] as RideSlot;
                    if (waitCell.CellData != null)
                    {
                        if (waitCell.CellData.rideInfo == this._selectedRideInfo)
                        {
                            cell = waitCell;
                            break;
                        }
                    }
                }
                if (cell != null)
                {
                    this._summonFX.transform.position = cell.GetFXPosition();
                }
                else
                {
                    if (this._summonFX != null)
                    {
                        UnityEngine.Object.DestroyImmediate(this._summonFX);
                        if (null != this._coroutine)
                        {
                            this.StopCoroutine(this._coroutine);
                            this._coroutine = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Waits for the effect's duration, as measured from the effect object itself, then
        /// destroys it and clears the field.
        /// </summary>
        private IEnumerator _StopSummonFX()
        {
            yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(this._summonFX));
            

            UnityEngine.Object.DestroyImmediate(this._summonFX);
            this._summonFX = null;
        }

        /// <summary>
        /// Called after an evolution succeeds. It refreshes everything tied to the selected ride,
        /// because its current data and model have changed, plays the battle power change from
        /// prevBattlePower, and opens a result popup that compares PrevEvolutionRideInfo with the
        /// ride as it is now.
        /// </summary>
        public void UpdateEvolutionRide(int prevBattlePower)
        {
            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                this._reuseGridRideItemList.UpdateCellData(i);
            }

            this._UpdateSelectedRideModel();
            this._UpdateMoveSpeed();
            this._UpdateEquipButton();
            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSummonButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateSelectedRideNameAndEnchantLevel();
            this._UpdateSelectedRideGrede();
            this._UpdateTotalPossessionStat();
            this._UpdateSelectedRidePossessionStat();

            int currentBattlePower = (int)(SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower));
            Logic.Heroes.BattlePowerFX(prevBattlePower, currentBattlePower, null);

            var winEvolution = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEvolutionRideResult>(eMessageBox.EvolutionRideResult, "SndUI_Popup_01", 6, true, 980);
            winEvolution.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_EVOLUTION_RESULT_POPUP_TITLE));
            winEvolution.Init(_selectedRideInfo.PrevEvolutionRideInfo, this._selectedRideInfo);
            // Button 1 gets an empty delegate, so pressing it only closes the popup.
            winEvolution.setButtonInfo(MessageBox.ButtonType._1, delegate () { });

            Logic.Ride.RefreshBadge();

            // This clears the click lock, so a click that was locked earlier is accepted again
            // after the result is shown.
            this._isClickLock = false;
        }

        /// <summary>
        /// Called after an essence element is enchanted. Only the cells, the enchant and evolution
        /// buttons, the essence slots and the total stats are redrawn. The model, name and
        /// selected-ride stats are left as they are.
        /// </summary>
        public void UpdateGradeUpRideElement()
        {
            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                this._reuseGridRideItemList.UpdateCellData(i);
            }

            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateTotalPossessionStat();
            Logic.Ride.RefreshBadge();
        }

        /// <summary>
        /// Refreshes the same parts as UpdateGradeUpRideElement after an essence grade-up.
        /// </summary>
        public void UpdateGradeUpRideEssence()
        {
            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                this._reuseGridRideItemList.UpdateCellData(i);
            }

            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateTotalPossessionStat();
            Logic.Ride.RefreshBadge();
        }

        /// <summary>
        /// Switches the detail panel to the clicked ride. It returns false without changes while
        /// clicks are locked or when that ride is already selected. Only the old cell's isSelected
        /// is cleared and redrawn here; the new cell's flag is not set by this method.
        /// </summary>
        public bool SelectedRideSlot(RideInfo selectedRideInfo)
        {
            if (this._isClickLock)
            {
                return false;
            }

            if (this._selectedRideInfo == selectedRideInfo)
            {
                return false;
            }

            for (int i = 0; i < this._reuseGridRideItemList.MaxCellData; i++)
            {
                RideSlotCellData cellData = this._reuseGridRideItemList.GetCellData(i) as RideSlotCellData;

                if (cellData.rideInfo == this._selectedRideInfo)
                {
                    cellData.isSelected = false;
                    _reuseGridRideItemList.UpdateCellData(i);
                }
            }

            this._selectedRideInfo = selectedRideInfo;

            this._UpdateSelectedRideModel();
            this._UpdateDisplayInfo();
            this._UpdateMoveSpeed();
            this._UpdateDisplayButton();
            this._UpdateEquipButton();
            this._UpdateEnchantButton();
            this._UpdateEvolutionButton();
            this._UpdateSummonButton();
            this._UpdateSelectedRideEssenceItem();
            this._UpdateSelectedRideNameAndEnchantLevel();
            this._UpdateSelectedRideGrede();
            // Total possession stats are not refreshed here because they do not depend on which
            // ride is selected.
            this._UpdateSelectedRidePossessionStat();

            this._UpdateGetCourseButton();

            return true;
        }

        /// <summary>
        /// Opens the tooltip for essence slot index. The index must be valid for the tooltips,
        /// rideEssenceInfos and equipStatOpenInfos lists alike.
        /// </summary>
        private void _ClickEssenceItemSlot(int index)
        {
            if (this._isClickLock)
            {
                return;
            }

            this._essenceToolTips[index].gameObject.SetActive(true);
            this._essenceToolTips[index].SetEssenceInfo(this._selectedRideInfo.IsSummoned, this._selectedRideInfo.rideEssenceInfos[index], this._selectedRideInfo.equipStatOpenInfos[index]);
        }

        /// <summary>
        /// Fills each stat row from the selected ride's possession-stat open list. Rows past the
        /// end of that list are hidden. A stat found in CalcPossessionStat(true) is shown white
        /// with its computed value and an up arrow. Otherwise it is shown gray with its base value
        /// and a lock icon.
        /// </summary>
        private void _UpdateSelectedRidePossessionStat()
        {
            List<RideStatOpenInfo> selectedRideStatOpenInfos = this._selectedRideInfo.possessionStatOpenInfos;
            Dictionary<PParam3.PParamData_One._ID_StatInfo, int> possessionStatDic = this._selectedRideInfo.CalcPossessionStat(true);

            for (int i = 0; i < this._seletedStatUIInfos.Count; i++)
            {
                StatUIInfo statUIInfo = this._seletedStatUIInfos[i];

                // The click handler is attached to the parent of shoToolTipButton, not to the
                // button itself.
                GameObject button = statUIInfo.shoToolTipButton.transform.parent.gameObject;

                if (i >= selectedRideStatOpenInfos.Count)
                {
                    statUIInfo.title.gameObject.SetActive(false);
                    statUIInfo.value.gameObject.SetActive(false);
                    statUIInfo.compare.gameObject.SetActive(false);
                    statUIInfo.lockObject.SetActive(false);
                }
                else
                {
                    statUIInfo.title.gameObject.SetActive(true);
                    statUIInfo.value.gameObject.SetActive(true);

                    RideStatOpenInfo rideStatOpenInfo = selectedRideStatOpenInfos[i];
                    if (possessionStatDic.ContainsKey(rideStatOpenInfo.statType))
                    {
                        string name = string.Empty;
                        string value = string.Empty;
                        Utility.GetStatNameAndValueToString(rideStatOpenInfo.statType, possessionStatDic[rideStatOpenInfo.statType], out name, out value);

                        statUIInfo.title.text = name;
                        statUIInfo.title.color = Color.white;

                        statUIInfo.value.text = value;
                        statUIInfo.value.color = Color.white;

                        statUIInfo.lockObject.SetActive(false);
                        
                        statUIInfo.compare.gameObject.SetActive(true);
                        statUIInfo.compare.flip = UIBasicSprite.Flip.Nothing;
                        statUIInfo.compare.spriteName = "icon_up";
                        statUIInfo.compare.color = Color.white;

                        statUIInfo.possessionStatToolTip.gameObject.SetActive(false);
                        // An unlocked row gets an empty click action, so clicking it does nothing
                        // and does not open the unlock tooltip.
                        var clickDelgate = ButtonHandler.Click(button, e =>
                        {
                            
                        } , string.Empty, true);
                        clickDelgate.UseOffset = false;
                    }
                    else if (!possessionStatDic.ContainsKey(rideStatOpenInfo.statType))
                    {
                        string name = string.Empty;
                        string value = string.Empty;
                        Utility.GetStatNameAndValueToString(rideStatOpenInfo.statType, rideStatOpenInfo.statValue, out name, out value);

                        statUIInfo.title.text = name;
                        statUIInfo.title.color = Color.gray;

                        statUIInfo.value.text = value;
                        statUIInfo.value.color = Color.gray;

                        statUIInfo.lockObject.SetActive(true);

                        statUIInfo.compare.gameObject.SetActive(false);

                        statUIInfo.possessionStatToolTip.gameObject.SetActive(false);

                        // grade is copied into a local so the closure keeps this row's grade.
                        // statUIInfo is also a per-iteration local, so each row's handler opens
                        // its own tooltip.
                        int grade = rideStatOpenInfo.grade;
                        var clickDelgate = ButtonHandler.Click(button, e =>
                        {
                            statUIInfo.possessionStatToolTip.SetStatInfo(grade, PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_POSSESSSION_STAT_OPEN_MESSAGE_WHEN_SUMMON, PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_POSSESSSION_STAT_OPEN_MESSAGE_WHEN_EVOLUTION);
                            statUIInfo.possessionStatToolTip.gameObject.SetActive(true);
                        }, string.Empty, true);
                        clickDelgate.UseOffset = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up one essence slot per essence of the selected ride and hides each slot's tooltip.
        /// The slot and tooltip lists must have at least as many entries as rideEssenceInfos, or
        /// indexing throws. Slot badges are refreshed only for summoned rides.
        /// </summary>
        private void _UpdateSelectedRideEssenceItem()
        {
            for (int i = 0; i < this._selectedRideInfo.rideEssenceInfos.Count; i++)
            {
                RideEssenceItemSlot cell = this._essenceItemSlotInstantiaters[i].instance.GetComponent<RideEssenceItemSlot>();

                // A C# for loop shares one i across iterations, so without this copy every slot's
                // click would pass the final value of i.
                int index = i;
                this._essenceToolTips[index].gameObject.SetActive(false);
                if (this._selectedRideInfo.IsSummoned)
                {
                    cell.Init(this._selectedRideInfo.rideEssenceInfos[i], () => this._ClickEssenceItemSlot(index), true);
                    cell.UpdateEssenceBadge();
                }
                else
                {
                    cell.Init(this._selectedRideInfo.rideEssenceInfos[i], () => this._ClickEssenceItemSlot(index), false);
                }
            }
        }

        /// <summary>
        /// Colors the name by star grade. RideStar 1 uses TxtGradeColors[0], so RideStar must be at
        /// least 1 and no greater than the color list's length. The label uses NGUI's
        /// [color]text[-] markup.
        /// </summary>
        private void _UpdateSelectedRideNameAndEnchantLevel()
        {
            string color = Config.TxtGradeColors[this._selectedRideInfo.CurrentDataRideInfo.RideStar - 1];
            this._nameLabel.text = string.Format("[{0}]{1}[-]", color, StringTable.GetString(this._selectedRideInfo.CurrentDataRideInfo.Name));

            // Test rides get an extra suffix after the name.
            if (this._selectedRideInfo.IsTestRide)
            {
                this._nameLabel.text += "(테스트용)";
            }
        }

        /// <summary>
        /// Shows one grade object per star, and only for summoned rides. Example: RideStar 3 with
        /// five objects and a summoned ride turns on objects 0 to 2 and hides 3 and 4.
        /// </summary>
        private void _UpdateSelectedRideGrede()
        {
            int rideStar = this._selectedRideInfo.CurrentDataRideInfo.RideStar;
            for (int i = 0; i < this._gradeObjects.Count; i++)
            {
                this._gradeObjects[i].SetActive(i < rideStar && _selectedRideInfo.IsSummoned);
            }
        }

        private void _UpdateSelectedRideModel()
        {
            // Loads the model from the ride's current data prefab, so after an evolution the new
            // form is shown.
            this._wigRideViewer.Init(this._selectedRideInfo.CurrentDataRideInfo.PrefabName, Config.RideViewCameraOffset, Config.RTTInitRotation, new Vector3(1.5f,1.5f,1.5f));
        }

        /// <summary>
        /// For a summoned ride exactly one of equip and unequip is shown, based on IsEquipped. For
        /// an unsummoned ride both are hidden.
        /// </summary>
        private void _UpdateEquipButton()
        {
            if (this._selectedRideInfo.IsSummoned)
            {
                this._equipButton.SetActive(!this._selectedRideInfo.rideData.IsEquipped);
                this._unEquipButton.SetActive(this._selectedRideInfo.rideData.IsEquipped);
            }
            else
            {
                this._equipButton.SetActive(false);
                this._unEquipButton.SetActive(false);
            }
        }

        /// <summary>
        /// Returns true only when the owned evolution material count and gold both reach the
        /// required amounts. Having exactly the needed count passes. Example: needing 10 stones
        /// with 10 owned passes; owning 9 fails.
        /// </summary>
        private bool _GetIsSatisfyNeedMaterialAndGoldCount()
        {
            int needEvolutionSoulStoneItemId = this._selectedRideInfo.EvolutionMaterialItemID;

            int haveSoulStoneCount = Account.Instance.ItemContainer.GetItemTotalCount(needEvolutionSoulStoneItemId);
            if (haveSoulStoneCount < _selectedRideInfo.NeedEvolutionSoulStoneCount)
            {
                return false;
            }

            if (_selectedRideInfo.NeedEvolutionGold > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For summoned rides with all essences enchanted, the enable button shows before max
        /// evolution and the disable button shows at max. Neither shows while enchanting is
        /// incomplete or the ride is not summoned.
        /// </summary>
        private void _UpdateEvolutionButton()
        {
            bool isShowTipEnableEvolution = this._selectedRideInfo.IsSummoned &&
                !this._selectedRideInfo.IsMaxEvolution &&
                this._selectedRideInfo.IsAllEssenceEnchantComplete;

            this._enableEvolutionButton.SetActive(isShowTipEnableEvolution);

            this._disableEvolutionButton.SetActive(
                this._selectedRideInfo.IsSummoned &&
                this._selectedRideInfo.IsMaxEvolution &&
                this._selectedRideInfo.IsAllEssenceEnchantComplete);
        }

        /// <summary>
        /// The summon button appears only for a ride that is not yet summoned and reports
        /// IsAbleSummon.
        /// </summary>
        private void _UpdateSummonButton()
        {
            this._enableSummonButton.SetActive(this._selectedRideInfo.IsSummoned == false && this._selectedRideInfo.IsAbleSummon);
        }

        private void _UpdateEnchantButton()
        {
            // The disable variant is always hidden, so only the enable button ever appears, for
            // summoned rides that still have enchanting left.
            this._enableEnchantButton.SetActive(this._selectedRideInfo.IsSummoned && !this._selectedRideInfo.IsAllEssenceEnchantComplete);
            this._disableEnchantButton.SetActive(false);
        }

        private void _UpdateDisplayButton()
        {
            this._displayButton.SetActive(this._selectedRideInfo.IsSummoned && !this._selectedRideInfo.IsDisplay);
            this._unDisplayButton.SetActive(this._selectedRideInfo.IsSummoned && this._selectedRideInfo.IsDisplay);
        }

        private void _UpdateGetCourseButton()
        {
            // This is shown in exactly the case where the summon button is hidden for an
            // unsummoned ride, so one of the two buttons appears.
            this._GetCourseButton.SetActive(!this._selectedRideInfo.IsSummoned && !this._selectedRideInfo.IsAbleSummon);
        }

        private void _ClickedDisplayButton()
        {
            if (this._isClickLock)
            { return; }

            // The request is sent by the ride's rideData.Idx, and the result comes back through
            // UpdateDisplay.
            Logic.Ride.ReqDisplayItem(this._selectedRideInfo.rideData.Idx);
        }

        private void _ClickedUnDisplayButton()
        {
            if (this._isClickLock)
            { return; }

            Logic.Ride.ReqUnDisplayItem(0);
        }

        private void _ClickedEquipButton()
        {
            if (this._isClickLock)
            { return; }

            Logic.Ride.ReqEquipRide(this._selectedRideInfo.rideData.Idx);
        }

        private void _ClickedUnEquipButton()
        {
            if (this._isClickLock)
            { return; }

            Logic.Ride.ReqUnEquipRide(this._selectedRideInfo.rideData.Idx);
        }

        private void _ClickedEnableEnchantButton()
        {
            if (this._isClickLock)
            { return; }

            // Opens the enchant window for the selected ride. Open is called before Init, so the
            // window is active when it receives its data.
            WinRideEssenceItem winRideEnchant = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.RideEssenceItem) as WinRideEssenceItem;
            if (SingletonMB<World>.Instance != null)
            {
                winRideEnchant.Open(WinID.NONE);
                winRideEnchant.Init(_selectedRideInfo);
            }
        }

        private void _ClickedDisableEnchantButton()
        {
            if (this._isClickLock)
            { return; }
        }

        private void _ClickedEnableEvolutionButton()
        {
            if (this._isClickLock)
            { return; }

            WinRideEvolution winRideEvolution = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.RideEvolution) as WinRideEvolution;
            if (SingletonMB<World>.Instance != null)
            {
                winRideEvolution.Open(WinID.NONE);
                winRideEvolution.Init(this._selectedRideInfo);
            }
        }

        /// <summary>
        /// Chooses one system message explaining why evolution is blocked, in this priority:
        /// already at max evolution, then not enough gold, then not enough soul stones, and
        /// otherwise the enchant-required message.
        /// </summary>
        private void _ClickedDisableEvolutionButton()
        {
            if (this._isClickLock)
            {
                return;
            }

            int reason = LogID._LOG_ID_50632_RIDE_ENCHANT_COMPLETE_NEED;
            if (this._selectedRideInfo.IsMaxEvolution)
            {
                reason = LogID._LOG_ID_50633_NOT_EXIST_LAST_EVOLUTION;
            }
            else if (!this._selectedRideInfo.IsEnoughEvolutionGold)
            {
                reason = LogID._LOG_ID_50630_NOT_ENOUGH_EVOLUTION_GOLD;
            }
            else if (!this._selectedRideInfo.IsEnoughSoulStone)
            {
                reason = LogID._LOG_ID_50628_NOT_ENOUGH_SOUL_STONE;
            }
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(reason);
        }

        /// <summary>
        /// Asks for confirmation before summoning. Only button 1 sends the request, by the ride's
        /// current data ID, and it first raises _frontShield so no input gets through until
        /// _UpdateSummonRideUI lowers it.
        /// </summary>
        private void _ClickedEnableSummonButton()
        {
            if (this._isClickLock)
            {
                return;
            }

            string MsgText = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_SUMMON_POPUP_DESC), StringTable.GetString(this._selectedRideInfo.CurrentDataRideInfo.Name));
            MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_SUMMON_POPUP_TITLE), MsgText, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            msgBox.setButtonInfo(MessageBox.ButtonType._1, delegate () { this._frontShield.SetActive(true); Logic.Ride.ReqActiveRide(this._selectedRideInfo.CurrentDataRideInfo.ID); });
        }

        private void _ClickedGetCourseButton()
        {
            if (this._isClickLock)
            {
                return;
            }

            List<MaterialGetNode> list = null;
            // The acquisition route is looked up from the first entry in EvolutionDataRideInfos,
            // so that list must not be empty.
            Logic.Ride.GetCourse(this._selectedRideInfo.EvolutionDataRideInfos[0].ID, this._selectedRideInfo.EvolutionDataRideInfos[0].EvolutionMaterialItemID, out list);

            this._material_get_ui.gameObject.SetActive(true);
            this._material_get_ui.Init(ref list);
        }

        /// <summary>
        /// Runs every frame. Each equip/display button pair stays greyed out until Logic.Ride's
        /// next allowed toggle time has passed, compared against local DateTime.Now.
        /// </summary>
        public override void update(float elapsed_time)
        {
            DateTime now = DateTime.Now;

            this._equipRideBtnHandler.IsEnabledWithColor = Logic.Ride.activeToggleEquipTime <= now;
            this._unEquipRideBtnHandler.IsEnabledWithColor = Logic.Ride.activeToggleEquipTime <= now;

            this._displayRideBtnHandler.IsEnabledWithColor = Logic.Ride.activeToggleDisplayTime <= now;
            this._unDisplayRideBtnHandler.IsEnabledWithColor = Logic.Ride.activeToggleDisplayTime <= now;
        }

        /// <summary>
        /// Per-cell data for the ride grid. Index is the cell's position in the grid, and Selected
        /// reads and writes the same field as isSelected.
        /// </summary>
        public class RideSlotCellData : IReuseCellData
        {
            private int _index = 0;

            public bool isSelected = false;
            public bool isPreview = false;

            public RideInfo rideInfo;

            public int Index
            {
                get { return this._index; }
                set { this._index = value; }
            }

            public bool Selected
            {
                get { return this.isSelected; }
                set { this.isSelected = value; }
            }
        }

        /// <summary>
        /// Serializable so each stat row's widgets can be assigned in the Inspector. The rows are
        /// matched by position to the selected ride's possession-stat open list.
        /// </summary>
        [Serializable]
        private class StatUIInfo
        {
            public UILabel title;
            public UILabel value;
            public UISprite compare;
            public GameObject lockObject;
            public GameObject shoToolTipButton;
            public StatToolTip possessionStatToolTip;
        }

        private enum FilterMode
        {
            ALL = 0,
            Summon,
            NotSummon,
        }
    }
}
