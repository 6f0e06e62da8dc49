/*
 * Holds one raid-list row for the reusable scroll view: its slot index, a selection flag and the
 * boss event the row shows.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class FieldRaidInfoCellData : IReuseCellData
    {
        private int index;

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public bool Selected { get; set; }

        public BossEventInfo Info { get; set; }
    }
}
