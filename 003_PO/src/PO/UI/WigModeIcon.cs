/*
 * A widget that manages a row of mode-entry icons: it shows or hides each one, raises a static
 * callback when an icon is tapped, and gives the Raid icon a tap cooldown drawn as a fill sweep.
 * Open state for the RVR-style modes moves in two stages. _updateEnterRVRData checks each mode and
 * packs the results into RVRState bit flags stored in World.PreRVRState. _updateenterRVRUI then
 * compares those flags with the static _RVRUIShowState, and for each changed bit it toggles the
 * icon and queues a start or end alert. The same file holds HP gauge helpers: a main gauge jumps
 * to the new ratio while a second gauge trails down toward it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZENMERO;

namespace PO.UI
{
    public class WigModeIcon : Widget
    {
        /// <summary>
        /// Indexed by the Category enum value, so element order must match the Category declaration
        /// order.
        /// </summary>
        [SerializeField]
        GameObject[] _iconList;
        [SerializeField]
        List<UISprite> _iconSprites;
        [SerializeField]
        UIGrid _uiGrid;

        /// <summary>
        /// Maps a Category value to the timer label found under that icon. It is filled once per
        /// category by _setTimerLabel, and _ChangeTimer reads it.
        /// </summary>
        Dictionary<int,RVRTimerLabelcs> _goTimer = new Dictionary<int, RVRTimerLabelcs>();

        /// <summary>
        /// Static, so the last flag set shown on screen outlives this widget instance. A new
        /// instance's Awake uses it to decide whether alerts should repeat.
        /// </summary>
        static RVRState _RVRUIShowState;
        /// <summary>
        /// Cleared in Awake when the world's flags already match what a previous instance showed,
        /// so icons reappear without alerts. It is set back to true after the first successful UI
        /// pass.
        /// </summary>
        bool _isShowAlarmPopup = true;

        #region 쿨타임
        /// <summary>
        /// Next realtimeSinceStartup moment at which update re-runs the UI comparison. It starts at
        /// 0, so the first update runs the comparison at once.
        /// </summary>
        float _nextUpdateTime;

        /// <summary>
        /// Seconds left before the Raid icon accepts another tap; zero or below means ready.
        /// </summary>
        float _btn_cool_remainTime;
        float _btn_coolTime = 2.0f;
        #endregion


        /// <summary>
        /// The setter is public and the getter private. Tap handlers invoke it with the tapped
        /// icon's Category, and taps are ignored while it is null.
        /// </summary>
        public static System.Action<Category> IconButtonCallback { private get; set; }

        public WigModeIcon():
            base(PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _btn_coolTime = SharedConstants.AUTOBATTLE_COOLTIME;

            for (int i = 0; i < _iconList.Length; i++)
            {
                // A fresh local on each pass, so each click closure captures its own Category
                // rather than the shared loop counter.
                var type = (Category)i;

                GameObject go = _iconList[i];
                go.gameObject.SetActive(false);

                ButtonHandler.Click(go.gameObject, (ButtonHandler e) =>
                {
                    if (IconButtonCallback != null)
                    {

                        // Only the Raid icon is rate-limited. A tap during the cooldown is dropped
                        // before the callback runs, and an accepted tap restarts the full
                        // cooldown.
                        if (type == Category.Raid)
                        {
                            if (_btn_cool_remainTime>0)
                            {
                                return;
                            }

                            _btn_cool_remainTime = _btn_coolTime;

                        }

                        IconButtonCallback(type);
                    }
                }).UseOffset = false;

            }
            // Alerts are allowed when no earlier instance showed anything, or when the world's
            // flags changed since then. For example, if the previous widget showed Occupy (1) and
            // PreRVRState is still 1, the value is false.
            _isShowAlarmPopup = (WigModeIcon._RVRUIShowState == RVRState.NONE || SingletonMB<World>.Instance.PreRVRState != WigModeIcon._RVRUIShowState);
            // Resetting to NONE makes the first UI pass see every set flag as a change, so every
            // open mode's icon is re-shown. Alerts for that pass are still governed by the flag
            // computed above.
            _RVRUIShowState = RVRState.NONE;
            // Registers timer labels for the categories that _updateEnterRVRData refreshes with
            // _ChangeTimer. GuildWarEnter is left out and gets its practice label instead.
            _setTimerLabel(Category.EnterRVR);
            _setTimerLabel(Category.EnterRVRTeamBattle);
            _setTimerLabel(Category.EnterRVRDeathMatch);
            _setTimerLabel(Category.GuildWarRegist);
            _setTimerLabel(Category.HeadBattle);

            // Every open-event notification recomputes the flags and tries to update the UI
            // immediately, instead of waiting for the 10-second poll.
            Account.Instance.OpenEventContainer.AddEventCallback
                ((OpenEventInfo e) => { 
                    UpdateEnterRVRState();
                });
        }

        public override void update(float elapsed_time)
        {
            #region 자동전투 쿨타임
            // Uses real time, so the 10-second poll of the UI comparison ignores Time.timeScale.
            // The poll only re-applies the flags already stored in PreRVRState; it does not
            // recompute them.
            if (this._nextUpdateTime <= Time.realtimeSinceStartup)
            {
                this._nextUpdateTime = Time.realtimeSinceStartup + 10.0f;
                this._updateenterRVRUI();
            }

            // Slot 1 is Category.Raid, the only icon whose tap starts the cooldown.
            int indexAutoBattle = 1;

            // 쿨타임 계산
            if (_btn_cool_remainTime > 0)
            {                
                _btn_cool_remainTime -= elapsed_time;

                if (_iconSprites[indexAutoBattle] != null)
                {
                    // Shows elapsed cooldown as a fill. With a cooltime of 2 and 0.5 seconds left,
                    // fillAmount is 1 - 0.25 = 0.75.
                    _iconSprites[indexAutoBattle].fillAmount = 1 - (_btn_cool_remainTime / _btn_coolTime);
                }

            }
            else if (_iconSprites[indexAutoBattle] != null)
            {
                // Once the cooldown is at or below zero, the sprite is held full every frame.
                _iconSprites[indexAutoBattle].fillAmount = 1f;
            }
            #endregion
        }

        /// <summary>
        /// 이벤던전 버튼 표시 활성화 여부 설정(특수 처리)
        /// </summary>
        public void SetEnableEventDungeonBtn(bool enable)
        {
            var goEventDungeonBtn = _iconList[(int)Category.EventDungeon];
            if (goEventDungeonBtn != null)
            {
                // The content-version gate overrides the caller, so the button stays hidden while
                // EventDungeon content is closed, whatever enable says.
                if (!ContentsVersionController.Instance.IsOpenContents(ContentsVersionController.ContentsType.EventDungeon, false))
                {
                    enable = false;
                }

                goEventDungeonBtn.SetActive(enable);
                // The grid must be repositioned after any visibility change so the remaining icons
                // close up the gap.
                this._uiGrid.Reposition();
            }
        }
                
        private void _setTimerLabel(Category category)
        {
            var matchKey = (int)category;
            GameObject dstObject = null;
            // Acts as a bounds check: dstObject is set only when the category's value is a valid
            // index. With 5 icons, HeadBattle (8) finds nothing and the error below is logged.
            for (int i = 0; i < _iconList.Length; ++i)
            {
                var key = i;
                if (key == matchKey)
                {
                    dstObject = _iconList[key];
                }
            }
            if (dstObject != null)
            {
                // The timer is registered once per category. Note that the result may be null if
                // the icon has no RVRTimerLabelcs child, and _ChangeTimer would then call
                // into a null reference.
                if (!_goTimer.ContainsKey(matchKey))
                {
                    // The true argument also searches inactive children, which matters because
                    // Awake has just hidden every icon.
                    var timerLabel = dstObject.GetComponentInChildren<RVRTimerLabelcs>(true);
                    _goTimer.Add(matchKey, timerLabel);
                }
            }
            else
            {
                Logger.error("모드아이콘에 타이머라벨을 설정하라고 했는데 카테고리 : {0}는 아이콘리스트에 등록되 있지 않다.", category);
            }
        }
        /// <summary>
        /// Shows or hides the practice-game label under the icon. The label is touched only when
        /// the category has no registered timer, and GuildWarEnter, the only caller here, is never
        /// registered.
        /// </summary>
        private void _setPracticeLabel(Category category, bool isPractice)
        {
            var matchKey = (int)category;
            GameObject dstObject = null;
            for (int i = 0; i < _iconList.Length; ++i)
            {
                var key = i;
                if (key == matchKey)
                {
                    dstObject = _iconList[key];
                }
            }
            if (dstObject != null)
            {
                if (!_goTimer.ContainsKey(matchKey))
                {
                    var label = dstObject.GetComponentInChildren<LabelSetter>(true);
                    if (label != null)
                    {
                        var uiLabel = label.GetComponent<UILabel>();
                        if (uiLabel != null)
                            uiLabel.enabled = isPractice;
                    }
                }
            }
            else
            {
                Logger.error("모드아이콘에 연습게임 라벨을 설정하라고 했는데 카테고리 : {0}는 아이콘리스트에 등록되 있지 않다.", category);
            }
        }
        /// <summary>
        /// Returns true only when the content is open and its level check passes, and then only if
        /// the map is always open or the open event is in the Open state with the current time not
        /// past NextDestTime.
        /// </summary>
        private bool _CheckEnterEnable(ContentsVersionController.ContentsType contentsType, PParam3.PParamData_One.MapType mapType, PParam3.PParamData_One.OpenEventType openEventType)
        {
            //컨텐츠 버전체크
            var versionInfo = ContentsVersionController.Instance.contentsInfos[contentsType];
            if (versionInfo.isOpen)
            {
                //Level체크
                if (versionInfo.IsCheckLevel)
                {
                    //항상 열리는 맵인지 체크
                    if (Account.Instance.MultiMatchContainer.IsAllTimeOpen(mapType))
                    {
                        return true;
                    }
                    else
                    {
                        var openInfo = Account.Instance.OpenEventContainer.FindOpenEventInfo(openEventType);
                        // Falls back to device UTC when no daily-reset info exists; otherwise it
                        // compares against server time so that device clock drift does not decide
                        // entry.
                        DateTime now = DateTime.UtcNow;
                        DailyResetTimeInfo ti = Account.Instance.TimeContainer.DailyResetTimeInfo;
                        if (ti == null)
                        {
                            Logger.error("ModeItem :: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
                        }
                        else
                        {
                            now = ti.ServerTimeNow;
                        }
                        if (openInfo != null && openInfo.EventState == Shared.OpenEventState.Open && now <= openInfo.NextDestTime)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Queues a start or end alert for one open-event type, using data from the OpenEventInfo
        /// table. It stays silent when alerts are suppressed, during the first loading hide after
        /// world entry, or when no table row matches.
        /// </summary>
        private void _AlaramPopupShow(int openEventType, bool activeState)
        {
            if (!this._isShowAlarmPopup)
            {
                return;
            }
            if (SingletonMB<World>.Instance.LoadingHideFirstTimeAfterWorldEnter)
            {
                return;
            }
            PParam3.PParamData_One.Data_OpenEventInfo data = null;
            if (openEventType == (int)PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty
                || openEventType == (int)PParam3.PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart)
            {
                // Guild-war rows are split by Param2: 0 selects the practice-game row and 1
                // selects the real one, so the alert matches the current match kind.
                int p2 = Account.Instance.GuildWarContainer.IsPracticeGame ? 0 : 1;
                data = PParam.FindData(PParam.GetAllData_OpenEventInfo(), (PParam3.PParamData_One.Data_OpenEventInfo x) => x.Type == openEventType && x.Param2 == p2);
            }
            else
            {
                data = PParam.FindData(PParam.GetAllData_OpenEventInfo(), (PParam3.PParamData_One.Data_OpenEventInfo x) => x.Type == openEventType);
            }
            if (data == null)
            {
                return;
            }

            ContentsVersionController.ContentsType type = Utility.GetConstantType((PParam3.PParamData_One.OpenEventType)openEventType);
            string contentsName = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)ContentsVersionController.Instance.contentsInfos[type].dataContentsControll.ContentsName);
            // The DeathMatch content name is replaced with the fixed deathmatch mode title text.
            if (type == ContentsVersionController.ContentsType.MT_DeathMatch)
            {
                contentsName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_TITLE_DEATHMATCH);
            }
            if (activeState)
            {
                Manager.Instance.AlarmPopupManager.AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE.START, data.StartLayer, data.ContentsIcon, 0, data.StartMessageID, contentsName);
            }
            else
            {
                // Same layer and icon as the start alert; only the state and the message ID
                // differ.
                Manager.Instance.AlarmPopupManager.AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE.END, data.StartLayer, data.ContentsIcon, 0, data.EndMessageID, contentsName);
            }
        }

        private void _ChangeTimer(Category iconListIndex)
        {
            var matchKey = (int)iconListIndex;
            RVRTimerLabelcs timerCS;
            // Categories with no registered timer, such as GuildWarEnter, are skipped without
            // error.
            if (_goTimer.TryGetValue(matchKey, out timerCS))
            {
                timerCS.SetTimerTime();
            }
        }

        /// <summary>
        /// Maps an icon category to its open-event type. Categories that are not RVR modes (Event,
        /// Raid, MultiMatch, EventDungeon) map to OET_NoneType.
        /// </summary>
        private PParam3.PParamData_One.OpenEventType _getOpenEventType(Category category)
        {
            switch (category)
            {
                case Category.EnterRVR:
                    return PParam3.PParamData_One.OpenEventType.OET_Occupy;
                case Category.EnterRVRTeamBattle:
                    return PParam3.PParamData_One.OpenEventType.OET_Arena;
                case Category.EnterRVRDeathMatch:
                    return PParam3.PParamData_One.OpenEventType.OET_Deathmatch;
                case Category.GuildWarRegist:
                    return PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty;
                case Category.GuildWarEnter:
                    return PParam3.PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart;
                case Category.HeadBattle:
                    return PParam3.PParamData_One.OpenEventType.OET_GreatBattle;
                default:
                    return PParam3.PParamData_One.OpenEventType.OET_NoneType;
            }
        }

        private void _updateEnterRVRData()
        {
            // Starts from NONE on every call, so a mode that has closed loses its bit rather than
            // keeping a stale one.
            RVRState changeState = RVRState.NONE;
            //점령전 체크
            Category category = Category.EnterRVR;
            var openEventType = this._getOpenEventType(category);
            var mapType = Utility.GetMapType(openEventType);
            var contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.Occupy;
            }
            this._ChangeTimer(category);

            //아레나 체크
            category = Category.EnterRVRTeamBattle;
            openEventType = this._getOpenEventType(category);
            mapType = Utility.GetMapType(openEventType);
            contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.Arena;
            }
            this._ChangeTimer(category);

            // 자유데스매치 체크.
            category = Category.EnterRVRDeathMatch;
            openEventType = this._getOpenEventType(category);
            mapType = Utility.GetMapType(openEventType);
            contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.DeathMatch;
            }
            // DeathMatch is checked twice: once for its own map and once for the AI map. Both bits
            // drive the same icon in _updateenterRVRUI.
            if (this._CheckEnterEnable(contentsType, PParam3.PParamData_One.MapType.MT_DeathMatchAI, openEventType))
            {
                changeState |= RVRState.DeathMatchAI;
            }
            this._ChangeTimer(category);

            // 길드전 등록 체크
            category = Category.GuildWarRegist;
            openEventType = this._getOpenEventType(category);
            mapType = Utility.GetMapType(openEventType);
            contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.GuildWarRegist;
            }
            this._ChangeTimer(category);

            // 길드전 입장 체크
            category = Category.GuildWarEnter;
            openEventType = this._getOpenEventType(category);
            mapType = Utility.GetMapType(openEventType);
            contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.GuildWarEnter;
            }
            // Guild-war entry has no timer; its practice label is refreshed instead.
            this._setPracticeLabel(Category.GuildWarEnter, Account.Instance.GuildWarContainer.IsPracticeGame);

            // 승급전 체크.
            category = Category.HeadBattle;
            openEventType = this._getOpenEventType(category);
            mapType = Utility.GetMapType(openEventType);
            contentsType = Utility.GetConstantType(openEventType);
            if (this._CheckEnterEnable(contentsType, mapType, openEventType))
            {
                changeState |= RVRState.HeadBattle;
            }
            this._ChangeTimer(category);

            // Only the world value is written here. The icons change later, in _updateenterRVRUI,
            // which may defer the work.
            SingletonMB<World>.Instance.PreRVRState = changeState;
        }

        private void _updateenterRVRUI()
        {
            // Each early return below leaves _RVRUIShowState untouched, so pending changes are
            // applied on a later call once quest windows, talk boxes and loading are gone.
            var winQuestInfo = SingletonMB<World>.Instance.getMainUI().GetWindow<WinQuestInfo>(WinID.QuestInfo);
            if (winQuestInfo == null)
            {
                return;
            }
            if (winQuestInfo.IsActive())
            {
                return;
            }
            if (SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Quest)
                || SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.CutScene)
                || SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Portrait)
                || SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Model))
            {
                return;
            }
            if (SingletonMB<Loading>.Instance.NowLoading())
            {
                return;
            }
            RVRState enterRVRState = SingletonMB<World>.Instance.PreRVRState;
            // Equal flags mean nothing to do. This also keeps icons hidden by HideAll from coming
            // back until some mode's state actually changes.
            if (enterRVRState == _RVRUIShowState)
            {
                return;
            }

            //점령전체크
            RVRState updateState = RVRState.Occupy;
            Category category = Category.EnterRVR;
            // Compares a single bit. With enter = Occupy|Arena (3) and shown = Arena (2), the
            // Occupy bit differs, so its icon is shown with a START alert; Arena matches and is
            // left alone.
            if ((enterRVRState & updateState) != (_RVRUIShowState & updateState))
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }

            //아레나체크
            updateState = RVRState.Arena;
            category = Category.EnterRVRTeamBattle;
            if ((enterRVRState & updateState) != (_RVRUIShowState & updateState))
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }
            //자유데스매치 체크.
            updateState = RVRState.DeathMatch;
            category = Category.EnterRVRDeathMatch;
            bool changeDM = (enterRVRState & updateState) != (_RVRUIShowState & updateState);
            bool changeDMAI = (enterRVRState & RVRState.DeathMatchAI) != (_RVRUIShowState & RVRState.DeathMatchAI);
            // Both deathmatch bits share one icon, and a DeathMatch change takes precedence. For
            // example, if shown has both bits clear and the new state has only DeathMatchAI, the
            // icon is shown through the AI branch.
            if (changeDM)
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }
            else if (changeDMAI)
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & RVRState.DeathMatchAI) != 0, category);
            }

            //길드전 등록 체크
            updateState = RVRState.GuildWarRegist;
            category = Category.GuildWarRegist;
            if ((enterRVRState & updateState) != (_RVRUIShowState & updateState))
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }
            //길드전 입장 체크
            updateState = RVRState.GuildWarEnter;
            category = Category.GuildWarEnter;
            if ((enterRVRState & updateState) != (_RVRUIShowState & updateState))
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }
            //승급전 체크.
            updateState = RVRState.HeadBattle;
            category = Category.HeadBattle;
            if ((enterRVRState & updateState) != (_RVRUIShowState & updateState))
            {
                this._ChangeRVRButtonAndPOPUP((enterRVRState & updateState) != 0, category);
            }

            // Stored only after every category has been handled, so the next call compares against
            // what is now on screen.
            _RVRUIShowState = SingletonMB<World>.Instance.PreRVRState;
            this._isShowAlarmPopup = true;
        }

        public void UpdateEnterRVRState()
        {
            this._updateEnterRVRData();
            this._updateenterRVRUI();
        }

        /// <summary>
        /// Passes the category through the open-event mapping for the alert, then toggles the icon
        /// at the category's index and repacks the grid.
        /// </summary>
        void _ChangeRVRButtonAndPOPUP(bool activeState, Category category)
        {
            var openEventType = this._getOpenEventType(category);
            this._AlaramPopupShow((int)openEventType, activeState);
            // Indexes _iconList directly, so the category value must be within the array length.
            var dstObject = this._iconList[(int)category];
            if (dstObject != null)
            {
                dstObject.SetActive(activeState);
                _uiGrid.Reposition();
            }
        }

        /// <summary>
        /// Drives the MultiMatch icon (slot 2) and the Raid icon (slot 1) from the lists passed in.
        /// Empty lists hide both icons.
        /// </summary>
        public void Refresh(List<MultiMatchInfo> multiMatchList, List<BossEventInfo> raidList)
        {
            // 멀티매치 중인 상태인가
            if (multiMatchList.Exists(v => v.MatchState == MatchState.Group_Room || v.MatchState == MatchState.Group_RoomSearch))
                _iconList[2].gameObject.SetActive(true);
            else
                _iconList[2].gameObject.SetActive(false);

            // 레이드 오픈 상태인가.
            if(ContentsVersionController.Instance.contentsInfos[ContentsVersionController.ContentsType.Raid].IsCheckLevel)
            {
                // The raid icon is shown only when the Raid level check passes and at least one
                // raid event is Open.
                if (raidList.Exists(v => v.EventState == Shared.BossEventState.Open))
                    _iconList[1].gameObject.SetActive(true);
                else
                    _iconList[1].gameObject.SetActive(false);
            }
            else
            {
                _iconList[1].gameObject.SetActive(false);
            }
            
            _uiGrid.Reposition();
        }

        /// <summary>
        /// 전체 아이콘 숨기기
        /// </summary>
        public void HideAll()
        {
            // Does not reset _RVRUIShowState, so the UI pass will not re-show these icons until a
            // flag changes.
            for(int i = 0; i < this._iconList.Length; ++i)
            {
                this._iconList[i].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Each value doubles as an index into _iconList and as the dictionary key in _goTimer.
        /// </summary>
        public enum Category
        {
            Event,              // 일일퀘스트
            Raid,
            MultiMatch,
            EnterRVR,           // 점령전
            EnterRVRTeamBattle, // 아레나
            EnterRVRDeathMatch, // 자유 데스매치
            GuildWarRegist,     // 길드전 등록
            GuildWarEnter,      // 길드전 입장
            HeadBattle,         // 승급전
            EventDungeon,       // 이벤트던전
        }
        /// <summary>
        /// Powers of two so that several open modes can be held in one value with |; the UI
        /// compares them bit by bit with &amp;.
        /// </summary>
        public enum RVRState
        {
            NONE = 0,
            Occupy = 1,
            Arena = 2,
            DeathMatch = 4,
            DeathMatchAI = 8,
            GuildWarRegist = 16,
            GuildWarEnter = 32,
            HeadBattle = 64,
        }
    }
    //=====================================
    /// <summary>
    /// HP 게이지 연출 스크립트
    /// </summary>
    public class HPAnimation<T> where T : class
    {
        /// <summary>
        /// Holds the gauge reference that subclasses set in InitHP.
        /// </summary>
        protected T _hpGauge = null;  // 실제 HP 게이지  
        protected T _hpGauge_ani = null;  // HP 전용 보이지 않은 연출용 게이지. 
        /// <summary>
        /// Set by InitHP on its first full run. UpdateHP does nothing until it is set, and Reset
        /// clears it so the next InitHP rewrites both gauge values.
        /// </summary>
        protected bool _isInitialized = false;

        public HPAnimation()
        {
        }

        public void Reset()
        {
            this._isInitialized = false;
        }

        /// <summary>
        /// The base versions do nothing; the slider and sprite subclasses supply the behaviour.
        /// </summary>
        public virtual void InitHP(T hpGauge, T hpGauge_ani, long currentHP, long maxHP) { }
        public virtual void UpdateHP(int currentHP, int maxHP) { }
        public virtual void UpdateHP(long currentHP, long maxHP) { }

    }

    public sealed class SliderHPAnimation : HPAnimation<UISlider>
    {
        public SliderHPAnimation() { }

        // 최초 1회 세팅.
        public override void InitHP(UISlider hpGauge, UISlider hpGauge_ani, long currentHP, long maxHP)
        {
            // Null gauges leave the object unchanged, and a later UpdateHP still returns early
            // because the gauges and the flag are unset.
            if (hpGauge == null || hpGauge_ani == null)
            {
                return;
            }

            // Gauge references are replaced on every call, even when already initialized; only the
            // value setup below runs once.
            this._hpGauge = hpGauge;
            this._hpGauge_ani = hpGauge_ani;

            if (this._isInitialized)
            {
                return;
            }
            this._isInitialized = true;

            // The cast to float keeps the division fractional. Half health, for example 500 of
            // 1000, gives 0.5; a maxHP of 0 gives a non-finite float.
            float targetValue = (float)currentHP / (float)maxHP;
            this._hpGauge.value = targetValue;
            this._hpGauge_ani.value = targetValue;
        }

        public override void UpdateHP(int currentHP, int maxHP)
        {
            if (this._hpGauge == null || this._hpGauge_ani == null)
            {
                return;
            }

            if (!this._isInitialized)
            {
                return;
            }

            float targetValue = (float)currentHP / (float)maxHP;
            
            this._hpGauge.value = targetValue;

            // Healing or no change snaps the trailing gauge straight up to the target, so it never
            // sits below the real gauge.
            if (this._hpGauge_ani.value <= targetValue)
            {
                this._hpGauge_ani.value = targetValue;
                return;
            }

            // 애니메이션 스프라이트 (정상 타입) - 데미지 관련 처리. 
            {
                float remainValue = Mathf.Abs(targetValue - this._hpGauge_ani.value);
                if (remainValue <= 0.005f)
                {
                    this._hpGauge_ani.value = targetValue;
                }
                else
                {
                    // Closes 15% of the gap per call, which gives an ease-out. From 0.8 toward 0.5
                    // the gap is 0.3, so the value becomes 0.755, then about 0.713, and so on
                    // until the gap is at most 0.005 and it snaps.
                    this._hpGauge_ani.value -= remainValue * 0.15f;
                }
            }
        }
    }

    public sealed class SpriteHPAnimation : HPAnimation<UISprite>
    {
        public SpriteHPAnimation()
        {
        }

        public override void InitHP(UISprite hpGauge, UISprite hpGauge_ani, long currentHP, long maxHP)
        {
            if (hpGauge == null || hpGauge_ani == null)
            {
                return;
            }

            this._hpGauge = hpGauge;
            this._hpGauge_ani = hpGauge_ani;

            if (this._isInitialized)
            {
                return;
            }
            this._isInitialized = true;

            float targetValue = (float)currentHP / (float)maxHP;
            this._hpGauge.fillAmount = targetValue;
            this._hpGauge_ani.fillAmount = targetValue;
        }

        /// <summary>
        /// Both public overloads send their values to one generic routine, so int and long HP
        /// follow the same path.
        /// </summary>
        public override void UpdateHP(int currentHP, int maxHP)
        {
            this._UpdateHP<int>(currentHP, maxHP);
        }

        public override void UpdateHP(long currentHP, long maxHP)
        {
            this._UpdateHP<long>(currentHP, maxHP);
        }

        private void _UpdateHP<T>(T currentHP, T maxHP)
        {
            if (this._hpGauge == null || this._hpGauge_ani == null)
            {
                return;
            }

            if (!this._isInitialized)
            {
                return;
            }

            // Widens either argument type to long before the float division, keeping large long HP
            // values from overflowing an int cast.
            var currentHP_converted = Convert.ToInt64(currentHP);
            var maxHP_converted = Convert.ToInt64(maxHP);

            float targetValue = (float)currentHP_converted / (float)maxHP_converted;

            this._hpGauge.fillAmount = targetValue;

            // Same trailing rule as the slider version, applied to fillAmount: rising HP snaps the
            // trailing sprite up, and falling HP eases it down.
            if (this._hpGauge_ani.fillAmount <= targetValue)
            {
                this._hpGauge_ani.fillAmount = targetValue;
                return;
            }

            //애니메이션 스프라이트 (정상 타입) - 데미지 관련 처리. 
            {
                float remainValue = Mathf.Abs(targetValue - this._hpGauge_ani.fillAmount);
                if (remainValue <= 0.005f)
                {
                    this._hpGauge_ani.fillAmount = targetValue;
                }
                else
                {
                    // Each call closes 15% of the remaining gap. The decay rate depends on how
                    // often UpdateHP is called, not on elapsed time.
                    this._hpGauge_ani.fillAmount -= remainValue * 0.15f;
                }
            }
        }
    }
    //=====================================
}
