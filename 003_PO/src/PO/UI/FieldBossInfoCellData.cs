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
    /// Data for one field boss cell; BossEventInfo must be set before the cell's UpdateData runs.
    /// </summary>
    public class FieldBossInfoCellData : IReuseCellData {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public BossEventInfo BossEventInfo { get; set; }
    }
}
