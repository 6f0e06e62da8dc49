/*
 * Popup that lists guild-war rank rewards with a countdown to the weekly ranking time. Open shows
 * it, registers an escape-key listener once, fills the reusable grid with one cell per reward row
 * and computes the remaining seconds. Close releases the listener, empties the grid and hides the
 * popup. Awake closes it immediately, so it starts hidden. While it updates, the countdown drops
 * by frame time and the label is rewritten about once a second, switching to a calculating text
 * once the time reaches zero.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigGuildWarReward : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private GameObject _closeBtn;
        [SerializeField]
        private UILabel _remainTimeLabel;
        [SerializeField]
        private UIReuseGrid _reusegrid;

        /// <summary>
        /// Non-null exactly while the popup holds an escape registration. Open and Close check it
        /// so they register or release only once.
        /// </summary>
        private EscapeListenerInfo _escapeInfo = null;

        /// <summary>
        /// Seconds until the weekly ranking time. It is set on Open and counted down in update, and
        /// it may go negative.
        /// </summary>
        private double _leagueRamainTime;

        private const float TIME_REFRESH_INTERVAL = 1f;
        private float _time_refresh_timer;

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_closeBtn, e => Close());

            Close();
        }

        public WigGuildWarReward() : base(UpdateType.Update)
        {

        }

        public override void update(float elapsed_time)
        {
            _leagueRamainTime -= elapsed_time;

            _time_refresh_timer += elapsed_time;
            if (_time_refresh_timer < TIME_REFRESH_INTERVAL)
                return;
            // Reset to zero, dropping any fraction, so the next rewrite comes at least one full
            // interval later.
            _time_refresh_timer = 0;

            // At zero or below, the label shows the ranking-calculation text instead of a time.
            if (_leagueRamainTime > 0)
            {
                _remainTimeLabel.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_GUILDBATTLE_RAKING_REWARD_REMAINTIME), Utility.GetRemainTime(_leagueRamainTime));
            }
            else
            {
                _remainTimeLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_RANK_CALCULATING);
            }
        }

        private void _calcSeasonRemainTime()
        {
            DailyResetTimeInfo resetDailyInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;

            if(resetDailyInfo == null)
            {
                Logger.error("길드전 보상UI 오픈 시 TimeContainer.DailyResetTimeInfo = null");
                // When the reset info is missing, the countdown keeps the value it had before and
                // the error is logged.
                return;
            }

            // Measured from the server's current time to the configured weekday, hour and minute,
            // as chosen by GetClosestRemainTime_DayOfWeek.
            TimeSpan ts = Utility.GetClosestRemainTime_DayOfWeek(resetDailyInfo.ServerTimeNow, (System.DayOfWeek)SharedConstants.GUILDPVP_WEEKRANKING_DAY,
                SharedConstants.GUILDPVP_WEEKRANKING_HOUR, SharedConstants.GUILDPVP_WEEKRANKING_MIN);

            _leagueRamainTime = ts.TotalSeconds;
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        private void _setupItemList()
        {
            int index = 0;
            foreach (KeyValuePair<int, PParam3.PParamData_One.Data_GuildWarReward> data in PParam.Instance.GetAllData_GuildWarReward())
            {
                GuildWarRankRewardItemCellData userData = new GuildWarRankRewardItemCellData();
                // Index is the position in enumeration order, while RewardIndex carries the row's
                // own Index from the data.
                userData.Index = index;
                userData.RewardIndex = data.Value.Index;
                _reusegrid.AddItem(userData);
                ++index;
            }
            // Cells are drawn once, after all rows have been added.
            _reusegrid.UpdateAllCellData();
        }

        private void _clearItemList()
        {
            _reusegrid.RemoveCellAll();
            _reusegrid.InitData(null);
            _reusegrid.ClearItem();
        }

        public bool IsOpen()
        {
            return gameObject.activeSelf;
        }

        public void Open()
        {
            gameObject.SetActive(true);

            if ( _escapeInfo == null )
                _escapeInfo = World.Instance.EscapeManager.AddListner( this, 0 );


            // Starting the timer at the interval makes the first update after opening rewrite the
            // label at once.
            _time_refresh_timer = TIME_REFRESH_INTERVAL;
            _setupItemList();
            _calcSeasonRemainTime();
        }

        public void Close()
        {
            if ( _escapeInfo != null )
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
            // Clearing on every close means the next Open rebuilds the list from the current
            // reward data.
            _clearItemList();
            gameObject.SetActive(false);
        }
    }
}
