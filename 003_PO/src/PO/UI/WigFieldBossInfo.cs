/*
 * Field boss list widget. Refresh rebuilds the reusable grid with one cell per boss event,
 * skipping entries whose OrderList is 0. SetCurrEventBossInfo highlights the row whose shown name
 * matches the selected boss. Two buttons change state that the owning WinFieldBoss reads back: a
 * filter toggling between level and remaining-time text, and an earnable-rewards check box. Each
 * button then asks the owner to RefreshBoss.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigFieldBossInfo : Widget
    {        
        [SerializeField] UIReuseGrid reuseGrid;
        [SerializeField] GameObject _prefabItem;

        [SerializeField] GameObject _filterButton;
        UILabel _filterLabel;

        [SerializeField] GameObject _checkButton;
        GameObject _checkIcon;

        /// <summary>
        /// Holds the current filter text, captured from the label in Start; the label's initial
        /// text must equal one of the two filter strings for the filter button to work.
        /// </summary>
        string _labelSetter_text;
        public string GetFilterLabelText
        {
            get{return _labelSetter_text;}
        }

        /// <summary>
        /// Starts checked, and Awake sets the check icon to match.
        /// </summary>
        bool _btnEnable = true;
        public bool GetEarnableRewardsChecked
        {
            get
            {
                return _btnEnable;
            }
        }

        public WigFieldBossInfo() : base(PO.UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            // The prefab is assigned before any data reaches the grid.
            reuseGrid.m_ScrollViewPrefab = _prefabItem;

            _checkIcon = Utility.findChild(_checkButton, "CheckIcon");
            _checkIcon.SetActive(_btnEnable);

            _filterLabel = Utility.findChildComponent<UILabel>(_filterButton, "Label");
            
            ButtonHandler.Click(_filterButton, _OnClick_FilterBtn);
            ButtonHandler.Click(_checkButton, _OnClick_Earnable_Rewards_CheckBtn);
        }

        protected override void Start()
        {
            base.Start();
            _labelSetter_text = _filterLabel.text;
        }        

        void _OnClick_Earnable_Rewards_CheckBtn(ButtonHandler buttonHandler)
        {
            // Flips the check state, mirrors it on the icon, then has the owner refresh with the
            // new value.
            _btnEnable = _btnEnable == true ? false : true;
            _checkIcon.SetActive(_btnEnable);

            (_ownerWindow as WinFieldBoss).RefreshBoss(false, true);
        }

        void _OnClick_FilterBtn(ButtonHandler buttonHandler)
        {
            string levelFilterText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_FIELDBOSS_FILTER_LEVEL);
            string remainTimeFilterText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_FIELDBOSS_FILTER_REMAIN_TIME);

            // The filter state is the label text itself; comparing it with the two table strings
            // picks the next one. A label matching neither string only logs an error, and the
            // owner is not refreshed.
            if (_labelSetter_text == levelFilterText)
            {
                _labelSetter_text = remainTimeFilterText;
                _filterLabel.text = _labelSetter_text;
                (_ownerWindow as WinFieldBoss).RefreshBoss(true);
            }
            else if (_labelSetter_text == remainTimeFilterText)
            {
                _labelSetter_text = levelFilterText;
                _filterLabel.text = _labelSetter_text;
                (_ownerWindow as WinFieldBoss).RefreshBoss(true);
            }
            else
            {
                Logger.error("필터 버튼의 Label의 TextTable이 잘못 되어있다.");
            }
        }
        
        public void SetCurrEventBossInfo(BossEventInfo bossEventInfo = null)
        {
            // Returns early when the grid has no children yet.
            if (reuseGrid == null || reuseGrid.transform.childCount <= 0)
                return;

            for (int i = 0; i < reuseGrid.gameObject.transform.childCount; ++i)
            {
                // bossItem can be null, so both branches check it before use.
                FieldBossInfoItem bossItem = reuseGrid.gameObject.transform.GetChild(i).gameObject.GetComponent<FieldBossInfoItem>();
                // This lookup doesn't depend on i, so every row is compared against the same event
                // data.
                PParam3.PParamData_One.Data_BossEventInfo bossData = bossEventInfo != null ? PParam.Instance.GetData_BossEventInfo(bossEventInfo.BossEventID) : null;

                // With no selection or an unknown event ID, every row's frame is cleared.
                if (bossEventInfo == null || bossData == null)
                {
                    if (bossItem != null)
                        bossItem.SetSelectedFrame(false);
                }
                else if (bossItem != null && bossItem.GetBossEventInfo_Name != null)
                {
                    //! 하단 리스트 item의 이름이 전역에서 선택한 값과 같다면 선택프레임(노랑) 적용
                    string boss_name = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BOSS_EVENT_INFO, bossData.ID);
                    // Rows are matched by localized name text, not by ID.
                    if (bossItem.GetBossEventInfo_Name == boss_name)
                        bossItem.SetSelectedFrame(true);
                    else
                        bossItem.SetSelectedFrame(false);
                }
            }
        }

        public void Refresh(List<BossEventInfo> infoList)
        {
            // Old cells are cleared before adding. Index keeps the position in infoList, so
            // skipped entries leave gaps in the numbering.
            reuseGrid.RemoveCellAll();
            reuseGrid.InitData(null);
            reuseGrid.ClearItem(false);

            for (int i = 0; i < infoList.Count; i++)
            {
                BossEventInfo bossInfo = infoList[i];

                if (bossInfo.PParamData.OrderList == 0) // Monster형 데이터는 보스가 아니므로 제외
                    continue;

                FieldBossInfoCellData item = new FieldBossInfoCellData();
                item.Index = i;
                item.BossEventInfo = bossInfo;
                reuseGrid.AddItem(item, false);
            }
            reuseGrid.UpdateAllCellData(false);
        }
    }
}
