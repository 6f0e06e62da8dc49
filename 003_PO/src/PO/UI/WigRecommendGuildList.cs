/*
 * Groups the search bar and the list view, passing list refreshes down to them. Awake copies this
 * widget's three callback properties into the children, taking whatever values they hold at that
 * moment. A value assigned later does not reach the children.
 */
using System;
using Shared;
using UnityEngine;

namespace PO.UI
{
    internal class WigRecommendGuildList : Widget
    {
        #region Variables
        [SerializeField] private WigRecommendGuildSearch _wigRecommendGuildSearch;
        [SerializeField] private WigRecommendGuildListView _wigRecommendGuildListView;
        #endregion

        #region Properties
        public Action<GameObject> OnClickListItem { get; set; }
        public Action OnRefreshList { get; set; }
        public Action<string> OnSearchGuild { get; set; }
        #endregion

        #region Constructor
        public WigRecommendGuildList()
            : base(UpdateType.None)
        {
        }
        #endregion

        #region MonoBehaviour
        protected override void Awake()
        {
            base.Awake();
            _wigRecommendGuildSearch.OnClickSearch = OnSearchGuild;
            _wigRecommendGuildSearch.OnClickRefresh = OnRefreshList;
            _wigRecommendGuildListView.OnClickListItem = OnClickListItem;
        }
        #endregion

        #region Functions
        public void Init()
        {
            RefreshList(true, false);
        }

        public void Leave()
        {
            _wigRecommendGuildSearch.Leave();
            _wigRecommendGuildListView.Leave();
        }

        /// <summary>
        /// recreate true rebuilds every cell from the current list, and false only redraws the
        /// existing cells. delay true also starts the search button's cooldown.
        /// </summary>
        public void RefreshList(bool recreate = true, bool delay = false)
        {
            _wigRecommendGuildListView.Refresh(recreate);
            if (delay)
                _wigRecommendGuildSearch.SetSearchDelay();
        }

        /// <summary>
        /// The list view decides the highlight from SelectedRecommendGuildIdx.
        /// </summary>
        public void SelctItem(GameObject selectItem)
        {
            _wigRecommendGuildListView.SelectItem(selectItem);
        }
        #endregion
    }
}
