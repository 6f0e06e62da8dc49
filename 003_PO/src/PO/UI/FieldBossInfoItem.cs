/*
 * Shows one field boss in a reusable scroll list: its name, level, image and a countdown timer.
 * UpdateData takes the cell's BossEventInfo, fills the labels and works out the remaining seconds
 * by subtracting the time elapsed since the server data arrived. Update then counts that value
 * down every frame and redraws the timer text once per whole second through _ShowTimer. Clicking
 * the cell opens this boss's details in the field boss window.
 */
using System;
using System.Text;
using UnityEngine;
using PParam3;
using JsonFx.Json;
using PO;


namespace PO.UI {
    public class FieldBossInfoItem : UIReuseScrollViewCell {

        #region Property. serialized field

        [SerializeField]
        UILabel _name;
        [SerializeField]
        UILabel _level;
        [SerializeField]
        UILabel _remainTime;

        [SerializeField]
        UITexture _bossTexture;

        [SerializeField]
        GameObject _selectedFrame;

        #endregion



        #region 내부 변수

        /// <summary>
        /// Set by UpdateData; _ShowTimer reads its spawn-cycle durations, so a timer draw needs
        /// UpdateData to have run first.
        /// </summary>
        BossEventInfo _eventInfo;

        /// <summary>
        /// Last whole second drawn, so the label is rebuilt only when the integer part of the
        /// countdown changes.
        /// </summary>
        float _old_time = 0;
        private float _remainder_time;
        /// <summary>
        /// Seconds elapsed since the boss's last spawn; while this is below 300, the timer shows
        /// time since the spawn instead of time remaining.
        /// </summary>
        float _prev_spawn_time;
        /// <summary>
        /// Set by UpdateData when the boss spawned less than 300 seconds ago; the next timer draw
        /// consumes it.
        /// </summary>
        private bool _currently_spawned;

        #endregion

        #region property
        public string GetBossEventInfo_Name { get { return _name.text; } }

        #endregion


        #region unity method
        private void Awake()
        {
            // The whole cell acts as the detail button, so a tap anywhere on it opens the boss
            // details.
            ButtonHandler.Click(this.gameObject, delegate (ButtonHandler e) { _ClickInfo(); }).UseOffset = false;
        }

        /// <summary>
        /// Counts down in unscaled time, so the timer keeps running while the game's time scale is
        /// paused or slowed.
        /// </summary>
        void Update () {
            _remainder_time -= Time.unscaledDeltaTime;
            if(_remainder_time < 0) {
                _remainder_time = 0;
            }

            // Compares against the truncated value, so at most one redraw happens per second; for
            // example, 12.9 and 12.1 both draw as 12.
            if(_old_time != (int)_remainder_time) {
                _old_time = (int)_remainder_time;
                _ShowTimer(_old_time);
            }			
		}

        private void _ShowTimer(float remainder_time) {

            if(remainder_time < 0) {
                remainder_time = 0;
            }

            string format = string.Empty;
            string remain = Utility.GetRemainTime(remainder_time);

            // Durations are multiplied by 60 to get seconds. For example, OpenDuration 10 and
            // RepeatInterval 50 give a 3600-second cycle; with 3500 seconds remaining, the boss
            // spawned 100 seconds ago, which shows as 1 minute 40 seconds. Once this value reaches
            // 300, later calls skip this branch.
            if(_prev_spawn_time < 300) {
                _prev_spawn_time = (_eventInfo.PParamData.OpenDuration + _eventInfo.PParamData.RepeatInterval) * 60 - remainder_time;

                TimeSpan time = TimeSpan.FromSeconds(_prev_spawn_time);
                string str = string.Empty;

                str = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDBOSS_PAST_SPAWN_TIME), time.Minutes, time.Seconds);
                _remainTime.text = str;

            } else if(remainder_time < 3600) { 
                TimeSpan time = TimeSpan.FromSeconds(remainder_time);
                string str = string.Empty;

                str = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_FIELDBOSS_REMAIN_SPAWN_TIME), time.Minutes, time.Seconds);

                _remainTime.text = str;

            } else {
                // From one hour of remaining time upward, the shared remaining-time formatter is
                // used instead of minutes and seconds.
                _remainTime.text = Utility.GetRemainTime(remainder_time);
            }

            // SP-433852 [기간 이벤트] 필드 보스 UI 업데이트 안됨
            if(_currently_spawned) {
                // Runs at most once per UpdateData, because the flag is cleared straight after the
                // refresh.
                Logic.FieldBoss.RefreshUI();
                _currently_spawned = false;
            }

        }
        #endregion

        #region override

        /// <summary>
        /// Called when the scroll view binds data to this reused cell. It replaces the event,
        /// image, labels and countdown from the new cell data.
        /// </summary>
        public override void UpdateData(IReuseCellData cellData)
        {
            var data = cellData as FieldBossInfoCellData;
            _eventInfo = data.BossEventInfo;

            if(_bossTexture.mainTexture == null || _eventInfo.PParamData.ImageName.Equals(_bossTexture.mainTexture.name) == false) {
                Texture2D icon = ResourceManager.Instance.GetIcon(_eventInfo.PParamData.MiniImageName);
                if(icon != null)
                    _bossTexture.mainTexture = icon;
            }

            PParamData_One.Data_Monster monsterInfo = PParam.Instance.GetData_Monster(_eventInfo.MonsterPParamID);

            _name.text = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monsterInfo.ID);
            _level.text = string.Format(StringTable.GetString(300500), monsterInfo.ShowLevel);

            // fix for holiday smoke test: update Boss Selections timers
            TimeSpan diff = DateTime.UtcNow - data.BossEventInfo.DataReceivedTime;
            // For example, a RemainTime of 600 received 30 seconds ago gives 570, so a cell reused
            // later still shows the current countdown rather than the stale server value.
            _remainder_time = data.BossEventInfo.RemainTime - (float)diff.TotalSeconds;

            _prev_spawn_time = (_eventInfo.PParamData.OpenDuration + _eventInfo.PParamData.RepeatInterval) * 60 - _remainder_time;
            // The same elapsed-since-spawn formula as in _ShowTimer, applied here to decide
            // whether a UI refresh is due.
            _currently_spawned = _prev_spawn_time < 300;

            _ShowTimer(_remainder_time);
        }
        #endregion

        #region public method.
        /// <summary>
        /// Only shows or hides the highlight frame; the cell data's Selected flag is not changed
        /// here.
        /// </summary>
        public void SetSelectedFrame(bool selected)
        {
            _selectedFrame.SetActive(selected);
        }

        #endregion

        #region 내부 함수.

        /// <summary>
        /// 자세히 보기 버튼
        /// </summary>
        void _ClickInfo() {
            SingletonMB<World>.Instance.getMainUI().GetWindow<WinFieldBoss>(WinID.FieldBoss).ShowBossDatail(_eventInfo);
        }

        void _ClickMove()
        {
            SingletonMB<World>.Instance.getMainUI().GetWindow<WinFieldBoss>(WinID.FieldBoss).MoveToBoss(_eventInfo.MapPParamID, _eventInfo.MonsterPParamID);
        }

        #endregion
    }
}
