/*
 * Fills the scrolling daily mission list from a list of AchievementInfo. A sorted refresh orders
 * missions by state and records the resulting ID order. An unsorted refresh reapplies that
 * recorded order, so rows do not jump after a state change. When the grid already holds as many
 * cells as there are missions, the existing cell data objects are reused in place. Otherwise the
 * grid is cleared and rebuilt.
 */
using Shared;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace PO
{
    namespace UI
    {
        //일일미션 리스트
        public class WigOnedayMission : Widget
        {
            [SerializeField]
            private UIReuseGrid _missionGrid;
            [SerializeField]
            private OnedayMissionItem _missionItem_prefab;

            /// <summary>
            /// Row order from the last sorted refresh, kept as PParamIDs.
            /// </summary>
            private List<int> _sortIDs = new List<int>();

            /// <summary>
            /// The widget is constructed with UpdateType.None.
            /// </summary>
            public WigOnedayMission() : base(UpdateType.None) { }
            protected override void Awake()
            {
                base.Awake();
                // The template prefab is hidden so that it never shows up as a row of its own.
                _missionItem_prefab.gameObject.SetActive(false);
            }

            public void Refresh(List<AchievementInfo> achievementList, bool sort)
            {
                if(sort)
                {
                    // Completed missions come first, Received ones last, and any other state sits
                    // in between, with ties ordered by PParamID. For example, Completed id 5,
                    // another state id 1 and Received id 2 give the order 5, 1, 2.
                    achievementList.Sort((a, b) =>
                    {
                        if(a.State != b.State)
                        {
                            if(a.State == AchievementState.Completed) return -1; //완료
                            else if (b.State == AchievementState.Completed) return 1;

                            if (a.State == AchievementState.Received) return 1; //수령
                            else if (b.State == AchievementState.Received) return -1;
                        }
                        return a.PParamID.CompareTo(b.PParamID);
                    });
                    _sortIDs.Clear();
                    for (int ii=0;ii< achievementList.Count;ii++)
                    {
                        _sortIDs.Add(achievementList[ii].PParamID);
                    }
                }
                else
                {
                    achievementList.Sort((a, b) =>
                    {
                        // An ID missing from the recorded order gets -1, so it sorts ahead of
                        // every recorded mission.
                        int i = _sortIDs.FindIndex((v) => v == a.PParamID);
                        int j = _sortIDs.FindIndex((v) => v == b.PParamID);
                        return i.CompareTo(j);
                    });
                }

                var old_data = _missionGrid.GetAllCellData();
                // With the same number of missions, the existing cell data objects are reassigned
                // and refreshed.
                if(old_data != null && old_data.Count == achievementList.Count)
                {
                    for(int ii=0;ii< achievementList.Count;ii++)
                    {
                        var data = old_data[ii] as AchievementCellData;
                        data.Index = ii;
                        data.AchievementInfo = achievementList[ii];
                    }
                    _missionGrid.UpdateAllCellData(true);
                    return;
                }

                // A count change or an empty grid rebuilds every cell.
                _clear();
                for (int ii = 0; ii < achievementList.Count; ii++)
                {
                    var data = new AchievementCellData();
                    var info = achievementList[ii];
                    data.Index = ii;
                    data.AchievementInfo = info;
                    _missionGrid.AddItem(data);
                }

                _missionGrid.UpdateAllCellData(false);
            }

            private void _clear()
            {
                _missionGrid.RemoveCellAll();
                _missionGrid.InitData(null);
                _missionGrid.ClearItem();
            }
        }
    }
}
