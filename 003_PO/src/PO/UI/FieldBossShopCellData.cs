using ClientCommon;
using UnityEngine;
using UTIL;
using PParam3;
using PParamAutogen;
using System;
using JsonFx.Json;
using JsonFx.Json.Converters;
using UT;
using PO;
using Common;
using PO.View;

namespace PO.UI {
    /// <summary>
    /// Data for one boss-shop cell, carrying the server's current time and the daily reset time
    /// with the goods.
    /// </summary>
    public class FieldBossShopCellData : IReuseCellData {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public ShopGoodsInfo ShopGoodsInfo { get; set; }
        public DateTime ServerTimeNow { get; set; }
        public DateTime DailyResetTime { get; set; }
    }
}
