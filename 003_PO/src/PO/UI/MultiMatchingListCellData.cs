/*
 * Carries one multi-match entry for a reusable list cell, plus that cell's list index and
 * selection state.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class MultiMatchingListCellData : IReuseCellData
    {
        public MultiMatchInfo MatchInfo = null;

        public int Index { get; set; }
        public bool Selected { get; set; }
    }
}
