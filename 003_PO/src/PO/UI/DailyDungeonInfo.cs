/*
 * Shows one weekday's daily dungeon piece: a label for its day, a representative texture, a select
 * mark, a badge and a remaining-time label. Awake wires the click to the select callback and works
 * out whether the piece's configured day is today; RefreshUI does the same against a supplied date
 * and then updates the mark and the texture. The _activated flag set by _setDungeonEnable is read
 * by update, which refreshes the countdown about once a second only for today's piece, and by the
 * owner through IsActivated. AddDungeonID fills the dungeon list before RefreshUI and RefreshBadge
 * read it.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;


namespace PO.UI
{
    /// <summary>
    ///     일일 던전 UI 조각.
    /// </summary>
    public class DailyDungeonInfo : ManagedMonoBehaviour
    {
        /// <summary>
        ///     던전 일차.
        /// </summary>
        [SerializeField] private UILabel _dailyOrderName = null;
        /// <summary>
        ///     던전 대표 이미지.
        /// </summary>
        [SerializeField] private UITexture _representTex = null;
        /// <summary>
        ///     던전 선택 마크.
        /// </summary>
        [SerializeField] private UISprite _selectMark = null;
        /// <summary>
        ///     선택된 값 들어갈곳   
        /// </summary>
        [SerializeField] 
        private PParamData_One.DailyOrder _dailyOrder = PParamData_One.DailyOrder.None;
        /// <summary>
        ///     뱃지 설정
        /// </summary>
        [SerializeField] private BadgeItem _badge = null;
        /// <summary>
        ///     남은시간
        /// </summary>
        [SerializeField] private UILabel _remainTimeLabel = null;

        /// <summary>
        /// Dungeon IDs for this piece's day. RefreshUI takes its texture from the first entry, and
        /// RefreshBadge checks every entry. GetDungeonList returns this same list, not a copy.
        /// </summary>
        List<PParamData_One._ID_DungeonInfo> _dungeonList = new List<PParamData_One._ID_DungeonInfo>();
        private Action<PParamData_One.DailyOrder> _selectCallback = null;
        /// <summary>
        /// True only while this piece's configured _dailyOrder equals the current weekday, as set
        /// by _setDungeonEnable. It gates the countdown in update, the select mark and the gray
        /// texture.
        /// </summary>
        private bool _activated = false;

        /// <summary>
        /// Last weekday evaluated. Comparing against it lets Awake and RefreshUI skip
        /// _setDungeonEnable when the day has not changed.
        /// </summary>
        private PParamData_One.DailyOrder _curDay = PParamData_One.DailyOrder.None;
        /// <summary>
        /// Throttle timer for update. Starting at 0 makes the first activated frame refresh the
        /// label at once.
        /// </summary>
        private float _timeDelay = 0f;
        private System.DateTime _dateTime = System.DateTime.UtcNow;

        public DailyDungeonInfo() : base(UpdateType.Update) { }

        private void Awake()
        {
            // A click reports the piece's own configured day, not the current one, so the owner
            // decides what the selection means.
            ButtonHandler.Click(gameObject, (ButtonHandler e) =>
            {
                if (_selectCallback != null)
                {
                    _selectCallback(_dailyOrder);
                }
            }).UseOffset = false;

           
            _dailyOrderName.text = string.Format("{0}", Utility.GetStringByDailyOrder(_dailyOrder));

            // DayOfWeek counts Sunday as 0, so adding the Sun value maps it onto DailyOrder;
            // Wednesday (3) becomes Sun + 3. This relies on DailyOrder listing the days in
            // DayOfWeek order from Sun. Here the device's UTC clock is used, whereas RefreshUI
            // uses the date it is given.
            var dayOfWeek = (PParamData_One.DailyOrder)((int)System.DateTime.UtcNow.DayOfWeek + (int)PParamData_One.DailyOrder.Sun);
            if (dayOfWeek != _curDay)
            {
                _curDay = dayOfWeek;
                _setDungeonEnable(dayOfWeek);
            }
        }

        public override void update(float elapsed_time)
        {
            if (_activated)
            {
                // Limits the label refresh to about once per second. With _timeDelay at 1 and
                // 0.016 s frames, each frame returns early until the value reaches 0 or below;
                // then it resets to 1 and the label is rebuilt.
                if (_timeDelay >= 0f)
                {
                    _timeDelay -= elapsed_time;
                    if (_timeDelay <= 0f)
                    {
                        _timeDelay = 1f;
                    }
                    else
                    {
                        return;
                    }
                }

                if (_remainTimeLabel == null)
                {
                    return;
                }

                // Without daily reset timing, the label is blanked rather than left showing an old
                // value.
                if (Account.Instance.TimeContainer == null ||
                    Account.Instance.TimeContainer.DailyResetTimeInfo == null)
                {
                    _remainTimeLabel.text = string.Empty;
                    return;
                }

                string remainTimeFomat = StringTable.GetString(PParamData_One._ID_TextTable.T_CONTENTS_CLOSE_TIME);

                // The span from the server's current time, computed by
                // Utility.GetClosestRemainTime_TimeOfDay with 0 and 0, is formatted into the
                // close-time text.
                TimeSpan remainTime = Utility.GetClosestRemainTime_TimeOfDay(Account.Instance.TimeContainer.DailyResetTimeInfo.ServerTimeNow, 0, 0);

                _remainTimeLabel.text = string.Format(remainTimeFomat, Utility.GetRemainTime(remainTime.TotalSeconds));


            }
        }

        private void _setDungeonEnable(PParamData_One.DailyOrder day)
        {
            // Only the piece whose day matches the given day becomes active, and only that piece
            // shows its remaining-time label.
            bool activated = _dailyOrder == day;
            _activated = activated;
            _remainTimeLabel.enabled = activated;
        }

        public void AddDungeonID(PParamData_One._ID_DungeonInfo dungeonID)
        {
            _dungeonList.Add(dungeonID);
        }

        public List<PParamData_One._ID_DungeonInfo> GetDungeonList()
        {
            return _dungeonList;
        }

        public void SetSelectCallback(Action<PParamData_One.DailyOrder> selectCallback)
        {
            _selectCallback = selectCallback;
        }
        
        public void OnClick()
        {
            if (_selectCallback != null)
            {
                _selectCallback(_dailyOrder);
            }
        }

        public bool DailyOrderCheck(PParamData_One.DailyOrder dailyOrder)
        {
            if (_dailyOrder != dailyOrder)
            {
                return false;
            }
            
            return true;
        }

        public void SetSelect(bool isSelect)
        {
            _selectMark.enabled = isSelect;
        }

        public bool IsActivated()
        {
            return _activated;
        }
        public void RefreshUI(System.DateTime dateTime)
        {
            // Re-evaluates activation against the supplied date, so a day seen by the caller's
            // server clock replaces the device-clock result from Awake.
            _dateTime = dateTime;

            var dayOfWeek = (PParamData_One.DailyOrder)((int)_dateTime.DayOfWeek + (int)PParamData_One.DailyOrder.Sun);
            if (dayOfWeek != _curDay)
            {
                _curDay = dayOfWeek;
                _setDungeonEnable(dayOfWeek);
            }

            // The active piece also gets the select mark, so today's piece is highlighted after
            // each refresh.
            SetSelect(_activated);

            // Only the first dungeon in the list decides the representative texture.
            PParamData_One.Data_DungeonInfo dungeonInfoData = PParam.Instance.GetData_DungeonInfo((int)_dungeonList.GetFirst());

            if (dungeonInfoData == null)
            {
                Logger.error("Error - DailyDungeonInfo DungeonID : {0} is not Exist", _dungeonList.GetFirst());

                return;
            }

            // The texture is loaded only when none is set or its name differs from the data, which
            // avoids a reload on every refresh.
            if (_representTex.mainTexture == null || _representTex.mainTexture.name.Equals(dungeonInfoData.RepresentTexture) != true)
            {
                Texture tex = ResourceManager.Instance.GetUITexture(dungeonInfoData.RepresentTexture);

                // A missing texture returns before the gray state is updated, so the previous tint
                // stays.
                if (tex == null)
                {
                    return;
                }

                _representTex.mainTexture = tex;
            }


            // Pieces for days other than today are drawn gray.
            _representTex.SetGray(!_activated);
        }

        public void RefreshBadge()
        {
            if (_badge == null)
            {
                return;
            }

            bool exist = false;

            // One badged dungeon is enough to show the New badge; if none has a badge, it is
            // hidden.
            for (int i = 0; i < _dungeonList.Count; i++)
            {
                if (BadgeManager.Contain(BadgeType.Dungeon_Daily, (int)_dungeonList[i]) == true)
                {
                    exist = true;
                    break;
                }
            }

            _badge.SetBadge(exist ? BadgeState.New : BadgeState.Hide);
		}
	}
}
