/*
 * Shows the power-save screen, a dimmed overlay with the hero's experience bar, the phone clock, a
 * battery gauge and network strength, and closes it when the player swipes far enough. Init sets
 * up the alliance art, the experience bar, the phone status and the swipe thresholds.
 * OnOpenWindowDone then hides the rest of the UI except this window and any open result screen.
 * Each frame, update measures a press-and-release drag against the threshold that
 * getSwipeDirection picks for its direction. A long enough swipe runs _ClosePowerSaveMode, which
 * resets the mode through Logic.PowerSaveMode and plays the close animation. update waits for that
 * animation to stop, then restores the hidden auto-hunt button and closes the window.
 */
using System;
using Shared;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// PowerSaveModeWindow,
    /// 절전모드
    /// </summary>
    public class WinPowerSave : WindowBase
    {
        [SerializeField] GameObject _mark_aegis = null;
        [SerializeField] GameObject _mark_bident = null;
        [SerializeField] GameObject _ConnectValue_none = null;
        [SerializeField] GameObject _idle_aegis = null;
        [SerializeField] GameObject _idle_bident = null;
        [SerializeField] UISlider sliderHeroExp = null;
        [SerializeField] UILabel _labelHeroExp = null;
        [SerializeField] UISlider _sliderBatteryGauge = null;
        [SerializeField] UILabel _labelCurTime = null;
        [SerializeField] UILabel _labelNetworkState = null;
        /// <summary>
        /// Signal-strength bar sprites; _SetNetworkStrength recolors them by ping, and index 0 is
        /// the one bar kept when the ping falls in no configured range.
        /// </summary>
        [SerializeField] UISprite[] _ConnectValue = null;
        [SerializeField] Animation _closeAnimation = null;

        /// <summary>
        /// Static, so it is shared by every instance and kept across openings. It is set once an
        /// awaken-experience refresh has been requested after an out-of-range ratio, and cleared
        /// when a ratio lands in range.
        /// </summary>
        private static bool _reqAwakenExp = false;
        /// <summary>
        /// Static; the refresh callback sets it once the server reply has been applied, so a second
        /// out-of-range ratio is logged instead of requested again.
        /// </summary>
        private static bool _resAwakenExp = false;

        /// <summary>
        /// Squared swipe lengths, in squared screen pixels, needed to close the window; Init sets
        /// them and getSwipeDirection picks one per drag direction.
        /// </summary>
        private float length_deactive_horizental = 0f; 
        private float length_deactive_vertical = 0f;
        private float length_deactive_diagonal = 0f;
        /// <summary>
        /// Set only once the close animation has started; from then on update stops reading input
        /// and waits for the animation to finish.
        /// </summary>
        private bool _isCloseStarted = false;
        /// <summary>
        /// Minute of the clock when the time label was last written, so _SetTimeLabel rewrites it
        /// at most once per minute unless forced.
        /// </summary>
        private int checked_minute_;
        /// <summary>
        /// Pointer position at the last press; Vector2.zero means no press has been seen since the
        /// window finished opening, and update ignores a release in that state.
        /// </summary>
        private Vector2 mousePos_down = Vector2.zero;

        //========================================================================
        // Unity Func
        //========================================================================
        public WinPowerSave()         
        : base(WinID.PowerSave, PO.UpdateType.Update)
        {
         
        }

        protected override void Awake()
        {
            // Only logs; the code that plays the animation later checks it for null first.
            if (_closeAnimation == null)
                Logger.error("절전모드 윈도우에서 _closeAnimation이 Null이다");        
        }

        public override void update(float elapsed_time)
        {
            // Once closing has begun, input is ignored and each frame returns until the close
            // animation stops. Then any acquired-item list is shown, the auto-hunt button is
            // restored and the window closes.
            if (_isCloseStarted)
            {
                if (_closeAnimation.isPlaying)
                    return;

                if (Logic.PowerSaveMode.IsShowAcquired())
                    Logic.PowerSaveMode.ShowAquiredList();

                _active_ui(true);
                Close(false);
                return;
            }

            if (Input.GetMouseButtonDown(0))
            {
                mousePos_down = Input.mousePosition;
            }

            if (Input.GetMouseButtonUp(0))
            {
                Vector2 mousePos_up = Input.mousePosition;

                // No press has been recorded since the window opened, for example a finger that
                // went down before OnOpenWindowDone reset the position.
                if (mousePos_down == Vector2.zero)
                    return;

                // Squared length is compared against squared thresholds, so no square root is
                // needed. A 500-pixel drag gives 250000, which closes the window against a
                // threshold of 230400 (a 480-pixel limit).
                var distance = Vector2.SqrMagnitude(mousePos_down - mousePos_up);
                var checkDirection = getSwipeDirection(mousePos_down, mousePos_up);

                // A zero threshold means the direction fell into none of getSwipeDirection's
                // bands, and a zero distance means a tap; neither closes the window.
                if (distance == 0.0f || checkDirection == 0.0f)
                    return;

                if (distance >= checkDirection)
                {
                    _ClosePowerSaveMode();
                }
            }
        }

        /// <summary>
        /// Classifies the drag by its normalized direction and returns that direction's squared
        /// threshold. It returns the vertical one when |x| &lt; 0.5, the horizontal one when |y|
        /// &lt; 0.5, and the diagonal one when both components exceed 0.5 in size. A drag of (300,
        /// 50) normalizes to about (0.99, 0.16), so the horizontal threshold is returned.
        /// </summary>
        private float getSwipeDirection(Vector2 startPos, Vector2 endPos)
        {
            Vector2 swipeVector = new Vector2(endPos.x - startPos.x, endPos.y - startPos.y);
            // Normalizing leaves a zero vector at zero, which matches no branch and yields 0.
            swipeVector.Normalize();

            if ( (swipeVector.y > 0 && swipeVector.x > -0.5f && swipeVector.x < 0.5f ) || (swipeVector.y < 0 && swipeVector.x > -0.5f && swipeVector.x < 0.5f ) )
            {
                //up または down
                return length_deactive_vertical;
            }
            else if ( (swipeVector.x < 0 && swipeVector.y > -0.5f && swipeVector.y < 0.5f ) || (swipeVector.x > 0 && swipeVector.y > -0.5f && swipeVector.y < 0.5f ) )
            {
                //left または right
                return length_deactive_horizental;
            }
            else if ( (swipeVector.x > 0.5f && swipeVector.y < 0 && swipeVector.y < -0.5f ) || (swipeVector.y > 0.5f && swipeVector.x < 0 && swipeVector.x < -0.5f ) )
            {
                // Down-right or up-left drags.
                return length_deactive_diagonal;
            }
            else if( (swipeVector.x > 0.5f && swipeVector.y > 0.5f) || (swipeVector.x < -0.5f && swipeVector.y < -0.5f) )
            {
                // Up-right or down-left drags.
                return length_deactive_diagonal;
            }

            // Reached for a zero drag or a direction lying exactly on a band edge, such as (0.5,
            // 0.866).
            return 0.0f;
        }

        //========================================================================
        // public Func
        //========================================================================
        public void Init()
        {        
            // Clears any closing state left over from an earlier close.
            _isCloseStarted = false;
            _SetAllianceObject();
            var world = World.Instance;
            GameMode.Type modeType = world.getCurrentGameModeType();            
            // The experience bar is hidden in arena, occupation, PvP and head-battle modes, though
            // refreshLevelAndExp still fills it in below.
            bool visibleExp = modeType != GameMode.Type.Arena && modeType != GameMode.Type.RVROccupy && modeType != GameMode.Type.PVP_Single && modeType != GameMode.Type.PVP_Multi && modeType != GameMode.Type.HeadBattle;
            // Seeds the minute, so the forced refresh below writes the clock and later refreshes
            // wait for the minute to change.
            checked_minute_ = DateTime.Now.Minute;

            HeroRef heroUnit = world.getMainHero();
            refreshLevelAndExp(heroUnit);            
                        
            sliderHeroExp.gameObject.SetActive(visibleExp);            
            RefreshPowersaveModePhoneUI(true);       
            
            //Swipe idle Setting
            int height = Screen.height;
            // Each swipe limit is a screen dimension divided by the split ratio; a 1920x1080
            // screen with a ratio of 4 gives 480 and 270 pixels.
            float swipe_r_w = (float)(Screen.width / Config.PowerSaveSplitRatio);
            float swipe_r_h = (float)(height / Config.PowerSaveSplitRatio);            
            // Thresholds are stored squared to match the SqrMagnitude in update. The diagonal one
            // is the squared diagonal of the same rectangle: 480² + 270² = 303300 in the example
            // above.
            double hor2 = System.Math.Pow(swipe_r_w, 2.0);
            double ver2 = System.Math.Pow(swipe_r_h, 2.0);

            //좌우에대한 법위설정
            length_deactive_horizental = swipe_r_w * swipe_r_w; 
            //위아래에 대한 범위 설정
            length_deactive_vertical = swipe_r_h * swipe_r_h;
            //대각선에 대한 범위 설정
            length_deactive_diagonal = (float)(hor2 + ver2);

            // 윈도우가 한개만 존재하고
            // UIPanel은 BackShield와 함께 만들어 지기 때문에 
            // 예외적으로 BackShield와 맞추어 depth를 설정해 준다.
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.depth = 1090;
            }            
        }

        void _SetAllianceObject()
        {
            var team = Singleton<Account>.Instance.CurrentAlliance;
            // The Arkand alliance shows the aegis mark and idle art, and every other alliance
            // shows the bident ones; each object is optional.
            var isAegis = Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand ? true : false;
            
            if (_mark_aegis != null)
                _mark_aegis.SetActive(isAegis);

            if (_mark_bident != null)
                _mark_bident.SetActive(!isAegis);

            if (_idle_aegis != null)
                _idle_aegis.SetActive(isAegis);

            if (_idle_bident != null)
                _idle_bident.SetActive(!isAegis);
        }

        /// <summary>
        /// Starts the close. It lifts the panel above its Init depth (1090 becomes 2180),
        /// renormalizes the child panel depths and asks Logic.PowerSaveMode to reset the mode. The
        /// close animation starts, and _isCloseStarted flips, only inside that reset callback.
        /// </summary>
        private void _ClosePowerSaveMode()
        {            
            var panel = GetComponent<UIPanel>();            
            panel.depth += 1090;
            ResetDepthInChildrenPanel(true);
            Logic.PowerSaveMode.ResetPowerSaveMode(() =>
            {
                if (_closeAnimation != null)
                {
                    _closeAnimation.Play("SaveModeAni");
                    _isCloseStarted = true;
                }                
            });
        }

        /// <summary>
        /// Fills the experience bar in one of three ways. It uses awaken experience once
        /// CurrentHeroData is at the max hero level, the normal exp table while the hero's level is
        /// below the table's entry count, and beyond-level data after that. Each branch turns
        /// (current - start) / (end - start) into the slider value and a percent label, and picks
        /// the bar sprite.
        /// </summary>
        public void refreshLevelAndExp(HeroRef heroUnit)
        {            
            int heroLevel = heroUnit.get().getLevel();
            var data = Singleton<Account>.Instance.CurrentHeroData;

            //만일 최대레벨이라면: 각성 오픈상태
            if (data != null && data.Level >= Logic.Account.GetHeroMaxLevel())
            {                
                // Awaken progress is measured from the awaken start, so an AwakenExp equal to
                // GetAwakenStartExp shows 0%.
                var current = (Singleton<Account>.Instance.AwakenData.AwakenExp - Logic.Account.GetAwakenStartExp());
                var currentMax = (Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
                float ratioX = (float)current / currentMax;

                // May replace an out-of-range ratio with 0 while fresh data is fetched.
                _ValidateExp(ref ratioX, heroUnit);

                sliderHeroExp.value = ratioX;
                // Truncates rather than rounds to two decimals: 0.123456 becomes 1234.56, then
                // 1234, then 12.34, shown as "EXP 12.34%".
                ratioX = (float)System.Math.Truncate((double)ratioX * 10000.0f) / 100.0f;
                _labelHeroExp.text = string.Format("EXP {0:F2}%", ratioX);

                // Awaken progress uses its own bar sprite; the other two branches switch back to
                // the normal one.
                var spr = (sliderHeroExp.foregroundWidget as UISprite);
                if (spr != null)
                    spr.spriteName = Constants.IMAGE14_AWAKEN_EXP;                      
                return;
            }
            
            var expTable = PParam.Instance.GetAllData_ExpTable();
            var beyondTable = PParam.Instance.GetAllData_BeyondLevel();

            //일반 렙업
            var level = heroLevel;
            var max = expTable.Count;
            // Levels below the exp table's entry count use the normal table; higher levels use
            // beyond-level data.
            if (level < max)
            {
                //돌아가는 데이터 인경우
                int start = 0;
                int end = 0;
                
                //data가 있는 경우 data 경치로 반경
                if (data != null)
                    Logic.Heroes.GetStartAndEndExp(data.Level, out start, out end);
                else
                {
                    // Without account hero data, the hero unit supplies its own level bounds.
                    start = heroUnit.get().getStartExp();
                    end = heroUnit.get().getEndExp();
                }

                // Experience is taken relative to the level's start: exp 1500 with bounds 1000 to
                // 3000 gives 500 / 2000 = 0.25, shown as 25.00%.
                var current = (float)heroUnit.get().getExp() - start;
                var currentMax = end - start;

                float ratioX = current / currentMax;

                sliderHeroExp.value = ratioX;
                ratioX = (float)System.Math.Truncate((double)ratioX * 10000.0f) / 100.0f;
                _labelHeroExp.text = string.Format("EXP {0:F2}%", ratioX);

                var spr = (sliderHeroExp.foregroundWidget as UISprite);
                if (spr != null)
                    spr.spriteName = Constants.IMAGE14_EXP_BAR;
            }
            else
            {
                //상급레벨 돌아가는 데이터                
                long start = 0;
                // Beyond levels use long bounds from the beyond-level data, or from the hero unit
                // when there is no account data.
                long end = 0;
                
                //data가 있는 경우 data 경치로 반경
                if (data != null)
                    Logic.Heroes.GetBeyondStartAndEndExp(level, out start, out end);
                else
                {
                    start = heroUnit.get().getStartBeyondExp();
                    end = heroUnit.get().getEndBeyondExp();
                }

                var current = (float)heroUnit.get().getBeyondExp() - start;
                var currentMax = end - start;

                float ratioX = current / currentMax;

                sliderHeroExp.value = ratioX;
                ratioX = (float)System.Math.Truncate((double)ratioX * 10000.0f) / 100.0f;
                _labelHeroExp.text = string.Format("EXP {0:F2}%", ratioX);

                var spr = (sliderHeroExp.foregroundWidget as UISprite);
                if (spr != null)
                    spr.spriteName = Constants.IMAGE14_EXP_BAR;
            }                                    
        }
        
        //이상한 각성경험치인경우 재 조정
        void _ValidateExp(ref float ratio, HeroRef heroUnit)
        {
            //비정상인 경우 잠시 수정한다.
            if (ratio > 1.0f)
            {
                // On the first out-of-range ratio, hall-of-heroes data is requested once and 0 is
                // shown meanwhile. The callback redraws the bar and marks the reply as received.
                if (!_reqAwakenExp)
                {
                    Logic.HallOfHero.ReqHollOfHeros((data) =>
                    {
                        refreshLevelAndExp(heroUnit);
                        _resAwakenExp = true;
                    });
                    ratio = 0.0f;
                    _reqAwakenExp = true;
                    return;
                }
                else if (_resAwakenExp)
                {
                    // A reply has already arrived and the ratio is still out of range, so it logs
                    // and clears the reply flag. _reqAwakenExp stays set, so no new request is
                    // made until a ratio lands in range. While a request is pending with no reply,
                    // neither branch runs and the ratio passes through unchanged.
                    Logger.error("각성경험치가 100%가 넘었다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                    _resAwakenExp = false;
                    return;
                }                
            }
            else if (ratio < 0.0f)
            {
                // Negative ratios follow the same request-once path as ratios above 1.
                if (!_reqAwakenExp)
                {
                    Logic.HallOfHero.ReqHollOfHeros((data) =>
                    {
                        refreshLevelAndExp(heroUnit);
                        _resAwakenExp = true;
                    });
                    ratio = 0.0f;
                    _reqAwakenExp = true;
                    return;
                }
                else if (_resAwakenExp)
                {
                    Logger.error("각성경험치가 마이너스가 나왔다!! 그러나 서버에서 요청한 데이터에도 문제가 있다!!");
                    _resAwakenExp = false;
                    return;
                }
            }
            else
            {
                // An in-range ratio clears both flags, so a later anomaly can trigger a new
                // request.
                _reqAwakenExp = false;
                _resAwakenExp = false;
            }
        }

        /// <summary>
        /// Init calls this with forceSet true. The clock is rewritten only when forced or when the
        /// minute has changed, while battery and network are read again on every call.
        /// </summary>
        public void RefreshPowersaveModePhoneUI(bool forceSet = false)
        {
            _SetTimeLabel(forceSet);
            _SetBatteryGauge();
            _SetNetworkState();           
        }

        private void _SetTimeLabel(bool forceSet = false)
        {
            var syncMinute = DateTime.Now.Minute;
            if (checked_minute_ != syncMinute || forceSet)
            {
                var phoneTime = TalionUtilPlugin.GetCurrentTime();
                if (phoneTime != string.Empty)
                    _labelCurTime.text = phoneTime;
                else
                    _labelCurTime.text = string.Empty;

                checked_minute_ = syncMinute;
            }
        }
        
        private void _SetBatteryGauge()
        {
            var ratio = TalionUtilPlugin.GetBatteryLevel();
            // Negative battery readings from the plugin are shown as an empty gauge.
            if(ratio >= 0.0f)
                _sliderBatteryGauge.value = ratio;
            else
                _sliderBatteryGauge.value = 0.0f;
        }

        private void _SetNetworkState()
        {
            var network = TalionUtilPlugin.GetNetworkStatus();
            if (network != string.Empty)
            {                                   
                _labelNetworkState.text = network;                            
            }            
            else
                _labelNetworkState.text = string.Empty;

            var ping_value = TalionUtilPlugin.GetPing();

            _SetNetworkStrength(ping_value);
        }

        /// <summary>
        /// Config.GamePing_Rates maps "Great", "Good" and "Normal" to inclusive [min, max] ping
        /// ranges. They are checked in that order, so the first matching range wins.
        /// </summary>
        private void _SetNetworkStrength(int ping_value = 0)
        {
            var connectValue_len = _ConnectValue.Length;

            var great_ratesValue = Config.GamePing_Rates["Great"];
            var good_ratesValue = Config.GamePing_Rates["Good"];
            var normal_ratesValue = Config.GamePing_Rates["Normal"];

            // A non-positive ping counts as no measurement: the no-connection marker is shown and
            // every bar is hidden.
            if (ping_value <= 0)
            {
                _ConnectValue_none.SetActive(true);

                for (int i = 0; i < connectValue_len; ++i)
                {
                    _ConnectValue[i].gameObject.SetActive(false);
                }

                return;
            }

            _ConnectValue_none.SetActive(false);

            // Every bar starts with the WIFI_ON sprite, and the bands below overwrite a leading
            // run of them. With four bars, a Good ping paints bars 0 to 2 GREAT and leaves bar 3
            // ON.
            for (int i = 0; i < connectValue_len; ++i)
            {
                _ConnectValue[i].spriteName = Constants.IMAGE14_WIFI_ON;
                _ConnectValue[i].gameObject.SetActive(true);
            }


            if (ping_value >= great_ratesValue[0] && ping_value <= great_ratesValue[1])
            {
                for (int i = 0; i < connectValue_len; ++i)
                {
                    _ConnectValue[i].spriteName = Constants.IMAGE14_WIFI_GREAT;
                }
            }            
            else if (ping_value >= good_ratesValue[0] && ping_value <= good_ratesValue[1])
            {
                for (int i = 0; i < (connectValue_len - 1); ++i)                    
                {
                    _ConnectValue[i].spriteName = Constants.IMAGE14_WIFI_GREAT;
                }                
            }
            else if (ping_value >= normal_ratesValue[0] && ping_value <= normal_ratesValue[1])
            {
                // A Normal ping paints all but the last two bars GOOD.
                for (int i = 0; i < (connectValue_len - 2); ++i)
                {
                    _ConnectValue[i].spriteName = Constants.IMAGE14_WIFI_GOOD;
                }
            }            
            else
            {
                // A ping outside every range paints only the first bar NORMAL, which needs at
                // least one entry in _ConnectValue.
                _ConnectValue[0].spriteName = Constants.IMAGE14_WIFI_NORMAL;
            }                   
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            
            // Plays the opening animation on the same Animation component that later plays the
            // close.
            if (_closeAnimation != null)
                _closeAnimation.Play("SaveModeStartAni");
        }

        /// <summary>
        /// Once opening finishes, it hides every UI except this window and at most one pinned
        /// result screen. It also turns off damage text, unit labels, touch effects and targets,
        /// and hides the auto-hunt button that update restores on close.
        /// </summary>
        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            Singleton<Manager>.Instance.CloseViewMode();            
            if (Singleton<Manager>.Instance != null)
            {
                GameObject pinnedObject = _GetPinnedObject();
                if (pinnedObject != null)
                {
                    Singleton<Manager>.Instance.HideUI_ExceptPinnedObj(new GameObject[] { this.gameObject, pinnedObject });
                }
                else
                {
                    Singleton<Manager>.Instance.HideUI_ExceptPinnedObj(new GameObject[] { this.gameObject });
                }

                Manager.Instance.DamageFlotter.EnabledFlot = false;
                Manager.Instance.UnitLabelManager.HideAll();
                Manager.Instance.TouchEvent.Hide();
                Manager.Instance.SimpleTargetManager.Clear(true);

                _active_ui(false);
            }
            // Forgets any press made before the window was fully open, so closing needs a fresh
            // press and release.
            mousePos_down = Vector2.zero;
        }        

        /// <summary>
        /// Looks for an open result screen in a fixed order (single dungeon, elite dungeon,
        /// occupation, death match, field raid, arena, union raid) and returns the first one found
        /// so it stays visible. It logs and returns null when World or its main UI is missing.
        /// </summary>
        private GameObject _GetPinnedObject()
        {
            if (World.Instance == null)
            {
                Logger.error("절전 모드 제외 ui 세팅하려는데 World가 null이라 리턴");
                return null;
            }
            WorldMainUI mainUI =  World.Instance.getMainUI();
            if (mainUI == null)
            {
                Logger.error("절전 모드 제외 ui 세팅하려는데 월드의 WorldMainUI가 null이라 리턴");
                return null; 
            }
            DungeonResult_Single dungeonAuto = mainUI.GetUI<DungeonResult_Single>(Manager.Layer.TOP, Constants.UIPREFAB_DUNGEON_RESULT_SINGLE);
            if (dungeonAuto != null)
                return dungeonAuto.gameObject;
            
            DungeonResult_Elite dungeonStep = mainUI.GetUI<DungeonResult_Elite>(Manager.Layer.TOP, Constants.UIPREFAB_DUNGEON_RESULT_ELITE);
            if (dungeonStep != null)
                return dungeonStep.gameObject;
            
            RVROccupyResult rvrResult = mainUI.GetUI<RVROccupyResult>(Manager.Layer.TOP, Constants.UIPREFAB_OCCUPY_RESULT);
            if (rvrResult != null)
                return rvrResult.gameObject;
            
            DeathMatchResult pvpResult = mainUI.GetUI<DeathMatchResult>(Manager.Layer.TOP, Constants.UIPREFAB_DEATH_MATCH_RESULT);
            if (pvpResult != null)
                return pvpResult.gameObject;

            FieldRaidSimpleResult nodeWarResult = mainUI.GetUI<FieldRaidSimpleResult>(Manager.Layer.TOP, Constants.UIPREFAB_FIELD_RAID_SIMPLE_RESULT);
            if (nodeWarResult != null)
                return nodeWarResult.gameObject;

            WinArenaResult arenaResult = mainUI.GetWindow<WinArenaResult>(WinID.ArenaResult);
            if (arenaResult != null)
                return arenaResult.gameObject;

            UnionRaidResult unionRaidResult = mainUI.GetUI<UnionRaidResult>(Manager.Layer.TOP, Constants.UIPREFAB_UNION_RAID_RESULT);
            if (unionRaidResult != null)
                return unionRaidResult.gameObject;
            
            return null;
        }

        protected override void OnCloseWindow()
        {
            // Closing by any path also turns the mode off; the null callback means no close
            // animation is started from here.
            if (Logic.PowerSaveMode.IsPowerSaveModeOn())
            {
                Logic.PowerSaveMode.ResetPowerSaveMode(null);
            }
            base.OnCloseWindow();
        }

        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            var panel = base.GetComponent<UIPanel>();
            // The back shield takes this panel's current depth and stays opaque, so it sits level
            // with the window.
            var info = new UIBackShield.DisplayInfo()
            {
                Depth = panel.depth,
                AlphaZero = false
            };
            return info;
        }

        /// <summary>
        /// Switches the auto-hunt button in or out of its power-save state; does nothing when the
        /// world, the main UI or the button is absent.
        /// </summary>
        void _active_ui(bool active)
        {
            if (World.Instance == null)        
                return;

            var worldMainUI = World.Instance.getMainUI();
            if (worldMainUI == null)            
                return;

            //자동사냥 버튼 복원
            RandomOpenUI autoDungeon = worldMainUI.GetUI<RandomOpenUI>(Manager.Layer.MIDDLE, Constants.UIPREFAB_RANDOM_OPEN_UI);
            if (autoDungeon != null)
                autoDungeon.ActiveForPowerSaveMode(active);                        
        }
    }
}
