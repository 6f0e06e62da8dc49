/*
 * Shows a popup list of server groups under three tabs: recommended servers, all servers, and
 * servers where the player already has heroes. Init stores and sorts the server list and the
 * player's hero list by server group ID, then builds the grid for the tab in _current_tabType.
 * Cells keep their index into _listServerData rather than their grid position, because a tab can
 * hide servers; _selectedIndex uses the same index, and the select button resolves it into a
 * server group ID for TitleUI. On the first build only, an empty tab falls through to the next one
 * (HasCharacters, then Recommend, then AllServer); later builds show a localized empty-list label
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PO;
using SharedWeb;
using UnityEngine;

namespace PO.UI
{
    class WigServerList : Widget
    {
        #region Field
        [SerializeField] GameObject _buttonClose;
        [SerializeField] GameObject _buttonSelect;
        [SerializeField] GameObject _tabRecommend;
        [SerializeField] GameObject _tabServer;
        [SerializeField] GameObject _tabHasCharacters;
        [SerializeField] UIReuseGrid _grid;

        /// <summary>
        /// Server groups, sorted by ID in Init; each cell's Index and _selectedIndex point into
        /// this list.
        /// </summary>
        List<ResGetServerGroupInfos_ServerGroupData> _listServerData;
        /// <summary>
        /// The player's hero counts per server group, sorted by ServerGroupID in Init.
        /// </summary>
        List<CNMyHeroServerInfoData> _listMyHeroServerInfoData;
        /// <summary>
        /// Index into _listServerData, not a grid position; _ServerChange reads the selected
        /// server's ID from it.
        /// </summary>
        int _selectedIndex;

        TitleUI _titleUI;
        /// <summary>
        /// The server group to preselect; kept so that tab switches can rebuild the list with the
        /// same selection.
        /// </summary>
        short _selectedServerGroupID;

        // 빈 리스트용 라벨
        [SerializeField] UILabel _labelEmptyServerList;

        /// <summary>
        /// Opening tab; with isFirst still set, an empty result here falls through to the other
        /// tabs.
        /// </summary>
        TabType _current_tabType = TabType.HasCharacters;

        /// <summary>
        /// Exposes the list Init was given; Init sorts it in place, so callers see it sorted as
        /// well.
        /// </summary>
        public List<CNMyHeroServerInfoData> ListMyHeroServerInfoData
        {
            get { return _listMyHeroServerInfoData; }
        }

        // 로그인 화면 첫 실행 여부.
        bool isFirst = true;
        #endregion

        public enum TabType
        {
            Recommend,
            AllServer,
            HasCharacters
        }

        public WigServerList() : base(UpdateType.None)
        {
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            _AddEscapeKeyAction(_titleUI);
        }

        /// <summary>
        /// Reads the _titleUI field, not the parameter, so the handler is only installed once Init
        /// has stored a TitleUI. The handler clears itself before hiding the popup, so one escape
        /// press closes it once.
        /// </summary>
        void _AddEscapeKeyAction(TitleUI titleUI)
        {
            if (_titleUI != null)
            {
                _titleUI.OnTouchEscapeKey = () => {

                    _titleUI.OnTouchEscapeKey = null;
                    gameObject.SetActive(false);
                };
            }
        }

        /// <summary>
        /// If listMyHeroServerInfoData is null, the list from an earlier call is kept. Both lists
        /// are sorted in place, so the caller's own lists get reordered too.
        /// </summary>
        public void Init(TitleUI titleUI, short selectedServerGroupID, List<ResGetServerGroupInfos_ServerGroupData> listServerData, List<CNMyHeroServerInfoData> listMyHeroServerInfoData = null)
        {
            _titleUI = titleUI;
            _AddEscapeKeyAction(titleUI);
            if (listMyHeroServerInfoData != null)
            {
                _listMyHeroServerInfoData = listMyHeroServerInfoData;
            }
            _listServerData = listServerData;
            _listMyHeroServerInfoData.Sort((CNMyHeroServerInfoData data1, CNMyHeroServerInfoData data2) =>
            {
                return data1.ServerGroupID.CompareTo(data2.ServerGroupID);
            });

            _listServerData.Sort((ResGetServerGroupInfos_ServerGroupData data1, ResGetServerGroupInfos_ServerGroupData data2) =>
            {
                return data1.ID.CompareTo(data2.ID);
            });

            _selectedServerGroupID = selectedServerGroupID;
            _SetServerInfoList(_selectedServerGroupID);
        }

        protected override void Awake()
        {
            base.Awake();
            // Closing hides the popup without reporting any selection to TitleUI.
            ButtonHandler.Click(_buttonClose, x =>
            {
                gameObject.SetActive(false);
            });
            ButtonHandler.Click(_buttonSelect, x =>
            {
                _ServerChange();
            });

            ButtonHandler.Click(_tabRecommend, x =>
            {
                _SetTab(TabType.Recommend);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabServer, x =>
            {
                _SetTab(TabType.AllServer);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabHasCharacters, x =>
            {
                _SetTab(TabType.HasCharacters);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
        }

        /// <summary>
        /// Turns the stored list index into a server group ID. For example, _selectedIndex 3 sends
        /// _listServerData[3].ID.
        /// </summary>
        void _ServerChange()
        {
            _titleUI.SetServerChange(_listServerData[_selectedIndex].ID);
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns false and changes nothing when the index is already selected. Otherwise it finds
        /// the cell for the old selection, clears its flag and redraws only that cell. The loop
        /// counts grid positions separately because the grid holds only the cells the current tab
        /// shows: with servers 1 and 3 shown, list index 3 sits at grid position 1. The new cell's
        /// flag is not set here.
        /// </summary>
        public bool SelectedServer(int selectedIndex)
        {
            if (_selectedIndex == selectedIndex)
                return false;
            int gridIndex = 0;
            foreach (var data in _grid.GetAllCellData())
            {
                ServerInfoCellData cellData = data as ServerInfoCellData;
                if (cellData != null && cellData.Index == _selectedIndex)
                {
                    cellData.isSelected = false;
                    _grid.UpdateCellData(gridIndex);
                    break;
                }
                ++gridIndex;
            }
            _selectedIndex = selectedIndex;
            return true;
        }

        /// <summary>
        /// Exactly one tab decoration is switched on. The list is rebuilt only once Init has
        /// supplied server data, so tab clicks before Init just change the stored tab.
        /// </summary>
        void _SetTab(TabType tabType)
        {
            bool tabRecommendActive = false;
            bool tabServerActive = false;
            bool tabHasCharacters = false;
            switch (tabType)
            {
                case TabType.Recommend:
                    tabRecommendActive = true;
                    break;
                case TabType.AllServer:
                    tabServerActive = true;
                    break;
                case TabType.HasCharacters:
                    tabHasCharacters = true;
                    break;
            }

            _tabRecommend.GetComponent<ButtonHandler>().SetActiveDecoState(tabRecommendActive);
            _tabServer.GetComponent<ButtonHandler>().SetActiveDecoState(tabServerActive);
            _tabHasCharacters.GetComponent<ButtonHandler>().SetActiveDecoState(tabHasCharacters);

            _current_tabType = tabType;

            // The list is rebuilt once server data has been set.
            if (_listServerData != null)
                _SetServerInfoList(_selectedServerGroupID);
        }

        /// <summary>
        /// Grid row for one server group. Index is its position in _listServerData, and parent
        /// points back to the owning list.
        /// </summary>
        public class ServerInfoCellData : IReuseCellData
        {
            int _index;
            public bool isSelected;
            public ResGetServerGroupInfos_ServerGroupData serverGroupData;
            public CNMyHeroServerInfoData myHeroserverInfoData;
            public WigServerList parent;

            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }

            public bool Selected
            {
                get { return isSelected; }
                set
                {
                    isSelected = value;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch for the current tab. A cell is marked selected when its
        /// server ID matches selectedServerGroupID, and that row's index becomes _selectedIndex.
        /// </summary>
        void _SetServerInfoList(short selectedServerGroupID)
        {
            _grid.InitData();
            _grid.ClearItem();

            bool thisCharacterIsSelected = false;
            for (int i = 0; i < _listServerData.Count(); ++i)
            {
                var cellData = new ServerInfoCellData();
                cellData.Index = i;
                cellData.serverGroupData = _listServerData[i];
                cellData.isSelected = cellData.serverGroupData.ID == selectedServerGroupID;
                cellData.parent = this;
                // A linear search per server; the lists are sorted, but Find does not use that.
                cellData.myHeroserverInfoData = _listMyHeroServerInfoData.Find(x => { return x.ServerGroupID == cellData.serverGroupData.ID; });
                // 실제 검색이 되지 않을 경우 _listMyHeroServerInfoData에 서버 캐릭터 데이터가 없으므로 만들어준다.
                if(cellData.myHeroserverInfoData == null)
                {
                    // This zero-count placeholder makes the HasCharacters filter reject the server
                    // and keeps later code free of null checks.
                    cellData.myHeroserverInfoData = new CNMyHeroServerInfoData() { ServerGroupID = cellData.serverGroupData.ID, AllianceType = 0, HeroCount = 0, AllianceType_2 = 0, HeroCount_2 = 0 }; 
                }

                bool displayCell = false;
                switch (_current_tabType)
                {
                    // 생성된 캐릭터가 있는 서버
                    case TabType.HasCharacters:
                        // Either hero count being positive is enough to list the server.
                        displayCell = cellData.myHeroserverInfoData.HeroCount > 0 || cellData.myHeroserverInfoData.HeroCount_2 > 0;
                        break;
                    // 추천 서버
                    case TabType.Recommend:
                        // A server counts as recommended only if it is marked recommended and is
                        // not closed to new accounts.
                        displayCell = _listServerData[i].IsRecommand;
                        // 예전 데이터 받아놨을 경우 정원 초과 이어도 보일 수 있으니까 한번 더 체크.
                        if (cellData.serverGroupData.IsAccountCreateLimit)
                            displayCell = false;
                        break;
                    // 전체 서버
                    case TabType.AllServer:
                        displayCell = true;
                        break;
                }

                // 데이터에 보여줄 셀만 추가
                if (displayCell)
                {
                    if (cellData.isSelected)
                    {
                        thisCharacterIsSelected = true;
                        _selectedIndex = i;
                    }
                    _grid.AddItem(cellData);
                }
            }
            // 선택된 캐릭터가 없으면 첫번째 셀을 '선택'하고 '선택 불가' 설정함.
            if (!thisCharacterIsSelected && _grid.GetAllCellData().Count != 0)
            {
                // Falls back to the first visible row. It becomes _selectedIndex in every case,
                // but it is only highlighted when it is open to new accounts or the player already
                // has heroes there.
                ServerInfoCellData cellData = (ServerInfoCellData)_grid.GetCellData(0);
                _selectedIndex = cellData.Index;

                if (cellData.serverGroupData.IsAccountCreateLimit && cellData.myHeroserverInfoData.HeroCount == 0 && cellData.myHeroserverInfoData.HeroCount_2 == 0)
                    cellData.isSelected = false;
                else
                    cellData.isSelected = true;
            }

            // 비어있는 서버 리스트가 보여지게 되면 다른 탭 검색
            _labelEmptyServerList.gameObject.SetActive(false);
            // The recursive _SetTab rebuilds the list under the new tab before isFirst is cleared.
            // A first build can therefore cascade from HasCharacters through Recommend to
            // AllServer, and after it returns this method's later checks see the new tab.
            if (_grid.GetAllCellData().Count == 0 && _current_tabType == TabType.HasCharacters)
            {
                // 첫 실행일 때만 다른 탭으로 검색을 이어감.
                if (isFirst)
                {
                    _SetTab(TabType.Recommend);
                }
                else
                {
                    _labelEmptyServerList.gameObject.SetActive(true);
                    _labelEmptyServerList.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SERVERSELECT_MYCHARACTER_01);
                }
            }
            if (_grid.GetAllCellData().Count == 0 && _current_tabType == TabType.Recommend)
            {
                // 첫 실행일 때만 다른 탭으로 검색을 이어감.
                if (isFirst)
                {
                    _SetTab(TabType.AllServer);
                }
                else
                {
                    _labelEmptyServerList.gameObject.SetActive(true);
                    _labelEmptyServerList.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SERVERSELECT_RECOMMAND_01);
                }
            }
            
            // Cleared only after the fallback checks, so nested rebuilds started above still count
            // as the first build.
            isFirst = false;

            _grid.UpdateAllCellData();


        }


    }
}
