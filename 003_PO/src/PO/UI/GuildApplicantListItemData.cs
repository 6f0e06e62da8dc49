/*
 * Cell data for a guild applicant list in a reusable grid. It holds the cell index and selection
 * flag that IReuseCellData requires, plus the applicant's hero index, whether the buttons are
 * enabled, and accept and reject callbacks that stay null until they are assigned.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    internal class GuildApplicantListItemData : IReuseCellData
    {
        private int _index;
        private long _HeroIdx;
        private bool _bBtnEnable;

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

        #region Properties

        public long HeroIdx
        {
            get { return _HeroIdx; }
            set { _HeroIdx = value; }
        }

        public bool ButtonEnable
        {
            get { return _bBtnEnable; }
            set { _bBtnEnable = value; }
        }

        #endregion

        public Action OnClickAccept
        {
            get; set;
        }
        
        public Action OnClickReject
        {
            get; set;
        }

    }
}
