/*
 * Hosts the map window's tabs and the widgets behind them: the area map, the alliance view, the
 * total map and a map-change widget. Awake wires each tab toggle to _OnTouchTab and finds the
 * widgets by child name. The tab requested through InitGotoWidow is applied when the window opens,
 * and each tab handler prepares its widget, with the alliance and total map tabs clearing the area
 * map's navigator entries.
 */
using System;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WinMap : WindowBase
    {
        public enum MapTabType
        {
            Area,
            Alliance,
            TotalMap,
            DevChangeMap,
        }

        [SerializeField]
        private GameObject objTabAreaMap = null;

        [SerializeField]
        private GameObject objTabAlliance = null;

        [SerializeField]
        private GameObject objTabTotalArea = null;

        [SerializeField]
        private GameObject objTabDevChangeMap = null;

        [SerializeField]
        private GameObject _objAdviceButton = null;


        WigAreaMap _wig_AreaMap;
        public WigAreaMap WigAreaMap { get { return _wig_AreaMap; } }

        WigAlliance _wig_Alliance;
        public WigAlliance WigAlliance { get { return _wig_Alliance; } }

        WigTotalMap _wig_TotalMap;
        public WigTotalMap WigTotalMap { get { return _wig_TotalMap; } }

        Dev_WigChangeMap _wig_ChangeMap;


        MapTabType _currentTab;
        public MapTabType CurrentTab { get { return _currentTab; } }

        public WinMap()
            : base(WinID.Map, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            //리스너 추가
            ButtonHandler.Click(objTabAreaMap, null).UseTab((b) => this._OnTouchTab(b, MapTabType.Area), "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(objTabAlliance, null).UseTab((b) => this._OnTouchTab(b, MapTabType.Alliance), "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(objTabTotalArea, null).UseTab((b) => this._OnTouchTab(b, MapTabType.TotalMap), "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(objTabDevChangeMap, null).UseTab((b) => this._OnTouchTab(b, MapTabType.DevChangeMap), "SpriteDecoActive", "LabelButton");

            _wig_AreaMap = Utility.findChildComponent<WigAreaMap>(gameObject, "WigAreaMap", true);
            _wig_Alliance = Utility.findChildComponent<WigAlliance>(gameObject, "WigAlliance", true);
            _wig_TotalMap = Utility.findChildComponent<WigTotalMap>(gameObject, "WigTotalMap", true);
            _wig_ChangeMap = Utility.findChildComponent<Dev_WigChangeMap>(gameObject, "WigChangeMap", true);


            ButtonHandler.Click(_objAdviceButton, (handler) =>
            {
                this.Close();
            });
        }

        /// <summary>
        /// Expects at least one parameter holding a MapTabType; the value is only stored here and
        /// applied when the window opens.
        /// </summary>
        public override void InitGotoWidow(params object[] parms)
        {
            _currentTab = (MapTabType)parms[0];
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            // Area info for the current map is refreshed before any tab is shown.
            Logic.Map.ChangeMapAreaInfo((PParamData_One._ID_Map)World.Instance.CurrentMapResourceID);


            //지역맵만 예외처리 하고 있음. 
            if (CurrentTab == MapTabType.DevChangeMap || CurrentTab == MapTabType.Area)
            {
                this.SelectTab(CurrentTab);
            }
            else
            {
                // Alliance and TotalMap requests fall back to the Area tab.
                this.SelectTab(MapTabType.Area);
            }

            // The map-change tab and its widget are hidden in OutLawField mode and shown in every
            // other mode; this runs after the tab has been selected.
            objTabDevChangeMap.SetActive(World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField);
            _wig_ChangeMap.gameObject.SetActive(World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            //메모리 최적화 리소스 해제 처리
            //Win_Map 외부에서 해제된 텍스쳐의 참조를 잡는 문제가 있으므로
            //텍스쳐 해제는 WigAreaMap에서 처리하도록 수정

            if (Main.s_unloadIngamePopupWindow == true)
            {
                m_wndManager.DestroyWindowObj(WinID.Map);

                SingletonMB<ResourceManager>.Instance.Cleanup();
            }
        }

        /// <summary>
        /// Records the tab, switches on its toggle, then runs that tab's handler directly.
        /// </summary>
        public void SelectTab(MapTabType type)
        {
            _currentTab = type;

            switch (type)
            {
                case MapTabType.Area:
                    objTabAreaMap.GetComponent<UIToggle>().Set(true, true);
                    OnTouchTabAreaMap();
                    break;
                case MapTabType.Alliance:
                    objTabAlliance.GetComponent<UIToggle>().Set(true, true);
                    OnTouchTabAlliance();
                    break;
                case MapTabType.TotalMap:
                    objTabTotalArea.GetComponent<UIToggle>().Set(true, true);
                    OnTouchTabTotalArea();
                    break;
                case MapTabType.DevChangeMap:
                    objTabDevChangeMap.GetComponent<UIToggle>().Set(true, true);
                    _OnTouchChangeMap();
                    break;
            }
        }

        void _OnTouchTab(bool isSelect, MapTabType type)
        {
            // Toggle callbacks also fire when a tab is switched off; those are ignored so only the
            // newly chosen tab runs SelectTab.
            if (isSelect == false)
                return;

            this.SelectTab(type);
        }

        void OnTouchTabAreaMap()
        {
            _wig_AreaMap.Init();
        }

        void OnTouchTabAlliance()
        {
            // Leaving the area map clears its navigator entries; the alliance view then shows the
            // player's alliance and current map.
            _wig_AreaMap.ClearAllNavList();
            WigAlliance.SelectAlliance(Account.Instance.CurrentAlliance);
            WigAlliance.SetCurrentMap((PParamData_One._ID_Map)World.Instance.CurrentMapResourceID);
        }

        void OnTouchTabTotalArea()
        {
            _wig_AreaMap.ClearAllNavList();
        }

        void _OnTouchChangeMap()
        {
            // The map-change widget is pointed at the player's alliance and the map the player is
            // on.
            _wig_ChangeMap.SelectAlliance(Account.Instance.CurrentAlliance);
            _wig_ChangeMap.SetCurrentMap((PParamData_One._ID_Map)World.Instance.CurrentMapResourceID);
        }
    }
}
