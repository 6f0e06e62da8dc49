/*
 * Drives the arena battle HUD: the countdown clock, each alliance's score and crown, and the menu,
 * exit and observer-exit buttons. Awake registers the escape-key listener, resets the scores and
 * crowns, shows the full battle time and wires every exit path to _ClickExit. Callers push state
 * through SetScore, SetCrown and the timer methods. The per-frame update then counts the clock
 * down while it is started. Scores for the local player's alliance also play a sound at two
 * thresholds, tracked by _myTeamScoreState.
 */
namespace PO.UI
{
    using PO.Logic;
    using PParam3;

    using System;
    using Shared;
    using UnityEngine;

    public class WigArenaPlayInfo : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private UILabel _time;
        [SerializeField]
        private UILabel _arkand_ScoreLabel;
        [SerializeField]
        private UITexture _arkand_CrownTex;
        [SerializeField]
        private UILabel _belzabub_ScoreLabel;
        [SerializeField]
        private UITexture _belzabub_CrownTex;
        [SerializeField]
        private UnityEngine.GameObject _menuButton;
        [SerializeField]
        private UnityEngine.GameObject _exitButton;
        [SerializeField]
        private UnityEngine.GameObject _observerExitButton;
        /// <summary>
        /// Last whole second written to the label; the label is only rewritten when this changes.
        /// </summary>
        private int _preTime;
        private float _timer;
        private bool _timerStarted;
        /// <summary>
        /// Moves only forward, NONE to PER_80 to PER_90, so each threshold sound plays at most
        /// once.
        /// </summary>
        private SCORE_STATE _myTeamScoreState;
        private EscapeListenerInfo _escapeInfo;

        public WigArenaPlayInfo() : base(UpdateType.Update|UpdateType.WithAlwaysUpdate)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Kept so OnDisable can release the registration.
            this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            this.SetCrown(AllianceType.None);
            this.SetScore(AllianceType.Arkand, 0);
            this.SetScore(AllianceType.Belzabue, 0);
            // Shows the full battle length before any server timer arrives.
            this._setTimeUI(SharedConstants.RVR_ARENA_TIME_BATTLE);
            ButtonHandler.Click(this._menuButton, new ButtonHandler.listener(e => this._ClickMenu()));
            ButtonHandler.Click(this._exitButton, new ButtonHandler.listener(e => this._ClickExit()));
            ButtonHandler.Click(this._observerExitButton, new ButtonHandler.listener(e => this._ClickExit()));
            // The main menu's exit entry also goes through the same confirmation.
            WigMainMenu.ExitClickAction = new Action(this._ClickExit);
            this.SetObserverMode(false);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if(this._escapeInfo != null)
            {
                this._escapeInfo.Release();
                this._escapeInfo = null;
            }
        }

        private void _ClickExit()
        {
            string yesText = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES);
            string noText = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO);
            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
            string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITRVRARENA);
            // Escape, the exit button and the observer exit button all open this same yes/no
            // confirmation.
            MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            messageBox.setButtonInfo(MessageBox.ButtonType._1, yesText, delegate {
                // Yes ends the game mode and then moves to the field map the player was on before.
                SingletonMB<World>.Instance.getGameMode().endGame(0);
                Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
            });
            // No gets an empty handler, so it only closes the box.
            messageBox.setButtonInfo(MessageBox.ButtonType._2, noText, delegate {
            });
        }

        private void _ClickMenu()
        {
            // The menu may be absent on the main UI, in which case the button does nothing.
            if(SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
            {
                SingletonMB<World>.Instance.getMainUI().WigMainMenu.OpenMainMenu();
            }
        }

        private void _setTimeUI(int timeSec)
        {
            this._time.text = Utility.GetRecordTimeStringFromSec(timeSec);
        }

        public void OnTouchEscapeKey()
        {
            this._ClickExit();
        }

        public void SetCrown(AllianceType alliance)
        {
            // Both crowns go gray first, so AllianceType.None or any other value leaves both gray.
            this._arkand_CrownTex.SetGray(true);
            this._belzabub_CrownTex.SetGray(true);
            if(alliance == AllianceType.Arkand)
            {
                this._arkand_CrownTex.SetGray(false);
            }
            else if(alliance == AllianceType.Belzabue)
            {
                this._belzabub_CrownTex.SetGray(false);
            }
        }

        public void SetObserverMode(bool isObserver)
        {
            this._menuButton.SetActive(!isObserver);
            this._exitButton.SetActive(!isObserver);
            this._observerExitButton.SetActive(isObserver);
        }

        public void SetScore(AllianceType alliance, int score)
        {
            if(alliance == AllianceType.Arkand)
            {
                this._arkand_ScoreLabel.text = score.ToString();
            }
            else if(alliance == AllianceType.Belzabue)
            {
                this._belzabub_ScoreLabel.text = score.ToString();
            }
            // Threshold sounds apply only to the local player's alliance. Because of the else-if,
            // one call advances one step. Example with a victory point of 100: a first score of 95
            // only reaches PER_80, and the next call with 90 or more reaches PER_90.
            if(alliance == Singleton<PO.Account>.Instance.CurrentAlliance)
            {
                // The factor is just under 0.8, making this the roughly 80 percent mark named by
                // PER_80.
                if((score >= (SharedConstants.RVR_ARENA_VICTORY_POINT * 0.79999995f)) && (this._myTeamScoreState == SCORE_STATE.NONE))
                {
                    SoundHelper.startSound("SndUI_RVR_Victory_Gage_01", null, Vector3.zero, false, 0f, true, true);
                    this._myTeamScoreState = SCORE_STATE.PER_80;
                }
                else if((score >= (SharedConstants.RVR_ARENA_VICTORY_POINT * 0.9f)) && (this._myTeamScoreState == SCORE_STATE.PER_80))
                {
                    SoundHelper.startSound("SndUI_RVR_Victory_Gage_01", null, Vector3.zero, false, 0f, true, true);
                    this._myTeamScoreState = SCORE_STATE.PER_90;
                }
            }
        }

        public void SetTimer(int time)
        {
            // Sets the clock and shows it right away, without starting the countdown.
            this._timer = time;
            this._setTimeUI(time);
        }

        public void StartTimer(int time)
        {
            // Starts counting from time; the label keeps its old text until the next whole-second
            // change in update.
            this._timerStarted = true;
            this._timer = time;
        }

        public void StopTimer(int time)
        {
            this._timerStarted = false;
            // Freezes counting and shows the given final value instead of the running one.
            this._setTimeUI(time);
        }

        public override void update(float elasped_time)
        {
            if(this._timerStarted)
            {
                // Once the timer reaches zero or below it is no longer decremented.
                if(this._timer > 0f)
                {
                    this._timer -= elasped_time;
                    // Truncates toward zero, so 59.7 shows 59 and -0.3 shows 0.
                    int wholeSeconds = (int) this._timer;
                    if(this._preTime != wholeSeconds)
                    {
                        this._preTime = wholeSeconds;
                        this._setTimeUI(wholeSeconds);
                    }
                }
            }
        }

        private enum SCORE_STATE
        {
            NONE = 0,
            PER_80 = 80,
            PER_90 = 90
        }
    }
}
