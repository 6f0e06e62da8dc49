/*
 * Hosts the ad reward window, whose only tab is the growth material page. Each time the window
 * opens it shows that tab and asks the server for skip data. The reply fills a label with how long
 * ad skipping stays active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
namespace UI
{
	public class WinAdReward : WindowBase 
	{
        #region ENUM
        /// <summary>
        /// Tab pages and buttons are indexed by these values; Max only marks the count.
        /// </summary>
        public enum eTabCategory
        {
            GrowthMatApply = 0,

            Max,
        }
        #endregion

        #region FIELD
        [SerializeField] private UIGrid _tabGrid = null;
        [SerializeField] private List<GameObject> _tabBtnObjs = null;
        [SerializeField] private List<GameObject> _tabGroupPages = null;
        [SerializeField] private UILabel _adSkip_remainTime_label = null;

        eTabCategory _curr_tabCategory;

        #endregion

        #region Method
        public WinAdReward() : base(WinID.AdReward, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_tabBtnObjs[(int)eTabCategory.GrowthMatApply], e => SetChangeTab(eTabCategory.GrowthMatApply)).UseTab(null, "SpriteDecoActive", "LabelButton");
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            _Init();
        }

        /// <summary>
        /// Activates the page whose list index equals the tab value and hides every other page.
        /// Pages past the enum range are never shown.
        /// </summary>
        public void SetChangeTab(eTabCategory tabCategory)
        {
            for (int i = 0; i < _tabGroupPages.Count; ++i)
            {
                var active = (tabCategory == (eTabCategory)i);
                _tabGroupPages[i].SetActive(active);
            }
        }

        /// <summary>
        /// Shows remaining skip days rounded up by one. Example: RemainTime 90000 seconds is 1 day
        /// and 1 hour, so Days is 1 and 2 is shown; 3600 seconds shows 1. When skip is off, the
        /// label is emptied.
        /// </summary>
        private void SetAdSkipRemainTime(Shared.AdvertiseSkipMessage skipMsg, Shared.AdvertiseSkipData skipData)
        {
            _adSkip_remainTime_label.text = skipData.IsSkip ? StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_AD_SkIP_PERIOD, TimeSpan.FromSeconds(skipData.RemainTime).Days + 1) : string.Empty;
        }

        private void _Init()
        {
            _curr_tabCategory = eTabCategory.GrowthMatApply;
            SetChangeTab(_curr_tabCategory);

            // On a failed skip request the label keeps its previous text.
            PO.Logic.AdReward.Req_AdvertiseSkipData((skipMsg, skipData) =>
            {
                if (skipMsg == Shared.AdvertiseSkipMessage.AD_SUCCESS)
                {
                    SetAdSkipRemainTime(skipMsg, skipData);
                }
            });
        }
        #endregion
    }//class WinAdReward
}//namespace UI
}//namespace PO
