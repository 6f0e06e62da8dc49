/*
 * Context action button for an RVR gimmick. SetButtonState picks a State and the gimmick it acts
 * on. For each visible state, _Enable sets the icon, the animation texture tint, and the casting
 * time, gauge text, gauge image and animation name that other code reads back through the getters.
 * Hide clears these through _Disable and deactivates the object. A click forwards the stored
 * gimmick to the static ClickGimmickCallback; when the main hero's ride mode is Off, it first
 * requests unloading the equipped ride and calls back when that request completes.
 */
using System;
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
    public class WigRVRStrategyButton : Widget
    {
        public enum State
        {
            Hide,   //비활성
            OccupyMain,        //거점 점거(본진)
            OccupySub,        //거점 점거(거점)
            OccupyMainSupport,        //거점 점거(본진)
            OccupySubSupport,        //거점 점거(거점)
            Destroy,        //거점 파괴
            Repair,        //거점 보수
            OccupyResponse,        //점거물 부활
            ArenaResponse, // 왕관 부활
            Supply,        //포탑에 공급
            Targeting,        //포탑 타겟팅
            Transport,        //포탑 이동 캐리
        }

        [SerializeField] private UITexture _icon = null;
        [SerializeField] private UITexture _animationTexture = null;
        [SerializeField] private UITweener _animationTweener = null;

        /// <summary>
        /// Set by outside code; it receives the stored gimmick on click.
        /// </summary>
        public static Action<Gimmick> ClickGimmickCallback { private get; set; }

        private Gimmick _gimmick;
        private State _buttonState;

        /// <summary>
        /// Zero for Destroy, Repair and Targeting; the other visible states take a shared constant.
        /// </summary>
        private float _stateCastingTime;
        private string _stateGaugeText;
        private string _stateGaugeImgName;
        /// <summary>
        /// Unlike the other state values, _Disable does not reset this, so GetStateAniName still
        /// returns the last enabled state's name after hiding.
        /// </summary>
        private string _stateAniName;

        public WigRVRStrategyButton() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(gameObject, (ButtonHandler e) => 
            {
                _ClickGimmick();
            });

            // Starts hidden with state Hide and no gimmick.
            _Disable();
        }

        public void SetButtonState(State state, Gimmick gimmick = null)
        {
            // Repeating the current state changes nothing, even with a different gimmick. For
            // example, SetButtonState(OccupyMain, g2) while already in OccupyMain with g1 keeps
            // g1.
            if (_buttonState == state)
                return;

            // A visible state needs a gimmick; without one, an error is logged and the previous
            // state stays.
            if (state != State.Hide && gimmick == null)
            {
                Logger.error("버튼 상태가 Hide가 아닌데 gimmick이 null이 세팅되었다.");
                return;
            }
                
            _buttonState = state;
            _gimmick = gimmick;

            if (state == State.Hide)
                _Disable();
            else
                _Enable(state);
        }

        private void _Enable(State state)
        {
            // The tween is reset only when the button is hidden, so switching between visible
            // states does not restart the animation.
            if (gameObject.activeSelf == false)
            {
                _animationTweener.ResetToBeginning();
            }

            string iconName = string.Empty;
            switch (state)
            {
                // Main and main-support occupying share all visuals; only the casting time
                // differs.
                case State.OccupyMain:
                case State.OccupyMainSupport:
                    iconName = "Occupy/ETC_Occupy_Object_Occupy";
                    if (state == State.OccupyMain)
                    {
                        _stateCastingTime = SharedConstants.RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME;
                    }
                    else if (state == State.OccupyMainSupport)
                    {
                        _stateCastingTime = SharedConstants.RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME_SUPPORTER;
                    }
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_OCCUPYING);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "SEARCH";
                    break;
                // Same as the main case above, with the sub-base capture times.
                case State.OccupySub:
                case State.OccupySubSupport:
                    iconName = "Occupy/ETC_Occupy_Object_Occupy";
                    if (state == State.OccupySub)
                    {
                        _stateCastingTime = SharedConstants.RVR_OCCUPY_SUB_BASE_CAPTURE_TIME;
                    }
                    else if(state == State.OccupySubSupport)
                    {
                        _stateCastingTime = SharedConstants.RVR_OCCUPY_SUB_BASE_CAPTURE_TIM_SUPPORTER;
                    }
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_OCCUPYING);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "SEARCH";
                    break;
                // Destroy is the only red state; it uses gauge_bar_2 and the ATTACK1_1 animation.
                case State.Destroy:
                    iconName = "Occupy/ETC_Occupy_Object_Destroy";
                    _stateCastingTime = 0.0f;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_DESTROYING);
                    _stateGaugeImgName = "gauge_bar_2";
                    _animationTexture.color = Color.red;
                    _stateAniName = "ATTACK1_1";
                    break;
                case State.Repair:
                    iconName = "Occupy/ETC_Occupy_Object_Repair";
                    _stateCastingTime = 0.0f;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_REPAIRING);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "SEARCH";
                    break;
                case State.OccupyResponse:
                    iconName = "Occupy/ETC_Occupy_Object_Response";
                    _stateCastingTime = SharedConstants.RVR_OCCUPY_ANCIENTPOWER_RES_TIME;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_RESPONSING);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "SEARCH";
                    break;
                // Shares the response icon with OccupyResponse but uses its own time and obtaining
                // text.
                case State.ArenaResponse:
                    iconName = "Occupy/ETC_Occupy_Object_Response";
                        _stateCastingTime = SharedConstants.RVR_ARENA_TIME_CROWN_RESPONSE;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_OBTAINING);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "SEARCH";
                    break;
                // Supply and Transport use exp_bar with a yellow tint.
                case State.Supply:
                    iconName = "Occupy/ETC_Occupy_Object_Supply";
                    _stateCastingTime = SharedConstants.RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_SUPPLYING);
                    _stateGaugeImgName = "exp_bar";
                    _animationTexture.color = Color.yellow;
                    _stateAniName = "SEARCH";
                    break;
                // Targeting is the only state using the MOUNT animation.
                case State.Targeting:
                    iconName = "Occupy/ETC_Occupy_Object_Target";
                    _stateCastingTime = 0.0f;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_TARGET);
                    _stateGaugeImgName = "gauge_bar_1";
                    _animationTexture.color = Color.green;
                    _stateAniName = "MOUNT";
                    break;
                case State.Transport:
                    iconName = "Occupy/ETC_Occupy_Object_Transport";
                    _stateCastingTime = SharedConstants.RVR_OCCUPY_CATAPULTSUPPLY_CARRY_TIME;
                    _stateGaugeText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_CASTING_STATE_TRANSPORT);
                    _stateGaugeImgName = "exp_bar";
                    _animationTexture.color = Color.yellow;
                    _stateAniName = "SEARCH";
                    break;
                // An unlisted state logs an error and leaves the gauge values from the previous
                // state in place.
                default:
                    Logger.error("준비되지 않는 전략버튼 상태가 들어왔다, {0}", state);
                    break;
            }

            _icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
            // A failed icon lookup is only logged; the button is still shown.
            if (_icon.mainTexture == null)
                Logger.error("아이콘을 가져오는데 실패 했다. Path : {0}, Name : {1}", "Class", iconName);

            gameObject.SetActive(true);
        }

        private void _Disable()
        {
            // Resetting the state here lets direct calls such as the one from Awake leave the
            // button in Hide.
            _buttonState = State.Hide;
            _stateGaugeText = "";
            _stateCastingTime = 0.0f;
            _stateGaugeImgName = "";
            _gimmick = null;
            gameObject.SetActive(false);
        }

        private void _ClickGimmick()
        {
            bool unLoadRide = false;

            HeroRef HeroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(HeroRef))
            {
                // An unload request is needed only when a valid main hero reports ride mode Off.
                if (UnitState.RideMode.Off == HeroRef.@get().GetRideMode())
                {
                    unLoadRide = true;
                }
            }

            if (unLoadRide == true)
            {
                Shared.RideData ride = Singleton<Account>.Instance.RideContainer.EquippedRideData;
                // With no equipped ride, the click does nothing and the callback is not called.
                if (ride == null)
                    return;

                Logic.Ride.ReqUnLoadRide(ride.Idx, () => 
                {
                     if (ClickGimmickCallback != null)
                     {
                         // _gimmick is read when the request completes, not when the button was
                         // clicked.
                         ClickGimmickCallback(_gimmick);
                     }
                });
            }
            else
            {
                if (ClickGimmickCallback != null)
                {
                    // Without an unload, the callback runs immediately with the current gimmick.
                    ClickGimmickCallback(_gimmick);
                }
            }
        }

        /// <summary>
        /// Returns the text set by the latest _Enable, or an empty string after hiding.
        /// </summary>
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
    }
}
