/*
 * Reusable-grid cell data for a guild member list, pairing the IReuseCellData index and selection
 * flag with one GuildMemberData record.
 */
using System;
using Shared;

namespace PO.UI
{
    internal class GuildMemberListItemData : IReuseCellData
    {
        private int _index;

        #region Interface_IReuseCellData

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public bool Selected
        {
            get; set;
        }

        #endregion

        public GuildMemberData GuildMemberData
        {
            get; set;
        }
    }
}
