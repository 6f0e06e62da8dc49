/*
 * Drives an event shop window. Refresh(eventID) looks up the event's table row and the account's
 * live shop state, then fills two reusable grids: one lists the currencies the shop displays and
 * one lists its goods. update rewrites the remaining-time label on every call until the shop's
 * expiry passes. When that happens it sets IsExpire and redraws the goods grid once.
 * UpdatePurchasEventShopGoods swaps in a purchased goods record and redraws both grids. Refresh
 * must run before update or a purchase update, because all three read the state it stores.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using Shared;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigShop : WigEvents
    {
        /// <summary>
        /// Cell data for one currency in the cost grid; type holds a CurrencyType value as an int
        /// and param the matching display parameter from the table row.
        /// </summary>
        public class EventCostTypeSlotCellData : IReuseCellData
        {
            #region IReuseCellData멤버

            public int type;
            public int param;

            private int _index = 0;

            public int Index
            {
                get => _index;
                set => _index = value;
            }

            public bool Selected { get; set; }
            #endregion
        }

        /// <summary>
        /// Cell data for one goods entry; wigShop gives the cell a reference back to the widget
        /// that built it.
        /// </summary>
        public class EventGoodsSlotCellData : IReuseCellData
        {
            #region IReuseCellData멤버

            public EventShopGoodsInfo eventShopGoodsInfo;
            public WigShop           wigShop;

            private int _index = 0;

            public int Index
            {
                get => _index;
                set => _index = value;
            }

            public bool Selected { get; set; }
            #endregion
        }
        //---------------------------------------------------------------------
        //[Prefab]
        //---------------------------------------------------------------------
        // Inspector
        [SerializeField] private UIReuseGrid _reuseCostTypeList;
        [SerializeField] private UIReuseGrid _reuseGoodsList;
        [SerializeField] private UILabel     _remainTime;

        //---------------------------------------------------------------------
        // Field
        //---------------------------------------------------------------------
        EventShopInfo               _currentEventShopInfo     = null;
        /// <summary>
        /// Table row for the shown event, with fourteen display cost type/param pairs; Refresh sets
        /// it together with _currentEventShopInfo, the account-side state that holds the goods list
        /// and ExpireTime.
        /// </summary>
        PParamData_One.Data_EventShop _currentPparamEventShop = null;
        //---------------------------------------------------------------------
        // Property
        //---------------------------------------------------------------------
        public bool IsExpire { get; set; }

        //---------------------------------------------------------------------
        // Unity Event
        //---------------------------------------------------------------------
        #region Unity Event
        protected override void Awake()
        {
            base.Awake();
        }
        #endregion

        //---------------------------------------------------------------------
        // Update
        //---------------------------------------------------------------------
        #region Update
        public override void update(float elapsed_time)
        {
            // Only ticks the remaining-time label; it reads _currentEventShopInfo, so it relies on
            // Refresh having run.
            _UpdateRemaiTime();
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Order matters: the shop info and table row are stored before _UpdateRemaiTime and the
        /// grid builders read them, and IsExpire is cleared first so _UpdateRemaiTime does not
        /// return early when a shop is shown again.
        /// </summary>
        public void Refresh( int eventID )
        {
            //이벤트 시간제 한
            _remainTime.enabled = PParam
                                 .Instance
                                 .GetAllData_EventShop()
                                 .Find( ( KeyValuePair<int, PParamData_One.Data_EventShop> t ) =>
                                         {
                                             // The remaining-time label is enabled only when the
                                             // first table row for this event has EnableTimeCheck
                                             // equal to 0.
                                             return t.Value.EventID == eventID;
                                         }
                                  ).Value.EnableTimeCheck == 0;

            _currentEventShopInfo = Account.Instance.EventContainer.EventShopInfos[eventID];

            // Keeps the first table row whose EventID matches; later rows for the same event are
            // ignored.
            foreach ( var pair in PParam.Instance.GetAllData_EventShop() )
            {
                if ( pair.Value.EventID == eventID )
                {
                    _currentPparamEventShop = pair.Value;
                    break;
                }
            }

            this.IsExpire = false;
            _UpdateRemaiTime();
            _CreateCostTypeSlotCellDatas();
            _CreateGoodsSlotCellDatas();
        }

        /// <summary>
        /// Rebuilds the cost grid from the table row's DisplayCostType/DisplayCostParam pairs,
        /// taken in order from 1 to 14.
        /// </summary>
        private void _CreateCostTypeSlotCellDatas()
        {
            _reuseCostTypeList.RemoveCellAll();
            _reuseCostTypeList.InitData();
            _reuseCostTypeList.ClearItem();

            int indexCounter = 0;
            // indexCounter advances only when a cell is added, so skipped None pairs leave no
            // gaps: if pairs 1 and 3 are set and pair 2 is None, the cells get Index 0 and 1.
            Action<int, int> createCostTypeSlotCellData = ( int type, int param ) =>
            {
                if ( type == (int)CurrencyType.None )
                    return;

                EventCostTypeSlotCellData eventCostTypeSlotCellData = new EventCostTypeSlotCellData();
                eventCostTypeSlotCellData.type  = type;
                eventCostTypeSlotCellData.param = param;
                eventCostTypeSlotCellData.Index = indexCounter;
                _reuseCostTypeList.AddItem( eventCostTypeSlotCellData );

                ++indexCounter;
            };
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType1, _currentPparamEventShop.DisplayCostParam1 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType2, _currentPparamEventShop.DisplayCostParam2 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType3, _currentPparamEventShop.DisplayCostParam3 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType4, _currentPparamEventShop.DisplayCostParam4 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType5, _currentPparamEventShop.DisplayCostParam5 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType6, _currentPparamEventShop.DisplayCostParam6 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType7, _currentPparamEventShop.DisplayCostParam7 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType8, _currentPparamEventShop.DisplayCostParam8 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType9, _currentPparamEventShop.DisplayCostParam9 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType10, _currentPparamEventShop.DisplayCostParam10 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType11, _currentPparamEventShop.DisplayCostParam11 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType12, _currentPparamEventShop.DisplayCostParam12 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType13, _currentPparamEventShop.DisplayCostParam13 );
            createCostTypeSlotCellData( _currentPparamEventShop.DisplayCostType14, _currentPparamEventShop.DisplayCostParam14 );

            // Redraws the cells once, after all items are added.
            _reuseCostTypeList.UpdateAllCellData();
        }

        /// <summary>
        /// Rebuilds the goods grid with one cell per entry of the account's goods list; each cell's
        /// Index equals its list position.
        /// </summary>
        private void _CreateGoodsSlotCellDatas()
        {
            _reuseGoodsList.RemoveCellAll();
            _reuseGoodsList.InitData();
            _reuseGoodsList.ClearItem( false );

            for ( int i = 0; i < _currentEventShopInfo.EventShopGoodsInfoList.Count; ++i )
            {
                EventGoodsSlotCellData eventGoodsSlotCellData = new EventGoodsSlotCellData();

                EventShopGoodsInfo eventShopGoodsInfo = _currentEventShopInfo.EventShopGoodsInfoList[i];
                eventGoodsSlotCellData.Index             = i;
                eventGoodsSlotCellData.wigShop           = this;
                eventGoodsSlotCellData.eventShopGoodsInfo = eventShopGoodsInfo;

                _reuseGoodsList.AddItem( eventGoodsSlotCellData, false );
            }
            _reuseGoodsList.UpdateAllCellData();
        }
        #endregion

        #region Update
        /// <summary>
        /// Once IsExpire is set this returns at once, so the label keeps its last text and the
        /// goods grid is redrawn only on the tick when the expiry is first seen.
        /// </summary>
        private void _UpdateRemaiTime()
        {
            if ( this.IsExpire )
                return;

            // ExpireTime is compared with DateTime.UtcNow here and below, so it is treated as a
            // UTC time.
            string remainTimeSpanToString = Utility.GetRemainTimeToString( _currentEventShopInfo.ExpireTime - DateTime.UtcNow );
            _remainTime.text = string.Format( StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_EVENT_SHOP_REMAINTIME ), remainTimeSpanToString );

            this.IsExpire = DateTime.UtcNow > _currentEventShopInfo.ExpireTime;

            // Redraws the goods cells so they can show the new expired state.
            if ( this.IsExpire )
                _reuseGoodsList.UpdateAllCellData();
        }
        #endregion

        #region Goods구매
        /// <summary>
        /// Replaces the stored EventShopGoods of each entry whose Index and EventID both match the
        /// purchased record, then redraws both grids so the cost and goods cells show the new data.
        /// </summary>
        public void UpdatePurchasEventShopGoods( EventShopGoods eventShopGoods )
        {
            for ( int i = 0; i < _currentEventShopInfo.EventShopGoodsInfoList.Count; ++i )
            {
                EventShopGoodsInfo eventShopGoodsInfo = _currentEventShopInfo.EventShopGoodsInfoList[i];

                // Matching needs both fields; Index alone is not used as the key.
                if ( eventShopGoodsInfo.EventShopGoods.Index   == eventShopGoods.Index &&
                     eventShopGoodsInfo.EventShopGoods.EventID == eventShopGoods.EventID )
                {
                    eventShopGoodsInfo.EventShopGoods = eventShopGoods;
                }
            }
            _reuseCostTypeList.UpdateAllCellData();
            _reuseGoodsList.UpdateAllCellData();
        }
        #endregion
    }
}
