/*
 * Holds one dungeon-list row for the reusable scroll view: slot index, selection flag, a dungeon
 * ID and the dungeon's parameter data.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class RaidDungoenInfoCellData : IReuseCellData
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

        public int DungeonID { get; set; }

        public PParam3.PParamData_One.Data_DungeonInfo Info { get; set; }
    }
}
