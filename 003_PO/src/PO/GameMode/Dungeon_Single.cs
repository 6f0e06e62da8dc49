/*
 * Runs the client side of a single-player dungeon, from the portal enter request through loading,
 * the start signal, play, and the end of the run. Entry uses static methods: Request_SingleGame
 * may first play a portal effect, then the enter request is sent. Receive_SendEnterSingleGame
 * shows loading and sets a load-complete callback, and ReceiveStartSingleGame sets
 * RecvServerStarted. A run ends through Finished or the exit button, both of which reach
 * SingleGameOver; it freezes units and sends the clear or give-up request. The reply passes
 * through _OnRecvDungeonResultFromServer and _ProcessDungeonResultData, and update then shows the
 * result window. On monster-kill endings a finish cutscene runs, and its start and end handlers
 * hide and restore the UI, camera and input.
 */
using PParam3;
using PO.Network;
using PO.UI;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.GameMode
{
	/// 싱글 던전에서 처리할 특별한 상황
	public sealed class Dungeon_Single : Base, UI.IBackShieldHelper
	{
		/// <summary>
		/// Set true only by startGame and false only by SingleGameOver. startGame returns early
		/// while it is true, so the start packet is sent once per run.
		/// </summary>
		public bool Started						{get; private set;}
		/// <summary>
		/// Set true by ReceiveStartSingleGame. While it is still false, SingleGameOver with
		/// ExitButton builds a local give-up result and sends no request.
		/// </summary>
		public bool RecvServerStarted			{get; set;}
		
		/// <summary>
		/// Hero level plus beyond level. It is set in mapLoadCompleted and by each
		/// Message_HeroLevelUp after prepare subscribes. SingleGameOver copies it into _resultPreLv
		/// as the "before" level for the result.
		/// </summary>
		public int EnterPriviousLevel			{get; private set;}
			
		/// <summary>
		/// The constructor zeroes both counters. This class neither reads nor changes them
		/// afterwards.
		/// </summary>
		public int DieCount_MainHero			{get; set;}
		public int ReviveCount_SubHero			{get; set;}

		/// <summary>
		/// Static, so it outlives the mode instance. The normal-dungeon enter reply sets it from
		/// its clear count, and DisplayDungeonResult passes it to the result window's reward
		/// magnification label.
		/// </summary>
		public static int CurrDungeon_ClearCount {get; set;}

		/// <summary>
		/// Sent as a byte with every ReqClearSingleGame. Within this class only the initializer
		/// assigns it.
		/// </summary>
		public ClearRankType Clear_Rank			= ClearRankType.CRT_None;

		//! 몬스터 킬 패킷 응답 라인
		private List<int> _reqKillMonsterIdxList = new List<int>();
		/////////////////////////////////////////

		//! 결과 표시 시나리오
		private OverReason _overReason = OverReason.None;
		/// <summary>
		/// Drives update. Delay_SendTimeOver waits 2 s and then sends the time-over request.
		/// Waiting_DisplayResult waits for _stateDurationTime and for the talk boxes to close, then
		/// opens the result window. DisplayResult makes GetDisplayInfo return no shield.
		/// </summary>
		private FinishState _currentFinishState = FinishState.None;
		//! 컷 씬
		private GameObject _cutSceneAsset = null;
		//! 로컬
		private float _stateElapsedTime		= 0f;
		/// <summary>
		/// Taken from Finished's second argument. It is used for the wait before the result window,
		/// and half of it is the delay before the hero's battle stance returns to normal after the
		/// cutscene.
		/// </summary>
		private float _stateDurationTime	= 0f; //결과창 표시까지 대기 시간
		//! 결과 받았는지 체크
		private bool _resultRecved = false;
		//! 컷 씬
		private bool _cutSceneFinished = false;
		/// <summary>
		/// Set by _CutSceneStart. update uses it to call _CutSceneEnd 0.5 s later even if the
		/// cutscene's own finalize callback has not fired; _cutSceneFinished keeps the end handler
		/// to one run.
		/// </summary>
		private bool _started_finished_cutscene = false;
		private float _finished_cutscene_elapsed = 0f;
		//SumInDungeon Result에서 보여줄 레벨 계산을 위한 시작 레벨
		private int _resultPreLv = 0;
		/// <summary>
		/// Snapshot of the awaken level taken in SingleGameOver. It is compared with the server's
		/// new awaken level in _ProcessDungeonResultData.
		/// </summary>
		private int _resultPreAwakenLv = 0;

		private Action _callbackLoadedMainUI;

		//! 던전 결과 아이템 처리
		private List<ItemData> _itemGainAtDungeon = new List<ItemData>();
		private int _goldGainAtDungeon = 0;
		//! 던전 결과 exp
		private int _expGainAtDungeon = 0;
		//! 던전 시작전에 그만두기를 했는 지 여부
		private bool _isExitBeforStartGame = false;

		/// <summary>
		/// When true, SingleGameOver with ExitButton returns right after clearing Started, so no
		/// give-up is sent. clear resets it.
		/// </summary>
		public bool SingleBossKilled							= false;
		
		//컷씬 시작할 때 불려질 액션모음.
		private List<Action> _actionList_FinishAtkCutSceneStart	= null;

		/// <summary>
		/// Set by SingleGameOver on TimeOver and run by update after the 2 s Delay_SendTimeOver
		/// wait. It is nulled after it runs, so the request is sent once.
		/// </summary>
		private Action _actionTimeOverDelay = null;

		/// <summary>
		/// The base constructor receives the mode type; the counters start at zero and the start
		/// flag starts false.
		/// </summary>
		public Dungeon_Single() : base(Type.Dungeon_Single)
		{
			RecvServerStarted = false;
			DieCount_MainHero = 0;
			ReviveCount_SubHero = 0;
		}

		/// <summary>
		/// Per-frame tick. It advances the two finish timers, which are mutually exclusive through
		/// _currentFinishState, and, independently, the cutscene fallback timer.
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (_currentFinishState == FinishState.Waiting_DisplayResult)
			{
				// The timer keeps running while talk boxes are open, so the window opens as soon
				// as the last box closes after the duration has passed.
				_stateElapsedTime += elapsed_time;

				// 모든 마스코트 대사가 끝날 때까지 대기
				bool existTalk = SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Portrait) || SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Model);
				// Example: with a duration of 3.0 s and 0.016 s frames and no open talk box, the
				// window opens on about the 188th frame.
				bool isTimeLimit = _stateDurationTime <= _stateElapsedTime;

				if (!existTalk && isTimeLimit)
				{
					// Resetting the timer and leaving Waiting_DisplayResult makes this branch fire
					// once per result.
					_stateElapsedTime = 0f;
					_currentFinishState = FinishState.DisplayResult;

					//! 결과창 표시
					DisplayDungeonResult();

					//battle back shield를 갱신.
					Manager.Instance.RefreshShieldHelper(this);
				}
			}
			//타임오버 시에 전송하기 전에 잠시 딜레이를 준다
			else if (_currentFinishState == FinishState.Delay_SendTimeOver)
			{
				// Shares _stateElapsedTime with the branch above. The states never overlap, so
				// neither branch sees the other's time.
				_stateElapsedTime += elapsed_time;

				// After a fixed 2.0 s the deferred clear request is sent, so the time-over message
				// and effects from Finished show first.
				if (_stateElapsedTime >= 2.0f)
				{
					_stateElapsedTime = 0.0f;
					// The state leaves Delay_SendTimeOver before the action runs, so this branch
					// stops ticking. The reply later moves it to Waiting_DisplayResult.
					_currentFinishState = FinishState.None;
					if (_actionTimeOverDelay != null)
					{
						_actionTimeOverDelay();
						_actionTimeOverDelay = null;
					}
				}
			}

			// Fallback end for the finish cutscene. It counts only while the cutscene has started
			// and its end handler has not yet run.
			if(_started_finished_cutscene && !_cutSceneFinished)
			{
				_finished_cutscene_elapsed += elapsed_time;
				
				// _CutSceneEnd also clears _started_finished_cutscene, so setting it here as well
				// only stops this timer sooner.
				if(_finished_cutscene_elapsed >= 0.5f)
				{
					_started_finished_cutscene = false;
					_CutSceneEnd();
				}
			}
		}

		public override void prepare()
		{
			// Clears skill charge from an earlier mode before the dungeon runs; clear does the
			// same on exit.
			Logic.GameModeCommon.resetSkillChargeCount();

			// Must be matched by the Remove in clear, or the handler stays registered on
			// MessageCenter after the mode ends.
			MessageCenter.Instance.Add<Message_HeroLevelUp>(_heroLevelChanged);
		}

		void _heroLevelChanged(object sender, Message_HeroLevelUp msg)
		{
			// Stores the posted level as-is. ReceiveStartSingleGame posts level plus beyond level,
			// so that sum is what lands here.
			EnterPriviousLevel = msg.HeroLevel;
		}

		public override void clear()
		{
			// Unsubscribes first, so no level message reaches this instance during or after
			// teardown.
			MessageCenter.Instance.Remove<Message_HeroLevelUp>(_heroLevelChanged);
			
			//! 던전 컷씬
			UnityEngine.Object.Destroy(this._cutSceneAsset);

			// 스킬 차지량 다 털어낸다.
			Logic.GameModeCommon.resetSkillChargeCount();

			// 몬스터 킬 응답 대기 목록 정리.
			_reqKillMonsterIdxList.Clear();

			//컷신 시작시 대기. 혹시나 몰라 컷신뿐만 아니라 clear에서도 처리.
			if (_actionList_FinishAtkCutSceneStart != null)
			{
				// Actions registered for the cutscene start are dropped unrun if the mode ends
				// before the cutscene plays.
				_actionList_FinishAtkCutSceneStart.Clear();
				_actionList_FinishAtkCutSceneStart = null;
			}

			//! 아이템 정보
			_itemGainAtDungeon.Clear();
			// The per-dungeon gains and the exit-before-start flag are reset, so a reused instance
			// starts with empty totals.
			_goldGainAtDungeon = 0;
			_expGainAtDungeon = 0;
			_isExitBeforStartGame = false;

			// Finished makes the shield helper appear only for TimeOver, so only that case is
			// matched with a disappear here.
			if(_overReason == OverReason.TimeOver)
			{
				Manager.Instance.OnShieldHelperDisappear(this);
			}

			SingleBossKilled = false;
		}

		/// <summary>
		/// Hero units go through per-mode level correction, then HP is reset so the hero starts the
		/// dungeon at full.
		/// </summary>
		public override void heroLoadComplete(UnitRef unit)
		{
			// 유닛이 유효하지 않으면 아무것도 하지 않는다.
			if (!Ref.check(unit))
				return;

			// 히어로의 레벨이나 HP 보정
			Logic.Heroes.SetHeroLevelCorretionPerMode(unit.asHero());

			// HP를 강제로 초기화
			unit.get().resetHP();
		}

		/// <summary>
		/// Adds to a running total that clear sets back to zero.
		/// </summary>
		public void AddGainGold(int gold)
		{
			_goldGainAtDungeon += gold;
		}

		/// <summary>
		/// Merges gains by PParamID into _itemGainAtDungeon. The first item with a given PParamID
		/// makes a new entry with ItemIdx set to INVALID_ITEM_IDX. For an instance already in the
		/// inventory, the entry's stack is overwritten with the reported stack minus the held
		/// stack; it is not added to. Example: reported 15 and held 12 gives 3.
		/// </summary>
		public void AddGainItem(List<ItemData> items)
		{
			for (int i = 0; i < items.Count; ++i)
			{
				var gainItem = items[i];

				//! 던전에서 갖은 아이탬 갯수 증가
				ItemData itemData = _itemGainAtDungeon.Find((ItemData x) => x.PParamID == gainItem.PParamID);
				// A missing entry copies every field from the gain, including its ItemStack. That
				// value stays if the item is not in the inventory.
				if(itemData == null)
				{
					itemData = new ItemData()
					{
						ItemIdx = Constants.INVALID_ITEM_IDX,
						PParamID = gainItem.PParamID,
						IsEquipped = gainItem.IsEquipped,
						EnchantLevel = gainItem.EnchantLevel,
						IsLock = gainItem.IsLock,
						ItemStack = gainItem.ItemStack,
						itemOptionDataList = gainItem.itemOptionDataList,
						ItemState = gainItem.ItemState,
						UniqueOptionDataList = gainItem.UniqueOptionDataList,
						OptionSkillDataList = gainItem.OptionSkillDataList,
						SubGrade = gainItem.SubGrade,
						AcquireType = gainItem.AcquireType,
						ExtraLevel = gainItem.ExtraLevel,
						ExtraEnchantPoint = gainItem.ExtraEnchantPoint
					};

					// The entry joins the list before the inventory check, so the stack
					// subtraction below applies to the new entry too.
					_itemGainAtDungeon.Add(itemData);
				}

				//! 현재 인벤에 존재하는 아이템 인스턴스일 경우는 소유하고 있는 갯수를 제외한다.
				Item curItem = Account.Instance.ItemContainer.GetItemByIdx(gainItem.ItemIdx);
				// Items not yet in the inventory keep their reported stack. For a repeated
				// PParamID that is the first gain's stack, not a sum.
				if(curItem != null)
				{
					// The difference can be zero or negative if the inventory already holds as
					// many or more.
					itemData.ItemStack = gainItem.ItemStack - curItem.ItemStack;
				}
			}
		}

		/// <summary>
		/// Running total, reset to zero in clear.
		/// </summary>
		public void AddGainExp(int exp)
		{
			_expGainAtDungeon += exp;
		}

		/// 던전 진입 요청
		public static void Request_SingleGame(int dungeonPParamID)
		{
			// 차원포탈 트랩인 경우에는 트랩 이펙트가 끝난 후에 게임 서버에 던전 입장 요청을 한다.
			AfterAction_PortalCasting afterAction	= new AfterAction_PortalCasting();
			// The dungeon id is boxed as the first argument. The end action reads it back from
			// World's AfterAction_PortalCasting, not from this local object.
			afterAction.Arguments					= new object[1]{ dungeonPParamID };
			// The end action is static and takes no arguments, so it depends on the World state
			// holding the arguments.
			afterAction.EndAction					= _Action_PortalSkill_End;

			// If the portal casting does not start, the enter request is sent right away;
			// otherwise the portal effect triggers it when it ends.
			if(SingletonMB<World>.Instance.StartSkillAction_PortalCasting(afterAction) == false)
				_Action_PortalSkill_End();
		}

		private static void _Action_PortalSkill_End()
		{
			// The network wait indicator is shown here and hidden at the top of whichever reply
			// callback runs.
			IGameSender gameSender = Network.Interface.sender<IGameSender>();
			Manager.Instance.ShowNetworkResponse();
			// Reply handler for normal dungeons. On success it stores the server's clear count in
			// CurrDungeon_ClearCount for the result window's magnification label.
			Action<ErrorResult, List<CostData>, byte> callback = (error_result, resultCostList, clearCount) =>
			{
				Manager.Instance.HideNetworkResponse();
				if (error_result != ErrorResult.SUCCESS)
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION_TITLE);
					string desc = string.Empty;
					// FAILED_NOT_CONTENT_USAGE_CONDITIONS gets the localized condition text; every
					// other error shows its enum name.
					if (error_result == ErrorResult.FAILED_NOT_CONTENT_USAGE_CONDITIONS)
					{
						desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION);
					}
					else
						desc = error_result.ToString();

					// The message box arguments are passed through unchanged, as in the other
					// error boxes in this class.
					MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					
					// Return-to-field actions are attached only when the current mode is a single
					// dungeon. The OK button and escape both prepare a change to the last field
					// map.
					if(SingletonMB<World>.Instance.getCurrentGameModeType() == global::PO.GameMode.Type.Dungeon_Single)
					{
						messageBox.setButtonInfo(MessageBox.ButtonType._1, delegate()
						{
							Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
						});
						
						messageBox.SetCallbackTouchEscape(delegate()
						{
							Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
						});
					}
				}
				else
				{
					CurrDungeon_ClearCount = clearCount;
				}
			};

			// Infinity tower reply handler. It matches the normal one except that its reply has no
			// clear count, so success only hides the indicator.
			Action<ErrorResult, List<CostData>> callbackInfinity = (error_result, resultCostList) =>
			{
				Manager.Instance.HideNetworkResponse();
				if (error_result != ErrorResult.SUCCESS)
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION_TITLE);
					string desc = string.Empty;
					if (error_result == ErrorResult.FAILED_NOT_CONTENT_USAGE_CONDITIONS)
					{
						desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_DUNGEON_ERROR_CONDITION);
					}
					else
						desc = error_result.ToString();

					MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					
					if(SingletonMB<World>.Instance.getCurrentGameModeType() == global::PO.GameMode.Type.Dungeon_Single)
					{
						messageBox.setButtonInfo(MessageBox.ButtonType._1, delegate()
						{
							Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
						});
						
						messageBox.SetCallbackTouchEscape(delegate()
						{
							Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
						});
					}
				}
			};

			// Unboxing with an int cast requires that the first argument is a boxed int, as
			// Request_SingleGame stores it.
			int dungeonId = (int)SingletonMB<World>.Instance.AfterAction_PortalCasting.Arguments[0];

			PParam3.PParamData_One.Data_DungeonInfo dungeonPreference = PParam.Instance.GetData_DungeonInfo(dungeonId);
			// Infinity tower entry sends the account's selected floor instead of the dungeon id
			// and uses the callback without a clear count.
			if (dungeonPreference.Type == (byte)DungeonType.InfinityTower)
			{
				int floor = Account.Instance.SelectInfinityTowerFloor;

				gameSender.Req_EnterSingleGame_Infinity(floor, callbackInfinity);
			}
			else
			{
				//! 지금 유저들에 맞는 클리어 카운트를 넘겨줘, 이 카운트만큼 주신 카운트 보상 배수를 클라에서 표현해준다.
				int currentRewardTicketClearCount = Account.Instance.DungeonManager.GetCurrentDungeonTicketClearCount(dungeonPreference);
				
				gameSender.ReqEnterSingleGame(dungeonId, (byte)currentRewardTicketClearCount, callback);

			}

			// Both portal hooks are cleared once the request is sent. This happens right away, not
			// in the reply, so a later portal cast starts without these arguments.
			Skill.SKILL_InvasionPortal.FinishedCallback = null;
			SingletonMB<World>.Instance.AfterAction_PortalCasting = null;
		}

		// 서버로부터 싱글게임 시작 허가를 받을 때.
		public static void Receive_SendEnterSingleGame(string ip, int port, int zonePParamID, int zone_idx, long hero_idx, int unit_idx)
		{
			// 메시지 박스를 닫은 후에 로딩 씬으로 진입한다.
			SingletonMB<PO.UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();

			// Pending party invites are cancelled before the loading screen starts.
			Logic.Party.AllCancelInviteRequest();

			// 로딩씬 보이기
			var normalLoadingData = new UI.NormalLoadingData();
			// The loading screen takes the zone id as its destination map.
			normalLoadingData.DestinationMapID = zonePParamID;
			Loading.Instance.Show(Loading.Type.Normal, true, normalLoadingData);

			// Send_ServerLoadCompleteCallback 등록
			PO.Network.GameReceiver.Send_ServerLoadCompleteCallback = delegate(HeroData hero_data)
			{
				// 히어로 정보 갱신
				Account.Instance.CurrentHeroData = hero_data;
				// The item reminder cooltimes are reset from the single value carried in the hero
				// data.
				Account.Instance.ItemContainer.setReminderCooltimes(new List<float> { hero_data.UltimateGaugeChargeItemRemainTime });

				// 이동할 PParam 설정
				Logic.Map.prepareEnterSingleDungeon((_ID_DungeonInfo)zonePParamID, () =>
					{
						Account.Instance.DungeonManager.SetCurrenctPlayDungeon(zonePParamID);
					});
			};
		}

		// 던전 게임을 시작 가능.
		public static void ReceiveStartSingleGame(int dungeonPParamID)
		{
			// World sync prepare goes first, then the load-completed message is posted with World
			// as sender.
			Logic.WorldSync.sendPrepare();
			MessageCenter.Instance.Post<Message_LoadCompleted>(SingletonMB<World>.Instance, new Message_LoadCompleted());

			Message_HeroLevelUp msg = new Message_HeroLevelUp();
			// The level sent is level plus beyond level, for example 80 + 5 = 85.
			// _heroLevelChanged stores that sum in EnterPriviousLevel.
			msg.HeroLevel = Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel;
			msg.IsInit = true;
			MessageCenter.Instance.Post<Message_HeroLevelUp>(null, msg);
			// After this flag is set, an exit-button ending sends a give-up request instead of
			// building a local result.
			SingletonMB<World>.Instance.getGameMode<Dungeon_Single>().RecvServerStarted = true;
		}

		public override void loadMainUI(Action completeCallback)
		{
			// The caller's callback runs first, before the infinity tower widget changes below.
			Manager.Instance.Setup(PO.UI.Manager.UIType.Dungeon, true, () =>
				{
					if (completeCallback != null)
						completeCallback();

					// The cast zero stays the type when dungeon data is missing, so the infinity
					// tower branch is skipped.
					DungeonType dungeonType = 0;
					//! 타입정보를 가져와서 하나의 형태만 추가한다.

					PParam3.PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapResourceID);
					if(dungeonData != null)
					{
						dungeonType = (DungeonType)dungeonData.Type;
					}

					if (dungeonType == DungeonType.InfinityTower)
					{
						// In the infinity tower the item quickslot is hidden and the top-right
						// widget switches to tower mode. A widget that is not found is skipped.
						WigItemQuickslot quickslot = SingletonMB<World>.Instance.getMainUI().GetWidget<WigItemQuickslot>();
						if (quickslot != null)
							quickslot.gameObject.SetActive(false);

						WigRightTopDungeon widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();
						if (widget != null)
						{
							widget.SetButton_InfinityTowerMode();
						}
					}
				});
		}

		// 로딩 UI가 나간 후 컷신 타임라인이 시작되기까지에 대한 이벤트을 위해 불린다.
		public override void mapLoadCompleted()
		{
			// The exit-confirm action is ignored once _overReason is set, so a run that is already
			// ending does not send a second exit.
			WorldMainUI wmui = Manager.Instance.GetUIBase<WorldMainUI>();
			wmui.GetWidget<WigRightTopDungeon>().SetExitConfirmAction(() =>
				{
					if (_overReason != OverReason.None)
						return;

					// 주의 : 이 버튼을 눌러도 자유롭게 벗어나지 못하는 상황이 있다.
					// 이런 상황에서는 이 버튼이 비활성화 되어 있어야 할 것이다.
					SingleGameOver(OverReason.ExitButton);
				});

			// The map collider's bounds give the minimap's world rectangle. The collider is hidden
			// afterward.
			MapCollider mapCollider = SingletonMB<World>.Instance.GetMapCollider();
			PParam3.PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapResourceID);
			
			// 미니맵 등록
			WigMinimap minimapWidget = wmui.GetWidget<WigMinimap>();
			if (minimapWidget != null && mapCollider != null)
			{
				Vector3 center = mapCollider.GetCenter();
				Vector3 size = mapCollider.GetSize();
				// The corners run from top-left to bottom-right in world X/Z. Example: centre (10,
				// 0, 20) and size (40, 0, 60) give from (-10, 0, 50) and to (30, 0, -10).
				Vector3 minimapFrom = new Vector3(center.x - size.x/2, 0, center.z + size.z/2);
				Vector3 minimapTo = new Vector3(center.x + size.x/2, 0, center.z - size.z/2);

				string name = string.Empty;
				// Dungeons whose Type is 14 take a floor name from the selected floor; others use
				// their name text id.
				if (dungeonData.Type == 14)
				{
					name = Utility.GetInfinityTowerFloorName(Account.Instance.SelectInfinityTowerFloor, true);
				}
				else
				{
					name = StringTable.GetString((_ID_TextTable)dungeonData.Name);
				}

				minimapWidget.Init(name,
						dungeonData.MiniMapNormal,
						dungeonData.MiniMapLarge,
						minimapFrom,
						minimapTo,
						dungeonData.MapRoateAngle);

				// 충돌체 숨김
				mapCollider.gameObject.SetActive(false);

				// 미니맵 등록 : 차원 포탈
				var portalAreaList = Singleton<AreaManager>.Instance.getAreas<Area_TriggerPortal>();
				for (int i = 0; i < portalAreaList.Count; ++i)
					minimapWidget.AddPortalObject(portalAreaList[i].GetPortalType(), portalAreaList[i].GetAreaName(), portalAreaList[i].getTransform());
			}

			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
			if (Ref.check(mainHero))
			{
				// HP is reset again once the map is ready, in addition to the reset in
				// heroLoadComplete.
				mainHero.get().resetHP();
			}

			//스토리 던전이라면 혹시 몰라 마을 돌아갈시 stroy를 실행
			if (dungeonData.Type == (int)DungeonType.Story)
			{
				// For story dungeons a flag is set on the reserved popup info so the story runs on
				// return to town.
				Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.IsReturnStroy = true;
			}

			// The same sum as in ReceiveStartSingleGame, recomputed from the account, so the
			// "before" level exists even if no level message arrives.
			EnterPriviousLevel = Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel;

			// The main helper widget is hidden in the infinity tower and shown in every other
			// dungeon.
			if (SingletonMB<World>.Instance.CurrentInifinityTower())
			{
				WigMainHelper blueBoxWidget = wmui.GetWidget<WigMainHelper>();
				blueBoxWidget.gameObject.SetActive(false);
			}
			else
			{
				WigMainHelper blueBoxWidget = wmui.GetWidget<WigMainHelper>();
				blueBoxWidget.gameObject.SetActive(true);
			}

		}

		public override void unitAppear(UnitRef unit)
		{			
			// Units can appear before the UI exists; both guards skip minimap registration until
			// then.
			if (Manager.Instance == null)
				return;
			
			if (Manager.Instance.UIBase == null)
				return;
			// 유닛 찾기 UI Widget 추가
			WigMinimap minimapWidget = Manager.Instance.UIBase.GetWidget<WigMinimap>();
			// Only heroes, NPCs and monsters get minimap markers; other unit types are ignored.
			switch (unit.get().getType())
			{
				case UnitType.Hero:
					minimapWidget.AddHeroObject(unit.asHero());
					break;
				case UnitType.Npc:
					minimapWidget.AddNpcObject(unit.asNpc());
					break;
				case UnitType.Monster:
					minimapWidget.AddMonsterObject(unit.asMonster());
					break;
			}
		}

		public override void unitDead(UnitRef unit)
		{
			// Only monster deaths remove a minimap marker here. Heroes keep theirs until
			// unitDisappear.
			switch (unit.get().getType())
			{
				case UnitType.Monster:
					Manager.Instance.UIBase.GetWidget<WigMinimap>().DeleteMinimapObj(unit.get().UnitIdx);
					break;
			}
		}

		public override void unitDisappear(UnitRef unit)
		{			
			// The same UI guards as unitAppear. Once past them, the later UIBase check always
			// passes.
			if (Manager.Instance == null)
				return;
			
			if (Manager.Instance.UIBase == null)
				return;
			
			// UI 컨트롤 해제
			if (Manager.Instance.UIBase != null)
			{
				//! 미니맵 정리
				WigMinimap minimapWidget = Manager.Instance.UIBase.GetWidget<WigMinimap>();
				if(minimapWidget != null)
				{
					minimapWidget.DeleteMinimapObj(unit.get().UnitIdx);
				}
			}

			// The label and target entries are keyed differently: labels by unit tag idx, targets
			// by UnitIdx.
			if (Manager.Instance.UnitLabelManager != null)
					Manager.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());

			if (Manager.Instance.SimpleTargetManager != null)
					Manager.Instance.SimpleTargetManager.Delete(unit.get().UnitIdx);
		}

	#region Single Dungeon API
		/// <summary>
		/// finishDatas[0] must be a boxed OverReason and finishDatas[1] a boxed float of seconds.
		/// Unboxing a boxed double with the float cast throws InvalidCastException. Only
		/// MonsterKill and TimeOver start a finish sequence; other reasons only store the reason
		/// and duration.
		/// </summary>
		public void Finished(params object[] finishDatas)
		{
			// 타입 추출
			OverReason overReason	= (OverReason)finishDatas[0];
			
			_overReason = overReason;
			_stateDurationTime = (float)finishDatas[1];

			// Monster-kill ending: the boss is flagged, the clear request is sent at once, and the
			// finish cutscene is played.
			if (_overReason == OverReason.MonsterKill)
			{
				// Drop delay를 가진 몬스터를 찾아서 딜레이 속성 추가
				// 던전 보스 몬스터 죽을 때 몬스터 사운드 나는 것을 방지.
				var list = MonsterManager.Instance.GetAllDeadMonsterInfo();
				if (list.Count > 0)
				{
					// Only the first dead monster whose param type is Boss gets DropDelay; any
					// others are left as they are.
					var findResult = list.Find(v=> PParam.Instance.GetData_Monster((int)v.PParamId).Type == (int)MonsterType.Boss);
					if (findResult != null)
						findResult.DropDelay = true;
				}

				// SingleGameOver freezes units and sends the clear before the cutscene is loaded,
				// so the reply can arrive while the cutscene plays.
				SingleGameOver(_overReason);
				_PlayFinishCutScene(_CutSceneStart, _CutSceneEnd);
			}
			else if (_overReason == OverReason.TimeOver)
			{
				//! 불값 체크를 위해서 최대한 처리는 빨리해준다.
				Manager.Instance.OnShieldHelperAppear(this);
				// The system message id and the UI cleanup run before SingleGameOver, so the
				// time-over notice shows during the 2 s delay.
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100650);
				Singleton<Manager>.Instance.DestroyHeroDieAndReviveUI();
				SingleGameOver(_overReason);
				// Set after SingleGameOver has stored _actionTimeOverDelay, so update finds the
				// action when the delay ends.
				_currentFinishState = FinishState.Delay_SendTimeOver;
			}
		}

		/// <summary>
		/// Monster kill requests waiting for a reply. Duplicates are allowed, and Remove drops the
		/// first match only.
		/// </summary>
		public bool IsExistDieMonsterReqLine()
		{
			return (_reqKillMonsterIdxList.Count > 0);
		}

		public void AddDieMonsterReqLine(int dieMonsterIdx)
		{
			_reqKillMonsterIdxList.Add(dieMonsterIdx);
		}

		public void RemoveDieMonsterReqLine(int dieMonsterIdx)
		{
			_reqKillMonsterIdxList.Remove(dieMonsterIdx);
		}

		public int GetDieMonsterIdxInReqLine()
		{
			// An empty queue returns 0, so callers can't tell it apart from an index of 0.
			if (_reqKillMonsterIdxList.Count == 0)	return 0;

			// The oldest entry is returned and not removed; RemoveDieMonsterReqLine must be called
			// when its reply arrives.
			return _reqKillMonsterIdxList[0];
		}

		public bool IsExistOverReason()
		{
			// True once any ending has begun, including an exit; the exit-confirm action checks
			// this to ignore repeats.
			return (_overReason != OverReason.None);
		}

		public bool IsFinishState()
		{
			// True during the time-over delay, the result wait and the result display.
			return (_currentFinishState != FinishState.None);
		}

		//컷신 시작시 콜백 액션 추가.
		public void AddActionFinishAtkCutSceneStart(Action callbackCutSceneStart)
		{
			// The list is created when first needed. A delegate equal to one already in the list
			// is skipped, so each handler runs once at cutscene start.
			if (_actionList_FinishAtkCutSceneStart == null)
				_actionList_FinishAtkCutSceneStart = new List<Action>();

			if (_actionList_FinishAtkCutSceneStart.Contains(callbackCutSceneStart))
				return;

			_actionList_FinishAtkCutSceneStart.Add(callbackCutSceneStart);
		}

		// 연출 컷씬 실행
		private void _PlayFinishCutScene(Action actionStart = null, Action actionEnd = null)
		{
			// The cutscene prefab is loaded by bundle and asset name. The result is kept in
			// _cutSceneAsset so clear can destroy it.
			const string bundle = "Cutscene/Prefabs";
			const string asset = "DungeonFinish_Cutscene";
			_cutSceneAsset = SingletonMB<ResourceManager>.Instance.Load(bundle, asset) as GameObject;

			// The asset's own CutsceneManager child is installed only when World has none yet.
			if (SingletonMB<World>.Instance.CutsceneManager == null)
			{
				GameObject d = Utility.findChild(_cutSceneAsset, "CutsceneManager").gameObject;
				CinemaDirector.CutsceneManager _cutsceneManager = d.GetComponent<CinemaDirector.CutsceneManager>();
				SingletonMB<World>.Instance.SetCutsceneManager(_cutsceneManager);
			}

			// Cutscene Init
			GameObject cutsceneObj = Utility.findChild(_cutSceneAsset, "Cutscene_BossFinish");
			CinemaDirector.Cutscene cutscene = cutsceneObj.GetComponent<CinemaDirector.Cutscene>();

			// Every shot in the cutscene is redirected to the current game camera instead of the
			// prefab's cameras.
			var _cinemaShotList = cutsceneObj.GetComponentsInChildren<CinemaDirector.CinemaShot>();
			for (int i = 0; i < _cinemaShotList.Length; ++i)
			{
				_cinemaShotList[i].shotCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
			}

			// Cutscene actor change
			GameObject goCurFollowCameraOffset			= Utility.findChild(_cutSceneAsset, "CameraOffsetActorTrackGroup");
			{ // 현재 따라다니는 카메라 오프셋 지정
				// Three actor tracks are rebound to live objects: the camera offset (A), the
				// camera (B) and the main hero's model (C). Any existing placeholder actor is
				// deactivated so it stays out of the shot.
				GameObject currCameraAnchor					= SingletonMB<CameraAnchor>.Instance.GetCurrentCameraOffsetObj();

				// A
				CinemaDirector.ActorTrackGroup actor		= goCurFollowCameraOffset.GetComponent<CinemaDirector.ActorTrackGroup>();
				{
					// 컷신 노출 안 시킴
					Transform origin = actor.Actor;
					if (origin != null)
					{
						origin.gameObject.SetActive(false);
					}
					actor.Actor								= currCameraAnchor.transform;
				}

				// B
				GameObject goCurFollowCamera = Utility.findChild(_cutSceneAsset, "CamActorTrackGroup");
				{
					CinemaDirector.ActorTrackGroup camActor		= goCurFollowCamera.GetComponent<CinemaDirector.ActorTrackGroup>();
					camActor.Actor								= SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform;
				}

				// C
				GameObject goCurFollowHero					= Utility.findChild(_cutSceneAsset, "HeroActorTrackGroup");
				{
					CinemaDirector.ActorTrackGroup heroActor		= goCurFollowHero.GetComponent<CinemaDirector.ActorTrackGroup>();
					{
						Transform origin = heroActor.Actor;
						if (origin != null)
						{
							origin.gameObject.SetActive(false);
						}

						// The main hero must be valid here; this line calls get() without a check.
						heroActor.Actor							= SingletonMB<World>.Instance.getMainHero().get().getModelGameObject().transform;
					}

					//던전끝난 후 컷씬이 시작되기 바로 전에 호출될 것을 정한다.
					CinemaDirector.CDInitDungeonFinish init = Utility.findChildComponent<CinemaDirector.CDInitDungeonFinish>(cutsceneObj, "InitDungeonFinish");
					// actionStart runs when the cutscene's init component fires and actionEnd when
					// its finalize component fires.
					init.ActionCutSceneInitialize = actionStart;

					//던전끝난 후 컷씬이 끝난 후에 호출될 것을 정한다.
					CinemaDirector.CDFinalizeDungeonFinish finish = Utility.findChildComponent<CinemaDirector.CDFinalizeDungeonFinish>(cutsceneObj, "FinalizeDungeonFinish");
					finish.ActionCutSceneFinalize = actionEnd;
					
					// The finished handler is added after Play. It turns the camera back on and
					// releases FOV control.
					cutscene.Play();
					cutscene.CutsceneFinished += delegate(object sender, CinemaDirector.CutsceneEventArgs e) {
						SingletonMB<CameraAnchor>.Instance.CurrentCamera.gameObject.SetActive(true);
						SingletonMB<CameraAnchor>.Instance.FOVControllByCutScene = false;
					};
				}
			}

			return;
		}

		//컷신 시작 시에 일어나는 이벤트
		private void _CutSceneStart()
		{
			// Freezes the scene for the cutscene: limited rendering, no auto battle, escape
			// locked, and the cutscene in control of FOV.
			Options.temporaryLimitRender(this, false, true);
			SingletonMB<World>.Instance.AutoPlayManager.DisableBattle();
			SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.SingleDungeon);
			SingletonMB<CameraAnchor>.Instance.FOVControllByCutScene = true;

			// The main UI, open windows except PowerSave, item and potion detail popups, and
			// message boxes are closed or hidden, so none overlay the cutscene.
			Manager.Instance.GetUIBase<WorldMainUI>().Hide();
			Manager.Instance.GetUIBase<WorldMainUI>().GetWindowManager().CloseWindowAll(WinID.PowerSave);

			Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<ItemDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "");
			Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "");

			if (SingletonMB<MessageBoxManager>.Instance != null)
				SingletonMB<MessageBoxManager>.Instance.Clear();

			// Labels, quest marks, targets and bubble talk boxes are hidden, and the UI camera is
			// off until _CutSceneEnd turns it back on.
			Manager.Instance.UnitLabelManager.HideAll();
			Manager.Instance.QuestMarkManager.HideAll();

			Manager.Instance.SimpleTargetManager.Clear(true);
			SingletonMB<World>.Instance.TargetUnitManager.Hide();

			SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Bubble);
			Manager.Instance.UICamera.enabled = false;

			// Starts the 0.5 s fallback in update that ends the cutscene state even if the
			// finalize callback never arrives.
			_started_finished_cutscene = true;
			_finished_cutscene_elapsed = 0f;

			//컷신 시작할 때 불려질 액션모음.
			if (_actionList_FinishAtkCutSceneStart != null)
			{
				// Registered start actions run in order and the list is then dropped, so later
				// registrations start a new list.
				for (int i = 0; i < _actionList_FinishAtkCutSceneStart.Count; ++i)
					_actionList_FinishAtkCutSceneStart[i]();

				_actionList_FinishAtkCutSceneStart.Clear();
				_actionList_FinishAtkCutSceneStart = null;
			}

			//battle back shield를 갱신.
			Manager.Instance.RefreshShieldHelper(this);

			// The end sound plays at the main hero's head-up dummy position.
			Vector3 ListenerPos = SingletonMB<World>.Instance.getMainHero().get().getDummyPosition(DummyBone.DummyBoneType.Headup);

			SoundHelper.startSound("SndUI_Stage_end", null, ListenerPos);
		}

		//컷신 끝나는 경우 처리
		private void _CutSceneEnd()
		{
			// Both the cutscene's finalize callback and the update fallback call this method; only
			// the first call does the work.
			if (_cutSceneFinished)
				return;

			_started_finished_cutscene = false;

			var main_hero = SingletonMB<World>.Instance.getMainHero();
			// An invalid hero is only logged. The camera and stance steps below still run with it.
			if (Ref.check(main_hero) == false)
			{
				Logger.error("내 히어로가 null이다!!!");
			}
			
			// The camera goes back to its last mode, follows the hero again, and syncs its offset
			// with that mode.
			SingletonMB<CameraAnchor>.Instance.changeMode(Account.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
			SingletonMB<CameraAnchor>.Instance.setFollowTarget(main_hero);
			SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Account.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
			SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.SingleDungeon);

			SingletonMB<World>.Instance.getMainUI().WigJoypad.enable();
			// Hero control is re-enabled with false as the argument and the joystick is turned
			// back on.
			HeroController.Instance.enable(false);
			Manager.Instance.UICamera.enabled = true;

			Manager.Instance.GetUIBase<WorldMainUI>().Show();

			Manager.Instance.UnitLabelManager.ShowAll();
			Manager.Instance.QuestMarkManager.ShowAll();

			Manager.Instance.SimpleTargetManager.Show();
			SingletonMB<World>.Instance.TargetUnitManager.Show();

			// The stance resets after half the finish duration; for example, 4 s gives 2 s after
			// the cutscene ends.
			CoroutineDelegate.Instance.startTimer(_stateDurationTime*0.5f, ()=>
			{
				_BattleStanceToNormal(main_hero);
			});

			// Marked finished at the end, then active projectiles are cleared.
			_cutSceneFinished = true;
			ProjectileLauncher.Instance.clear();
		}

		private void _BattleStanceToNormal (HeroRef main_hero)
		{
			// A hero that was lost during the delay is logged and left untouched.
			if (Ref.check(main_hero))
			{
				main_hero.get().setBattleStance(BattleStance.Normal);
			}
			else
			{
				Logger.error("내 히어로가 null이다!!!");
			}
		}

		//! 던전의 결과치를 표시한다.
		public void DisplayDungeonResult()
		{
			// View mode is closed before the result window is built.
			Manager.Instance.CloseViewMode();

			//! 결과치를 보여준다.
			DungeonManager dungeonManager = Account.Instance.DungeonManager;

			// Set earlier by _ProcessDungeonResultData. When it is null the window still opens but
			// gets no result info.
			DungeonResult.Data resultData = dungeonManager.ResultData;
			
			//! 여기서 센터라인은 없애준다.
			WorldMainUI  worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
			if(worldMainUI != null)
			{
				worldMainUI.HideUIWhenDungeonEnd();
			}
			
			// The result window is created on the top layer. It is told whether the player left
			// before the start, so it can skip showing results.
			DungeonResult_Single  dungeon_single_result_ui = Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<DungeonResult_Single>("UIPrefab_DungeonResult_Single", Manager.Layer.TOP, 400);
			//! 컷신이 끝나고 보상은 받지 않고 던전에서 나가면 결과창을 보여주지 않기 위해서 체크 셋팅
			dungeon_single_result_ui.SetIsExitBeforStart(_isExitBeforStartGame);

			// 던전 결과 설정
			if (resultData != null)
			{
				// Three callbacks: the hero presentation start, a level-up effect and an awaken
				// level-up effect, each with the level passed by the window.
				dungeon_single_result_ui.SetResultInfo(resultData, 
					//! 영웅 연출이 시작될 때 가이딩 함수
					delegate()
					{

						//! 몬스터를 모두 처치한 상태가 아니라면 시작 위치값으로 주인공을 지정위치로 이동시킨다.
						if (_overReason != OverReason.MonsterKill)
						{
							// Except for monster-kill endings, the hero is moved to the StartPoint
							// area's position and direction before the result camera starts.
							Area_Point area = Singleton<AreaManager>.Instance.getArea<Area_Point>("StartPoint");
							if (area != null)
							{
								HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
								main_hero.get().setPosition(area.getPosition());
								main_hero.get().setDirection(area.getDirection());
							}
						}

						// The camera moves to DungeonFinish mode on the main hero and focuses left
						// for the result display.
						SingletonMB<CameraAnchor>.Instance.changeMode(Account.Instance.CurrentHeroID, CameraMode.DungeonFinish, SingletonMB<World>.Instance.getMainHero(), SingletonMB<World>.Instance.getMainHero().asUnit(), 0f, true);
						SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);

						//! Hero 연출을 시작한다.
						Logic.Heroes.PlayCombatResultAnimation(resultData.DisplayType);
					},
					//! 레벨이 올랐을 경우에 레벨업 이펙트가 생성될 수 있도록 셋팅.
					delegate(int level)
					{
						PO.Logic.Heroes.heroLevelupEffect(false, level);
					},
					//! 각성이 올랐다면.
					delegate(int level)
					{
						PO.Logic.Heroes.heroAwakenLevelupEffect(false, level);
					}
				);
			}

			// Uses the static clear count from the enter reply; it is set even when no result data
			// exists.
			dungeon_single_result_ui.SetRewardMagnificationLabel(CurrDungeon_ClearCount);
		}

		//! 싱글 던전 종료
		public void SingleGameOver(OverReason overReason)
		{
			// 이 함수에서는 overReason에 대한 처리를 하는 것이 아니라 서버에 던전 종료 통보만 한다.
			// 던전 종료에 대한 처리는 이후 서버에서 응답 받은 이후에 하게 됨.

			bool wasStarted = !Started;
			// wasStarted is true when Started was false on entry, that is, startGame had not run.
			// The ExitButton branch uses it.
			Started = false;

			// After the boss kill an exit does nothing more; Started has still been cleared above.
			if (overReason == OverReason.ExitButton && SingleBossKilled)
				return;

			MultipleDamageDisplay.clear();

			// The dungeon timer stops before the units freeze.
			Account.Instance.DungeonManager.EndDungeonTimer();

			// 모든 몬스터들의 행동을 금지시킨다.
			List<MonsterRef> allMonsters = Singleton<UnitManager>.Instance.getAllMonsters();
			// Every monster stops moving and loses its buffs and skills.
			for (int i = 0; i < allMonsters.Count; ++i)
			{
				allMonsters[i].get().MoveOrWait(false);
				allMonsters[i].get().finishAllBuff();
				allMonsters[i].get().finishAllSkill();
			}

			// Events pause and traps stop. OnReConnectedGameServer is the path that resumes them.
			Singleton<Event.Register>.Instance.StopEventSystem();
			Singleton<TrapManager>.Instance.SetPause(true);

			SingletonMB<World>.Instance.AutoPlayManager.StopAll();

			SingletonMB<World>.Instance.getMainUI().WigJoypad.disable();
			// The joystick is disabled and hero control stopped, so the player can't act while the
			// reply is pending.
			HeroController.Instance.stop();

			List<HeroRef> allHero = Singleton<UnitManager>.Instance.getAllHeroes();
			for (int i = 0; i < allHero.Count; ++i)
			{
				// Sub heroes go idle in normal stance and are hidden, with their AI and updates
				// stopped; the main hero stays visible.
				if (allHero[i].get().SubHero)
				{
					allHero[i].get().setBattleStance(BattleStance.Normal, true);
					allHero[i].get().playAni("N_IDLE");
					allHero[i].get().GetSubAI().Disable();
					allHero[i].get().EnableRender(false, true);
					allHero[i].get().setState(UnitState.Type.Idle);
					allHero[i].get().stopUpdate(true);
				}
			}
			
			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

			// PreLv 설정
			_resultPreLv = EnterPriviousLevel;
			// Level snapshots are taken before any reply arrives, so the result can show the
			// change.
			_resultPreAwakenLv = Account.Instance.AwakenData.AwakenLevel;

			PParam3.PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);
			int selectFloor = 0;
			// Dungeon Type 14 sends the selected floor; every other dungeon sends floor 0.
			if (dungeonData.Type == 14)
				selectFloor = Account.Instance.SelectInfinityTowerFloor;

			// Any earlier wait indicator is hidden before the new request's indicator is shown.
			Manager.Instance.HideNetworkResponse();
			IGameSender gameSender = Network.Interface.sender<IGameSender>();
			// Monster-kill endings send the clear at once; the reply goes to the shared result
			// handler with the original reason.
			if (overReason == OverReason.MonsterKill)
			{
				Manager.Instance.ShowNetworkResponse();
				gameSender.ReqClearSingleGame(dungeonData.ID, selectFloor, (byte)Clear_Rank, delegate(ErrorResult errorResult, GameResult resultData)
				{
					Manager.Instance.HideNetworkResponse();
					_OnRecvDungeonResultFromServer(errorResult, resultData, overReason);
				});
			}
			else if(overReason == OverReason.TimeOver)
			{
				// Time-over endings only store the request; update sends it after the 2 s
				// Delay_SendTimeOver wait.
				_actionTimeOverDelay = delegate()
				{
					Manager.Instance.ShowNetworkResponse();
					gameSender.ReqClearSingleGame(dungeonData.ID, selectFloor, (byte)Clear_Rank, delegate(ErrorResult errorResult, GameResult resultData)
					{
						Manager.Instance.HideNetworkResponse();
						_OnRecvDungeonResultFromServer(errorResult, resultData, overReason);
					});
				};
			}
			else if (overReason == OverReason.ExitButton)
			{
				_overReason = OverReason.ExitButton;
				// A game that never started, or whose server start never arrived, gets a local
				// GiveUp result with zero time, current levels and exp, and empty lists. No
				// request is sent.
				if (wasStarted || !RecvServerStarted)
				{
					//! 던전에 입장하기 전에 던전을 나가는 경우는 패킷 처리하지 않고 바로 나간다.
					GameResult result = new GameResult();
					result.ClearType = (int)PParam3.PParamData_One.GameClearType.GCT_GiveUp;
					result.ClearTime = 0;
					result.ExpLevelData = new ExpLevelData();
					result.ExpLevelData.HeroLevel = Account.Instance.CurrentHeroData.Level;
					result.ExpLevelData.BeyondLevel = Account.Instance.CurrentHeroData.BeyondLevel;
					result.ExpLevelData.HeroExp = Account.Instance.CurrentHeroData.Exp;
					result.ExpLevelData.BeyondExp = Account.Instance.CurrentHeroData.BeyondExp;
					result.ExpLevelData.AwakenLevel = Account.Instance.AwakenData.AwakenLevel;
					result.ExpLevelData.AwakenExp = Account.Instance.AwakenData.AwakenExp;
					result.RankType = (int)ClearRankType.CRT_None;
					result.CostDatas = new List<CostData>();
					result.UpdateItems = new List<ItemData>();
					result.DungeonPParamID = dungeonData.ID;

					_isExitBeforStartGame = true;
					// The fake result goes through the normal handler as a success, so the rest of
					// the flow is the same as a server reply.
					_OnRecvDungeonResultFromServer(ErrorResult.SUCCESS, result, OverReason.ExitButton);
				}
				else if (!_resultRecved)
				{
					gameSender.ReqGiveUpSingleGame(dungeonData.ID,
						delegate(ErrorResult errorResult, GameResult resultData)
						{
							_OnRecvDungeonResultFromServer(errorResult, resultData, overReason);
						});
				}
			}
			else if (overReason == OverReason.GiveUpSingle)
			{
				// Give-up sends the request only before any result; without one, the reason and
				// state stay unchanged.
				if (!_resultRecved)
				{
					_overReason = OverReason.GiveUpSingle;
					gameSender.ReqGiveUpSingleGame(dungeonData.ID,
						delegate(ErrorResult errorResult, GameResult resultData)
						{
							_OnRecvDungeonResultFromServer(errorResult, resultData, overReason);
						});
				}
			}
		}

		public UI.UIBackShield.DisplayInfo GetDisplayInfo()
		{
			// No back shield while the finish cutscene runs or the result window is shown.
			if (_started_finished_cutscene)
			{
				return null;
			}

			if (_currentFinishState == FinishState.DisplayResult)
			{
				return null;
			}
			
			// Otherwise an invisible shield with no touch callback is used at the given depth.
			return new UI.UIBackShield.DisplayInfo
			{
				Depth = 1030,
				AlphaZero = true,
				CallbackTouch = null
			};
		}

		private void _OnRecvDungeonResultFromServer(ErrorResult errorResult, GameResult resultData, OverReason overReason)
		{
			// Hidden again here because the ExitButton give-up callback does not hide the
			// indicator itself.
			Manager.Instance.HideNetworkResponse();
			if (errorResult != ErrorResult.SUCCESS)
			{
				_ErrorDungeonOver(overReason, errorResult);
				return;
			}
			
			// A reply that succeeded but carries dungeon id 0 is treated as FAILED.
			if(resultData.DungeonPParamID == 0)
			{
				_ErrorDungeonOver(overReason, ErrorResult.FAILED);
				return;
			}

			// The result data is built first, hero updates follow, and then _resultRecved blocks
			// later give-up requests.
			_ProcessDungeonResultData((_ID_DungeonInfo)resultData.DungeonPParamID, resultData);

			Logic.Heroes.ReceiveDungeonResult(resultData);
			_resultRecved = true;

			// 던전 결과창 표시 단계로 들어감.
			_currentFinishState = FinishState.Waiting_DisplayResult;
		}

		private void _ProcessDungeonResultData(_ID_DungeonInfo resultDungeonId, GameResult gameResult)
		{
			// Note that mainHero here is fetched but not read below.
			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
			Dictionary<int, PParam3.PParamData_One.Data_ExpTable> expDataList = PParam.Instance.GetAllData_ExpTable();

			#region 패킷에서 에러가 발생할 경우를 대비해서 클라이언트 처리.
			// Time-over replies may carry zero exp, level or object fields; each zero is replaced
			// with the account's current value.
			if (gameResult.ClearType == (int)PParam3.PParamData_One.GameClearType.GCT_TimeOver)
			{
				if (gameResult.ExpLevelData.HeroExp == 0)
					gameResult.ExpLevelData.HeroExp = Account.Instance.CurrentHeroData.Exp;

				if (gameResult.ExpLevelData.BeyondExp == 0)
					gameResult.ExpLevelData.BeyondExp = Account.Instance.CurrentHeroData.BeyondExp;

				if (gameResult.ExpLevelData.HeroLevel == 0)
					gameResult.ExpLevelData.HeroLevel = Account.Instance.CurrentHeroData.Level;

				if (gameResult.ExpLevelData.BeyondLevel == 0)
					gameResult.ExpLevelData.BeyondLevel = Account.Instance.CurrentHeroData.BeyondLevel;

				if (gameResult.ExpLevelData.ObjectIdx == 0)
					gameResult.ExpLevelData.ObjectIdx = Account.Instance.CurrentUnitIdx;
			}

			// The first give-up or time-over on the account sends a tracking event once and sets a
			// flag, so later failures skip it.
			if (gameResult.ClearType == (int)PParam3.PParamData_One.GameClearType.GCT_GiveUp || gameResult.ClearType == (int)PParam3.PParamData_One.GameClearType.GCT_TimeOver)
			{
				bool firstFail = Account.Instance.readFlag(DBFlagPerAccount.FLAG_First_Fail);
				if (firstFail == false)
				{
					HiveTracking.send("First_Fail");
					Account.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_First_Fail, true);
				}
			}
			#endregion

			// 경험치, 레벨 계산			
			int gainExp = gameResult.AcquireExp;
			int gainBeyondExp = gameResult.AcquireBeyondExp;
			// The level after the run, normal plus beyond, is compared with _resultPreLv to choose
			// the exp formula.
			int currentLevel = gameResult.ExpLevelData.HeroLevel + gameResult.ExpLevelData.BeyondLevel;
			int maxlv = Logic.Account.GetHeroMaxLevel();

			// Negative gains are treated as zero.
			if (gainExp < 0)
				gainExp = 0;

			if (gainBeyondExp < 0)
				gainBeyondExp = 0;
			
			int startExp = 0;
			int pv_level = _resultPreLv;
			int pv_AwakenLevel = _resultPreAwakenLv;

			// Exp at the start of the run is the new total minus the gain, kept separately for
			// normal and beyond exp.
			int startExp_normal = gameResult.ExpLevelData.HeroExp - gainExp;
			long startExp_beyond = gameResult.ExpLevelData.BeyondExp - gainBeyondExp;

			// When the level rose, startExp is the start total minus the exp at table key pre-1.
			// Example: HeroExp 5200, gain 800, table Exp 4000 gives 400. A missing table row
			// leaves the start total unchanged.
			if (_resultPreLv < currentLevel)
			{
				if (currentLevel < expDataList.Count || _resultPreLv < expDataList.Count)
				{
					PParam3.PParamData_One.Data_ExpTable preExpData = PParam.Instance.GetData_ExpTable(_resultPreLv - 1);
					if (preExpData == null)
						startExp = startExp_normal;
					else
						startExp = startExp_normal - preExpData.Exp;
				}
				else
				{
					// Beyond levels are counted past the table size. At beyond 0 the beyond start
					// total is used as-is; otherwise the beyond exp for the level below is
					// subtracted.
					int beyondLevel = _resultPreLv - expDataList.Count;						
					if (beyondLevel == 0)
					{
						startExp = (int)startExp_beyond;
					}
					else
					{
						long expTotal = Logic.Heroes.GetHeroBeyondExp(beyondLevel - 1);
						startExp = (int)(startExp_beyond - expTotal);
					}
				}
			}

			else if (maxlv <= currentLevel)				//각성
			{			
				// Both awaken branches use the same formula: awaken exp minus gain minus the
				// awaken start exp.
				if (pv_AwakenLevel < gameResult.ExpLevelData.AwakenLevel)
				{
					startExp = (int)(gameResult.ExpLevelData.AwakenExp - gainExp - Logic.Account.GetAwakenStartExp());
				}
				else
				{
					startExp = (int)(gameResult.ExpLevelData.AwakenExp - gainExp - Logic.Account.GetAwakenStartExp());
				}
			}

			else if (expDataList.Count <= currentLevel)
			{
				// No level change in the beyond range: here the offset has an extra -1 that the
				// level-up beyond branch lacks.
				int beyondLevel = _resultPreLv - expDataList.Count - 1;
				startExp = (int)(startExp_beyond - Logic.Heroes.GetHeroBeyondExp(beyondLevel));
			}

			else
			{
				// No level change in the normal range: the start total minus the hero exp for the
				// level below.
				startExp = startExp_normal - Logic.Heroes.GetHeroExp(_resultPreLv - 1);
			}

			// The account's hero exp is overwritten with the server total before the result is
			// built.
			Account.Instance.CurrentHeroData.Exp = gameResult.ExpLevelData.HeroExp;

			DungeonResult.Data dungeonResultData = new DungeonResult.Data();
			dungeonResultData.NewRecord = false;
			dungeonResultData.GainRewardList = new List<Shared.CostSet>();
			// 결과 분석
			PParamData_One.GameClearType clearType = (PParamData_One.GameClearType)gameResult.ClearType;
			// Cleared shows Clear and counts as a new record when it is faster than the stored
			// time or has a higher rank than the stored rank.
			if (clearType == PParamData_One.GameClearType.GCT_Cleared)
			{
				dungeonResultData.DisplayType = DungeonResult.DisplayType.Clear;

				//! 이전 기록보다 좋은 클레어 타임을 기록했다면 
				DungeonManager.EnterableDungeonInfo dungeonInfo = Account.Instance.DungeonManager.GetEnterableDungeonInfo(resultDungeonId);
				if ((dungeonInfo != null && (gameResult.ClearTime < dungeonInfo.clearMsTime || (int)dungeonInfo.clearRank < gameResult.RankType)))
				{
					dungeonResultData.NewRecord = true;
				}
			}
			else if (clearType == PParamData_One.GameClearType.GCT_TimeOver)
			{
				dungeonResultData.DisplayType = DungeonResult.DisplayType.Fail;
				dungeonResultData.IsTimeOver = true;
			}
			else if (clearType == PParamData_One.GameClearType.GCT_GiveUp)
			{
				dungeonResultData.DisplayType = DungeonResult.DisplayType.Fail;
			}
			else if (clearType == PParamData_One.GameClearType.GCT_NewRecord)
			{
				// A NewRecord reply shows Clear only if it carries items or costs; otherwise it
				// shows Fail.
				if (gameResult.UpdateItems.Count > 0
					|| gameResult.CostDatas.Count > 0)
				{
					dungeonResultData.DisplayType = DungeonResult.DisplayType.Clear;
					dungeonResultData.NewRecord = true;
				}
				else
				{
					dungeonResultData.DisplayType = DungeonResult.DisplayType.Fail;
				}
			}


			// 획득한 아이탬 리스트 구함.
			int gainGold = gameResult.AcquireGold;
			// ExpandStock and gold costs are skipped. Every other amount is treated as a new
			// total, and the held amount is subtracted. Example: 1500 reported and 1200 held gives
			// a gain of 300.
			List<CostData> costDataList = gameResult.CostDatas;
			for (int i = 0; i < costDataList.Count; ++i)
			{
				Shared.CostSet cost = costDataList[i].CostSet;
				if (cost.Type != (int)PParamData_One.CostType.CT_ExpandStock)
				{
					CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)cost.Type, cost.Param);
					int beforCurrency = Account.Instance.getCurrency(currencyType);

					if (currencyType == CurrencyType.Gold)
						continue;

					Shared.CostSet gainReward = new Shared.CostSet();
					gainReward.Type = cost.Type;
					gainReward.Param = cost.Param;
					gainReward.Amount = cost.Amount - beforCurrency;
					dungeonResultData.GainRewardList.Add(gainReward);
				}
			}

			// Items not yet held are copied whole. For held items the stack becomes the reported
			// stack minus the held stack, as in AddGainItem.
			List<ItemData> newItemDataList = new List<ItemData>();
			for (int i = 0; i < gameResult.UpdateItems.Count; ++i)
			{
				Item serverItem = Account.Instance.ItemContainer.GetItemByIdx(gameResult.UpdateItems[i].ItemIdx);
				if (serverItem == null)
				{
					ItemData srcItem = gameResult.UpdateItems[i];
					newItemDataList.Add(new ItemData()
					{
						ItemIdx = srcItem.ItemIdx,
						PParamID = srcItem.PParamID,
						IsEquipped = srcItem.IsEquipped,
						EnchantLevel = srcItem.EnchantLevel,
						IsLock = srcItem.IsLock,
						ItemStack = srcItem.ItemStack,
						itemOptionDataList = srcItem.itemOptionDataList,
						ItemState = srcItem.ItemState,
						UniqueOptionDataList = srcItem.UniqueOptionDataList,
						OptionSkillDataList = srcItem.OptionSkillDataList,
						SubGrade = srcItem.SubGrade,
						AcquireType = srcItem.AcquireType,
						ExtraLevel = srcItem.ExtraLevel,
						ExtraEnchantPoint = srcItem.ExtraEnchantPoint
					});
				}
				else
				{
					ItemData newItemData = new ItemData();
					newItemData.ItemIdx = gameResult.UpdateItems[i].ItemIdx;
					newItemData.PParamID = gameResult.UpdateItems[i].PParamID;
					newItemData.IsEquipped = gameResult.UpdateItems[i].IsEquipped;
					newItemData.EnchantLevel = gameResult.UpdateItems[i].EnchantLevel;
					newItemData.IsLock = gameResult.UpdateItems[i].IsLock;
					newItemData.ItemStack = gameResult.UpdateItems[i].ItemStack - serverItem.ItemStack;
					newItemData.itemOptionDataList = gameResult.UpdateItems[i].itemOptionDataList;
					newItemData.ItemState = gameResult.UpdateItems[i].ItemState;
					newItemData.UniqueOptionDataList = gameResult.UpdateItems[i].UniqueOptionDataList;
					newItemData.OptionSkillDataList = gameResult.UpdateItems[i].OptionSkillDataList;
					newItemData.SubGrade = gameResult.UpdateItems[i].SubGrade;
					newItemData.AcquireType = gameResult.UpdateItems[i].AcquireType;
					newItemData.ExtraLevel = gameResult.UpdateItems[i].ExtraLevel;
					newItemData.ExtraEnchantPoint = gameResult.UpdateItems[i].ExtraEnchantPoint;

					newItemDataList.Add(newItemData);
				}
			}

			// BoundExp is the size of the exp span the gauge fills, chosen by the same level cases
			// as startExp.
			int boundExp = 0;
			if (_resultPreLv < currentLevel)
			{
				if (_resultPreLv < expDataList.Count)
				{
					// The normal span is the hero exp at the pre level minus the hero exp one
					// level below.
					boundExp = Logic.Heroes.GetHeroExp(_resultPreLv) - Logic.Heroes.GetHeroExp(_resultPreLv - 1);
				}

				else
				{
					int beyondLevel = _resultPreLv - expDataList.Count;
					// The beyond span is the required beyond exp for the beyond level, counted
					// past the table size.
					boundExp = PParam.Instance.GetData_BeyondLevel(beyondLevel).DemandBeyondExp;
				}
			}

			else if (maxlv <= currentLevel)
			{
				// The awaken span is the awaken end exp minus the awaken start exp.
				boundExp = (int)(Logic.Account.GetAwakenEndExp() - Logic.Account.GetAwakenStartExp());
			}

			else if (currentLevel < expDataList.Count)
			{
				boundExp = Logic.Heroes.GetHeroExp(_resultPreLv) - Logic.Heroes.GetHeroExp(_resultPreLv - 1);
			}

			else
			{
				int beyondLevel = _resultPreLv - expDataList.Count;
				boundExp = PParam.Instance.GetData_BeyondLevel(beyondLevel).DemandBeyondExp;
			}

			dungeonResultData.CurrentAwakenLv = pv_AwakenLevel;
			// True when the pre-run level had already reached the hero max level.
			dungeonResultData.IsPreMaxLevel = pv_level >= maxlv;
			dungeonResultData.PlayTime = gameResult.ClearTime;
			dungeonResultData.DungeonID = (int)resultDungeonId;
			dungeonResultData.StartExp = startExp;
			dungeonResultData.GainExp = gainExp;
			dungeonResultData.GainBeyondExp = gainBeyondExp;
			dungeonResultData.BoundExp = boundExp;
			dungeonResultData.CurrentLv = pv_level;
			dungeonResultData.GainGold = gainGold;
			dungeonResultData.HeroName = Account.Instance.CurrentHeroData.HeroName;
			dungeonResultData.GainItemList = newItemDataList;
			dungeonResultData.ResultItemList = gameResult.UpdateItems;
			dungeonResultData.Rank = (PParamData_One.ClearRankType)gameResult.RankType;
			dungeonResultData.GainTowerPoint = gameResult.AcquirePoint;

			PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)resultDungeonId);

			// Dungeons with an entry cost report the remaining ticket currency and its icon; free
			// dungeons report 0 and an empty icon.
			if (0 < dungeonData.EnterCost)
			{
				CurrencyType eCurrencyType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
				dungeonResultData.CurrentRemainCurrency = Account.Instance.CurrencyContainer.GetCurrency(eCurrencyType);

				PParamData_One.Data_CostTypeInfo data_cost = CurrencyContainer.GetCostTypeInfo(eCurrencyType);
				dungeonResultData.EnterCurrencyIconName = data_cost.Icon;
			}
			else
			{
				dungeonResultData.CurrentRemainCurrency = 0;
				dungeonResultData.EnterCurrencyIconName = "";
			}

			// On successful clears, items gathered during play are merged in. A PParamID already
			// in the list adds one to that entry's stack instead of adding the gathered entry.
			if (clearType == PParamData_One.GameClearType.GCT_Cleared
				|| clearType == PParamData_One.GameClearType.GCT_NewRecord
				|| clearType == PParamData_One.GameClearType.GCT_QuickClear)
			{
				for (int i = 0; i < _itemGainAtDungeon.Count; ++i)
				{
					ItemData originItem = dungeonResultData.GainItemList.Find((ItemData x) => x.PParamID == _itemGainAtDungeon[i].PParamID);
					if (originItem == null)
					{
						dungeonResultData.GainItemList.Add(_itemGainAtDungeon[i]);
					}
					else
					{
						originItem.ItemStack++;
					}
				}
			}

			//! 던전 결과 갱신
			DungeonManager dungeonManager = Account.Instance.DungeonManager;
			// The result is stored for DisplayDungeonResult, and the raw reply is handed to the
			// dungeon manager.
			dungeonManager.ResultData = dungeonResultData;
			dungeonManager.UpdateGameResult(gameResult);
		}

		//! 최대 레벨에 도달했을 때 마지막으로 획득한 경험치를 표시하기 위한 함수
		//! 바운드 경험치가 얼마나 획득되었는 지를 반환해주는 함수.
		private int GetLastGainExp(int gainExp, ref bool isFullExp)
		{
			// Returns how much of gainExp fits before max level. At max level any positive gain
			// sets isFullExp and returns 0.
			HeroRef hero = SingletonMB<World>.Instance.getMainHero();
			int maxLevel = Logic.Account.GetHeroMaxLevel();
			int heroLevel = hero.get().getLevel();
			int expNecessaryToLevelup = 0;
			if (PParam.Instance.GetData_ExpTable(maxLevel) != null)
			{
				expNecessaryToLevelup = PParam.Instance.GetData_ExpTable(maxLevel).Exp;
			}
			int heroExp = hero.get().getExp() + gainExp;

			if (heroLevel >= maxLevel)
			{
				if (gainExp > 0)
				{
					isFullExp = true;
					gainExp = 0;
				}
			}
			else
			{
				if (heroExp >= expNecessaryToLevelup)
				{
					int overExp = heroExp - expNecessaryToLevelup;
					// Example: hero exp 900, gain 300 and needed 1000 give 200 over, so the gain
					// returned is 100.
					gainExp = (int)Mathf.Clamp(gainExp - overExp, 0, gainExp);
				}
			}

			return gainExp;
		}

		private void _ErrorDungeonOver(OverReason overReason, ErrorResult errorResult)
		{
			// Three known errors map to localized text; any other error shows its enum name. Each
			// message is prefixed with the reason.
			string contents = string.Empty;
			
			if (errorResult == ErrorResult.FAILED_INCORRECT_DATA)
				contents = string.Format("{0} : {1}", overReason, StringTable.GetString((int)_ID_TextTable.ER_Incorrect_PreData));
			else if (errorResult == ErrorResult.FAILED_NOT_TIME_UNMET)
				contents = string.Format("{0} : {1}", overReason, StringTable.GetString((int)_ID_TextTable.ER_Not_Time_Unmet));
			else if (errorResult == ErrorResult.FAILED)
				contents = string.Format("{0} : {1}", overReason, StringTable.GetString((int)_ID_TextTable.ER_NotClearDungeon));
			else
				contents = string.Format("{0} : {1}", overReason, errorResult);

			MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show("Error", contents, eMessageBox.OK, "SndUI_Popup_01" , 6, true , 980);
			// OK and escape both leave the dungeon as GiveUpSingle, whatever the original reason
			// was.
			messageBox.setButtonInfo(MessageBox.ButtonType._1, delegate()
			{
				Logic.Map.exitSingleDungeon(OverReason.GiveUpSingle);
			});
			
			messageBox.SetCallbackTouchEscape(delegate()
			{
				Logic.Map.exitSingleDungeon(OverReason.GiveUpSingle);
			});
		}

		// 게임 서버 리커넥션 후(일반 단일 던전 플레이어 복구 신호).
		public override void OnReConnectedGameServer()
		{
			// Whether the world was playing decides whether cooldowns, the timer and control are
			// restored below.
			bool isRunning = SingletonMB<World>.Instance.NowPlaying;

			// After a reconnect, a run that was ending, or any infinity tower run, is not resumed:
			// a popup sends the player to the title state.
			if(IsExistOverReason() || SingletonMB<World>.Instance.CurrentInifinityTower())
			{
				//! 스킵은 되어 있지만 월드 연결은 안된 상황
				if(Network.Interface.sender<IGameSender>() == null)
				{
					Logger.error("리커넥션 후에 싱글던전 종료 패킷(ReqFinishSingleGame)을 보내려고 하는데 _game_sender = null 이라서 캐릭터 선택창으로 보냈다.");
					Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
					return;
				}
				
				//! 팝업 떠있는 상태일 때 기존 접속이 끊어졌다가 재접속 되었을 경우
				//! ViewMode 상태가 잠기는 것을 방지
				Manager.Instance.IgnoreHideResponse = false;

				//! 네트워크 대기 아이콘을 숨긴다.
				Manager.Instance.HideNetworkResponse();
				
				// Before the popup, hide-response is no longer ignored and the wait indicator is
				// hidden, so view mode does not stay locked.
				string title = StringTable.GetString((int)_ID_TextTable.T_MB_MESSAGE_TITLE_DISCONNECT);
				string desc = StringTable.GetString((int)_ID_TextTable.T_MB_MESSAGE_DISCONNECT_TO_VILLAGE);
				MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true , 980);
				messageBox.setButtonInfo(MessageBox.ButtonType._1, delegate()
				{
					Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
				});
				
				messageBox.SetCallbackTouchEscape(delegate()
				{
					Singleton<GameStateManager>.Instance.changeState(GameState.Type.Title);
				});
				return;
			}

			// The timer, cooldowns and control resume only if the world was playing when the
			// reconnect happened.
			if (isRunning)
				Logic.Combat.resetAllSkillCooltime();

			if (Account.Instance.DungeonManager != null && isRunning)
				Account.Instance.DungeonManager.TimeGo();
			if (HeroController.Instance != null && isRunning)
				HeroController.Instance.enable(false);

			// Events resume, each action that implements IConnectListner is told about the
			// reconnect, and then the queued reconnect actions run.
			if (Singleton<Event.Register>.Instance != null)
			{
				Singleton<Event.Register>.Instance.ResumeEventSystem();

				List<Event.Action> actions = Singleton<Event.Register>.Instance.GetActionList();
				for (int i = 0; i < actions.Count; ++i)
				{

					if (actions[i] is IConnectListner)
						(actions[i] as IConnectListner).OnReconnectedGameServer();
				}

				Singleton<Event.Register>.Instance.ExecuteReconnWaintingActions();
			}

			// Traps, monster AI and the monster manager undo what OnDisconnectedGameServer paused.
			if (Singleton<TrapManager>.Instance != null)
			{
				Singleton<TrapManager>.Instance.SetPause(false);
			}

			if (Singleton<UnitManager>.Instance != null)
			{
				Singleton<UnitManager>.Instance.SetAllMonsterAIActive(true);
			}

			if (Singleton<MonsterManager>.Instance != null)
			{
				Singleton<MonsterManager>.Instance.OnReConnectedGameServerInSingle();
			}

			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

			// A revive still pending when the connection dropped is finished locally as a success,
			// using the account's last position and HP.
			if (mainHero.get().RequestingRevive)
			{
				Vector3 revivePos = Utility.ConvertPos_XZToVector(Account.Instance.CurrentHeroData.LastPosX, Account.Instance.CurrentHeroData.LastPosZ);
				int heroHp = Account.Instance.CurrentHeroData.HP;
				Logic.Heroes.ReceiveHeroRevival(Error_Revival.Sucess, revivePos, mainHero.get().getDirection(), heroHp);
			}
		}

		// 게임 서버 끊김
		public override void OnDisconnectedGameServer()
		{
			// The dungeon timer stops only while the world is playing.
			bool isRunning = SingletonMB<World>.Instance.NowPlaying;

			if (Account.Instance.DungeonManager != null && isRunning)
				Account.Instance.DungeonManager.TimeStop();

			// The event system stops first, then each action that implements IConnectListner is
			// told.
			if (Singleton<Event.Register>.Instance != null)
			{
				Singleton<Event.Register>.Instance.StopEventSystem();

				List<Event.Action> actions = Singleton<Event.Register>.Instance.GetActionList();
				for (int i = 0; i < actions.Count; ++i)
				{
					if (actions[i] is IConnectListner)
						(actions[i] as IConnectListner).OnDisconnectedGameServer();
				}
			}

			if (Singleton<TrapManager>.Instance != null)
			{
				Singleton<TrapManager>.Instance.SetPause(true);
			}

			// Monster AI is switched off, and every monster is stopped and set to idle, so none
			// keep moving while offline.
			if (Singleton<UnitManager>.Instance != null)
			{
				Singleton<UnitManager>.Instance.SetAllMonsterAIActive(false);
				List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
				for (int i = 0; i < monsters.Count; ++i)
				{
					monsters[i].get().getMoveAgent().stop();
					monsters[i].get().setState(UnitState.Type.Idle);
				}
			}
		}

		// IDungeonInteraction 인터페이스 항목. 던전 시작 타이밍을 전달받는다.
		public override void startGame(int remain_sec)
		{
			// Guards against repeated start calls; Started stays true until SingleGameOver.
			if (Started)
				return;

			// 던전 게임 시작을 서버로 알린다.
			Network.Interface.sender<IGameSender>().SendStartSingleGame();

			// Started is set after the packet, and the dungeon timer starts.
			Started = true;
			Account.Instance.DungeonManager.TimeGo();

			// In the infinity tower a held shield buff is added to the hero's searching, and each
			// hero's tower passive skills are executed once.
			if (SingletonMB<World>.Instance.CurrentInifinityTower())
			{
				HeroRef hero = SingletonMB<World>.Instance.getMainHero();
				if (Ref.check(hero) && hero.get().getBuffManager().HasBuff(PParamData_One._ID_Buff.BUFF_Shield))
				{
					hero.get().includeSearching(PParamData_One._ID_Buff.BUFF_Shield);
				}

				List<HeroRef> hero_list = Singleton<UnitManager>.Instance.getAllHeroes();
				for (int i = 0; i < hero_list.Count; ++i)
				{
					HeroRef targetHero = hero_list[i];
					List<Skill.Property> passiveList = SingletonMB<World>.Instance.getSkillPropertyContainer(targetHero.get().HeroID).Get_InfinityTower_AllPassiveSkillProperty();

					for (int index = 0; index < passiveList.Count; ++index)
					{
						Skill.Property passive_skill = passiveList[index];

						// Each passive is cast from the hero in its facing direction, with
						// int.MaxValue for both numeric arguments.
						CastingInfo casting = CastingInfo.create(targetHero.asUnit(), targetHero.get().getDirection(), int.MaxValue, int.MaxValue);
						Skill.Executor.execute(targetHero.asUnit(), casting, passive_skill);
					}
				}
			}
		}
	#endregion

		/// <summary>
		/// Finish phases used by update. Delay_SendTimeOver is followed by None, and the reply then
		/// moves the state to Waiting_DisplayResult and later DisplayResult.
		/// </summary>
		private enum FinishState
		{
			None,
			Waiting_DisplayResult,
			Delay_SendTimeOver,
			DisplayResult,
		}

		/// <summary>
		/// Why a run ended. SingleGameOver handles every value except None and GiveUpMulti.
		/// </summary>
		public enum OverReason
		{
			None,
			MonsterKill,
			TimeOver,
			ExitButton,
			GiveUpSingle,
			GiveUpMulti,
		}
	}
}
