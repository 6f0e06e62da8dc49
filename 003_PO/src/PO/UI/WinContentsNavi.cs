/*
 * Shows content-navigation groups as tabs, and the selected group's blocks as a grid of seven-cell
 * rows. A detail panel and a receive button serve the selected block. WinContentsNavi builds both
 * grids from Account.Instance.ContentsNaviContainer and feeds ContentsNaviTabCellData and
 * ContentsNaviBlockCellData into reusable grids, whose ContentsNaviTab and ContentsNaviBlock cells
 * render them. The window and its block cells share ContentsNaviBlockMap, which maps each block's
 * pparam.Index to the cell now showing it, or to null once that cell is rebound; selection, panel
 * refresh and completion effects all find cells there. Touches flow from cells back to the window
 * through SelectedTab and SeletectedBlock, and received rewards flow back out through
 * UpdateReceiveContentNavigation, which plays each block's completion effect in turn.
 */
using PO;
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace PO.UI
{
    /// <summary>
    /// A reusable grid cell for one navigation block. It draws arrows, title, frame, reward slot or
    /// contents icon and effects from its cell data, and it keeps its own entry in the window's
    /// ContentsNaviBlockMap current as it is rebound.
    /// </summary>
    public class ContentsNaviBlock : UIReuseScrollViewCell
    {
        [SerializeField]
        private GameObject _leftArrow, _rightArrow, _bottomArrow;
        [SerializeField]
        private UILabel _title;
        [SerializeField]
        private GameObject _frame_00, _frame_01;
        [SerializeField]
        private GameObject _select;
        [SerializeField]
        private GameObject _complete;
        [SerializeField]
        private GameObject _info;
        [SerializeField]
        private GameObject _fxAnchor;
        [SerializeField]
        private UISprite _back;
        [SerializeField]
        private UIPrefabInstantiater _rewardItemSlotPrefabInstantiater;
        [SerializeField]
        private GameObject _contentsObject;
        [SerializeField]
        private UISprite _contentsIcon;
        [SerializeField]
        private UIWidget _fxRenderQueueTarget;

        /// <summary>
        /// Valid only after UpdateData has assigned cell data, since it reads through
        /// _currentCellData.
        /// </summary>
        public ContentsNaviBlockInfo ContentsNaviBlockInfo { get { return _currentCellData.contentsNaviBlockInfo; } }
        /// <summary>
        /// True while a completion sequence started by Completed is pending; IsEnableSelectBlock
        /// reads it across all live cells to block selection, and UpdateData resets it when the
        /// cell is rebound.
        /// </summary>
        public bool IsCompleteDirecting { get; private set; }

        private WinContentsNavi.ContentsNaviBlockCellData _currentCellData;
        private ButtonHandler _buttonHandler;

        /// <summary>
        /// Effect instances owned by this cell; each is destroyed before being replaced, and again
        /// when the cell is disabled or destroyed.
        /// </summary>
        private GameObject _fx_rewardable_00 = null;
        private GameObject _fx_rewardable_01 = null;
        private GameObject _fx_rewardable_02 = null;
        private GameObject _fx_complete = null;


        private void Awake()
        {
            // Touches anywhere on the cell go to _OnTouch.
            _buttonHandler = ButtonHandler.Click(gameObject, _OnTouch);
            _buttonHandler.UseOffset = false;
        }

        /// <summary>
        /// Stops this component's coroutines and destroys any effect objects the cell owns, so they
        /// do not stay under the anchor while the cell is inactive.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            StopAllCoroutines();

            if (_fx_complete != null)
            {
                GameObject.Destroy(_fx_complete);
            }
            if (_fx_rewardable_00 != null)
            {
                GameObject.Destroy(_fx_rewardable_00);
            }
            if (_fx_rewardable_01 != null)
            {
                GameObject.Destroy(_fx_rewardable_01);
            }
            if (_fx_rewardable_02 != null)
            {
                GameObject.Destroy(_fx_rewardable_02);
            }
        }

        /// <summary>
        /// Repeats the OnDisable cleanup when the cell is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            StopAllCoroutines();

            if (_fx_complete != null)
            {
                GameObject.Destroy(_fx_complete);
            }
            if (_fx_rewardable_00 != null)
            {
                GameObject.Destroy(_fx_rewardable_00);
            }
            if (_fx_rewardable_01 != null)
            {
                GameObject.Destroy(_fx_rewardable_01);
            }
            if (_fx_rewardable_02 != null)
            {
                GameObject.Destroy(_fx_rewardable_02);
            }
        }

        /// <summary>
        /// Rebinds the cell in a fixed order: cancel pending completion state, release the map
        /// entry for the old block, register under the new block's Index, then redraw. A padding
        /// cell with null info hides _info and stays out of the map.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            IsCompleteDirecting = false;

            StopAllCoroutines();

            if (_fx_complete != null)
            {
                GameObject.Destroy(_fx_complete);
            }

            // The old entry is set to null rather than removed, so window lookups still find the
            // key but see no live cell; every window caller checks for null.
            if (_currentCellData != null &&
                    _currentCellData.contentsNaviBlockInfo != null)
            {
                if (_currentCellData.currentWindUI.ContentsNaviBlockMap.ContainsKey(_currentCellData.contentsNaviBlockInfo.pparam.Index))
                {
                    _currentCellData.currentWindUI.ContentsNaviBlockMap[_currentCellData.contentsNaviBlockInfo.pparam.Index] = null;
                }
            }

            _currentCellData = (WinContentsNavi.ContentsNaviBlockCellData)CellData;

            // Padding cells, added to fill a seven-cell row, carry null info; they show nothing
            // and skip all later steps.
            if (_currentCellData.contentsNaviBlockInfo == null)
            {
                _info.SetActive(false);
                return;
            }

            _info.SetActive(true);

            // Overwrites a stale entry when the key already exists, because Add would throw on a
            // duplicate key.
            if (_currentCellData.currentWindUI.ContentsNaviBlockMap.ContainsKey(_currentCellData.contentsNaviBlockInfo.pparam.Index))
            {
                _currentCellData.currentWindUI.ContentsNaviBlockMap[_currentCellData.contentsNaviBlockInfo.pparam.Index] = this;
            }
            else
            {
                _currentCellData.currentWindUI.ContentsNaviBlockMap.Add(_currentCellData.contentsNaviBlockInfo.pparam.Index, this);
            }

            // This lookup can return null; the title line below handles that case.
            var paramContentsControll = PParam.Instance.GetData_ContentsControll(_currentCellData.contentsNaviBlockInfo.pparam.ContentsBlockID);

            // 완료 블록
            bool isCompletedBlock = _currentCellData.contentsNaviBlockInfo.pparam.ContentsBlockID == 0;

            // Arrow example: in a right-running row the first six blocks show the right arrow and
            // the seventh (isEnd) shows the bottom arrow. A left-running row shows the left arrow
            // in the same places. A block with ContentsBlockID 0 shows no arrow.
            _leftArrow.SetActive(!isCompletedBlock && !_currentCellData.isRight && !_currentCellData.isEnd);
            _rightArrow.SetActive(!isCompletedBlock && _currentCellData.isRight && !_currentCellData.isEnd);
            _bottomArrow.SetActive(!isCompletedBlock && _currentCellData.isEnd);

            // A block with ContentsBlockID 0 is the group's completed block. It shows the reward
            // item slot instead of a contents icon, and the slot's own button is disabled.
            if (isCompletedBlock)
            {
                _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CONTENTSVIEW_COMPLETE);

                _rewardItemSlotPrefabInstantiater.gameObject.SetActive(true);
                _contentsObject.SetActive(false);

                CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_currentCellData.contentsNaviBlockInfo.pparam.RewardType, _currentCellData.contentsNaviBlockInfo.pparam.RewardParam);

                ItemSlot slot = _rewardItemSlotPrefabInstantiater.instance.GetComponent<ItemSlot>();
                PO.Logic.Items.SetReward(
                    slot,
                    (PParam3.PParamData_One.CostType)_currentCellData.contentsNaviBlockInfo.pparam.RewardType,
                    _currentCellData.contentsNaviBlockInfo.pparam.RewardParam,
                    _currentCellData.contentsNaviBlockInfo.pparam.RewardAmount, false);
                slot.GetButtonHandler().IsEnabled = false;
            }
            else
            {
                // Falls back to an empty title when no ContentsControll data exists for the block.
                _title.text = paramContentsControll == null ? string.Empty : StringTable.GetString((int)PParam._Table_ID.ContentsControll, 0, paramContentsControll.ID);

                _rewardItemSlotPrefabInstantiater.gameObject.SetActive(false);
                _contentsObject.SetActive(true);
                _contentsIcon.spriteName = paramContentsControll.Icon;
            }

            // FrameType 1 and 2 each pick one frame; any other value shows neither.
            _frame_00.SetActive(_currentCellData.contentsNaviBlockInfo.pparam.FrameType == 1);
            _frame_01.SetActive(_currentCellData.contentsNaviBlockInfo.pparam.FrameType == 2);

            // These calls read _currentCellData, so they must come after it is assigned above.
            UpdateSelect();
            UpdateRewardableFX();
            UpdateComplete();
        }

        /// <summary>
        /// Ignored while any live block is playing its completion effect. Otherwise the window
        /// selects by the block's pparam.Index.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandler)
        {
            if (!_currentCellData.currentWindUI.IsEnableSelectBlock())
            {
                return;
            }

            _currentCellData.currentWindUI.SeletectedBlock(_currentCellData.contentsNaviBlockInfo.pparam.Index);
        }

        public void UpdateSelect()
        {
            // Called from UpdateData, and by the window's SeletectedBlock on both the old and new
            // cells, so the highlight follows SelectedContentsNaviBlockIndex.
            _select.SetActive(_currentCellData.currentWindUI.SelectedContentsNaviBlockIndex == _currentCellData.contentsNaviBlockInfo.pparam.Index);
        }

        public void UpdateComplete()
        {
            _complete.SetActive(_currentCellData.contentsNaviBlockInfo.isCompleted);
        }

        /// <summary>
        /// Destroys the previous rewardable effects, then respawns them under _fxAnchor if the
        /// block is rewardable. Effect 00 always uses _fxRenderQueueTarget. Effect 01 is added only
        /// for the completed block and is tied to the reward slot frame. Effect 02 is tied to the
        /// slot frame for the completed block and to the contents icon otherwise.
        /// </summary>
        public void UpdateRewardableFX()
        {
            if (_fx_rewardable_00 != null)
            {
                GameObject.Destroy(_fx_rewardable_00);
            }
            if (_fx_rewardable_01 != null)
            {
                GameObject.Destroy(_fx_rewardable_01);
            }
            if (_fx_rewardable_02 != null)
            {
                GameObject.Destroy(_fx_rewardable_02);
            }

            if (_currentCellData.contentsNaviBlockInfo.IsRewardable())
            {
                ItemSlot slot = _rewardItemSlotPrefabInstantiater.instance.GetComponent<ItemSlot>();

                bool isCompletedBlock = _currentCellData.contentsNaviBlockInfo.pparam.ContentsBlockID == 0;

                _fx_rewardable_00 = FXUIHelper.GetFxUI(Config.ContentsNaviBlockRewardFX_00, _fxAnchor.transform, _fxRenderQueueTarget, 0);

                if (isCompletedBlock)
                {
                    _fx_rewardable_01 = FXUIHelper.GetFxUI(Config.ContentsNaviBlockRewardFX_01, _fxAnchor.transform, slot.GetFrameSprite(), 0);
                }

                _fx_rewardable_02 = FXUIHelper.GetFxUI(Config.ContentsNaviBlockRewardFX_02, _fxAnchor.transform, isCompletedBlock == true ? slot.GetFrameSprite() : _contentsIcon, 0);
            }
        }

        /// <summary>
        /// Plays the completion sequence: wait sec, spawn the completion effect, wait for its
        /// duration, then refresh the rewardable effects, the complete mark and the window's detail
        /// panel. The timers run on the shared CoroutineDelegate rather than on this component, so
        /// StopAllCoroutines here does not cancel them; each callback rechecks that the object is
        /// active and the cell still has block data.
        /// </summary>
        public void Completed(GameObject contentsNaviBlock, float sec)
        {
            // An inactive cell plays nothing and leaves IsCompleteDirecting unchanged.
            if (!contentsNaviBlock.activeSelf)
            {
                return;
            }

            IsCompleteDirecting = true;

            if (_fx_complete != null)
            {
                GameObject.Destroy(_fx_complete);
            }

            // Example: UpdateReceiveContentNavigation passes sec as the interval times i, so the
            // second live cell starts one interval after the first.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(sec, () =>
            {
                if (contentsNaviBlock.activeSelf && _currentCellData != null && _currentCellData.contentsNaviBlockInfo != null)
                {
                    _fx_complete = FXUIHelper.GetFxUI(Config.ContentsNaviBlockCompleteFX, _fxAnchor.transform, _fxRenderQueueTarget, 0, 1);
                    // The second wait lasts as long as the spawned effect, so the mark and panel
                    // update after the effect finishes.
                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fx_complete), () =>
                    {
                        if (contentsNaviBlock.activeSelf)
                        {
                            if (_currentCellData != null && _currentCellData.contentsNaviBlockInfo != null)
                            {
                                UpdateRewardableFX();
                                UpdateComplete();
                                // The window updates its panel mark only if this block is still
                                // the selected one.
                                _currentCellData.currentWindUI.UpdateRewardSelectBlock(_currentCellData.contentsNaviBlockInfo.pparam.Index);
                            }

                            // Cleared only if the object is still active at the end of the
                            // sequence; otherwise UpdateData clears it on the next rebind.
                            IsCompleteDirecting = false;
                        }
                    });
                }
            });
        }
    }

    /// <summary>
    /// A tab cell for one navigation group. Its Index is the tab's position in the sorted group
    /// list, and tabIndex is the group key used for its title, open condition and badge.
    /// </summary>
    public class ContentsNaviTab : UIReuseScrollViewCell
    {
        [SerializeField]
        private GameObject _selectedObject;

        [SerializeField]
        private UILabel _title;

        [SerializeField]
        private BadgeItem _badge;

        /// <summary>
        /// Returns -1 until data is bound.
        /// </summary>
        public override int Index { get { if (_currentCellData == null) { return -1; } return _currentCellData.Index; } }

        private PParam3.PParamData_One.Data_OpenCondition _currentDataOpenCondition;
        private WinContentsNavi.ContentsNaviTabCellData _currentCellData;
        private WinContentsNavi _currentWindUI;

        public ContentsNaviTab()
            : base(UpdateType.None)
        {
        }

        private void Awake()
        {
            var buttonHandler = ButtonHandler.Click(gameObject, _OnTouch);
            buttonHandler.UseOffset = false;
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // The window is found on the first bind through WorldMainUI and cached for later
            // touches.
            if (_currentWindUI == null)
            {
                _currentWindUI = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinContentsNavi>(WinID.ContentsNavi);
            }

            _currentCellData = (WinContentsNavi.ContentsNaviTabCellData)CellData;

            _currentDataOpenCondition = PParam.Instance.GetData_OpenCondition(_currentCellData.tabIndex);

            // The title comes from the OpenCondition string table, keyed by the group key.
            _title.text = StringTable.GetString((int)PParam._Table_ID.OpenCondition, 0, _currentCellData.tabIndex);

            _UpdateSelectedUI();
            _UpdateBadge();
        }

        private void _UpdateSelectedUI()
        {
            _selectedObject.SetActive(_currentCellData.isSelected);
        }

        private void _UpdateBadge()
        {
            var contentsNaviGroup = Account.Instance.ContentsNaviContainer.ContentsNaviGroups[_currentCellData.tabIndex];
            // Shows the New badge while the group reports a reward to collect. The window's
            // RefreshBadge reruns this for every tab.
            _badge.SetBadge(contentsNaviGroup.IsRewardable() ? BadgeState.New : BadgeState.Hide);
        }

        /// <summary>
        /// A tab that is already selected ignores touches, and if the window refuses the switch the
        /// highlight stays as it was. The window clears the previous tab's flag itself, so this
        /// cell sets only its own.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandler)
        {
            if (_currentCellData.isSelected)
            {
                return;
            }

            if (!_currentWindUI.SelectedTab(_currentCellData.Index))
            {
                return;
            }

            _currentCellData.isSelected = true;
            _UpdateSelectedUI();
        }
    }

    /// <summary>
    /// The navigation window. It owns the selected tab position and the selected block Index,
    /// rebuilds the block grid on each tab change, and drives the detail panel and the receive
    /// button.
    /// </summary>
    public class WinContentsNavi : WindowBase
    {
        [SerializeField]
        private UIReuseGrid _reuseGridTabList;

        [SerializeField]
        private UIReuseGrid _reuseGridBlockColumnList;

        [SerializeField]
        private UILabel _selectBlockTitle;

        [SerializeField]
        private UILabel _selectBlockDesc;

        [SerializeField]
        private UILabel _selectBlockOpenCondition;

        [SerializeField]
        private UILabel _selectBlockRecommadDesc;

        [SerializeField]
        private UILabel _selectBlockRewardItemName;

        [SerializeField]
        private UIPrefabInstantiater _selectBlockRewardItemSlotPrefabInstantiater;

        [SerializeField]
        private GameObject _selectBlockRewardItemComplete;

        [SerializeField]
        private GameObject _btnReceive;

        [SerializeField]
        private GameObject _btnToolTipButton;

        [SerializeField]
        private GameObject _btnToolTipBackground;

        [SerializeField]
        private GameObject _toolTip;

        /// <summary>
        /// A block's pparam.Index, not a grid position; it is 0 until something is selected.
        /// </summary>
        public int SelectedContentsNaviBlockIndex { get; private set; }
        /// <summary>
        /// Replaced with an empty map by _createContentsNaviBlocks and filled by
        /// ContentsNaviBlock.UpdateData as cells bind. A value becomes null when its cell is
        /// rebound to another block.
        /// </summary>
        public Dictionary<int, ContentsNaviBlock> ContentsNaviBlockMap { get; set; }

        /// <summary>
        /// A position in _sortedContentsNaviGroupIndices, not a group key.
        /// </summary>
        private int _selectedTabIndex;
        /// <summary>
        /// Group keys in ascending order; tab i shows group _sortedContentsNaviGroupIndices[i].
        /// </summary>
        private List<int> _sortedContentsNaviGroupIndices;
        /// <summary>
        /// The cell that was live when its block was last selected; _UpdateButtonState reads it.
        /// </summary>
        private ContentsNaviBlock _selectedContentsNaviBlock;
        private ButtonHandler _buttonHandler;

        /// <summary>
        /// Blocks per grid row; short rows are padded with empty cells up to this count.
        /// </summary>
        private const int MAX_COLUMN_BLOCKCOUNT = 7;

        public WinContentsNavi()
            : base(WinID.ContentsNavi, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The handler is kept so _UpdateButtonState can enable or disable the receive button.
            _buttonHandler = ButtonHandler.Click(_btnReceive, _OnTouch);
            ButtonHandler.Click(_btnToolTipButton, delegate { _toolTip.SetActive(true); });
            ButtonHandler.Click(_btnToolTipBackground, delegate { _toolTip.SetActive(false); });
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            // Every open rebuilds both grids and returns to the first tab.
            _Init();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
        }

        /// <summary>
        /// Order matters here. _createTabs fills _sortedContentsNaviGroupIndices, which
        /// _createContentsNaviBlocks reads, and the new ContentsNaviBlockMap must exist before
        /// selection looks cells up.
        /// </summary>
        private void _Init()
        {
            _selectedTabIndex = 0;
            _createTabs();
            _createContentsNaviBlocks();

            _initSelectContentsNaviBlock();
            _updateSelectBlock();

            _toolTip.SetActive(false);
        }

        /// <summary>
        /// Selects the first incomplete block in the current group, or the last block if all are
        /// complete. Example: completion flags T,T,F,F give i = 2, while T,T,T,T stop at i = 3
        /// because the loop bound is Count - 1. The group must hold at least one block.
        /// </summary>
        private void _initSelectContentsNaviBlock()
        {
            var containerIndex = _sortedContentsNaviGroupIndices[_selectedTabIndex];
            var contentsNaviGroup = Account.Instance.ContentsNaviContainer.ContentsNaviGroups[containerIndex];

            int i = 0;
            for (; i < contentsNaviGroup.contentsNaviBlocks.Count - 1; i++)
            {
                if (!contentsNaviGroup.contentsNaviBlocks[i].isCompleted)
                {
                    break;
                }
            }

            // SeletectedBlock returns early if this Index is already selected.
            SeletectedBlock(contentsNaviGroup.contentsNaviBlocks[i].pparam.Index);
        }

        // 탭
        private void _createTabs()
        {
            _sortedContentsNaviGroupIndices = new List<int>(Account.Instance.ContentsNaviContainer.ContentsNaviGroups.Keys);
            // Sorting gives the tabs an ascending order that does not depend on dictionary
            // enumeration order.
            _sortedContentsNaviGroupIndices.Sort((a, b) => a.CompareTo(b));

            _reuseGridTabList.RemoveCellAll();
            _reuseGridTabList.InitData(null);
            _reuseGridTabList.ClearItem();
            // Each cell stores both its position and its group key; only position 0 starts
            // selected, since _Init sets _selectedTabIndex to 0 first.
            for (int i = 0; i < _sortedContentsNaviGroupIndices.Count; i++)
            {
                var cellData = new ContentsNaviTabCellData();
                cellData.Index = i;
                cellData.tabIndex = _sortedContentsNaviGroupIndices[i];
                cellData.isSelected = i == _selectedTabIndex;

                _reuseGridTabList.AddItem(cellData);
            }
            // Binding the cells runs each tab's UpdateData, which sets its title, highlight and
            // badge.
            _reuseGridTabList.UpdateAllCellData(true);
        }

        /// <summary>
        /// Returns false if the position is already selected, and the tab then leaves its state
        /// alone. Otherwise it clears the old tab's flag, rebuilds the block grid for the new
        /// group, and selects that group's first incomplete block.
        /// </summary>
        public bool SelectedTab(int selectedTabIndex)
        {
            if (_selectedTabIndex == selectedTabIndex)
            {
                return false;
            }

            if (_selectedTabIndex != -1)
            {
                ((ContentsNaviTabCellData)_reuseGridTabList.GetCellData(_selectedTabIndex)).isSelected = false;
                _reuseGridTabList.UpdateCellData(_selectedTabIndex);
            }

            _selectedTabIndex = selectedTabIndex;
            _createContentsNaviBlocks();

            _initSelectContentsNaviBlock();
            _updateSelectBlock();

            return true;
        }

        // 컨텐츠 블록(네비)
        private void _createContentsNaviBlocks()
        {
            // Builds the snake-shaped block grid. Blocks are collected into rows of seven, each
            // row becomes seven cell data padded with null info, and every second row is reversed
            // so the path runs right, then left. Example with 10 blocks: row one holds blocks 0 to
            // 6 in order, with block 6 as isEnd; row two holds four empty cells, then blocks 9, 8,
            // 7, with block 9 as isEnd. Cell Index runs from 0 to 13.
            ContentsNaviBlockMap = new Dictionary<int, ContentsNaviBlock>();

            var containerIndex = _sortedContentsNaviGroupIndices[_selectedTabIndex];
            var contentsNaviGroup = Account.Instance.ContentsNaviContainer.ContentsNaviGroups[containerIndex];

            int blockIndex = 0;
            bool isRight = true;
            List<ContentsNaviBlockInfo> blocks = new List<ContentsNaviBlockInfo>();

            _reuseGridBlockColumnList.RemoveCellAll();
            _reuseGridBlockColumnList.InitData(null);
            _reuseGridBlockColumnList.ClearItem(true);

            int cellDataIndex = 0;
            for (int i = 0; i < contentsNaviGroup.contentsNaviBlocks.Count; i++)
            {
                blocks.Add(contentsNaviGroup.contentsNaviBlocks[i]);

                ++blockIndex;

                // A row closes at seven blocks or at the group's last block.
                if (blockIndex == MAX_COLUMN_BLOCKCOUNT || i == contentsNaviGroup.contentsNaviBlocks.Count - 1)
                {
                    List<ContentsNaviBlockCellData> blockCellDatas = new List<ContentsNaviBlockCellData>();

                    for (int j = 0; j < MAX_COLUMN_BLOCKCOUNT; j++)
                    {
                        ContentsNaviBlockCellData cellData = new ContentsNaviBlockCellData();

                        cellData.currentWindUI = this;
                        cellData.isRight = isRight;
                        // True only for the last real block in this row, which then shows the
                        // bottom arrow instead of a side arrow.
                        cellData.isEnd = blocks.Count - 1 == j;

                        cellData.contentsNaviBlockInfo = blocks.Count <= j ? null : blocks[j];

                        blockCellDatas.Add(cellData);
                    }

                    if (isRight == false)
                    {
                        // Reversing before indices are assigned puts the padding cells first in a
                        // left-running row.
                        blockCellDatas.Reverse();
                    }

                    for (int j = 0; j < blockCellDatas.Count; j++)
                    {
                        blockCellDatas[j].Index = cellDataIndex++;
                        _reuseGridBlockColumnList.AddItem(blockCellDatas[j]);
                    }

                    blockIndex = 0;
                    isRight = !isRight;
                    blocks = new List<ContentsNaviBlockInfo>();
                }
            }

            // Binding the cells fills ContentsNaviBlockMap through each cell's UpdateData.
            _reuseGridBlockColumnList.UpdateAllCellData(false);
        }

        /// <summary>
        /// Returns false while any live cell has IsCompleteDirecting set; null entries are skipped.
        /// </summary>
        public bool IsEnableSelectBlock()
        {
            bool isEnableSelectBlock = true;

            foreach (KeyValuePair<int, ContentsNaviBlock> e in ContentsNaviBlockMap)
            {
                if (e.Value != null && e.Value.IsCompleteDirecting)
                {
                    isEnableSelectBlock = false;
                    break;
                }
            }

            return isEnableSelectBlock;
        }

        /// <summary>
        /// Does nothing for the current Index. Otherwise it refreshes the highlight on the old and
        /// new cells if they are live, and records the new cell for the receive button. If the new
        /// block has no live cell, _selectedContentsNaviBlock keeps the previous cell.
        /// </summary>
        public void SeletectedBlock(int blockIndex)
        {
            if (SelectedContentsNaviBlockIndex == blockIndex)
            {
                return;
            }

            var oldBlockIndex = SelectedContentsNaviBlockIndex;
            SelectedContentsNaviBlockIndex = blockIndex;

            ContentsNaviBlock ov;
            if (ContentsNaviBlockMap.TryGetValue(oldBlockIndex, out ov))
            {
                if (ov != null)
                {
                    ov.UpdateSelect();
                }
            }

            ContentsNaviBlock cv;
            if (ContentsNaviBlockMap.TryGetValue(SelectedContentsNaviBlockIndex, out cv))
            {
                if (cv != null)
                {
                    _selectedContentsNaviBlock = cv;
                    cv.UpdateSelect();
                }
            }

            _updateSelectBlock();
        }

        /// <summary>
        /// Plays completion effects on the received blocks, then refreshes the tab badges. The loop
        /// treats block indices as 1-based positions in the group's block list.
        /// </summary>
        public void UpdateReceiveContentNavigation(int startContentsBlockIndex, int endContentsBlockIndex)
        {
            startContentsBlockIndex = endContentsBlockIndex;

            var containerIndex = _sortedContentsNaviGroupIndices[_selectedTabIndex];
            var contentsNaviGroup = Account.Instance.ContentsNaviContainer.ContentsNaviGroups[containerIndex];

            int i = 0;
            for (int index = startContentsBlockIndex - 1; index < endContentsBlockIndex; index++)
            {
                var contentsNaviBlock = contentsNaviGroup.contentsNaviBlocks[index];

                ContentsNaviBlock cv;
                // Blocks without a live cell are skipped and do not advance i, so the next live
                // cell is not delayed for them.
                if (ContentsNaviBlockMap.TryGetValue(contentsNaviBlock.pparam.Index, out cv))
                {
                    if (cv != null)
                    {
                        // Each live cell waits Config.ContentsNaviBlockCompleteIntervalTime times
                        // the number of live cells already started, which staggers the effects.
                        cv.Completed(cv.gameObject, Config.ContentsNaviBlockCompleteIntervalTime * i);
                        ++i;
                    }
                }
            }

            RefreshBadge();
        }

        /// <summary>
        /// Fills the detail panel from the selected block's live cell. If that block has no live
        /// cell it returns at once and leaves the previous panel contents.
        /// </summary>
        public void _updateSelectBlock()
        {
            var contentsNaviBlockInfo = (ContentsNaviBlockInfo)null;

            ContentsNaviBlock cv;
            if (ContentsNaviBlockMap.TryGetValue(SelectedContentsNaviBlockIndex, out cv))
            {
                if (cv == null || cv.ContentsNaviBlockInfo == null)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            contentsNaviBlockInfo = cv.ContentsNaviBlockInfo;

            // The completed block shows only the completion title; the other three labels are
            // cleared.
            if (contentsNaviBlockInfo.pparam.ContentsBlockID == 0)
            {
                _selectBlockTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CONTENTSVIEW_COMPLETE);
                _selectBlockDesc.text = string.Empty;
                _selectBlockOpenCondition.text = string.Empty;
                _selectBlockRecommadDesc.text = string.Empty;
            }
            else
            {
                var paramContentsControll = PParam.Instance.GetData_ContentsControll(contentsNaviBlockInfo.pparam.ContentsBlockID);

                string contentsName = StringTable.GetString((int)PParam._Table_ID.ContentsControll, 0, paramContentsControll.ID);
                // Example: ContentsBlockIndex 3 and name N give "3. N", which is then placed into
                // the step template.
                string contentsBody = string.Format("{0}. {1}", contentsNaviBlockInfo.pparam.ContentsBlockIndex, contentsName);

                _selectBlockTitle.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CONTENTSVIEW_BLOCK_STEP), contentsBody);
                _selectBlockDesc.text = StringTable.GetString((int)PParam._Table_ID.ContentsBlockInfo, 0, contentsNaviBlockInfo.pparam.Index);

                // The open quest depends on the account's alliance. A quest id of 0 means no
                // quest, so the level condition is shown instead and the recommendation line is
                // left blank.
                int questId = Account.Instance.CurrentAlliance == AllianceType.Arkand ? paramContentsControll.OpenQuest_ID_Arkand : paramContentsControll.OpenQuest_ID_Belzebue;

                if (questId == 0)
                {
                    _selectBlockOpenCondition.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CONTENTS_OPEN_CONDITION_LEVEL), paramContentsControll.OpenLV);
                    _selectBlockRecommadDesc.text = string.Empty;
                }
                else
                {
                    // Both branches build the same strings from their alliance's own quest table:
                    // "[QuestNum title]" for the condition, and the start map's name with the
                    // recommended level for the recommendation.
                    string questBody = string.Empty;
                    string mapName;
                    int recommadLv;
                    if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                    {
                        string questName = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, questId);
                        var paramQuestMain = PParam.Instance.GetData_QuestMain_Arkand(questId);
                        questBody = string.Format("[{0} {1}]", paramQuestMain.QuestNum, questName);
                        recommadLv = paramQuestMain.RecommandLv;
                        mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, paramQuestMain.StartMapID);
                    }
                    else
                    {
                        string questName = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, questId);
                        var paramQuestMain = PParam.Instance.GetData_QuestMain_Belzebue(questId);
                        questBody = string.Format("[{0} {1}]", paramQuestMain.QuestNum, questName);
                        recommadLv = paramQuestMain.RecommandLv;
                        mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, paramQuestMain.StartMapID);
                    }


                    _selectBlockOpenCondition.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CONTENTS_OPEN_CONDITION_QUEST), questBody);
                    _selectBlockRecommadDesc.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CONTENTSVIEW_RECOMMAND_LV), mapName, recommadLv);
                }
            }

            ItemSlot slot = _selectBlockRewardItemSlotPrefabInstantiater.instance.GetComponent<ItemSlot>();
            PO.Logic.Items.SetReward(slot,
                (PParam3.PParamData_One.CostType)contentsNaviBlockInfo.pparam.RewardType,
                contentsNaviBlockInfo.pparam.RewardParam,
                contentsNaviBlockInfo.pparam.RewardAmount,
                false);
            // The callback captures the block info shown now and passes it to
            // _OnRewardItemSlotClicked.
            slot.SetCallbackWhenTouch(touchedSlot => _OnRewardItemSlotClicked(touchedSlot, contentsNaviBlockInfo));

            _selectBlockRewardItemComplete.SetActive(contentsNaviBlockInfo.isCompleted);

            // Runs on every panel refresh, so the receive button always matches the selected
            // block.
            _UpdateButtonState();
        }

        /// <summary>
        /// Called when a cell finishes its completion effect. It updates the panel's complete mark
        /// only if that block is still selected and has a live cell.
        /// </summary>
        public void UpdateRewardSelectBlock(int contentsBlockIndex)
        {
            var contentsNaviBlockInfo = (ContentsNaviBlockInfo)null;

            ContentsNaviBlock cv;
            if (ContentsNaviBlockMap.TryGetValue(SelectedContentsNaviBlockIndex, out cv))
            {
                if (cv == null || cv.ContentsNaviBlockInfo == null)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            contentsNaviBlockInfo = cv.ContentsNaviBlockInfo;

            if (contentsNaviBlockInfo.pparam.Index != contentsBlockIndex)
            {
                return;
            }

            _selectBlockRewardItemComplete.SetActive(contentsNaviBlockInfo.isCompleted);
        }

        /// <summary>
        /// Finds the selected block in the current group by Index, and requests the reward only
        /// when the block is rewardable and a selected cell exists. The callback then re-evaluates
        /// the button state.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandler)
        {
            ContentsNaviBlockInfo selectedInfo = null;
            var contentsNaviGroup = Account.Instance.ContentsNaviContainer.ContentsNaviGroups[_sortedContentsNaviGroupIndices[_selectedTabIndex]];
            for (int i = 0; i < contentsNaviGroup.contentsNaviBlocks.Count; i++)
            {
                if (contentsNaviGroup.contentsNaviBlocks[i].pparam.Index == SelectedContentsNaviBlockIndex)
                {
                    selectedInfo = contentsNaviGroup.contentsNaviBlocks[i];
                    break;
                }
            }

            if (_selectedContentsNaviBlock != null && selectedInfo != null && selectedInfo.IsRewardable())
            {
                Logic.ContentsNavi.ReqReciveContentNavigation(
                    selectedInfo.pparam.ContentsGroup,
                    selectedInfo.pparam.ContentsBlockIndex,
                    selectedInfo.pparam.RewardType,
                    selectedInfo.pparam.RewardParam,
                    selectedInfo.pparam.RewardAmount,
                    () =>
                    {
                        _UpdateButtonState();
                    });
            }
        }
        /// <summary>
        /// Ignored during completion effects. Reward type 8 opens the item view with RewardParam as
        /// the item key. Other types are converted to a CurrencyType and shown only if the result
        /// is a defined member of that enum.
        /// </summary>
        private void _OnRewardItemSlotClicked(ItemSlot slot, ContentsNaviBlockInfo contentsNaviBlockInfo)
        {
            if (!IsEnableSelectBlock())
            {
                return;
            }

            if (contentsNaviBlockInfo.pparam.RewardType == 8)
            {
                ItemHelper.ShowSimpleView(CurrencyType.Item, (int)contentsNaviBlockInfo.pparam.RewardParam, contentsNaviBlockInfo.pparam.RewardAmount);
            }
            else
            {
                var currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)contentsNaviBlockInfo.pparam.RewardType, (int)contentsNaviBlockInfo.pparam.RewardParam);
                if (Enum.IsDefined(currencyType.GetType(), currencyType))
                {
                    ItemHelper.ShowSimpleView(currencyType, contentsNaviBlockInfo.pparam.RewardParam, contentsNaviBlockInfo.pparam.RewardAmount);
                }
            }
        }

        /// <summary>
        /// Enables the receive button only for a rewardable block that comes right after the
        /// group's last completed block. Example: endCompletedContentsBlockIndex 3 enables block 4
        /// and disables block 5. It requires _selectedContentsNaviBlock to be set.
        /// </summary>
        private void _UpdateButtonState()
        {
            if (_selectedContentsNaviBlock.ContentsNaviBlockInfo.IsRewardable())
            {
                // The group is looked up by the block's own ContentsGroup key, not by the tab
                // position.
                int containerIndex = _selectedContentsNaviBlock.ContentsNaviBlockInfo.pparam.ContentsGroup;
                int blockIndex = _selectedContentsNaviBlock.ContentsNaviBlockInfo.pparam.ContentsBlockIndex;

                if (Account.Instance.ContentsNaviContainer.ContentsNaviGroups[containerIndex].endCompletedContentsBlockIndex + 1 == blockIndex)
                {
                    _buttonHandler.IsEnabledWithColor = true;
                }
                else
                {
                    _buttonHandler.IsEnabledWithColor = false;
                }
            }
            else
            {
                _buttonHandler.IsEnabledWithColor = false;
            }
        }

        /// <summary>
        /// Rebinding every tab reruns each tab's UpdateData, which recomputes its badge.
        /// </summary>
        public void RefreshBadge()
        {
            _reuseGridTabList.UpdateAllCellData(true);
        }

        /// <summary>
        /// Index is the tab's position and tabIndex is the group key. Selected and isSelected read
        /// and write the same value.
        /// </summary>
        public class ContentsNaviTabCellData : IReuseCellData
        {
            public int Index { get { return _index; } set { _index = value; } }
            public bool Selected { get { return isSelected; } set { isSelected = value; } }

            public int tabIndex;
            public bool isSelected;

            private int _index;
        }

        /// <summary>
        /// Data for one grid cell. contentsNaviBlockInfo is null for padding cells, isRight gives
        /// the row's direction, and isEnd marks the row's last real block.
        /// </summary>
        public class ContentsNaviBlockCellData : IReuseCellData
        {
            public WinContentsNavi currentWindUI;
            public ContentsNaviBlockInfo contentsNaviBlockInfo;
            public bool isRight;
            public bool isEnd;

            public int Index { get { return _index; } set { _index = value; } }
            public bool Selected { get; set; }

            private int _index;
        }
    }
}
