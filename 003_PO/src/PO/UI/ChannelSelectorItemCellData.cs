/*
 * Plain data object for one channel row in a list built on IReuseCellData; it holds settable state
 * and a callback slot and has no logic of its own.
 */
using UnityEngine;
using PO;
using Shared;
using System;

namespace PO.UI
{
    public class ChannelSelectorItemCellData : IReuseCellData
    {
        public int Index { get; set; }
        public ChannelInfo ChannelInfo;
        public bool IsOn;
        public bool Selected { get; set; }
        public Action<int, bool> UpdateSlotAndButtonStatesHandler { get; set; }
    }
}
