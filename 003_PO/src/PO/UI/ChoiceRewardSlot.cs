/*
 * Shows one selectable reward in a reusable scroll list and confirms the player's pick. SetInfo
 * fills the name, description and icon from the currency cost table or the item table, choosing by
 * whether the id is a defined CurrencyType value. On first use it also creates an ItemSlot under
 * the icon. UpdateData records the cell's ItemCellData and hands it to an optional callback, which
 * lets the owner call SetInfo. Clicking the select button opens a confirm box. Confirming requests
 * opening the unknown box with the stored celling index and item index, then closes the
 * WigChoiceReward window on completion.
 */
using System;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI {
    public class ChoiceRewardSlot : UIReuseScrollViewCell {

        /// <summary>
        /// Icon name captured by SetInfo and reused for the slot in the confirm box.
        /// </summary>
        private string _selectedIconName = "";

        [SerializeField]
        private UITexture _icon = null;
        [SerializeField]
        private UILabel _rewardName = null;
        [SerializeField]
        private UILabel _rewardDesc = null;
        [SerializeField]
        private GameObject _selectButton = null;

        public ChoiceRewardSlot() : base(UpdateType.Update) { }

        private UIReuseScrollView _scrollView;
        private int _cellingIdx;
        private long _refItemIdx;
        private ItemCellData _refItemCellData;
        private int _itemId;
        private ItemSlot _itemSlot;

        private System.Action<ChoiceRewardSlot, IReuseCellData> _callbackWhenUpdateData;
        public ItemCellData RefItemCellData {
            get { return _refItemCellData; }
            set { _refItemCellData = value; }
        }

        private void Awake() {
            ButtonHandler.Click(_selectButton, v => {
                _onClickSelectButton();
            });
            // Resets the ids at creation; the ItemSlot does not exist yet, so only the fields
            // change.
            EmptySlot();
        }

        public override void update(float elapsed_time) {
        }

        public void EmptySlot() {
            _refItemIdx = Constants.INVALID_ITEM_IDX;
            _itemId = 0;
            if (_itemSlot != null) {
                _itemSlot.EmptySlot();
            }
            _cellingIdx = 0;
        }

        public void Refresh() {
        }

        public override void UpdateData(IReuseCellData slotData) {
            var data = slotData as ItemCellData;
            // Non-ItemCellData input sets RefItemCellData to null but keeps the previous item
            // index, and still reaches the callback.
            _refItemCellData = data;
            if (data != null) {
                _refItemIdx = data.refItemIdx;
            }
            if (_callbackWhenUpdateData != null) {
                _callbackWhenUpdateData(this, slotData);
            }
        }

        /// <summary>
        /// Returns false when the id has neither cost info nor an item record; in that case the
        /// labels keep whatever they showed before.
        /// </summary>
        public bool SetInfo(int cellingIdx, long refItemIdx, int currencyType_or_itemId, int amount) {
            _cellingIdx = cellingIdx;
            _refItemIdx = refItemIdx;
            _itemId = currencyType_or_itemId;

            if (_itemSlot == null) {
                _itemSlot = ItemHelper.CreateItemSlot(_icon.transform);
            }
            // Cleared on every call, so a reused cell never shows the previous reward's slot.
            _itemSlot.EmptySlot();

            var currencyType = (CurrencyType)currencyType_or_itemId;
            // IsDefined is checked against the enum name. An undefined value formats as its
            // digits, which match no member name, so it falls to the item branch. Item ids must
            // therefore not coincide with CurrencyType values.
            if (Enum.IsDefined(currencyType.GetType(), currencyType.ToString())) {
                
                var costData = CurrencyContainer.GetCostTypeInfo(currencyType);
                if (costData != null) {
                    _rewardName.text = StringTable.GetString(costData.Name);
                    _rewardDesc.text = StringTable.GetString(costData.Desc);
                    _selectedIconName = costData.Icon;
                }
                else {
                    return false;
                }
            }
            else {
                var itemCode = (_ID_Item)currencyType_or_itemId;
                var itemData = PParam.Instance.GetData_Item((int)itemCode);
                if (itemData != null) {
                    _rewardName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID);
                    string desc = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, itemData.ID);
                    _rewardDesc.text = desc;
                    _selectedIconName = itemData.IconName;
                }
                else {
                    return false;
                }
            }

            // The final result comes from the ItemSlot, which receives the raw id whichever branch
            // ran.
            return _itemSlot.SetInfo(currencyType_or_itemId, amount);
        }

        public long GetItemIdx() {
            return _refItemIdx;
        }

        public int GetItemID() {
            return _itemId;
        }

        public void SetCallbackWhenUpdateData(
            System.Action<ChoiceRewardSlot, IReuseCellData> callback) {
            _callbackWhenUpdateData = callback;
        }


        private void _onClickSelectButton() {

            var messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemConfirm>(
                                                      eMessageBox.ItemConfirm,
                                                      SoundManager.SOUND_UI_POPUP_01,
                                                      MessageBox.Command.Order._1stReserved,
                                                      true);
            string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
            string desc = _rewardName.text + "\n\n" + StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_CHOICE_REWARD_DESC);

            messageBox.setTitleAndDesc(title, desc);

            // Currencies use grade 0; items use their table Grade, or 0 when the record is
            // missing.
            int itemGrade = 0;
            var currencyType = (CurrencyType)_itemId;
            if (Enum.IsDefined(currencyType.GetType(), currencyType.ToString())) {
                itemGrade = 0;
            }
            else {
                var itemData = PParam.Instance.GetData_Item(_itemId);
                if (itemData != null) {
                    itemGrade = itemData.Grade;
                }
            }
            
            messageBox.SetSlot("", _selectedIconName, itemGrade);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, () => {
                // Requests one opening using the values from the last SetInfo; the reward window
                // closes only inside the completion callback.
                Logic.Items.RequestOpenUnknownBox(_cellingIdx, _refItemIdx, 1, () => {
                    var winChoiceReward = Manager.Instance.GetUIBase<WorldMainUI>().GetUI<WigChoiceReward>(Manager.Layer.MIDDLE);
                    if (winChoiceReward != null) {
                        winChoiceReward.Close();
                    }
                });
            });
            // The second button only carries the cancel label and has no action.
            messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL));
        }


    }
}
