/*
 * Two reusable scroll-view cells for the exchange screens. ExchangeMaterialItem draws one offer
 * built by WigExchangeEtcMaterial: cost icon, reward slot with the owned amount, required material
 * count, price and buy-limit text. It tints the count and price labels when the account holds too
 * little, and it passes taps to the offer's Callback_Touch unless the offer is finished.
 * ExchangeTargetItem draws one WigExchangeEtc target, but its selection is kept in the static
 * WigExchangeEtc.TargetPParam and not per cell; tapping it toggles that value and asks the widget
 * to rebuild its have-item area. Both cells are filled only through UpdateData, and Index reads
 * the bound data, so Index is valid only after the first UpdateData.
 */
using UnityEngine;
using PO;
using PParam3;

namespace PO.UI
{
    /// <summary>
    /// Cell for one material exchange offer; every visible value is recomputed from the bound
    /// ExchangeCellData and the account's current holdings on each UpdateData call.
    /// </summary>
    public class ExchangeMaterialItem : UIReuseScrollViewCell
    {
        //선택시 표현할 배경object 이미지
        [SerializeField]
        private GameObject _selectedObject;

        //구매 완료시 표현할 Dim Object
        [SerializeField]
        private GameObject _dim;

        [SerializeField]
        private UILabel _material_amount;
        [SerializeField]
        private UILabel _nameLabel;
        [SerializeField]
        private UILabel _valueLabel;
        [SerializeField]
        private UITexture _costIcon;
        [SerializeField]
        UIPrefabInstantiater _itemSlot;

        [SerializeField]
        private GameObject _btn_detail_info;

        [SerializeField]
        private UILabel _belonging_type;
        [SerializeField]
        private UILabel _buy_limit_value;

        /// <summary>
        /// Bound by UpdateData; Index, _OnTouch, _UpdateBuyLimit and _OnTouch_DetailInfo all read
        /// it without a null check, so they rely on UpdateData having bound real data first.
        /// </summary>
        private WigExchangeEtcMaterial.ExchangeCellData _cell_data = null;

        /// <summary>
        /// Resolved once in Awake from the WorldMainUI's widgets when the field has not been set
        /// already.
        /// </summary>
        private WigExchangeEtcMaterial _widget_parent = null;

        public override int Index { get { return _cell_data.Index; } }

        public ExchangeMaterialItem() :
            base(UpdateType.None)
        {
        }

        private void Awake()
        {
            // The whole cell is one tap target and the detail button a second one; a missing
            // detail button is only logged, and its registration is still attempted on the next
            // line.
            ButtonHandler.Click(this.gameObject, _OnTouch).UseOffset = false;
            if(null == _btn_detail_info)
            {
                Debug.LogError("버튼 정보 오브젝트가 없다", this.gameObject);
            }
            ButtonHandler.Click(_btn_detail_info, _OnTouch_DetailInfo).UseOffset = false;

            if (null == _widget_parent)
            {
                _widget_parent = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWidget<WigExchangeEtcMaterial>();
            }

            // The dim starts hidden so a fresh cell never looks finished; UpdateData later sets it
            // from IsFinished.
            _dim.SetActive(false);
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // A cast from null yields null and returns early, leaving the previous visuals in
            // place; a cell data of any other type makes the cast throw.
            _cell_data = (WigExchangeEtcMaterial.ExchangeCellData)CellData;
            if (_cell_data == null)
                return;

            // The icon is found in two steps: CostType plus CostSubType select a cost-type entry,
            // and that entry's ID selects the currency or item texture.
            Texture2D icon = ItemHelper.GetCurrencyOrItemIcon(CurrencyContainer.GetCostTypeInfo((PParamData_One.CostType)_cell_data.Data.CostType,
                _cell_data.Data.CostSubType).ID);
            _costIcon.mainTexture = icon;

            PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(_cell_data.Data.ItemID);

            ItemSlot slot = _itemSlot.instance.GetComponent<ItemSlot>();
            // The slot shows the reward item together with how many of it the account already
            // owns, not the number received.
            int amount = Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(itemData.ID);
            slot.SetInfo(itemData.ID, amount);

            //필요 재료
            _material_amount.text = string.Format("{0} {1}", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ITEM_CATEGORY3),
                _cell_data.Data.PriceAmount);
            // The material label is tinted when the account owns fewer PriceParam items than one
            // exchange needs; owning 3 with a PriceAmount of 5 tints it, owning 5 does not.
            if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_cell_data.Data.PriceParam) < _cell_data.Data.PriceAmount)
            {
                _material_amount.color = Utility.hexToColor("FE5D5D");
            }
            else
            {
                _material_amount.color = Utility.hexToColor("FFFFFFFF");
            }

            //물품 이름
            _nameLabel.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID);
            // Grade is used one-based, so grade 1 reads TxtGradeColors[0] and grade 3 reads index
            // 2.
            _nameLabel.color = Utility.hexToColor(Config.TxtGradeColors[itemData.Grade - 1]);

            //물품 거래 가격
            _valueLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", _cell_data.Data.CostAmount);
            // The price label above uses the N0 pattern, so a CostAmount of 12500 shows as 12,500
            // under a comma-grouping culture; the cost type is then mapped to a CurrencyType so
            // the owned balance can be compared with it.
            CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)_cell_data.Data.CostType, _cell_data.Data.CostSubType);
            // Same tint rule as the material label, applied to the extra currency cost of one
            // exchange.
            if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type) < _cell_data.Data.CostAmount)
            {
                _valueLabel.color = Utility.hexToColor("FE5D5D");
            }
            else
            {
                _valueLabel.color = Utility.hexToColor("FFFFFFFF");
            }

            //선택상태 활성화
            _selectedObject.SetActive(_cell_data.isSelected);

            //구매 한계 도달
            _dim.SetActive(_cell_data.IsFinished);

            // Limit text goes last because it only reads the cell data and does not depend on the
            // labels above.
            _UpdateBuyLimit();
        }

        /// <summary>
        /// Fills the belonging label from BelongingType and the limit label from BuyLimitType; a
        /// periodic limit is a period word joined to a shared message string, then formatted with
        /// PurchaseCount as argument 0 and BuyLimitValue as argument 1, so 2 purchases of a limit
        /// of 5 pass 2 and 5.
        /// </summary>
        private void _UpdateBuyLimit()
        {
            PParamData_One.BelongingType belongingType = (PParamData_One.BelongingType)_cell_data.Data.BelongingType;
            PParamData_One.BuyLimitType buyLimitType = (PParamData_One.BuyLimitType)_cell_data.Data.BuyLimitType;

            // Account-bound and hero-bound offers get different captions; None and any unknown
            // value clear the label so a recycled cell keeps no stale text.
            switch (belongingType)
            {
                case PParamData_One.BelongingType.BelongingType_None:
                    {
                        _belonging_type.text = string.Empty;
                    }
                    break;
                case PParamData_One.BelongingType.BT_Account:
                    {
                        _belonging_type.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EXCHANGE_ETC_GOODS_BUY_LIMIT_FORMAT_ACCOUNT);
                    }
                    break;
                case PParamData_One.BelongingType.BT_Hero:
                    {
                        _belonging_type.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EXCHANGE_ETC_GOODS_BUY_LIMIT_FORMAT_CHARACTER);
                    }
                    break;

                default:
                    {
                        _belonging_type.text = string.Empty;
                    }
                    break;
            }

            string template = string.Empty;
            switch (buyLimitType)
            {
                // With no limit type the count label is cleared and the method returns without
                // building a template.
                case PParamData_One.BuyLimitType.BLT_NoneType:
                    {
                        _buy_limit_value.text = string.Empty;
                        return;
                    }
                // The forever, daily, weekly and monthly cases differ only in the leading period
                // text; each appends the same message string and fills it the same way.
                case PParamData_One.BuyLimitType.BLT_Forever:
                    {
                        template = string.Format("{0} {1}", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_FOREVER),
                            StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER_RENEWAL));
                        _buy_limit_value.text = string.Format(template, _cell_data.PurchaseCount, _cell_data.Data.BuyLimitValue);
                        return;
                    }
                case PParamData_One.BuyLimitType.BLT_Day:
                    {
                        template = string.Format("{0}  {1}", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_DAILY),
                            StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER_RENEWAL));
                        _buy_limit_value.text = string.Format(template, _cell_data.PurchaseCount, _cell_data.Data.BuyLimitValue);
                        return;
                    }
                case PParamData_One.BuyLimitType.BLT_Week:
                    {
                        template = string.Format("{0} {1}", StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ALLIANCE_WEEK),
                            StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER_RENEWAL));
                        _buy_limit_value.text = string.Format(template, _cell_data.PurchaseCount, _cell_data.Data.BuyLimitValue);
                        return;
                    }
                case PParamData_One.BuyLimitType.BLT_Month:
                    {
                        template = string.Format("{0}  {1}", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_MONTHLY),
                            StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER_RENEWAL));
                        _buy_limit_value.text = string.Format(template, _cell_data.PurchaseCount, _cell_data.Data.BuyLimitValue);
                        return;
                    }
                // Mission-limited offers show no count text, the same as unknown limit types
                // below.
                case PParamData_One.BuyLimitType.BLT_Mission:
                    {
                        _buy_limit_value.text = string.Empty;
                        return;
                    }
                default:
                    {
                        _buy_limit_value.text = string.Empty;
                        return;
                    }

            }

        }

        /// <summary>
        /// Taps on finished offers are ignored; otherwise the offer itself is handed to the owner's
        /// callback, which in WigExchangeEtcMaterial is _OnExcangeSlotTouch.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandle)
        {
            if(_cell_data.IsFinished)
            {
                return;
            }

            _cell_data.Callback_Touch.Invoke(_cell_data);
        }

        void _OnTouch_DetailInfo(ButtonHandler buttonHandler)
        {
            // Opens the item info view for the reward item of the bound offer; the remaining
            // arguments are passed as given.
            ItemHelper.ShowSimpleView(PParam.Instance.GetData_Item(_cell_data.Data.ItemID), true, WinID.NONE, 955, null);
        }
    }
    /// <summary>
    /// 물물 목표 물품 셀
    /// </summary>
    public class ExchangeTargetItem : UIReuseScrollViewCell
    {        
        //선택시 표현할 배경object 이미지
        [SerializeField]
        private GameObject  _selectedObject;

        [SerializeField]
        private UILabel     _nameLabel; 
        [SerializeField]
        private UILabel     _valueLabel; 
        [SerializeField]
        private UITexture   _costIcon;
        [SerializeField]
        UIPrefabInstantiater        _itemSlot;

        /// <summary>
        /// Bound by UpdateData; Index and _OnTouch read it directly, so they expect a non-null bind
        /// first.
        /// </summary>
        WigExchangeEtc.ExchangeTargetCellData curTargetItemData;

        /// <summary>
        /// Resolved lazily at the end of UpdateData, so until the first bind _OnTouch does nothing.
        /// </summary>
        WigExchangeEtc _wigExchangeEtc;

        public override int Index { get { return curTargetItemData.Index; } }

        public ExchangeTargetItem() :
            base(UpdateType.None)
        {
        }

        private void Awake()
        {
            ButtonHandler.Click(this.gameObject, _OnTouch).UseOffset = false;
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            curTargetItemData = (WigExchangeEtc.ExchangeTargetCellData)CellData;
            if (curTargetItemData != null)
            {
                // This cell looks up the cost type with CostParam, whereas the material cell uses
                // CostSubType; the icon is only set when an entry is found.
                PParamData_One.Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo((PParamData_One.CostType)curTargetItemData.pparamData.CostType, curTargetItemData.pparamData.CostParam);
                if (costInfo != null)
                {
                    Texture2D icon = ItemHelper.GetCurrencyOrItemIcon(costInfo.ID);
                    _costIcon.mainTexture = icon;
                }

                PParamData_One.Data_Item data = PParam.Instance.GetData_Item(curTargetItemData.pparamData.ItemID);
                if (data != null)
                {
                    // The slot is only filled when the instantiated prefab carries an ItemSlot
                    // component.
                    ItemSlot slot = _itemSlot.instance.GetComponent<ItemSlot>();
                    if (slot)
                    {
                        int amount = Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(curTargetItemData.pparamData.ItemID);
                        slot.SetInfo(curTargetItemData.pparamData.ItemID, amount);
                    }

                    // Name and price labels are filled together, and only when both references are
                    // set.
                    if (_nameLabel != null && _valueLabel != null)
                    {
                        _nameLabel.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, curTargetItemData.pparamData.ItemID);
                        _nameLabel.color = Utility.hexToColor(Config.TxtGradeColors[data.Grade - 1]);
                        _valueLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", curTargetItemData.pparamData.CostAmount);
                        // The currency to compare is taken from the cost-type entry's own main and
                        // sub type rather than from the target data.
                        CurrencyType type = CurrencyContainer.ConvertToCurrencyType(
                            (PParamData_One.CostType)costInfo.MainType, 
                            costInfo.SubType);
                        if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type) < curTargetItemData.pparamData.CostAmount)
                        {
                            _valueLabel.color = Utility.hexToColor("FE5D5D");
                        }
                        else
                        {
                            _valueLabel.color = Utility.hexToColor("FFFFFFFF");
                        }
                    }
                }

                // Selection is recomputed on every bind from the static TargetPParam, so a
                // recycled cell never keeps another item's highlight; a value of 0 or less means
                // nothing is selected.
                if (WigExchangeEtc.TargetPParam > 0)
                {
                    curTargetItemData.isSelected = curTargetItemData.pparamData.ItemID == WigExchangeEtc.TargetPParam ? true : false;
                }
                else
                {
                    curTargetItemData.isSelected = false;
                }
                _selectedObject.SetActive(curTargetItemData.isSelected);

            }

            if(null == _wigExchangeEtc)
            {
                _wigExchangeEtc = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWidget<WigExchangeEtc>();
            }
        }

        /// <summary>
        /// Toggles the shared selection: tapping the item already held in TargetPParam resets it to
        /// 0, tapping any other stores that item's ID. The have-item area is then rebuilt with the
        /// new state, and other cells pick up the change the next time they are bound.
        /// </summary>
        void _OnTouch(ButtonHandler buttonHandler)
        {
            //선택
            if (null != _wigExchangeEtc)
            {
                if ((0 != WigExchangeEtc.TargetPParam) &&
                    (WigExchangeEtc.TargetPParam == curTargetItemData.pparamData.ItemID))
                {
                    //선택 된 상태에서 터치시 해제하는 조건
                    WigExchangeEtc.TargetPParam = 0;
                    curTargetItemData.isSelected = false;
                }
                else
                {
                    WigExchangeEtc.TargetPParam = curTargetItemData.pparamData.ItemID;
                    curTargetItemData.isSelected = true;
                }

                _wigExchangeEtc.InitHaveItemArea(curTargetItemData.isSelected);
            }
        }
    }
}
