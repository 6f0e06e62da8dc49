/*
 * Client-side coordinator for a multiplayer raid dungeon. It sends gimmick-handling and teleport
 * requests through a game sender that prepare obtains. It applies server notifications (gimmick
 * states, mode start, current zone state, party results) to the active GameMode.MultiRaid, the
 * account's DungeonManager timer and the UI. Static state ties the calls together:
 * SetCurrentDungeoID fills CurrentPairIDInfo, and ExitMultiDungeon, the limit-time lookup and
 * result handling later read its DungeonID. IsProcessingReward is raised when the zone reports
 * expiry and lowered once the party result is processed. prepare must run before either request
 * method, because the sender field is only assigned there.
 */
using PO.Skill;
using PO.UI;
using static PParam3.PParamData_One;
using System.Collections.Generic;

using PO.Network;
using PO.GameMode;

namespace PO.Logic
{
	public static class MultiRaid
	{
		//------------------------------------------------------------------------------------------------------
		static IGameSender _game_Sender;
		/// <summary>
		/// Wraps _leaderIdxAtCreated. CheckBelongAnotherDungeon compares party members against this
		/// value, so it must be set for that check to find the leader.
		/// </summary>
		public static long LeaderIdxAtCreated
		{
			get { return _leaderIdxAtCreated; }
			set { _leaderIdxAtCreated = value; }
		}
		/// <summary>
		/// Stays null until prepare or SetCurrentDungeoID creates it. ExitMultiDungeon and the
		/// party result handler read DungeonID from it directly.
		/// </summary>
		public static PairIDInfo CurrentPairIDInfo;
		/// <summary>
		/// Created lazily and filled by the party result handler only on a cleared run. It holds
		/// the hero type, name and second class of the lucky member from the latest clear.
		/// </summary>
		public static LastLuckyMember LastBonusMemberInfo;
		public static float delayForMultiRaid = 0;
		/// <summary>
		/// Set true when ReceivedModeCurrentState reports zone state 2. Reset to false at the end
		/// of Receive_SendPartyRaid_Result.
		/// </summary>
		public static bool IsProcessingReward = false;
		static long _leaderIdxAtCreated = 0;
		/// <summary>
		/// The delay is reset on every call. The pair info is replaced and cleared only when the
		/// world is not auto-reconnecting into a zone, so a reconnect keeps the map and dungeon IDs
		/// from before.
		/// </summary>
		public static void prepare()
		{
			MultiRaid._game_Sender = Network.Interface.sender<IGameSender>();

			MultiRaid.delayForMultiRaid = 0f;

			if( SingletonMB<World>.Instance.AutoReconnEnterZone == false )
			{
				CurrentPairIDInfo = new PairIDInfo();
				_ClearData();
			}
		}
		//------------------------------------------------------------------------------------------------------
		public static void ReceivedMultiGimmckState( List<Shared.GimmickState> gimmickList )
		{
			// Each entry is looked up by its index and type. Entries whose gimmick is not
			// registered in the GimmickManager are skipped without error.
			for (int i = 0; i < gimmickList.Count; ++i)
			{
				var gimmickObj = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>( gimmickList[i].gimmickIDX, gimmickList[i].gimmickType );
				if( gimmickObj != null )
					gimmickObj.SetGimmickState( gimmickList[i].bState );
			}
		}
		/// <summary>
		/// Sends the gimmick IDs, the action and the main hero's x and z position. The network
		/// indicator is shown before sending and hidden first thing in the response. Local gimmick
		/// state changes only on SUCCESS, and the caller's callback gets the raw result after any
		/// local handling, on success and on failure alike.
		/// </summary>
		public static void Req_Obj_Handling_Action(int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_Action actionType, System.Action<Shared.ErrorResult> callback)
		{
			// In this tutorial mode the method returns before sending anything, so the callback is
			// never invoked.
			if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
			{
				Logger.error("임시에러로그 튜토리얼모드에서도 이함수 호출되면 안된다. ~~~~");
				return;
			}

			var currentHero = SingletonMB<World>.Instance.getMainHero().get();
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
			_game_Sender.Req_Obj_Handling_Action(gimmickIdx, gimmickPParamId, actionType, currentHero.getPosition().x, currentHero.getPosition().z, (errorResult) =>
			{
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				if (errorResult == Shared.ErrorResult.SUCCESS)
				{
					// For example, START or CANCEL gives true and COMPLATE gives false. The local
					// gimmick is marked in use for any action except completion.
					bool isGimmickState = actionType == Shared.Obj_Handing_Action.COMPLATE ? false : true;
		
					var gimmickObj = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>( gimmickIdx, gimmickPParamId );
					if (gimmickObj != null)
						gimmickObj.SetGimmickState(isGimmickState);
				}
				else
				{
					// Only these two failure codes produce a system message. Every other failure
					// is seen only through the callback.
					if (errorResult == Shared.ErrorResult.FAILED_HANDING_OTHERCHAR_USEING)
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 106794  );// 다른 영웅이 사용 중입니다.
					else if(errorResult == Shared.ErrorResult.FAILED_MODE_NOT_STARTING)
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114908); // 리치 왕의 유물을 구하기 위해 던전에 입장해주세요!
				}

				if(callback != null)
				{
					callback(errorResult);
				}
			} );
		}
		/// <summary>
		/// Handles a broadcast about any unit's gimmick action. bMyGimmick is true only when the
		/// acting unit is the account's current unit, and only then are HeroController research
		/// calls made. The gimmick gets HandleEvent before the game mode check, so it reacts even
		/// if the world is not in MultiRaid mode.
		/// </summary>
		public static void Received_Obj_Handling_Action(int unitIdx, int gimmickIdx, int gimmickPParamId, Shared.Obj_Handing_Action actionType)
		{
			bool bMyGimmick = unitIdx == Singleton<PO.Account>.Instance.CurrentUnitIdx;
			var gimmickObj = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>( gimmickIdx, gimmickPParamId );
			bool isBasePoint = gimmickObj != null && gimmickObj.GetGimmickType() == GimmickType.BasePoint;

			if (gimmickObj != null)
				gimmickObj.HandleEvent(unitIdx, actionType);

			var gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if( gameMode == null )
			{
				Logger.error("기믹 핸들링 업데이트가 왔는데 게임모드가 GameMode.MultiRaid 아닌 {0}이다", SingletonMB<World>.Instance.getCurrentGameModeType() ); 
				return;
			}

			//몬스터 진영이 아니면 스킵.
			if (actionType == Shared.Obj_Handing_Action.START)
			{
				// The START branch returns early if the acting unit or the connected main hero no
				// longer resolves, or if their relation is friendly or none.
				UnitRef otherUnitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
				if (!Ref.check(otherUnitRef))
					return;

				HeroRef connectedHero = SingletonMB<World>.Instance.getMainHero();
				if( false == Ref.check(connectedHero) )
					return;

				PParam3.PParamData_One.FactionRelationType factionRelationType = Target.checkRelation(connectedHero.asUnit(), otherUnitRef);
				if (factionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
				{
					if (gimmickObj != null) { var gimmickType = gimmickObj.GetGimmickType(); }
				}
				else if (factionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_Friendly
					  || factionRelationType == PParam3.PParamData_One.FactionRelationType.FRT_None)
					return;
			}
			else if (actionType == Shared.Obj_Handing_Action.CANCEL)
			{
				// CANCEL touches the hero controller only for the local unit. Other clients leave
				// the gimmick state to HandleEvent above.
				if (bMyGimmick)
					Singleton<HeroController>.Instance.CancelResearch();
			}
			else if (actionType == Shared.Obj_Handing_Action.COMPLATE)
			{
				if (bMyGimmick)
					Singleton<HeroController>.Instance.CompleteResearch();

				// COMPLATE looks the gimmick up again and marks it not in use on every client,
				// whichever unit completed it.
				gimmickObj = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>( gimmickIdx, gimmickPParamId );
				if (gimmickObj != null)
					gimmickObj.SetGimmickState(false);
			}

		}
		//------------------------------------------------------------------------------------------------------
		public static void ExitMultiDungeon()
		{
			// Leaving is refused with a system message while the hero is in battle stance. After
			// that, the exit is driven by a skill whose finish callback changes the map.
			var currentHero = SingletonMB<World>.Instance.getMainHero().asUnit();
			if( currentHero.get().getBattleStance() == BattleStance.Battle )
			{
				int strID = 183977;  //던전 입장 중 전투 상태에서는 입장이 불가능 합니다.
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( strID );
				return;
			}


			// The skill property is built from skill table data. Its total animation length is
			// calculated before validation so that the checks and execution see the full length.
			var backDungeonSkill = new PO.Skill.Property(PParam.Instance.GetData_Skill(96128));
			backDungeonSkill.CalcTotalSkillAniLength(currentHero);

			var checkValidateResult = Executor.checkValidate(currentHero, backDungeonSkill);
			if (checkValidateResult != Executor.CheckResult.Success)
			{
				// On validation failure the portal finish callback is cleared, so a callback left
				// over from earlier cannot trigger a map change.
				SKILL_InvasionPortal.FinishedCallback = null;
				return;
			}

			// The destination is the dungeon's link map when its table row exists, otherwise the
			// account's last zone. For example, a DungeonID with no matching row falls back to
			// LastZonePParamID.
			var data_DungeonInfo = PParam.Instance.GetData_DungeonInfo((int)CurrentPairIDInfo.DungeonID);
			int movePPramID = Singleton<PO.Account>.Instance.LastZonePParamID;
			if (data_DungeonInfo != null)
			{
				movePPramID = data_DungeonInfo.Dungeon_LinkMapID;
			}

			// The callback is installed before execution, so the map change happens when the
			// portal skill finishes, not immediately.
			SKILL_InvasionPortal.FinishedCallback = () =>
			{
				Map.prepareChangeField((_ID_Map)movePPramID, string.Empty);
			};

			// The skill targets the hero itself. It is executed locally and then announced to
			// other clients with the hero's current position and direction.
			CastingInfo castingInfo = CastingInfo.createForceTarget(currentHero, currentHero);
			PO.Skill.Executor.execute(currentHero, castingInfo, backDungeonSkill, true, true, PO.Skill.Object.EffectProcessType.Self);
			WorldSync.sendHeroSkillStart(castingInfo.ClosestEnemy, backDungeonSkill.ID, 0, currentHero.get().getPosition(), currentHero.get().getDirection());
		}
		//------------------------------------------------------------------------------------------------------
		public static void ReceivedModeStart(byte zone_type, int zone_idx, int play_time)
        {
			// Sets the mode to Playing with zero elapsed time and starts the dungeon timer with
			// the full play_time. The start message and camera shake run even when the mode check
			// fails.
			GameMode.MultiRaid gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (gameMode != null)
			{
				gameMode.SetModeState(zone_type, zone_idx, play_time, (byte)Shared.ZoneState.Playing, 0);
				var dungeonManager = Singleton<PO.Account>.Instance.DungeonManager;
				if (dungeonManager != null)
				{
					dungeonManager.InitDungeonLimitTime(play_time);
					dungeonManager.StartDungeonTimer();
					dungeonManager.TimeGo();
				}
			}
			else
				Logger.error(" ReceivedModeStart 받았는데 월드 모드타입이 멀티레이드가 아니다 현재 : {0}", SingletonMB<World>.Instance.getCurrentGameModeType() );

			// message를 ui에 알려줘요.
			SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(813293), "", true);// wvr_endlessbegin_noti

			// 시작 알림 카메라 연출 with.석조각상 각성
			SingletonMB<CameraAnchor>.Instance.shake("CameraShake_StatueAwakening");
		}
		//------------------------------------------------------------------------------------------------------
		public static void ReceivedModeCurrentState(byte mapType, int zoneIDX, byte zone_state, int total_time, int elapsed_time)
        {
			// Synchronises the mode and timer to a zone state sent by the server. State 1 resumes
			// the timer with the remaining time, state 2 stops it for the reward phase, and any
			// other value zeroes the time.
			GameMode.MultiRaid gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (gameMode != null)
			{
				gameMode.SetModeState(mapType, zoneIDX, total_time, zone_state, elapsed_time);
				DungeonManager dungeonManager = Singleton<PO.Account>.Instance.DungeonManager;

				var rightTopDungeonUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();

				if (zone_state == 1) //Zone.ZoneState.Playing
				{
					// The remaining time is total minus elapsed. For example, total_time 600 and
					// elapsed_time 150 start the timer at 450.
					dungeonManager.InitDungeonLimitTime(total_time - elapsed_time);
					dungeonManager.StartDungeonTimer();
					dungeonManager.TimeGo();
				}
				else if (zone_state == 2)  // 2 : Zone.ZoneState.Expired
				{
					// On expiry the timer is stopped. The limit is then reset to the dungeon's
					// TimeOverTime, or 0 when the dungeon is unknown, and the resulting remaining
					// time is copied into the mode for the reward UI.
					dungeonManager.EndDungeonTimer();
					dungeonManager.TimeStop();

					//던전 정규 시간 세팅
					dungeonManager.InitDungeonLimitTime(_GetCurrentDungeonLimitTime());

					//endGame에서 currentMultiRaid time값 얻어오도록 갱신 (리워드UI에서 시간표시해야함.)
					gameMode.SetRemainTime(dungeonManager.RemainTime);

					// The result button is enabled only while no party result has been received
					// yet.
					if(rightTopDungeonUI != null)
						rightTopDungeonUI.SetMultiRaidResultButton( gameMode.IsReceiveResult == false );
					
					IsProcessingReward = true;

				}
				else
				{
					dungeonManager.InitDungeonLimitTime(0);

					gameMode.SetRemainTime(0f);

					if (rightTopDungeonUI != null)
						rightTopDungeonUI.ResetTimeZero();
				}
			}
			else
				Logger.error("ReceivedModeCurrentState 받았는데 월드 모드타입이 멀티레이드가 아니다 현재 : {0}", SingletonMB<World>.Instance.getCurrentGameModeType() );
		}
		//------------------------------------------------------------------------------------------------------
		public static void ReqTeleportMultiDungeon(int mapPPram, System.Action<bool> callback)
		{
			// The callback is invoked only on SUCCESS, and always with true. Failures push a
			// message for FAILED_BELONG_ZONE and only log the error codes otherwise, so a caller
			// must not wait on the callback after a failure.
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_Sender.ReqMapTeleport(mapPPram, (Shared.Error_MoveZone mainError, Shared.SubError_MoveZone subError, int Idx) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();

				// 성공시 Recv_MapTeleport 여기에 들어온다.
				if (mainError == Shared.Error_MoveZone.SUCCESS)
				{
					if (null != callback)
						callback(Shared.Error_MoveZone.SUCCESS == mainError);
				}
				else
				{
					if (mainError == Shared.Error_MoveZone.FAILED_BELONG_ZONE)
					{
						int nsStrID = 813133;  // 귀속되지_않은_아이템효과입니다.
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( nsStrID );
					}
					else
						Logger.error("던전 즉시입장 시도했는데 실패함 : mainError : {0}/sunError:{1}/대상 idx: {2}", mainError, subError, Idx);
				}
			});
		}
		//------------------------------------------------------------------------------------------------------
		public static void Receive_SendPartyRaid_Result(string Guid, byte clear_rank_type, int play_time, List<Shared.PartyRaidResult> result_datas)
		{
			// The result is ignored unless the world UI is ready and the current mode is
			// MultiRaid.
			if( false == Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() )
				return;

			if( SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.MultiRaid )
				return;

			Singleton<PO.UI.Manager>.Instance.CloseViewMode(); //인게임 UI를 가리고 멀티레이드 결과를 위함. 

			HeroRef main_hero				= SingletonMB<World>.Instance.getMainHero();
			WorldMainUI mainUI				= Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>();
			GameMode.MultiRaid gameMode		= SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			
			DungeonResult.Data raidResultData = new DungeonResult.Data();
			// Any positive clear_rank_type counts as a clear and 0 as a fail. The same byte is
			// cast to ClearRankType for the rank.
			raidResultData.DisplayType = ( clear_rank_type > 0 ) ? DungeonResult.DisplayType.Clear : DungeonResult.DisplayType.Fail;
			if( raidResultData.DisplayType == DungeonResult.DisplayType.Fail )
				gameMode.SetEndExp();//실패할 경우 HeroUpdate 에서 받아온 결과 exp로 보상 줄 수가 없다. 서버는 다끝난 이후라서....결국 한번 들어온 exp로 계산.
			raidResultData.Rank = (PParam3.PParamData_One.ClearRankType)clear_rank_type;
			raidResultData.GainRewardList	= new List<Shared.CostSet>();
			// The server sends play time in seconds and the result data uses milliseconds. For
			// example, 95 becomes 95000.
			raidResultData.PlayTime			= play_time * 1000;

			gameMode.IsReceiveResult = true;

			if (gameMode != null)
			{
				raidResultData.CurrentLv = gameMode.WhenEndGameLevel;  //도중에 보너스 몬스터 죽으면서 hero 레벨이 더 올라가버렸다.필요함. 표시는 초기 값으로해야함.
				raidResultData.StartExp = gameMode.WhenEndGameStartExp;
				raidResultData.BoundExp = gameMode.WhenEndGameBoundExp;
				raidResultData.DungeonID = (int)CurrentPairIDInfo.DungeonID;
				raidResultData.CurrentAwakenLv		= Singleton<PO.Account>.Instance.AwakenData.AwakenLevel;
				raidResultData.IsPreMaxLevel		= gameMode.WhenEndGameLevel >= Account.GetHeroMaxLevel();
			}

			var dungeonData = PParam.Instance.GetData_DungeonInfo(raidResultData.DungeonID);
			// The remaining ticket count shown is the currency type derived from the dungeon's
			// EnterCost as a mode ticket.
			var remainCurrencyType = CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
			raidResultData.CurrentRemainCurrency = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency( remainCurrencyType );

			List<DungeonResult_MultiRaid.RankInfo> rankInfoList = new List<DungeonResult_MultiRaid.RankInfo>();
			// With more than one row, a row is kept only if the hero is in the party container, is
			// a party member in the game mode, or is the local hero. A single row is always kept,
			// and a mismatch with the local hero is only logged.
			for (int i = 0; i < result_datas.Count; i++)
			{
				bool bMyInfo = Singleton<PO.Account>.Instance.ConnectedHeroIdx == result_datas[i].HIDX;
				if (result_datas.Count > 1)
				{
					PartyData partyData_ = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberData(result_datas[i].HIDX);
					bool isPartyMember = gameMode != null ? gameMode.IsPartyMember(result_datas[i].HIDX) : false;

					if (partyData_ == null && false == isPartyMember && (bMyInfo == false))
						continue ;
				}
				else
				{
					if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX != result_datas[i].HIDX)
						Logger.error("나 혼자 했는데 결과정보에 내 hIdx가 아니다? Idx:{0}, Name:{1}", result_datas[i].HIDX, result_datas[i].HeroName);
				}

				DungeonResult_MultiRaid.RankInfo newResultRankInfo	= new DungeonResult_MultiRaid.RankInfo();
				newResultRankInfo.Rank			= result_datas[i].Ranking;
				newResultRankInfo.HeroName		= result_datas[i].HeroName;
				newResultRankInfo.IsMyInfo		= bMyInfo;
				newResultRankInfo.Level			= result_datas[i].ExpLevelData.HeroLevel;
				newResultRankInfo.LuckyIdx		= result_datas[i].luckyHIDX;
				rankInfoList.Add(newResultRankInfo);

				// Rewards are extracted only from the local hero's row. A time-over clear type
				// forces the Fail display even when the rank was positive.
				if (newResultRankInfo.IsMyInfo)
				{
					if (result_datas[i].ClearType == (int)PParam3.PParamData_One.GameClearType.GCT_TimeOver) //타임오버 일때 처리 고려.
					{
						raidResultData.IsTimeOver = true;
						raidResultData.DisplayType = DungeonResult.DisplayType.Fail;
					}

					List<Shared.CostData> costDatas = result_datas[i].CostDatas;
					for (int j = 0; j < costDatas.Count; j++)
					{
						var x = costDatas[j].CostSet;
						// Dungeon item points are excluded from the cost rewards. For gold, the
						// displayed amount comes from the game mode's finish total, not from the
						// cost entry.
						if (x.Type == (int)CostType.CT_DungeonItemPoint)
							continue;

						Shared.CostSet costSet = x;
						CurrencyType type = CurrencyContainer.ConvertToCurrencyType((CostType)costSet.Type, costSet.Param);
						if (type == CurrencyType.Item)
							;
						else if (type == CurrencyType.Gold)
						{
							raidResultData.GainGold = gameMode.GetGainGoldAtDungeonFinish();
						}
					}

					if (raidResultData.GainItemList == null)
						raidResultData.GainItemList = new List<Shared.ItemData>();

					var gainItemDatas = result_datas[i].ItemDatas;
					for (int j = 0; j < gainItemDatas.Count; j++)
					{
						var itemData = gainItemDatas[j];
						// Items the account already owns are shown as a copy whose stack is the
						// gain. For example, 5 owned and 8 in the result shows 3. The lookup runs
						// before the update block below, so the difference is taken against stacks
						// from before the reward.
						var beforeItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx( itemData.ItemIdx );
						if (beforeItem == null)
						{
							raidResultData.GainItemList.Add(itemData);
						}
						else
						{
							Shared.ItemData newItemData = new Shared.ItemData();
							newItemData.ItemIdx = itemData.ItemIdx;
							newItemData.PParamID = itemData.PParamID;
							newItemData.IsEquipped = itemData.IsEquipped;
							newItemData.EnchantLevel = itemData.EnchantLevel;
							newItemData.IsLock = itemData.IsLock;
							newItemData.itemOptionDataList = itemData.itemOptionDataList;
							newItemData.ItemState = itemData.ItemState;
							newItemData.ItemStack = itemData.ItemStack - beforeItem.ItemStack;
							newItemData.UniqueOptionDataList = itemData.UniqueOptionDataList;
							newItemData.OptionSkillDataList = itemData.OptionSkillDataList;
							newItemData.SubGrade = itemData.SubGrade;
							newItemData.AcquireType = itemData.AcquireType;
							newItemData.ExtraLevel = itemData.ExtraLevel;
							newItemData.ExtraEnchantPoint = itemData.ExtraEnchantPoint;
							raidResultData.GainItemList.Add( newItemData );
						}
					}

					//Items들을 StageContainer로 불러와서 Account에서 돌려돌려
					{
						// Applies the game mode's collected items, then the result's item and
						// currency data, with the dungeon's action ID attached to the currency
						// update.
						Singleton<PO.Account>.Instance.ItemContainer.UpdateItems( gameMode.GetItems_Total() );
						Items.updateItems(result_datas[i].ItemDatas, true);
						Items.updateCurrency(result_datas[i].CostDatas, (_ID_IMS_Action_ID)dungeonData.Action_id);
					}

					// Negative experience values from the server are clamped to 0.
					raidResultData.GainExp = (0 <= result_datas[i].AddExp) ? result_datas[i].AddExp : 0;
					raidResultData.GainBeyondExp = (0 <= result_datas[i].AddBeyondExp) ? result_datas[i].AddBeyondExp : 0;
				}	//여기서 로비어에 보관된 보상 계산 해주지 않으면 레벨업 표시 되지 않는다.
			}

			// Only on a clear with a live game mode. The bonus member is taken from the first rank
			// entry's LuckyIdx: it is looked up in the party container first, then matched against
			// the local hero, and logged if neither matches.
			if (clear_rank_type > 0 && gameMode != null) //랭크 따라 보상 세팅 (item exp는 밖에)
			{
				if (LastBonusMemberInfo == null)
					LastBonusMemberInfo = new LastLuckyMember();

				var luckyMemberData = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberData(rankInfoList[0].LuckyIdx);
				if (luckyMemberData != null)
				{
					LastBonusMemberInfo.PPramId = luckyMemberData.heroType;
					LastBonusMemberInfo.name = luckyMemberData.heroName;
					LastBonusMemberInfo.SecondClassId = luckyMemberData.partyInfo.OwnerHeroSecondClassID;
				}
				else if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == rankInfoList[0].LuckyIdx)
				{
					LastBonusMemberInfo.PPramId = (int)Singleton<PO.Account>.Instance.CurrentHeroID;
					LastBonusMemberInfo.name = Singleton<PO.Account>.Instance.CurrentHeroData.HeroName;
					LastBonusMemberInfo.SecondClassId = Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID;
				}
				else
				{
					Logger.error("@@추가보상 영웅 세팅하려는데 못찾았다.");
				}

				if (raidResultData.GainItemList == null)
					raidResultData.GainItemList = new List<Shared.ItemData>();

				// Items collected during the run are merged into the gain list by PParamID. A
				// matching entry's stack grows, for example 3 plus 2 becomes 5, while unmatched
				// items are appended.
				List<Shared.ItemData> diffCountItemList = gameMode.GetItems_Diff();
				for (int i = 0; i < diffCountItemList.Count; i++)
				{
					var beforeItem = raidResultData.GainItemList.Find(x => x.PParamID == diffCountItemList[i].PParamID);
					if (beforeItem == null)
						raidResultData.GainItemList.Add( diffCountItemList[i] );
					else
						beforeItem.ItemStack = beforeItem.ItemStack + diffCountItemList[i].ItemStack;
				}
			}

			// Builds the result screen from the values captured above. It refocuses the camera on
			// the hero, unloads the equipped ride when ride mode is Off, and creates the result UI
			// on the top layer. The UI gets three callbacks: one for the finish camera and
			// animation, one for level-up effects and one for awaken level-up effects.
			System.Action receiveResultCallBack = new System.Action(() => {

				//정상 상황이면 존재하지 않는다.
				if (mainUI != null)
					mainUI.HideUIWhenDungeonEnd();

				HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
				SingletonMB<CameraAnchor>.Instance.setFollowTarget(myHero, true);
				SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(myHero.get());

				if( main_hero.get().GetRideMode() == UnitState.RideMode.Off )
				{
					Shared.RideData equipRideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
					if (equipRideData != null)
					{

						Ride.ReqUnLoadRideImmediate(equipRideData.Idx);
                    }
                }

				var resultUI = mainUI.CreateUI<DungeonResult_MultiRaid>("UIPrefab_DungeonResult_MultiRaid", Manager.Layer.TOP, 400, "");
				if (resultUI != null)
				{
					resultUI.SetResultInfo(raidResultData, rankInfoList,
						() =>
						{
							// The finish camera is skipped while the Loading singleton is missing
							// or a load is in progress.
							if (!SingletonMB<Loading>.Instance || SingletonMB<Loading>.Instance.NowLoading())
							{
								return;
							}

							SingletonMB<CameraAnchor>.Instance.changeMode(
								Singleton<PO.Account>.Instance.CurrentHeroID,
								CameraMode.DungeonFinish,
								SingletonMB<World>.Instance.getMainHero(),
								SingletonMB<World>.Instance.getMainHero().asUnit(),
								0.0f,
								true);
							SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);

							// The combat result animation plays only for a hero that is not a
							// corpse.
							if (myHero != null && !myHero.get().isCorpse())
							{
								Heroes.PlayCombatResultAnimation(raidResultData.DisplayType);
							}
						},
						(int levelupAfterLevel) => { Heroes.heroLevelupEffect(false, levelupAfterLevel); },
						(int levelupAfterLevel) => { Heroes.heroAwakenLevelupEffect(false, levelupAfterLevel); }
						);
				}
			});
			// Runs once now. The same delegate is then handed to the top-right widget so the
			// result screen can be rebuilt later from the captured data.
			receiveResultCallBack();

			var rightTopWig = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();
			if ( rightTopWig != null )
				rightTopWig.InitMultiRaidResultCallBack(receiveResultCallBack);

			IsProcessingReward = false;//보상팡 필드에서 새로운 멀티레이드 던전 입장 막기위해 초기화.
		}
		//------------------------------------------------------------------------------------------------------
		//Q_Invasion_MultiDungeon 열기 직전에 호출
		public static bool CheckEnterableAndPushMsg(PParam3.PParamData_One.Data_DungeonInfo dungeonData)
		{
			//입장시도 : 입장가능횟수 , 입장권부족한지, 레벨연동.
			DungeonManager.EnterableDungeonInfo enterableDungeonInfo = Singleton<PO.Account>.Instance.DungeonManager.GetEnterableDungeonInfo((_ID_DungeonInfo)dungeonData.ID);
			// Checks, in order: remaining entry count, ticket currency against EnterCostAmount,
			// then hero level and battle power. The first failing check pushes its message and
			// returns false.
			var modeDataForUI = PParam.Instance.GetData_DungeonInfo(dungeonData.ID);
			if (0 == enterableDungeonInfo.enterRemainCount)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(182427); //시련 던전은 하루에 1회만 입장할 수 있습니다! 다음 날에 다시 도전해 주세요!
				return false;
			}

			var remainCurrencyType = CurrencyContainer.ConvertToCurrencyType(PParam3.PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
			if (Singleton<PO.Account>.Instance.getCurrency(remainCurrencyType) < dungeonData.EnterCostAmount)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813129); //던전 입장권이 부족합니다.
				return false;
			}

			// The three level and power checks split the shortfall into cases. For example, level
			// 30 below OpenHeroLevel 40 with enough battle power reaches the level-only message.
			if (Singleton<PO.Account>.Instance.CurrentHeroData.Level < dungeonData.OpenHeroLevel
				&& Singleton<PO.Account>.Instance.CurrentHeroData.BattlePower < dungeonData.OpenCombatPower)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813132); //현재 영웅에게 레벨과 전투력이 부족합니다!
				return false;
			}

			if (Singleton<PO.Account>.Instance.CurrentHeroData.Level < dungeonData.OpenHeroLevel
				&& Singleton<PO.Account>.Instance.CurrentHeroData.BattlePower >= dungeonData.OpenCombatPower)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813130); //현재 영웅에게 레벨이 부족합니다!
				return false;
			}

			if (Singleton<PO.Account>.Instance.CurrentHeroData.Level >= dungeonData.OpenHeroLevel
				&& Singleton<PO.Account>.Instance.CurrentHeroData.BattlePower < dungeonData.OpenCombatPower)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813131); //현재 영웅에게 전투력이 부족합니다!
				return false;
			}

			return true;
		}

		//------------------------------------------------------------------------------------------------------
		public static void ReceivedPartyRaidBelong(int pparamId)
		{
			// IsBinded is set and the message pushed only on the first call. Later calls leave
			// both unchanged, and nothing happens outside MultiRaid mode.
			GameMode.MultiRaid multiraid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if(null != multiraid)
			{
				if(false == multiraid.IsBinded)
				{
					multiraid.IsBinded = true;
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813123);
				}
			}
		}

		/// <summary>
		/// Marks the mode as bound without any message and stores the revive count. Outside
		/// MultiRaid mode the call has no effect.
		/// </summary>
		public static void SetUsedCashReveiveCount(int count)
		{
			GameMode.MultiRaid multiraid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (null != multiraid)
			{
				multiraid.IsBinded = true;
				multiraid.ReviveCount = count;
			}
		}

		/// <summary>
		/// Returns false whenever the world is not in MultiRaid mode.
		/// </summary>
		public static bool GetBinded()
        {
			GameMode.MultiRaid multiraid = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
			if (null != multiraid)
			{
				return multiraid.IsBinded;
			}

			return false;
		}

		/// <summary>
		/// Returns true only when the leader recorded at creation is in the party list, is on the
		/// current map resource, and has no hero registered in the UnitManager. It returns false
		/// with no members, when the local hero is that leader, or when the leader is not found on
		/// this map.
		/// </summary>
		public static bool CheckBelongAnotherDungeon()
		{
			List<PartyData> memberList = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberDataList();
			if( memberList.Count == 0 )
				return false;

			if( Singleton<PO.Account>.Instance.ConnectedHeroIdx == _leaderIdxAtCreated ) //새로만든사람이 나인 경우는
				return false;

			for (int i = 0; i < memberList.Count; i++)
			{
				if (memberList[i].heroIdx == _leaderIdxAtCreated && memberList[i].zonePParamID == SingletonMB<World>.Instance.CurrentMapResourceID)
				{
					//리더와 내가 모두 멀티가 아니어서 상관 없는 경우는 are you ready에서 제외되므로 여기서 게임이 존재하는 건지 체크하면 됨.
					return !Ref.check (Singleton<UnitManager>.Instance.getHero (memberList[i].heroIdx));
				}
			}

			return false;
		}

		public static void ExcuteMultiRaidMsg(int param, int unitIdx = 0)
		{
			// Scans every message row. Only the first row matching both the current map and the
			// target object runs, and later matches are ignored.
			var data = PParam.Instance.GetAllData_MultiRaidMsgInfo();
			if (data != null)
			{
				for (int i = 0; i < data.Count; ++i)
				{
					if (SingletonMB<World>.Instance.CurrentMapResourceID == data[i].MapID)
					{
						if (param == data[i].TargetObject)
						{
							_ExcuteMultiRaidMsg(data[i], unitIdx);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Row data drives the action. A system message pushes Desc as a string ID. A bubble
		/// resolves Desc through the StringTable and shows it over unitIdx only if that unit
		/// resolves. Any other type does nothing.
		/// </summary>
		private static void _ExcuteMultiRaidMsg(PParam3.PParamData_One.Data_MultiRaidMsgInfo data, int unitIdx)
		{
			PParam3.PParamData_One.MultiRaidMsgType msgType = (PParam3.PParamData_One.MultiRaidMsgType)data.MsgType;
			switch (msgType)
            {
				case PParam3.PParamData_One.MultiRaidMsgType.MRMT_SystemMassege:
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(data.Desc);
					}
					break;
				case PParam3.PParamData_One.MultiRaidMsgType.MRMT_Buble:
					{
						string message = StringTable.GetString(data.Desc);
						var unitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
						if (unitRef != null && Ref.check(unitRef))
							SingletonMB<TalkBoxManager>.Instance.ShowSimpleBubble(message, unitIdx);
					}
					break;
			}
		}

		/// <summary>
		/// Kicking is never allowed during MultiRaid mode. A member found in the list is kickable
		/// only when their zone has no map teleport cost row. A target not in the list returns
		/// true.
		/// </summary>
		public static bool KickablePartyMember( long targetIdx )
		{
			if( SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid )
				return false;

			List<PartyData> memberList = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberDataList();
			for (int i = 0; i < memberList.Count; i++)
			{
				if( targetIdx == memberList[i].heroIdx )
				{
					bool bBelong = ( PParam.Instance.GetData_MapTeleportCost( memberList[i].zonePParamID ) != null );
					return !bBelong;
				}
			}

			return true;
		}

		//------------------------------------------------------------------------------------------------------
		private static void _ClearData()
		{
			// Safe to call before the pair info exists.
			if (CurrentPairIDInfo != null)
				CurrentPairIDInfo.Clear();
		}
		/// <summary>
		/// Pairs the field map ID with its dungeon info ID. Clear sets both to 0.
		/// </summary>
		public class PairIDInfo
		{
			public PParam3.PParamData_One._ID_Map MapID { get; set; }
			public PParam3.PParamData_One._ID_DungeonInfo DungeonID { get; set; }
			public void Clear()
			{
				MapID = (PParam3.PParamData_One._ID_Map)0;
				DungeonID = (PParam3.PParamData_One._ID_DungeonInfo)0;
			}
		}

		/// <summary>
		/// Returns the current dungeon's TimeOverTime, or 0 when the pair info or its dungeon row
		/// is missing.
		/// </summary>
		public static int _GetCurrentDungeonLimitTime()
		{
			if (CurrentPairIDInfo != null)
			{
				var dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)CurrentPairIDInfo.DungeonID);
				if (dungeonInfo != null)
				{
					return dungeonInfo.TimeOverTime;
				}
			}
			return 0;
		}

		/// <summary>
		/// Creates the pair info if needed and stores the map ID. DungeonID becomes the first
		/// dungeon row in the table's enumeration whose PairMapID equals the map. If no row
		/// matches, DungeonID keeps whatever value it already had.
		/// </summary>
		public static void SetCurrentDungeoID(PParam3.PParamData_One.Data_Map mapData)
		{
			if (CurrentPairIDInfo == null)
				CurrentPairIDInfo = new PairIDInfo();

			CurrentPairIDInfo.MapID = (PParam3.PParamData_One._ID_Map)mapData.ID;

			var allDungeonInfo = PParam.Instance.GetAllData_DungeonInfo();
			if (allDungeonInfo != null)
			{
				foreach (var pair in allDungeonInfo)
				{
					var dungeonInfo = pair.Value;
					if (dungeonInfo.PairMapID == mapData.ID)
					{
						CurrentPairIDInfo.DungeonID = (PParam3.PParamData_One._ID_DungeonInfo)dungeonInfo.ID;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Filled by the party result handler with the lucky member's hero type, second class and
		/// name.
		/// </summary>
		public class LastLuckyMember
		{
			public int PPramId = 0;
			public int SecondClassId = 0;
			public string name = string.Empty;
		}
		//------------------------------------------------------------------------------------------------------
	}

}
