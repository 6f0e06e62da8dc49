/*
 * Coordinates the recommended-guild panel made of an info widget, a list widget and an empty-state
 * object. Awake connects the children's events to handlers here and picks an empty-state icon by
 * the player's alliance. Init and the refresh and search handlers request data from the server. On
 * reply, they store the first guild's GIDX in GuildContainer.SelectedRecommendGuildIdx, or 0 when
 * the list is empty. The children read that shared index when they refresh. Join and cancel
 * refresh both children without rebuilding the list cells, while refresh and search rebuild them.
 */
using System.Collections.Generic;
using PO.Logic;
using Shared;
using UnityEngine;

namespace PO.UI
{
    internal class WigRecommendGuild : Widget
    {
        #region Variables
        /// <summary>
        /// Empty-state icon paths for the two alliances; WigRecommendGuildInfo uses the same paths.
        /// </summary>
        readonly string ICON_PATH_ARKEND = "ETC/Item_arkend_1";
        readonly string ICON_PATH_BELZABUB = "ETC/Item_belzabub_1";

        [SerializeField] private WigRecommendGuildInfo _wigRecommendGuildInfo;
        [SerializeField] private WigRecommendGuildList _wigRecommendGuildList;
        [SerializeField] private GameObject _notExistsGuild;
        #endregion

        #region Properties
        #endregion

        #region Constructor
        public WigRecommendGuild()
            : base(UpdateType.None)
        {
        }
        #endregion

        #region MonoBehaviour
        protected override void Awake()
        {
            base.Awake();
            // WigRecommendGuildList copies these delegates into its search and list-view children
            // in its own Awake. They reach those children only if this assignment happens first.
            _wigRecommendGuildList.OnClickListItem = _OnClickListItem;
            _wigRecommendGuildList.OnRefreshList = _OnRefreshList;
            _wigRecommendGuildList.OnSearchGuild = _OnSearchGuild;
            _wigRecommendGuildInfo.OnClickJoin = _OnClickJoin;
            _wigRecommendGuildInfo.OnClickJoinCancel = _OnClickJoinCancel;

            Texture2D texture = null;
            // Any alliance other than Arkand gets the second icon.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                texture = SingletonMB<ResourceManager>.Instance.GetIcon(ICON_PATH_ARKEND);
            }
            else
            {
                texture = SingletonMB<ResourceManager>.Instance.GetIcon(ICON_PATH_BELZABUB);
            }

            // If the empty-state object has no UITexture beneath it, the icon is simply not set.
            UITexture uiTexture = _notExistsGuild.GetComponentInChildren<UITexture>();
            if (uiTexture != null)
            {
                uiTexture.mainTexture = texture;
            }
        }
        #endregion

        #region Functions
        public void Init()
        {
            // All three parts are hidden until the server replies, so no stale list shows while
            // waiting.
            if (!gameObject.activeInHierarchy)
                gameObject.SetActive(true);

            _notExistsGuild.SetActive(false);
            _wigRecommendGuildInfo.gameObject.SetActive(false);
            _wigRecommendGuildList.gameObject.SetActive(false);

            // NOTE: 답장이 오면 정보 알려줌.
            Logic.Guild.ReqGetRecommendGuildList(() =>
            {
                List<GuildData> guildDataList = Account.Instance.GuildContainer.GetRecommendGuildList();
                // Reset to 0 first, so an empty reply leaves "no selection", the value
                // WigRecommendGuildInfo.Refresh checks.
                Account.Instance.GuildContainer.SelectedRecommendGuildIdx = 0;
                if (guildDataList.Count > 0)
                {
                    _notExistsGuild.SetActive(false);
                    _wigRecommendGuildInfo.gameObject.SetActive(true);
                    _wigRecommendGuildList.gameObject.SetActive(true);

                    // The first guild becomes selected; for example, a reply with GIDX 501 and 730
                    // selects 501.
                    Account.Instance.GuildContainer.SelectedRecommendGuildIdx = guildDataList[0].GIDX;

                    // Both children read the selection just set, so it must be stored before these
                    // Init calls.
                    _wigRecommendGuildInfo.Init();
                    _wigRecommendGuildList.Init();
                }
                else
                {
                    _notExistsGuild.SetActive(true);
                    _wigRecommendGuildInfo.gameObject.SetActive(false);
                    _wigRecommendGuildList.gameObject.SetActive(false);
                }
            });
        }

        public void Leave()
        {
            // Clearing the selection means a stale GIDX is not used on the next Init.
            Account.Instance.GuildContainer.SelectedRecommendGuildIdx = 0;

            _wigRecommendGuildInfo.Leave();
            _wigRecommendGuildList.Leave();

            _notExistsGuild.SetActive(false);
            _wigRecommendGuildInfo.gameObject.SetActive(false);
            _wigRecommendGuildList.gameObject.SetActive(false);
        }

        private void _OnClickListItem(GameObject selectItem)
        {
            // The clicked cell has already written its GIDX to SelectedRecommendGuildIdx, so the
            // list and info redraw from that value.
            _wigRecommendGuildList.SelctItem(selectItem);
            _wigRecommendGuildInfo.Refresh();
        }

        private void _OnClickJoin()
        {
            // After the join reply, the info panel redraws its button label and the cells update
            // in place (recreate false), so the applicant state shows without rebuilding.
            Logic.Guild.ReqJoinToGuild(() =>
            {
                _wigRecommendGuildInfo.Refresh();
                _wigRecommendGuildList.RefreshList(false, false);
            });
        }

        private void _OnClickJoinCancel()
        {
            Logic.Guild.ReqCancelGuildApply(() =>
            {
                _wigRecommendGuildInfo.Refresh();
                _wigRecommendGuildList.RefreshList(false, false);
            });
        }

        private void _OnRefreshList()
        {
            // Refetches the list, reselects the first guild (or 0 when empty) and rebuilds the
            // cells, since the set of guilds may differ.
            Logic.Guild.ReqGetRecommendGuildList(() =>
            {
                List<GuildData> guildDataList = Account.Instance.GuildContainer.GetRecommendGuildList();
                Account.Instance.GuildContainer.SelectedRecommendGuildIdx = 0;
                if (guildDataList.Count > 0)
                {
                    Account.Instance.GuildContainer.SelectedRecommendGuildIdx = guildDataList[0].GIDX;
                }

                _wigRecommendGuildInfo.Refresh();
                _wigRecommendGuildList.RefreshList(true, false);
            });
        }

        private void _OnSearchGuild(string keyword)
        {
            // Search results arrive through the same recommended list, so the same selection and
            // rebuild steps follow.
            Logic.Guild.ReqSearchGuild(keyword, () =>
            {
                List<GuildData> guildDataList = Account.Instance.GuildContainer.GetRecommendGuildList();
                Account.Instance.GuildContainer.SelectedRecommendGuildIdx = 0;
                if (guildDataList.Count > 0)
                {
                    Account.Instance.GuildContainer.SelectedRecommendGuildIdx = guildDataList[0].GIDX;
                }

                _wigRecommendGuildInfo.Refresh();
                _wigRecommendGuildList.RefreshList(true, false);
            });
        }
        #endregion
    }
}
