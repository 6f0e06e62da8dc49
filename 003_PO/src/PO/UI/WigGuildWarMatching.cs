/*
 * Shows the guild-war matching panel for the player's guild while a match is neither playing nor
 * finished, and hides it otherwise. Refresh is the entry point. It fills the detail widget with
 * the guild's name, emblem sprites and record. It then rebuilds the reward slots from the
 * occupation reward data, using the practice reward row and title when the current game is a
 * practice game. Reward slots are instantiated from a prefab into a grid and tracked in a list, so
 * the next rebuild can destroy them first. The per-frame update rewrites the time label about once
 * a second, and the rank-reward button opens the reward popup only if it is closed.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigGuildWarMatching : Widget
    {
        [SerializeField]
        private WigGuildWarGuildDetailInfo _myGuildInfo;
        [SerializeField]
        private WigGuildWarReward _wigGuildWarReward;
        [SerializeField]
        private UILabel _timeLabel;
        [SerializeField]
        private UIGrid _rewardGrid;
        [SerializeField]
        private GameObject _rewardItemSlotPrefab;
        [SerializeField]
        private GameObject _rankRewardViewBtn;
        [SerializeField]
        private UILabel _rewardInfoTitleLabel;

        /// <summary>
        /// Seconds between time label rewrites. The timer below accumulates frame time and keeps
        /// the fractional remainder between rewrites.
        /// </summary>
        private const float REMAINTIME_REFRESH_INTERVAL = 1f;
        private float _remainTime_refreshTimer;

        /// <summary>
        /// Slots created by the last _setReward call. _clearReward destroys exactly these, so
        /// children added to the grid by other means are not removed.
        /// </summary>
        private List<GuildWarPlayRewardItem> _rewardItemList = new List<GuildWarPlayRewardItem>();

        public WigGuildWarMatching() : base(UpdateType.Update)
        {

        }

        public override void update(float elapsed_time)
        {
            _remainTime_refreshTimer += elapsed_time;
            if (_remainTime_refreshTimer >= REMAINTIME_REFRESH_INTERVAL)
            {
                // Subtracts only the whole seconds and keeps the fraction, so ticks do not drift:
                // 1.25 becomes 0.25, and after a 2.4 s stall it drops to 0.4 with one rewrite, not
                // two.
                _remainTime_refreshTimer -= (int)_remainTime_refreshTimer;
                _timeLabel.text = PO.Logic.GuildWar.GetTimeText();
            }
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_rankRewardViewBtn, e => _onClickRankRewardView());
        }

        private void _onClickRankRewardView()
        {
            // Open adds its list items and registers the escape listener, so it is only called
            // while the popup is closed.
            if (_wigGuildWarReward.IsOpen() == false)
                _wigGuildWarReward.Open();
        }

        private void _setReward()
        {
            // Old slots are destroyed first so that repeated Refresh calls do not stack duplicate
            // rewards.
            _clearReward();

            PParam3.PParamData_One._ID_RVRReward reward_ID = PParam3.PParamData_One._ID_RVRReward.RVR_Reward_Guild_Occupy;
            string rewardInfoText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILDWAR_REWARD_INFO);

            // A practice game switches both the reward row and the title text; otherwise the
            // occupation row and the normal title stay.
            if (Singleton<Account>.Instance.GuildWarContainer.IsPracticeGame)
            {
                reward_ID = PParam3.PParamData_One._ID_RVRReward.RVR_Reward_Guild_Occupy_Practice;
                rewardInfoText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILDWAR_PRACTICE_REWARD_INFO);
            }

            _rewardInfoTitleLabel.text = rewardInfoText;


            var data = PParam.Instance.GetData_RVRReward((int)reward_ID);
            // With no data row the grid stays empty, because the old slots were already cleared,
            // and Reposition is skipped.
            if (data == null)
            {
                Logger.error("길드전 UI가 열렸는데 피파람에 {0}의 데이터가 없다.", reward_ID);
                return;
            }
            // A zero reward value means no slot. The join and win slots are each created only when
            // nonzero, so the grid holds zero, one or two slots.
            if (data.Reward_Join != 0)
            {
                GameObject obj = UnityEngine.Object.Instantiate(_rewardItemSlotPrefab);
                obj.transform.SetParent(_rewardGrid.transform);
                // Scale is reset after reparenting so the slot keeps unit local scale under the
                // grid.
                obj.transform.localScale = Vector3.one;

                var itemSlot = obj.GetComponent<GuildWarPlayRewardItem>();
                if (itemSlot != null)
                {
                    itemSlot.SetReward(data.Reward_Join, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_REWARD_JOIN));
                    _rewardItemList.Add(itemSlot);
                }
                else
                {
                    // A prefab instance without the slot component is destroyed at once and not
                    // tracked, so it never lingers in the grid.
                    UnityEngine.Object.DestroyImmediate(obj);
                    Logger.error("길드전 참여 보상을 설정 하려고했는데 _rewardItemSlotPrefab 프리펩에 GuildWarPlayRewardItem컴퍼넌트가 없다.");
                }
            }

            if (data.Reward_Win != 0)
            {
                GameObject obj = UnityEngine.Object.Instantiate(_rewardItemSlotPrefab);
                obj.transform.SetParent(_rewardGrid.transform);
                obj.transform.localScale = Vector3.one;

                var itemSlot = obj.GetComponent<GuildWarPlayRewardItem>();
                if (itemSlot != null)
                {
                    itemSlot.SetReward(data.Reward_Win, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_REWARD_WIN));
                    _rewardItemList.Add(itemSlot);
                }
                else
                {
                    UnityEngine.Object.DestroyImmediate(obj);
                    Logger.error("길드전 승리 보상을 설정 하려고했는데 _rewardItemSlotPrefab 프리펩에 GuildWarPlayRewardItem컴퍼넌트가 없다.");
                }
            }

            // Lays out the slots just added. Because _clearReward uses DestroyImmediate, the
            // removed slots are already gone when this runs.
            _rewardGrid.Reposition();
        }

        private void _clearReward()
        {
            for (int i = 0; i < _rewardItemList.Count; ++i)
            {
                UnityEngine.Object.DestroyImmediate(_rewardItemList[i].gameObject);
            }
            _rewardItemList.Clear();
        }

        private void _setGuildInfo(string name, int guildIcon_front, int guildIcon_back, int point, int winCount, int loseCount, int drawCount)
        {
            // Unknown emblem ids resolve to empty sprite names rather than stopping the update.
            string guildIcon_frontSpriteName = string.Empty, guildIcon_backSpriteName = string.Empty;

            PParam3.PParamData_One.Data_GuildEmblemInfo data = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_front);
            if (data != null)
                guildIcon_frontSpriteName = data.EmblemImage;
            else
                guildIcon_frontSpriteName = string.Empty;

            PParam3.PParamData_One.Data_GuildEmblemInfo data2 = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_back);
            if (data2 != null)
                guildIcon_backSpriteName = data2.EmblemImage;
            else
                guildIcon_backSpriteName = string.Empty;

            _myGuildInfo.SetGuildInfo(name, guildIcon_frontSpriteName, guildIcon_backSpriteName, point, winCount, loseCount, drawCount);
            _myGuildInfo.ShowOnlyGuildInfo();
        }

        public void Refresh(Shared.GuildOccupyData info)
        {
            // During play or after the finish the panel is hidden and nothing else is updated, so
            // the labels keep their previous values.
            if (info.State == Shared.GuildMatchType.Playing || info.State == Shared.GuildMatchType.Finish)
            {
                gameObject.SetActive(false);
                return;
            }
            gameObject.SetActive(true);

            _setGuildInfo(info.OurGuildData.GuildSimpleData.GuildName, info.OurGuildData.GuildSimpleData.EmblemSymbol, info.OurGuildData.GuildSimpleData.EmblemBackground, info.OurGuildData.Point,
                info.OurGuildData.Win, info.OurGuildData.Lose, info.OurGuildData.Draw);

            _setReward();
        }
    }
}
