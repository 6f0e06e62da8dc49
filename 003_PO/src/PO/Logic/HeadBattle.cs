/*
 * Client-side handling for the boss battle mode. Static methods react to server packets (board,
 * mode state, boss damage, kill sync, object HP and result) by pushing the data into the current
 * GameMode.HeadBattle, then refreshing the state window's rank and score widgets. prepare must run
 * before any request method, because it fills the static sender those methods call. Board and kill
 * packets wrap each server point record in a PointInfo, hand it to the mode, and sort once before
 * the UI refresh. An End state requests the result. The result reply closes the state window,
 * plays a faction-specific talk after a timer, and opens the result UI when that talk closes.
 */
using System.Collections.Generic;
using Shared;
using UnityEngine;
using PO.Network;
using System;
using PO.UI;
using ZENMERO;

namespace PO.Logic
{
    public static class HeadBattle
    {
        /// <summary>
        /// Wraps one server point record and derives point values from its counts. Boss damage is
        /// kept in its own field, set through TotalBossDamage, and is not read from the wrapped
        /// record.
        /// </summary>
        public class PointInfo
        {
            /// <summary>
            /// Only UnitIdx checks this for null, returning 0, as it does after Clear; the count
            /// and point getters read it directly.
            /// </summary>
            private Shared.GreatBattle_Board_Point CountInfo;
            private long _bossTotalDamage = 0;
            
            public PointInfo( Shared.GreatBattle_Board_Point boardPoint)	// 서버에서 정보 
            {
                CountInfo = boardPoint;
            }

            public int UnitIdx { get { return CountInfo == null ? 0 : CountInfo.UnitIDX; } }
			public int CountPlayerKill { get { return CountInfo.PlayerKill; } }
            public int CountPlayerAssist { get { return CountInfo.PlayerAssist; } }
            public int CountGuardKill { get { return CountInfo.NpcKill; } }
            public int CountGuardAssist { get { return CountInfo.NpcAssist; } }
            /// <summary>
            /// Each point getter multiplies a count by its shared constant; for example, 3 player
            /// kills with a constant of 10 would give 30.
            /// </summary>
            public int PointPlayerKill { get { return CountInfo.PlayerKill * SharedConstants.RVR_GREATBATTLE_TALION_KILL_POINT; } }
            public int PointPlayerAssist { get { return CountInfo.PlayerAssist * SharedConstants.RVR_GREATBATTLE_TALION_ASSIST_POINT; } }
            public int PointGuardKill { get { return CountInfo.NpcKill * SharedConstants.RVR_GREATBATTLE_ELITE_KILL_POINT; } }
            public int PointGuardAssist { get { return CountInfo.NpcAssist * SharedConstants.RVR_GREATBATTLE_ELITE_ASSIST_POINT; } }

            /// <summary>
            /// One point per full 10000 damage, rounded down: 25,000 damage gives 2.5, floored to
            /// 2.
            /// </summary>
            public float PointBossDamage { get { return Mathf.Floor(_bossTotalDamage * (1.0f / 10000.0f)); } }
            public long TotalBossDamage { get { return _bossTotalDamage; } set { _bossTotalDamage = value; } }

            /// <summary>
            /// Adds the four count-based points and the boss-damage point truncated to int; for
            /// example, 30 + 10 + 0 + 0 + 2 gives 42.
            /// </summary>
            public int GetTotalPoint()
            {
                return PointPlayerKill + PointPlayerAssist + PointGuardKill + PointGuardAssist + (int)PointBossDamage;
            }

			/// <summary>
			/// Resets the wrapped record and the boss damage, after which UnitIdx reports 0.
			/// </summary>
			public void Clear()
			{
				CountInfo = null;
				_bossTotalDamage = 0;
			}
        }

        /// <summary>
        /// Null until prepare runs; Request_GreatBattle_Board and Request_GreatBattle_Result call
        /// it without a check.
        /// </summary>
        private static IGameSender _gameSender;

        public static void prepare()
        {
            _gameSender = Interface.sender<IGameSender>();
        }

        /// <summary>
        /// The window is opened before the refresh because _Refresh_StateUI returns early unless
        /// WinHeadBattleState is the top window. If the mode is not HeadBattle, the window stays
        /// open but the UI root is not moved and no refresh runs.
        /// </summary>
        public static void Open_Battle_State_Window()
        {
            WinHeadBattleState winHeadBattleState = SingletonMB<World>.Instance.getMainUI().GetWindow<WinHeadBattleState>(WinID.HeadBattleState);
            if (winHeadBattleState.IsActive() == false)
            {
                winHeadBattleState.Open();
            }

            var headBattleMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.HeadBattle>();
            if (headBattleMode == null)
            {
                Logger.error("Logic_HeadBattle::Open_Battle_State_Window, 현재 게임모드가 Head Battle이 아니다! ");
                return;
            }

            headBattleMode.ChangeMovingUIRoot_WinState();
            _Refresh_StateUI();
        }

        /// <summary>
        /// Mirrors Open_Battle_State_Window: it closes the window only if it is active, then moves
        /// the minimap root back to the HUD when the mode is HeadBattle.
        /// </summary>
        public static void CloseStateWindow()
        {
            WinHeadBattleState winHeadBattleState = SingletonMB<World>.Instance.getMainUI().GetWindow<WinHeadBattleState>(WinID.HeadBattleState);

            if(winHeadBattleState.IsActive())
            { 
                winHeadBattleState.Close(false);
            }
            var headBattleMode = SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>();
            if(headBattleMode == null)
            { 
                Logger.error("Logic_HeadBattle::CloseStateWindow, 현재 게임모드가 대전투가 아니다! ");
                return;
            }

            headBattleMode.ChangeMinimapRoot_HUD();
        }

        public static void Request_GreatBattle_Board()
        {
            _gameSender.Req_GreatBattle_Board();
        }

        /// <summary>
        /// Recved_Result is set by Received_GreatBattle_Result, so once a result has arrived, a
        /// later End state sends no second request.
        /// </summary>
        public static void Request_GreatBattle_Result()
        {
            var mode = SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>();
            if(mode == null)
            { 
                Logger.error("Request_GreatBattle_Result를 호출하려는데 mode가 왜 널이냐!!!");
                return;
            }
            if(mode.Recved_Result == false)
            { 
                _gameSender.Req_GreatBattle_Result();
            }
        }

        /// <summary>
        /// The callback runs only when the group result is SUCCESS, after the main menu is closed
        /// if it exists; other error results are dropped here.
        /// </summary>
        public static void Req_MatchingGroup_Create(Action sucessCallback)
        {
            MultiMatch.Req_MatchingGroup_Create(PParam3.PParamData_One.MapType.MT_GreatBattle, 760142, false, errorResult =>
            {
                if (errorResult == Shared.Error_GroupMatching.SUCCESS)
                {
                    if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                    {
                        SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();
                    }

                    // 콜백이 있으면 콜백 해주고 (예: 룸 리스트 갱신하러 가기)
                    if (sucessCallback != null)
                    {
                        sucessCallback();
                    }
                }
            });
        }

        /// <summary>
        /// Needs WorldMainUI to proceed; without it, nothing is marked, closed or shown. modeGuid
        /// is used only by logToIMS.
        /// </summary>
        public static void Received_GreatBattle_Result(string modeGuid, byte gameClearType, int playTimeSec, List<Shared.IntLongPair> bossHPs, Shared.GreatBattle_Board_Point myPoint, List<Shared.GreatBattle_Board_Rank> ranks, int RewardExp, int RewardBeyondExp, List<Shared.CostSet> Rewards, int mvpRewardCoin, Shared.CostSet mvpReward, bool isRecruitInvited)
        {
            if (Singleton<Manager>.Instance.GetUIBase<WorldMainUI>() == null)
            {
                Logger.error("Logic_HeadBattle::Received_GreatBattle_Result, WorldMainUI가 널!!!");
                return;
            }

            // When the mode is not HeadBattle, the flag is not set, but the result is still shown.
            var mode = SingletonMB<World>.Instance.getGameMode() as PO.GameMode.HeadBattle;
            if(mode != null)
            { 
                mode.Recved_Result = true;
            }

            // Packing the packet fields into one object lets the timer delegate, and later the
            // talk-close callback, carry them to OpenFinalResultWindow.
            PO.GameMode.HeadBattle.ResultInfo resultInfo = new PO.GameMode.HeadBattle.ResultInfo();
            resultInfo.gameClearType = gameClearType;
            resultInfo.playTimeSec = playTimeSec;
            resultInfo.bossHPs = bossHPs;
            resultInfo.myPoint = myPoint;
            resultInfo.ranks = ranks;
            resultInfo.RewardExp = RewardExp;
            resultInfo.RewardBeyondExp = RewardBeyondExp;
            resultInfo.Rewards = Rewards;
            resultInfo.mvpRewardCoin = mvpRewardCoin;
            resultInfo.mvpReward = mvpReward;
            resultInfo.isRecruitInvited = isRecruitInvited;

            // Closing here also returns the minimap root to the HUD before the talk plays.
            CloseStateWindow();

            PParam3.PParamData_One._ID_Talk startTalkID = 0;
            // Faction FGT_PC_1 picks the Arkend talks and any other faction the Belzabub talks. A
            // gameClearType of 6 picks the Victory talk and any other value the Defeat talk; for
            // example, FGT_PC_1 with type 7 gives T_GreatBattle_Arkend_End_Defeat.
            if(Singleton<PO.Account>.Instance.CurrentFactionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1)
            {// 타락자
                if(gameClearType == 6)
					startTalkID = PParam3.PParamData_One._ID_Talk.T_GreatBattle_Arkend_End_Victory;
				else
					startTalkID = PParam3.PParamData_One._ID_Talk.T_GreatBattle_Arkend_End_Defeat;
            }
            else
            {// 감염된자
                if(gameClearType == 6)
					startTalkID = PParam3.PParamData_One._ID_Talk.T_GreatBattle_Belzabub_End_Victory;
                else
					startTalkID = PParam3.PParamData_One._ID_Talk.T_GreatBattle_Belzabub_End_Defeat;
            }
          
            // 4초 정도 대화로 시간 끌고
            CoroutineDelegate.Instance.startTimer(4, delegate ()
			{
				// Runs when the timer fires, with the talk ID and result captured when the packet
				// arrived.
				_Received_GreatBattle_Result(startTalkID, resultInfo);
			});
            

            logToIMS(modeGuid, gameClearType);
        }

		/// <summary>
		/// If Show yields no talk box, the result window is never opened for this result.
		/// </summary>
		private static void _Received_GreatBattle_Result(PParam3.PParamData_One._ID_Talk startTalkID, GameMode.HeadBattle.ResultInfo resultInfo)
		{
			TalkBox_Portrait talkBox = (TalkBox_Portrait) TalkBoxManager.Instance.Show(startTalkID);
			if(talkBox == null)
			{
				Logger.error("talkBox 가 null");
				return;
			}

			// 대화창 마지막에는 점수창과 보상창 띄워줌
			talkBox.FinalTalkCloseCallback =
				(lastTalkID) =>
				{
					// The closing talk ID is ignored; whichever talk closes last opens the result
					// window.
					HeadBattle.OpenFinalResultWindow(resultInfo);
				};
		}
					

        // ================================================================================================================
        //
        // 점령전 동기화
        //
        // ================================================================================================================
		public static void Sync_GreateBattle_BossDamage(int AttackUnitIDX, long TotalDamage)
		{
			// The damage update reaches the mode only when it is a HeadBattle. The refresh runs
			// either way and returns early unless the state window is on top.
			if (SingletonMB<World>.Instance.getGameMode() is GameMode.HeadBattle mode)
			{
				// 모드에게 보스 데미지 업데이트 지시
				mode.BossDamageUpdate(AttackUnitIDX, TotalDamage);
			}

			_Refresh_StateUI();
		}

        private static void logToIMS(string modeGuid, byte gameClearType)
        {
            switch (gameClearType)
            {
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
            }
        }

        /// <summary>
        /// Closes the view mode and hides the dungeon-end UI first, then builds the result prefab
        /// on the TOP layer, applies the resolution adjustment, and only then fills it with
        /// resultInfo.
        /// </summary>
        public static void OpenFinalResultWindow(GameMode.HeadBattle.ResultInfo resultInfo)
        {
            Singleton<Manager>.Instance.CloseViewMode();

			// 기존 Result, EndTime UI 닫음
            WorldMainUI rootUIWithout3D = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (rootUIWithout3D != null)
            {
                rootUIWithout3D.HideUIWhenDungeonEnd();
            }

            var result = rootUIWithout3D.CreateUI<HeadBattle_Result>("UIPrefab_HeadBattleResult", UI.Manager.Layer.TOP, 400);
            UI.UIResolutionSupport.SetResolutionModify(result.gameObject);
            result.SetData(resultInfo);
        }

        /// <summary>
        /// When the content is closed, it pushes a system message formatted from string 317323 with
        /// the map title and returns false; otherwise it returns true.
        /// </summary>
        public static bool Check_MatchingGroupCreate()
        {
            // 멀티매칭인 경우 하나로 퉁칠수 있도록 중복되는 코드를 MultiMatch 모듈에 넣엇다
            string mapTitle = MultiMatch.GetMatchingName(PParam3.PParamData_One.MapType.MT_GreatBattle);
            // 컨텐츠 버전 체크
            if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.HeadBattle) == false)
            {
                string closeStr = StringTable.GetString(317323, mapTitle);
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(closeStr);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Entering does not happen here: it only clears message boxes and stores a callback that
        /// runs when the server load completes with the hero data. Each call replaces any
        /// previously stored callback.
        /// </summary>
        public static void Received_EnterHeadBattle(byte mapType, long hero_idx, int unit_idx)
        {
            MessageBoxManager.Instance.Clear();

			GameReceiver.Send_ServerLoadCompleteCallback = delegate (HeroData hero_data)
            {
                // The mode type comes from the packet's map type, while the destination world map
                // is always WM_GreatBattle.
                var modeType = GameModeCommon.GetGameModeType((PParam3.PParamData_One.MapType)mapType);
                var enterWorldMapType = PParam3.PParamData_One._ID_Map.WM_GreatBattle;

                // 로딩창 보여주고 (서버에서 주는 Enter 패킷에는 Map 정보가 없기 때문에 여기서 DestinationMapID 정보를 미리 입력해줍니다)
                NormalLoadingData normalData = new NormalLoadingData();
                normalData.DestinationMapID = (int)enterWorldMapType;
                Loading.Instance.Show(Loading.Type.Normal, true, normalData);

                // The pre-enter flag is cleared before entering the map, and an empty completion
                // action is passed.
                MultiMatchContainer.OccupyPreEnterProcessing = false;
                Map.prepareEnterMultiMapWithoutRequest(enterWorldMapType, modeType, hero_idx, unit_idx, hero_data, () => { });
            };
        }       

        // ================================================================================================================
        //
        // 패킷 수신 공용
        //
        // ================================================================================================================
		public static void Received_GreatBattle_Board(GreatBattle_ModeState state, int remainTime, List<IntLongPair> bossHPs, List<long> bossMaxHPs, List<GreatBattle_Board_Rank> ranks)
		{
            // 1. 대전투 맵 / 모드가 아니면 빠꾸
            GameMode.HeadBattle mode = SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>();
            // Without a HeadBattle mode, nothing from the board is applied, including the trailing
            // state sync.
            if(mode == null)
            { 
                Logger.error("Logic_HeadBattle::Received_GreatBattle_Board, 현재 게임모드가 대전투가 아니다! ");
                return;
            }

			// 2. 현재 위치한 진영의 가드와 관련된 정보를 세팅
			for (int i = 0; i < bossHPs.Count; i++)
			{
				// bossHPs and bossMaxHPs are matched by index, so bossMaxHPs must hold at least as
				// many entries as bossHPs. Bosses not found on the client are skipped.
				int unitIdx = bossHPs[i].First;
				long hp = bossHPs[i].Second;

				UnitRef bossUnit = UnitManager.Instance.getUnit(unitIdx);
				if (Ref.check(bossUnit) == false)
				{
					continue;
				}

				_SetHeadHPInfo(mode, bossUnit, hp, bossMaxHPs[i]);
			}

			// 3. 랭킹 관련 정보 세팅
			for(int i = 0; i < ranks.Count; ++i)
            { 
                // Each rank entry is applied to the mode one by one, and the list is sorted once
                // after all updates, not per entry.
                PointInfo rankInfo = new PointInfo(ranks[i].Point);
                mode.PlayPointDataUpdate(rankInfo);
            }

            mode.PlayPointDataSortByTotalPoint();

            // The refresh runs before the state is applied; the state comes last, so an End state
            // here also triggers the result request.
            _Refresh_StateUI();

            // 4. 보드 받았어도 상태 값이 비어있는 경우가 있네......
            Received_Sync_ModeState((byte)state, remainTime);
		}

		public static void Received_Sync_GreatBattle_TargetKill( int deathUnitIDX, int killUnitIDX, List<GreatBattle_Board_Point> updatePointList)
		{
			// Updates points the same way as the board packet, then builds a kill-log entry from
			// the killer and the dead unit.
			var mode = SingletonMB<World>.Instance.getGameMode() as GameMode.HeadBattle;
			for (int i = 0; i < updatePointList.Count; i++)
			{
				PointInfo rankInfo = new PointInfo(updatePointList[i]);
				mode.PlayPointDataUpdate(rankInfo);
			}

			mode.PlayPointDataSortByTotalPoint();
            _Refresh_StateUI();

            // Every early return below skips only the kill-log entry, since the points and UI have
            // already been updated.
            WigKillLog killLog = SingletonMB<World>.Instance.getMainUI().GetWidget<WigKillLog>();
            if(killLog != null)
            {
                string keyUnit_PortraitIconName = string.Empty;
                string keyUnit_NameText = string.Empty;
                List<UnitRef> allUnitlist = UnitManager.Instance.getAllUnits();
                // Searches the full unit list linearly by UnitIdx, rather than calling
                // UnitManager.getUnit.
                UnitRef keyUnit = allUnitlist.Find(x => Ref.check(x) && x.@get().UnitIdx == killUnitIDX);
                if(Ref.check(keyUnit) == false)
                { 
                    return;
                }
                // The helper returns false for monsters that are neither boss nor elite, so kills
                // by or of such monsters add no entry.
                if(GetUnitPortraitIconAndName(keyUnit, ref keyUnit_PortraitIconName, ref keyUnit_NameText) == false)
                {
                    return;
                }
                string deathUnit_PortraitIconName = string.Empty;
                string deathUnit_NameText = string.Empty;
                UnitRef deathUnit = allUnitlist.Find(x => Ref.check(x) && x.@get().UnitIdx == deathUnitIDX);
                if(Ref.check(deathUnit) == false)
                { 
                    return;
                }
                if(GetUnitPortraitIconAndName(deathUnit, ref deathUnit_PortraitIconName, ref deathUnit_NameText ) == false)
                { 
                    return;
                }

                //죽인 유닛의 로그를 셋팅
                if (keyUnit.@get().getType() ==  UnitType.Monster && deathUnit.@get().getType() == UnitType.Monster)
                {
                    return;
                }

                //몬스터 중에 하피서펜트,그리핀은 censor에 의해 표시 x
                if (deathUnit.@get().getType() == UnitType.Monster && deathUnit.asMonster().@get().getMonsterData().Type == 3)
                {
                     return;
                }

                string icon_name = "icon_33";
                killLog.AddKillLog(icon_name, keyUnit_PortraitIconName, keyUnit_NameText, deathUnit_PortraitIconName, deathUnit_NameText);
			}
		}
        
         
        /// <summary>
        /// Fills the ref outputs for a hero, or for a boss or elite monster, and returns true.
        /// Other monster types return false silently; any other unit type is logged and returns
        /// false. On false, the outputs keep the caller's values.
        /// </summary>
        public static bool GetUnitPortraitIconAndName(UnitRef unit, ref string iconName, ref string unitName )
        {
            if ( unit.@get().getType() == UnitType.Hero )
            {
                HeroRef heroRef = unit.asHero();
                // A hero's icon depends on both its param ID and its second class.
                iconName = Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)heroRef.@get().PParamID, heroRef.@get().SecondClassID);
                unitName = Utility.GetUnitNameWithColor_ForKillLog(unit);
            }
            else if ( unit.@get().getType() == UnitType.Monster )
            {
                PParam3.PParamData_One.MonsterType monsterTYPE = (PParam3.PParamData_One.MonsterType)unit.asMonster().@get().getMonsterData().Type;
                if ( monsterTYPE == PParam3.PParamData_One.MonsterType.MONSTER_BOSS || monsterTYPE == PParam3.PParamData_One.MonsterType.MONSTER_ELITE)
                {
                    iconName = Utility.GetPortraitIcoNameByMonsterID((PParam3.PParamData_One._ID_Monster)(unit.@get().PParamID));
                    unitName = Utility.GetUnitNameWithColor_ForKillLog(unit);
                }
                else
                {  
                    return false;
                }
            }
            else
            {
                Logger.error("@킬로그 - 대전투 킬로그는 KillUnit타입은 Hero,Monster 인데 {0} 타입이 왔다.( UnitName : {1} )", unit.@get().getType(), unit.@get().Name);
                return false;
            }



            return true;
        }

        public static void Received_Sync_ModeState(byte nState, int nRemainSec)
        {
            // The byte is cast to the enum unchecked; values outside the five handled states fall
            // to the default branch and are only logged.
            GreatBattle_ModeState modeState = (GreatBattle_ModeState)nState;

            Logger.info("Received_Sync_ModeState State = {0}, nRemainSec = {1}", modeState.ToString(), nRemainSec);

            // Not null-checked here; Received_GreatBattle_Board calls this only after confirming
            // the mode.
            GameMode.HeadBattle mode = SingletonMB<World>.Instance.getGameMode() as GameMode.HeadBattle;

            // 1. 모드에게 상태 알리기
            switch (modeState)
            {
                case GreatBattle_ModeState.None:
                    mode.enterWaiting(nRemainSec);
                    break;
                case GreatBattle_ModeState.Ready:
                    mode.readyGame(nRemainSec);
                    break;
                case GreatBattle_ModeState.Start:
                    mode.startGame(nRemainSec);
                    break;
                case GreatBattle_ModeState.Stop:
                    mode.stopGame(nRemainSec);
                    break;
                case GreatBattle_ModeState.End:
                    mode.endGame(nRemainSec);
                    // 보상 받자
                    Request_GreatBattle_Result();
                    break;
                default:
                    Logger.error("잘못된 HeadBattle 게임모드 상태가 들어왔다  state : {0}", nState);
                    break;
            }
        }

        public static void Received_Sync_ObjectHP(int objectIDX, long hp, long maxHp)
        {
            UnitRef objectRef = UnitRef.Null;

            // Finds the unit by scanning all units for a matching UnitIdx. An unknown index is
            // logged and dropped before the mode is checked.
            List<UnitRef> units = UnitManager.Instance.getAllUnits();
            for (int i = 0; i < units.Count; ++i)
            {
                if( Ref.check(units[i]) && units[i].@get().UnitIdx == objectIDX )
                {
                    objectRef = units[i];
                    break;
                }
            }

            if(Ref.check(objectRef) == false)
            {
                Logger.error("Received_Sync_ObjectHP::HP 동기화할 유닛을 찾지 못함, idx:{0}", objectIDX);
                return;
            }

			var mode = SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>();
			if(mode == null)
            { 
                Logger.error("Logic_HeadBattle::Received_GreatBattle_Board, 현재 게임모드가 대전투가 아니다! ");
                return;
            }

			_SetHeadHPInfo(mode, objectRef, hp, maxHp);
        }

		private static void _SetHeadHPInfo(GameMode.HeadBattle mode, UnitRef bossUnit, long hp, long maxHp)
		{
			// The main hero's relation to the boss decides both the enemy flag and the side of the
			// HP bar.
			PParam3.PParamData_One.FactionRelationType relation = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), bossUnit);
			// 적대라는 표시는 다른 팩션이다 이거 빼고는 관계가 없으니 주의
			bool isEnemyBossHP = relation == PParam3.PParamData_One.FactionRelationType.None || relation == PParam3.PParamData_One.FactionRelationType.FRT_Friendly;
			bool isCheonsa = Singleton<PO.Account>.Instance.CurrentFactionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1;
			// 대천사 HP는 우측에, 타락자 HP는 좌측에 표시한다.
			bool isLeftPos = true;
			// The result reduces to isLeftPos == (isEnemyBossHP == isCheonsa). For example,
			// relation FRT_Friendly with faction FGT_PC_1 gives left, and the same relation with
			// another faction gives right. The initial true is always overwritten.
			if (isEnemyBossHP)
			{
				if (isCheonsa)
				{
					isLeftPos = true;
				}
				else
				{
					isLeftPos = false;
				}
			}
			else 
			{
				if (isCheonsa)
				{
					isLeftPos = false;
				}
				else
				{
					isLeftPos = true;
				}
			}
			// The relation is passed along with the side so the mode receives both.
			mode.Set_HeadHP_Info(isLeftPos, hp, maxHp, bossUnit.@get().Name, relation);
		}

		private static void _Refresh_StateUI()
        {
            // Updates that arrive while another window is on top are not shown until a later
            // refresh, such as the one Open_Battle_State_Window makes.
            if (SingletonMB<World>.Instance.getMainUI().GetWindowManager().GetTopWindow() as WinHeadBattleState == null)
            {
                return;
            }

            PO.GameMode.HeadBattle mode = SingletonMB<World>.Instance.getGameMode() as GameMode.HeadBattle;
            WorldMainUI rootUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

            // 랭킹 정보 UI
			WigHeadBattle_State_RankInfo wigHeadBattleState_RankInfo = rootUI.GetWidget<WigHeadBattle_State_RankInfo>();
			if (wigHeadBattleState_RankInfo != null)
            {
                // The team lists are passed as returned for faction FGT_PC_1 and swapped for any
                // other faction.
                List<PointInfo> leftDatas = mode.GetPointDataTeamList(true);
                List<PointInfo> rightDatas = mode.GetPointDataTeamList(false);

                // 타락자일때는 왼쪽이 타락진영 / 대천사일때는 왼쪽이 대천진영으로 정의함
                PParam3.PParamData_One.FactionGroupType myGroupType = Singleton<PO.Account>.Instance.CurrentFactionType;
                if (myGroupType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1)
                {// 타락자
                    wigHeadBattleState_RankInfo.BuildRankListInfo(leftDatas, rightDatas);
                }
                else
                {
                    wigHeadBattleState_RankInfo.BuildRankListInfo(rightDatas, leftDatas);
                }
            }

            // 현재 내 '점수 정보' UI 갱신 처리 (킬 수 + 점수 )
            WigHeadBattle_State_Info wigHeadBattleState_Info = rootUI.GetWidget<WigHeadBattle_State_Info>();
            if(wigHeadBattleState_Info != null)
            { 
                // The player's own row is looked up by the account's current unit index; if it is
                // missing, the error is logged and every value shows as 0.
                PointInfo myInfo = mode.GetPointInfoData(Singleton<PO.Account>.Instance.CurrentUnitIdx);
                if(myInfo != null)
                { 
                    wigHeadBattleState_Info.SetPointInfo(myInfo.PointPlayerKill, myInfo.PointPlayerAssist,
                                                         myInfo.PointGuardKill, myInfo.PointGuardAssist, myInfo.GetTotalPoint());
                    // Boss-damage points are shown separately, although GetTotalPoint already
                    // includes them in the total above.
                    float addPoint = myInfo.PointBossDamage;
                    wigHeadBattleState_Info.SetBossDamagePoint(addPoint);
                }
                else
                {
                    Logger.error("_Refresh_StateUI::내 포인트 정보를 얻지 못해서 0 세팅!!!");
                    wigHeadBattleState_Info.SetPointInfo(0, 0, 0, 0, 0);
                    wigHeadBattleState_Info.SetBossDamagePoint(0);
                }
            }
        }
    }
}
