/*
 * Runs a fairy window that lists the account's fairies in a reuse grid and shows the selected
 * fairy's name, grade, model, stats, skills, upgrade materials and energy. It also has an
 * energy-charge mode, where bag items are picked as feed for that fairy. OnOpenWindow creates the
 * effects and calls Init, which builds the filtered view list and the grid cells and then runs the
 * chain of _UpdateSelected… refreshes that SelectedFairySlot and the result handlers also use.
 * Server results arrive through the public Update… methods. These set _isClickLock, wait in a
 * coroutine, refresh the UI and then clear the lock. Charge mode keeps per-tab selections in two
 * maps plus running totals, and turns them into a single feed request.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
    namespace UI
    {
        public class WinFairyUI : PO.UI.WindowBase
        {
            /// <summary>
            /// Filter bar above the fairy list. Its callback, set in Awake, passes the chosen
            /// filter to _changeFairyListFilter.
            /// </summary>
            [SerializeField] private WigCostumeCardFilter _fairyListFilter = null;
            /// <summary>
            /// Reuse grid of fairy cells. Its cell data is rebuilt from _viewFairyList by
            /// _CreateFairySlotCellDatas.
            /// </summary>
            [SerializeField] private UIReuseGrid _reuseGridFairyList = null;
            [SerializeField] private WigFairyUIViewer _wigFairyViewer = null;
            [SerializeField] private UILabel _fairyNameLabel = null;
            /// <summary>
            /// Grade markers. The selected fairy's grade sets how many of them, counted from the
            /// start of the list, are active.
            /// </summary>
            [SerializeField] private List<GameObject> _gradeObjects = new List<GameObject>();
            [SerializeField] private GameObject _energyChargeTitleObject = null;
            [SerializeField] private DropBoxUI _statDropBox = null;
            /// <summary>
            /// Stat rows filled in StatOpenInfo order by _UpdateSelectedFairyStat. There may be
            /// more or fewer rows than stats.
            /// </summary>
            [SerializeField] private List<StatUIInfo> _seletedFairyStatUIInfos = new List<StatUIInfo>();
            /// <summary>
            /// Skill slots. Only index 0 and index 1 are filled, from SkillInfo_00 and
            /// SkillInfo_01.
            /// </summary>
            [SerializeField] private List<FairySkillInfoUI> _skillInfos = new List<FairySkillInfoUI>();
            [SerializeField] private WigFoldingStatViewer _totalPossessionStatViewer = null;
            [SerializeField] private GameObject _obtainButtonObject = null;
            [SerializeField] private GameObject _obtainCourseButtonObjct;
            [SerializeField] private GameObject _equipButtonObject = null;
            [SerializeField] private GameObject _unEquipButtonObject = null;
            [SerializeField] private GameObject _disableEvolutionButtonObject = null;
            [SerializeField] private GameObject _enableEvolutionButtonObject = null;
            [SerializeField] private GameObject _enableEnchantButtonObject = null;
            [SerializeField] private GameObject _disableEnchantButtonObject = null;
            [SerializeField] private GameObject _enchantableObject = null;
            [SerializeField] private GameObject _evolutionableObject = null;
            /// <summary>
            /// Three material slots, indexes 0 to 2, one for each NeedEnchantItemID field of the
            /// next upgrade level.
            /// </summary>
            [SerializeField] private List<UIPrefabInstantiater> _maiterialItemSlotInstantiaters = new List<UIPrefabInstantiater>();
            [SerializeField] private GameObject _energyInfoObject = null;
            [SerializeField] private UIProgressBar _energyBar = null;
            [SerializeField] private UILabel _energyValueLabel = null;
            [SerializeField] private GameObject _enableChangeEnergyChargeModeButtonObject = null;
            [SerializeField] private GameObject _disableChangeEnergyChargeModeButtonObject = null;
            /// <summary>
            /// Objects that are active in normal mode and hidden in charge mode. Every mode switch
            /// sets this list and _energyChargeModeObjects to opposite states.
            /// </summary>
            [SerializeField] private List<GameObject> _normalModeObjects = new List<GameObject>();
            [SerializeField] private List<GameObject> _energyChargeModeObjects = new List<GameObject>();
            /// <summary>
            /// Item grid used in charge mode. It is rebuilt by _CreateEnergyChargeItemList and
            /// redrawn slot by slot through _energyChargeItemSlotUpdate.
            /// </summary>
            [SerializeField] private WigHaveItemArea_FairyEnergyCharge _energyChargeHaveItem = null;
            /// <summary>
            /// One tab per bag category. Each one carries its button, a count badge and a selected
            /// marker, which _UpdateEnergyChargeItemTab sets.
            /// </summary>
            [SerializeField] private EnergyChargeTabUIInfo _weaponTabInfo = null;
            [SerializeField] private EnergyChargeTabUIInfo _equipTabInfo = null;
            [SerializeField] private EnergyChargeTabUIInfo _accessoryTabInfo = null;
            [SerializeField] private EnergyChargeTabUIInfo _restTabInfo = null;
            [SerializeField] private EnergyChargeTabUIInfo _potionTabInfo = null;
            /// <summary>
            /// The current bar shows stored energy, and the preview bar shows stored energy plus
            /// the pending selection. The label shows the preview value.
            /// </summary>
            [SerializeField] private UIProgressBar _energyChargeCurrentBar = null;
            [SerializeField] private UILabel _energyCurrentValueLabel = null;
            [SerializeField] private UIProgressBar _energyChargePreviewBar = null;
            [SerializeField] private GameObject _enableEnergyChargeButtonObject = null;
            [SerializeField] private GameObject _disableEnergyChargeButtonObject = null;
            [SerializeField] private GameObject _energyChargeItemResetButtonObject = null;
            [SerializeField] private ItemSorting _energyChargeItemSorting = null;
            /// <summary>
            /// Parent for the enchant and charge effects. _effectRenderQTarget is passed along so
            /// the effects are ordered against that sprite.
            /// </summary>
            [SerializeField] private UnityEngine.GameObject _effectAnchor = null;
            [SerializeField] private UISprite _effectRenderQTarget = null;
            /// <summary>
            /// Panel of the effect anchor. OnOpenWindow sets its render queue relative to this
            /// window's panel.
            /// </summary>
            [SerializeField] private UIPanel _effectAnchorPanel = null;
            [SerializeField] private UnityEngine.GameObject _energyEffectAnchor = null;
            [SerializeField] private UISprite _energyEffectRenderQTarget = null;
            [SerializeField] private WigMaterialGetUI _material_get_ui;
            /// <summary>
            /// Delays in seconds before the UI refreshes after an enchant, evolution or feed
            /// result. They leave time for the result effects.
            /// </summary>
            [SerializeField] private float _uiUpdateStartTimeWhenEnchant = 0.5f;
            [SerializeField] private float _uiUpdateStartTimeWhenEvolution = 0.5f;
            [SerializeField] private float _uiUpdateStartTimeWhenFeed = 0.5f;
            /// <summary>
            /// Energy icons. Every one of them opens _energyToolTip.
            /// </summary>
            [SerializeField] private List<GameObject> _energyIconBtns = new List<GameObject>();
            [SerializeField] private GameObject _energyToolTip;
            /// <summary>
            /// Every mode switch in this class, and Init, sets this object inactive.
            /// </summary>
            [SerializeField] private UnityEngine.GameObject _getAll = null;
            /// <summary>
            /// Input shield. It is shown while an obtain request is pending and hidden by
            /// _UpdateObtainFairyUI.
            /// </summary>
            [SerializeField] private UnityEngine.GameObject _frontShield = null;
            /// <summary>
            /// Set while a delayed result refresh is pending. The request buttons and
            /// SelectedFairySlot check it and do nothing while it is set.
            /// </summary>
            private bool _isClickLock = false;
            /// <summary>
            /// True between entering charge mode and leaving it through the title, ReOpen or Init.
            /// ReOpen reads it to decide whether to act.
            /// </summary>
            private bool _isEnergyChargeMode = false;
            /// <summary>
            /// Compared by reference with each cell's fairyInfo to find its cell. Most _Update…
            /// methods use it without a null check, so it must be set before they run.
            /// </summary>
            private FairyInfo _selectedFairyInfo = null;
            /// <summary>
            /// Holds the snapshot made by SetReserveFairyInfo. The enchant and evolution result
            /// popups receive it next to the live fairy.
            /// </summary>
            private FairyInfo _reserveFairyInfo; // 강화or 합성 하기 전 인스턴스
            /// <summary>
            /// Effect objects made in _CreateFX, except _obtainFX, which UpdateObtainFairy creates.
            /// They are null while the window is closed.
            /// </summary>
            private UnityEngine.GameObject _energyChargeFX = null;
            private UnityEngine.GameObject _energyEffectFX = null;
            private UnityEngine.GameObject _obtainFX = null;
            private UnityEngine.GameObject _FXEnalbeEnchant = null;
            /// <summary>
            /// Handle of the running _StopEnergyChargeFX timer, kept so that UpdateFeedFairy can
            /// cancel it when the effect restarts.
            /// </summary>
            private UnityEngine.Coroutine _coroutine = null;
            /// <summary>
            /// The equip and unequip handlers are stored so that the cooldown check in
            /// _UpdateSelectedFairyButtons and update() can enable or disable them.
            /// </summary>
            private ButtonHandler _equipFairyButtonHandler = null;
            private ButtonHandler _unEquipFairyButtonHandler = null;
            /// <summary>
            /// Holds indexes into FairyContainer.FairyInfos, not list positions. It must be rebuilt
            /// whenever FairyInfos changes.
            /// </summary>
            private List<int> _viewFairyList = new List<int>();
            /// <summary>
            /// Current list filter. Init resets it to ALL. Only ALL sorts the view list.
            /// </summary>
            private FairyListFilterMode _currentFilterMode = FairyListFilterMode.ALL;
            /// <summary>
            /// Visible charge tab. It picks the inner selection maps, the item list and the sort
            /// type that apply.
            /// </summary>
            private WinBag.eTabCategory _currentEnergyChargeTab = WinBag.eTabCategory.Weapon;
            /// <summary>
            /// PParamIDs of owned quick-slot items, built on entering charge mode. It is null
            /// before then, and the grid callbacks read it without a null check.
            /// </summary>
            private List<long> _quickSlotItemIDX = null;
            /// <summary>
            /// The feed selection is split per bag tab and kept in two maps. Material, Consume and
            /// UseItem entries are keyed by PParamID because several Item instances are grouped
            /// into one grid entry. Every other category is keyed by the single item's Idx. Both
            /// maps hold an inner dictionary for every eTabCategory value, and the indexers below
            /// rely on that.
            /// </summary>
            private Dictionary<WinBag.eTabCategory, Dictionary<long, int>> _selectedEnergyChargeItems_ByItemIDX = new Dictionary<WinBag.eTabCategory, Dictionary<long, int>>(Comparer.BagTabCategoryComparer.Instance);
            /// <summary>
            /// Selections of grouped stackable items. Key is PParamID, value is the chosen amount.
            /// </summary>
            private Dictionary<WinBag.eTabCategory, Dictionary<int, int>> _selectedEnergyChargeItems_ByPParamID = new Dictionary<WinBag.eTabCategory, Dictionary<int, int>>(Comparer.BagTabCategoryComparer.Instance);
            /// <summary>
            /// Sort choice for each tab. _changeEnergyChargeItemSortType changes the SortType
            /// object in place, so the map keeps the change.
            /// </summary>
            private Dictionary<WinBag.eTabCategory, SortType> _currentEnergyChargeItemSortType = new Dictionary<WinBag.eTabCategory, SortType>(Comparer.BagTabCategoryComparer.Instance);
            /// <summary>
            /// This count and the preview value are totals over all tabs, not only the current one.
            /// Every change to either selection map must adjust both.
            /// </summary>
            private int _selectEnergyChargeItemCount = 0;
            /// <summary>
            /// Stored energy plus FeedValue times the amount of every selected entry on all tabs.
            /// It can exceed MaxEnergy.
            /// </summary>
            private int _previewEnergyValue = 0;
            /// <summary>
            /// One entry per grid item, in the same order as the item list passed to the grid. A
            /// cell's Index is used as the position in this list.
            /// </summary>
            private List<EnergyChargeItemInfo> _energyChargeItemInfo = new List<EnergyChargeItemInfo>();
            /// <summary>
            /// The window registers under WinID.Fairy with UpdateType.Update, which is why update()
            /// runs each frame.
            /// </summary>
            public WinFairyUI() : base(WinID.Fairy, UpdateType.Update)
            {
            }

            /// <summary>
            /// Wires every button once. The handlers then read the state fields when clicked, so
            /// nothing here depends on which fairy is selected.
            /// </summary>
            protected override void Awake()
            {
                base.Awake();
                // The title button leaves charge mode and returns to normal mode.
                ButtonHandler.Click(_energyChargeTitleObject, (e) => { _ClickedEnergyChargeTitle(); }).UseOffset = false;
                ButtonHandler.Click(_obtainButtonObject, (e) => _ClickedObtainButton());
                ButtonHandler.Click(_obtainCourseButtonObjct, (e) => _ClickedObtainCourseButton());
                // These two handlers are kept in fields so they can be turned on and off during
                // the equip cooldown.
                _equipFairyButtonHandler = ButtonHandler.Click(_equipButtonObject, (e) => _ClickedEquipButton());
                _unEquipFairyButtonHandler = ButtonHandler.Click(_unEquipButtonObject, (e) => _ClickedUnEquipButton());
                ButtonHandler.Click(_disableEvolutionButtonObject, (e) => _ClickedDisableEvolutionButton());
                ButtonHandler.Click(_enableEvolutionButtonObject, (e) => _ClickedEnableEvolutionButton());
                ButtonHandler.Click(_enableEnchantButtonObject, (e) => _ClickedEnableEnchantButton());
                ButtonHandler.Click(_disableEnchantButtonObject, (e) => _ClickedDisableEnchantButton());
                ButtonHandler.Click(_enableChangeEnergyChargeModeButtonObject, (e) => _ClickedEnableChangeEnergyChargeButton());
                ButtonHandler.Click(_disableChangeEnergyChargeModeButtonObject, (e) => _ClickedDisableChangeEnergyChargeButton());
                ButtonHandler.Click(_weaponTabInfo.tabButtonObject, (e) => _ClickedEnergyChargeWeaponTab());
                ButtonHandler.Click(_equipTabInfo.tabButtonObject, (e) => _ClickedEnergyChargeEquipTab());
                ButtonHandler.Click(_accessoryTabInfo.tabButtonObject, (e) => _ClickedEnergyChargeAccessoryTab());
                ButtonHandler.Click(_restTabInfo.tabButtonObject, (e) => _ClickedEnergyChargeRestTab());
                ButtonHandler.Click(_potionTabInfo.tabButtonObject, (e) => _ClickedEnergyChargePotionTab());
                ButtonHandler.Click(_enableEnergyChargeButtonObject, (e) => _ClickedEnableEnergyChargeButton());
                ButtonHandler.Click(_disableEnergyChargeButtonObject, (e) => _ClickedDisableEnergyChargeButton());
                ButtonHandler.Click(_energyChargeItemResetButtonObject, (e) => _ClickedEnergyChargeItemResetButton());

                // Every energy icon opens the same tooltip. Init closes it.
                for (int i = 0; i < _energyIconBtns.Count; i++)
                {
                    ButtonHandler.Click(_energyIconBtns[i], (e) =>
                    {
                        _energyToolTip.SetActive(true);
                    });
                }

                // A sort change in the charge item sort box rebuilds the current tab's list
                // through _changeEnergyChargeItemSortType.
                _energyChargeItemSorting.SetCallback(_changeEnergyChargeItemSortType);
                // A filter click in the costume card filter runs _changeFairyListFilter.
                _fairyListFilter.OnClickCostumeCardFilterCallback = _changeFairyListFilter;
            }

            /// <summary>
            /// Opening builds the effects, places their panel above the window and then fills the
            /// whole window through Init.
            /// </summary>
            protected override void OnOpenWindow()
            {
                base.OnOpenWindow();

                // The FX objects must exist before Init, because Init toggles _energyEffectFX
                // through _UpdateSeletedFairyMaxEnergyEffect.
                _CreateFX();
                // StartAt makes the panel's startingRenderQueue, set on the next line, the first
                // queue value it uses.
                _effectAnchorPanel.renderQueue = UIPanel.RenderQueue.StartAt;
                // The effect panel starts 50 render-queue slots above this window's panel, so the
                // effects draw over its widgets. For example, a start of 3000 gives 3050.
                _effectAnchorPanel.startingRenderQueue = GetComponent<UIPanel>().startingRenderQueue + 50;

                Init();
            }

            /// <summary>
            /// Closing destroys the effects, settles the fairy badge and stops pending coroutines.
            /// </summary>
            protected override void OnCloseWindow()
            {
                base.OnCloseWindow();

                // The effects are destroyed before the coroutines are stopped.
                _RemoveFX();


                // The badge is cleared and saved only when there is something to clear. CheckBadge
                // then recomputes it from current data.
                if (BadgeManager.GetDataCount(BadgeType.Fairy) != 0)
                {
                    BadgeManager.ClearBadge(BadgeType.Fairy);
                    BadgeManager.SaveData(BadgeType.Fairy);
                }

                // The badge is recomputed even when nothing was cleared.
                Logic.Fairy.CheckBadge();

                // Pending UI-refresh coroutines are dropped on close. Init clears _isClickLock
                // again on the next open.
                StopAllCoroutines();
            }

            /// <summary>
            /// This also covers a disable that happens without OnCloseWindow.
            /// </summary>
            protected override void OnDisable()
            {
                base.OnDisable();

                // _RemoveFX checks each field for null, so running it again after OnCloseWindow
                // does nothing.
                _RemoveFX();
            }

            /// <summary>
            /// Resets the window to normal mode with a freshly chosen fairy and redraws every part
            /// in turn. The stat totals are computed before they are displayed.
            /// </summary>
            public void Init()
            {
                this._isClickLock = false;
                this._isEnergyChargeMode = false;
                // The stat drop box is opened each time the window is initialised.
                this._statDropBox.Open(true, true);

                for (int i = 0; i < _normalModeObjects.Count; i++)
                {
                    _normalModeObjects[i].SetActive(true);
                }
                _getAll.SetActive(false);
                for (int i = 0; i < _energyChargeModeObjects.Count; i++)
                {
                    _energyChargeModeObjects[i].SetActive(false);
                }

                _energyToolTip.SetActive(false);

                // The container total is recalculated here because _UpdateTotalPossessionStat only
                // reads TotalPossessionStat.
                Account.Instance.FairyContainer.CalcTotalPossessionStat();

                _currentFilterMode = FairyListFilterMode.ALL;
                // The filter widget is reset to match _currentFilterMode, which was just set to
                // ALL.
                _fairyListFilter.Init();
                // true clears the selection and picks the default fairy during the scan.
                _CollectViewFairyList(true);
                _CreateFairySlotCellDatas();

                _UpdateTotalPossessionStat();
                _UpdateSelectedFairyNameAndEnchantLevel();
                _UpdateSelectedFairyGrede();
                _UpdateSelectedFairyModel();
                _UpdateSeletedFairyMaxEnergyEffect();
                _UpdateSelectedFairyStat();
                _UpdateSelectedFairySkill();
                _UpdateSelectedFairyButtons();
                _UpdateSelectedFairyMaterialItemSlot();
                _UpdateSelectedFairyUpgradeMark();
                _UpdateSelectedFairyEnergy();
            }

            /// <summary>
            /// Rebuilds the list and the grid for the current filter and keeps the selected fairy.
            /// </summary>
            private void _RefreshViewFairyList()
            {
                this._CollectViewFairyList(false);
                this._CreateFairySlotCellDatas();
            }

            /// <summary>
            /// Fills _viewFairyList with FairyInfos indexes that pass the Hide flag and the filter.
            /// With initFairySelect it also picks the default selected fairy in the same pass.
            /// </summary>
            private void _CollectViewFairyList(bool initFairySelect)
            {
                if (initFairySelect)
                {
                    this._selectedFairyInfo = null;
                }

                // The list is rebuilt from scratch, so indexes from an earlier pass are gone.
                this._viewFairyList.Clear();

                for (int i = 0; i < Account.Instance.FairyContainer.FairyInfos.Count; i++)
                {
                    FairyInfo fairyInfo = Account.Instance.FairyContainer.FairyInfos[i];
                    // Fairies with Hide set to 1 never appear in the list.
                    if (fairyInfo.PParamData.Hide == 1)
                    {
                        continue;
                    }

                    // ALL takes every visible fairy, Obtain only obtained ones and NotObtain only
                    // unobtained ones.
                    if (_currentFilterMode == FairyListFilterMode.ALL ||
                        _currentFilterMode == FairyListFilterMode.Obtain && fairyInfo.IsObtained == true ||
                        _currentFilterMode == FairyListFilterMode.NotObtain && fairyInfo.IsObtained == false)
                    {
                        // The FairyInfos index is stored, not the FairyInfo, so the sort below and
                        // the grid builder read the container again.
                        this._viewFairyList.Add(i);
                    }

                    // Selection is only recomputed on a fresh open. Filter changes and refreshes
                    // keep the current fairy.
                    if (initFairySelect == false)
                    {
                        continue;
                    }

                    // The first obtained fairy is picked, and any later obtained fairy that is
                    // equipped replaces it. If several fairies are equipped, the last one in
                    // container order wins.
                    if (this._selectedFairyInfo == null && fairyInfo.IsObtained == true)
                    {
                        this._selectedFairyInfo = fairyInfo;
                    }
                    else if (fairyInfo.IsObtained == true && fairyInfo.DBData.IsEquipped == true)
                    {
                        this._selectedFairyInfo = fairyInfo;
                    }
                }

                // A list that is not sorted keeps the order of FairyInfos.
                if (_currentFilterMode == FairyListFilterMode.ALL)
                {
                    // Only ALL mode sorts: obtained fairies first, then by PParamData.Order. The
                    // Obtain and NotObtain filters keep container order.
                    this._viewFairyList.Sort((int x, int y) =>
                    {
                        // x and y are FairyInfos indexes, so each one is looked up in the
                        // container before comparing.
                        FairyInfo x_fairyInfo = Account.Instance.FairyContainer.FairyInfos[x];
                        FairyInfo y_fairyInfo = Account.Instance.FairyContainer.FairyInfos[y];

                        if (x_fairyInfo.IsObtained == y_fairyInfo.IsObtained)
                        {
                            // Fairies with the same obtained state are ordered by Order, lower
                            // first. For example, Orders 5 and 2 give 2 before 5.
                            return x_fairyInfo.PParamData.Order.CompareTo(y_fairyInfo.PParamData.Order);
                        }
                        else
                        {
                            // An obtained x returns -1 and goes first. An unobtained x returns 1
                            // and goes after the obtained y.
                            return x_fairyInfo.IsObtained ? -1 : 1;
                        }
                    });
                }

                // A refresh or filter change stops here and keeps the current selection.
                if (initFairySelect == false)
                {
                    return;
                }

                // When no fairy is obtained, the first FairyInfos entry is selected whatever its
                // Hide flag or the filter is. FairyInfos must not be empty here.
                if (this._selectedFairyInfo == null)
                {
                    // This throws if FairyInfos is empty.
                    this._selectedFairyInfo = Account.Instance.FairyContainer.FairyInfos[0];
                }
            }

            /// <summary>
            /// Replaces every grid cell with one FairySlotCellData per view-list entry and marks
            /// the selected fairy's cell.
            /// </summary>
            private void _CreateFairySlotCellDatas()
            {
                _reuseGridFairyList.RemoveCellAll();
                // The grid is fully emptied before new cell data is added. UpdateAllCellData then
                // draws it once.
                _reuseGridFairyList.InitData(null);
                _reuseGridFairyList.ClearItem(false);

                for (int i = 0; i < _viewFairyList.Count; i++)
                {
                    FairySlotCellData cellData = new FairySlotCellData();
                    // The view list holds container indexes, so each one is turned back into a
                    // FairyInfo here.
                    FairyInfo fairyInfo = Account.Instance.FairyContainer.FairyInfos[_viewFairyList[i]];

                    // Index is the position in the view list, not the FairyInfos index.
                    cellData.Index = i;
                    // The selected fairy is found by reference, so only the cell holding the same
                    // FairyInfo instance is marked.
                    cellData.isSelected = (this._selectedFairyInfo == fairyInfo);
                    // Every rebuilt cell starts with isClickLock false and isUpdateBadge true.
                    cellData.isClickLock = false;
                    cellData.isUpdateBadge = true;
                    cellData.fairyInfo = fairyInfo;

                    // false is passed so cells are not drawn one by one; the whole grid is drawn
                    // once after the loop.
                    _reuseGridFairyList.AddItem(cellData, false);
                }

                _reuseGridFairyList.UpdateAllCellData(false);
            }

            /// <summary>
            /// Shows the container's TotalPossessionStat, which Init recalculates before its first
            /// display.
            /// </summary>
            private void _UpdateTotalPossessionStat()
            {
                _totalPossessionStatViewer.Init(Account.Instance.FairyContainer.TotalPossessionStat);
            }

            /// <summary>
            /// Sets the name label. An obtained fairy shows a grade-coloured enchant prefix and
            /// name, and an unobtained one shows the plain name.
            /// </summary>
            private void _UpdateSelectedFairyNameAndEnchantLevel()
            {
                string grade;
                string name;
                string enchant;

                if (_selectedFairyInfo.IsObtained == false)
                {
                    // The name comes from the fairy string table, keyed by the fairy's PParam ID.
                    name = StringTable.GetString((int)PParam._Table_ID.Fairy, 0, _selectedFairyInfo.PParamData.ID);
                    _fairyNameLabel.text = string.Format("{0}", name);
                }
                else
                {
                    // Obtained fairies have a grade of 1 or more, so grade 1 reads color index 0.
                    grade = Config.TxtGradeColors[_selectedFairyInfo.DBData.grade - 1];
                    name = StringTable.GetString((int)PParam._Table_ID.Fairy, 0, _selectedFairyInfo.PParamData.ID);
                    // This string table entry is a format string, and the enchant level is put
                    // into it.
                    enchant = string.Format(StringTable.GetString(300500), _selectedFairyInfo.DBData.EnchantLevel);

                    // The NGUI colour tag opens with the grade colour and [-] closes it, so the
                    // enchant text and the name share that colour.
                    _fairyNameLabel.text = string.Format("[{0}]{1} {2}[-]", grade, enchant, name);
                }
            }

            /// <summary>
            /// Turns on as many grade markers as the grade. Grades beyond the marker count have no
            /// extra effect.
            /// </summary>
            private void _UpdateSelectedFairyGrede()
            {
                int grade;

                if (_selectedFairyInfo.IsObtained == false)
                {
                    grade = 0;
                }
                else
                {
                    grade = _selectedFairyInfo.DBData.grade;
                }

                for (int i = 0; i < _gradeObjects.Count; i++)
                {
                    // A grade of 3 turns on the first three grade objects. An unobtained fairy is
                    // treated as grade 0, so all of them are off.
                    _gradeObjects[i].SetActive(i < grade);
                }
            }

            /// <summary>
            /// Loads the selected fairy's model prefab into the viewer with the offset and rotation
            /// from Config.
            /// </summary>
            private void _UpdateSelectedFairyModel()
            {
                _wigFairyViewer.Init(_selectedFairyInfo.ModelPrefabName, Config.FairyViewCameraOffset, Config.RTTInitRotation, new Vector3(6, 6, 6));
            }

            /// <summary>
            /// Shows or hides the background energy effect for the selected fairy.
            /// </summary>
            private void _UpdateSeletedFairyMaxEnergyEffect()
            {
                // The effect exists only between _CreateFX and _RemoveFX, so calls made outside
                // that span do nothing.
                if (_energyEffectFX == null)
                {
                    return;
                }

                // The background effect shows while an obtained fairy has any energy above zero.
                if (_selectedFairyInfo.IsObtained == false || _selectedFairyInfo.DBData.energy <= 0)
                {
                    _energyEffectFX.SetActive(false);
                }
                else
                {
                    // An effect that is already on is left alone, so it does not restart on each
                    // refresh.
                    if (_energyEffectFX.activeSelf == false)
                    {
                        _energyEffectFX.SetActive(true);
                    }
                }
            }

            /// <summary>
            /// Fills the two skill slots and dims them with an alpha of 0.2 where the skill is not
            /// usable yet.
            /// </summary>
            private void _UpdateSelectedFairySkill()
            {
                // A skill that is not valid hides its slot and sets nothing else.
                Action<FairySkillInfoUI, FairySkillInfo, float> updateSkillSlot = delegate (FairySkillInfoUI fairySkillInfoUI, FairySkillInfo skillInfo, float alpha)
                {
                    fairySkillInfoUI.gameObject.SetActive(skillInfo.IsValid);

                    if (skillInfo.IsValid == true)
                    {
                        fairySkillInfoUI.SetFairySkillInfo(skillInfo, alpha);
                    }
                };

                // The first skill is dimmed only when the fairy is not obtained.
                updateSkillSlot(this._skillInfos[0], this._selectedFairyInfo.SkillInfo_00, (!this._selectedFairyInfo.IsObtained) ? 0.2f : 1.0f);
                // The second skill is dimmed until the fairy's grade reaches that skill's Grade.
                // For example, a grade 2 fairy with skill grade 3 shows alpha 0.2.
                updateSkillSlot(this._skillInfos[1], this._selectedFairyInfo.SkillInfo_01, (!this._selectedFairyInfo.IsObtained || this._selectedFairyInfo.DBData.grade < this._selectedFairyInfo.SkillInfo_01.Grade) ? 0.2f : 1.0f);
            }

            /// <summary>
            /// Fills one row per stat from StatOpenInfo. Stats that CalcFairyStat returns are shown
            /// with their computed value, and the rest are shown with their base value, a lock and
            /// a tooltip.
            /// </summary>
            private void _UpdateSelectedFairyStat()
            {
                List<FairyStatOpenInfo> originalStatInfos = _selectedFairyInfo.StatOpenInfo;
                // CalcFairyStat returns only the stats currently open for the fairy. A stat
                // missing from it is treated as locked.
                Dictionary<PParam3.PParamData_One._ID_StatInfo, int> systemCalcStatInfos = _selectedFairyInfo.CalcFairyStat();

                int idx = 0;
                foreach (FairyStatOpenInfo originalStatInfo in originalStatInfos)
                {
                    // Stats beyond the number of UI rows are not shown. Rows left over are hidden
                    // by the loop below.
                    if (this._seletedFairyStatUIInfos.Count <= idx)
                    {
                        break;
                    }

                    StatUIInfo statUIInfo = this._seletedFairyStatUIInfos[idx];
                    // The click handler is bound to the parent of the tooltip button object, not
                    // to the button object itself.
                    GameObject shoToolTipButton = statUIInfo.shoToolTipButton.gameObject.transform.parent.gameObject;

                    statUIInfo.title.gameObject.SetActive(true);
                    statUIInfo.value.gameObject.SetActive(true);

                    // A stat is shown as active only when the fairy is obtained and CalcFairyStat
                    // returned a value for it. Otherwise the base value is shown in gray with the
                    // lock and a tooltip naming the grade that opens it.
                    if (systemCalcStatInfos.ContainsKey(originalStatInfo.statType) == true && _selectedFairyInfo.IsObtained == true)
                    {
                        string title = string.Empty;
                        string value = string.Empty;
                        // The value shown is the computed one from CalcFairyStat, not the base
                        // statValue.
                        Utility.GetStatNameAndValueToString(originalStatInfo.statType, systemCalcStatInfos[originalStatInfo.statType], out title, out value);

                        statUIInfo.title.text = title;
                        statUIInfo.title.color = Color.white;
                        statUIInfo.value.text = value;
                        statUIInfo.value.color = Color.white;
                        statUIInfo.lockObject.SetActive(false);
                        statUIInfo.compare.gameObject.SetActive(true);
                        statUIInfo.compare.flip = UIBasicSprite.Flip.Nothing;
                        // Open stats get the sprite named icon_up, shown unflipped and in white.
                        statUIInfo.compare.spriteName = "icon_up";
                        statUIInfo.compare.color = Color.white;
                        statUIInfo.statToolTip.gameObject.SetActive(false);
                        // An open stat binds a handler that does nothing, so clicking its row does
                        // not open the tooltip.
                        ButtonHandler.Click(shoToolTipButton, (e) => { }, string.Empty, true).UseOffset = false;
                    }
                    else
                    {
                        string title = string.Empty;
                        string value = string.Empty;
                        Utility.GetStatNameAndValueToString(originalStatInfo.statType, originalStatInfo.statValue, out title, out value);

                        statUIInfo.title.text = title;
                        statUIInfo.title.color = Color.gray;
                        statUIInfo.value.text = value;
                        statUIInfo.value.color = Color.gray;
                        statUIInfo.lockObject.SetActive(true);
                        statUIInfo.compare.gameObject.SetActive(false);
                        statUIInfo.statToolTip.gameObject.SetActive(false);

                        // The grade is copied into a local so the tooltip closure keeps this row's
                        // value.
                        int grade = originalStatInfo.grade;
                        ButtonHandler.Click(shoToolTipButton, (e) =>
                        {
                            statUIInfo.statToolTip.SetStatInfo(grade, PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_POSSESSSION_STAT_OPEN_MESSAGE_WHEN_SUMMON, PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_POSSESSSION_STAT_OPEN_MESSAGE_WHEN_EVOLUTION);
                            statUIInfo.statToolTip.gameObject.SetActive(true);
                        }, string.Empty, false).UseOffset = true;
                    }

                    idx++;
                }

                // Rows past the last stat are hidden in full, including any tooltip left open
                // earlier.
                while (idx < this._seletedFairyStatUIInfos.Count)
                {
                    StatUIInfo statUIInfo = this._seletedFairyStatUIInfos[idx];

                    statUIInfo.title.gameObject.SetActive(false);
                    statUIInfo.value.gameObject.SetActive(false);
                    statUIInfo.compare.gameObject.SetActive(false);
                    statUIInfo.lockObject.SetActive(false);
                    statUIInfo.statToolTip.gameObject.SetActive(false);

                    idx++;
                }
            }

            /// <summary>
            /// Shows the buttons that match the selected fairy's state. Obtain appears when the
            /// fairy is obtainable, the course button when it is neither obtained nor obtainable,
            /// and equip or unequip by IsEquipped.
            /// </summary>
            private void _UpdateSelectedFairyButtons()
            {
                _obtainCourseButtonObjct.SetActive(!_selectedFairyInfo.IsObtained && !_selectedFairyInfo.IsObtainable);
                _obtainButtonObject.SetActive(_selectedFairyInfo.IsObtainable);
                _equipButtonObject.SetActive(_selectedFairyInfo.IsObtained && _selectedFairyInfo.DBData.IsEquipped == false);
                _unEquipButtonObject.SetActive(_selectedFairyInfo.IsObtained && _selectedFairyInfo.DBData.IsEquipped == true);

                // The equip and unequip buttons share a cooldown until activeToggleEquipTime,
                // which is local time. update() repeats this check every frame so they re-enable
                // when the time passes.
                DateTime curr = DateTime.Now;
                // The cooldown is active while activeToggleEquipTime is later than the current
                // local time.
                bool isToggleWait = Logic.Fairy.activeToggleEquipTime > curr;
                _equipFairyButtonHandler.IsDisableColor = isToggleWait;
                _equipFairyButtonHandler.IsEnabled = !isToggleWait;
                _unEquipFairyButtonHandler.IsDisableColor = isToggleWait;
                _unEquipFairyButtonHandler.IsEnabled = !isToggleWait;

                // Enchant is offered below max level. At max level the evolution buttons take its
                // place.
                _enableEnchantButtonObject.SetActive(_selectedFairyInfo.IsObtained && !_selectedFairyInfo.IsMaxLevel);
                // This method hides the disabled enchant button in every case.
                _disableEnchantButtonObject.SetActive(false);
                _enableEvolutionButtonObject.SetActive(_selectedFairyInfo.IsObtained && _selectedFairyInfo.IsMaxLevel && !_selectedFairyInfo.IsMaxGrade);
                // The disabled evolution button shows once both max level and max grade are
                // reached. Clicking it shows the max grade message.
                _disableEvolutionButtonObject.SetActive(_selectedFairyInfo.IsObtained && _selectedFairyInfo.IsMaxLevel && _selectedFairyInfo.IsMaxGrade);
            }

            /// <summary>
            /// Fills the three material slots with the items needed for the next upgrade, showing
            /// owned against needed.
            /// </summary>
            private void _UpdateSelectedFairyMaterialItemSlot()
            {
                // This is empty once no next upgrade level exists. Every slot then gets item ID 0
                // and is hidden, because ID 0 means the slot has no material.
                List<PParam3.PParamData_One.Data_FairyLevelInfo> data = _selectedFairyInfo.NextUpgradeLevelInfos(1);

                // Each slot is configured from its index, the item PParamID and the needed amount.
                Action<int, int, int> updateItemSlot = delegate (int index, int itemPParamID, int needItemCount)
                {
                    if (itemPParamID == 0)
                    {
                        _maiterialItemSlotInstantiaters[index].gameObject.SetActive(false);
                        return;
                    }

                    _maiterialItemSlotInstantiaters[index].gameObject.SetActive(true);
                    // Owned amount is the total over all items with that PParamID.
                    int haveItemCount = Account.Instance.ItemContainer.GetItemTotalCount(itemPParamID);
                    ItemSlot itemSlot = _maiterialItemSlotInstantiaters[index].instance.GetComponent<ItemSlot>();
                    PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(itemPParamID);

                    itemSlot.SetInfo(itemData, needItemCount, 0, 0, false);
                    // The count label compares the owned and needed amounts. Two colour codes are
                    // passed for the two states of that comparison.
                    itemSlot.SetCountCheckLabel(haveItemCount, needItemCount, false, "FFFFFFFF", "FE5D5DFF");
                    itemSlot.SetScaleAtCountLabel(1.4f);
                    // Touching a material slot opens its detail popup through
                    // _ClickedMaterialItemSlot.
                    itemSlot.SetCallbackWhenTouch(this._ClickedMaterialItemSlot);
                };


                // Only the first entry of the next-level data is read. Its three ID and value
                // pairs fill slots 0, 1 and 2.
                updateItemSlot(0, data.Count == 0 ? 0 : data[0].NeedEnchantItemID_01, data.Count == 0 ? 0 : data[0].NeedEnchantItemValue_01);
                updateItemSlot(1, data.Count == 0 ? 0 : data[0].NeedEnchantItemID_02, data.Count == 0 ? 0 : data[0].NeedEnchantItemValue_02);
                updateItemSlot(2, data.Count == 0 ? 0 : data[0].NeedEnchantItemID_03, data.Count == 0 ? 0 : data[0].NeedEnchantItemValue_03);
            }

            /// <summary>
            /// The enchant and evolution marks follow the same conditions as the enchant and
            /// evolution buttons.
            /// </summary>
            private void _UpdateSelectedFairyUpgradeMark()
            {
                _enchantableObject.SetActive(_selectedFairyInfo.IsObtained && !_selectedFairyInfo.IsMaxLevel);
                _evolutionableObject.SetActive(_selectedFairyInfo.IsObtained && _selectedFairyInfo.IsMaxLevel && !_selectedFairyInfo.IsMaxGrade);
            }

            /// <summary>
            /// Shows energy only for obtained fairies. For an unobtained fairy the block is hidden
            /// and its labels are not updated.
            /// </summary>
            private void _UpdateSelectedFairyEnergy()
            {
                _energyInfoObject.SetActive(_selectedFairyInfo.IsObtained);

                if (_selectedFairyInfo.IsObtained == true)
                {
                    _energyValueLabel.text = string.Format("{0}/{1}", _selectedFairyInfo.DBData.energy, _selectedFairyInfo.PParamData.MaxEnergy);
                    // For example, energy 45 and MaxEnergy 90 give a bar value of 0.5.
                    _energyBar.value = (float)_selectedFairyInfo.DBData.energy / (float)_selectedFairyInfo.PParamData.MaxEnergy;
                    // Charge mode can be entered only below MaxEnergy. At full energy the other
                    // button shows a message instead.
                    _enableChangeEnergyChargeModeButtonObject.SetActive(_selectedFairyInfo.DBData.energy < _selectedFairyInfo.PParamData.MaxEnergy);
                    _disableChangeEnergyChargeModeButtonObject.SetActive(_selectedFairyInfo.DBData.energy >= _selectedFairyInfo.PParamData.MaxEnergy);
                }
            }

            /// <summary>
            /// Opens a simple item detail popup for the item ID of the touched material slot.
            /// </summary>
            private void _ClickedMaterialItemSlot(ItemSlot itemSlot)
            {
                PParam3.PParamData_One.Data_Item pparamData = PParam.Instance.GetData_Item(itemSlot.GetItemID());

                // A stand-alone Item built only from the PParamID is enough for the detail popup.
                // It is not taken from the inventory.
                Item item = new Item(new Shared.ItemData() { PParamID = pparamData.ID, IsEquipped = false, EnchantLevel = 0, IsLock = false, BreakCount = 0, ItemStack = 0 });

                // The popup is created on the main UI in the MIDDLE layer.
                PotionDetailInfo popOptionDetail = SingletonMB<World>.Instance.getMainUI().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, "");
                popOptionDetail.SetPotionDetailInfo(item);
                popOptionDetail.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);

            }

            /// <summary>
            /// Leaves charge mode from the title button. The selection maps stay as they are,
            /// because entering charge mode clears them.
            /// </summary>
            private void _ClickedEnergyChargeTitle()
            {
                this._isEnergyChargeMode = false;

                for (int i = 0; i < _normalModeObjects.Count; i++)
                {
                    _normalModeObjects[i].SetActive(true);
                }
                _getAll.SetActive(false);
                for (int i = 0; i < _energyChargeModeObjects.Count; i++)
                {
                    _energyChargeModeObjects[i].SetActive(false);
                }

                // Cells are redrawn so they reflect the mode change.
                for (int i = 0; i < this._reuseGridFairyList.MaxCellData; i++)
                {
                    // Cells are redrawn from their existing data without rebuilding the grid.
                    this._reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateSelectedFairyEnergy();
            }

            /// <summary>
            /// Handles a reopen request on this window. Outside charge mode it does nothing, and
            /// inside it does the same as clicking the title.
            /// </summary>
            public override void ReOpen()
            {
                // This only acts while in charge mode, and returns the window to normal mode.
                if (this._isEnergyChargeMode == false)
                {
                    return;
                }

                this._isEnergyChargeMode = false;

                for (int i = 0; i < _normalModeObjects.Count; i++)
                {
                    _normalModeObjects[i].SetActive(true);
                }
                _getAll.SetActive(false);
                for (int i = 0; i < _energyChargeModeObjects.Count; i++)
                {
                    _energyChargeModeObjects[i].SetActive(false);
                }

                for (int i = 0; i < this._reuseGridFairyList.MaxCellData; i++)
                {
                    this._reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateSelectedFairyEnergy();
            }

            #region Normal Mode Button Events
            /// <summary>
            /// Asks for confirmation and then requests activation of the selected fairy. The result
            /// comes back through UpdateObtainFairy.
            /// </summary>
            private void _ClickedObtainButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                // The fairy's name is put into the confirmation message format.
                string fairyName = StringTable.GetString((int)PParam._Table_ID.Fairy, 0, _selectedFairyInfo.PParamData.ID);
                string message = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_OBTAIN_POPUP_DESC), fairyName);

                // A YesNo box. Only the callback for button _1 sends the request.
                SingletonMB<MessageBoxManager>.Instance.Show(
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_OBTAIN_POPUP_TITLE),
                        message,
                        eMessageBox.YesNo,
                        "SndUI_Popup_01"
                        , 6)
                    .setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        // The shield blocks input until the obtain result arrives.
                        // _UpdateObtainFairyUI hides it again.
                        _frontShield.SetActive(true);
                        // The request is made by the fairy's PParam ID, because an unobtained
                        // fairy may not have a usable FairyIdx.
                        Logic.Fairy.ReqActiveFairy(_selectedFairyInfo.PParamData.ID);
                    });
            }
            /// <summary>
            /// Asks Logic.Fairy for the nodes that describe how to get this fairy and shows them in
            /// the material-get panel.
            /// </summary>
            void _ClickedObtainCourseButton()
            {
                List<MaterialGetNode> nodes = null;
                // The nodes come back through the out parameter and are passed to the panel by
                // reference.
                Logic.Fairy.ObtainCourse(_selectedFairyInfo.PParamData.ID, out nodes);
                _material_get_ui.gameObject.SetActive(true);
                _material_get_ui.Init(ref nodes);
            }

            /// <summary>
            /// Requests equipping by the fairy's FairyIdx. The result arrives through
            /// UpdateEquipFairy.
            /// </summary>
            private void _ClickedEquipButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                Logic.Fairy.ReqEquipFairy(_selectedFairyInfo.DBData.FairyIdx);
            }

            /// <summary>
            /// Requests unequipping. The result arrives through UpdateUnEquipFairy.
            /// </summary>
            private void _ClickedUnEquipButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                Logic.Fairy.ReqUnEquipFairy(_selectedFairyInfo.DBData.FairyIdx);
            }

            /// <summary>
            /// Explains why evolution is unavailable by pushing one system message and returning.
            /// </summary>
            private void _ClickedDisableEvolutionButton()
            {
                // Messages are chosen in this order: not max level, already max grade, not enough
                // gold, and otherwise missing materials.
                if (_selectedFairyInfo.IsMaxLevel == false)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_DISABLE_EVOLUTION_BTN_MSG_NOT_MAX_LEVEL, Array.Empty<object>());
                    return;
                }
                if (_selectedFairyInfo.IsMaxGrade == true)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_DISABLE_EVOLUTION_BTN_MSG_MAX_GRADE, Array.Empty<object>());
                    return;
                }

                // Index 0 is read without a length check. This runs only after the max-level and
                // max-grade checks above.
                List<PParam3.PParamData_One.Data_FairyLevelInfo> upgradeData = _selectedFairyInfo.NextUpgradeLevelInfos(1);
                // Owned gold is compared with the first next-level entry's NeedEnchantGoldCost.
                int haveGoldCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

                if (upgradeData[0].NeedEnchantGoldCost > haveGoldCount)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_INSUFFICIENT_GOLD, Array.Empty<object>());
                    return;
                }

                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_DISABLE_EVOLUTION_BTN_MSG_NEED_MORE_MATERIAL, Array.Empty<object>());
            }

            /// <summary>
            /// Opens the upgrade window for the selected fairy. Open comes before Init.
            /// </summary>
            private void _ClickedEnableEvolutionButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                WinFairyUpgrade upgradeUI = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.FairyUpgrade) as WinFairyUpgrade;

                if (SingletonMB<World>.Instance != null)
                {
                    upgradeUI.Open();
                    upgradeUI.Init(_selectedFairyInfo);
                }
            }
            /// <summary>
            /// Opens the same upgrade window as evolution, with the same selected fairy.
            /// </summary>
            private void _ClickedEnableEnchantButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                WinFairyUpgrade upgradeUI = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.FairyUpgrade) as WinFairyUpgrade;

                if (SingletonMB<World>.Instance != null)
                {
                    upgradeUI.Open();
                    upgradeUI.Init(_selectedFairyInfo);
                }
            }

            /// <summary>
            /// Pushes one message for the disabled enchant button. The order is the max-level
            /// check, then gold, and otherwise the material message.
            /// </summary>
            private void _ClickedDisableEnchantButton()
            {
                if (_selectedFairyInfo.IsMaxLevel == true)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_DISABLE_ENCHANT_BTN_MSG_NOT_MAX_LEVEL, Array.Empty<object>());
                    return;
                }

                List<PParam3.PParamData_One.Data_FairyLevelInfo> upgradeData = _selectedFairyInfo.NextUpgradeLevelInfos(1);
                int haveGoldCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

                // Same gold comparison as the evolution case, using the first next-level entry.
                if (upgradeData[0].NeedEnchantGoldCost > haveGoldCount)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_INSUFFICIENT_GOLD, Array.Empty<object>());
                    return;
                }

                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_DISABLE_EVOLUTION_BTN_MSG_NEED_MORE_MATERIAL, Array.Empty<object>());
            }
            #endregion

            #region Energy Charge Mode Button Events
            /// <summary>
            /// A tab click updates the tab markers, rebuilds that tab's item list and reloads its
            /// sort box, in that order. Clicking the current tab does nothing.
            /// </summary>
            private void _ClickedEnergyChargeWeaponTab()
            {
                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Weapon)
                {
                    return;
                }

                this._currentEnergyChargeTab = WinBag.eTabCategory.Weapon;
                this._UpdateEnergyChargeItemTab();
                this._CreateEnergyChargeItemList();
                this._UpdateEnergyChargeItemSortingBox();
            }

            /// <summary>
            /// Same steps as the weapon tab, for the Equip category.
            /// </summary>
            private void _ClickedEnergyChargeEquipTab()
            {
                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Equip)
                {
                    return;
                }

                this._currentEnergyChargeTab = WinBag.eTabCategory.Equip;
                this._UpdateEnergyChargeItemTab();
                this._CreateEnergyChargeItemList();
                this._UpdateEnergyChargeItemSortingBox();
            }
            /// <summary>
            /// Same steps, for the Accessory category.
            /// </summary>
            private void _ClickedEnergyChargeAccessoryTab()
            {
                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Accessory)
                {
                    return;
                }

                this._currentEnergyChargeTab = WinBag.eTabCategory.Accessory;
                this._UpdateEnergyChargeItemTab();
                this._CreateEnergyChargeItemList();
                this._UpdateEnergyChargeItemSortingBox();
            }

            /// <summary>
            /// Same steps, for Rest. Its list puts fairy-only consumables first.
            /// </summary>
            private void _ClickedEnergyChargeRestTab()
            {
                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Rest)
                {
                    return;
                }

                this._currentEnergyChargeTab = WinBag.eTabCategory.Rest;
                this._UpdateEnergyChargeItemTab();
                this._CreateEnergyChargeItemList();
                this._UpdateEnergyChargeItemSortingBox();
            }

            /// <summary>
            /// Same steps, for the Potion category.
            /// </summary>
            private void _ClickedEnergyChargePotionTab()
            {
                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Potion)
                {
                    return;
                }

                this._currentEnergyChargeTab = WinBag.eTabCategory.Potion;
                this._UpdateEnergyChargeItemTab();
                this._CreateEnergyChargeItemList();
                this._UpdateEnergyChargeItemSortingBox();
            }

            /// <summary>
            /// Enters charge mode and starts a fresh selection. It rebuilds the quick-slot list,
            /// empties every tab's selection, resets sort types, opens the Weapon tab and sets the
            /// preview to stored energy.
            /// </summary>
            private void _ClickedEnableChangeEnergyChargeButton()
            {
                this._isEnergyChargeMode = true;

                for (int i = 0; i < _normalModeObjects.Count; i++)
                {
                    _normalModeObjects[i].SetActive(false);
                }
                _getAll.SetActive(false);
                for (int i = 0; i < _energyChargeModeObjects.Count; i++)
                {
                    _energyChargeModeObjects[i].SetActive(true);
                }

                // Holds the PParamID of each quick-slot entry the player still owns. It is
                // compared with PParamID in the click and update callbacks.
                List<int> quickSlotPParamIDs = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs;
                // A new list is made on each entry, so quick slots changed outside the window are
                // picked up.
                this._quickSlotItemIDX = new List<long>();

                for (int i = 0; i < quickSlotPParamIDs.Count; i++)
                {
                    // A quick-slot PParamID is kept only when at least one matching item is owned.
                    List<Item> items = Account.Instance.ItemContainer.GetAllItemByPParam(quickSlotPParamIDs[i]);

                    if (items != null && items.Count > 0)
                    {
                        this._quickSlotItemIDX.Add(items[0].PParamID);
                    }
                }

                // init
                this._selectedEnergyChargeItems_ByItemIDX.Clear();
                this._selectedEnergyChargeItems_ByPParamID.Clear();
                // Unlike the reset button, entering the mode also resets the sort type of every
                // tab.
                this._currentEnergyChargeItemSortType.Clear();

                // The selection maps and the per-tab sort type get an entry for every eTabCategory
                // before any tab is drawn. The indexers used later throw if one is missing.
                Array values = Enum.GetValues(typeof(WinBag.eTabCategory));
                for (int i = 0; i < values.Length; i++)
                {
                    this._selectedEnergyChargeItems_ByItemIDX.Add((WinBag.eTabCategory)values.GetValue(i), new Dictionary<long, int>());
                    this._selectedEnergyChargeItems_ByPParamID.Add((WinBag.eTabCategory)values.GetValue(i), new Dictionary<int, int>());
                    // Each tab starts with the Basic sort and order 1. Order 1 is passed to the
                    // sort as Order > 0, which is true.
                    this._currentEnergyChargeItemSortType.Add((WinBag.eTabCategory)values.GetValue(i), new SortType(ItemSortType.Basic, 1));
                }

                // The Weapon tab is the first one shown on each entry.
                this._currentEnergyChargeTab = WinBag.eTabCategory.Weapon;
                // The count and the preview are reset together with the maps, so all three agree.
                this._selectEnergyChargeItemCount = 0;
                // The preview starts at the stored energy and grows as items are selected.
                this._previewEnergyValue = _selectedFairyInfo.DBData.energy;

                _UpdateEnergyChargeItemTab();
                _CreateEnergyChargeItemList();
                _UpdateEnergyChargeItemSortingBox();
                _UpdateEnergyChargeBar();
                _UpdateEnergyChargeButton();
            }

            /// <summary>
            /// Shown when energy is already at MaxEnergy. Charge mode is not entered.
            /// </summary>
            private void _ClickedDisableChangeEnergyChargeButton()
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_SKILL_DISABLE_ENERGY_CHARGE_BTN_MSG_ALREADY_MAX_ENERGY, Array.Empty<object>());
            }

            /// <summary>
            /// Builds one feed request from both selection maps and sends it for the selected
            /// fairy. The selections are cleared only after the result, in _UpdateFeedFairyUI.
            /// </summary>
            private void _ClickedEnableEnergyChargeButton()
            {
                if (_isClickLock)
                {
                    return;
                }

                // One entry per selected grid entry, each with an item Idx and a stack amount.
                List<Shared.FairyFeedItemData> feedItemDatas = new List<Shared.FairyFeedItemData>();
                // Every tab's selection is sent in one request, not only the visible tab's.
                using (var itemEnumerator = this._selectedEnergyChargeItems_ByItemIDX.GetEnumerator())
                {
                    while (itemEnumerator.MoveNext() == true)
                    {
                        using (var pParamEnumerator = itemEnumerator.Current.Value.GetEnumerator())
                        {
                            while (pParamEnumerator.MoveNext() == true)
                            {
                                Shared.FairyFeedItemData item = new Shared.FairyFeedItemData();

                                // Idx-keyed entries already hold the item's Idx, so the key is
                                // sent directly.
                                item.ItemIdx = pParamEnumerator.Current.Key;
                                item.stack = pParamEnumerator.Current.Value;

                                feedItemDatas.Add(item);
                            }
                        }
                    }
                }

                using (var pParamIDEnumerator = this._selectedEnergyChargeItems_ByPParamID.GetEnumerator())
                {
                    while (pParamIDEnumerator.MoveNext() == true)
                    {
                        using (var pParamEnumerator = pParamIDEnumerator.Current.Value.GetEnumerator())
                        {
                            while (pParamEnumerator.MoveNext() == true)
                            {
                                // PParamID selections are sent as the Idx of the item
                                // GetItemByPParam returns for that PParamID, together with the
                                // whole selected count of the group as the stack.
                                Shared.FairyFeedItemData item = new Shared.FairyFeedItemData();

                                // GetItemByPParam's result is used without a null check, so the
                                // group's item must still be owned.
                                item.ItemIdx = Account.Instance.ItemContainer.GetItemByPParam(pParamEnumerator.Current.Key).Idx;
                                item.stack = pParamEnumerator.Current.Value;

                                feedItemDatas.Add(item);
                            }
                        }
                    }
                }

                // The result comes back through UpdateFeedFairy.
                Logic.Fairy.ReqFeedFairy(this._selectedFairyInfo.DBData.FairyIdx, feedItemDatas);
            }

            /// <summary>
            /// Shown while nothing is selected, in place of the feed button.
            /// </summary>
            private void _ClickedDisableEnergyChargeButton()
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FAIRY_FEED_ITEM_DISABLE_BUTTON, Array.Empty<object>());
            }

            /// <summary>
            /// Clears every tab's selection and resets the count and preview to stored energy. The
            /// item list itself is not rebuilt.
            /// </summary>
            private void _ClickedEnergyChargeItemResetButton()
            {
                // The sort type map is left alone, so each tab keeps its chosen order after a
                // reset.
                Array values = Enum.GetValues(typeof(WinBag.eTabCategory));
                this._selectedEnergyChargeItems_ByItemIDX.Clear();
                this._selectedEnergyChargeItems_ByPParamID.Clear();

                for (int i = 0; i < values.Length; i++)
                {
                    this._selectedEnergyChargeItems_ByItemIDX.Add((WinBag.eTabCategory)values.GetValue(i), new Dictionary<long, int>());
                    this._selectedEnergyChargeItems_ByPParamID.Add((WinBag.eTabCategory)values.GetValue(i), new Dictionary<int, int>());
                }

                this._selectEnergyChargeItemCount = 0;
                this._previewEnergyValue = _selectedFairyInfo.DBData.energy;

                _UpdateEnergyChargeItemTab();
                // The existing slots are redrawn, so their checks and remaining counts go back to
                // the unselected state.
                _energyChargeHaveItem.UpdateAll();
                _UpdateEnergyChargeBar();
                _UpdateEnergyChargeButton();
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Returns false without changing anything while clicks are locked or when the same
            /// fairy is clicked again.
            /// </summary>
            public bool SelectedFairySlot(FairyInfo selectedFairyInfo)
            {
                // A pending result refresh blocks selection changes.
                if (_isClickLock)
                {
                    return false;
                }

                if (this._selectedFairyInfo == selectedFairyInfo)
                {
                    return false;
                }

                // Only the previously selected cell is unmarked here. This method does not set
                // isSelected on the new cell.
                for (int i = 0; i < _reuseGridFairyList.MaxCellData; i++)
                {
                    // Every cell in this grid is a FairySlotCellData, so the cast holds.
                    FairySlotCellData cellData = (FairySlotCellData)_reuseGridFairyList.GetCellData(i);

                    if (cellData.fairyInfo == _selectedFairyInfo)
                    {
                        cellData.isSelected = false;
                        _reuseGridFairyList.UpdateCellData(i);
                    }
                }

                // The new fairy is set before the refresh chain, because every step reads
                // _selectedFairyInfo.
                this._selectedFairyInfo = selectedFairyInfo;

                _UpdateSelectedFairyNameAndEnchantLevel();
                _UpdateSelectedFairyGrede();
                _UpdateSelectedFairyModel();
                _UpdateSeletedFairyMaxEnergyEffect();
                _UpdateSelectedFairyStat();
                _UpdateSelectedFairySkill();
                _UpdateSelectedFairyButtons();
                _UpdateSelectedFairyMaterialItemSlot();
                _UpdateSelectedFairyUpgradeMark();
                _UpdateSelectedFairyEnergy();

                return true;
            }

            /// <summary>
            /// Plays the obtain effect on the visible cell of the selected fairy, then locks clicks
            /// and starts the delayed refresh.
            /// </summary>
            public void UpdateObtainFairy(Action alarmCallback)
            {
                // CellListData holds the grid's visible slot objects. Slots without cell data are
                // skipped.
                for (int i = 0; i < _reuseGridFairyList.CellListData.Length; i++)
                {
                    FairySlot fairySlot = _reuseGridFairyList.CellListData[i] as FairySlot;

                    if (fairySlot.CellData != null)
                    {
                        if (fairySlot.CellData.fairyInfo == _selectedFairyInfo)
                        {
                            // A previous obtain effect is destroyed and its timer stopped first,
                            // so the old timer cannot destroy the new effect. Both are started and
                            // stopped by name, which keeps StopCoroutine matching.
                            if (_obtainFX != null)
                            {
                                DestroyImmediate(_obtainFX);
                                this.StopCoroutine("_StopObtainFX");
                            }

                            // The effect is parented to this window and moved to the cell's effect
                            // position. Without a visible cell it is not created.
                            _obtainFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guardian_Fairy_Get", this.gameObject.transform, _effectRenderQTarget, 0, 1);
                            _obtainFX.transform.position = fairySlot.GetFXPosition();
                            _obtainFX.SetActive(true);
                            this.StartCoroutine("_StopObtainFX");
                            break;
                        }
                    }
                }

                // Clicks stay locked until the delayed refresh in _UpdateObtainFairyUI has run.
                _isClickLock = true;
                // alarmCallback is passed through and runs after the refresh.
                this.StartCoroutine(this._UpdateObtainFairyUI(alarmCallback));
            }

            /// <summary>
            /// Timer that destroys the obtain effect once it has played.
            /// </summary>
            private IEnumerator _StopObtainFX()
            {
                // The effect is destroyed after its own duration. UpdateObtainFairy and _RemoveFX
                // may destroy it earlier.
                yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_obtainFX));

                DestroyImmediate(_obtainFX);
                _obtainFX = null;
            }

            /// <summary>
            /// Waits Config.BMContentItemAquireUpdateTime, rebuilds the grid and refreshes the
            /// selected fairy, then unlocks input and moves or drops the obtain effect.
            /// </summary>
            private IEnumerator _UpdateObtainFairyUI(Action alarmCallback)
            {
                yield return YieldHelper.WaitForSeconds(Config.BMContentItemAquireUpdateTime);

                // The grid is rebuilt, so the selected fairy's cell may have moved or gone
                // off-screen. The obtain effect is moved to it, or destroyed if no visible cell
                // holds it.
                _RefreshViewFairyList();
                _UpdateTotalPossessionStat();
                _UpdateSelectedFairyButtons();
                _UpdateSelectedFairyGrede();
                _UpdateSelectedFairyStat();
                _UpdateSelectedFairyNameAndEnchantLevel();
                _UpdateSelectedFairySkill();
                _UpdateSelectedFairyMaterialItemSlot();
                _UpdateSelectedFairyUpgradeMark();
                _UpdateSelectedFairyEnergy();

                // The badge is recomputed before the callback runs.
                Logic.Fairy.CheckBadge();

                if (alarmCallback != null)
                {
                    alarmCallback();
                }

                // The lock and the shield are released only after the refresh and the callback.
                _isClickLock = false;

                _frontShield.SetActive(false);
                // _StopObtainFX may already have destroyed the effect and cleared the field during
                // the wait.
                if (_obtainFX != null)
                {
                    FairySlot fairySlot = null;

                    for (int i = 0; i < _reuseGridFairyList.CellListData.Length; i++)
                    {
                        FairySlot cache = _reuseGridFairyList.CellListData[i] as FairySlot;

                        if (cache.CellData != null)
                        {
                            if (cache.CellData.fairyInfo == _selectedFairyInfo)
                            {
                                fairySlot = cache;
                                break;
                            }
                        }
                    }

                    if (fairySlot != null)
                    {
                        _obtainFX.transform.position = fairySlot.GetFXPosition();
                    }
                    else
                    {
                        DestroyImmediate(_obtainFX);
                        this.StopCoroutine("_StopObtainFX");
                    }
                }
            }

            /// <summary>
            /// Handles an equip result by redrawing all cells from their existing data and
            /// rechecking the buttons for the new IsEquipped value.
            /// </summary>
            public void UpdateEquipFairy()
            {
                for (int i = 0; i < _reuseGridFairyList.MaxCellData; i++)
                {
                    _reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateSelectedFairyButtons();
            }

            /// <summary>
            /// Handles an unequip result the same way as UpdateEquipFairy.
            /// </summary>
            public void UpdateUnEquipFairy()
            {
                for (int i = 0; i < _reuseGridFairyList.MaxCellData; i++)
                {
                    _reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateSelectedFairyButtons();
            }

            /// <summary>
            /// Handles an enchant result. prevBattlePower is the battle power before the enchant
            /// and is compared after the refresh.
            /// </summary>
            public void UpdateEnchantFairy(int prevBattlePower)
            {
                // Clicks stay locked until the delayed result refresh has run.
                this._isClickLock = true;
                this.StartCoroutine(this._UpdateEnchantFairyUI(prevBattlePower));
            }

            /// <summary>
            /// After the enchant delay, redraws the cells and the selected fairy's details, shows
            /// the battle power change and the result popup, then unlocks clicks.
            /// </summary>
            IEnumerator _UpdateEnchantFairyUI(int prevBattlePower)
            {
                yield return YieldHelper.WaitForSeconds(this._uiUpdateStartTimeWhenEnchant);

                for (int i = 0; i < _reuseGridFairyList.MaxCellData; i++)
                {
                    _reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateTotalPossessionStat();
                _UpdateSelectedFairyNameAndEnchantLevel();
                _UpdateSelectedFairyGrede();
                _UpdateSelectedFairyStat();
                _UpdateSelectedFairySkill();
                _UpdateSelectedFairyButtons();
                _UpdateSelectedFairyMaterialItemSlot();
                _UpdateSelectedFairyUpgradeMark();
                _UpdateSelectedFairyEnergy();

                Logic.Fairy.CheckBadge();

                // Battle power is read after the refresh, and BattlePowerFX shows the change from
                // the value passed in.
                int currentBattlePower = (int)SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
                Logic.Heroes.BattlePowerFX(prevBattlePower, currentBattlePower, null);

                // The result popup's button _1 opens the FairyUpgrade popup.
                MessageBoxEnchantFairyResult messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEnchantFairyResult>(eMessageBox.EnchantFariyResult, "SndUI_Popup_01", 6);
                messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_ESSENCE_ENCHANT_RESULT_POPUP_TITLE));
                // _reserveFairyInfo must be set through SetReserveFairyInfo before the request, so
                // the popup can compare the old copy with the updated fairy.
                messageBox.Init(this._reserveFairyInfo, this._selectedFairyInfo);
                messageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_FairyUpgrade, Array.Empty<object>());
                });

                this._isClickLock = false;
            }

            /// <summary>
            /// Handles an evolution result the same way as an enchant result, with its own delay
            /// and popup.
            /// </summary>
            public void UpdateEvolutionFairy(int prevBattlePower)
            {
                this._isClickLock = true;
                this.StartCoroutine(this._UpdateEvolutionFairyUI(prevBattlePower));
            }

            /// <summary>
            /// Same refresh as the enchant version. The model and background effect are reloaded
            /// only at max grade.
            /// </summary>
            IEnumerator _UpdateEvolutionFairyUI(int prevBattlePower)
            {
                yield return YieldHelper.WaitForSeconds(this._uiUpdateStartTimeWhenEvolution);

                for (int i = 0; i < _reuseGridFairyList.MaxCellData; i++)
                {
                    _reuseGridFairyList.UpdateCellData(i);
                }

                _UpdateTotalPossessionStat();
                _UpdateSelectedFairyNameAndEnchantLevel();
                _UpdateSelectedFairyGrede();
                _UpdateSelectedFairyStat();
                _UpdateSelectedFairySkill();
                _UpdateSelectedFairyButtons();
                _UpdateSelectedFairyMaterialItemSlot();
                _UpdateSelectedFairyUpgradeMark();
                _UpdateSelectedFairyEnergy();

                // The model and background effect are reloaded only once the fairy reaches max
                // grade.
                if (this._selectedFairyInfo.IsMaxGrade)
                {
                    _UpdateSelectedFairyModel();
                    _UpdateSeletedFairyMaxEnergyEffect();
                }

                Logic.Fairy.CheckBadge();

                int currentBattlePower = (int)SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
                Logic.Heroes.BattlePowerFX(prevBattlePower, currentBattlePower, null);

                MessageBoxEvolutionFairyResult messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEvolutionFairyResult>(eMessageBox.EvolutionFariyResult, "SndUI_Popup_01", 6);
                messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_EVOLUTION_RESULT_POPUP_TITLE));
                messageBox.Init(this._reserveFairyInfo, this._selectedFairyInfo);
                // The evolution popup's button _1 does nothing extra.
                messageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                });

                this._isClickLock = false;
            }

            /// <summary>
            /// _energyChargeFX exists only while the window is open, between _CreateFX and
            /// _RemoveFX.
            /// </summary>
            public void UpdateFeedFairy()
            {
                // When the charge effect is already playing, turning it off and on restarts it.
                // The earlier stop timer is cancelled so it cannot hide the new playback early.
                if (_energyChargeFX.activeSelf == true)
                {
                    _energyChargeFX.SetActive(false);
                    _energyChargeFX.SetActive(true);

                    if (this._coroutine != null)
                    {
                        this.StopCoroutine(this._coroutine);
                        this._coroutine = null;
                    }
                }
                else
                {
                    _energyChargeFX.SetActive(true);
                }
                // A new stop timer is started on each call, and its handle replaces the old one.
                this._coroutine = this.StartCoroutine(this._StopEnergyChargeFX());

                // Clicks stay locked until _UpdateFeedFairyUI finishes.
                this._isClickLock = true;
                this.StartCoroutine(this._UpdateFeedFairyUI());
            }

            /// <summary>
            /// After the feed delay, empties the selections, resets the totals to stored energy,
            /// rebuilds the current tab's items and refreshes the energy-related UI.
            /// </summary>
            private IEnumerator _UpdateFeedFairyUI()
            {
                yield return YieldHelper.WaitForSeconds(this._uiUpdateStartTimeWhenFeed);

                // The inner maps are cleared but their tab keys are kept, because the tab indexers
                // need an entry for every eTabCategory.
                using (Dictionary<WinBag.eTabCategory, Dictionary<int, int>>.Enumerator enumerator = this._selectedEnergyChargeItems_ByPParamID.GetEnumerator())
                {
                    while (enumerator.MoveNext() == true)
                    {
                        enumerator.Current.Value.Clear();
                    }
                }

                using (Dictionary<WinBag.eTabCategory, Dictionary<long, int>>.Enumerator enumerator = this._selectedEnergyChargeItems_ByItemIDX.GetEnumerator())
                {
                    while (enumerator.MoveNext() == true)
                    {
                        enumerator.Current.Value.Clear();
                    }
                }

                this._selectEnergyChargeItemCount = 0;
                // The preview restarts from the stored energy, which already includes the feed
                // that just completed.
                this._previewEnergyValue = _selectedFairyInfo.DBData.energy;

                // The list is rebuilt because the fed items' stacks have changed.
                _UpdateEnergyChargeItemTab();
                _CreateEnergyChargeItemList();
                _UpdateEnergyChargeBar();
                _UpdateEnergyChargeButton();
                // The background effect may need to turn on now that energy is above zero.
                _UpdateSeletedFairyMaxEnergyEffect();
                _UpdateSelectedFairySkill();

                this._isClickLock = false;
            }

            /// <summary>
            /// Marks the current tab and shows each tab's badge with its selected entry count. A
            /// count of zero hides the badge.
            /// </summary>
            private void _UpdateEnergyChargeItemTab()
            {
                Action<EnergyChargeTabUIInfo, WinBag.eTabCategory> updateTabInfo = delegate (EnergyChargeTabUIInfo uiInfo, WinBag.eTabCategory categoryType)
                {
                    // Only the tab equal to _currentEnergyChargeTab shows its selected marker.
                    uiInfo.tabSelectObject.SetActive(categoryType == this._currentEnergyChargeTab);

                    // The tab badge counts entries from both maps, not item amounts.
                    int selectCount = this._selectedEnergyChargeItems_ByItemIDX[categoryType].Count + this._selectedEnergyChargeItems_ByPParamID[categoryType].Count;
                    uiInfo.selecteCount.gameObject.SetActive(selectCount > 0);
                    uiInfo.selecteCount.text = selectCount.ToString();
                };

                updateTabInfo(this._weaponTabInfo, WinBag.eTabCategory.Weapon);
                updateTabInfo(this._equipTabInfo, WinBag.eTabCategory.Equip);
                updateTabInfo(this._accessoryTabInfo, WinBag.eTabCategory.Accessory);
                updateTabInfo(this._restTabInfo, WinBag.eTabCategory.Rest);
                updateTabInfo(this._potionTabInfo, WinBag.eTabCategory.Potion);
            }

            /// <summary>
            /// Builds the current tab's grid. It sorts the tab's items, groups stackable ones into
            /// EnergyChargeItemInfo entries, and passes the grid one representative Item per entry
            /// in the same order.
            /// </summary>
            private void _CreateEnergyChargeItemList()
            {
                List<Item> items = new List<Item>();
                // All items of the current tab's category are fetched, then sorted by the tab's
                // saved sort type.
                List<Item> allItems = Account.Instance.ItemContainer.GetAllItemsByCategory(this._currentEnergyChargeTab, 0, false);

                if (this._currentEnergyChargeTab == WinBag.eTabCategory.Rest)
                {
                    // The Rest tab lists fairy-only consumables before everything else. Each group
                    // is sorted separately with the tab's current sort type, so the sort never
                    // mixes the two groups.
                    List<Item> fairyFeedItems = allItems.FindAll(x => { return x.Data.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.Consume_Only_Fairy; });
                    // The sort order is passed as the boolean Order > 0.
                    Account.Instance.ItemContainer.GetSortBySortType(this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Type, this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Order > 0, ref fairyFeedItems);
                    List<Item> otherItems = allItems.FindAll(x => { return x.Data.SubCategory != (int)PParam3.PParamData_One.ItemSubCategory.Consume_Only_Fairy; });
                    Account.Instance.ItemContainer.GetSortBySortType(this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Type, this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Order > 0, ref otherItems);

                    // The fairy-only list is reused as the result, and the other items are
                    // appended after it.
                    allItems = fairyFeedItems;
                    allItems.AddRange(otherItems);
                }
                else
                {
                    Account.Instance.ItemContainer.GetSortBySortType(this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Type, this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Order > 0, ref allItems);
                }

                // The info list is cleared at each rebuild, so the cell indexes from the previous
                // build no longer apply.
                _energyChargeItemInfo.Clear();
                // The group lookup is local to one build, so groups never merge across rebuilds.
                Dictionary<int, int> itemInfoIdxDic = new Dictionary<int, int>();

                for (int i = 0; i < allItems.Count; i++)
                {
                    Item item = allItems[i];

                    switch (item.MainCategory)
                    {
                        case PParam3.PParamData_One.ItemMainCategory.IC_Main_Material:
                        case PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume:
                        case PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem:
                            // Stackable categories are merged by item data ID into one
                            // EnergyChargeItemInfo, and only the first Item of a group is passed
                            // to the grid. itemInfoIdxDic maps the data ID to that group's
                            // position in _energyChargeItemInfo.
                            if (itemInfoIdxDic.ContainsKey(item.Data.ID))
                            {
                                // Later items of the same data ID only add to that group's total
                                // stack and get no grid cell of their own.
                                _energyChargeItemInfo[itemInfoIdxDic[item.Data.ID]].items.Add(item);
                                continue;
                            }
                            else
                            {
                                EnergyChargeItemInfo eci = new EnergyChargeItemInfo();
                                eci.items.Add(item);
                                this._energyChargeItemInfo.Add(eci);
                                // The group's position is the index it was just appended at, Count
                                // - 1.
                                itemInfoIdxDic.Add(item.Data.ID, _energyChargeItemInfo.Count - 1);

                                items.Add(item);
                                continue;
                            }
                        // Every other item, such as equipment, gets its own entry even when the
                        // data ID repeats.
                        default:
                            EnergyChargeItemInfo eci2 = new EnergyChargeItemInfo();
                            eci2.items.Add(item);
                            this._energyChargeItemInfo.Add(eci2);

                            items.Add(item);
                            continue;
                    }
                }

                // The click callback selects items and the update callback draws them. No second
                // callback is set.
                _energyChargeHaveItem.SetSlotCallback(_energyChargeItemSlotClicked, null, _energyChargeItemSlotUpdate);
                // Only representative items are passed, so the grid's order matches
                // _energyChargeItemInfo one to one.
                _energyChargeHaveItem.BuildHaveItemGrid(items);
            }

            /// <summary>
            /// Redraws the charge label and the two bars from stored energy and
            /// _previewEnergyValue.
            /// </summary>
            private void _UpdateEnergyChargeBar()
            {
                // The label shows the preview over MaxEnergy, not the stored energy.
                _energyCurrentValueLabel.text = string.Format("{0}/{1}", _previewEnergyValue, _selectedFairyInfo.PParamData.MaxEnergy);
                // The current bar always shows the stored energy, while the preview bar on top
                // shows stored energy plus the selection. For example, energy 30 and MaxEnergy 120
                // give 0.25.
                _energyChargeCurrentBar.value = (float)_selectedFairyInfo.DBData.energy / (float)_selectedFairyInfo.PParamData.MaxEnergy;
                // The preview can go past MaxEnergy because the count above rounds up, so only the
                // bar is clamped to 1. The label still shows the raw value. For example, a preview
                // of 120 against 100 shows a full bar and "120/100".
                _energyChargePreviewBar.value = Mathf.Min(1f, (float)_previewEnergyValue / (float)_selectedFairyInfo.PParamData.MaxEnergy);
            }

            /// <summary>
            /// Exactly one of the two buttons is active, chosen by whether the selected count is
            /// zero.
            /// </summary>
            private void _UpdateEnergyChargeButton()
            {
                // Feeding is offered only once at least one unit is selected.
                _enableEnergyChargeButtonObject.SetActive(_selectEnergyChargeItemCount != 0);
                _disableEnergyChargeButtonObject.SetActive(_selectEnergyChargeItemCount == 0);
            }

            /// <summary>
            /// Loads the sort box with the sort options allowed for the current tab and that tab's
            /// saved choice.
            /// </summary>
            private void _UpdateEnergyChargeItemSortingBox()
            {
                List<ItemSortType> itemSortingList = new List<ItemSortType>();

                switch (this._currentEnergyChargeTab)
                {
                    case WinBag.eTabCategory.Weapon:
                        itemSortingList.Add(ItemSortType.Grade);
                        itemSortingList.Add(ItemSortType.Name);
                        itemSortingList.Add(ItemSortType.Stat);
                        itemSortingList.Add(ItemSortType.Basic);
                        break;
                    case WinBag.eTabCategory.Equip:
                        itemSortingList.Add(ItemSortType.Grade);
                        itemSortingList.Add(ItemSortType.Name);
                        itemSortingList.Add(ItemSortType.Stat);
                        itemSortingList.Add(ItemSortType.Set);
                        itemSortingList.Add(ItemSortType.Basic);
                        break;
                    case WinBag.eTabCategory.Accessory:
                        itemSortingList.Add(ItemSortType.Grade);
                        itemSortingList.Add(ItemSortType.Name);
                        itemSortingList.Add(ItemSortType.Stat);
                        itemSortingList.Add(ItemSortType.Set);
                        itemSortingList.Add(ItemSortType.Basic);
                        break;
                    case WinBag.eTabCategory.Rest:
                        itemSortingList.Add(ItemSortType.Grade);
                        itemSortingList.Add(ItemSortType.Name);
                        itemSortingList.Add(ItemSortType.Basic);
                        break;
                    case WinBag.eTabCategory.Potion:
                        itemSortingList.Add(ItemSortType.Grade);
                        itemSortingList.Add(ItemSortType.Name);
                        itemSortingList.Add(ItemSortType.Basic);
                        break;
                }

                // The saved type and order of the current tab are shown as the selected option.
                this._energyChargeItemSorting.Init(itemSortingList, this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Type, this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab].Order);
            }
            #endregion

            #region CallBack
            /// <summary>
            /// Toggles selection of a tapped grid entry. Blocked, equipped, locked and worthless
            /// entries are refused. Other entries are removed if selected, or added with an amount
            /// limited by the remaining energy and the per-request limit.
            /// </summary>
            private void _energyChargeItemSlotClicked(ItemSlot slot)
            {
                // Empty cells and missing data are ignored before any lookup.
                if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true)
                {
                    return;
                }

                // The item is looked up by the cell's refItemIdx only for the jewel check. A null
                // result skips that check.
                Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);

                //쥬얼리 장착되어 있는 장비는 선택할수 없도록 잠근다
                if (item != null)
                {
                    // Equipment with a jewel socketed cannot be chosen as feed. This check runs
                    // before the ID checks.
                    if (Logic.Jewellery.IsJewelContain(item) == true)
                    {
                        string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_EQUIP_SPEND);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01");
                        return;
                    }
                }

                // Cells with no PParamID or an invalid item Idx are ignored.
                if (slot.RefItemCellData.pParamID == 0 || slot.RefItemCellData.refItemIdx == Constants.INVALID_ITEM_IDX)
                {
                    return;
                }

                // Looking up the grid cell's Index in _energyChargeItemInfo works only because
                // _CreateEnergyChargeItemList appends to that list and to the grid's item list in
                // the same order.
                EnergyChargeItemInfo itemInfo = this._energyChargeItemInfo[slot.RefItemCellData.Index];

                // Locked items are refused without a message.
                if (itemInfo.ItemInfo.IsLock == true)
                {
                    return;
                }

                bool isEquipped;
                // Equipment uses the equip state of the group's first item.
                if (itemInfo.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                {
                    isEquipped = itemInfo.IsEquipped;
                }
                else
                {
                    // A non-equipment item counts as equipped while its PParamID is in the hero's
                    // quick slots. Such items cannot be fed.
                    isEquipped = this._quickSlotItemIDX.Exists(x => x == itemInfo.PParamID);
                }

                if (isEquipped == true)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FAIRY_FEED_ITEM_ALREADY_EQUIPPED, Array.Empty<object>());
                    return;
                }

                // Items worth no energy are refused. This also keeps FeedValue above zero for the
                // division below.
                if (itemInfo.FeedValue <= 0)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FAIRY_FEED_ITEM_NO_ENERGY, Array.Empty<object>());
                    return;
                }

                // Set on the paths that change the selection right away. The amount popup path
                // refreshes in its own callback.
                bool refreshTab = false;
                // Only the current tab's inner maps are read or changed here.
                Dictionary<long, int> selectedEnergyChargeItemByItemIDX = this._selectedEnergyChargeItems_ByItemIDX[this._currentEnergyChargeTab];
                Dictionary<int, int> selectedEnergyChargeItemByPParamID = this._selectedEnergyChargeItems_ByPParamID[this._currentEnergyChargeTab];

                // Clicking an already selected entry removes it. The count and the preview are
                // reduced by exactly what the matching add put in, which is amount × FeedValue.
                if (selectedEnergyChargeItemByItemIDX.ContainsKey(itemInfo.Idx) == true)
                {
                    // The stored value is the selected amount. For example, 3 units with FeedValue
                    // 25 reduce the count by 3 and the preview by 75.
                    int feedItemCount = selectedEnergyChargeItemByItemIDX[itemInfo.Idx];

                    this._selectEnergyChargeItemCount -= feedItemCount;
                    this._previewEnergyValue -= feedItemCount * itemInfo.FeedValue;
                    selectedEnergyChargeItemByItemIDX.Remove(itemInfo.Idx);

                    slot.SetChecked(false);
                    if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                    {
                        // The count label goes back to the full owned stack.
                        slot.SetCountLabel(itemInfo.ItemStack, "FFFFFFFF", false);
                    }

                    refreshTab = true;
                }
                else if (selectedEnergyChargeItemByPParamID.ContainsKey(itemInfo.PParamID) == true)
                {
                    // Same removal for PParamID-keyed groups. The amount comes from this map.
                    int feedItemCount = selectedEnergyChargeItemByPParamID[itemInfo.PParamID];

                    this._selectEnergyChargeItemCount -= feedItemCount;
                    this._previewEnergyValue -= feedItemCount * itemInfo.FeedValue;
                    selectedEnergyChargeItemByPParamID.Remove(itemInfo.PParamID);

                    slot.SetChecked(false);
                    if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                    {
                        slot.SetCountLabel(itemInfo.ItemStack, "FFFFFFFF", false);
                    }

                    refreshTab = true;
                }
                else
                {
                    // Each selectable unit is counted as needed to fill the remaining energy,
                    // rounded up so that the last unit may overshoot the maximum. FeedValue is
                    // already known to be above zero, so the division is safe. For example, with
                    // MaxEnergy 100, a preview of 40 and FeedValue 25, the result is ceil(60 / 25)
                    // = ceil(2.4) = 3.
                    int maxEnableFeedItemCount = (int)System.Math.Ceiling((float)(_selectedFairyInfo.PParamData.MaxEnergy - _previewEnergyValue) / (float)itemInfo.FeedValue);
                    // The amount is also capped by the per-request item limit minus what is
                    // already selected across all tabs. If the preview has reached the maximum or
                    // the limit is used up, the result is zero or less and the click is refused
                    // below.
                    maxEnableFeedItemCount = System.Math.Min(maxEnableFeedItemCount, SharedConstants.FAIRY_FEED_ITEM_MAX_COUNT - _selectEnergyChargeItemCount);

                    if (maxEnableFeedItemCount <= 0)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FAIRY_FEED_ITEM_MAX, Array.Empty<object>());
                        return;
                    }

                    // A total stack of one is added at once with no amount popup. The preview
                    // grows by a single FeedValue.
                    if (itemInfo.ItemStack == 1)
                    {
                        // IsPParamBase chooses the map, keyed by PParamID for stackable groups and
                        // by Idx for the rest.
                        if (itemInfo.IsPParamBase == true)
                        {
                            selectedEnergyChargeItemByPParamID.Add(itemInfo.PParamID, itemInfo.ItemStack);
                        }
                        else
                        {
                            selectedEnergyChargeItemByItemIDX.Add(itemInfo.Idx, itemInfo.ItemStack);
                        }
                        slot.SetChecked(true);
                        if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                        {
                            // With a stack of one, the remaining count is 0 of 1.
                            slot.SetRemainCount(0, itemInfo.ItemStack, "FFD908FF");
                        }
                        // ItemStack is 1 here, so the count and the preview each grow by one unit.
                        this._selectEnergyChargeItemCount += itemInfo.ItemStack;
                        this._previewEnergyValue += itemInfo.FeedValue;

                        refreshTab = true;
                    }
                    else
                    {
                        // The popup's maximum is the smaller of the owned total and the number
                        // allowed above. For example, owning 8 when 3 are allowed gives 3.
                        int modifiedMaxAmount = System.Math.Min(itemInfo.ItemStack, maxEnableFeedItemCount);
                        // The amount popup is opened for items with a total stack above one.
                        WinAmountSelector winAmountSelector = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                        winAmountSelector.Open();
                        winAmountSelector.SetTitle(
                            StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_SKILL_FEED_ITEM_AMOUNT_POPUP_TITLE)
                            , string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_SKILL_FEED_ITEM_AMOUNT_POPUP_MAIN_DESC_FORMAT), SharedConstants.FAIRY_FEED_ITEM_MAX_COUNT)
                            , string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_SKILL_FEED_ITEM_AMOUNT_POPUP_SUB_DESC_FORMAT), modifiedMaxAmount)
                            , StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_FAIRY_SKILL_FEED_ITEM_AMOUNT_POPUP_AMOUNT_TITLE));
                        // The popup cannot go above the smaller of the owned amount and the
                        // allowed amount.
                        winAmountSelector.SetMaxValue(modifiedMaxAmount);
                        if (itemInfo.IsPParamBase == true)
                        {
                            winAmountSelector.SetItemInfo(itemInfo.Data, itemInfo.ItemStack);
                        }
                        else
                        {
                            winAmountSelector.SetItemInfo(itemInfo.Data, itemInfo.ItemStack);
                        }
                        // This callback runs later, when the popup is confirmed, so refreshTab
                        // stays false on this path. The callback refreshes the tab badges, the bar
                        // and the button itself.
                        winAmountSelector.SetCallbackTouchOK((int amount) =>
                        {
                            if (itemInfo.IsPParamBase == true)
                            {
                                selectedEnergyChargeItemByPParamID.Add(itemInfo.PParamID, amount);
                            }
                            else
                            {
                                selectedEnergyChargeItemByItemIDX.Add(itemInfo.Idx, amount);
                            }

                            slot.SetChecked(true);
                            if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                            {
                                // For example, owning 8 and choosing 3 shows 5 remaining of 8.
                                slot.SetRemainCount(itemInfo.ItemStack - amount, itemInfo.ItemStack, "FFD908FF");
                            }
                            this._selectEnergyChargeItemCount += amount;
                            // The preview grows by the chosen amount times FeedValue. For example,
                            // 3 × 25 adds 75.
                            this._previewEnergyValue += amount * itemInfo.FeedValue;

                            _UpdateEnergyChargeItemTab();
                            _UpdateEnergyChargeBar();
                            _UpdateEnergyChargeButton();
                        });
                    }
                }

                // Badges, bars and the button are redrawn after an immediate add or a removal.
                if (refreshTab == true)
                {
                    _UpdateEnergyChargeItemTab();
                    _UpdateEnergyChargeBar();
                    _UpdateEnergyChargeButton();
                }
            }

            /// <summary>
            /// Draws one grid slot from its cell data and the matching EnergyChargeItemInfo,
            /// including the dim, lock and equip marks and the checked state with its remaining
            /// count.
            /// </summary>
            private void _energyChargeItemSlotUpdate(ItemSlot slot, IReuseCellData cellData)
            {
                // The cast gives null for any other cell type, and that case is handled below.
                FairyEnergyChargeItemCellData itemCellData = cellData as FairyEnergyChargeItemCellData;

                slot.RefItemCellData = itemCellData;
                // The slot is cleared first, because grid slots are reused and would otherwise
                // keep the previous item's state.
                slot.EmptySlot();

                if (slot.RefItemCellData == null)
                {
                    return;
                }

                if (slot.RefItemCellData.isEmpty == true)
                {
                    // An empty cell is drawn with its badge hidden and no equip mark.
                    slot.SetBadge(BadgeState.Hide);
                    slot.SetNowEquip(false);
                    slot.Refresh();
                    return;
                }

                // The cell's Index points into _energyChargeItemInfo because the lists were built
                // in the same order.
                EnergyChargeItemInfo itemInfo = this._energyChargeItemInfo[slot.RefItemCellData.Index];

                bool isLock = itemInfo.ItemInfo.IsLock;
                slot.SetLock(isLock);

                if (itemInfo.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                {
                    // Equipment shows its enchant level and whether enchant is at max, both read
                    // from the first item.
                    slot.SetInfo(itemInfo.Idx, itemInfo.ItemInfo.SubGrade, itemInfo.Data, itemInfo.ItemStack, itemInfo.EnchantLV, 0, ItemHelper.IsEnchantMax(itemInfo.items[0]));
                    slot.SetNowEquip(itemInfo.IsEquipped);

                    bool DisabelJewel = false;
                    // The item is looked up again by Idx for the jewel check, and a null result
                    // counts as having no jewel.
                    Item itemData = Account.Instance.ItemContainer.GetItemByIdx(itemInfo.Idx);
                    if (itemData != null)
                    {
                        if (Logic.Jewellery.IsJewelContain(itemData) == true)
                        {
                            DisabelJewel = true;
                        }
                    }

                    // Equipment is dimmed when it is equipped, worth no energy, locked, or holding
                    // a jewel. The same cases are refused on click.
                    slot.SetDimmed(itemInfo.IsEquipped || itemInfo.FeedValue <= 0 || isLock || DisabelJewel);
                    // Socket state is taken from the first item.
                    slot.SetSockets(itemInfo.ItemInfo);
                }
                else
                {
                    // Non-equipment shows its total stack, with no enchant level.
                    slot.SetInfo(itemInfo.Idx, itemInfo.ItemInfo.SubGrade, itemInfo.Data, itemInfo.ItemStack, 0, 0, false);
                    slot.SetNowEquip(this._quickSlotItemIDX.Exists(x => x == itemInfo.PParamID));
                    // Non-equipment is dimmed when it is in a quick slot or worth no energy.
                    slot.SetDimmed(this._quickSlotItemIDX.Exists(x => x == itemInfo.PParamID) || itemInfo.FeedValue > 0 == false);
                }

                //change item count str
                Dictionary<long, int> selectedEnergyChargeItems_ItemIDX = this._selectedEnergyChargeItems_ByItemIDX[this._currentEnergyChargeTab];
                // The selected state is read only from the current tab's maps.
                Dictionary<int, int> selectedEnergyChargeItems_PParamID = this._selectedEnergyChargeItems_ByPParamID[this._currentEnergyChargeTab];

                // The remaining count is the owned total minus the selected amount. For example,
                // owning 5 with 2 selected shows 3 of 5.
                if (selectedEnergyChargeItems_ItemIDX.ContainsKey(itemInfo.Idx) == true)
                {
                    slot.SetChecked(true);

                    if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                    {
                        slot.SetRemainCount(itemInfo.ItemStack - selectedEnergyChargeItems_ItemIDX[itemInfo.Idx], itemInfo.ItemStack, "FFD908FF");
                    }
                }
                else if (selectedEnergyChargeItems_PParamID.ContainsKey(itemInfo.PParamID) == true)
                {
                    slot.SetChecked(true);

                    if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                    {
                        slot.SetRemainCount(itemInfo.ItemStack - selectedEnergyChargeItems_PParamID[itemInfo.PParamID], itemInfo.ItemStack, "FFD908FF");
                    }
                }
                else
                {
                    slot.SetChecked(false);

                    if (itemInfo.MainCategory != PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
                    {
                        // Unselected entries show the full owned stack in white.
                        slot.SetCountLabel(itemInfo.ItemStack, "FFFFFFFF", false);
                    }
                }
            }

            /// <summary>
            /// Applies a new sort choice to the current tab and rebuilds its list. The sort box
            /// itself is not reloaded.
            /// </summary>
            private void _changeEnergyChargeItemSortType(ItemSortType type, int order)
            {
                // The order is changed on the object taken from the map. Nothing stores it back.
                SortType current = this._currentEnergyChargeItemSortType[this._currentEnergyChargeTab];

                // Choosing the current sort again does not rebuild the list.
                if (current.Type == type && current.Order == order)
                {
                    return;
                }

                current.Type = type;
                current.Order = order;

                // A rebuild resets every cell's Index, and the selections are kept because they
                // are keyed by Idx or PParamID.
                this._CreateEnergyChargeItemList();
            }

            /// <summary>
            /// Applies a new list filter and rebuilds the grid. Choosing the same filter again does
            /// nothing.
            /// </summary>
            private void _changeFairyListFilter(CostumeContainer.ListFilterType filterType)
            {
                // The two enums are compared by their integer values.
                if ((int)_currentFilterMode == (int)filterType)
                {
                    return;
                }

                // The filter type is converted by its integer value, so ListFilterType and
                // FairyListFilterMode must keep the same numeric order: ALL = 0, Obtain = 1,
                // NotObtain = 2. The current selection is kept.
                this._currentFilterMode = (FairyListFilterMode)filterType;
                this._CollectViewFairyList(false);
                this._CreateFairySlotCellDatas();
            }
            #endregion

            /// <summary>
            /// Called before an enchant or evolution request, so that the result popup can show the
            /// fairy before and after.
            /// </summary>
            public void SetReserveFairyInfo(FairyInfo fairyInfo)
            {
                // A copy is stored, so later changes to the live FairyInfo do not alter the values
                // before the upgrade.
                _reserveFairyInfo = new FairyInfo(fairyInfo);
            }

            /// <summary>
            /// Creates the three window effects, hidden at first. The charge effect and enchant
            /// effect use the main anchor, and the background energy effect uses its own anchor and
            /// render target.
            /// </summary>
            private void _CreateFX()
            {
                // The enchant effect is placed at the enchant button's position and starts hidden.
                _FXEnalbeEnchant = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Antiquity_Lobby", _effectAnchor.transform, _effectRenderQTarget, 0, -1);
                _FXEnalbeEnchant.transform.position = _enableEnchantButtonObject.transform.position;
                _FXEnalbeEnchant.SetActive(false);

                // The charge effect is shown by UpdateFeedFairy and hidden by _StopEnergyChargeFX.
                _energyChargeFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guardian_Fairy_Charge", _effectAnchor.transform, _effectRenderQTarget, 0, 1);
                _energyChargeFX.SetActive(false);

                // The background effect is turned on by _UpdateSeletedFairyMaxEnergyEffect when an
                // obtained fairy has energy above zero.
                _energyEffectFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Guardian_Fairy_BG", _energyEffectAnchor.gameObject.transform, _energyEffectRenderQTarget, 0, -1);
                _energyEffectFX.SetActive(false);
            }

            /// <summary>
            /// Destroys each effect that exists and sets its field to null, so the null checks
            /// elsewhere see it as gone.
            /// </summary>
            private void _RemoveFX()
            {
                if (_FXEnalbeEnchant != null)
                {
                    DestroyImmediate(_FXEnalbeEnchant);
                    _FXEnalbeEnchant = null;
                }

                if (_obtainFX != null)
                {
                    DestroyImmediate(_obtainFX);
                    _obtainFX = null;
                }

                if (_energyChargeFX != null)
                {
                    DestroyImmediate(_energyChargeFX);
                    _energyChargeFX = null;
                }

                if (_energyEffectFX != null)
                {
                    DestroyImmediate(_energyEffectFX);
                    _energyEffectFX = null;
                }
            }

            /// <summary>
            /// Hides the charge effect once it has played. The effect object is kept for reuse.
            /// </summary>
            private IEnumerator _StopEnergyChargeFX()
            {
                // The wait is based on the effect's own duration. UpdateFeedFairy stops this timer
                // before restarting the effect.
                yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_energyChargeFX));

                // The object is only deactivated, so the next feed can show it again.
                _energyChargeFX.SetActive(false);
            }

            /// <summary>
            /// Per-frame update, which runs because the constructor registered UpdateType.Update.
            /// </summary>
            public override void update(float elapsed_time)
            {
                // This is re-checked every frame so the buttons re-enable on their own when the
                // cooldown ends, with no other refresh.
                DateTime curr = DateTime.Now;
                bool isToggleWait = Logic.Fairy.activeToggleEquipTime > curr;
                _equipFairyButtonHandler.IsDisableColor = isToggleWait;
                _equipFairyButtonHandler.IsEnabled = !isToggleWait;
                _unEquipFairyButtonHandler.IsDisableColor = isToggleWait;
                _unEquipFairyButtonHandler.IsEnabled = !isToggleWait;
            }

            #region Values
            /// <summary>
            /// Cell data for one fairy in the reuse grid. Index is the position in the filtered
            /// list.
            /// </summary>
            [Serializable] // SerializeField로 편집 가능하도록 하기 위한 어트리뷰트를 부여
            public class FairySlotCellData : IReuseCellData
            {
                /// <summary>
                /// The FairyInfo shown by the cell. Selection is found by comparing this reference.
                /// </summary>
                public FairyInfo fairyInfo;
                /// <summary>
                /// _CreateFairySlotCellDatas sets this to false and isUpdateBadge to true for each
                /// cell.
                /// </summary>
                public bool isClickLock;
                public bool isUpdateBadge;
                public bool isSelected;
                private int _index;
                /// <summary>
                /// Position in the filtered view list, set when the cells are built.
                /// </summary>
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
                /// <summary>
                /// Same value as isSelected, exposed through the interface property.
                /// </summary>
                public bool Selected
                {
                    get
                    {
                        return this.isSelected;
                    }
                    set
                    {
                        this.isSelected = value;
                    }
                }
            }

            /// <summary>
            /// One stat row's widgets. The click handler goes on the parent of shoToolTipButton,
            /// and statToolTip is the popup it opens for a locked stat.
            /// </summary>
            [Serializable]
            class StatUIInfo
            {
                public UILabel title;
                public UILabel value;
                public UISprite compare;
                public GameObject lockObject;
                public GameObject shoToolTipButton;
                public StatToolTip statToolTip;
            }

            /// <summary>
            /// Widgets of one charge tab: the button, the badge label with the selected count, and
            /// the selected marker.
            /// </summary>
            [Serializable]
            class EnergyChargeTabUIInfo
            {
                public GameObject tabButtonObject;
                public UILabel selecteCount;
                public GameObject tabSelectObject;
            }

            /// <summary>
            /// The numeric values must match CostumeContainer.ListFilterType; see
            /// _changeFairyListFilter.
            /// </summary>
            private enum FairyListFilterMode
            {
                ALL,
                Obtain,
                NotObtain
            }

            /// <summary>
            /// One entry in the energy-charge grid. It holds a single Item, or all Items of one
            /// stackable data ID. Every getter reads items[0], so the list must not be empty.
            /// </summary>
            public class EnergyChargeItemInfo
            {
                /// <summary>
                /// Items of one grid entry. Stackable categories may hold several Items of the same
                /// data ID, and other categories hold exactly one.
                /// </summary>
                public List<Item> items = new List<Item>();

                /// <summary>
                /// These categories are selected by PParamID, and all others by item Idx.
                /// </summary>
                public bool IsPParamBase
                {
                    get
                    {
                        switch (this.MainCategory)
                        {
                            case PParam3.PParamData_One.ItemMainCategory.IC_Main_Material:
                            case PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume:
                            case PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem:
                                return true;

                            default:
                                return false;
                        }
                    }
                }

                /// <summary>
                /// The first item's Idx. It is the key for entries that are not PParam-based, and
                /// it is the cell's refItemIdx.
                /// </summary>
                public long Idx
                {
                    get
                    {
                        return this.items[0].Idx;
                    }
                }

                /// <summary>
                /// The data ID of the first item. It keys stackable groups and is matched against
                /// the quick-slot list.
                /// </summary>
                public int PParamID
                {
                    get
                    {
                        return this.items[0].Data.ID;
                    }
                }

                public Item ItemInfo
                {
                    get
                    {
                        return this.items[0];
                    }
                }

                public PParam3.PParamData_One.Data_Item Data
                {
                    get
                    {
                        return this.items[0].Data;
                    }
                }

                public int EnchantLV
                {
                    get
                    {
                        return this.items[0].EnchantLV;
                    }
                }

                /// <summary>
                /// The first item's equip state. The click handler uses it only for equipment.
                /// </summary>
                public bool IsEquipped
                {
                    get
                    {
                        return this.items[0].IsEquipped();
                    }
                }

                /// <summary>
                /// Energy one unit of this item gives, taken from the item data. Values of zero or
                /// less are refused.
                /// </summary>
                public int FeedValue
                {
                    get
                    {
                        return this.items[0].Data.FeedValue;
                    }
                }

                public int ItemStack
                {
                    get
                    {
                        // This is the total over every Item in the group, not only the first one.
                        int totalStack = 0;

                        this.items.ForEach(i =>
                        {
                            totalStack += i.ItemStack;
                        });

                        return totalStack;
                    }
                }

                /// <summary>
                /// Category of the first item. It decides IsPParamBase, the grouping and how the
                /// slot is drawn.
                /// </summary>
                public PParam3.PParamData_One.ItemMainCategory MainCategory
                {
                    get
                    {
                        return this.items[0].MainCategory;
                    }
                }
            }
            #endregion
        }
    }
}
