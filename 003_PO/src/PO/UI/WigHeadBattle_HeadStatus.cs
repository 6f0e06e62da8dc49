/*
 * Drives the battle HUD that shows each team's head HP, portrait, a countdown and a
 * damage-immunity message. The countdown uses wall-clock time: SetInitTimer records the starting
 * seconds and UtcNow, and StartTimer enables the per-frame update. Each update subtracts the
 * elapsed UTC seconds from the starting value and clamps at zero. ChangeHp turns a 0–100
 * percentage into a slider fill, one of four bar sprites and a two-decimal label. Awake removes
 * the HP number viewers and starts both bars at 0%.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigHeadBattle_HeadStatus : Widget
    {
        [SerializeField] UISprite _leftTeamPortrait;
        [SerializeField] UISprite _rightTeamPortrait;
        [SerializeField] UISlider _leftTeam_Head_HP;
        [SerializeField] UISlider _rightTeam_Head_HP;
        [SerializeField] UILabel Timer;

        [SerializeField] UILabel _leftTeam_HeadHP_Percent;
        [SerializeField] UILabel _rightTeam_HeadHP_Percent;

        [SerializeField] UISprite _leftTeam_HeadHP_Gauge;
        [SerializeField] UISprite _rightTeam_HeadHP_Gauge;

        [SerializeField]
        UILabel _leftTeam_HeadHP_viewer;
        [SerializeField]
        UILabel _rightTeam_HeadHP_viewer;

        [SerializeField]
        UILabel _label_ImmnumeTime;

        /// <summary>
        /// update counts down from _init_remainTime_sec; _remainTime_sec is set to the same value
        /// alongside it.
        /// </summary>
        double _init_remainTime_sec;
        double _remainTime_sec;
        bool _updateEnable;

		public const string PORTRAIT_ARKEND = "Portrait_arkend";
		public const string PORTRAIT_BELZABUE = "Portrait_belzabub";

        private const string GREATBATTLE_HP_BAR_1 = "greatbattle_hp_bar_1";
        private const string GREATBATTLE_HP_BAR_2 = "greatbattle_hp_bar_2";
        private const string GREATBATTLE_HP_BAR_3 = "greatbattle_hp_bar_3";
        private const string GREATBATTLE_HP_BAR_4 = "greatbattle_hp_bar_4";

        DateTime _timerSettingTime;

        public WigHeadBattle_HeadStatus() : base(PO.UpdateType.Update) { }
        protected override void Awake()
        {
            base.Awake();

            // Placeholder shown until the first timer value is drawn.
            Timer.text = "---";

            // The current/max HP viewer labels are removed at startup, so ChangeHp displays only
            // the percentage.
            if (_leftTeam_HeadHP_viewer != null)
            {
                GameObject.DestroyImmediate(_leftTeam_HeadHP_viewer.gameObject);
            }

            if (_rightTeam_HeadHP_viewer != null)
            {
                GameObject.DestroyImmediate(_rightTeam_HeadHP_viewer.gameObject);
            }

            // Starts both bars empty, showing the lowest-tier sprite.
            ChangeHp(true, 0.0f, 0, 0);
            ChangeHp(false, 0.0f, 0, 0);
            ActiveImmnueTimeInfo(false);
        }

        public void StartTimer()
        {
            _updateEnable = true;
        }

        public void StopTimer()
        {
            _updateEnable = false;
        }

        /// <summary>
        /// Sets the countdown origin. The label is written right away only for sec &lt;= 0;
        /// otherwise it keeps its text until update runs with the timer started.
        /// </summary>
        public void SetInitTimer(int sec)
        {
            _remainTime_sec = sec;
            _init_remainTime_sec = sec;

            if (sec <= 0)
            {
                Timer.text = Utility.GetRemainTime(0.0);
            }

            // update measures elapsed time from this point, so call this before StartTimer.
            _timerSettingTime = DateTime.UtcNow;
        }

        public override void update(float elapsed_time)
        {
            if (_updateEnable == false)
            {
                return;
            }

            // Example: a start of 300 s set 12.5 s ago leaves 287.5 s, and anything below zero
            // shows as 0. Measuring from UtcNow instead of summing frame times keeps the value
            // correct when frames are slow.
            TimeSpan gapTime = (DateTime.UtcNow - _timerSettingTime);
            double usedTime = gapTime.TotalSeconds;
            double remainTime = _init_remainTime_sec - usedTime;

            if (remainTime <= 0)
            {
                remainTime = 0;
            }

            Timer.text = Utility.GetRemainTime(remainTime);
        }

        public void SetPortrait(bool leftTeam, string spriteName)
        {
            if (leftTeam == true)
            {
                if (null != _leftTeamPortrait)
                {
                    _leftTeamPortrait.spriteName = spriteName;
                }
            }
            else
            {
                if (null != _rightTeamPortrait)
                {
                    _rightTeamPortrait.spriteName = spriteName;
                }
            }
        }

        /// <summary>
        /// percentValue is on a 0–100 scale, and the slider gets the 0–1 fraction. For example,
        /// 62.5 gives a slider value of 0.625, the bar 3 sprite and the label "62.50%".
        /// </summary>
        public void ChangeHp(bool leftTeam, float percentValue, long currentHp, long maxHp)
        {
            if (leftTeam == true)
            {
                _setSliderBar(_leftTeam_Head_HP, percentValue * 0.01f);
                _SetSliderSpriteByHP(_leftTeam_HeadHP_Gauge, percentValue);
                _leftTeam_HeadHP_Percent.text = string.Format("{0:N2}%", percentValue);
            }
            else
            {
                _setSliderBar(_rightTeam_Head_HP, percentValue * 0.01f);
                _SetSliderSpriteByHP(_rightTeam_HeadHP_Gauge, percentValue);
                _rightTeam_HeadHP_Percent.text = string.Format("{0:N2}%", percentValue);
            }
        }

        public void ActiveImmnueTimeInfo(bool active)
        {
            if (_label_ImmnumeTime != null)
            {
                _label_ImmnumeTime.gameObject.SetActive(active);
            }
        }

        /// <summary>
        /// The text-table format receives remainTime as its argument. Visibility is controlled
        /// separately through ActiveImmnueTimeInfo.
        /// </summary>
        public void PrintImmnueTimeInfo(int remainTime)
        {
            if (_label_ImmnumeTime != null)
            {
                string format = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_HEAD_DAMAGEIMMUNE_TIMER);
                _label_ImmnumeTime.text = string.Format(format, remainTime);
            }
        }

        void _setSliderBar(UISlider slider, float normalizeValue)
        {
            if (slider != null)
            {
                slider.value = normalizeValue;
            }
        }

        /// <summary>
        /// Bands: above 75 gives bar 4, (50, 75] gives bar 3, (25, 50] gives bar 2, and anything
        /// else gives bar 1, including 0, negatives and NaN. destSprite must be assigned, since
        /// this method does not null-check it.
        /// </summary>
        void _SetSliderSpriteByHP(UISprite destSprite, float percentValue)
        {
            if (75.0f < percentValue)
            {
                destSprite.spriteName = GREATBATTLE_HP_BAR_4;
            }
            else if (50.0f < percentValue && percentValue <= 75.0f)
            {
                destSprite.spriteName = GREATBATTLE_HP_BAR_3;
            }
            else if (25.0f < percentValue && percentValue <= 50.0f)
            {
                destSprite.spriteName = GREATBATTLE_HP_BAR_2;
            }
            else
            {
                destSprite.spriteName = GREATBATTLE_HP_BAR_1;
            }
        }
    }
}
