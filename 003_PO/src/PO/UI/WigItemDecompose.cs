/*
 * Shows the items the player has selected for decomposition, read from the account item
 * container's select list. They appear in a grid with a decompose button, a grade selector, a
 * clear-selection button and a close button. Each change to the selection calls Refresh, which
 * rebuilds the grid, toggles the empty-state guide and enables the decompose button only when at
 * least one item is selected; the owner's refresh callback then runs. The decompose result and
 * closing are reported through the callbacks given to Open.
 */
using System;
using System.Collections.Generic;
using PParam3;
using PParamDTO;
using Shared;
using UnityEngine;

namespace PO.UI
{
    class WigItemDecompose : Widget
    {
        #region Members
        /// <summary>
        /// Selected indices up to this value do not move the grid focus; see Refresh.
        /// </summary>
        private int _focusCount_Decompose = 15;

        [SerializeField]
        GameObject _button_GradeDecompose;
        [SerializeField]
        GameObject _button_Decompose;
        [SerializeField]
        GameObject _button_close;
        [SerializeField]
        GameObject _button_selectCancel;
        [SerializeField]
        WigHaveItemArea _wigHaveArea;
        [SerializeField]
        GameObject _guide;
        [SerializeField]
        UILabel _subGuideLabel;

        private System.Action _closeCallback;
        private System.Action<bool> _decomposeResultCallback;
        private System.Action _refreshHaveItemAreaCallback;

        private ButtonHandler _runButton;

        /// <summary>
        /// Starts as -1 cast to the enum until SetCurrTabType sets it, and the grade selector
        /// receives whatever value it holds.
        /// </summary>
        WinBag.eTabCategory _currentTab = (WinBag.eTabCategory)(-1);

        #endregion Members

        #region Override
        public WigItemDecompose() : base(PO.UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_button_GradeDecompose, (buttonHandler) =>
            {
                WinItemGradeSelector winTemp = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemGradeSelector) as WinItemGradeSelector;
                // The selector gets the remaining room. For example, a limit of 20 with 5 already
                // selected allows 15 more.
                winTemp.Init(true, _currentTab, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX - Account.Instance.ItemContainer.GetSelectItemList().Count);
                winTemp.SetLabel(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_GRADESELECT), 
                    StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_DECOMPOSE_INFO), 
                    StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_GRADESELECT_WARNING));
                // Closing the selector refreshes this panel and the owner's item area.
                winTemp.SetCloseCallback(() => _refreshWithHaveItemArea());
                winTemp.Open(WinID.NONE, true);//전체 선택하고 닫았을 때
            });

            //버튼시 분해
            _runButton = ButtonHandler.Click(_button_Decompose, (buttonHandler) =>
            {
                // The decompose result goes only to the callback given to Open.
                PO.Logic.Items.RequestItemDecompose((result) =>
                {
                    if (_decomposeResultCallback != null)
                        _decomposeResultCallback(result);
                });
            });

            ButtonHandler.Click(_button_close, (buttonHandler) =>
            {
                Close();
            });

            ButtonHandler.Click(_button_selectCancel, delegate (ButtonHandler e)
            {
                // Clears the whole selection, then refreshes both this panel and the owner's area.
                Account.Instance.ItemContainer.ClearSelectItemList();
                _refreshWithHaveItemArea();
            });

            _subGuideLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_DECOMPOSE_LIMIT, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
            // Refresh runs once here and again on each Open.
            Refresh();
        }
        #endregion Override

        #region Methods
        public void Open(System.Action closeCallback, System.Action<bool> decomposeResultCallback)
        {
            gameObject.SetActive(true);

            // The callbacks are replaced on every Open.
            _closeCallback = closeCallback;
            _decomposeResultCallback = decomposeResultCallback;

            Refresh();
        }

        public void Close()
        {
            gameObject.SetActive(false);
            // The close callback runs after the panel is hidden.
            if (_closeCallback != null)
                _closeCallback();
        }

        public void Refresh()
        {
            // struct_index counts selected indices that are multiples of 4 and above
            // _focusCount_Decompose. For example, 20 selected ids reach only index 16 and give 1,
            // while 24 give 2 (16 and 20). Ids are counted even when the item lookup fails.
            int struct_index = 0;

            List<long> selectedList = Account.Instance.ItemContainer.GetSelectItemList();
            List<Item> itemList = new List<Item>();
            for (int index = 0; index < selectedList.Count; ++index)
            {
                // Ids whose item is not found are left out of the grid.
                Item item = Account.Instance.ItemContainer.GetItemByIdx(selectedList[index]);
                if (item != null)
                {
                    itemList.Add(item);
                }
                if (index % 4 == 0)
                {
                    if (index > _focusCount_Decompose)
                    {
                        struct_index++;
                    }
                }
            }

            if (_runButton != null)
            {
                _runButton.IsEnabledWithColor = !(itemList.Count == 0);//0개일 때 때마지막 버튼 비활성화
                // The button's sprite and label follow its enabled state.
                Utility.SetColorAtButtonSpriteAndLabel(_button_Decompose, _runButton.IsEnabled, true,
                    "button_1_1", "button_1_2");
            }

            // With no items, the guide and close button replace the grid and the cancel button.
            if (itemList.Count == 0)
            {
                _wigHaveArea.gameObject.SetActive(false);
                _guide.SetActive(true);
                _button_selectCancel.SetActive(false);
                _button_close.SetActive(true);
            }
            else
            {
                _wigHaveArea.gameObject.SetActive(true);
                _guide.SetActive(false);
                _button_selectCancel.SetActive(true);
                _button_close.SetActive(false);

                // Touching a slot deselects its item, and the update callback fills each reused
                // cell.
                _wigHaveArea.SetSlotCallback(_slotTouchedCallback, null, _slotUpdateDataCallback);
                _wigHaveArea.BuildHaveItemGrid(itemList);
                // Passes the struct_index computed in the loop above to move the focus.
                _wigHaveArea.FocusNewSlot(struct_index);
            }
            // Runs in both cases, showing the item count against the selection limit.
            _wigHaveArea.SetBagSize(itemList.Count, SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX);
        }

        public void SetCurrTabType(WinBag.eTabCategory currentTab)
        {
            _currentTab = currentTab;
        }

        public void SetRefreshHaveItemAreaCallback(System.Action callback)
        {
            _refreshHaveItemAreaCallback = callback;
        }
        #endregion Methods

        #region Callback
        void _refreshWithHaveItemArea()
        {
            Refresh();
            if (_refreshHaveItemAreaCallback != null)
            {
                _refreshHaveItemAreaCallback();
            }
        }

        void _slotTouchedCallback(ItemSlot slot)
        {
            // Slots holding the invalid index are ignored.
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
                return;

            // Removes the item from the selection, then rebuilds this panel and the owner's area.
            Account.Instance.ItemContainer.RemoveSelectItem(slot.GetItemIdx());

            Refresh();
            if (_refreshHaveItemAreaCallback != null)
            {
                _refreshHaveItemAreaCallback();
            }
        }

        void _slotUpdateDataCallback(ItemSlot slot, IReuseCellData cellData)
        {
            // A cell that is not ItemCellData leaves the slot's reference null, and nothing is
            // drawn.
            ItemCellData itemCellData = cellData as ItemCellData;
            slot.RefItemCellData = itemCellData;

            if (slot.RefItemCellData == null)
            {
                return;
            }

            // Empty cells are reset with no badge and no equipped mark.
            if (slot.RefItemCellData.isEmpty) //빈 슬롯 처리
            {
                slot.EmptySlot();
                slot.SetBadge(BadgeState.Hide);
                slot.SetNowEquip(false);
                slot.Refresh();
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);
            // Only equipment items fill the slot; other categories leave it as it was.
            if (item.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item));
                slot.SetNowEquip(item.IsEquipped());
                slot.SetSockets(item);
            }
        }
        #endregion
    }
}
