/*
 * Carries one shop goods entry into a reusable scroll-list cell, together with the current server
 * time and the daily reset time.
 */
using UnityEngine;
using PParam3;
using System;
using JsonFx.Json;
using PO;

namespace PO.UI {
    public class FieldBossShopCellData : IReuseCellData {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public ShopGoodsInfo ShopGoodsInfo { get; set; }
        public DateTime ServerTimeNow { get; set; }
        public DateTime DailyResetTime { get; set; }
    }
}
