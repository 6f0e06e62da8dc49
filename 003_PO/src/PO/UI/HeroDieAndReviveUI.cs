/*
 * Runs the main hero's death screen. It shows which revive, give-up and status buttons fit the
 * current game mode, counts down to an automatic revive, and fills in the killer, experience-loss
 * and war-point labels. SetDisplayInfo stores a DisplayInfo and fills the labels. _OnActiveButtons
 * then reads that stored info to pick the buttons and the countdown length. The buttons for normal
 * revive, dungeon give-up and dungeon result call the delegate given to SetActionDontRevive.
 * update adds frame time until the countdown ends, and it stops while paused by a cutscene, a
 * reconnect attempt or a server disconnect. The guide classes at the end supply the random tips,
 * and Awake finds them by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Shared;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// The IConnectListner callbacks near the end only switch the pause flag, so a server
    /// disconnect freezes the countdown until a reconnect.
    /// </summary>
    public class HeroDieAndReviveUI : ManagedMonoBehaviour, IConnectListner
    {
        #region component
        [SerializeField] private GameObject m_btnNormalRevive; //일반 부활
        [SerializeField] private GameObject m_btnDungeonGiveup; //던전 포기 & 성채 공방전 포기
        [SerializeField] private GameObject m_btnImmediatelyRevive; //즉시 부활(다이아) 
        [SerializeField] private GameObject m_btnOpenWinRVR; //전쟁 전황 확인
        [SerializeField] private GameObject m_btnRoleSelect; //성채 공방전 역할 선택
        [SerializeField] private GameObject m_btnShowDungeonResult; //던전 결과 보기(던전용)
        [SerializeField] private GameObject m_btnReturnOurAlliance; //아군 필드 진영으로 이동(아이스링크토벌팩)
        [SerializeField] private GameObject m_btnShowDeathCam; //데쓰캠
        /// <summary>
        /// Laid out again at the end of _OnActiveButtons, after the buttons have been shown or
        /// hidden.
        /// </summary>
        [SerializeField] private UIGrid _gridButtons;
        [SerializeField] private UILabel m_reviveCost;
        /// <summary>
        /// Used for both MultiRaid and Dungeon_Guild to show how many paid revives are left;
        /// _OnActiveButtons hides it and only the two mode helpers show it again.
        /// </summary>
        [SerializeField] private UILabel m_MultiRaidReviveCount;
        [SerializeField] private UILabel m_normalReviveDesc;
        [SerializeField] private UILabel m_labelKiller;
        [SerializeField] private UILabel m_labelTimer;
        /// <summary>
        /// Only the Arena case of _SetTimerLabel uses this label; every other timed mode writes to
        /// m_labelTimer.
        /// </summary>
        [SerializeField] private UILabel m_labelReviveTimer;
        [SerializeField] private UISprite m_labelTitleFrame;
        /// <summary>
        /// Set to 0.3 alpha only in Arena, where the button root is swapped for the message root.
        /// </summary>
        [SerializeField] private UISprite _blackShild;
        [SerializeField] private GameObject _buttonRoot;
        [SerializeField] private GameObject _msgRoot;
        [SerializeField] private UITable _table;
        [SerializeField] private GameObject _titleLabelRoot;
        [SerializeField] private GameObject _objGuide;
        /// <summary>
        /// This and _objnormalRevevie swap on the immediate-revive button, depending on whether
        /// paid revives remain (MultiRaid and Dungeon_Guild only).
        /// </summary>
        [SerializeField] private GameObject _objDisableRevevie;
        [SerializeField] private GameObject _objnormalRevevie;
        [SerializeField] private UISprite _spriteIcon;
        [SerializeField] private UILabel _labelMessage;
        [SerializeField] private UILabel _beyondExpDownMessage;
        [SerializeField] private GameObject _lossWarPointGroup;
        [SerializeField] private UILabel _lossWarPointMessage;
        #endregion

        /// <summary>
        /// BtnTypeNormal values as the code reads them: 1 shows normal revive, 2 shows dungeon
        /// give-up, 0 with no immediate revive shows the dungeon-result button, and 4 freezes the
        /// countdown in update. Any other value shows none of these.
        /// </summary>
        public struct DisplayInfo
        {
            public int BtnTypeNormal;
            public bool BtnActiveImmediately;
            /// <summary>
            /// A value of zero (within Mathf.Approximately) becomes 60 seconds in _OnActiveButtons.
            /// </summary>
            public float AutoReviveTimeSec;
            /// <summary>
            /// Compared with ReviveCost in _CheckReviveCost; a balance of zero or less always
            /// fails.
            /// </summary>
            public int HaveReviveCurrentAmount;
            public int ReviveCost;
        }

        public const string GameObjectName = "UIPrefab_HeroDieAndReviveUI";
        private const float PANEL_Z_POS = -800f;
        /// <summary>
        /// Static, so every instance shares it; only the first Awake that finds it null fills it by
        /// scanning the assemblies.
        /// </summary>
        private static List<HeroDieAndReviveUIGuide> _guideList = null;
        /// <summary>
        /// Starts at 60 and is replaced by _OnActiveButtons; until then update counts against this
        /// default.
        /// </summary>
        private float _autoReviveTime = 60f;
        /// <summary>
        /// Seconds added only on frames that pass every early return in update, so paused or frozen
        /// time is not counted.
        /// </summary>
        private float _TotalElapsedTime = 0f;
        /// <summary>
        /// Set once when the countdown runs out, which stops update. It is also the argument given
        /// to _actionDontRevive, so the delegate gets true only on the automatic path.
        /// </summary>
        private bool _timeOver = false;
        private bool _pause = false;
        private long _last_focused_heroIdx = 0;
        /// <summary>
        /// Supplied through SetActionDontRevive. _ClickNormalRevive calls it without a null check,
        /// but _ClickShowDungeonResult checks first.
        /// </summary>
        private Action<bool> _actionDontRevive;
        /// <summary>
        /// Written by SetDisplayInfo. Before that call it holds the struct defaults: all zeros and
        /// false.
        /// </summary>
        private DisplayInfo _reservedInfo;

        public HeroDieAndReviveUI()
            : base(UpdateType.Update | UpdateType.WithAlwaysUpdate) {}

        /// <summary>
        /// Wires all eight buttons and hides every one of them, so only _OnActiveButtons decides
        /// what is visible. It then builds the shared guide list once and sets up the guide area
        /// for the current mode.
        /// </summary>
        private void Awake()
        {
            GetComponent<UIPanel>().alpha = 0f;

            ButtonHandler.Click(m_btnNormalRevive, (e) => _ClickNormalRevive());
            // Give-up goes to the same handler as normal revive, so both run the same dont-revive
            // delegate.
            ButtonHandler.Click(m_btnDungeonGiveup, (e) => _ClickNormalRevive());
            ButtonHandler.Click(m_btnImmediatelyRevive, (e) => _ClickImmediatelyRevive());
            ButtonHandler.Click(m_btnOpenWinRVR, (e) => _ClickOpenWinRVR());
            ButtonHandler.Click(m_btnRoleSelect, (e) => _ClickOpenRoleSelect());
            ButtonHandler.Click(m_btnShowDungeonResult, (e) => _ClickShowDungeonResult());
            ButtonHandler.Click(m_btnReturnOurAlliance, (e) => _ClickReturnOurAlliance());
            ButtonHandler.Click(m_btnShowDeathCam, (e) => _DoDeathcam());

            m_btnNormalRevive.SetActive(false);
            m_btnDungeonGiveup.SetActive(false);
            m_btnImmediatelyRevive.SetActive(false);
            m_btnOpenWinRVR.SetActive(false);
            m_btnRoleSelect.SetActive(false);
            m_btnShowDungeonResult.SetActive(false);
            m_btnReturnOurAlliance.SetActive(false);
            m_btnShowDeathCam.SetActive(false);

            // Checks every type in every loaded assembly. Abstract types are skipped, and
            // interfaces count as abstract, so only concrete guide classes such as the four below
            // are created through their parameterless constructors.
            if (_guideList == null)
            {
                _guideList = new List<HeroDieAndReviveUIGuide>();
                Assembly[] assembly = AppDomain.CurrentDomain.GetAssemblies();
                for (int i = 0; i < assembly.Length; ++i)
                {
                    Type[] types = assembly[i].GetTypes();
                    for (int j = 0; j < types.Length; ++j)
                    {
                        if (typeof(HeroDieAndReviveUIGuide).IsAssignableFrom(types[j])
                            && types[j].IsAbstract == false)
                        {
                            HeroDieAndReviveUIGuide guide = Activator.CreateInstance(types[j]) as HeroDieAndReviveUIGuide;
                            _guideList.Add(guide);
                        }
                    }
                }
            }

            // PvP-style modes hide the tip entirely. MultiRaid keeps the guide object but hides
            // its icon and message, because the message label is reused by the death cam and
            // SetLabelFromExternal. Every other mode shows a random tip whose condition holds.
            var Mode = World.Instance.getCurrentGameModeType();
            if (Mode == GameMode.Type.Arena
                || Mode == GameMode.Type.RVROccupy
                || Mode == GameMode.Type.PVP_Multi
                || Mode == GameMode.Type.PVP_Single
                || Mode == GameMode.Type.HeadBattle)
            {
                _objGuide.SetActive(false);
            }
            else if (Mode == GameMode.Type.MultiRaid)
            {
                _msgRoot.SetActive(false);
                _spriteIcon.gameObject.SetActive(false);
                _labelMessage.gameObject.SetActive(false);
                _objGuide.SetActive(true);
            }
            else
            {
                _ShowGuide();
            }
        }

        /// <summary>
        /// Fixes the panel depth and pushes the panel to Z -800. During a cutscene it pauses and
        /// moves offscreen. In RVR or Arena during a reconnect attempt it pauses and shows "-" in
        /// both timer labels instead of a time.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            Manager.RecalculatePanelDepth(gameObject);

            gameObject.transform.SetLocalPositionZ(PANEL_Z_POS);

            // When World.Instance is null, only the depth and Z position are applied and the
            // countdown starts unpaused.
            if(World.Instance != null)
            {
                if(World.Instance.CutsceneManager != null && World.Instance.CutsceneManager.IsPlayingCutScene())
                {
                    Pause();
                    Hide();

                }
                else
                {
                    GameMode.Base currentGameMode = World.Instance.getGameMode();
                    if (currentGameMode is GameMode.RVR
                        || currentGameMode is GameMode.Arena)
                    {
                        if (Network.Interface.client<Network.IGame>().IsTryReconnecting())
                        {
                            Pause();

                            m_labelTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_TIME_DUNGEON, "-");
                            m_labelReviveTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_ARENA_CROWN_CHASE, "-");
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The order of the early exits matters. A destroyed object removes itself from the
        /// Updater. An expired or paused panel does nothing. A panel that reaches the loading check
        /// is destroyed while loading. BtnTypeNormal 4 stops the countdown for good.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (gameObject == null)
            {
                Singleton<Updater>.Instance.Remove(this);
                return;
            }

            if (_timeOver)
            {
                return;
            }

            if (_pause)
            {
                return;
            }

            // This comes after the pause check, so a paused panel is not destroyed here while
            // loading.
            if (Loading.Instance.NowLoading())
            {
                Manager.Instance.DestroyHeroDieAndReviveUI();
                return;
            }
            
            if (_reservedInfo.BtnTypeNormal == 4) 
            {
                return;
            }

            // Example: with _autoReviveTime 10 and frames of 0.5 s, the total reaches 10.0 on the
            // 20th counted frame. The remaining time is then 0, so that frame expires.
            _TotalElapsedTime += elapsed_time;

            // The label is set before the expiry check, so on the last frame it can show a
            // remaining time at or below zero.
            _SetTimerLabel(_TotalElapsedTime);

            if ((_autoReviveTime - _TotalElapsedTime) <= 0.0f)
            {
                // Set before the revive call so that _actionDontRevive gets true, and so that no
                // later frame runs this branch again.
                _timeOver = true;

                // On an enemy alliance map the automatic action is to return to our own side
                // instead of reviving. Either way the panel is destroyed right after.
                if (Logic.Map.IsEnemyAllianceMap())
                {
                    _ClickReturnOurAlliance();
                }
                else
                {
                    _ClickNormalRevive();
                }

                Manager.Instance.DestroyHeroDieAndReviveUI();
                return;
            }
        }

        /// <summary>
        /// Stores the info for _OnActiveButtons and update to read. The three label setters read
        /// hero and combat state, not the info itself, and buttons are left alone until
        /// _OnActiveButtons runs.
        /// </summary>
        public void SetDisplayInfo(DisplayInfo info)
        {
            _reservedInfo = info;
            _SetTitleLabel();
            _SetBeyoundExpDownLabel();
            _SetLossWarPoint();
        }

        /// <summary>
        /// Reads the info stored by SetDisplayInfo. Without that call, the zero defaults show the
        /// dungeon-result button and give a 60-second countdown. Later steps override earlier ones:
        /// first the generic BtnTypeNormal choice, then the field-map rule, then the per-mode
        /// switch.
        /// </summary>
        public void _OnActiveButtons()
        {
            // Runs first, so a failed cost check greys the immediate button. The MultiRaid and
            // Dungeon_Guild helpers below may set IsEnabledWithColor again, but
            // _ClickImmediatelyRevive checks the cost again on click.
            _SetDiaCountLabel();

            if (m_normalReviveDesc != null)
            {
                if (World.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
                {
                    m_normalReviveDesc.text = StringTable.GetString(813136);
                }
                else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Guild)
                {
                    m_normalReviveDesc.text = StringTable.GetString(872585);
                }
                else
                {
                    m_normalReviveDesc.text = StringTable.GetString(24225);
                }
            }

            if (_reservedInfo.BtnTypeNormal == 1)
            {
                m_btnNormalRevive.SetActive(true);
            }
            else if (_reservedInfo.BtnTypeNormal == 2)
            {
                m_btnDungeonGiveup.SetActive(true);
            }

            m_btnImmediatelyRevive.SetActive(_reservedInfo.BtnActiveImmediately);

            // The result button appears only when the info offers no normal-type button and no
            // immediate revive.
            if (_reservedInfo.BtnTypeNormal == 0 && !_reservedInfo.BtnActiveImmediately)
            {
                m_btnShowDungeonResult.SetActive(true);
            }

            // On a Field map that is not our alliance's, return-to-alliance replaces normal
            // revive; the dungeon give-up button is not affected.
            if (World.Instance.getCurrentGameModeType() == GameMode.Type.Field && Logic.Map.IsOurAllianceMap() == false)
            {
                m_btnReturnOurAlliance.SetActive(true);
                m_btnNormalRevive.SetActive(false);
            }

            // Example: AutoReviveTimeSec 15 gives 15 s and 0 gives 60 s. A negative value is kept,
            // so the remaining time is already below zero and the panel expires on its first
            // counted frame.
            _autoReviveTime = _reservedInfo.AutoReviveTimeSec;
            if (Mathf.Approximately(0f, _autoReviveTime))
            {
                _autoReviveTime = 60f;
            }

            _buttonRoot.SetActive(true);
            _msgRoot.SetActive(false);

            // The revive-count overlay and label are reset here for every mode; only the two mode
            // helpers in the switch turn them on again.
            _objDisableRevevie.SetActive(false);
            m_MultiRaidReviveCount.gameObject.SetActive(false);

            switch (World.Instance.getCurrentGameModeType())
            {
                // Occupation war has no revive buttons at all; the player can only view the war
                // state or pick a role.
                case GameMode.Type.RVROccupy:
                    m_btnNormalRevive.SetActive(false);
                    m_btnImmediatelyRevive.SetActive(false);
                    m_btnOpenWinRVR.SetActive(true);
                    m_btnRoleSelect.SetActive(true);
                    break;
                // Arena swaps the buttons for the message root and dims the backdrop, so no button
                // can be pressed; only the countdown ends this screen.
                case GameMode.Type.Arena:
                    _buttonRoot.SetActive(false);
                    _msgRoot.SetActive(true);
                    _blackShild.alpha = 0.3f;
                    break;
                case GameMode.Type.HeadBattle:
                    m_btnNormalRevive.SetActive(false);
                    m_btnImmediatelyRevive.SetActive(false);
                    m_btnOpenWinRVR.SetActive(true);
                    m_btnRoleSelect.SetActive(false);
                    break;
                // Both revive buttons are forced on whatever the info said. The helpers then set
                // the death-cam button and the paid-revive limit.
                case GameMode.Type.MultiRaid:
                    m_btnNormalRevive.SetActive(true);
                    _SetMultiRaidDeathCamButton();
                    m_btnImmediatelyRevive.SetActive(true);
                    _SetMultiRaidReviveButton();
                    break;
                case GameMode.Type.Dungeon_Guild:
                    m_btnNormalRevive.SetActive(true);
                    m_btnImmediatelyRevive.SetActive(true);
                    _SetGuildDungeonReviveButton();
                    break;
            }

            if (_gridButtons != null)
            {
                _gridButtons.Reposition();
            }
        }

        /// <summary>
        /// Hides instead of showing when any of the listed modes has already ended. Show and Hide
        /// move the panel on Y rather than deactivating it, so update keeps counting while hidden
        /// unless Pause is also called.
        /// </summary>
        public void Show()
        {
            GameMode.RVROccupy gameMode = World.Instance.getGameMode<GameMode.RVROccupy>();
            if (gameMode != null && gameMode.IsGameEnd())
            {
                Hide();
                return;
            }

            GameMode.Arena arenaMode = World.Instance.getGameMode<GameMode.Arena>();
            if (arenaMode != null && arenaMode.IsGameEnd)
            {
                Hide();
                return;
            }

            GameMode.Dungeon_Single blackList = World.Instance.getGameMode<GameMode.Dungeon_Single>();
            if (blackList != null && blackList.IsFinishState())
            {
                Hide();
                return;
            }

            GameMode.Dungeon_Elite raidBoss = World.Instance.getGameMode<GameMode.Dungeon_Elite>();
            if (raidBoss != null && raidBoss.IsGameEnd())
            {
                Hide();
                return;
            }

            GameMode.HeadBattle headBattle = World.Instance.getGameMode<GameMode.HeadBattle>();
            if (headBattle != null && headBattle.IsGameEnd())
            {
                Hide();
                return;
            }

            gameObject.transform.SetLocalPositionY(0f);
        }

        public void Hide()
        {
            // The object stays active at -10000 on Y, so update still runs and the countdown can
            // still expire offscreen.
            gameObject.transform.SetLocalPositionY(-10000f);
        }

        public void Pause()
        {
            _pause = true;
        }

        public void Resume()
        {
            _pause = false;
        }

        /// <summary>
        /// Shows the cost as "x" plus the number, for example 30 shows "x30". If the balance check
        /// fails, the label turns red and the immediate button is greyed; nothing here restores
        /// them.
        /// </summary>
        private void _SetDiaCountLabel()
        {
            int reviveCash = _reservedInfo.ReviveCost;

            //다이아 검증
            if (!_CheckReviveCost())
            {
                m_reviveCost.color = Color.red;
                m_btnImmediatelyRevive.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
            }

            m_reviveCost.text = string.Format("x{0}", reviveCash);
        }

        private void _SetTitleLabel()
        {
            // The killer name is cleared after being shown, so a later death with no recorded
            // killer shows the unknown-killer text instead.
            if (!string.IsNullOrEmpty(Logic.Combat.WhoKilledMe))
            {
               m_labelKiller.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_KILLER, Logic.Combat.WhoKilledMe);
                Logic.Combat.WhoKilledMe = string.Empty;
            }
            else
            {
                m_labelKiller.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_UNKNOWN);
            }

            if (World.Instance.getCurrentGameModeType() == GameMode.Type.Arena)
            {
                // Arena only: the title frame is halved in height and the title root fades to
                // alpha 0 through TweenAlpha.
                m_labelTitleFrame.height /= 2;
                TweenAlpha.Begin(_titleLabelRoot, 0.5f, 0f, 3f);
            }
        }

        // 초과경험치 최초 탈락 1회 보호, 초과 경험치, 초과 레벨 / 레벨 100 이상 일때만    
        private void _SetBeyoundExpDownLabel()
        {
            // Below level 100 the message is blanked; for example, level 99 shows nothing and
            // level 100 shows text chosen by DecreasedBeyondExpType.
            HeroRef currentHero= World.Instance.getMainHero();
            if (currentHero.get().getLevel() < 100)
            {
                _beyondExpDownMessage.text = string.Empty;
                return;
            }

            int BeyondExpProtectCount = currentHero.get().questionInfo_Revive.BeyondExpProtectCount;
            DecreasedBeyondExpType DecreasedBeyondExpType = currentHero.get().questionInfo_Revive.DecreasedBeyondExpType;
            string str = string.Empty;
            switch(DecreasedBeyondExpType)
            {
                case DecreasedBeyondExpType.Protect :
                    // Only the Protect case passes a value, the number of protections left, into
                    // its text.
                    str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_BEYONDEXP_DOWN_PROTECT, BeyondExpProtectCount);
                    break;
                case DecreasedBeyondExpType.Exp :
                    str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_BEYONDEXP_DOWN);
                    break;
                case DecreasedBeyondExpType.Level :
                    str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_BEYONDLV_DOWN);
                    break;
                case DecreasedBeyondExpType.None: 
                    str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_BEYONDEXP_NODOWNMAP);
                    break;
                default:
                    // An unknown enum value is logged, and the message ends up empty because str
                    // stays string.Empty.
                    Logger.error("DecreasedBeyondExpType이 Enum 정의에 속하지 않습니다. Type : {0}", DecreasedBeyondExpType);
                    break;
            }

            _beyondExpDownMessage.text = str;
        }
        private void _SetLossWarPoint()
		{
			
			// Zero or a negative value hides the whole group.
			int nLossWarPoint = World.Instance.getMainHero().get().questionInfo_Revive.LossWarPoint;
			            
			if ( nLossWarPoint <= 0 )
			{
				_lossWarPointGroup.SetActive(false);
				return;
			}
        
			
			System.Globalization.CultureInfo cultureInfo = Utility.GetCultureInfo();
			_lossWarPointGroup.SetActive(true);
			// "n0" adds the culture's group separators and no decimals, after a literal minus. For
			// example, 12345 shows as "-12,345" under an English culture.
			_lossWarPointMessage.text = string.Format( cultureInfo, "-{0:n0}", nLossWarPoint);
		}


        private void _SetTimerLabel(float time)
        {
            // The cast truncates toward zero. For example, 60 - 0.3 = 59.7 shows 59 s, and -0.2 on
            // the expiry frame shows 0.
            string strTime = Utility.GetRecordTimeStringFromOnlySec((int)(_autoReviveTime - time));

            // Both labels are hidden first, so MultiRaid and any mode not listed show no timer at
            // all.
            m_labelTimer.gameObject.SetActive(false);
            m_labelReviveTimer.gameObject.SetActive(false);

            switch (World.Instance.getCurrentGameModeType())
            {
                case GameMode.Type.Field:
                    m_labelTimer.gameObject.SetActive(true);
                    m_labelTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_TIME, strTime);
                    break;
                case GameMode.Type.Dungeon_Elite:
                case GameMode.Type.RVROccupyTutorial:
                case GameMode.Type.RVROccupy:
                case GameMode.Type.GuildTerritory: // 우군 필드용
                case GameMode.Type.HeadBattle:
                    m_labelTimer.gameObject.SetActive(true);
                    m_labelTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_TIME, strTime);
                    break;
                case GameMode.Type.Dungeon_Single:
                    m_labelTimer.gameObject.SetActive(true);
                    m_labelTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_TIME_DUNGEON, strTime);
                    break;
                case GameMode.Type.Arena:
                    m_labelReviveTimer.gameObject.SetActive(true);
                    m_labelReviveTimer.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_ARENA_CROWN_CHASE, strTime);
                    break;
                case GameMode.Type.MultiRaid:
                    break;
            }

            _table.Reposition();
        }

        private void _ClickNormalRevive()
        {
            // Stops auto play before the delegate runs. Unlike the other handlers, this one does
            // not destroy the panel itself.
            World.Instance.AutoPlayManager.StopAll(false);
            _actionDontRevive(_timeOver);
        }

        private void _ClickImmediatelyRevive()
        {
            Network.Interface.sender<Network.IGameSender>();

            //다이아 검증
            if (!_CheckReviveCost())
            {
                Logic.Heroes.PopupDiaIsEnough();
                return;
            }

            // The hero is marked as requesting a revive before the request is sent; then the panel
            // is destroyed.
            World.Instance.getMainHero().get().RequestingRevive = true;
            Logic.Heroes.RequestRevivalHero(true);
            Manager.Instance.DestroyHeroDieAndReviveUI();
        }

        private void _ClickOpenWinRVR()
        {
            var gameMode = World.Instance.getCurrentGameModeType();

            // Only occupation war and HeadBattle have a status window; other modes just log an
            // error.
            switch (gameMode)
            {
                case GameMode.Type.RVROccupy:
                    Logic.RVROccupy.OpenRVRWindow();
                    break;
                case GameMode.Type.HeadBattle:
                    Logic.HeadBattle.Open_Battle_State_Window();
                    break;
                default:
                    Logger.error("전투현황창 열려는데 알수없는 게임모드 세팅됨, {0}", World.Instance.getCurrentGameModeType());
                    break;
            }
        }

        private void _ClickOpenRoleSelect()
        {
            var gameMode = World.Instance.getCurrentGameModeType();

            switch (gameMode)
            {
                case GameMode.Type.RVROccupy:
                    World.Instance.getGameMode<GameMode.RVROccupy>().OpenRolePopup();
                    break;
                default:
                    Logger.error("역할선택창 열려는데 알수없는 게임모드 세팅됨, {0}", World.Instance.getCurrentGameModeType());
                    break;
            }
        }

        /// <summary>
        /// The delegate is optional here, and the panel is destroyed either way.
        /// </summary>
        private void _ClickShowDungeonResult()
        {
            if(_actionDontRevive != null)
            {
                _actionDontRevive(_timeOver);
            }

            Manager.Instance.DestroyHeroDieAndReviveUI();
        }

        private void _ClickReturnOurAlliance()
        {
            // Takes the first quest that moves through a UI portal and targets the current map
            // resource ID. If there is none, nothing is sent and the panel stays open, though the
            // expiry path in update destroys it anyway.
            QuestBase targetQuest = Account.Instance.QuestContainer.GetQuestList().Find(x => (x.GetTargetMoveType() == QuestMoveType.UIPortal && x.GetTargetMapID() == World.Instance.CurrentMapResourceID));
            if (targetQuest != null)
            {
                Logic.Quest.Req_QuestReturnZone(targetQuest.GetSimpleInfo());
                Manager.Instance.DestroyHeroDieAndReviveUI();
            }
        }

        public void SetActionDontRevive(Action<bool> dontReviveAction)
        {
            _actionDontRevive = dontReviveAction;
        }
        
        /// <summary>
        /// Examples: balance 50 with cost 30 passes; balance 20 with cost 30 fails; balance 0 fails
        /// even when the cost is 0.
        /// </summary>
        private bool _CheckReviveCost()
        {
            int currentDiaAmount = _reservedInfo.HaveReviveCurrentAmount;
            int cost = _reservedInfo.ReviveCost;
            
            if (currentDiaAmount <= 0)
            {
                return false;
            }

            return cost <= currentDiaAmount;
        }

        public void OnReconnectedGameServer()
        {
            _pause = false;
        }

        public void OnDisconnectedGameServer()
        {
            _pause = true;
        }

        private void _ShowGuide()
        {
            // Every guide's condition is checked each time, and one of those that pass is picked
            // at random. If the pick is null, the guide area is hidden.
            HeroDieAndReviveUIGuide currentGuide = _guideList.FindAll(v => v.CheckCondition()).Random();
            if (currentGuide != null)
            {
                _objGuide.SetActive(true);
                _spriteIcon.spriteName = currentGuide.GetIconName();
                _labelMessage.text = StringTable.GetString(currentGuide.GetTextID());
            }
            else
            {
                _objGuide.SetActive(false);
            }
        }
        
        // deathcam 버튼 누르는 곳
        private void _DoDeathcam()
        {
            // Works only when the main hero exists and is a corpse. It gathers living party
            // members other than the main hero, skipping any whose hero reference fails Ref.check.
            var mainHero = World.Instance.getMainHero();
            if (mainHero == null)
            {
                return;
            }

            if (mainHero.get().isCorpse())
            {
                _labelMessage.text = string.Empty;
                List<PartyData> followers = Account.Instance.PartyDataContainer.GetMemberDataList();

                // 파티원 캐릭터 컨테이너 돌면서 '나' 가 아니고 isCorpse() == false 인 파티원
                // .. 순서대로 넣어서 리스트 만들기
                List<long> membersWhoIsAlive = new List<long>();
                // With a null or empty party list, nothing happens beyond clearing the message.
                if (followers != null && followers.Count > 0)
                {
                    for (int i = 0; i < followers.Count; i++)
                    {
                        var heroref = Singleton<UnitManager>.Instance.getHero(followers[i].heroIdx);
                        if (Ref.check(heroref))
                        {
                            if (heroref.get().HeroIdx == mainHero.get().HeroIdx || heroref.get().isCorpse())
                            {
                                continue;
                            }
                            membersWhoIsAlive.Add(followers[i].heroIdx);
                        }
                    }

                    // 리스트를 선착순으로 타겟을 잡으면 되지만, 최대 파티원 3명일 경우 타겟 히어로가 죽는 경우도 발생함(최초 공격자 보다 타겟의 데미지량이 높을 경우)
                    // .. 파티원중 산사람이 없으면 '나' 에게 포커스 (현재 전투중 데스캠일 확률이 높기 때문)
                    if (membersWhoIsAlive.Count != 0)
                    {
                        // The integer Random.Range excludes its upper bound, so the index is
                        // always valid. Each press can focus a different living member.
                        var rand = UnityEngine.Random.Range(0, membersWhoIsAlive.Count);
                        
                        // target
                        var target = Singleton<UnitManager>.Instance.getHero(membersWhoIsAlive[rand]);
                        // The text is the looked-up string, a colon and the target's name. The
                        // camera then follows that hero and sets depth-of-field focus on it.
                        _labelMessage.text = string.Format(StringTable.GetString(813292) + ":" + target.get().Name);
                        _labelMessage.gameObject.SetActive(true);
                        // 포커스
                        SingletonMB<CameraAnchor>.Instance.setFollowTarget(target, true);
                        SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(target.get());
                    }
                    else
                    {
                        // With nobody else alive, the camera falls back to the main hero.
                        _labelMessage.text = string.Format(StringTable.GetString(813292) + ":" + mainHero.get().Name);
                        _labelMessage.gameObject.SetActive(true);

                        SingletonMB<CameraAnchor>.Instance.setFollowTarget(mainHero, true);
                        SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(mainHero.get());
                    }
                }
            }
            else
            {
                Logger.error("@@부활 ui에서 파티원 찾으려는데 내가 시체가 아니다. 데드맨워킹이다 isCorpse :  {0}", mainHero.get().isCorpse());
            }
        }
        
        /// <summary>
        /// Null-guarded, and it turns the label on again, since MultiRaid hides it in Awake.
        /// </summary>
        public void SetLabelFromExternal(string msg)
        {
            if (_labelMessage != null)
            {
                _labelMessage.text = msg;
                _labelMessage.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// The death-cam button shows only when the party list exists and has at least one entry.
        /// </summary>
        private void _SetMultiRaidDeathCamButton()
        {
            // 파티원이 없으면 데스캠 버튼 숨기기
            List<PartyData> followers = Account.Instance.PartyDataContainer.GetMemberDataList();
            bool IsFollower = false;
            if( followers != null)
            {
                IsFollower = followers.Count <= 0 ? false : true;
            }
            else
            {
                IsFollower = false;
            }

            m_btnShowDeathCam.SetActive(IsFollower);
        }

        /// <summary>
        /// Remaining paid revives = the dungeon table's ReviveCash_Count minus revives already
        /// used. Example: 3 allowed and 1 used gives 2, so the count shows 2 and the button is
        /// enabled; 3 used gives 0, so the disable overlay shows and the button is greyed.
        /// </summary>
        private void _SetMultiRaidReviveButton()
        {
            int maxReviveCount = 0;

            bool Bind = Logic.MultiRaid.GetBinded();
            var gameMode = World.Instance.getGameMode<GameMode.MultiRaid>();
            if (gameMode != null)
            {
                // When bound but with no pair info, the count stays 0, which disables the
                // immediate revive.
                if (Bind && Logic.MultiRaid.CurrentPairIDInfo != null)
                {
                    maxReviveCount = PParam.Instance.GetData_DungeonInfo((int)Logic.MultiRaid.CurrentPairIDInfo.DungeonID).ReviveCash_Count - gameMode.ReviveCount;

                    m_MultiRaidReviveCount.text = string.Format(StringTable.GetString(813137), maxReviveCount);
                }

                _objDisableRevevie.SetActive(Bind && maxReviveCount <= 0);
                // && binds tighter than ||, so this reads as (!Bind) || (Bind && count > 0). When
                // not bound, the count stays 0 but the normal overlay still shows and the button
                // stays enabled.
                _objnormalRevevie.SetActive(!Bind || Bind && maxReviveCount > 0);
                m_MultiRaidReviveCount.gameObject.SetActive(maxReviveCount > 0);

                var buttonHandler = m_btnImmediatelyRevive.GetComponentInChildren<ButtonHandler>();
                if (buttonHandler != null)
                {
                    buttonHandler.IsEnabledWithColor = !(Bind && maxReviveCount <= 0);
                }
            }
            else
            {
                Logger.error("멀티레이드에서 부활ui 버튼 처리하려는데 게임모드 자체가 null이다");
            }
        }

        /// <summary>
        /// Same rule as the MultiRaid helper, but with no binding condition, so missing pair info
        /// leaves the count at 0 and disables the immediate revive.
        /// </summary>
        private void _SetGuildDungeonReviveButton()
        {
            int maxReviveCount = 0;
            var gameMode = World.Instance.getGameMode<GameMode.Dungeon_Guild>();
            if (gameMode != null)
            {
                if (Logic.GuildDungeon.CurrentPairIDInfo != null)
                {
                    maxReviveCount = PParam.Instance.GetData_DungeonInfo((int)Logic.GuildDungeon.CurrentPairIDInfo.DungeonID).ReviveCash_Count - gameMode.ReviveCount;
                    m_MultiRaidReviveCount.text = string.Format(StringTable.GetString(813137), maxReviveCount);
                }

                _objDisableRevevie.SetActive(maxReviveCount <= 0);
                _objnormalRevevie.SetActive(maxReviveCount > 0);
                m_MultiRaidReviveCount.gameObject.SetActive(maxReviveCount > 0);

                var buttonHandler = m_btnImmediatelyRevive.GetComponentInChildren<ButtonHandler>();
                if (buttonHandler != null)
                {
                    buttonHandler.IsEnabledWithColor = !(maxReviveCount <= 0);
                }
            }
            else
            {
                Logger.error("길드 던전에서 부활ui 버튼 처리하려는데 게임모드 자체가 null이다");
            }
        }
    }

    #region guides

    public class Guide_Equiment : HeroDieAndReviveUIGuide
    {
        public bool CheckCondition()
        {
            // True when any equipped main-category equipment item is below either max enchant or
            // max grade. With no such items it returns false.
            List<Item> itemList = Singleton<Account>.Instance.ItemContainer.GetEquipItemList().FindAll(v => v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment);
            for (int i = 0; i < itemList.Count; ++i)
            {
                if (!ItemHelper.IsEnchantMax(itemList[i]) || !ItemHelper.IsGradeMax(itemList[i]))
                {
                    return true;
                }
            }

            return false;
        }

        public string GetIconName()
        {
            return "button_result";
        }

        public PParam3.PParamData_One._ID_TextTable GetTextID()
        {
            return PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_RESULT;
        }

        public override string ToString()
        {
            return "[장비]";
        }
    }

    public class Guide_Skill : HeroDieAndReviveUIGuide
    {
        /// <summary>
        /// True when either skill-point currency is above zero.
        /// </summary>
        public bool CheckCondition()
        {
            if (Singleton<Account>.Instance.getCurrency(CurrencyType.FirstSkillPoint) > 0)
            {
                return true;
            }
            if (Singleton<Account>.Instance.getCurrency(CurrencyType.PassiveSkillPoint) > 0)
            {
                return true;
            }
            
            return false;
        }

        public string GetIconName()
        {
            return "button_skill";
        }

        public PParam3.PParamData_One._ID_TextTable GetTextID()
        {
            return PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_SKILL;
        }

        public override string ToString()
        {
            return "[스킬]";
        }
    }

    public class Guide_Fairy : HeroDieAndReviveUIGuide
    {
        /// <summary>
        /// True when at least one fairy is obtained and no obtained fairy is at both max level and
        /// max grade; the first maxed obtained fairy returns false at once.
        /// </summary>
        public bool CheckCondition()
        {
            bool hasFairy = false;
            List<FairyInfo> currentFairyList = Account.Instance.FairyContainer.FairyInfos;
            for (int i = 0; i < currentFairyList.Count; ++i)
            {
                if (currentFairyList[i].IsObtained == true)
                {
                    hasFairy = true;
                    if (currentFairyList[i].IsMaxLevel && currentFairyList[i].IsMaxGrade)
                    {
                        return false;
                    }
                }
            }

            return hasFairy;
        }

        public string GetIconName()
        {
            return "button_fairy";
        }

        public PParam3.PParamData_One._ID_TextTable GetTextID()
        {
            return PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_FAIRY;
        }

        public override string ToString()
        {
            return "[수호요정]";
        }
    }

    public class Guide_Wing : HeroDieAndReviveUIGuide
    {
        /// <summary>
        /// The same rule as the fairy guide, applied to wings the account has.
        /// </summary>
        public bool CheckCondition()
        {
            bool hasWing = false;
            List<WingData> wingDataList = Account.Instance.WingContainer.GetAllWingDataList();
            for (int i = 0; i < wingDataList.Count; ++i)
            {
                if (wingDataList[i].HasItem == true)
                {
                    hasWing = true;
                    if (wingDataList[i].IsMaxLevel && wingDataList[i].IsMaxGrade)
                    {
                        return false;
                    }
                }
            }

            return hasWing;
        }

        public string GetIconName()
        {
            return "button_wing";
        }

        public PParam3.PParamData_One._ID_TextTable GetTextID()
        {
            return PParam3.PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_WING;
        }

        public override string ToString()
        {
            return "[날개]";
        }
    }

    #endregion
}
