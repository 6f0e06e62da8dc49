/*
 * Field boss shop widget. Awake builds five tab buttons from shop base data and hides the scroll
 * panel. Refresh then rebuilds the goods grid with one cell per ShopGoodsInfo and fades the panel
 * in on the first refresh after opening. A tab click only records the chosen TabType and fires the
 * static ChangedTabCallback; the owner can read GetTabType and pass matching goods to Refresh.
 * OnCloseWindowDone hides the panel again, so the next first refresh fades in.
 */
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigFieldBossShop : Widget
    {
        private class BossShopInfo
        {
            public GameObject ButtonGameObj;
            public PParamData_One.Data_ShopTab ShopTabData;
            public TabType TabType;
        }
        /// <summary>
        /// Order matches the tab IDs in the shop base data: Stuff uses the first entry and Gem the
        /// fifth.
        /// </summary>
        public enum TabType
        {
            Stuff = 0,
            UpgradeStone,
            RidePeace,

            Gold,
            Gem,
        }

        [SerializeField] GameObject _tabStuff;
        [SerializeField] GameObject _tabUpgradeStone;
        [SerializeField] GameObject _tabRidePeace;

        [SerializeField] GameObject _tabGold;
        [SerializeField] GameObject _tabGem;

        [SerializeField] UIReuseGrid reuseGrid;
        [SerializeField] UIPanel _scrollPanel;
        [SerializeField] GameObject _prefabItem;

        /// <summary>
        /// Defaults to Stuff (0), so clicking the Stuff tab first does not fire the callback.
        /// </summary>
        TabType _currentTab;

        public static System.Action ChangedTabCallback
        {
            private get; set;
        }

        public WigFieldBossShop() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            reuseGrid.m_ScrollViewPrefab = _prefabItem;

            _CreaeteTab();


            // 처음 나올 때 아이템이 보이지 않게 하기 위함.
            _scrollPanel.alpha = 0;
        }

        bool _isFirstRefresh = false;

        //! 탭 생성.
        void _CreaeteTab()
        {
            // Fixed shop base ID; its comma-separated TabIDs give, in order, the tab index for
            // each of the five buttons, so it needs at least five entries.
            PParamData_One.Data_ShopBase shopBaseData = PParam.Instance.GetData_ShopBase(188383); // 로컬에서 보여질 때 Shop Data 1(string) 테이블 고정

            List<BossShopInfo> infoList = new List<BossShopInfo>();

            string[] tabIDs = shopBaseData.TabIDs.Split(',');

            // Each button's tab data is the shop tab whose Index equals the parsed ID.
            infoList.Add(new BossShopInfo { 
                ButtonGameObj = _tabStuff, TabType = TabType.Stuff, ShopTabData = PParam.FindData<int, PParamData_One.Data_ShopTab>(PParam.Instance.GetAllData_ShopTab(), v => (v.Index == Utility.IntParse(tabIDs[0]))) });
            infoList.Add(new BossShopInfo { 
                ButtonGameObj = _tabUpgradeStone, TabType = TabType.UpgradeStone, ShopTabData = PParam.FindData<int, PParamData_One.Data_ShopTab>(PParam.Instance.GetAllData_ShopTab(), v => (v.Index == Utility.IntParse(tabIDs[1]))) });
            infoList.Add(new BossShopInfo { 
                ButtonGameObj = _tabRidePeace, TabType = TabType.RidePeace, ShopTabData = PParam.FindData<int, PParamData_One.Data_ShopTab>(PParam.Instance.GetAllData_ShopTab(), v => (v.Index == Utility.IntParse(tabIDs[2]))) });
            infoList.Add(new BossShopInfo { 
                ButtonGameObj = _tabGold, TabType = TabType.Gold, ShopTabData = PParam.FindData<int, PParamData_One.Data_ShopTab>(PParam.Instance.GetAllData_ShopTab(), v => (v.Index == Utility.IntParse(tabIDs[3]))) });
            infoList.Add(new BossShopInfo { 
                ButtonGameObj = _tabGem, TabType = TabType.Gem, ShopTabData = PParam.FindData<int, PParamData_One.Data_ShopTab>(PParam.Instance.GetAllData_ShopTab(), v => (v.Index == Utility.IntParse(tabIDs[4]))) });

            for (int i = 0; i < infoList.Count; i++)
            {
                BossShopInfo info = infoList[i];

                UILabel labelButton = Utility.findChildComponent<UILabel>(info.ButtonGameObj, "LabelButton");
                labelButton.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_MENU_TAB, info.ShopTabData.Index);

                UITexture iconTexture = Utility.findChildComponent<UITexture>(info.ButtonGameObj, "Icon");
                iconTexture.mainTexture = ResourceManager.Instance.GetIcon(info.ShopTabData.Image);

                // info is declared inside the loop, so each closure captures its own tab type.
                ButtonHandler.Click(info.ButtonGameObj, e =>
                {
                    _ChangeTab(info.TabType);
                }).UseTab(null, "SelectTab", "LabelButton");
            }
        }

        public void Refresh(List<ShopGoodsInfo> infoList, System.DateTime serverTimeNow, System.DateTime dailyResetTime)
        {
            //                 필드보스는 랜덤상인뽑기 새로고침 시 목록을 다시 불러오기에 새로 만들어야함.

            // Reset
            reuseGrid.RemoveCellAll();
            reuseGrid.InitData(null);   // cellData 들을 초기화 시켜준다.
            reuseGrid.ClearItem(false); // 기존 Item들 정리

            // Every cell gets the same server time and reset time so each row can work out its own
            // reset countdown.
            for (int i = 0; i < infoList.Count; i++)
            {
                ShopGoodsInfo shopInfo = infoList[i];

                FieldBossShopCellData item = new FieldBossShopCellData();
                item.Index = i;
                item.ShopGoodsInfo = shopInfo;
                item.ServerTimeNow = serverTimeNow;
                item.DailyResetTime = dailyResetTime;

                reuseGrid.AddItem(item, false);
            }


            reuseGrid.UpdateAllCellData(false);

            // Only the first Refresh after opening fades the panel in; later refreshes, such as
            // after a tab change, leave it visible.
            if (_isFirstRefresh == false)
            {
                _isFirstRefresh = true;
                TweenAlpha.Begin(_scrollPanel.gameObject, 0.15f, 1, 0.15f);
            }
        }

        public override void OnCloseWindowDone()
        {
            // Resets the flag and hides the panel so reopening fades in again.
            if (_isFirstRefresh == true)
            {
                _isFirstRefresh = false;
                _scrollPanel.alpha = 0;
            }
        }

        //! 상점 종류 탭 변경
        void _ChangeTab(TabType tabType)
        {
            // Re-selecting the current tab does nothing and fires no callback.
            if (_currentTab == tabType)
                return;

            _currentTab = tabType;

            if (null != ChangedTabCallback)
                ChangedTabCallback();
        }

        public TabType GetTabType()
        {
            return _currentTab;
        }
    }
}
