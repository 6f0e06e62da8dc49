/*
 * Routes server notifications, icon-button presses and event requests to the handlers for
 * whichever game mode is current. `prepare` must run first: it caches the two senders that the
 * request methods call through, and it installs the mode-icon click handler. Most `Received_*`
 * handlers read `World.Instance.getCurrentGameModeType()` and forward to that mode's class, or
 * ignore modes they do not list. Leaving a mode goes from `Received_ModeReturnToZone`, through an
 * optional countdown popup, to `_returnToZoneProc`, which picks the destination map.
 */
using System.Collections.Generic;
using PO.Network;
using UnityEngine;
using PO.UI;
using Shared;
using PO.GameMode;
using static PParam3.PParamData_One;

namespace PO.Logic
{
	public static class GameModeCommon
	{
		/// <summary>
		/// Set only by prepare; Req_OpenEvents, Req_GetEventHotTImeBuffInfo and
		/// Req_ClosiongContentsData call through it, so they need prepare to have run.
		/// </summary>
		static IGameSender			_game_sender			= null;
		static IContentsSender		_contentSender			= null;

		public static void prepare()
		{
			_game_sender			= Interface.sender<IGameSender>();
			_contentSender			= Interface.sender<IContentsSender>();

			// The handler is stored in a static on WigModeIcon, so a later call to prepare
			// replaces it rather than adding a second one.
			WigModeIcon.IconButtonCallback = _ModeIconButtonCallback;
		}
		
		public static void resetSkillChargeCount()
		{
			// The charge container is fetched under the H_Empty hero ID, and all of its charges
			// are cleared at once.
			var skillCnt = World.Instance.getSkillPropertyContainer(_ID_Hero.H_Empty);

			skillCnt.ResetAllCharge();
		}

		public static void RefreshUI()
		{
			// RefreshUI is also called from the Raid button branch, so this guard keeps it from
			// touching widgets before the world UI exists.
			if(Manager.Instance.IsReadyWorldUI() == false) return;

			_RefreshModeIcon();
		}

		/// <summary>
		/// 월드상의 모드 아이콘 업데이트
		/// </summary>
		static void _RefreshModeIcon()
		{
			var wigIconRVR = World.Instance.getMainUI().GetWidget<WigModeIcon>();

			if(wigIconRVR != null)
			{
				// Field raid and union raid events are looked up together and passed with the
				// current matching list, so the icon reflects both.
				var bossEvenList = Account.Instance.BossEventContainer.FindBossEventInfoList(BossEventType.BET_FIELD_RAID, BossEventType.BET_FIELD_UNIONRAID);

				wigIconRVR.Refresh(Account.Instance.MultiMatchContainer.GetMatchingList(),
								   bossEvenList);
			}
		}

		/// <summary>
		/// Receives the category of the pressed mode icon; Event and any category not listed do
		/// nothing.
		/// </summary>
		static void _ModeIconButtonCallback(WigModeIcon.Category category)
		{
			switch(category)
			{
				case WigModeIcon.Category.Raid: 
					// When Raid contents are not open, the press is ignored entirely and no
					// refresh happens.
					if(ZENMERO.ContentsVersionController.Instance.IsOpenContents(ZENMERO.ContentsVersionController.ContentsType.Raid) == true)
					{
						var worldMainUI = World.Instance.getMainUI();

						if(worldMainUI != null)
						{
							var bossEventInfoList = Account.Instance.BossEventContainer.FindBossEventInfoList(BossEventType.BET_FIELD_RAID, BossEventType.BET_FIELD_UNIONRAID);
							// The list is narrowed by Filter_RaidBoss first, then by Open state;
							// e.g. three raid events with exactly one Open jump straight to that
							// boss, while zero or two Open ones open the FieldRaidInfo main menu
							// instead.
							Account.Instance.BossEventContainer.Filter_RaidBoss(bossEventInfoList);
							var opendBossEventInfoList = bossEventInfoList.FindAll(v => v.EventState == BossEventState.Open);

							if(opendBossEventInfoList.Count == 1)
							{
								var winFieldRaidInfo = worldMainUI.GetWindow<WinFieldRaidInfo>(WinID.FieldRaidInfo);

								winFieldRaidInfo.ClickMoveToBoss(opendBossEventInfoList[0]);
							}
							else
							{
								var wigMainMenu = worldMainUI.WigMainMenu;

								if(wigMainMenu != null)
								{
									wigMainMenu.OpenMainMenu(WinID.FieldRaidInfo);
								}
							}
						}

						// Runs even when worldMainUI was null, which RefreshUI tolerates through
						// its readiness check.
						RefreshUI();
					}
					break;

				case WigModeIcon.Category.MultiMatch: 
					var winMultiMatchingList = World.Instance.getMainUI().GetWindow<WinMultiMatchingList>(WinID.MultiMatchingList);

					winMultiMatchingList.addCallbacks(MultiMatch.OpenMatchingListWindow);
					winMultiMatchingList.Open();
					break;

				case WigModeIcon.Category.EnterRVR: 
					World.Instance.getMainUI().GetWindow<WinRVROccupyEntry>(WinID.RVROccupyEntry).Open(WinID.DungeonSelectChallenge);
					break;

				case WigModeIcon.Category.EnterRVRTeamBattle:
					World.Instance.getMainUI().GetWindow<WinArena>(WinID.Arena).Open(WinID.DungeonSelectChallenge);
					break;

				case WigModeIcon.Category.EnterRVRDeathMatch:
					World.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch).Open(WinID.DungeonSelectChallenge);
					break;

				case WigModeIcon.Category.GuildWarRegist:
				// Both guild war categories share this path: the GuildActive window gets
				// GuildWar.OpenGuildActiveWindow as an open callback before it is opened.
				case WigModeIcon.Category.GuildWarEnter:
					var windowBase = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.GuildActive);

					if(windowBase != null)
					{
						windowBase.addOpenCallback(GuildWar.OpenGuildActiveWindow);
						windowBase.Open();
					}
					break;

				case WigModeIcon.Category.HeadBattle:
					World.Instance.getMainUI().GetWindow<WinHeadBattle>(WinID.HeadBattle).Open(WinID.DungeonSelectChallenge);
					break;

				case WigModeIcon.Category.EventDungeon:
					World.Instance.getMainUI().GetWindow<WinEventDungeon>(WinID.EventDungeon).Open();
					break;

				case WigModeIcon.Category.Event:
					break;
			}
		}

		/// <summary>
		/// Any loading in progress is cancelled before the exit is handled.
		/// </summary>
		public static void Received_ModeReturnToZone()
		{
			if(Loading.Instance.IsShow())
			{
				Loading.Instance.LoadCancel();	// 로딩 하고 있으면 로딩 취소.
			}

			// Captured once and handed to the popup's closure, so the exit path is chosen from the
			// mode at the time of the notification, not when the countdown ends.
			var modeType = World.Instance.getCurrentGameModeType();

			// 파티레이드에서 자동으로 나가야 하는 채널들
			if(modeType == Type.Dungeon_Elite && World.Instance.AutoReconnEnterZone)
			{
				// Elite dungeon entered by auto-reconnect only flags ReserveExit and returns
				// without a popup, leaving the exit to that mode.
				World.Instance.getGameMode<PO.GameMode.Dungeon_Elite>().ReserveExit = true;
				return;
			}

			// 나갈 팝업 생성
			var msgBox = MessageBoxManager.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer
																				 , "SndUI_Popup_03");

			if(msgBox != null)
			{
				var strCompleteMsg = StringTable.GetString(14835);	// 전장   에서 나갑니다.
				var strAutoClose   = StringTable.GetString(810426);	// 카운트다운 후 자동으로 나갑니다.

				// 사냥터에서의 파티레이드는 좀 다름
				if(World.Instance.getCurrentGameModeType() == Type.MultiRaid && World.Instance.getGameMode<PO.GameMode.MultiRaid>().IsReceiveResult == false)
				{
					// Only in MultiRaid, and only while its result has not been received, is the
					// auto-close text swapped.
					strAutoClose = StringTable.GetString(813126);	// $$	쿨타임 후 자동으로 나갑니다.
				}

				// The popup counts down Config.ModeReturnToZonePopupTime and then runs
				// _returnToZoneProc with the captured mode type.
				msgBox.SetInfo(strCompleteMsg
							  , strAutoClose
							  , Config.ModeReturnToZonePopupTime, false, true, ()=>_returnToZoneProc(modeType));
				msgBox.SetUseBackKey(false);
			}
			else // 없으면 바로.
			{
				// If the message box could not be shown, the exit happens immediately.
				_returnToZoneProc(modeType);
			}
		}

		/// <summary>
		/// RVROccupy leaves through RVROccupy.LeaveOccupy, MultiRaid returns to the dungeon's
		/// linked map, and every other mode returns to World.LastestFieldMapInfo.
		/// </summary>
		static void _returnToZoneProc(Type gameModeType)
		{
			// RVR 점령전 게임 모드에서 나갈 경우
			if(gameModeType == GameMode.Type.RVROccupy)
			{
				// 멀티매칭로비로 돌아간다.
				RVROccupy.LeaveOccupy();

				return;
			}
            else if (gameModeType == GameMode.Type.MultiRaid)
            {
				// If no dungeon info exists for the current pair's DungeonID, lastZonePParamID
				// keeps Account.LastZonePParamID and that map is used instead.
				var dungeonMapData = PParam.Instance.GetData_DungeonInfo((int)MultiRaid.CurrentPairIDInfo.DungeonID);
				int lastZonePParamID = Account.Instance.LastZonePParamID;
				if (dungeonMapData != null)
					lastZonePParamID = dungeonMapData.Dungeon_LinkMapID;

				Map.prepareChangeField((_ID_Map)lastZonePParamID, string.Empty);
				return;
            }
			Map.prepareChangeField(World.Instance.LastestFieldMapInfo);
		}

		/// <summary>
		/// Each door is set with formField true, which suppresses the per-door message; instead at
		/// most one message is pushed per list. E.g. states [closed, open, open] push it once, at
		/// the second door, and only if the game has not ended. Any mode other than MultiRaid is
		/// treated as Dungeon_Guild.
		/// </summary>
		public static void Received_MultiDoorList(List<DoorState> doorList)
		{
			bool isNoty = false;
			if ( World.Instance.getCurrentGameModeType() == Type.MultiRaid )
			{
				GameMode.MultiRaid mode = World.Instance.getGameMode<GameMode.MultiRaid>();
				for ( int i = 0 ; i < doorList.Count ; ++i)
				{
					Received_MultiDoorSet(doorList[i].sDoorName, doorList[i].bOnOff, true);
					// isNoty is tested first, so later open doors in the same list add no further
					// messages.
					if (isNoty == false && doorList[i].bOnOff == true && mode.IsGameEnd() == false)
					{
						World.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(816944));
						isNoty = true;
					}
				}
			}
			else
			{
				GameMode.Dungeon_Guild mode = World.Instance.getGameMode<GameMode.Dungeon_Guild>();
				for ( int i = 0 ; i < doorList.Count ; ++ i )
				{
					Received_MultiDoorSet(doorList[i].sDoorName, doorList[i].bOnOff, true);
					if (isNoty == false && doorList[i].bOnOff == true && mode.IsGameEnd() == false)
					{
						World.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(816944));
						isNoty = true;
					}
				}
			}
		}

		/// <summary>
		/// A single command (formField false) that opens a door pushes the system message itself; a
		/// missing DoorManager or door only logs an error and changes nothing.
		/// </summary>
		public static void Received_MultiDoorSet(string doorName, bool OnOff, bool formField = false)
		{
			if(DoorManager.Instance != null)
			{
				var obj = DoorManager.Instance.GetDoor(doorName);

				if(obj != null)
				{
					if(OnOff)
					{
						obj.Open();
						if(!formField)
						World.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(816944));
					}
					else
					{
						obj.Close();
					}
				}
				else
				{
					Logger.error("멀티문 조작 명령 받았는데 {0} 으로 된 문을 못찾았다. ", doorName);
				}
			}
			else
			{
				Logger.error("멀티문 조작 명령 받았는데 DoorManager가 null이다 ");
			}
		}

		/// <summary>
		/// Only RVROccupy and Arena receive gimmick hit updates; other modes drop them.
		/// </summary>
		public static void Received_Gimmick_HitUpdate(int nGimmickIdx, int nTargetPParamID, int nActorObj, int nAddHit, int nCurHit)
		{
			var modeType = World.Instance.getCurrentGameModeType();

			switch (modeType)
			{
			case PO.GameMode.Type.RVROccupy:
				RVROccupy.Received_Gimmick_HitUpdate(nGimmickIdx, nTargetPParamID, nActorObj, nAddHit, nCurHit);
				break;
			case PO.GameMode.Type.Arena:
				Arena.Received_Gimmick_HitUpdate(nGimmickIdx, nTargetPParamID, nActorObj, nAddHit, nCurHit);
				break;
			}
		}

		public static void Received_Obj_StateUpdate(int nGimmickIdx, int nTargetObj, int nActorObj, byte factionType, Obj_Handing_State handingState, int nValue)
		{
            switch(World.Instance.getCurrentGameModeType())
            {
                case Type.RVROccupy:
                    // The raw faction byte from the server is cast to FactionGroupType before
                    // forwarding.
                    RVROccupy.Received_Obj_StateUpdate(nGimmickIdx, nTargetObj, nActorObj, (FactionGroupType)factionType, handingState, nValue);
                    break;
                case Type.Arena:
                    Arena.Received_Obj_StateUpdate(nGimmickIdx, nTargetObj, nActorObj, (FactionGroupType)factionType, handingState, nValue);
                    break;
            }
		}

		/// <summary>
		/// Four modes handle object actions here; the other dispatchers in this class forward to at
		/// most two.
		/// </summary>
		public static void Received_Obj_Handling_Action(int nActorObj, int nGimmickIdx, int nTargetPParamID, Obj_Handing_Action eAction)
		{
            switch(World.Instance.getCurrentGameModeType())
            {
                case Type.RVROccupy:
                    RVROccupy.Received_Obj_Handling_Action(nActorObj, nGimmickIdx, nTargetPParamID, eAction);
                    break;
                case Type.Arena:
                    Arena.Received_Obj_Handling_Action(nActorObj, nGimmickIdx, nTargetPParamID, eAction);
                    break;
				case Type.MultiRaid:
					MultiRaid.Received_Obj_Handling_Action(nActorObj, nGimmickIdx, nTargetPParamID, eAction);
					break;
				case Type.Dungeon_Guild:
					GuildDungeon.Received_Obj_Handling_Action(nActorObj, nGimmickIdx, nTargetPParamID, eAction);
					break;
			}
		}

		public static void Receive_ModePauseState(PParam3.PParamData_One.MapType mapType, bool bPause, int nLeftTimeMS, int nConnectWaitTimeMS)
		{
			// Both millisecond values are scaled by Constants.DIVIDE_VALUE_THOUSAND, and the int
			// casts below drop any fractional part.
			float leftTime = nLeftTimeMS * Constants.DIVIDE_VALUE_THOUSAND;
			float connectWaitTime = nConnectWaitTimeMS * Constants.DIVIDE_VALUE_THOUSAND;

			// Only deathmatch maps forward pause state; other map types ignore it.
			if(mapType == PParam3.PParamData_One.MapType.MT_DeathMatch)
			{
				Deathmatch.Receive_ModePauseState(bPause, (int)leftTime, (int)connectWaitTime);
			}
		}

		/// <summary>
		/// The response first updates the region code, then each received event in order, and
		/// finally invokes callback, which may be null.
		/// </summary>
		public static void Req_OpenEvents(System.Action callback)
		{
			System.Action<List<OpenEventData>, int> serverCallback = (List<OpenEventData> openEventList, int regionCode) =>
			{
				// 리전 코드 업데이트
				if( Account.Instance.OpenEventContainer.RegionCodeFromServer != regionCode )
				{
					Account.Instance.OpenEventContainer.RegionCodeFromServer = regionCode;
					// Region-specific event data is rebuilt only when the code differs, so
					// repeated responses with the same region skip the rebuild.
					PParam.CreateOpenEventData_For_Region(regionCode);
				}

				// 받은 이벤트 정보로 갱신한다.
				for(int i = 0; i < openEventList.Count; i++)
				{
					Account.Instance.OpenEventContainer.OpenEventInfoUpdate(openEventList[i]);
				}

				if(callback != null) callback();
			};

			_game_sender.ReqOpenedEvents(serverCallback);
		}

		/// <summary>
		/// 우선 핫타임 어드벤처 버프 정보만 주고 받는다.
		/// </summary>
		public static void Req_GetEventHotTImeBuffInfo()
		{
			_game_sender.ReqGetEventHotTimeBuffInfo();
		}

		public static void UpdateHotTimeState(int pparamID)
		{
			// Only these two PParam IDs trigger a portrait update; the method also stops quietly
			// if the main UI or portrait widget is missing.
			if(pparamID != 298545 && pparamID != 298544)
			{
				return;
			}

			var worldMainUI = World.Instance.getMainUI();

			if(worldMainUI == null)
			{
				return;
			}

			var wigHeroPortrait = worldMainUI.WigHeroPortrait;

			if(wigHeroPortrait == null)
			{
				return;
			}

			wigHeroPortrait.UpdateHotTimeState();
		}

		public static void Received_GetEventHotTimeBuffInfo(List<Shared.IntPair> intPairs)
		{
		}

		public static void Received_OpenEvent(OpenEventData data)
		{
			// The container is updated before the World check, so the event state is stored even
			// when no world exists yet.
			Account.Instance.OpenEventContainer.OpenEventInfoUpdate(data);

			if(SingletonMB<World>.Instance == null) return;

			var worldMainUI = World.Instance.getMainUI();

			if(worldMainUI == null) return;

			// 시간에 따른 센던 입장 UI 업데이트
			// OpenEvent가 변경되면, WigModeIcon의 이벤트/Raid/전장 hot 상태도 리프레시 해줘야 한다.
			var windowDSelect = worldMainUI.GetWindow<WinDungeonSelect>(WinID.DungeonSelectAdventure);

			windowDSelect = worldMainUI.GetWindow<WinDungeonSelect>(WinID.DungeonSelectChallenge);

			// Only an active challenge selection window has its contents-version UI refreshed.
			if( windowDSelect != null && windowDSelect.IsActive() )
			{
				windowDSelect.UpdateContentsVersionUIs();
			}

			// 혹시나 서버에서 오픈이 계속 끊임에 따라, 입장 가능 상태도 바꿔줘야 한다. 난이도 UI
			if(data.OpenEventState == OpenEventState.Open)
			{
				var wigIconRVR = World.Instance.getMainUI().GetWidget<WigModeIcon>();

				if(wigIconRVR != null)
				{
					wigIconRVR.UpdateEnterRVRState();
				}
			}
			else if(data.OpenEventState == OpenEventState.Close)
			{
				// The info comes from the container already updated above, so it reflects this
				// notification's state.
				OpenEventInfo info = Account.Instance.OpenEventContainer.GetOpentEventInfo(data.EventID);

				if(info != null)
				{
					var mapType = Utility.GetMapType(info.EventType);

					// 닫히는 이벤트가 멀티매칭이 걸려있는 것이 있으면, 자동으로 멀티매칭 취소
					if(Account.Instance.MultiMatchContainer.HasMatching(mapType))
					{
						// A matching still pending for the closing event's map type is cancelled
						// automatically.
						MultiMatch.Req_Matching_Cancel(mapType);

						// 여긴 구지 메시지 띄우지 않아도 되니, Response에서는 넘어가자
					}
				}
			}
		}

		/// <summary>
		/// The network response indicator stays up until the reply arrives; the reply's remaining
		/// time is stored in RankContainer, and the resulting reset data is passed to callback if
		/// one was given.
		/// </summary>
		public static void Req_ClosiongContentsData(ClosingContentsType type, System.Action<RankContainer.ResetData> callback)
		{
			Manager.Instance.ShowNetworkResponse();

			_game_sender.Req_ClosiongContentsDatas(type, (ClosingContentsData data) =>
			{
				Manager.Instance.HideNetworkResponse();

				var resetData = Account.Instance.RankContainer.AddOrUpdateResetData(type, data.NextClosingRemainTime);

				if(callback != null)
				{
					callback(resetData);
				}
			});
		}

		/// <summary>
		/// Unlisted map types log an error and return Type.None; note that MT_DeathMatch maps to
		/// PVP_Multi and MT_DeathMatchAI to PVP_Single.
		/// </summary>
		public static Type GetGameModeType(PParam3.PParamData_One.MapType mapType)
		{
			switch (mapType)
			{
			case PParam3.PParamData_One.MapType.MT_Occupy:
				return Type.RVROccupy;
			case PParam3.PParamData_One.MapType.MT_DeathMatch:
				return Type.PVP_Multi;
			case PParam3.PParamData_One.MapType.MT_DeathMatchAI:
				return Type.PVP_Single;
			case PParam3.PParamData_One.MapType.MT_Arena:
				return Type.Arena;
			case PParam3.PParamData_One.MapType.MT_GreatBattle:
				return Type.HeadBattle;
			case PParam3.PParamData_One.MapType.MT_PartyRaid:
				return Type.MultiRaid;
			case PParam3.PParamData_One.MapType.MT_GuildDungeon:
				return Type.Dungeon_Guild;
			}

			Logger.error("정의되지 않은 RVR 존타입, {0}", mapType);

			return Type.None;
		}

		public static void SetOpenEvent(OpenEventInfo info)
		{
			switch(info.EventType)
			{
				case OpenEventType.OET_Occupy:
					// Only Occupy acts: when it closes while an Occupy matching is pending, a
					// system message is pushed.
					if(info.EventState == Shared.OpenEventState.Close && Account.Instance.MultiMatchContainer.HasMatching(PParam3.PParamData_One.MapType.MT_Occupy))
					{
						World.Instance.SystemMsgDeliverer.PushMessage(114872);
					}
					break;

                case OpenEventType.OET_Peddler:
                    break;

				case OpenEventType.OET_Arena:
					break;

				case OpenEventType.OET_Deathmatch:
					break;

				// RaidBoss 들은 각각 개별적으로 서버에서 시간을 체크하면서 보낸다.

				case OpenEventType.OET_GuildOccupy_Noty:
					break;

				case OpenEventType.OET_GuldOccupy_MatchStart:
					break;

				case OpenEventType.OET_GreatBattle:
					break;

				default:
					// Event types with no case of their own are logged as errors and otherwise
					// ignored.
					Logger.error("서버로부터 클라가 준비되지 않은 OpenEventInfo 타입 받음, {0}", info.EventType);
					break;
			}
		}
	}
}
