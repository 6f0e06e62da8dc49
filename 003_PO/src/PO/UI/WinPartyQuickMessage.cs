/*
 * Shows pending party invites or join requests in one reusable grid, choosing the list by
 * _currentType. Rows call back here to accept, refuse or open the sender's hero menu, and the
 * accept and refuse calls pass whether the window is in join mode. Each rebuild reads the matching
 * list from the account's PartyDataContainer and sorts it by remaining time. Once opened, the
 * window registers with Logic.Party to rebuild whenever the lists change, and UpdateRemainTime
 * refreshes the countdowns in place.
 */
namespace PO.UI
{
    using PParam3;
    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;

    public class WinPartyQuickMessage : WindowBase
    {
        [SerializeField]
        private GameObject _refreshButton;
        [SerializeField]
        private UILabel _tabLabel;
        [SerializeField]
        private UIReuseGrid _uiReuseGrid;
        /// <summary>
        /// Decides which list the grid shows; starts as Invite and changes only through
        /// ChangeMessageTypeMode.
        /// </summary>
        private PartyData.QuickMsgType _currentType;

        public WinPartyQuickMessage() : base(WinID.PartyQuickMessage, UpdateType.None)
        {
            this._currentType = PartyData.QuickMsgType.Invite;
        }

        /// <summary>
        /// Finds the touched hero in the current mode's list; an index not in that list opens
        /// nothing.
        /// </summary>
        private void _CallbackHeroMenu(long idx)
        {
            List<PartyData> inviteDataList = null;
            if (this._currentType == PartyData.QuickMsgType.Invite)
            {
                inviteDataList = Singleton<Account>.Instance.PartyDataContainer.GetInviteDataList();
            }
            else
            {
                inviteDataList = Singleton<Account>.Instance.PartyDataContainer.GetJoinDataList();
            }
            PartyData data = inviteDataList.Find(v => v.heroIdx == idx);
            if (data != null)
            {
                Logic.RefreshUI.OtherHeroMenu(idx, data.heroName, OtherHeroMenu.Pivot.Center);
            }
        }

        /// <summary>
        /// Registered in OnOpenWindowDone; rebuilds the grid from the current mode's list.
        /// </summary>
        private void _CallbackInviteAndJoinListModified()
        {
            List<PartyData> partyDataList = null;
            if (this._currentType == PartyData.QuickMsgType.Invite)
            {
                partyDataList = Singleton<Account>.Instance.PartyDataContainer.GetInviteDataList();
            }
            else
            {
                partyDataList = Singleton<Account>.Instance.PartyDataContainer.GetJoinDataList();
            }
            this.BuildPartyMessageItemGrid(partyDataList);
        }

        /// <summary>
        /// The first argument is true in join mode, so the same row buttons serve both invites and
        /// join requests.
        /// </summary>
        private void _CallbackTouchAccept(long touchHeroIdx)
        {
            Logic.Party.RequestAcceptToParty(this._currentType == PartyData.QuickMsgType.Join, touchHeroIdx);
        }

        private void _CallbackTouchRefuse(long touchHeroIdx)
        {
            Logic.Party.RequestRefuseToParty(this._currentType == PartyData.QuickMsgType.Join, touchHeroIdx, 0, null);
        }

        /// <summary>
        /// Same rebuild as the list-modified callback, triggered by the refresh button.
        /// </summary>
        private void _OnTouchRefresh(ButtonHandler touched)
        {
            List<PartyData> partyDataList = null;
            if (this._currentType == PartyData.QuickMsgType.Invite)
            {
                partyDataList = Singleton<Account>.Instance.PartyDataContainer.GetInviteDataList();
            }
            else
            {
                partyDataList = Singleton<Account>.Instance.PartyDataContainer.GetJoinDataList();
            }
            this.BuildPartyMessageItemGrid(partyDataList);
        }

        /// <summary>
        /// Sorts the passed list itself with the longest remaining time first, so 5000 ms comes
        /// before 2000 ms. It then adds one row per entry with no count cap, and each row records
        /// the current mode.
        /// </summary>
        public void BuildPartyMessageItemGrid(List<PartyData> partyDataList)
        {
            partyDataList.Sort(delegate (PartyData a, PartyData b) {
                if (a.remainMilliSecTime > b.remainMilliSecTime)
                {
                    return -1;
                }
                if (a.remainMilliSecTime < b.remainMilliSecTime)
                {
                    return 1;
                }
                return 0;
            });
            this._uiReuseGrid.ClearItem(false);
            for (int i = 0; i < partyDataList.Count; i++)
            {
                PartyListCellData udata = new PartyListCellData();
                udata.Index = i;
                udata.refHeroIdx = partyDataList[i].heroIdx;
                udata.type = this._currentType;
                this._uiReuseGrid.AddItem(udata, false);
            }
            this._uiReuseGrid.UpdateAllCellData(false);
        }

        /// <summary>
        /// Updates only the mode and the title; the grid keeps its rows until the next rebuild, and
        /// other types leave the title unchanged.
        /// </summary>
        public void ChangeMessageTypeMode(PartyData.QuickMsgType type)
        {
            this._currentType = type;
            switch (type)
            {
                case PartyData.QuickMsgType.Invite:
                    this._tabLabel.text = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_INVITE);
                    break;

                case PartyData.QuickMsgType.Join:
                    this._tabLabel.text = StringTable.GetString(_ID_TextTable.T_MB_TITLE_PARTY_JOIN);
                    break;
            }
        }

        /// <summary>
        /// Each pooled row gets its accept, refuse and hero-menu callbacks once, and reused rows
        /// keep them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(this._refreshButton, new ButtonHandler.listener(this._OnTouchRefresh));
            this._uiReuseGrid.InitData(null);
            foreach (UIReuseScrollViewCell cell in this._uiReuseGrid.CellListData)
            {
                ListLine_PartyQuickMessage messageLine = cell as ListLine_PartyQuickMessage;
                messageLine.SetButtonsCallback(new Action<long>(this._CallbackTouchAccept), new Action<long>(this._CallbackTouchRefuse), new Action<long>(this._CallbackHeroMenu));
            }
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            Logic.Party.SetCallbackListModified(new Action(this._CallbackInviteAndJoinListModified));
        }

        /// <summary>
        /// Matches each row's hero against the invite and join lists together, so it works in
        /// either mode; rows whose hero is in neither list keep their old time.
        /// </summary>
        public void UpdateRemainTime()
        {
            List<PartyData> dataList = new List<PartyData>();
            dataList.AddRange(Singleton<Account>.Instance.PartyDataContainer.GetInviteDataList());
            dataList.AddRange(Singleton<Account>.Instance.PartyDataContainer.GetJoinDataList());
            foreach (ListLine_PartyQuickMessage line in this._uiReuseGrid.CellListData)
            {
                PartyData data = dataList.Find(v => v.heroIdx == line.GetRefHeroIdx());
                if (data != null)
                {
                    line.SetRemainTime(data.remainMilliSecTime);
                }
            }
        }
    }
}
