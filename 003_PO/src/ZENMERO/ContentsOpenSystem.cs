/*
 * Decides which game contents are unlocked for the current account and announces the ones that
 * newly open. Init builds one ContentsInfo per row of the contents-control table, keyed by that
 * row's ContentsType. Each ContentsInfo works out its unlock state live from several sources: the
 * current hero's Level plus BeyondLevel, other heroes' levels, guild level, main-quest completion
 * for the account's alliance, and the row's enable flag. UpdateOpenState caches those results in
 * isOpen and, when asked, queues contents that went from closed to open and sets badges. Update
 * then takes that queue one alert per call, holding back while AlertLock's timer, a skill alert or
 * a cutscene is active.
 */
using System.Collections.Generic;
using ZENMERO;
using PO;
using PO.UI;
using Logic = PO.Logic;

namespace ZENMERO
{
    /// <summary>
    /// Unlock state for one content: the table row plus flags written by Init (isServerOpen) and by
    /// UpdateOpenState (isOpen, isChanged). The getters read account data on every access, so they
    /// reflect the moment they are called.
    /// </summary>
    public class ContentsInfo
    {
        /// <summary>
        /// Cached result of IsCheckOpen from the last UpdateOpenState. It stays false until that
        /// runs, so the first update with alerts enabled treats every open entry as newly opened.
        /// </summary>
        public bool isOpen;
        /// <summary>
        /// True only for entries that the last alert-enabled UpdateOpenState pass found newly
        /// opened; every pass resets it to false for every entry.
        /// </summary>
        public bool isChanged;
        public bool isServerOpen;
        public PParam3.PParamData_One.Data_ContentsControll dataContentsControll;
        /// <summary>
        /// Level gate with several routes, tried in order: any other hero at OpenLV_02, then the
        /// OpenLV_03 route, then the guild route, otherwise the current hero against OpenLV. A
        /// level here is always Level plus BeyondLevel.
        /// </summary>
        public bool IsCheckLevel
        {
            get
            {
                // Example: with OpenLV_02 = 40, another hero at 38 + 3 = 41 opens the content even
                // if the current hero is far lower. The current hero is skipped by PParamID.
                if (dataContentsControll.OpenLV_02 > 0)
                {
                    List<Shared.HeroSimpleData2> heroList = PO.Singleton<PO.Account>.Instance.CurrentHeroList;
                    var currentHeroPParamID = PO.Singleton<PO.Account>.Instance.CurrentHeroData.PParamID;
                    for (int i = 0; i < heroList.Count; i++)
                    {
                        if (heroList[i].PParamID != currentHeroPParamID && (heroList[i].Level + heroList[i].BeyondLevel) >= dataContentsControll.OpenLV_02)
                        {
                            return true;
                        }
                    }
                }

                var myLevel = PO.Singleton<PO.Account>.Instance.CurrentHeroData.Level + PO.Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel;
                // OpenLV_03 lets a lower threshold apply once some other hero has reached OpenLV.
                // Example: OpenLV 50, OpenLV_03 30, current hero at 35 and another hero at 52
                // gives true. With the current hero at 25, this block does not return, and without
                // a guild level the final OpenLV check fails.
                if (dataContentsControll.OpenLV_03 > 0)
                {
                    if (dataContentsControll.OpenLV <= myLevel) return true;

                    var otherPPL = false;
                    List<Shared.HeroSimpleData2> heroDataList = PO.Singleton<PO.Account>.Instance.CurrentHeroList;
                    var currentPPL = PO.Singleton<PO.Account>.Instance.CurrentHeroData.PParamID;
                    for (int i = 0; i < heroDataList.Count; i++)
                    {
                        if (heroDataList[i].PParamID != currentPPL && (heroDataList[i].Level + heroDataList[i].BeyondLevel) >= dataContentsControll.OpenLV)
                        {
                            otherPPL = true;
                        }
                    }

                    if (!otherPPL) return false; // 다른영웅 포원 요구레벨보다 낮음

                    // 다른영웅을 포원으로 맞출수 있다
                    if (dataContentsControll.OpenLV_03 <= myLevel) return true;
                }

                // When a guild level is set, the answer from here on depends only on the guild,
                // and OpenLV is not checked. Having no guild data, or a GIDX of 0, counts as not
                // met.
                if (dataContentsControll.OpenGuildLV > 0)
                {
                    if (PO.Singleton<PO.Account>.Instance.GuildContainer.MyGuildData == null) return false;
                    if (PO.Singleton<PO.Account>.Instance.GuildContainer.MyGuildData.GIDX == 0) return false;
                    if (PO.Singleton<PO.Account>.Instance.GuildContainer.MyGuildData.GuildLevel < dataContentsControll.OpenGuildLV) return false;
                    return true;
                }
                // Plain case: the current hero's Level + BeyondLevel must reach OpenLV.
                return dataContentsControll.OpenLV <= PO.Singleton<PO.Account>.Instance.CurrentHeroData.Level + PO.Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel;
            }
        }
        /// <summary>
        /// Level to show the player, mirroring the OpenLV_03 branch of IsCheckLevel. It gives
        /// OpenLV_03 only when the current hero is below OpenLV and another hero has reached it;
        /// otherwise it gives OpenLV. OpenLV_02 and guild level are ignored.
        /// </summary>
        public int RequireOpenLevel
        {
            get
            {
                var myLevel = PO.Singleton<PO.Account>.Instance.CurrentHeroData.Level + PO.Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel;
                if (dataContentsControll.OpenLV_03 > 0)
                {
                    if (dataContentsControll.OpenLV <= myLevel) return dataContentsControll.OpenLV; // 이미 포원 레벨보다 높기 때문에 체크안함

                    var otherPPL = false;
                    List<Shared.HeroSimpleData2> heroDataList = PO.Singleton<PO.Account>.Instance.CurrentHeroList;
                    var currentPPL = PO.Singleton<PO.Account>.Instance.CurrentHeroData.PParamID;
                    for (int i = 0; i < heroDataList.Count; i++)
                    {
                        if (heroDataList[i].PParamID != currentPPL && (heroDataList[i].Level + heroDataList[i].BeyondLevel) >= dataContentsControll.OpenLV)
                        {
                            otherPPL = true;
                        }
                    }

                    if (!otherPPL) return dataContentsControll.OpenLV; // 다른영웅 포원 요구레벨보다 낮음

                    // 다른영웅을 포원으로 맞출수 있다
                    return dataContentsControll.OpenLV_03;
                }
                return dataContentsControll.OpenLV;
            }
        }

        public bool IsCheckQuest
        {
            get
            {
                // A required quest ID of 0 means there is no quest condition.
                if (RequireQuestID == 0) return true;

                return Logic.Quest.IsCompletedMainQuest(RequireQuestID);
            }
        }

        public int RequireQuestID
        {
            get
            {
                // Arkand uses the Arkand column, and every other alliance value uses the Belzebue
                // column.
                if (PO.Singleton<PO.Account>.Instance.CurrentAlliance != AllianceType.Arkand)
                {
                    return dataContentsControll.OpenQuest_ID_Belzebue;
                }
                else
                {
                    return dataContentsControll.OpenQuest_ID_Arkand;
                }
            }
        }

        public bool IsCheckOpen
        {
            get
            {
                // Combined unlock used by UpdateOpenState; the && order skips the level and quest
                // lookups when the server flag is off.
                return isServerOpen && IsCheckLevel && IsCheckQuest;
            }
        }
    }

    public class ContentsVersionController: Singleton<ContentsVersionController>
    {
        /// <summary>
        /// Null until Init runs. IsOpenContents and UpdateOpenState check for null; Update only
        /// reaches it after an alert was queued, which needs it set.
        /// </summary>
        public Dictionary<ContentsType, ContentsInfo> contentsInfos;

        /// <summary>
        /// 컨텐츠 조건 체크 결과에 대해 결과만 반환한다.
        /// </summary>
        public bool IsOpenContents(ContentsVersionController.ContentsType contentsType, bool withPopup = true)
        {
            // Checks in a fixed order and stops at the first failure: missing table or entry, then
            // the server flag, then level, then quest. Only the level and quest failures show a
            // message, and only when withPopup is true. Unlike isOpen, the result is computed
            // fresh on each call.
            if (null == contentsInfos)
                return false;

            contentsInfos.TryGetValue( contentsType, out var contents );
            if (null == contents)
                return false;

            if (!contents.isServerOpen)
                return false;

            // A RequireOpenLevel of 0 skips the level gate entirely, including the OpenLV_02 and
            // guild routes inside IsCheckLevel. The message receives RequireOpenLevel as its
            // argument.
            if (contents.RequireOpenLevel != 0 && ! contents.IsCheckLevel)
            {
                if (withPopup)
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(84480, contents.RequireOpenLevel);

                return false;
            }

            if (contents.RequireQuestID != 0 && ! contents.IsCheckQuest)
            {
                if (withPopup)
                Logic.Quest.ShowUncompletedQuestMessage(contents.RequireQuestID);

                return false;
            }

            return true;
        }


        /// <summary>
        /// Integer values line up with the table's ContentsType column, which Init casts straight
        /// into this enum.
        /// </summary>
        public enum ContentsType
        {
            None                =	0,    // CT_None
            Story               = 1,	  // 스토리
            ChallengeTower      =	2,	  // 도전의 오벨리스크 챌린지타워
            GoldMine            =	3,	  // 금광
            OrdealCave          =	4,	  // 시련동굴
            DailyGolem          =	5,	  // 위대한 형상
            Elite               =	6,	  // 엘리트
            Narrbless           =	7,	  // 나르블레스 동굴
            MT_RVRCapture       =	8,	  // 점령전
            MT_DeathMatch       =	9,	  // 승천의 계단

            Title               = 10,	  // 칭호
            Costume             =	11,	  // 코스튬
            AccountLv           =	12,	  // 계정레벨
            Ride                =	13,	  // 탈것
            Wing                =	14,	  // 날개
            Guardian            =	15,	  // 가디언
            Friend              =	16,	  // 친구
            Alliance            =	17,	  // 동맹
            Party               =	18,	  // 파티
            Guild               =	19,	  // 길드
            Achievement         =	20,	  // 업적
            Attendance          =	21,	  // 출석 이벤트
            DailyQuest          =	22,	  // 일일과제
            Warehouse           =	23,	  // 창고
            CashShop            =	24,	  // 상점

            Raid                =	25,	  // 레이드
            MT_RVROccupy        =	26,	  // 거점전
            Relic               =	27,	  // 토템
            TeamBattle          =	28,	  // 진영대전
            BlackSmith          =	29,	  // 제작
            Agent               =	30,	  // 희귀재료(에이전트)
            RelayShop           =	31,	  // 중계 상점
            FieldBoss           =	32,	  // 필드 보스
            RepeatQuest         =	33,	  // 현상수배
            Oneday              =	34,	  // 기간제 컨텐츠

            HallOfHero          =	35,	  // 길드 명예의 전당
            GuildWarRegist      =	36,	  // 길드 쟁탈전
            GuildWarEnter		=	37,   // 길드전 참가
            Exchange            =	38,	  // 거래소
            SpellPattern        =	39,	  // 가호

            Jewellery			=	40,   // 장신구
            HeadBattle          =	41,	  // 진영전[그레이브야드 킬러]
            EventDungeon        =	42,	  // [EventPackage]이벤트 던전
            AccountWarehouse	=	43,   // 계정창고
            InfinityTower       =	44,   // 무한의 탑
            
            ChangeClass         =	45,   // 전직 컨텐츠
            GuildDungeon        =	46,   // 길드 시련
            AbyssField          =	47,	  // 흉분지
            OutLawField         =	48,	  // 무법지

            GuildWar            =	49,   // 길드전 본섭
            Talisman            =	50,   // 탈리스만
            EquipGrowth         =	51,   // 장비 성장 가이드
        }

        
        /// <summary>
        /// Contents waiting for their open alarm. UpdateOpenState fills it and Update takes one
        /// entry at a time.
        /// </summary>
        Queue<ContentsType> _alertList = new Queue<ContentsType>();
        /// <summary>
        /// While true, Update shows nothing; AlertLock sets it and its timer callback clears it.
        /// </summary>
        bool _isAlertLock;

        public void Init()
        {
            // Rebuilds the table from scratch, so earlier isOpen states are lost. Dictionary.Add
            // throws if two rows share a ContentsType. isServerOpen is true only for IsEnable ==
            // 1.
            contentsInfos = new Dictionary<ContentsType, ContentsInfo>(Comparer.ContentsTypeComparer.Instance);

            foreach (var item in PParam.Instance.GetAllData_ContentsControll())
            {
                var c = new ContentsInfo();
                c.isServerOpen = item.Value.IsEnable == 1;
                c.dataContentsControll = item.Value;
                contentsInfos.Add((ContentsType)item.Value.ContentsType, c);
            }
        }

        public void AlertLock()
        {
            _isAlertLock = true;

            // The callback clears the lock when the 2.0 timer ends, so alerts are held back for
            // that span.
            PO.HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.0f, () =>
            {
                _isAlertLock = false;
            });
        }

        /// <summary>
        /// 컨텐츠 오픈상태 갱신 (클라이언트기준)
        /// </summary>
        /// <param name="isEnableAlert">이전값과 비교해서 오픈상황변경에 대해서만 알림띄움.</param>
        public void UpdateOpenState(bool isEnableAlert = false)
        {
            if (contentsInfos != null)
            {
                foreach (var item in contentsInfos)
                {
                    var prvOpenState = item.Value.isOpen;

                    item.Value.isOpen = item.Value.IsCheckOpen;
                    item.Value.isChanged = false;
                    // Alerts only on a change from closed to open: an entry that was already open,
                    // or one that closes, queues nothing. Each newly opened entry gets a content
                    // badge and sets the main-menu badge to New.
                    if (isEnableAlert && !prvOpenState)
                    {
                        if (item.Value.isOpen)
                        {
                            _alertList.Enqueue(item.Key);
                            item.Value.isChanged = true;

                            PO.UI.BadgeManager.AddBadge(PO.UI.BadgeType.Contents, (int)item.Key);
                        
                            if (Logic.RefreshUI.MainMenuBadge != null) Logic.RefreshUI.MainMenuBadge(PO.UI.BadgeState.New);
                        }
                    }
                }

                // The queue may still hold entries from earlier passes, so badge data is saved
                // whenever any alert is pending, not only for new ones.
                if (_alertList.Count > 0)
                {
                    PO.UI.BadgeManager.SaveData(BadgeType.Contents);
                }
            }
            else
            {
                Logger.error("contentsInfos 가 null");
            }
            
            // Runs even when contentsInfos is null. The navigation badge follows whether the
            // contents navigation container has a reward, and an open ContentsNavi window
            // refreshes its badge.
            if (Logic.RefreshUI.ContentsNaviBadge != null)
                Logic.RefreshUI.ContentsNaviBadge(Singleton<Account>.Instance.ContentsNaviContainer.IsRewardable() ? BadgeState.New : BadgeState.Hide);

            if (SingletonMB<World>.Instance != null)
            {
                var mainUI = SingletonMB<World>.Instance.getMainUI();
                if (mainUI != null && mainUI.IsActiveWindow(WinID.ContentsNavi))
                {
                    var winContents = mainUI.GetWindow<WinContentsNavi>(WinID.ContentsNavi);
                    if (winContents != null) 
                    {
                        winContents.RefreshBadge();
                    }
                }
            }
        }

        public void Update()
        {
            // Meant to be polled, showing at most one alarm per call. All gates are checked before
            // Dequeue, so an alert that is held back stays queued for a later call.
            if (_isAlertLock) return;

            if (Logic.ActiveSkill.IsSkillAler()) return;

            if (_alertList.Count == 0) return;

            var cm = SingletonMB<World>.Instance.CutsceneManager;
            if (cm != null)
            {
                if(cm.IsPlayingCutScene()) return;
            }

            var alert = _alertList.Dequeue();

            var info = contentsInfos[alert];

            // A blocked account warehouse alert has already been dequeued here, so it is dropped
            // rather than retried.
            if (alert == ContentsType.AccountWarehouse && ContentsFilter.IsBlock_Contents(CONTENTS_BLOCK_TYPE.ACCOUNT_WAREHOUSE)) return;

            // The row's icon and three text IDs are resolved through StringTable and handed to the
            // alarm popup.
            PO.Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddContentsOpenAlarm(
                info.dataContentsControll.Icon,
                StringTable.GetString((PParam3.PParamData_One._ID_TextTable)info.dataContentsControll.MenuName), 
                StringTable.GetString((PParam3.PParamData_One._ID_TextTable)info.dataContentsControll.ContentsName), 
                StringTable.GetString((PParam3.PParamData_One._ID_TextTable)info.dataContentsControll.OpenMessage));
        }

        public bool IsDisplay_BetaTag(PParam3.PParamData_One._ID_ContentsControll contentsControll_ID)
        {
            // Reads the table row directly by ID rather than through contentsInfos; a
            // Beta_Tag_Display of 1 means the tag is shown.
            return PParam.Instance.GetData_ContentsControll((int)contentsControll_ID).Beta_Tag_Display == 1;
        }
    }
}
