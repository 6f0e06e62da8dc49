/*
 * Widget for trading one material item for another item plus a currency cost. Opening the window
 * wires its buttons once, clears both grids and requests the account's purchase history from the
 * server. SetActive(true) fills the material grid with one entry per distinct material; tapping a
 * material stores _cur_material_item, updates the route button and lists that material's offers,
 * and tapping an offer stores _cur_exchange_data and enables the exchange button when one unit is
 * affordable. Exchanging opens a count picker capped by currency, material and remaining buy
 * limit, sends the request, then replaces the history and rebuilds the grids.
 * _SetData_ExchangeArea does nothing until a material is selected, and buy limits are only marked
 * once the history has arrived.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;
using System;
using System.Linq;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigExchangeEtcMaterial : Widget
    {
        #region UI_Target
        [SerializeField]
        private WigHaveItemArea_ExchangeEtc _haveItemArea;

        [SerializeField]
        private WigExchangeModeUIMaterial _wigExchaneModeUI;

        [SerializeField]
        private WigExchangeEtcResult _wigExchaneEtcResult;

        [SerializeField]
        private UIReuseGrid _TargetGrid;

        [SerializeField]
        private UIReuseScrollView _TargetScrollView;

        [SerializeField]
        private GameObject _BtnBeginExchange;

        [SerializeField]
        private GameObject _BtnGetRoute;

        [SerializeField]
        private UILabel _label_exchange_desc;

        [SerializeField]
        private UILabel _lbael_material_desc;
        #endregion

        #region Variables

        /// <summary>
        /// Makes the button wiring in OnOpenWindowDone run only on the first open, while the
        /// clearing and history request run on every open.
        /// </summary>
        private bool _is_first_setting;

        /// <summary>
        /// Cell data behind the offer grid; emptied and rebuilt by _SetData_ExchangeArea.
        /// </summary>
        private List<ExchangeCellData> _list_exchange_data = new List<ExchangeCellData>();

        /// <summary>
        /// Purchase counts per exchange entry Index as last sent by the server; the whole list is
        /// replaced on each response, and _SetData_ExchangeArea tolerates it being null.
        /// </summary>
        private List<Shared.ExtraExchangeHistory> _list_exchange_history_data = new List<Shared.ExtraExchangeHistory>();
		
        /// <summary>
        /// Stored so the exchange button can be enabled and disabled later; it stays null until the
        /// first OnOpenWindowDone, which SetActive and the touch handlers rely on.
        /// </summary>
        private ButtonHandler _btn_exchange_handler;

        /// <summary>
        /// Material chosen in the left grid; _SetData_ExchangeArea and the route button read it,
        /// and _Clear resets it.
        /// </summary>
        private PParam3.PParamData_One.Data_Item _cur_material_item;

        /// <summary>
        /// Offer chosen in the right grid; _OnExchange does nothing while it is null, and _Clear
        /// resets it.
        /// </summary>
        private ExchangeCellData _cur_exchange_data;
        #endregion

        #region Unity_Functions
        public WigExchangeEtcMaterial()
            : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }
        #endregion
        #region Base_Functions
        public override bool OnTouchBackButton()
        {
            return base.OnTouchBackButton();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            if (_is_first_setting == false)
            {
                _btn_exchange_handler = ButtonHandler.Click(_BtnBeginExchange, _OnExchange);

                ButtonHandler.Click(_BtnGetRoute, (v) =>
                {
                    _OnClick_BtnGetRoute();
                }
                );
                _Set_BtnGetRoute(false);

                _haveItemArea.SetSlotCallback(_OnHaveItemAreaTouch, null, _OnHaveItemAreaDataUpdate);

                _is_first_setting = true;
            }

            // Runs on every open so selections and both grids start empty; the grids are refilled
            // by SetActive or after an exchange.
            _Clear();

            //현재 유저가 신물교환한 기록이 얼마나 있는지를 갱신 한다.
            PO.Logic.Logic_Exchange.Req_ExtraExchangePurchaseInfo((extra_exchange_hitstorys) => { _list_exchange_history_data = extra_exchange_hitstorys; });
        }

        /// <summary>
        /// Opens the count picker for the selected offer. It does nothing while no offer is
        /// selected.
        /// </summary>
        void _OnExchange(ButtonHandler buttonHandle)
        {
            if (_cur_exchange_data == null)
                return;

            // Captured by the nested callbacks below, so the request uses this offer even if the
            // selection changes while the picker is open.
            var Data_Exchange = _cur_exchange_data.Data;

			//변경되는 아이템을 가져온다
            var material_item       = PParam.Instance.GetData_Item(Data_Exchange.PriceParam);

			//이후 획득될 아이템을 가져온다
            var exchange_item       = PParam.Instance.GetData_Item(Data_Exchange.ItemID);

			//소모되는 부수 재화타입
            var cost_currency_type  = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)Data_Exchange.CostType, Data_Exchange.CostSubType);

			//소모되는 부수 재화의 한계점을 가져온다
            var cost_currency_max   = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(cost_currency_type);

			//한단위가 변경되기 위한 재화량 가져옴
            var price_one_amount    = Data_Exchange.PriceAmount;

			//보유하고 있는 재료 아이템의 개수를 가져옴
             var my_material_count   = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(Data_Exchange.PriceParam);

			//변경이 가능한 최대의 횟수를 뽑는다. 작은 값
            var can_buy_max         = Mathf.Min((cost_currency_max / Data_Exchange.CostAmount) , (my_material_count / price_one_amount) );
            
            // The cap is the smaller of what currency and material allow, then the remaining buy
            // limit: 900 currency at 300 each allows 3 and 8 materials at 4 each allows 2, giving
            // 2; with a limit of 5 and 4 bought it drops to 1.
            if( Data_Exchange.BuyLimitValue > 0 && _cur_exchange_data != null ) 
            {
                can_buy_max = Mathf.Min(can_buy_max, Data_Exchange.BuyLimitValue - _cur_exchange_data.PurchaseCount);
            }

            // The picker starts at one unit; the material and cost amounts are per unit, while
            // _cost_amount_max and _exchange_max_count are the totals the picker may not exceed.
            var input_info = new WigExchangeModeUIMaterial.InputInfo
            {
                _material_item       = material_item,
                _material_count      = price_one_amount,
                _exchange_item       = exchange_item, 
                _exchange_count      = 1,
                _cost_type           = Data_Exchange.CostType, 
                _cost_subtype        = Data_Exchange.CostSubType,
                _cost_amount         = Data_Exchange.CostAmount,	
                _cost_amount_max     = cost_currency_max,	
                _exchange_max_count  = can_buy_max,
            };


            _wigExchaneModeUI.gameObject.SetActive(true);
            // The picker reports the chosen count, which goes straight to the server request; the
            // innermost lambda is handed to Input_Result along with the server's error code.
            _wigExchaneModeUI.Input_Data(input_info, (confirm_count) =>
            {
				//서버에 변경을 요청한다.
                PO.Logic.Logic_Exchange.Req_ExtraExchangedItem(Data_Exchange.Index, confirm_count, (error , extra_exchange_hitstorys) =>
                {
                    _wigExchaneModeUI.Input_Result(error, () =>
                    {
                        _wigExchaneEtcResult.gameObject.SetActive(true);
                        // The result popup gets the reward item ID and the confirmed count.
                        _wigExchaneEtcResult.SetData(exchange_item.ID, confirm_count);

                        // The history returned with the exchange replaces the stored list before
                        // the rebuild, so the new purchase counts and finished flags are used.
                        _list_exchange_history_data = extra_exchange_hitstorys;

                        // Rebuild order: clear selections and grids, refill the material grid with
                        // fresh owned counts, then the offer area.
                        _Clear();
                        _SetData_MaterialItemArea();
                        _SetData_ExchangeArea();

                    });
                });
            });
        }

        /// <summary>
        /// Binds a have-item cell to its slot; empty cells blank the slot and stop there, the rest
        /// are shown undimmed with their selection flag and owned count.
        /// </summary>
        void _OnHaveItemAreaDataUpdate(ItemSlot slot, IReuseCellData slotData)
        {
            ItemCellData itemCellData = slotData as ItemCellData;
            if (itemCellData == null)
            {
                Logger.error(": _updateDataCallback itemCellData 가 null 이다.");
                return;
            }

            slot.RefItemCellData = itemCellData;

            if (itemCellData.isEmpty)
            {
                slot.EmptySlot();
                return;
            }
            else
            {
                slot.SetDimmed(false);
                slot.SetSelected(itemCellData.selected);

                slot.SetInfo( (int)itemCellData.pParamID, itemCellData.have_count);
            }
        }

        void _OnHaveItemAreaTouch(ItemSlot slot)
        {
            // The button is turned off first, so after any material tap it stays off until an
            // offer is picked, even when the tapped cell is then ignored.
            _btn_exchange_handler.IsEnabledWithColor = false;

            var itemCellData = slot.RefItemCellData;

            // A cell with item ID 0 and an invalid item index is a placeholder and selects
            // nothing.
            if (itemCellData.pParamID == 0 && itemCellData.refItemIdx == Constants.INVALID_ITEM_IDX)
                return;

            // Only one material is selected at a time: all are cleared before this cell's data and
            // slot are marked.
            _haveItemArea.DeselectAll();
            itemCellData.selected = true;
            slot.SetSelected(true);

            _Select_HaveItemArea(PParam.Instance.GetData_Item((int)itemCellData.pParamID));

            _SetData_ExchangeArea();

            _label_exchange_desc.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_EXCHANGE_ETC_BASE_NO_SELECT);
            // The material description is read from the Item table at column 0 for the selected
            // item ID.
            _lbael_material_desc.text = StringTable.GetString( (int)PParam._Table_ID.Item , 0, (int)itemCellData.pParamID );
        }

        /// <summary>
        /// Selects one offer, clears the rest and redraws the grid so the highlights match. The
        /// exchange button is enabled only when one unit is affordable: owned material at least
        /// PriceAmount and currency at least CostAmount; with PriceAmount 4 and 3 owned it stays
        /// off.
        /// </summary>
        void _OnExcangeSlotTouch(ExchangeCellData cell_data)
        {
            _cur_exchange_data = cell_data;

            _DeselectAll_ExchangeArea();
            _cur_exchange_data.isSelected = true;

            _Refresh_ExchangeArea();

            var exchange_one_value = _cur_exchange_data.Data.PriceAmount;

			// 변경하려는 재료 아이템을 개수 검사 
            var my_material_count   = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_cur_exchange_data.Data.PriceParam);
			bool is_material_enough = my_material_count >= exchange_one_value ? true : false ;

			// 변경해 봤자 사용되는 재화를 검사 
            var cost_amount = _cur_exchange_data.Data.CostAmount;
            var cost_currency_type = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)_cur_exchange_data.Data.CostType, _cur_exchange_data.Data.CostSubType);
            var my_cost_value = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(cost_currency_type);
			bool is_cost_enough = my_cost_value >= cost_amount ? true : false ;

			//변경이 가능한 요건인가 ?
            bool is_exchange_enable = is_material_enough && is_cost_enough;
            _btn_exchange_handler.IsEnabledWithColor = is_exchange_enable;
        }
        #endregion
        #region Functions

        /// <summary>
        /// Resets both description labels, both selections and both grids; the grid is emptied in
        /// three calls: remove cells, reset data, clear items.
        /// </summary>
        void _Clear()
        {
            _label_exchange_desc.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_EXCHANGE_ETC_NO_SELECT);
            _lbael_material_desc.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_SELECT_EXCHANGE_ITEM);

            _cur_material_item = null;
            _cur_exchange_data = null;

            _haveItemArea.ClearContents();
            _TargetGrid.RemoveCellAll();
            _TargetGrid.InitData(null);
            _TargetGrid.ClearItem();
        }

        /// <summary>
        /// Hiding just deactivates the object; showing also disables the exchange button and
        /// rebuilds both areas, which needs OnOpenWindowDone to have run so the button handler
        /// exists.
        /// </summary>
        public void SetActive(bool active)
        {
            this.gameObject.SetActive(active);
            if (!active)
                return;

            //초기 State를 Clear한다.
            _btn_exchange_handler.IsEnabledWithColor = false;

            _SetData_MaterialItemArea();
            _SetData_ExchangeArea();
        }

        /// <summary>
        /// Builds the material grid with one cell per distinct PriceParam, keeping the first table
        /// entry for each; entries with PriceParams A, A, B give two cells, A and B, each with the
        /// account's current count.
        /// </summary>
        void _SetData_MaterialItemArea()
        {
            _haveItemArea.ClearContents();

            #region 아이템 district 보유 데이터
			var all_data = PParam.Instance.GetAllData_ItemExchangeETCInfo();
			 
			// 교환가능한 아이템  리스트
			List<PParam3.PParamData_One.Data_ItemExchangeETCInfo> list_exchange_info = new  List<PParam3.PParamData_One.Data_ItemExchangeETCInfo> ();

			// 중복된 신물변경 정보의 PriceParam만 추려서 구함 
			foreach( var exchange_data in all_data.Values )
			{
				//이미교환된 목록들이 나타나는 현상 해결을 위해 PriceParam 만 중복되지 않게 값을 추려서 만들게 함 
				if( !list_exchange_info.Exists(t => t.PriceParam == exchange_data.PriceParam ) )
					list_exchange_info.Add( exchange_data );
			}

			//타입변경 
            var table_item = new List<Item_Data_Have_Count>();
			foreach( var extra_info in list_exchange_info )
			{
				// The cell shows the material, that is the item named by PriceParam, not the item
				// the exchange produces.
				var exchange_item = PParam.Instance.GetData_Item( extra_info.PriceParam  );

				// 이 아니템을 얼마나 보유하고 있는지 체크한다.
                int items_have_count = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(exchange_item.ID);
                var item_data_haves = new Item_Data_Have_Count { Data = exchange_item, Have_Count = items_have_count };
                table_item.Add(item_data_haves);
            }

            _haveItemArea.BuildItemGrid(table_item);
            #endregion
        }

        /// <summary>
        /// Lists every table entry whose PriceParam is the selected material, marks purchase limits
        /// from the history, puts unfinished offers first and fills the grid; it returns at once
        /// while no material is selected.
        /// </summary>
        void _SetData_ExchangeArea()
        {
            if (_cur_material_item == null)
                return;

            _list_exchange_data.Clear();

            //초기화
			_TargetGrid.RemoveCellAll();
            _TargetGrid.InitData(null);
            _TargetGrid.ClearItem();
			
            var all_data    = PParam.Instance.GetAllData_ItemExchangeETCInfo();
			var product_data = all_data.Where( t => t.Value.PriceParam == _cur_material_item.ID);

			//선택된 아이템의 교환가능한 ETC Extra 아이템 정보
            foreach (var product in product_data)
            {
				var exchange_item_Info  = PParam.Instance.GetData_Item( product.Value.ItemID );

                var exchange_info       = new ExchangeCellData
                {
                    Data             = product.Value,
                    isSelected       = false,
                    Callback_Touch   = _OnExcangeSlotTouch,
                };

                _list_exchange_data.Add(exchange_info);
            }

            // _list_exchange_history_data 가 있는데 교환시 null 이 되고, 다시 목록을 요청할때 초기화 되어있으면 참조 하지 않음 
            // 그래서 null 검사 추가 함 
            if( _list_exchange_history_data != null )
            {
                // 코스튬 신물은 구매제한이 걸려있어서 구매제한 횟수를 갱신 해준다.
                foreach (var exchange_history in _list_exchange_history_data)
                {
                    // History entries are matched to offers by table Index; entries for other
                    // materials find no cell and are skipped.
                    var cell_data = _list_exchange_data.Find(t =>
                    {
                        if (t.Data.Index == exchange_history.Index)
                        {
                            return true;
                        }
                        return false;
                    });

                    if (cell_data != null)
                    {
                        cell_data.PurchaseCount = exchange_history.PurchaseCount;

                        // An offer is finished when it has a limit type other than BLT_None and
                        // its purchases reached the limit; a limit of 3 with 3 bought is finished,
                        // with 2 it is not.
                        cell_data.IsFinished = BuyLimitType.BLT_None != (BuyLimitType)cell_data.Data.BuyLimitType && cell_data.PurchaseCount >= cell_data.Data.BuyLimitValue;
                    }
                }
            }

			// 소진되어 달성된 (구매제한을 다 이용한) 아이템 순서 조정 
			// bool bValue형에 대해 오름차순으로 정리한다. 그러면 false가 제일 앞에온다 
			_list_exchange_data.Sort( (lh, rh )=> lh.IsFinished.CompareTo( rh.IsFinished ) );
            
            // Cells are added after sorting, so finished offers end up after the ones still
            // available.
            foreach ( var data in _list_exchange_data)
                _TargetGrid.AddItem(data, false);

            _Refresh_ExchangeArea();

        }

        /// <summary>
        /// Stores the selected material and sets the route button from the exchange-get table: a
        /// ButtonOnOff of 1 enables it, any other value disables it, and a missing entry disables
        /// it and logs an error.
        /// </summary>
        void _Select_HaveItemArea(PParam3.PParamData_One.Data_Item item)
        {
            _cur_material_item = item;

			var one_itemExchangeInfo = PParam.Instance.GetData_ItemExchangeGetInfo(_cur_material_item.ID);

			var all_one_itemExchangeInfo = PParam.Instance.GetAllData_ItemExchangeGetInfo();

			if ( one_itemExchangeInfo != null )
            {
                if (one_itemExchangeInfo.ButtonOnOff == 1)
                {
                    _Set_BtnGetRoute(true);
                }
                else
                {
                    _Set_BtnGetRoute(false);
                }
            }
            else
            {
                _Set_BtnGetRoute(false);

                Logger.error(" cur_itemExchangeInfo가 null이다!!! ");
            }
        }

        /// <summary>
        /// Shows the button as enabled by hiding its child named Dimmed, and as disabled by showing
        /// that child.
        /// </summary>
        private void _Set_BtnGetRoute(bool active)
        {
            if (null != _BtnGetRoute)
            {
				Utility.findChild(_BtnGetRoute,"Dimmed").SetActive( !active ) ;
            }
            else
            {
                Logger.error(" 2_ButtonGetRoute가 null이다!!! ");
            }
        }

        /// <summary>
        /// Needs a selected material with an exchange-get entry; it then opens an OK message box
        /// titled with the how-to-get text and filled with that entry's TextID string.
        /// </summary>
        private void _OnClick_BtnGetRoute()
        {
            if (_cur_material_item != null)
            {
				var pParamData_One = PParam.Instance.GetData_ItemExchangeGetInfo( _cur_material_item.ID );

				if (pParamData_One == null)
				{
					Logger.error(" cur_itemExchangeInfo가 null이다!!! ");
					return;
				}

				// The sound name and numeric arguments are passed to the message box manager as
				// given.
				var msgBox		= SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                var title = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_POPUP_TITLE_EXCHANGE_ITEM_HOW_TO_GET );

                var desc = StringTable.GetString(pParamData_One.TextID);

                msgBox.setTitleAndDesc(title, desc);
            }
            else
            {
                Logger.error(" _cur_material_item이 null이다!!! ");
            }
        }

        /// <summary>
        /// Clears isSelected on every cell data in the offer grid; the cast assumes every cell
        /// holds an ExchangeCellData.
        /// </summary>
        void _DeselectAll_ExchangeArea()
        {
            var cell_datas = _TargetGrid.GetAllCellData();
            foreach (IReuseCellData datum in cell_datas)
            {
                (datum as ExchangeCellData).isSelected = false;
            }
        }

        void _Refresh_ExchangeArea()
        {
            // Redraws every cell from its current data so selection and limit changes become
            // visible.
            _TargetGrid.UpdateAllCellData();
        }


        /// <summary>
        /// Per-offer state shared by the widget and the cell: the widget writes isSelected,
        /// PurchaseCount and IsFinished, and the cell reads them when drawn. Selected and
        /// isSelected are the same flag.
        /// </summary>
        public class ExchangeCellData : IReuseCellData
        {
            public PParam3.PParamData_One.Data_ItemExchangeETCInfo Data;
            public bool isSelected;
            public Action<ExchangeCellData> Callback_Touch;

            /// <summary>
            /// Copied from the server history in _SetData_ExchangeArea; it stays 0 for offers with
            /// no history entry.
            /// </summary>
            public int PurchaseCount;

            //구매시 타입에 따라 갯수가 남아 있음
            public bool IsFinished;

            private int _index;
            public int Index { get { return _index; } set { _index = value; } }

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
        }
        #endregion
    }
}
