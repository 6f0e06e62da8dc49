/*
 * Drives one interaction button for a raid gimmick. SetButtonState is the entry point. Hide clears
 * all state and deactivates the object, while RaidResponse or SkillPoint need a gimmick and fill
 * in the icon, casting time, gauge text, gauge sprite and animation name that other UI reads
 * through the getters. A click passes the current gimmick to the static ClickGimmickCallback. When
 * the main hero's ride mode is Off, the equipped ride is unloaded first and the callback runs on
 * completion.
 */
namespace PO.UI
{
    using System;
    using UnityEngine;
    using PO.Logic;
    using Shared;
    using PParam3;
    public class WigRaidInterationButton : Widget
	{
        public enum State
        {
            Hide,
            RaidResponse,
            SkillPoint,
        }

        /* Variables
         *********************************************************/
        [SerializeField]    private UITexture                   _icon               = null;
        [SerializeField]    private UITexture                   _animationTexture   = null;
        [SerializeField]	private UITweener				    _animationTweener   = null;

        private Gimmick                                         _gimmick;

        private State                                           _buttonState        = State.Hide;
        private float                                           _stateCastingTime   = 0.0f;
        private string                                          _stateGaugeText;
        private string                                          _stateGaugeImgName;
        private string                                          _stateAniName;
        /// <summary>
        /// Static, so one callback is shared by every button instance. Outside code assigns it, and
        /// only this class reads it.
        /// </summary>
        static public Action<Gimmick>                           ClickGimmickCallback
        {
            private get;set;
        }
        public WigRaidInterationButton() : base(PO.UpdateType.None)
        { 
        }
        #region Behaviour Method

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(gameObject, (e) =>
            {
                _ClickGimmick();
            });

            // The button starts hidden until SetButtonState switches it to a visible state.
            _Disable();
        }

        #endregion Behaviour Method

        #region API

        public void SetButtonState(State state, Gimmick gimmick = null)
        {
            // A repeated state is ignored even with another gimmick. For example, SkillPoint with
            // gimmick B while SkillPoint for gimmick A is showing keeps A.
            if(_buttonState == state)
                return;

            // A visible state without a gimmick is rejected, and the current state and gimmick are
            // left unchanged.
            if(state != State.Hide && gimmick == null)
            {
                Logger.error("버튼 상태가 Hide가 아닌데 gimmick이 null이 세팅되었다.");
                return;
            }

            _buttonState = state;
            _gimmick = gimmick;

            if(state == State.Hide)
            {
                _Disable();
                return;
            }
            
            _Enable(state);
        }

        private void _Enable(State state)
        {
            // The tween is rewound only when the button was hidden. This way showing it restarts
            // the animation, while a state change on a visible button does not.
            if(this.gameObject.activeSelf == false) 
                _animationTweener.ResetToBeginning();

            string file = String.Empty;
            switch( state )
            {
                case State.RaidResponse:
                    file                = "ETC/ETC_RaidDungeon_Gimmick_Start";
                    PParamData_One.Data_Gimmick data = _gimmick.GetPPramData();

                    // CastingTime is scaled by a shared constant. A gimmick with no table data
                    // falls back to the shared response time.
                    if(data != null)
                        _stateCastingTime   = data.CastingTime * Constants.DIVIDE_VALUE_THOUSAND;
                    else
                        _stateCastingTime   = SharedConstants.RVR_OCCUPY_ANCIENTPOWER_RES_TIME;

                    _stateGaugeText     = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RAIDDUNGEON_CASTING_START);
                    _stateGaugeImgName  = "gauge_bar_1";
                    _animationTexture.color  = Color.green;
                    _stateAniName       = "SEARCH";
                    break;

                case State.SkillPoint:
                    file                = "Occupy/ETC_Occupy_Object_Response";
                    PParamData_One.Data_Gimmick data2 = _gimmick.GetPPramData();

                    if(data2 != null)
                        _stateCastingTime   = data2.CastingTime * Constants.DIVIDE_VALUE_THOUSAND;
                    else
                        _stateCastingTime   = SharedConstants.RVR_OCCUPY_ANCIENTPOWER_RES_TIME;

                    _stateGaugeText     = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_RESPONSING);
                    _stateGaugeImgName  = "gauge_bar_1";
                    _animationTexture.color  = Color.green;
                    _stateAniName       = "SEARCH";
                    break;

                // Hide never reaches this point because SetButtonState returns earlier. Any other
                // value leaves the icon path empty.
                default:
                    Logger.error("준비되지 않는 전략버튼 상태가 들어왔다, {0}",state);
                    break;
            }

            _icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(file);
            // A missing icon is only logged, and the button is still shown.
            if(_icon.mainTexture == null)
            {
                Logger.error("아이콘을 가져오는데 실패 했다. Path : {0}, Name : {1}", "Class", file);
            }

            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// Resets the values the getters return, so a hidden button reports empty text and zero
        /// casting time.
        /// </summary>
        private void _Disable()
        {
            _buttonState         = State.Hide;
            _stateGaugeText      = "";
            _stateCastingTime    = 0.0f;
            _stateGaugeImgName   = "";
            _gimmick             = null;
            this.gameObject.SetActive(false);
        }

        private void _ClickGimmick()
        {
            bool inRide = false;
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            // Ref.check guards against there being no main hero, which leaves the direct callback
            // path.
            if( Ref.check(mainHero) && mainHero.get().GetRideMode() == UnitState.RideMode.Off )
                inRide = true;

            if( inRide )
            {
                RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
                // With no equipped ride the click ends here, and the callback is not invoked.
                if( rideData == null )
                    return;

                // The callback waits until the unload request completes. It reads _gimmick at that
                // moment, which may have changed if the state was set again in between.
                PO.Logic.Ride.ReqUnLoadRide(
                    rideData.Idx, 
                    ()=>
                    {
                        if( ClickGimmickCallback != null)
                            ClickGimmickCallback(_gimmick);
                    } );

                return;
            }

            if( ClickGimmickCallback != null)
                ClickGimmickCallback(_gimmick);
        }

        public string GetStateGaugeText()
        {
            return _stateGaugeText;
        }

        public string GetStateGaugeImgName()
        {
            return _stateGaugeImgName;
        }

        public float GetStateCastingTime()
        {
            return _stateCastingTime;
        }

        public string GetStateAniName()
        {
            return _stateAniName;
        }

        public State GetButtonState()
        {
            return _buttonState;
        }

        #endregion API
    }
}
