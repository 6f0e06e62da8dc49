/*
 * Card that asks the player to accept or refuse within a countdown, drawing the remaining time as
 * a shrinking circle. Awake wires the buttons to handlers that invoke caller-supplied Action
 * properties. The update counts _remainTime down and fires ActionDisplaytimeOver once it reaches
 * zero. One of the SetRemainTime overloads must be called, because that is where the card is added
 * to and started in the Updater.
 */
using UnityEngine;

namespace PO.UI
{
    public class HelperCard_AskIntention : HelperCard
    {
        private const float CARD_MOVE_TIME = 0.25f;
        /// <summary>
        /// Despite its constant-style name this field changes: it starts at 10.25 s and both
        /// SetRemainTime overloads rewrite it.
        /// </summary>
        private float DISPLAY_TIME = 10 + CARD_MOVE_TIME;

        [SerializeField] private UILabel _labelDescFirst = null;
        [SerializeField] private UILabel _labelDescSecond = null;
        [SerializeField] private GameObject _objBtnAccept = null;
        [SerializeField] private GameObject _objBtnRefuse = null;
        [SerializeField] private GameObject _objBtnPartAlarms = null;

        [SerializeField] private UISprite _spriteRemainTimeCircle = null;

        private float _remainTime;

        public System.Action ActionAccept { get; set; }
        public System.Action ActionRefuse { get; set; }
        public System.Action ActionShowAlarms { get; set; }
        public System.Action ActionDisplaytimeOver { get; set; }

        private bool _activeTimer = true;

        public HelperCard_AskIntention() : base( UpdateType.Update | UpdateType.WithAlwaysUpdate )
        {
            // A new card starts with the full 10.25 s remaining.
            _remainTime = DISPLAY_TIME;
        }

        protected void Awake()
        {
            ButtonHandler.Click(_objBtnAccept, _OnTouchAccept);
            ButtonHandler.Click(_objBtnRefuse, _OnTouchRefuse);
            ButtonHandler.Click(_objBtnPartAlarms, _OnTouchShowAlarms);
        }

        public override void update(float elapsed_time)
        {
            if (_activeTimer == false)
            {
                return;
            }

            // Remaining time is clamped at zero, so the circle never shows a negative fraction.
            _remainTime -= elapsed_time;
            if(_remainTime < 0)
            {
                _remainTime = 0;
            }
          
            // Example: 5.125 s left of 10.25 gives a fill of 0.5.
            _spriteRemainTimeCircle.fillAmount = _remainTime / DISPLAY_TIME;

            if(_remainTime <= 0)
            {
                if(ActionDisplaytimeOver != null)
                {
                    ActionDisplaytimeOver();
                    // Clearing the callback makes it fire only once, even though the update keeps
                    // running at zero.
                    ActionDisplaytimeOver = null;
                }
            }
        }

        /// <summary>
        /// Replaces the 0.25 part of the 10 + x duration with time and shifts the remaining time by
        /// the same amount, so time already elapsed is kept. Example: display 10.25 and 7.25 left;
        /// SetRemainTime(2) gives display 12 and 7.25 + 1.75 = 9 left.
        /// </summary>
        public void SetRemainTime(float time)
        {
            float additionTime = DISPLAY_TIME;
            DISPLAY_TIME = 10 + time;
            _remainTime += DISPLAY_TIME - additionTime;

            Singleton<Updater>.Instance.Add(this);
            Singleton<Updater>.Instance.Start(this);
        }
        public void SetRemainTime(float remainT, float dispalyT)
        {
            // Sets both values directly; e.g. (4, 10) starts the circle 40% full.
            _remainTime = remainT;
            DISPLAY_TIME = dispalyT;

            Singleton<Updater>.Instance.Add(this);
            Singleton<Updater>.Instance.Start(this);
        }

        public void SetAlarmIcon(bool active)
        {
            if(_objBtnPartAlarms != null)
            {
                _objBtnPartAlarms.gameObject.SetActive(active);
            }
        }

        public void SetDescription(string firstDesc, string secondDesc)
        {
            _labelDescFirst.text = firstDesc;
            _labelDescSecond.text = secondDesc;
        }

        public void SetActiveTimer(bool active)
        {
            _activeTimer = active;

            if(active == false)
            {
                // Pausing refills the remaining time, so turning the timer back on restarts the
                // full countdown instead of resuming.
                _remainTime = DISPLAY_TIME;
            }
        }

        public void SetActiveButtons(bool active)
        {
            _objBtnAccept.SetActive(active);
            _objBtnRefuse.SetActive(active);
        }

        private void _OnTouchAccept(ButtonHandler touchButton)
        {
            HeroRef mainHero = World.Instance.getMainHero();
            // While the main hero is in battle stance, Accept shows a notice and then runs
            // ActionRefuse instead of ActionAccept.
            if( mainHero.get() != null && mainHero.get().getBattleStance() == BattleStance.Battle )
            {
                SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_PARTY_DONT_INVITE_IN_BATTLE, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
                if( ActionRefuse != null )
                {
                    ActionRefuse();
                }
                return;
            }

            if(ActionAccept != null)
            {
                ActionAccept();
            }
        }

        private void _OnTouchRefuse(ButtonHandler touchButton)
        {
            if(ActionRefuse != null)
            {
                ActionRefuse();
            }
        }

        private void _OnTouchShowAlarms(ButtonHandler touchButton)
        {
            if (ActionShowAlarms != null)
            {
                ActionShowAlarms();
            }
        }
    }
}
