/*
 * Carries one field boss event into a reusable scroll-list cell, along with the cell's list index
 * and selection flag.
 */
using UnityEngine;
using PParam3;
using System;
using JsonFx.Json;
using PO;

namespace PO.UI {
    public class FieldBossInfoCellData : IReuseCellData {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public BossEventInfo BossEventInfo { get; set; }
    }
}
