/*
 * Fills the arena entry window each time it opens: today's win count, three reward slots taken
 * from the reward tables, the state of the enter button, and the experience reward in one of two
 * layouts. The enter button requests arena matching and closes the window once that request calls
 * back. The button state is also refreshed whenever the open-event container fires its callback,
 * but RefreshBtnState returns early while the window is inactive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;
using System.Globalization;
using System.Linq;
using PO.Logic;

namespace PO.UI
{
    public class WinArena : WindowBase
    {
        [SerializeField]
        GameObject _expGroup1;
        [SerializeField]
        GameObject _expGroup2;

        [SerializeField]
        UILabel _totayWinCount;
        [SerializeField]
        UIGrid _rewrdGrid;
        /// <summary>
        /// Slots are used by index: 0 for the win reward, 1 for the join reward and 2 for the MVP
        /// reward. The list needs at least three entries.
        /// </summary>
        [SerializeField]
        List<ItemSlot> _rewardList;

        [SerializeField]
        GameObject _enterButton;
        ButtonHandler _enterBtnhandler;

        [SerializeField]
        GameObject _missionItemPrefab;
        [SerializeField]
        GameObject _missionitemGridRoot;

        [SerializeField]
        UILabel _labelRewardExp_Group1;
        [SerializeField]
        UILabel _labelRewardExp_Group2;
        [SerializeField]
        UILabel _labelRewardBeyondExp_Group2;


        [SerializeField]
        GameObject _betaFlag;
        public WinArena() : base(WinID.Arena, UpdateType.None)
        {
        }
        protected override void Awake()
        {
            base.Awake();

            // The handler is kept so that RefreshBtnState can enable or disable the button later.
            _enterBtnhandler = ButtonHandler.Click(_enterButton, (ButtonHandler e) =>
            {
                _enterArena();
            });

            // Registered once in Awake. Events that arrive while the window is closed are ignored
            // by RefreshBtnState's active check.
            Account.Instance.OpenEventContainer.AddEventCallback((OpenEventInfo e) =>
            {
                RefreshBtnState();
            });
            _betaFlag.SetActive(false);
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            RefreshUI();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
        }

        public void RefreshUI()
        {
            _refreshRecrodInfo();
            _refreshRewardInfo();
            RefreshBtnState();
            _refreshEXPReward();
        }

        //승리 횟수
        void _refreshRecrodInfo()
        {
            // For example, 3 wins shows "3" followed by the table's count word.
            string strCount = string.Format("{0} {1}", Account.Instance.ArenaContainer.GetTodayWinCount(), StringTable.GetString(_ID_TextTable.T_COMMON_COUNT));
            _totayWinCount.text = strCount;
        }

        void _refreshRewardInfo()
        {
            // Reads the arena row of the RVR reward table. Each slot below is then filled from the
            // reward group whose Group matches one of that row's reward IDs, or hidden when no
            // group matches.
            var edit_info = PParam.Instance.GetData_RVRReward((int)_ID_RVRReward.RVR_Reward_Arena);
            var data = PParam.FindData<int, Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(),
            x =>
            {
                return x.Group == edit_info.Reward_Win;
            });

            if (data != null)
            {
                Items.SetReward(_rewardList[0], (CostType)data.RewardType, data.RewardParam, data.RewardMax, false, -1);
                _rewardList[0].gameObject.SetActive(true);
            }
            else
            {
                _rewardList[0].gameObject.SetActive(false);
            }

            data = PParam.FindData<int, Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(),
            x =>
            {
                return x.Group == edit_info.Reward_Join;
            });

            if (data != null)
            {
                Items.SetReward(_rewardList[1], (CostType)data.RewardType, data.RewardParam, data.RewardMax, false, -1);
                _rewardList[1].gameObject.SetActive(true);
            }
            else
            {
                _rewardList[1].gameObject.SetActive(false);
            }

            data = PParam.FindData<int, Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(),
            x =>
            {
                return x.Group == edit_info.Reward_Mvp;
            });

            if (data != null)
            {
                Items.SetReward(_rewardList[2], (CostType)data.RewardType, data.RewardParam, data.RewardMax, false, -1);
                _rewardList[2].gameObject.SetActive(true);
            }
            else
            {
                _rewardList[2].gameObject.SetActive(false);
            }
            // Runs after all three slots have been shown or hidden, so the grid lays out the final
            // set.
            _rewrdGrid.Reposition();
        }


        /// <summary>
        /// The button is enabled when the arena contents are opened or the arena map is open all
        /// the time. Otherwise it is disabled and recoloured.
        /// </summary>
        public void RefreshBtnState()
        {
            if (!IsActive())
                return;

            bool isBtnEnable = false;

            if (Account.Instance.OpenEventContainer.IsOpendContents(OpenEventType.OET_Arena))
                isBtnEnable = true;

            if (Account.Instance.MultiMatchContainer.IsAllTimeOpen(PParam3.PParamData_One.MapType.MT_Arena))
                isBtnEnable = true;

            _enterBtnhandler.IsEnabledWithColor = isBtnEnable;
            Utility.SetColorAtButtonSpriteAndLabel(_enterBtnhandler.gameObject, isBtnEnable, true, "button_1_3", "button_1_2");
        }

        void _enterArena()
        {
            // The window closes only from the matching callback, so it stays open while the
            // request is pending.
            Logic.Arena.Req_MatchingArena(_ID_Map.WM_Arena, () =>
            {
                Close();
            });
        }

        private void _refreshEXPReward()
        {
            var allEXPData = PParam.Instance.GetAllData_ExpTable();
            // A level at or past the experience table's row count selects group 2 with beyond
            // experience. For example, with 60 rows, level 60 selects group 2 and level 59 selects
            // group 1.
            if (Account.Instance.CurrentHeroData.Level >= allEXPData.Count)
            {
                _expGroup1.SetActive(false);
                _expGroup2.SetActive(true);
            }
            else
            {
                _expGroup1.SetActive(true);
                _expGroup2.SetActive(false);
            }


            // Looks up the experience row that matches both the arena reward type and the hero's
            // current level.
            Data_RVRExpSet expRewardData = PParam.FindData<int, Data_RVRExpSet>(
               PParam.Instance.GetAllData_RVRExpSet(), x => x.RVRReward == (int)_ID_RVRReward.RVR_Reward_Arena && x.Level == Account.Instance.CurrentHeroData.Level);

            if (expRewardData != null)
            {
                CultureInfo culture = Utility.GetCultureInfo();

                // "N0" formats with group separators and no decimals in the chosen culture, for
                // example 12345 as "12,345" in English.
                _labelRewardExp_Group1.text = expRewardData.ChearExp.ToString("N0", culture);
                _labelRewardExp_Group2.text = expRewardData.ChearExp.ToString("N0", culture);
                _labelRewardBeyondExp_Group2.text = expRewardData.BeyondExp.ToString("N0", culture);
            }
            else
            {
                // When no row matches, all three labels show "0" and an error is logged with the
                // reward type and level.
                _labelRewardExp_Group1.text = "0";
                _labelRewardExp_Group2.text = "0";
                _labelRewardBeyondExp_Group2.text = "0";

                Logger.error("팀전투입장UI 갱신중 획득경험치 표시를 하려고 했는데 {0}타입이면서 Level 이 {1}인 데이터를 테이블에서 찾을 수 없다.",
                    _ID_RVRReward.RVR_Reward_Arena, Account.Instance.CurrentHeroData.Level);
            }
        }
    }
}
