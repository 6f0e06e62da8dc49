/*
 * Drives the relic window: it lists the relic items held in the bag, ordered by a drop-down sort
 * choice, and manages the relic register slots, which can be unlocked for a price, opened early
 * for a price, or opened once complete. Awake wires the buttons and subscribes to inventory-size
 * changes, and OnDisappear removes that subscription. Opening the window refreshes the item grid
 * and slots, then simulates a touch on the first sort option so the sort state and its label are
 * set. A slot open sends a request, sets _lockUI, shows a shield and records _openSlotIndex.
 * ShowRelicResult then applies the returned items and costs and plays the open effect; its end
 * callback unlocks the UI, shows the results and refreshes everything, and register touches are
 * ignored until it finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared;
using static PParamDTOSerializer;
using PParam3;
using PO;
using PO.Logic;
using UnityEngine;
using Newtonsoft.Json;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinRelic : WindowBase
    {
        /// <summary>
        /// Sort modes whose values index the option label, arrow and direction arrays; MAX is the
        /// mode count used to size _isDescendingForSort, and NONE means no mode is chosen yet.
        /// </summary>
        public enum Sort
        {
            NONE = -1,

            BASIC = 0,
            NAME,
            GRADE,
            MAX
        }

        [SerializeField] private WigRelicItemArea _wigRelicItemArea;

        [SerializeField] private WigRelicRegisterSlots _wigRelicRegisterSlots;
        /// <summary>
        /// Register slot buttons; each button's parent carries the RelicRegisterSlot whose state
        /// decides what a touch does.
        /// </summary>
        [SerializeField] private List<GameObject> _objRelicRegisterButton; 

        [SerializeField] private GameObject _objButtonSlotCharge;

        [SerializeField] private GameObject _objSortDropBox;
        /// <summary>
        /// Drop-down option buttons; _OnTouchSortButton takes a button's position in this array as
        /// its Sort value, so the order must match the enum.
        /// </summary>
        [SerializeField] private GameObject[] _objSortDropButtons;
        [SerializeField] private UILabel[] _labelSortDrop;
        [SerializeField] private UISprite[] _spriteSortDropArrow;
        /// <summary>
        /// Shown and hidden together with the drop-down; touching it closes the list.
        /// </summary>
        [SerializeField] private GameObject _objCloseSortDropButton;


        [SerializeField] private GameObject _objButtonSort;
        [SerializeField] private UISprite _spriteCurDropButtonArrow;
        [SerializeField] private UILabel _labelCurDropBoxButtonText;

        /// <summary>
        /// Mirrors whether the drop-down is shown; _OnTouchSortDropBoxButton flips it and both
        /// objects together.
        /// </summary>
        private bool _openSortDropBox = false;


        /// <summary>
        /// Per-mode direction flag, true meaning descending. Every entry starts true, is reset to
        /// true whenever the mode changes or BASIC is chosen, and is reset again on window close.
        /// </summary>
        private bool[] _isDescendingForSort = new bool[(int)Sort.MAX];
        /// <summary>
        /// Active mode as an int; it starts at NONE and becomes BASIC in _InitSortData during
        /// Awake.
        /// </summary>
        private int _currentSort = (int)Sort.NONE;

        /// <summary>
        /// Item last reported by OnTouchedItem; BuildHaveItemGrid resets it to the invalid index
        /// because the grid is rebuilt.
        /// </summary>
        private long _touchedItemIdx = Constants.INVALID_ITEM_IDX;


        public int OpenSlotIndex { get { return _openSlotIndex; } }

        /// <summary>
        /// Slot of the open request in flight; ShowRelicResult plays the effect on this slot, and
        /// the end callback removes this slot's local push through OpenSlotIndex.
        /// </summary>
        private int _openSlotIndex = -1;

        /// <summary>
        /// Non-null only while the open effect plays; register button touches are ignored during
        /// that time, and the callback sets it back to null when it ends.
        /// </summary>
        private Action _openEndCallback = null;


        /// <summary>
        /// Set when an open request is sent and cleared in the open-end callback; while it is set,
        /// the Escape key does nothing.
        /// </summary>
        private bool _lockUI = false;


        public WinRelic() : base(WinID.Relic, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // All register buttons share one handler, which finds its slot through the touched
            // button's parent.
            for(int i = 0; i < _objRelicRegisterButton.Count; ++i)
            {
                ButtonHandler.Click(_objRelicRegisterButton[i], _onTouchRelicRegisterButton);
            }

            // All sort options share one handler, which identifies the touched option by searching
            // the array.
            for (int i = 0; i < _objSortDropButtons.Length; ++i)
            {
                ButtonHandler.Click(_objSortDropButtons[i], _OnTouchSortButton);
            }

            ButtonHandler.Click(_objButtonSlotCharge, (ButtonHandler v) =>
            {
                this._OnTouchChargeSlot();
            });

            ButtonHandler.Click(_objButtonSort, (ButtonHandler v) =>
            {
                this._OnTouchSortDropBoxButton();
            });

            ButtonHandler closeSortButton = ButtonHandler.Click(_objCloseSortDropButton, (ButtonHandler v) =>
            {
                this._CloseSortList();
            });

            // Only the close button has press offset and click sound turned off here.
            closeSortButton.UseOffset = false;
            closeSortButton.UseSound = false;

            _objSortDropBox.SetActive(false);

            // Sets _currentSort to BASIC, so _SortItem has a valid index before any option is
            // touched.
            _InitSortData();

            // Paired with the Unregister in OnDisappear; the callback does nothing while the
            // window is inactive.
            ValueNotification.Register(ValueNotification.Type.InventorySize, _changeInventorySize);
        }

        /// <summary>
        /// _OnTouchSortDropBoxButton toggles, so it is called only when the box is open; calling it
        /// while closed would open it instead.
        /// </summary>
        private void _CloseSortList()
        {
            if (this._openSortDropBox)
                _OnTouchSortDropBoxButton();
        }

        /// <summary>
        /// Fills the option labels from the string table, starts every mode descending and selects
        /// BASIC.
        /// </summary>
        private void _InitSortData()
        {
            _labelSortDrop[(int)Sort.BASIC].text    = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_BASIC);            
            _labelSortDrop[(int)Sort.NAME].text     = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_NAME);            
            _labelSortDrop[(int)Sort.GRADE].text    = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_GRADE);

            _isDescendingForSort[(int)Sort.BASIC] = true;
            _isDescendingForSort[(int)Sort.NAME ] = true;
            _isDescendingForSort[(int)Sort.GRADE] = true;

            _currentSort = (int)Sort.BASIC;
        }

        /// <summary>
        /// The touched button's array position becomes the new mode. Choosing BASIC resets the old
        /// and new directions and label positions. Touching the current non-BASIC mode again flips
        /// its direction. Choosing a different mode resets the old one and starts the new one
        /// descending. Example: NAME then NAME gives ascending; GRADE next resets NAME and starts
        /// GRADE descending.
        /// </summary>
        private void _OnTouchSortButton(ButtonHandler touchedButton)
        {
            int touchedIdx = -1;
            for (int i = 0; i < _objSortDropButtons.Length; ++i)
            {
                if (_objSortDropButtons[i] == touchedButton.gameObject)
                {
                    touchedIdx = i;
                    break;
                }

            }

            // Kept so that the previous mode's direction and label position can be reset.
            int beforeSortIdx = _currentSort;
            _currentSort = touchedIdx;

            if (_currentSort == (int)Sort.BASIC)
            {
                _isDescendingForSort[beforeSortIdx] = true;
                _isDescendingForSort[_currentSort]  = true;

                _labelSortDrop[_currentSort].transform.localPosition = Vector3.zero;
                _labelSortDrop[beforeSortIdx].transform.localPosition = Vector3.zero;
                _labelCurDropBoxButtonText.transform.localPosition = Vector3.zero;
            }
            else if(beforeSortIdx == _currentSort)
            {
                _isDescendingForSort[_currentSort] = !_isDescendingForSort[_currentSort];
            }
            else
            {
                _isDescendingForSort[beforeSortIdx] = true;
                _labelSortDrop[beforeSortIdx].transform.localPosition = Vector3.zero;
                _isDescendingForSort[_currentSort]  = true;
            }

            // The drop-down button shows the chosen option's text.
            _labelCurDropBoxButtonText.text = _labelSortDrop[_currentSort].text;

            // The grid is rebuilt in the new order, then the box closes; closing does nothing when
            // the box was not open, as when OnOpenWindow simulates the touch.
            _RemoveNewItemLists();
            BuildHaveItemGrid();

            this._CloseSortList();
        }

        /// <summary>
        /// Toggles the drop-down and its close button together, so both follow the visible state
        /// kept in _openSortDropBox.
        /// </summary>
        private void _OnTouchSortDropBoxButton()
        {
            _openSortDropBox = !_openSortDropBox;

            _objSortDropBox.SetActive(_openSortDropBox);
            _objCloseSortDropButton.SetActive(_openSortDropBox);
        }

        /// <summary>
        /// Maps the window's Sort to ItemSortType, with BASIC and any unmatched value staying
        /// Basic. The item container reorders the list through the ref argument, and whatever list
        /// it leaves in items is returned.
        /// </summary>
        private List<Item> _SortItem(List<Item> items)
        {
            bool isDescending = _isDescendingForSort[_currentSort];
            ItemSortType sortType = ItemSortType.Basic;
            switch ((Sort)_currentSort)
            {
                case Sort.NAME:                    
                    sortType = ItemSortType.Name;
                    break;

                case Sort.GRADE:
                    sortType = ItemSortType.Grade;
                    break;
            }

            Account.Instance.ItemContainer.GetSortBySortType(sortType, isDescending, ref items, false, true, false);

            return items;

        }

        /// <summary>
        /// Offers bag slot expansion. When the current inventory size already reaches the cost
        /// table's maximum, only a notice is shown. Otherwise the held-item detail popup is closed
        /// and a charge dialog opens with the current and maximum sizes, the amount per purchase
        /// and the unit price.
        /// </summary>
        private void _OnTouchChargeSlot()
        {
            int max      = PParam.Instance.GetData_CostTypeInfo(83183).Max;
            int curCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);

            
            if(curCount >= max)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_TITLE),
                                                             StringTable.GetString(_ID_TextTable.T_SYSTEM_POPUP_INVENTORY_SLOT_MAX_DESC),
                                                             eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return;
            }

            Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
            
            MessageBoxChargeSlot messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot, "SndUI_Popup_01", 6, true, 980);

            PParamData_One.Data_ContentsCostInfo costData = PParam.Instance.GetData_ContentsCostInfo(23789);
            CurrencyType cur = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)costData.CostType, costData.CostParam);

            messageBox.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE));
            messageBox.Init(StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_QUESTION),
                            StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, max),
                            curCount,
                            costData.GoodsAmount,
                            StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT),
                            max,
                            cur,
                            costData.CostAmount,
                            MessageBoxChargeSlotType.Normal);
                          
            messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                // The total price scales with the count chosen in the dialog; for example, 3
                // purchases at 50 each need 150 of the cost currency.
                int cost = messageBox.GetCount() * costData.CostAmount;                                                                    

                if (Account.Instance.getCurrency(cur) >= cost)
                {                    
                    WareHouse.RequestExtandItemStorage(ItemState.Inven, messageBox.GetCount());
                }
                else
                {                    
                    // When the player cannot pay, a yes/no dialog offers a trip to the currency
                    // shop instead of sending the request.
                    MessageBox noGoldMessageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                    noGoldMessageBox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE),
                                                     StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                    noGoldMessageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
                    {
                        PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
                    });
                    noGoldMessageBox.setButtonInfo(MessageBox.ButtonType._2,StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
                }
            });

            messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
        }
      

        /// <summary>
        /// Removes the inventory-size subscription made in Awake.
        /// </summary>
        public override void OnDisappear()
        {
            base.OnDisappear();

            ValueNotification.Unregister(ValueNotification.Type.InventorySize, _changeInventorySize);
        }

        /// <summary>
        /// Passes the slot data to the slot widget. When the push option stored in PlayerPrefs is
        /// on (an unset key reads as 1, meaning on), it also schedules the relic local
        /// notification.
        /// </summary>
        public void SetRelicRegisterSlots(List<ItemContainer.RelicTimeSlot> slotDatas)
        {
           _wigRelicRegisterSlots.SetRelicRegisterSlots(slotDatas);

           if (PlayerPrefs.GetInt(PParamData_One.GameOptionType.Option_Push_Game.ToString(), 1) == 1)
           {
               HiveNotifications.SetLocalPush_Relic(true);
           }
        }

        /// <summary>
        /// Rebuilds the item grid, then reloads slot data from the account; it runs on window open
        /// and at the end of each relic open.
        /// </summary>
        public void RefreshInvenInfos()
        {
            this.BuildHaveItemGrid();

            this.SetRelicRegisterSlots(Account.Instance.ItemContainer.GetRelicRegisterSlots());           
        }
        
        /// <summary>
        /// Takes every Rest-tab item and keeps only the relic middle category. It then installs the
        /// three slot callbacks, fills the grid in the current sort order and updates the bag count
        /// display.
        /// </summary>
        public void BuildHaveItemGrid()
        {
            this._touchedItemIdx = Constants.INVALID_ITEM_IDX;

            List<Item> list = Account.Instance.ItemContainer.GetAllItemsByCategory(WinBag.eTabCategory.Rest);

            list = list.FindAll(x => x.MiddleCategory == ItemMiddleCategory.IC_Middle_Relic);        

            _wigRelicItemArea.SetSlotCallback(_slotTouchCallbackInHaveItemArea, _slotRefreshCallbackInHaveItemArea, _slotUpdateDataCallbackInHaveItemArea);
            _wigRelicItemArea.BuildRelicItemGrid(_SortItem(list));

            // The argument is ignored; this only refreshes the count and size display.
            this._changeInventorySize(0);
        }

        public void OnTouchedItem(long touchItemIdx)
        {
            _touchedItemIdx = touchItemIdx;
        }

        /// <summary>
        /// Acts on the touched slot's state. LOCK offers to buy the slot at a fixed cost entry.
        /// EXIST offers an early open priced by the time left. COMPLETE opens the slot without a
        /// cost dialog. Touches are dropped while an open effect is running.
        /// </summary>
        private void _onTouchRelicRegisterButton(ButtonHandler touchedButton)
        {


            if(null != _openEndCallback)
            {
                return;
            }

            // The slot component lives on the button's parent, so the button hierarchy must keep
            // that layout.
            RelicRegisterSlot curSlot = touchedButton.transform.parent.GetComponent<RelicRegisterSlot>();

            switch (curSlot.CurState)
            {
                case RelicRegisterSlot.State.LOCK:
                    {
                        PParamData_One.Data_ContentsCostInfo costInfo = PParam.Instance.GetData_ContentsCostInfo(130328);

                        CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)costInfo.CostType, costInfo.CostParam);

                        // The button stays disabled until the confirm dialog finishes closing;
                        // onFinished then re-enables it, which blocks repeat taps meanwhile.
                        touchedButton.IsEnabled = false;

                        this._ShowBuyConfirmMessageBox(StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER_EXTEND),
                            StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER_EXTEND_WITH_RUBY),
                            () =>
                            {
                                // Funds are checked again on confirm, because the dialog only
                                // colors a price the player cannot pay and still lets them
                                // confirm.
                                if (Account.Instance.getCurrency(currencyType) >= costInfo.CostAmount)
                                {
                                    // The slot widget opens its button only in the request's reply
                                    // callback, while the success notice below is shown right
                                    // away.
                                    PO.Logic.Items.RequestExtandTimeSlot(() =>
                                    {                                        
                                        _wigRelicRegisterSlots.OpenRelicButtonCallback(curSlot.Index);
                                    });

                                   

                                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                                                                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_RELIC_SLOTUP_DONE),
                                                                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980)
                                                                            .ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
                                }
                                else
                                {
                                    this._ShowShopGuideMessageBox();
                                }

                            },

                            ()=>
                            {
                                touchedButton.IsEnabled = true;
                            }, costInfo.CostAmount, CurrencyType.Dia);
                    }
                    break;
                case RelicRegisterSlot.State.EXIST:
                    {
                        // A full bag blocks the open before any cost dialog is shown.
                        if (_ShowMassageBoxAndIsLackBagSpace())
                        {
                            return;
                        }

                        // Ignores the touch while this button is still disabled by a dialog that
                        // has not finished closing.
                        if(false == touchedButton.IsEnabled)
                        {
                            return;
                        }

                        // Slot data is read from the account at the widget slot's Index, so both
                        // lists must use the same order.
                        ItemContainer.RelicTimeSlot refSlot     = Account.Instance.ItemContainer.GetRelicRegisterSlots()[curSlot.Index];
                        int                         itemPParamID = refSlot.ItemPParamID;

                        float remainTime = refSlot.RemainTime;

                        PParamData_One.Data_Item itemInfo = PParam.Instance.GetData_Item(itemPParamID);

                        PParamData_One.Data_RelicOpenInfo data = PParam.Instance.GetData_RelicOpenInfo(itemPParamID);

                        CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)(data.OpenCostType), data.CostParam);
                        // The price depends on the time left, and this single value is both shown
                        // in the dialog and checked on confirm.
                        int needCostType = ItemHelper.GetCurrentNeedCost(itemPParamID, remainTime);

             

                        touchedButton.IsEnabled = false;

                        this._ShowBuyConfirmMessageBox(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                                                       StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_OPEN_WITH_RUBY),
                            () =>
                            {
                                if(Account.Instance.getCurrency(currencyType) >= needCostType)
                                {
                                    // Blocks Escape and shows an input shield until the end
                                    // callback in ShowRelicResult clears the flag and hides the
                                    // shield.
                                    _lockUI = true;
                                    Manager.Instance.ShowShield(1090, false, true);

                                    // Recorded so that ShowRelicResult knows which slot plays the
                                    // effect.
                                    _openSlotIndex = curSlot.Index;
                                    PO.Logic.Items.RequestOpenTimeSlot(curSlot.Index, true);
                                }
                                else
                                {
                                    // Only a Dia shortfall gets a shop offer; any other currency
                                    // shows a system message instead.
                                    if(currencyType == CurrencyType.Dia)
                                    {
                                        this._ShowShopGuideMessageBox(currencyType);
                                    }
                                    else
                                    {
                                        World.Instance.SystemMsgDeliverer.PushMessage(749078);
                                    }
                                    
                                }

                            },

                            ()=>
                            {
                                touchedButton.IsEnabled = true;
                            }, needCostType, currencyType);

                        
                    }
                    break;
                case RelicRegisterSlot.State.COMPLETE:
                    {
                        // A completed slot opens with no cost dialog but still needs bag space.
                        if (_ShowMassageBoxAndIsLackBagSpace())
                        {
                            return;
                        }

                        _lockUI = true;
                        Manager.Instance.ShowShield(1090, false, true);

                        
                        // The flag is false here and true for the paid early open in the EXIST
                        // case.
                        PO.Logic.Items.RequestOpenTimeSlot(curSlot.Index, false);

                        _openSlotIndex = curSlot.Index;
                    }
                    break;
            }

        }

        /// <summary>
        /// Returns true and shows a notice when the held item count is at or above the inventory
        /// size; for example, 100 items with a size of 100 counts as full.
        /// </summary>
        public bool _ShowMassageBoxAndIsLackBagSpace()
        {
            int curCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize);

            if (Account.Instance.ItemContainer.GetHaveItemCount() >= curCount)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                                                             StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_FULL_BAG),
                                                             eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows a cost confirm dialog in which button 1 runs action. Once the dialog finishes
        /// closing, button 1 is re-enabled and onFinished runs if it is given. The slot handlers
        /// rely on onFinished to re-enable the button they disabled.
        /// </summary>
        public void _ShowBuyConfirmMessageBox(string title, string contents, Action action, Action onFinished, int needAmount, CurrencyType costCurrencyType = CurrencyType.Dia)
        {
            {
                MessageBoxUseCost message_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);

                message_box.setTitle(title);

                Color color = Color.white;



                // Example: needing 30 while holding 20 makes enoughCost false, so the price text
                // gets the warning color.
                bool enoughCost = (needAmount <= Account.Instance.getCurrency(costCurrencyType));

                if (enoughCost == false)
                {
                    color = Utility.hexToColor("#fe5d5d");
                }

                message_box.init(costCurrencyType, needAmount, contents);
                message_box.SetCostTextColor(color);
                message_box.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    action();
                });

                message_box.SetCallbackCloseFinished(() =>
                {
                    message_box.setButtonEnabledWithColor(MessageBox.ButtonType._1 , true );
                    if (null != onFinished)
                        onFinished();                                        
                });                
            }
        }

        /// <summary>
        /// Shows a one-button notice with the gold price, the sale success text and an effect.
        /// </summary>
        public void CompleteSellMessageBox(int price, int count)
        {
            MessageBoxUseCost message_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
            message_box.SetButtonCount(1);
            message_box.setTitle(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE));
            message_box.init(CurrencyType.Gold, price, StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_SUCCESS));
            message_box.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
        }

        /// <summary>
        /// Asks whether to go to the shop for the given currency; No only closes the dialog.
        /// </summary>
        private void _ShowShopGuideMessageBox(CurrencyType type = CurrencyType.Dia)
        {
            MessageBox noGoldMessageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            noGoldMessageBox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE),
                                             StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
            noGoldMessageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
            {
                PO.Logic.Shop.OpenCurrencyShop(type);
            });
            noGoldMessageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);

        }

        /// <summary>
        /// Applies the open results at once by updating currency and receiving the items. It then
        /// disables the register buttons and plays the open effect on _openSlotIndex. The result
        /// popup, the refresh, the unlock and the push removal all wait for the effect's end
        /// callback.
        /// </summary>
        public void ShowRelicResult(List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
        {
            List<CostSet> uiResult = Items.ConvertToCostSetForUIResult(itemDatas, costDatas);


            Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_RELIC_IMMEDIATE_OPEN);

            Items.ReceiveItemList(itemDatas);

            
            // Kept in the field, not only passed to the effect, so that
            // _onTouchRelicRegisterButton can tell an effect is running.
            _openEndCallback = () =>
            {
                _lockUI = false;

                Manager.Instance.HideShield();

                MessageBoxItemList item_result_list = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
                item_result_list.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_OPEN_RESULT));
                item_result_list.setDesc(StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_GET_ITEM));
                item_result_list.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
                item_result_list.SetData(uiResult);

                RefreshInvenInfos();

                // Clearing it lets register button touches through again.
                _openEndCallback = null;

                _SetEnableStateRelicRegisterButton(true);
                // Removes the local push for the slot that was just opened.
                HiveNotifications.RemoveRelicPush(this.OpenSlotIndex);
            };

            _SetEnableStateRelicRegisterButton(false);
            //오픈연출 시작
            _wigRelicRegisterSlots.OpenResultFX(_openSlotIndex, _openEndCallback);
        }

        /// <summary>
        /// Turns the ButtonHandler component itself on or off on each register button, rather than
        /// setting IsEnabled as the touch handler does; buttons without a handler are skipped.
        /// </summary>
        private void _SetEnableStateRelicRegisterButton(bool state)
        {
            if (null != _objRelicRegisterButton)
            {
                for (int i = 0; i < _objRelicRegisterButton.Count; ++i)
                {
                    ButtonHandler buttonHandler = _objRelicRegisterButton[i].GetComponent<ButtonHandler>();
                    if (null != buttonHandler)
                    {
                        buttonHandler.enabled = state;
                    }
                }
            }
        }


        /// <summary>
        /// Binds a recycled slot to its cell. Data that is not an ItemCellData casts to null and
        /// leaves the slot with no data. An empty cell clears the slot. Otherwise the item is
        /// looked up by refItemIdx and shown.
        /// </summary>
        private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
        {
            ItemCellData infoCellData = cellData as ItemCellData;

            slot.RefItemCellData = infoCellData;

            if (slot.RefItemCellData == null)
            {
                return;
            }

            if (slot.RefItemCellData.isEmpty)
            {
                slot.EmptySlot();
                slot.SetBadge(BadgeState.Hide);
                slot.SetNowEquip(false);

                slot.Refresh();
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.RefItemCellData.refItemIdx);

            
            slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack);

            slot.Refresh();
        }

        /// <summary>
        /// Resets the slot's marks. An empty cell clears every mark, while an item cell shows its
        /// selection and the item's lock.
        /// </summary>
        private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
        {
            if (slot.RefItemCellData == null)
            {
                return;
            }

            if (slot.RefItemCellData.isEmpty)
            {
                slot.SetSelected(false);
                slot.SetLock(false);
                slot.SetChecked(false);
                slot.SetDimmed(false);
                slot.SetStatIncrement(false, 0);
                slot.SetBadge(BadgeState.Hide);
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

            slot.SetSelected(slot.RefItemCellData.selected);
            slot.SetChecked(false);
            slot.SetDimmed(false);
            slot.SetStatIncrement(false, 0);
            slot.SetLock(item.IsLock);            
        }

        /// <summary>
        /// Opens the detail popup for the touched relic under the same name that _OnTouchChargeSlot
        /// and OnCloseWindow destroy.
        /// </summary>
        private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
        {
            if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty)
            {
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

            PotionDetailInfo info_of_ui = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo",
                                                                                                                Manager.Layer.MIDDLE,
                                                                                                                0,
                                                                                                                "PotionDetailInfo_Have");
            info_of_ui.SetPotionDetailInfo(item);
            info_of_ui.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_RELIC_ITEM);
            info_of_ui.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);

            slot.Refresh();
        }

  
        /// <summary>
        /// Updates the held count and bag size shown by the item area, and is skipped while the
        /// window is inactive.
        /// </summary>
        private void _changeInventorySize(int point)
        {
            if (!IsActive())
            {
                return;
            }

            _wigRelicItemArea.SetBagSize(Account.Instance.ItemContainer.GetHaveItemCount(), Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize));
        }

        /// <summary>
        /// The refresh runs first; the simulated touch on the first option then selects BASIC, sets
        /// its label and rebuilds the grid again.
        /// </summary>
        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            this.RefreshInvenInfos();
                        
            ButtonHandler sortButtonHandler = this._objSortDropButtons[0].GetComponent<ButtonHandler>();
            if (null != sortButtonHandler)
                _OnTouchSortButton(sortButtonHandler);
        }

        /// <summary>
        /// Register buttons are enabled only once the window has finished opening.
        /// </summary>
        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            this._SetEnableStateRelicRegisterButton(true);
        }

        /// <summary>
        /// Closes the detail popup and resets the sort state, so the next open starts from BASIC
        /// descending.
        /// </summary>
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            this._RemoveNewItemLists();

            Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");

            this._ResetSortingBox();
        }

        /// <summary>
        /// Puts every mode back to descending, flips each arrow vertically and hides it, recenters
        /// the labels and selects BASIC.
        /// </summary>
        private void _ResetSortingBox()
        {

            int iCount = (int)Sort.MAX;

            for(int i = 0; i < iCount; ++i)
            {
                _isDescendingForSort[i] = true;

                _spriteSortDropArrow[i].flip = UIBasicSprite.Flip.Vertically;
                _spriteSortDropArrow[i].enabled = false;
                _labelSortDrop[i].transform.localPosition = Vector3.zero;
            }

            this._currentSort = (int)Sort.BASIC;
        }

        private void _RemoveNewItemLists()
        {
            Account.Instance.WareHouseContainer.GetHaveItemList();
            Account.Instance.ItemContainer.GetHaveItemList();
        }

        /// <summary>
        /// Clears the references to the serialized widgets once the window is destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            _objRelicRegisterButton = null;
            _wigRelicRegisterSlots = null;
            _wigRelicItemArea = null;
        }        

        /// <summary>
        /// Escape is ignored while an open request or its effect is in progress.
        /// </summary>
        public override void OnEscapeKeyByListner()
        {
            if (_lockUI)
                return;

            base.OnEscapeKeyByListner();
                                   
            
        }
    }
}
