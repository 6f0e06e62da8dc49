/*
 * Daily mission window. Achievements whose MissionType is 1 are milestone rewards, and all others
 * are missions. Refresh sends the missions to WigOnedayMission, shows how many have been received
 * out of the total, and fills a row of reward slots. Slot n shows the reward whose ConditionAmount
 * is n + 1. The slots and their number labels are built once, on the first refresh that has
 * missions. Opening the window runs a daily time check, then sorts the account's achievements and
 * asks for a sorted daily refresh. Closing it resets the static DisplayFX flag.
 */
using System;
using Shared;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        //일일 미션 창
        public class WinOnedayMission : WindowBase
        {
            [SerializeField]
            private UILabel _countLabel;
            [SerializeField]
            private UIProgressBar _progressBar;
            [SerializeField]
            private GameObject _completeProgress;

            [SerializeField]
            private WigOnedayMission _wig_oneday;

            [SerializeField]
            private UIGrid _labelGrid;
            [SerializeField]
            private GameObject _label_prefab;
            [SerializeField]
            private UIGrid _rewardGrid;
            [SerializeField]
            private GameObject _rewardSlot_prefab;

            /// <summary>
            /// Filled once by _init and never rebuilt, so the slot count stays at the mission count
            /// of the first successful refresh.
            /// </summary>
            private List<OnedayRewardSlot> _rewardSlotList = new List<OnedayRewardSlot>();

            /// <summary>
            /// Static flag raised by OnedayRewardSlot while a reward request is pending. It is
            /// cleared on success and whenever the window closes.
            /// </summary>
            public static bool DisplayFX = false;

            public WinOnedayMission() : base(WinID.OnedayMission, UpdateType.None) { }

            protected override void Awake()
            {
                base.Awake();

                // Both prefabs are templates. Clones made in _init are activated separately.
                _rewardSlot_prefab.SetActive(false);
                _label_prefab.SetActive(false);
            }
            protected override void OnOpenWindow()
            {
                base.OnOpenWindow();

                PO.Logic.Achievement.CheckTimeOneday(() =>
                {
                    Account.Instance.AchievementContainer.Sort();
                    PO.Logic.Achievement.Refresh_Oneday(true);
                });
            }
            protected override void OnCloseWindow()
            {
                base.OnCloseWindow();
                DisplayFX = false;
            }

            public void Refresh(List<AchievementInfo> achievementList, bool sort)
            {
                //퀘스트 리스트
                var mission_list = achievementList.FindAll((v) => v.MissionType != 1);
                _wig_oneday.Refresh(mission_list, sort);

                //달성률
                //보상 리스트
                int count = mission_list.FindAll((v) => v.State == AchievementState.Received).Count;
                int maxCount = mission_list.Count;
                // With no missions, the method returns after refreshing the list, and the slots,
                // counters and progress bar keep their previous state. Returning here also avoids
                // dividing by zero below.
                if (maxCount == 0)
                {
                    Logger.error("일일 업적 개수 0");
                    return;
                }

                if(_rewardSlotList.Count == 0)
                {
                    _init(mission_list.Count);
                }

                // Slot ii takes the reward entry whose ConditionAmount is ii + 1. A slot with no
                // matching entry is cleared and hidden.
                var reward_list = achievementList.FindAll((v) => v.MissionType == 1);
                for (int ii = 0; ii < _rewardSlotList.Count; ii++)
                {
                    var slot = _rewardSlotList[ii];
                    var reward_info = reward_list.Find((v) => v.ConditionAmount == ii + 1);
                    if (reward_info == null)
                    {
                        slot.Clear();
                        slot.Hide();
                    }
                    else slot.SetRewardSlot(reward_info);
                }

                _labelGrid.repositionNow = true;
                _rewardGrid.repositionNow = true;
                _countLabel.text = string.Format("{0} / {1}", count, maxCount);
                // For example, 3 received out of 5 gives "3 / 5" and a bar value of 0.6. The
                // complete marker appears only at 5 of 5.
                _progressBar.value = (float)count / maxCount;
                _completeProgress.SetActive(count >= maxCount);
            }

            private void _init(int mission_amount)
            {
                // Each step adds a number label from 1 to n and an inactive reward slot, so the
                // two grids line up column for column.
                for (int ii = 0; ii < mission_amount; ii++)
                {
                    var label = Instantiate(_label_prefab);
                    label.transform.parent = _labelGrid.transform;
                    label.transform.localScale = Vector3.one;
                    label.GetComponent<UILabel>().text = (ii + 1).ToString();
                    label.SetActive(true);

                    var slot = Instantiate(_rewardSlot_prefab);
                    slot.transform.parent = _rewardGrid.transform;
                    slot.transform.localScale = Vector3.one;
                    var reward = slot.GetComponent<OnedayRewardSlot>();
                    _rewardSlotList.Add(reward);
                    reward.Clear();
                    slot.SetActive(false);
                }
                // The 600 units of width are shared evenly. For example, 5 missions give cells 120
                // wide.
                float width = 600f / mission_amount;
                _labelGrid.cellWidth = width;
                _rewardGrid.cellWidth = width;
            }
        }
    }
}
