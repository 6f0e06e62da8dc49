/*
 * Turns a trigger area into a portal that moves the player's own hero to another map. PostCreated
 * builds a PortalInfo from the named portal area and the target map's data and registers it with
 * the world. It also subscribes _CheckPortalActivation to level-up, quest and guild-level
 * messages, so the area turns on or off as requirements change. _Execute passes the hero through a
 * chain of guards before calling Map.prepareChangeFieldByPortal. For outlaw fields it instead
 * freezes the hero and shows a server-backed confirmation box whose callbacks finish or cancel the
 * move.
 */
using System;
using System.Linq;
using System.Text;
using PO.UI;
using static PParam3.PParamData_One;
using UnityEngine;
using Shared;
using PO.Logic;
using PO.GameMode;

namespace PO.Event
{
	// 맵이동이벤트 액션
	sealed public class Action_ChangeMap : Action
	{
		private string _areaName = string.Empty;
		private string _spawn_point_name = string.Empty;
		private PortalInfo _portalInfo;
		private _ID_Map _target_map_id;

		/// <summary>
		/// Set by each trigger that gets past the earlier guards. The next trigger only queues its
		/// reset for the following frame and returns, so back-to-back triggers proceed at most
		/// every other call.
		/// </summary>
		private bool _readingMassage = false;
		/// <summary>
		/// An absolute realtimeSinceStartup deadline set to five seconds after PostCreated;
		/// _Execute ignores triggers that arrive before it.
		/// </summary>
		private float _delayForExcute = 0.0f;

		/// <summary>
		/// True while an outlaw-field entry is pending. While it is set, triggers return early
		/// instead of starting another server request.
		/// </summary>
		private bool _checkingMoveCondition = false;
		/// <summary>
		/// Makes sure only one 2.5 second timer that clears _checkingMoveCondition runs at a time.
		/// </summary>
		private bool _changeConditionDealy = false;

		/// <summary>
		/// Parameter order is portal area name, target map ID, spawn point name; PostCreated and
		/// the final map change both depend on all three.
		/// </summary>
		protected override void _SetupParameter()
		{
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _target_map_id);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _spawn_point_name);
		}

		public override void PostCreated()
		{
			// An Area_TriggerPortal must already be registered under _areaName, because its name,
			// position, portal ID and dedicated alliance are copied into the PortalInfo.
			Area_TriggerPortal area = Singleton<AreaManager>.Instance.getArea<Area_TriggerPortal>(_areaName);

			Data_Map mapData = PParam.Instance.GetData_Map((int)_target_map_id);

			_portalInfo = new PortalInfo();
			_portalInfo.AreaName = area.GetAreaName();
			_portalInfo.LinkedMapID = _target_map_id;
			_portalInfo.PortalPosition = area.getPosition();
			_portalInfo.CheckLevel = mapData.OpenLevel;
			_portalInfo.PortalID = area.PortalID;
			_portalInfo.DedicatedPortal = area.DedicatedPortal;

			// The quest requirement depends on the account's current alliance. A zero quest ID in
			// the map data sets nothing, and alliances other than these two set no quest
			// requirement.
			if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				if (mapData.OpenQuestID_Arkand != 0)
					_portalInfo.CheckMainQuestPParamID = mapData.OpenQuestID_Arkand;
			}
			else if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				if (mapData.OpenQuestID_Belzebue != 0)
					_portalInfo.CheckMainQuestPParamID = mapData.OpenQuestID_Belzebue;
			}

			World.Instance.AddPortalInfo(_portalInfo);

			// All four messages route to the same check, so activation is recomputed after any
			// change to level, main quest, sub quest or guild level.
			Singleton<MessageCenter>.Instance.Add<Message_HeroLevelUp>(_CheckPortalActivation);
			Singleton<MessageCenter>.Instance.Add<Message_MainQuestChanged>(_CheckPortalActivation);
			Singleton<MessageCenter>.Instance.Add<Message_SubQuestChanged>(_CheckPortalActivation);
			Singleton<MessageCenter>.Instance.Add<Message_CheckGuildLevel>(_CheckPortalActivation);

			_delayForExcute = UnityEngine.Time.realtimeSinceStartup + 5f;
		}

		protected override void _Execute(Message message)
		{
			if (message is Message_TriggerArea == false)
				Logger.error("액션:{0} 타입은 EnterArea, ExitArea 조건안에서 호출되어야 한다.", Type);

			if (World.Instance.NowPlaying == false)
				return;

			// Until the startup deadline passes, triggers do nothing.
			if (_delayForExcute >= UnityEngine.Time.realtimeSinceStartup)
				return;

			Message_TriggerArea msg = message as Message_TriggerArea;

			// 프리뷰 에디터라면 메인히어로가 Ref.none 이다. Ref.none은 check에 통과하지 못한다. 이는 의도된 동작이다.
			if (!Ref.check(msg.TriggerUnit))
				return;

			if (!World.Instance.isMyHero(msg.TriggerUnit))
			{
				Logger.error("내 히어로도 아닌데 왜 포탈메세지를 보냈는가?");
				return;
			}

			// This is the first of three alliance checks. The current map must belong to our
			// alliance, a dedicated portal must match our alliance, and the target map's alliance
			// must match unless it is 0. Each failure pushes the same system message.
			if (!Map.IsOurAllianceMap())
			{
				World.Instance.SystemMsgDeliverer.PushMessage(109596);  		// 진영이 달라 이동할 수 없습니다
				return;
			}

			if(_portalInfo.DedicatedPortal != AllianceType.None
				&& _portalInfo.DedicatedPortal != Singleton<Account>.Instance.CurrentAlliance)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(109596);  		// 진영이 달라 이동할 수 없습니다
				return;
			}

			// While the account waits to enter a multi match, triggers are dropped with no message
			// and without touching _readingMassage.
			if (Singleton<Account>.Instance.IsWaitEnterMultiMatch)
				return;
			if( _readingMassage )
			{
				// multi match 데이터 처리 기다림
				HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(()=>
				{
					_readingMassage = false;
				});
				return;
			}

			_readingMassage = true;

			// 다시 돌아옴
			if( _checkingMoveCondition )
			{
				// A trigger that arrives while an outlaw entry is pending does nothing until the
				// hero controller is enabled again. It then starts one 2.5 second timer that
				// clears the pending state, after which a new prompt can be raised.
				if ( Singleton<HeroController>.Instance.isEnabled() == true && _changeConditionDealy == false)
				{
					_changeConditionDealy = true;
					HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.5f , () =>
					{
						_changeConditionDealy = false;
						_checkingMoveCondition = false;
					});
				}
					
				return;
			}

			if (PO.Logic.DuelPVP.IsDuel())
			{
				// double-check
				World.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_CANT_USE_PORTAL_DURING_DUEL), "", true);
				return;
			}

			Data_Map to_map = PParam.Instance.GetData_Map((int)_target_map_id);
			if( to_map.AllianceType != 0 && to_map.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
			{
				// 방어
				World.Instance.SystemMsgDeliverer.PushMessage(109596);  		// 진영이 달라 이동할 수 없습니다
				return;
			}

			//멀티 매치 또는 바운티 중인 경우 입장 불가
			if (to_map.Type == (int)PParam3.PParamData_One.MapType.MT_PartyRaid )
			{
				if (Singleton<Account>.Instance.MultiMatchContainer.HasMatching() == true)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(813799);  // 확인하면 대기열이 취소됩니다. 멀티 매칭에 참여중일 때 포탈 이동 불가
					return;
				}

				// Only the first dungeon info whose PairMapID equals the target map is examined. A
				// failed enter check, or a multi-raid sync delay that has not expired, cancels the
				// move.
				foreach (var item in PParam.Instance.GetAllData_DungeonInfo())
				{
					Data_DungeonInfo data = item.Value;
					if(data.PairMapID == to_map.ID  )
					{
						if(Logic.MultiRaid.CheckEnterableAndPushMsg(data) == false)
						{
							return;
						}

						// 네트워크 동기화 할 시간 필요
						if (Logic.MultiRaid.delayForMultiRaid >= UnityEngine.Time.realtimeSinceStartup)
							return;

						break;
					}
				}
			}

			// Compares the triggering hero's level with the target map's OpenLevel; a failure also
			// stops all auto-play before returning.
			if (msg.TriggerUnit.@get().getLevel() < _portalInfo.CheckLevel)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(100662, _portalInfo.CheckLevel);               //레벨이 낮아서 입장할 수 없음
                World.Instance.AutoPlayManager.StopAll(false);
                return;
			}

			// 최초 통과시 체크. 
			bool isSubQuestPortal = _portalInfo.LinkedMapID.ToString().Contains("Dark") ||
								  Map.GetFieldGameModeTypeByMapID(_target_map_id) == PO.GameMode.Type.OutLawField;

			// A target map whose ID name contains Dark, or whose field mode is OutLawField, needs
			// a completed sub quest; every other map needs the main quest. _CheckPortalActivation
			// repeats this rule, so both places must change together.
			if ( isSubQuestPortal ? 
					!Quest.IsCompletedSubQuest(_portalInfo.CheckMainQuestPParamID) : 
					!Quest.IsCompletedMainQuest(_portalInfo.CheckMainQuestPParamID) )
			{
				Quest.ShowUncompletedQuestMessage(_portalInfo.CheckMainQuestPParamID);
                World.Instance.AutoPlayManager.StopAll(false);
                return;
			}

			// For an outlaw field, the hero controller is disabled and stopped and the entry is
			// marked pending. Two chained requests then fetch the day/night timing and the
			// remaining stay time before the box is shown.
			if( Map.GetFieldGameModeTypeByMapID(_target_map_id) == PO.GameMode.Type.OutLawField )
			{
				Singleton<HeroController>.Instance.disable();
				Singleton<HeroController>.Instance.stop();
				// 무범죄자 판정 지역
				_checkingMoveCondition = true;
				_changeConditionDealy = false;

				Logic.OutLawField._Req_OutlawField_Time((isDay, remainChangeTimeSec) =>
				{
					Logic.OutLawField._Req_OutlawField_StayRemainTime((outlawMessage, stayRemainTimeSec) =>
					{
						// The box text shows the current phase, remainChangeTimeSec/60-1 minutes
						// until the other phase, and the stay time split into minutes and seconds.
						// For 610 and 130 seconds that gives 9, 2 and 10.
						var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(
									StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
									StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_OUTLAW_ENTRANCE,
									isDay ? StringTable.GetString(_ID_TextTable.T_OUTLAW_DAY) : StringTable.GetString(_ID_TextTable.T_OUTLAW_NIGHT),
									remainChangeTimeSec / 60 - 1,
									isDay ? StringTable.GetString(_ID_TextTable.T_OUTLAW_NIGHT) : StringTable.GetString(_ID_TextTable.T_OUTLAW_DAY),
									stayRemainTimeSec / 60,
									stayRemainTimeSec % 60),
									eMessageBox.YesNo,
									"SndUI_Popup_01",
									MessageBoxLayer.Level,
									depth: 980);

						// Escaping the box only re-enables control; the pending flag is cleared
						// later by the timer in the early-return branch.
						msgBox.SetCallbackTouchEscape(() =>
						{
							Singleton<HeroController>.Instance.enable();
						});

						// Yes first refuses entry while any matching entry is in a group-creation
						// or group-room state; confirming that refusal re-enables control and
						// starts the 2.5 second reset timer.
						msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES),
						() =>
						{
							// 매치 컨테이너의 매칭신청 아이템이 있을 경우
							if( Singleton<Account>.Instance.MultiMatchContainer.GetMatchingList().Exists((v)=>
								v.MatchState == MatchState.CreateGroup_Joined
								|| v.MatchState == MatchState.CreateGroup_Ask
								|| v.MatchState == MatchState.Group_Room
								|| v.MatchState == MatchState.Group_RoomSearch
								))
							{
								// 입장 불가 알림
								SingletonMB<MessageBoxManager>.Instance.Show(
								StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
								StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_RAIDDUNGEON_CANT_ENTRY_MATCHING_02),
								eMessageBox.OK,
								"SndUI_Popup_01",
								MessageBoxLayer.Level,
								depth: 980)
								.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
								{
									Singleton<HeroController>.Instance.enable();
									_changeConditionDealy = true;
									HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.5f, () =>
									{
										_changeConditionDealy = false; 
										_checkingMoveCondition = false;
									});
								});
								return;
							}

							// Stay time is queried again at confirmation. A positive value allows
							// entry unless the server reports an outlaw hero already present; a
							// zero or negative value shows the timeout box.
							Logic.OutLawField._Req_OutlawField_StayRemainTime( ( errorMessage, stayRemainTimeSec_Again ) =>
							{
								if (stayRemainTimeSec_Again > 0)
								{
									if (errorMessage == Outlaw_Message.OUTLAW_IN_HERO_EXIST_ENTER_OUTLAW_IMPOSSIBLE)
									{
										SingletonMB<MessageBoxManager>.Instance.Show(
											StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
											StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_OUTLAW_ENTRANCE_IMPOSSIBLE_01),
											eMessageBox.OK,
											"SndUI_Popup_01",
											MessageBoxLayer.Level,
											depth: 980)
											.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
											{
												Singleton<HeroController>.Instance.enable();
											});

										return;
									}
	
									long hIdx = Singleton<Account>.Instance.CurrentHeroData.HIDX;

									// 파티원인 경우
									if (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(hIdx))
									{
										// Party members go through Party.RequestFromPartyCallback
										// first. Only a Sucess result changes the map; any other
										// result just re-enables control.
										Party.RequestFromPartyCallback((error_result) =>
										{
											if(error_result == Error_Party.Sucess )
												Map.prepareChangeFieldByPortal(_target_map_id, _portalInfo.PortalID, _spawn_point_name, PO.GameMode.Type.OutLawField);
											else
												Singleton<HeroController>.Instance.enable();
										});
									}
									else
									{
										Map.prepareChangeFieldByPortal(_target_map_id, _portalInfo.PortalID, _spawn_point_name, PO.GameMode.Type.OutLawField);
									}
								}
								else
								{
									SingletonMB<MessageBoxManager>.Instance.Show(
										StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
										StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_OUTLAW_TIMEOUT),
										eMessageBox.OK,
										"SndUI_Popup_01",
										MessageBoxLayer.Level,
										depth: 980)
										.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
										{
											Singleton<HeroController>.Instance.enable();
										});
								}
							} );
						});
						// No re-enables control and starts the same 2.5 second reset as the
						// refusal path, so the pending state clears after the delay.
						msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO),
						() =>
						{
							Singleton<HeroController>.Instance.enable();
							_changeConditionDealy = true;
							HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.5f, () =>
							{
								_changeConditionDealy = false;
								_checkingMoveCondition = false;
							});
						});
					});
				});

				return;
			}

			// Ordinary fields skip the prompt: the change is requested and then the hero
			// controller is disabled.
			Map.prepareChangeFieldByPortal(_target_map_id, _portalInfo.PortalID, _spawn_point_name, PO.GameMode.Type.Field);
			Singleton<HeroController>.Instance.disable();
		}

		/// <summary>
		/// Recomputes whether the portal area is active from the main hero's level and the same
		/// quest rule used in _Execute, whichever subscribed message arrived.
		/// </summary>
		private void _CheckPortalActivation(object sender, Message msg)
		{
			// 만약 레벨이 모지라다면, 지금 막 레벨업 했어도 못들어온다.
			Area area = Singleton<AreaManager>.Instance.getArea(_portalInfo.AreaName);
			if (World.Instance.getMainHero().@get().getLevel() < _portalInfo.CheckLevel)
			{
				area.deactivate();
				return;
			}

			bool isSubQuestPortal = _portalInfo.LinkedMapID.ToString().Contains("Dark") ||
								  Map.GetFieldGameModeTypeByMapID(_target_map_id) == PO.GameMode.Type.OutLawField;

			if ( isSubQuestPortal ? 
				!Quest.IsCompletedSubQuest(_portalInfo.CheckMainQuestPParamID) : 
				!Quest.IsCompletedMainQuest(_portalInfo.CheckMainQuestPParamID) )
			{
				area.deactivate();
				return;
			}

			// Only a hero who meets both the level and the quest requirement reaches this point
			// and turns the area on.
			area.activate();
		}
	}
}
