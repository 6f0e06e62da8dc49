using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigServiceAreaList : Widget
    {
#if __DEV || UNITY_EDITOR
        public const int DEV_ID = 10000000;
#endif

        public class AreaInfoCellData : IReuseCellData
        {
            public PingCondition PingState = PingCondition.None;

            int _ID;
            int _ping;

            public int Index { get; set; }
            public bool isSelected;
            public int AreaDataID;
            public WigServiceAreaList parent;

            public bool Selected
            {
                get { return isSelected; }
                set
                {
                    isSelected = value;
                }
            }

            /// <summary>
            /// Entity ID
            /// </summary>
            public int ID
            {
                get { return _ID; }
                set { _ID = value; }
            }

            /// <summary>
            /// 응답속도
            /// </summary>
            public int PING
            {
                get { return _ping; }
                set { _ping = value; }
            }

            public string ExtraDesc;
            /// <summary>
            /// 서비스 지역의 이름.
            /// </summary>
            public string AreaName
            {
                get
                {
                    if (0 < AreaDataID)
                        return StringTable.GetString((int)PParam._Table_ID.LoginServerRegion, (int)PParam_LoginServerRegion._Column.Name, AreaDataID);

                    PParam3.PParamData_One.Data_LoginServerRegion loginServerRegion
                        = PParam.Instance.GetData_LoginServerRegion(ID);
                    if (loginServerRegion == null)
                        return "";
                    return loginServerRegion.IP;
                }
            }
        }

        [SerializeField] GameObject _buttonClose;
        [SerializeField] GameObject _buttonSelect;
        [SerializeField] UIReuseGrid _grid;

        TitleUI _titleUI;
        int _selectedID;
        int _oldSelectedID;


        public WigServiceAreaList() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_buttonClose, x =>
            {
                _AreaChange(true);
            });
            ButtonHandler.Click(_buttonSelect, x =>
            {
                _AreaChange(false);
            });
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            _AddEscapeKeyAction(_titleUI);
        }

        void _AddEscapeKeyAction(TitleUI titleUI)
        {
            if (_titleUI != null)
            {
                _titleUI.OnTouchEscapeKey = () => {

                    _titleUI.OnTouchEscapeKey = null;
                    _AreaChange(true);
                };
            }
        }

        public void Init(TitleUI titleUI, int defaultSelectId, List<int> displayServerIDList)
        {
            _titleUI = titleUI;
            _AddEscapeKeyAction(titleUI);
            _grid.InitData();
            var serviceAreaList = PParam.Instance.GetAllData_LoginServerRegion();
            foreach (var serviceArea in serviceAreaList)
            {
                // DisplayServerID 에 추가된 것만 리스트에 표시한다.
                if ( displayServerIDList.Contains(serviceArea.Key))
                {
                    AreaInfoCellData cellData = new AreaInfoCellData();
                    cellData.ID = serviceArea.Key;
                    cellData.AreaDataID = serviceArea.Value.ID;
                    cellData.ExtraDesc = serviceArea.Value.ExtraDesc;
                    cellData.parent = this;
                    cellData.isSelected = defaultSelectId == cellData.ID;
                    _grid.AddItem(cellData);
                }
            }

            _grid.UpdateAllCellData();

            _selectedID = defaultSelectId;
        }

        public bool SelectedArea(int newSelectedId)
        {
            List<IReuseCellData> allCells = _grid.GetAllCellData();
            for (int i = 0; i < allCells.Count; i++)
            {
                AreaInfoCellData cellData = allCells[i] as AreaInfoCellData;
                if (cellData.ID == newSelectedId)
                {
                    cellData.isSelected = true;
                        continue;
                }
                cellData.isSelected = false;
            }
            
            this._grid.UpdateAllCellData();
            this._selectedID = newSelectedId;
            return true;
        }

        void _AreaChange(bool cancel)
        {
            if (cancel)
            {
                int oldSelectedId = _oldSelectedID;
                SelectedArea(oldSelectedId);
                _selectedID = oldSelectedId;
                _oldSelectedID = oldSelectedId;
            }
            _titleUI.OnClickServiceRegionSelect(_selectedID);
            ResetRefreshTime();
            gameObject.SetActive(false);
        }

        public void RefreshGrid()
        {
            _oldSelectedID = _selectedID;
            if (_grid != null)
            {
                _grid.UpdateAllCellData();
            }
        }

        public void RefreshLoginPing()
        {
            if (_grid != null)
            {
                List<IReuseCellData> allCells = _grid.GetAllCellData();

                int allCount = allCells.Count;
                for (int i = 0; i < allCount; i++)
                {
                    AreaInfoCellData cellData = allCells[i] as AreaInfoCellData;
                    if (cellData != null)
                    {
                        if (cellData.PingState == PingCondition.Sended)
                            continue;

                        PParam3.PParamData_One.Data_LoginServerRegion loginServerRegion
                       = PParam.Instance.GetData_LoginServerRegion(cellData.ID);
                        if (loginServerRegion != null)
                        {
                            cellData.PingState = PingCondition.Sended;
                            TalionUtilPlugin.GetLoginServerPing(loginServerRegion.IP,
                                (int time, string response) =>
                                {
                                    if (cellData != null)
                                    {
                                        cellData.PING = time;
                                        cellData.PingState = PingCondition.Received;
                                    }
                                }
                            );
                        }
                    }
                }
            }
        }

        public void ResetRefreshTime()
        {
            if(_titleUI != null)
            _titleUI.RefreshTime = 0f;
        }
    }
}
