/*
 * Holds the row data for one achievement cell in a reusable scroll list.
 */
using PO.Logic;
using System;
using UnityEngine;

namespace PO.UI
{
    public class AchievementCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }
        public AchievementInfo AchievementInfo { get; set; }
    }
}
