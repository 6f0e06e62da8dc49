/*
 * Shows guild donation options in normal and special groups and keeps them in sync with the
 * server's donation state. Awake builds one item per PParam donation entry, normal ones before
 * special ones. It also sets the static click callbacks on WigGuildDonateItem, so that donating
 * sends a request and then refreshes every item. Init requests the guild's donation info, then
 * fills the items and remaining time and shows the grids; it also registers a refresh callback in
 * the guild logic, which Leave clears. _GuildDonateRefresh matches server records to items by
 * donation ID and relies on the item order set in Awake.
 */
using UnityEngine;
using PParam3;
using System.Collections.Generic;
using PO;

namespace PO.UI
{
    class WigGuildDonate : Widget
    {
        [SerializeField] private GameObject     _donateItem;
        [SerializeField] private UIGrid         _gridNormal;
        [SerializeField] private UIGrid         _gridSpacial;
        [SerializeField] private GameObject     _donationInfo;
        [SerializeField] private UILabel        _lblRemainTime;
        [SerializeField] private WigGuildDonateInfoPopup _donateInfoPopup;

        /// <summary>
        /// Normal items take indices 0 to normal count minus 1, and special items follow; with 3
        /// normal and 2 special, the second special item is at index 4.
        /// </summary>
        private List<WigGuildDonateItem> _listDonateItem;
        private List<PParamData_One.Data_GuildDonationInfo> _normalGuildDonationInfo  = new List<PParamData_One.Data_GuildDonationInfo>();
        private List<PParamData_One.Data_GuildDonationInfo> _specialGuildDonationInfo = new List<PParamData_One.Data_GuildDonationInfo>();

        public WigGuildDonate() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            // Static, so the last WigGuildDonate to run Awake handles clicks from all donate
            // items.
            WigGuildDonateItem.OnclickDonateCallback = (pparamID) =>
            {
                PO.Logic.Guild.ReqDonateGuild(pparamID, () =>
                {
                    _GuildDonateRefresh();
                });
            };

            WigGuildDonateItem.OnclickInfoPopupCallback = (pparamID) =>
            {
                _donateInfoPopup.ShowPopup(pparamID);
            };

            _listDonateItem = new List<WigGuildDonateItem>();

            var donationInfoData = PParam.Instance.GetAllData_GuildDonationInfo();
            foreach (var iter in donationInfoData)
            {
                // DonationType 1 counts as normal; any other value goes to the special group.
                if(iter.Value.DonationType == 1)
                {
                    _normalGuildDonationInfo.Add(iter.Value);
                }
                else
                {
                    _specialGuildDonationInfo.Add(iter.Value);
                }
            }

            for (int i = 0; i < _normalGuildDonationInfo.Count; ++i)
            {
                // Each item's grid position follows the order in which PParam returns its entries.
                GameObject donateItem = Instantiate(_donateItem);
                donateItem.transform.SetParent(_gridNormal.transform, false);
                donateItem.SetActive(true);

                var comp = donateItem.GetComponent<WigGuildDonateItem>();
                comp.Init(_normalGuildDonationInfo[i]);
                _listDonateItem.Add(comp);
            }

            for (int i = 0; i < _specialGuildDonationInfo.Count; ++i)
            {
                GameObject donateItem = Instantiate(_donateItem);
                donateItem.transform.SetParent(_gridSpacial.transform, false);
                donateItem.SetActive(true);

                var comp = donateItem.GetComponent<WigGuildDonateItem>();
                comp.Init(_specialGuildDonationInfo[i]);
                _listDonateItem.Add(comp);
            }
        }

        public void Init()
        {
            // Activated first if needed; the grids and info object are shown only once the server
            // reply arrives.
            if (!gameObject.activeInHierarchy)
                gameObject.SetActive(true);

            
            PO.Logic.Guild.ReqGetMyGuildDonateInfo(() =>
            {
                _GuildDonateRefresh();
                _RefreshDonateRemainTime();
                for (int i = 0; i < _listDonateItem.Count; ++i)
                {
                    _listDonateItem[i].gameObject.SetActive(true);
                }

                _gridNormal.transform.parent.gameObject.SetActive(true);
                _gridSpacial.transform.parent.gameObject.SetActive(true);
                _donationInfo.SetActive(true);

                _gridNormal.Reposition();
                _gridSpacial.Reposition();
            });

            // true re-requests donation info and refreshes the items; false only updates the
            // remaining-time label.
            PO.Logic.Guild.GuildDonateRefreshCallback = (isAllRefresh) =>
            {
                if (isAllRefresh)
                {
                    PO.Logic.Guild.ReqGetMyGuildDonateInfo(() =>
                    {
                        _GuildDonateRefresh();
                    });
                }
                else
                    _RefreshDonateRemainTime();
            };
        }

        /// <summary>
        /// Clearing the callback stops the guild logic from calling into this widget after it is
        /// left.
        /// </summary>
        public void Leave()
        {
            PO.Logic.Guild.GuildDonateRefreshCallback = null;
        }

        void _GuildDonateRefresh()
        {
            Shared.GuildDonationInfo info = null;

            for (int i = 0; i < _normalGuildDonationInfo.Count; ++i)
            {
                // A matching server record sets the chain count and marks the item complete when
                // donation is no longer possible. Without a record the item shows zero chains and
                // is not complete.
                info = Singleton<Account>.Instance.GuildContainer.GuildDonationInfo.Find(v => v.DonationID == _normalGuildDonationInfo[i].ID);
                if (info != null)
                {
                    _listDonateItem[i].SetChainCount(info.ChainCount);
                    _listDonateItem[i].SetComplete(!info.possible);
                }
                else
                {
                    _listDonateItem[i].SetChainCount(0);
                    _listDonateItem[i].SetComplete(false);
                }
            }

            for (int i = 0; i < _specialGuildDonationInfo.Count; ++i)
            {
                info = Singleton<Account>.Instance.GuildContainer.GuildDonationInfo.Find(v => v.DonationID == _specialGuildDonationInfo[i].ID);
                if (info != null)
                {
                    // Special items are offset by the normal count, matching the order built in
                    // Awake.
                    _listDonateItem[ _normalGuildDonationInfo.Count + i].SetChainCount(info.ChainCount);
                    _listDonateItem[ _normalGuildDonationInfo.Count + i].SetComplete(!info.possible);
                }
                else
                {
                    _listDonateItem[ _normalGuildDonationInfo.Count +  i].SetChainCount(0);
                    _listDonateItem[ _normalGuildDonationInfo.Count +  i].SetComplete(false);
                }
            }

            // Each item redraws after its count and complete state are set.
            for (int i = 0; i< _listDonateItem.Count; ++i)
            {
                _listDonateItem[i].RefreshData();
            }
        }

        void _RefreshDonateRemainTime()
        {
            // The guild container's remaining donate time is formatted and inserted into the
            // string table text with ID 204690.
            _lblRemainTime.text = StringTable.GetString(204690, Utility.GetRemainTime(Singleton<Account>.Instance.GuildContainer.DonateRemainTime));
        }
    }
}
