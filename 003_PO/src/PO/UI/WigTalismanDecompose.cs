/*
 * Manages the panel that lists the talismans picked for decomposition; the picks live in the
 * account's TalismanContainer selection. Refresh rebuilds the scroll grid from that selection and
 * enables the decompose button only when something is selected. It also swaps the guide and close
 * button for the list and cancel button, and updates the count label. Decompose asks for
 * confirmation, with a different message when a pick is enchanted or above level group 1, then
 * sends the request and refreshes on the response. Grade selection, cell touches, cancel and close
 * all change the selection, after which the panel refreshes.
 */
using PO;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    internal class WigTalismanDecompose : Widget
    {
        [SerializeField]
        private GameObject _button_GradeDecompose;

        [SerializeField]
        private GameObject _button_Decompose;

        [SerializeField]
        private GameObject _button_close;

        [SerializeField]
        private GameObject _button_selectCancel;

        [SerializeField]
        private WigScrollView _wigSelectedTalismanArea;

        [SerializeField]
        private GameObject _guide;

        [SerializeField]
        private UILabel _subGuideLabel;

        [SerializeField]
        private UILabel _labelSlotCount;

        private int _focusCount_Decompose = 15;

        private Action _closeCallback;

        private Action _decomposeResultCallback;

        /// <summary>
        /// Lets the owner redraw its list of held items after the selection changes here.
        /// </summary>
        private Action _refreshHaveItemAreaCallback;

        /// <summary>
        /// Handler of the decompose button, kept so Refresh can enable or disable it; Refresh skips
        /// that step while it is null.
        /// </summary>
        private ButtonHandler _runButton;

        public WigTalismanDecompose() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(this._button_GradeDecompose, (ButtonHandler buttonHandler) => {
                WinItemGradeSelector winWeaponGrade = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemGradeSelector) as WinItemGradeSelector;
                // The limit passed to the grade selector is the room left: the maximum minus the
                // talismans already selected. For example, a maximum of 30 with 12 picked allows
                // 18 more.
                winWeaponGrade.Init(true, WinBag.eTabCategory.Weapon, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX - Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Count, true);
                winWeaponGrade.SetLabel(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELECT_GRADE, new object[0]), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELECT_GRADE_DECOMPOSE, new object[0]), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_IMPOSSIBLE_GUIDE, new object[0]));
                // When the grade selector closes, this panel and the owner's item area are
                // refreshed to show the new picks.
                winWeaponGrade.SetCloseCallback(new Action(this.RefreshWithHaveItemArea));
                winWeaponGrade.Open(WinID.NONE, true, 0, false);
            });
            this._runButton = ButtonHandler.Click(this._button_Decompose, (ButtonHandler buttonHandler) => {
                // An enchanted pick (EnchantLevel above 0) or one above TalismanLvGroup 1 switches
                // the confirmation text to the second description.
                bool hasEnchanted = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find((TalismanData v) => v.EnchantLevel > 0) != null;
                bool hasHigherLvGroup = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find((TalismanData v) => v.TalismanLvGroup > 1) != null;
                string stringTable = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_DECOMPOSE_01, new object[0]);
                string str = ((hasEnchanted || hasHigherLvGroup) ? StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_02, new object[0]) : StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_01, new object[0]));
                MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(stringTable, str, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                // Only the confirm button sends the request; when it completes, the panel
                // refreshes and the optional result callback runs.
                messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM, new object[0]), () => {
                    Singleton<Manager>.Instance.ShowNetworkResponse();
                    Logic.Talisman.Req_TalismanDecompose(() => {
                        this.Refresh();
                        if (this._decomposeResultCallback != null)
                        {
                            this._decomposeResultCallback();
                        }
                    });
                });
                messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL, new object[0]), null);
            });
            ButtonHandler.Click(this._button_close, (ButtonHandler buttonHandler) => this.Close());
            ButtonHandler.Click(this._button_selectCancel, (ButtonHandler e) => {
                Singleton<Account>.Instance.TalismanContainer.ClearSelectTalisman();
                this.RefreshWithHaveItemArea();
            });
            this._subGuideLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SELECT_GUIDE_03, new object[] { SharedConstants.BAG_DECOMPOSE_SELL_SELECT_MAX });
            // _runButton is already assigned at this point, so this first Refresh sets the button
            // state correctly.
            this.Refresh();
        }

        /// <summary>
        /// Hides the panel and empties the selection before the close callback runs, so the owner
        /// sees an empty selection.
        /// </summary>
        public void Close()
        {
            base.gameObject.SetActive(false);
            Singleton<Account>.Instance.TalismanContainer.ClearSelectTalisman();
            if (this._closeCallback != null)
            {
                this._closeCallback();
            }
        }

        /// <summary>
        /// Each Open replaces both callbacks; leaving decomposeResultCallback out clears any
        /// earlier one.
        /// </summary>
        public void Open(Action closeCallback, Action decomposeResultCallback = null)
        {
            base.gameObject.SetActive(true);
            this._closeCallback = closeCallback;
            this._decomposeResultCallback = decomposeResultCallback;
            this.Refresh();
        }

        /// <summary>
        /// With an empty selection the grid is hidden and not rebuilt, the guide and close button
        /// show, and the label reads 0 against the maximum.
        /// </summary>
        public void Refresh()
        {
            int i;
            List<TalismanData> selectTalisman = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman();
            List<ItemTalismanHaveCellData> itemTalismanHaveCellDatas = new List<ItemTalismanHaveCellData>();
            for (i = 0; i < selectTalisman.Count; i++)
            {
                itemTalismanHaveCellDatas.Add(new ItemTalismanHaveCellData(i, selectTalisman[i]));
            }
            if (this._runButton != null)
            {
                this._runButton.IsEnabledWithColor = itemTalismanHaveCellDatas.Count != 0;
                Utility.SetColorAtButtonSpriteAndLabel(this._button_Decompose, this._runButton.IsEnabled, true, "button_1_1", "button_1_2");
            }
            if (itemTalismanHaveCellDatas.Count != 0)
            {
                this._wigSelectedTalismanArea.gameObject.SetActive(true);
                this._guide.SetActive(false);
                this._button_selectCancel.SetActive(true);
                this._button_close.SetActive(false);
                this._wigSelectedTalismanArea.BuildHaveItemGrid<ItemTalismanHaveCellData>(itemTalismanHaveCellDatas);
                this._wigSelectedTalismanArea.SetScrollviewSlotCallback(new Action<UIReuseScrollViewCell, IReuseCellData>(this._SlotTouchedCallback), new Action<UIReuseScrollViewCell, IReuseCellData>(this._OnUpdateHaveItem), null);
                this._wigSelectedTalismanArea.UpdateAllCellData();
            }
            else
            {
                this._wigSelectedTalismanArea.gameObject.SetActive(false);
                this._guide.SetActive(true);
                this._button_selectCancel.SetActive(false);
                this._button_close.SetActive(true);
            }
            this._SetLabelCount(itemTalismanHaveCellDatas.Count, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX);
        }

        /// <summary>
        /// Draws one cell: an empty slot when the cell has no PParamData, otherwise the grade from
        /// TalismanLvGroup and the icon.
        /// </summary>
        private void _OnUpdateHaveItem(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
        {
            ItemTalismanHaveCellData itemTalismanHaveCellDatum = base_data as ItemTalismanHaveCellData;
            ItemSlot itemSlot = base_slot as ItemSlot;
            if (itemTalismanHaveCellDatum.PParamData == null)
            {
                itemSlot.EmptySlot();
                return;
            }
            itemSlot.SetGrade(itemTalismanHaveCellDatum.TalismanData.TalismanLvGroup, 0);
            itemSlot.SetIcon(itemTalismanHaveCellDatum.PParamData.IconName, false);
        }

        /// <summary>
        /// Refreshes this panel, then the owner's item area; this is the same path that a cell
        /// touch takes.
        /// </summary>
        public void RefreshWithHaveItemArea()
        {
            this.Refresh();
            if (this._refreshHaveItemAreaCallback != null)
            {
                this._refreshHaveItemAreaCallback();
            }
        }

        /// <summary>
        /// The label stays white; once the count reaches the maximum, NGUI colour markup shows only
        /// the current number in red.
        /// </summary>
        private void _SetLabelCount(int currentCount, int bagMax)
        {
            this._labelSlotCount.color = Utility.hexToColor("FFFFFFFF");
            if (currentCount < bagMax)
            {
                this._labelSlotCount.text = string.Format("{0} / {1}", currentCount, bagMax);
                return;
            }
            this._labelSlotCount.text = string.Format("[FF0000FF]{0}[-] / {1}", currentCount, bagMax);
        }

        public void SetRefreshHaveItemAreaCallback(Action callback)
        {
            this._refreshHaveItemAreaCallback = callback;
        }

        /// <summary>
        /// Touching a filled cell removes that talisman from the selection and refreshes both this
        /// panel and the owner's item area. A cell whose slot reports INVALID_ITEM_IDX is ignored.
        /// </summary>
        private void _SlotTouchedCallback(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
        {
            ItemTalismanHaveCellData itemTalismanHaveCellDatum = base_data as ItemTalismanHaveCellData;
            if ((base_slot as ItemSlot).GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }
            Singleton<Account>.Instance.TalismanContainer.RemoveSelectTalisman(itemTalismanHaveCellDatum.TalismanData);
            this.Refresh();
            if (this._refreshHaveItemAreaCallback != null)
            {
                this._refreshHaveItemAreaCallback();
            }
        }
    }
}
