/*
 * Shows the hero's experience bar alongside device status: clock, battery level, network status
 * text and a connection-strength indicator. InitExpAndPhoneInfo hides the exp bar in the listed
 * PVP and occupation modes, then refreshes the bar and forces a full status refresh.
 * refreshHeroExp picks one of three experience ranges: awakening at max level, the normal level
 * table, or beyond-level values. It converts progress to a ratio and a label, and for awakening
 * sends out-of-range ratios through _ValidateExp, which may ask the server for fresh data and
 * re-run the refresh. RefreshPhoneCondition reads the clock, battery and network values through
 * TalionUtilPlugin on each call.
 */
using UnityEngine;
using Shared;

namespace PO.UI
{
    public class WigExpAndPhoneInfo : Widget
    {
        [SerializeField]
        private UISlider sliderHeroExp;       // 경험치 바

        [SerializeField]
        private UILabel _labelHeroExp;     // % 로 표시해주는 label

        [SerializeField]
        private UISlider _sliderBatteryGauge; // 배터리

        [SerializeField]
        private UILabel _labelCurTime;        // 현재 시각

        [SerializeField]
        private UILabel _labelNetworkState;   // 네트워크 상태

        [SerializeField]
        private UISprite[] _ConnectValue;     // 연결 강도 수치 배열
        
        [SerializeField]
        private GameObject _ConnectValue_none;   // 통신 상태 불량

        // 각성경험치가 범위를 벗어났을 때 서버에 재요청한다.
        // 비동기로 반환되는 코드 중에서 이를 처리 해야하기 때문에 static 으로 선언하여
        // 동일 시점에 요청을 받게 됬을 때 한번만 요청 하도록 수정.
        private static bool _reqAwakenExp = false;
        /// <summary>
        /// Shared by every instance: _reqAwakenExp marks that a request was already sent, and
        /// _resAwakenExp marks that its response arrived.
        /// </summary>
        private static bool _resAwakenExp = false;

        /// <summary>
        /// Minute of the last clock update, so the time label is only rewritten when the minute
        /// changes.
        /// </summary>
        private int checked_minute_;

        public WigExpAndPhoneInfo() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();
        }

        public void InitExpAndPhoneInfo(HeroRef heroUnit)
        {
            var CurretGameMode = SingletonMB<World>.Instance.getCurrentGameModeType();

            bool _isFieldMode =
                // PVP 발전전, 길드 점령전도 경험치바 비활성
                CurretGameMode != PO.GameMode.Type.Arena &&
                CurretGameMode != PO.GameMode.Type.RVROccupy &&
                CurretGameMode != PO.GameMode.Type.PVP_Single &&
                CurretGameMode != PO.GameMode.Type.PVP_Multi &&
                CurretGameMode != PO.GameMode.Type.HeadBattle;

            // Recorded before the forced refresh, which writes the label regardless of this value.
            checked_minute_ = System.DateTime.Now.Minute;

            SetVisibelExpBar( _isFieldMode );
            refreshHeroExp( heroUnit );
            RefreshPhoneCondition( true );
        }

        public void refreshHeroExp(HeroRef heroUnit)
        {
            var heroData = Singleton<Account>.Instance.CurrentHeroData;
            var heroLevel = heroUnit.@get().getLevel();
            // The awakening range needs account hero data; with no data, even a max-level hero
            // falls to the else branch.
            if (heroData != null && heroLevel >= PO.Logic.Account.GetHeroMaxLevel())
            {
                float checkExp = Singleton<Account>.Instance.AwakenData.AwakenExp - PO.Logic.Account.GetAwakenStartExp(); // 지금 누적 각성경험치 - 각성 시작경험치
                float awkeningExp = PO.Logic.Account.GetAwakenEndExp() - PO.Logic.Account.GetAwakenStartExp(); // 각성 종료경험치 - 각성 시작경험치
                // Progress is measured within the awakening span, e.g. start 1000, end 3000 and
                // accumulated 2000 give 0.5.
                var ratio = checkExp / awkeningExp;

                // 범위를 벗어난 경우 서버에 다시 요청한다.
                _ValidateExp(ref ratio, heroUnit);
                sliderHeroExp.value = ratio;

                // Truncates to two decimals of a percent instead of rounding, e.g. 0.999996
                // becomes 99.99, so 100.00% never shows early; the slider keeps the untruncated
                // ratio.
                ratio = (float)System.Math.Truncate(ratio * 10000f) / 100.0f;
                _labelHeroExp.text = string.Format("EXP {0:F2}%", ratio);

                var foregroundWidget = (sliderHeroExp.foregroundWidget as UISprite);
                if (foregroundWidget != null)
                {
                    foregroundWidget.spriteName = "awaken_exp_bar";
                }
            }
            else
            {
                var expDic = PParam.Instance.GetAllData_ExpTable();
                PParam.Instance.GetAllData_BeyondLevel();

                int checkHeroLevel = heroLevel;

                int playerExpStart, playerExpEnd;

                float exp_delta = 0, exp_delta_max = 0;
                // Levels below the exp table's entry count use normal start and end values; higher
                // levels use the beyond-level values.
                if (checkHeroLevel < expDic.Count)
                {
                    // With account hero data the range comes from the level table; without it,
                    // from the hero unit itself.
                    if (heroData != null)
                        PO.Logic.Heroes.GetStartAndEndExp(heroData.Level, out playerExpStart, out playerExpEnd);
                    else
                    {
                        playerExpStart = heroUnit.@get().getStartExp();
                        playerExpEnd = heroUnit.@get().getEndExp();
                    }

                    exp_delta = heroUnit.@get().getExp() - playerExpStart;
                    exp_delta_max = playerExpEnd - playerExpStart;
                }
                else
                {
                    long playerBeyondExpStart, playerBeyondExpEnd;
                    if (heroData != null)
                        PO.Logic.Heroes.GetBeyondStartAndEndExp(checkHeroLevel, out playerBeyondExpStart, out playerBeyondExpEnd);
                    else
                    {
                        playerBeyondExpStart = heroUnit.@get().getStartBeyondExp();
                        playerBeyondExpEnd = heroUnit.@get().getEndBeyondExp();
                    }

                    exp_delta = heroUnit.@get().getBeyondExp() - playerBeyondExpStart;
                    exp_delta_max = playerBeyondExpEnd - playerBeyondExpStart;
                }
                // e.g. start 100, end 300 and current 250 give 0.75, labelled "EXP 75.00%".
                var ratio_exp = exp_delta / exp_delta_max;

                sliderHeroExp.value = ratio_exp;

                ratio_exp = (float)System.Math.Truncate(ratio_exp * 10000f) / 100.0f;
                _labelHeroExp.text = string.Format("EXP {0:F2}%", ratio_exp);

                var foregroundWidget = (sliderHeroExp.foregroundWidget as UISprite);
                if (foregroundWidget != null)
                {
                    foregroundWidget.spriteName = "exp_bar";
                }
            }
        }

        private void _ValidateExp(ref float ratio, HeroRef heroUnit)
        {
            // Only ratios above 1 or below 0 trigger a request, and only if none is pending. The
            // callback re-runs refreshHeroExp before setting _resAwakenExp, so the error below is
            // logged by a later refresh that still finds the ratio out of range.
            if (ratio > 1.0f)
            {
                // 한번만 요청하도록 한다.
                if (_reqAwakenExp == false)
                {
                    Logic.HallOfHero.ReqHollOfHeros(hollofHero => {
                        refreshHeroExp(heroUnit);
                        _resAwakenExp = true;
                    });

                    // 응답 전까지는 0으로 표시한다.
                    ratio = 0;
                    _reqAwakenExp = true;
                }
                else if (_resAwakenExp == true)
                {
                    // After logging, _reqAwakenExp stays true, so later out-of-range refreshes
                    // send nothing new and pass the ratio through as computed.
                    Logger.error("각성경험치가 100%가 넘었다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                    _resAwakenExp = false;
                }
            }
            else if (ratio < 0.0f)
            {
                // 한번만 요청하도록 한다.
                if (_reqAwakenExp == false)
                {
                    Logic.HallOfHero.ReqHollOfHeros(hollofHero => {
                        refreshHeroExp(heroUnit);
                        _resAwakenExp = true;
                    });

                    // 응답 전까지는 0으로 표시한다.
                    ratio = 0;
                    _reqAwakenExp = true;
                }
                else if (_resAwakenExp == true)
                {
                    Logger.error("각성경험치가 마이너스가 나왔다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                    _resAwakenExp = false;
                }
            }
            else
            {
                // 올바른 값이면 리셋한다.
                _reqAwakenExp = false;
                _resAwakenExp = false;
            }
        }

        public void SetVisibelExpBar(bool visible)
        {
            sliderHeroExp.gameObject.SetActive(visible);
        }

        public float GetHeroExpSliderValue()
        {
            return sliderHeroExp.value;
        }

        public void RefreshPhoneCondition( bool forceSet = false )
        {
            _SetTimeLabel( forceSet );
            _SetBatteryGauge();
            _SetNetworkState();
        }

        private void _SetTimeLabel( bool forceSet = false )
        {
            int curMinute = System.DateTime.Now.Minute;

            // forceSet bypasses the minute check; an empty plugin result blanks the label.
            if( checked_minute_ != curMinute || forceSet )
            {
                string curtime = TalionUtilPlugin.GetCurrentTime();

                if (curtime != string.Empty)
                {
                    _labelCurTime.text = curtime;
                }
                else
                {
                    _labelCurTime.text = string.Empty;
                }
                checked_minute_ = curMinute;
            }
        }

        private void _SetBatteryGauge()
        {
            float batteryLevel = TalionUtilPlugin.GetBatteryLevel();

            // A negative battery level is shown as an empty gauge.
            if ( batteryLevel >= 0f )
            {
                _sliderBatteryGauge.value = batteryLevel;
            }
            else
            {
                _sliderBatteryGauge.value = 0f;
            }
        }

        private void _SetNetworkState()
        {
            string network_status = TalionUtilPlugin.GetNetworkStatus();

            if (network_status != string.Empty)
            {
                _labelNetworkState.text = network_status;
            }
            else
            {
                _labelNetworkState.text = string.Empty;
            }

            int ping = TalionUtilPlugin.GetPing();
            _SetNetworkStrength(ping);
        }

        private void _SetNetworkStrength(int ping_value = 0)
        {
            //! 핑 값이 0 이하이면 미연결 상태로 표시한다.
            int wigConnectMaxValue = _ConnectValue.Length;
            // Each rate entry is read as an inclusive range, index 0 low and index 1 high, and the
            // ranges are tested Great, Good, Normal in that order.
            int[] connectGreatArray = Config.GamePing_Rates["Great"];
            int[] connectGoodArray = Config.GamePing_Rates["Good"];
            int[] connectNormalArray = Config.GamePing_Rates["Normal"];

            if ( ping_value <= 0 )
            {
                _ConnectValue_none.SetActive(true);

                for ( int i = 0; i < wigConnectMaxValue; ++i )
                {
                    _ConnectValue[i].gameObject.SetActive(false);
                }
            }
            else
            {
                _ConnectValue_none.SetActive(false);

                // Every indicator first gets icon_wifi_2, then the matched range overrides a
                // prefix. Great sets all, Good all but the last, and Normal all but the last two
                // with icon_wifi_4; otherwise only the first gets icon_wifi_3. E.g. with four
                // indicators and a Good ping, three show icon_wifi_5 and the fourth keeps
                // icon_wifi_2.
                for ( int i = 0; i < wigConnectMaxValue; ++i)
                {
                    _ConnectValue[i].spriteName = "icon_wifi_2";
                    _ConnectValue[i].gameObject.SetActive(true);
                }

                if (ping_value >= connectGreatArray[0] && ping_value <= connectGreatArray[1])
                {
                    for (int i = 0; i < wigConnectMaxValue; ++i)
                    {
                        _ConnectValue[i].spriteName = "icon_wifi_5";
                    }
                }
                else if (ping_value >= connectGoodArray[0] && ping_value <= connectGoodArray[1])
                {
                    for (int i = 0; i < wigConnectMaxValue - 1; ++i)
                    {
                        _ConnectValue[i].spriteName = "icon_wifi_5";
                    }
                }
                else if (ping_value >= connectNormalArray[0] && ping_value <= connectNormalArray[1])
                {
                    for (int i = 0; i < wigConnectMaxValue - 2; ++i)
                    {
                        _ConnectValue[i].spriteName = "icon_wifi_4";
                    }
                }
                else
                {
                    _ConnectValue[0].spriteName = "icon_wifi_3";
                }
            }
        }
    }

}
