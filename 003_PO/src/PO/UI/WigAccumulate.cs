/*
 * Lists the account's cumulative purchase events in a reusable grid and counts down the shared
 * expiry time. Refresh rebuilds the grid and then updates the label; the per-frame update only
 * updates the label. Once expiry has passed, _isExpire latches. After that, each tick skips the
 * label and clears the account's cumulative event info whenever the dictionary is non-null. Each
 * visible slot reports its own expiry, and any expired slot triggers a request to fetch the
 * cumulative data again.
 */
using System;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WigAccumulate : WigEvents
    {
        /// <summary>
        /// Grid cell data: the event table row, that row's shop goods index, and the dictionary key
        /// as Index.
        /// </summary>
        public class EventAccumulateSlotCellData : IReuseCellData
        {
            public PParamData_One.Data_PurchaseGoodsEvent purchaseGoodsEvent;
            public int param;
            private int _index;
            
            public int Index
            {
                get => _index;
                set => _index = value;
            }
            
            public bool Selected { get; set; }
        }
        
        [SerializeField] private UILabel _remainTime;
        [SerializeField] private UIReuseGrid _reuseGrid;
        private PParamData_One.Data_PurchaseGoodsEvent _currentPurchaseGoodsEvent;
        private bool _isExpire;

        public override void update(float elapsed_time)
        {
            _UpdateRemainTime();
        }

        public void Refresh()
        {
            _CreateAccumulateSlotCellDatas();
            _UpdateRemainTime();
        }

        private void _CreateAccumulateSlotCellDatas()
        {
            // The grid is emptied and reset before refilling, so cells from an earlier Refresh do
            // not remain.
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem();
            
            foreach (var purchaseGoodsCumulateInfo in Account.Instance.EventContainer.GetPurchaseGoodsCumulateDic())
            {
                var Data_PurchaseGoodsEvent = PParam.Instance.GetData_PurchaseGoodsEvent(purchaseGoodsCumulateInfo.Value.EventIndex);
                var eventAccumulateSlotCellData = new EventAccumulateSlotCellData();
                eventAccumulateSlotCellData.purchaseGoodsEvent = Data_PurchaseGoodsEvent;
                eventAccumulateSlotCellData.Index = purchaseGoodsCumulateInfo.Key;
                eventAccumulateSlotCellData.param = Data_PurchaseGoodsEvent.ShopGoodsIndex;
                // Items are added without refreshing, and the whole grid is refreshed once
                // afterwards by UpdateAllCellData.
                _reuseGrid.AddItem(eventAccumulateSlotCellData, false);
            }
            _reuseGrid.UpdateAllCellData(false);
        }

        public void _UpdateRemainTime()
        {
            if (_isExpire)
            {
                if (Account.Instance.EventContainer.GetPurchaseGoodsCumulateDic() != null)
                {
                    Account.Instance.EventContainer.ClearPurchaseGoodsEventInfo();
                }
                return;
            }

            var remainTime = Utility.GetRemainTimeToString(Account.Instance.EventContainer.ExpireTime_CumulateEvent - DateTime.UtcNow);
            _remainTime.text = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_EVENT_SHOP_REMAINTIME), remainTime);
            // The flag is set after the label is written, so the tick that crosses expiry still
            // shows the label once. The clearing branch runs from the next tick onward.
            _isExpire = DateTime.UtcNow > Account.Instance.EventContainer.ExpireTime_CumulateEvent;

            var eventAccumulateSlots = _reuseGrid.GetComponentsInChildren<EventAccumulateSlot>();
            bool isSlotExpire = false;
            foreach (var eventAccumulateSlot in eventAccumulateSlots)
            {
                // isSlotExpire latches to true as soon as any slot reports expiry; a later false
                // report cannot reset it.
                eventAccumulateSlot.UpdateRemainTime((expire) =>
                {
                    if (!isSlotExpire)
                        isSlotExpire = expire;
                });
            }

            // Runs on every tick in which any slot reports expiry, not just once.
            if (isSlotExpire)
            {
                Logic.Events.ReqGetPurchaseGoodsCumulate();
            }
        }
    }
}
