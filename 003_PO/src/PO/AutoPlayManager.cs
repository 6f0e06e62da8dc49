/*
 * Coordinates the main hero's automatic behaviours (auto battle, navigation moves, quest
 * auto-play, counter-attacks, NPC interaction and dungeon auto-battle) through one _autoPlay slot
 * that holds a single Auto.Object at a time. Init wires static UI button callbacks to the private
 * handlers, and update ticks whatever object is in the slot each frame; while the battle toggle is
 * on, it also restarts a disabled object as auto battle after Config.AutoPlayBattleRestartTime of
 * eligible play. CreateNavMove and CreateQuest first tear down the quest, move, counter-attack and
 * battle objects, then build a replacement through Auto.Factory and enable it. Most Disable
 * methods check the slot's category, so they only stop their own kind. When a quest, move, NPC
 * touch or dungeon battle ends, IsActiveBattleButton decides whether auto battle resumes or is
 * switched off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZENMERO;

namespace PO
{
	/// <summary>
	/// Holds the hero's single active automation object plus the toggle flags and button states
	/// that decide which automation runs next.
	/// </summary>
	public class AutoPlayManager
	{
		/// <summary>
		/// Loaded from the counter-attack game option in Init. When false, _createCounterAttack
		/// refuses to build a counter-attack unless its force argument is true.
		/// </summary>
		public static bool CounterAttackFlag = true;

		/// <summary>
		/// Message ids handed to SystemMsgDeliverer.PushMessage when a request is refused or a
		/// battle restart is announced.
		/// </summary>
		const int	_msgTryRestartBattle = 735070;
		const int	_msgCannotAutoPlay = 99111;
		const int	_msgCannotMoveOtherMap = 328051;
		const int	_msgCannotMoveOtherMapOutLaw = 880584;
		const int	_msgQuestRegisterLevelCondition = 100649;
		const int	_msgCannotAutoPlayMap = 70464;
		const int	_msgEnemyAllianceKillCondition = 833919;

		/// <summary>
		/// Battle toggle for every mode outside the dungeon group; read and written only through
		/// IsActiveBattleButton.
		/// </summary>
		bool		_isBattleButton = false;
		/// <summary>
		/// Battle toggle for the dungeon/PVP group, kept apart from _isBattleButton so each group
		/// remembers its own setting; ForceEnableDungeonBattle can also set it directly.
		/// </summary>
		bool		_isBattleButtonForDungeon = false;
		/// <summary>
		/// CreateQuest sets this whenever it opens a window instead of starting an auto object.
		/// Only CheckWhenMenuClose clears it, and only when the battle toggle is on.
		/// </summary>
		bool		_isOpenUIbyAutoPlay = false;      // 자동진행에 의해 열린 ui를 닫을 경우 자동 전투를 활성화 시키기 위해서 체크하는 변수
		/// <summary>
		/// The one shared automation slot. Its category (Battle, NavMove, Quest, CounterAttack,
		/// TouchNpc) tells every Enable/Disable method what currently owns the hero. A disabled
		/// object may stay here, so null and "disabled" are different states.
		/// </summary>
		Auto.Object	_autoPlay = null;

        //-- 목적지 도착시 콜백 함수
		Action<bool> _reachCallback = null;

		/// <summary>
		/// When non-null, SetMoveMessage uses the daily auto-progress text instead of the normal
		/// quest text. _QuestHelperCallback resets it to null.
		/// </summary>
		public GameObject _autoProgressDailyPerformer;
		public List<UI.QuestAutoProgressCellData> _autoProcessingQuestCellInfo;

		// 현재 재도전/계정/호출 상태가 설정 되어 있는지
		public bool IsActiveBattleButton
		{
			// Arena, single and elite dungeons and both PVP modes read the dungeon-side flag;
			// every other mode, Field included, reads _isBattleButton. SetAutoState and
			// SetLastType also put RVROccupy and HeadBattle in their dungeon group, but this
			// property does not.
			get
			{
				GameMode.Type currentGameModeType = World.Instance.getCurrentGameModeType();
				if ( currentGameModeType == GameMode.Type.Arena
					|| currentGameModeType == GameMode.Type.Dungeon_Single
					|| currentGameModeType == GameMode.Type.Dungeon_Elite
					|| currentGameModeType == GameMode.Type.PVP_Multi
					|| currentGameModeType == GameMode.Type.PVP_Single )
				{
					return _isBattleButtonForDungeon;
				}

				return _isBattleButton;
			}
			// Uses the same mode split as the getter, so a write only changes the flag of the
			// current mode group. _BattleButtonCallback is the only writer.
			private set
			{
				GameMode.Type currentGameModeType = World.Instance.getCurrentGameModeType();
				if ( currentGameModeType == GameMode.Type.Arena
					|| currentGameModeType == GameMode.Type.Dungeon_Single
					|| currentGameModeType == GameMode.Type.Dungeon_Elite
					|| currentGameModeType == GameMode.Type.PVP_Multi
					|| currentGameModeType == GameMode.Type.PVP_Single )
				{
					_isBattleButtonForDungeon = value;
				}
				else
				{
					_isBattleButton = value;
				}
			}
		}

		/// <summary>
		/// Set by _EnableDungeonBattle and cleared by DisableDungeonBattle. While it is true,
		/// turning the battle toggle off does not call DisableBattle, and EnableCounterAttack
		/// treats the hero as auto-fighting.
		/// </summary>
		public bool	IsEnableDungeonBattle { get; private set; } = false;

		/// <summary>
		/// Mirrors the PVP/party button; written only by _PvpButtonCallback.
		/// </summary>
		public bool IsEnablePVP_Battle { get; private set; } = false;
		
		// 자동수락 On/Off
		public bool IsAutoAccept { get; private set; } = false;

		/// <summary>
		/// Set to 1.0 by Init and changed only through ChangeSearchingDistRatio.
		/// </summary>
		public float SearchingDistRatio { get; private set; }
		
		/// <summary>
		/// Current auto-hunt button step. _BattleButtonCallback advances it, and any value past the
		/// last allowed step wraps back to Off.
		/// </summary>
		public AutoButtonState AutoState { get; private set; } = AutoButtonState.Off;

		/// <summary>
		/// Last button state recorded while outside the dungeon group, written through SetAutoState
		/// or SetLastAutoStateField.
		/// </summary>
		public AutoButtonState LastAutoStateField { get; private set; } = AutoButtonState.Off;

		/// <summary>
		/// Last button state recorded while in the dungeon group (including RVROccupy and
		/// HeadBattle), written through SetAutoState or SetLastAutoStateDungeon.
		/// </summary>
		public AutoButtonState LastAutoStateDungeon { get; private set; } = AutoButtonState.Off;

        /// <summary>
        /// Records whether SetLastType last ran in a field-group mode.
        /// </summary>
        public bool LastTypeIsField { get; private set; }

        /// <summary>
        /// Drops the slot reference without calling Disable on it, and forgets any pending NPC
        /// auto-accept quest. Toggle flags, the reach callback and the restart timer are left as
        /// they are.
        /// </summary>
        public void Clear()
		{
			_autoPlay = null;
			_acceptFromNpcQuest = null;
		}

		/// <summary>
		/// Detaches the static UI callbacks so the widgets stop calling into this instance, then
		/// empties the slot without disabling the object.
		/// </summary>
		public void Destroy()
		{
            UI.HelperCard_Quest.InvasionButtonCallback = null;
            UI.HelperCard_Quest.HelperButtonCallback = null;
            UI.WigQuestMenuMain.TrackButtonCallback = null;
            UI.WigQuestMenuDaily.TrackButtonCallback = null;
            UI.WinAutoProgressDailyQuest.AutoProgressQuestStartCallback = null;
            UI.WigBattleController.AutoBattleButtonCallback = null;
            UI.WigGuildQuest.TrackButtonCallback = null;

			_autoPlay = null;
		}

		/// <summary>
		/// Must run before any button press reaches this manager, because the handlers are attached
		/// only here. Several quest sources (helper card, main and daily menus, guild quest) all
		/// share _QuestHelperCallback.
		/// </summary>
		public void Init()
		{
			UI.WigBattleController.AutoBattleButtonCallback = _BattleButtonCallback;
			UI.WigBattleController.PVP_ButtonCallback = _PvpButtonCallback;

            UI.HelperCard_Quest.InvasionButtonCallback = Logic.Quest.OnClickInvasionPortal;
            UI.HelperCard_Quest.HelperButtonCallback = _QuestHelperCallback;
            
			UI.WigQuestMenuMain.TrackButtonCallback = _QuestHelperCallback;
			UI.WigQuestMenuDaily.TrackButtonCallback = _QuestHelperCallback;

            UI.WinAutoProgressDailyQuest.AutoProgressQuestStartCallback = _ProgressQuestHelperCallback;

            UI.WigGuildQuest.TrackButtonCallback = _QuestHelperCallback;

			// Convert.ToBoolean turns any nonzero option value into true.
			CounterAttackFlag = Convert.ToBoolean(Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_CountAttack));
			ChangeSearchingDistRatio(1.0f);
		}

		// 자동객체 업데이트
		public void update(float elapsed_time)
		{
			// With an empty slot nothing is ticked and no battle restart can happen, even if the
			// toggle is on.
			if ( _autoPlay != null )
			{
				_autoPlay.update(elapsed_time);

				// The restart path only fires when the toggle is on and the object in the slot
				// exists but is disabled, whatever its category.
				if ( IsActiveBattleButton )
				{
					if ( _autoPlay != null && false == _autoPlay.IsEnabled() )
					{
						bool worldCheck = World.Instance != null;
						if ( false == worldCheck )
						{
							Logger.error("Autoplay.update(), World.Instance  가 null 이다 ");
							return;
						}

						// The timer grows only while the world is playing, no cutscene runs and
						// the hero is outside town. Outside those conditions it keeps its value,
						// so eligible time adds up across interruptions.
						if ( World.Instance.NowPlaying && false == World.Instance.IsPlayingCutscene() && false == World.Instance.IsInTown )
						{
							_battleRestartTimer += elapsed_time;
							// Strict comparison. If the restart time were 3 and frames were 0.5 s,
							// the seventh eligible frame (3.5 > 3) triggers the restart.
							if ( _battleRestartTimer > Config.AutoPlayBattleRestartTime )
							{
								// The restart message is pushed only when the hero is not under
								// manual move control, but the restart itself happens either way.
								if ( HeroController.Instance.GetMoveController() != HeroController.Controller.Manual )
								{
									World.Instance.SystemMsgDeliverer.PushMessage(_msgTryRestartBattle);
								}

								_battleRestartTimer = 0;

								// EnableBattle re-enables a disabled battle object, or replaces
								// any other disabled object (quest, move, NPC touch) with a new
								// battle object.
								EnableBattle();
							}
						}
					}
				}
				else
				{
					// Turning the toggle off zeroes the accumulated time, so a later restart needs
					// the full delay again.
					_battleRestartTimer = 0;
				}
			}

		}


		/// <summary>
		/// Writes the dungeon-group flag directly, whatever the current mode, unlike the
		/// IsActiveBattleButton setter.
		/// </summary>
		public void ForceEnableDungeonBattle()
		{
			_isBattleButtonForDungeon = true;
		}

		public void ChangeSearchingDistRatio(float dist)
        {
			SearchingDistRatio = dist;
		}

        /// <summary>
        /// Quest that was running when EnableCounterAttack interrupted it from the Research state.
        /// DisableCounterAttack restarts it through CreateQuest and then clears it.
        /// </summary>
        private SimpleQuestInfo _returnQuestFromCountAttack = null;

		/// <summary>
		/// Stored and returned unchanged for other code; Clear resets it to null.
		/// </summary>
		private SimpleQuestInfo _acceptFromNpcQuest = null;

        public void SetAutoAcceptFromNpcQuest(SimpleQuestInfo simpleInfo)
        {
            _acceptFromNpcQuest = simpleInfo;
        }

		public SimpleQuestInfo GetAutoAcceptFromNpcQuest()
        {
			return _acceptFromNpcQuest;
        }

		/// <summary>
		/// Returns the slot as it is: null, or an object that may be enabled or disabled.
		/// </summary>
		public Auto.Object GetAutoPlay()
		{
			return _autoPlay;
		}

		// 현재 진행중인 모든 자동 동작을 중지시킨다.
		public void StopAll(bool off_AutoButton = false)
		{
			// Order matters. DisableQuest, DisableNavMove and DisableDungeonBattle can re-enable
			// auto battle when the toggle is on, so DisableBattle runs after them to turn it off
			// again. DisableTouchNpc runs last and can itself re-enable battle if the slot still
			// holds an NPC interaction. The toggle flags are not changed here.
			UI.WorldMainUI worldMainUI = World.Instance.getMainUI();

			if(worldMainUI != null && off_AutoButton == true)
            {
				//전투버튼 off
				UI.WigBattleController battleController = worldMainUI.WigBattleController;
				if (battleController != null)
				{
					// Only the UI button is switched off here; IsActiveBattleButton keeps its
					// value.
					battleController.DisableAutoBattleButton();
				}
			}

			DisableQuest();
			DisableNavMove();
			DisableDungeonBattle();
			DisableBattle();
			DisableCounterAttack();
			DisableTouchNpc();
		}

		public void StopAllBattle(bool off_AutoButton = false)
		{
			// Stops only battle-type automation; quest, move and NPC-touch objects in the slot are
			// left alone. DisableDungeonBattle may start auto battle when the toggle is on, and
			// the DisableBattle that follows switches it off again.
			UI.WorldMainUI worldMainUI = World.Instance.getMainUI();

			if (worldMainUI != null && off_AutoButton == true)
			{
				//전투버튼 off
				UI.WigBattleController battleController = worldMainUI.WigBattleController;
				if (battleController != null)
				{
					battleController.DisableAutoBattleButton();
				}
			}

			DisableDungeonBattle();
			DisableBattle();
			DisableCounterAttack();
		}

		public bool HasBattle()
		{
			// True for a battle object whether it is enabled or not, which lets EnableBattle reuse
			// a disabled one.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.Battle)
			{
				return true;
			}

			return false;
		}

		public void CheckWhenMenuClose()
        {
			// Resumes auto battle once a window that CreateQuest opened in place of an auto object
			// is closed. If the toggle is off, the flag stays set for a later close.
			if( true == _isOpenUIbyAutoPlay )
            {
				if( true == IsActiveBattleButton )
                {
					_isOpenUIbyAutoPlay = false;
					EnableBattle();
				}
            }
        }

		public void SetAutoAccept(bool auto)
        {
			IsAutoAccept = auto;
		}

		// 현재 있는 위치에서 목적지까지 경로를 찾고 해당 경로를 따라 자동추적 객체를 생성한다.
		public void CreateNavMove(PParam3.PParamData_One._ID_Map destMapID, Vector3 destPos, string destName = "", float destCheckRadius = 2.0f, bool isFollow = false, Action<bool> reachCallback = null)
		{
			// Auto movement is allowed only in Field, RVROccupyTutorial, GuildTerritory and
			// OutLawField modes.
			if (World.Instance.getCurrentGameModeType() != GameMode.Type.Field &&
				World.Instance.getCurrentGameModeType() != GameMode.Type.RVROccupyTutorial &&
				World.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory &&
				World.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlay);
				return;
			}

			// 연합 지역은 영토전 / 오픈 필드 / 악당소탕 맵간 자동 이동 가능
			if (Logic.Map.IsOurAllianceMap() == false && World.Instance.CurrentMapResourceID != (int)destMapID)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotMoveOtherMap);
				return;
			}

			if (World.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField &&
				World.Instance.CurrentMapResourceID != (int)destMapID)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotMoveOtherMapOutLaw);
				return;
			}

			// The old objects are torn down before the slot is overwritten. DisableQuest or
			// DisableNavMove may start a battle object when the toggle is on, and the
			// DisableBattle that follows disables it again before the new move object replaces it.
			DisableQuest();
			DisableNavMove();
			DisableCounterAttack();
			DisableBattle();

			NavPointInfo navPointinfo = new NavPointInfo();
			navPointinfo.Position = destPos;
			navPointinfo.DestCheckRadius = destCheckRadius;
			navPointinfo.DestName = destName;
			navPointinfo.IsFollow = isFollow;

			WorldLinkData linkData = World.Instance.GetWorldLinkData();
			// The section comes from the world link data for the destination map and position.
			navPointinfo.Section = linkData.GetSection(destMapID, destPos);
			navPointinfo.MapID = destMapID;

			HeroRef mainHeroRef = World.Instance.getMainHero();
			_autoPlay = Auto.Factory.CreateNavMove(mainHeroRef.asUnit(), navPointinfo);
			_autoPlay.Enable();

			// Stored after the disables above, so a previous move's callback is fired with false
			// and cleared before this one is registered.
			_reachCallback = reachCallback;
		}

		/// <summary>
		/// Rebuilds a move from the destination stored in the current object. The check radius is
		/// always reset to 2.0, and because no reach callback is passed, the stored callback ends
		/// up null.
		/// </summary>
		public void EnableNavMove()
		{
			if (_autoPlay == null)
			{
				Logger.error("자동이동 객체를 찾을 수 없다");
				return;
			}

			if (_autoPlay.GetDestNavPointInfo() == null)
			{
				Logger.error("자동이동 객체에 목적지가 설정되 있지 않다.");
				return;
			}

			CreateNavMove(
				_autoPlay.GetDestNavPointInfo().MapID,
				_autoPlay.GetDestNavPointInfo().Position,
				_autoPlay.GetDestNavPointInfo().DestName,
				2.0f,
				_autoPlay.GetDestNavPointInfo().IsFollow);
		}

		// 자동이동 객체를 종료시킨다. 이동자동 객체가 없으면 아무 동작도 하지 않는다.
		public void DisableNavMove(bool isReach = false)
		{
			// No-op unless the slot holds an enabled NavMove object, so the reach callback only
			// fires for a live move.
			if (IsEnabledNavMove() == false)
			{
				return;
			}

			// The hero is stopped before the object is disabled and the slot is emptied.
			HeroController.Instance.stop();

			if (_autoPlay != null)
			{
				_autoPlay.Disable();
			}
			_autoPlay = null;

			// 목적지에 도달했는지의 여부를 알기위해 콜백을 이용한다.
			if (_reachCallback != null)
			{
				// The callback sees an empty slot. It is cleared right after, so each registration
				// fires at most once, with isReach telling a reached destination from a cancel.
				_reachCallback(isReach);
				_reachCallback = null;
			}
			// 이동 메시지 끄기
			World.Instance.getMainUI().GetWidget<UI.WigAutoMoveMessage>().Hide();

			//필드 특별상황에서 해제되면 자동전투를 재활성화시켜주는 코드
			if (IsActiveBattleButton)
			{
				// The slot is null at this point, so EnableBattle builds a fresh battle object
				// when the toggle is on.
				EnableBattle();
			}
			else
			{
				DisableBattle();
			}
		}
		public bool IsEnabledNavMove()
		{
			// A disabled move object left in the slot counts as not enabled.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.NavMove && _autoPlay.IsEnabled() == true)
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Seconds of eligible play counted by update toward a battle restart; reset after each
		/// restart and whenever the toggle is off.
		/// </summary>
		private float _battleRestartTimer = 0;

		// 퀘스트내용을 판단하고 자동퀘스트 객체를 생성한다.
		public void CreateQuest(SimpleQuestInfo simpleInfo)
		{
			// Every early return below leaves the slot without a new quest object. Returns after
			// the disables at 397 also leave it with no active automation.
			if (World.Instance == null)
			{
				Logger.error("AutoPlayManager, World.Instance == null");
				return;
			}

			UI.WorldMainUI mainUI = World.Instance.getMainUI();
			if (mainUI == null)
			{
				Logger.error("AutoPlayManager, UI.WorldMainUI == null");
				return;
			}

			// Run before the account and quest lookups, so a failed lookup still stops the
			// previous automation.
			DisableQuest();
			DisableNavMove();
			DisableCounterAttack();
			DisableBattle();

			if (Account.Instance == null)
			{
				Logger.error("PO.Account.Instance == null");
				return;
			}

			QuestBase quest = Account.Instance.QuestContainer.Find(simpleInfo);
			if (quest == null)
			{
				Logger.error("AutoPlayManager, QuestBase == null");
				return;
			}

			// A quest still waiting for its level reports its open level and starts nothing.
			if( quest.GetState() == QuestState.MainRegister )
            {
				World.Instance.SystemMsgDeliverer.PushMessage(_msgQuestRegisterLevelCondition, quest.GetOpenLevel());
				return;
            }

			// An Achieve-state UIPortal quest whose completion map is not linked is handed to the
			// portal flow instead of auto movement.
			if( quest.GetTargetMoveType() == QuestMoveType.UIPortal &&
				quest.GetState() == QuestState.Achieve &&
				Logic.Map.IsLinkedMap((PParam3.PParamData_One._ID_Map)quest.GetCompleteMapID()) == false )
            {
				Logic.Quest.OnClickInvasionPortal(simpleInfo);
				return;
            }

			// An achieved quest without a completion NPC has nowhere to go, so nothing is created.
			if ( quest.GetState() == QuestState.Achieve && quest.GetCompleteNpcID() == 0 )
			{
				return;
			}

			// Only Progress-state quests can be diverted here; other states go straight on to
			// building the quest object.
			if (quest.GetState() == QuestState.Progress)
			{
				QuestTargetType type = quest.GetTargetType();
				switch (type)
				{
					case QuestTargetType.ItemDecompose:
					case QuestTargetType.ItemSell:
						{
							UI.WinBag bagWindow = mainUI.GetWindow<UI.WinBag>(UI.WinID.Bag);
							if (bagWindow != null)
							{
								// The bag opens with a weapon callback attached.
								// _isOpenUIbyAutoPlay is set even when the window is missing.
								bagWindow.addCallbacks(Logic.Items.OnOpenBagWindowForWeapon, null);
								bagWindow.Open();
							}
							else
							{
								Logger.error("AutoPlayManager, bagWindow null");
							}
							_isOpenUIbyAutoPlay = true;
							return;
						}
					case QuestTargetType.ItemEnchant:
						{
							UI.WinItemWork itemWork = mainUI.GetWindow<UI.WinItemWork>(UI.WinID.ItemWork);
							if (itemWork != null)
							{
								itemWork.SetCurrentTab(UI.WinItemWork.eTabCategory.Enchant);
								itemWork.Open();
							}
							else
							{
								Logger.error("AutoPlayManager, WinItemWork.Enchant null");
							}
							_isOpenUIbyAutoPlay = true;
							return;
						}
					case QuestTargetType.ItemBreakLimit:
						{
							UI.WinItemWork itemWork = mainUI.GetWindow<UI.WinItemWork>(UI.WinID.ItemWork);
							if (itemWork != null)
							{
								itemWork.SetCurrentTab(UI.WinItemWork.eTabCategory.BreakLimit);
								itemWork.Open();
							}
							else
							{
								Logger.error("AutoPlayManager, WinItemWork.BreakLimit null");
							}
							_isOpenUIbyAutoPlay = true;
							return;
						}
					case QuestTargetType.ItemPromotion:
						{
							UI.WinItemWork itemWork = mainUI.GetWindow<UI.WinItemWork>(UI.WinID.ItemWork);
							if (itemWork != null)
							{
								itemWork.SetCurrentTab(UI.WinItemWork.eTabCategory.Promotion);
								itemWork.Open();
							}
							else
							{
								Logger.error("AutoPlayManager, WinItemWork.Promotion null");
							}
							_isOpenUIbyAutoPlay = true;
							return;
						}
				 	// For kill and touch quests whose move type is Dungeon: on a field map the
				 	// dungeon's window opens instead; in a dungeon other than the target, a
				 	// message is shown; in the target dungeon, control falls through to the normal
				 	// quest object.
				 	case QuestTargetType.MonsterKill:
					case QuestTargetType.MonsterKillCollect:
					case QuestTargetType.GimmickTouch:
						if (quest.GetTargetMoveType() == QuestMoveType.Dungeon)
						{
							if (World.Instance.MapType == MapType.Field)
							{
								_OpenDungeonModeUI(quest, (PParam3.PParamData_One._ID_DungeonInfo)quest.GetTargetOptionID());
								_isOpenUIbyAutoPlay = true;
								return;
							}
							else if(World.Instance.CurrentMapResourceID != quest.GetTargetOptionID())
                            {
								World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
								return;
                            }
						}
						break;
					case QuestTargetType.ModeClear:
					case QuestTargetType.ModeEnter:
						if (World.Instance.MapType == MapType.Field)
						{
							// A null lookup means the target id is not a dungeon, so it is treated
							// as a map id and routed to _OpenFieldModeUI.
							if (PParam.Instance.GetData_DungeonInfo(quest.GetTargetPParamID()) != null)
							{
								// Main quests with a dungeon target skip the window and fall
								// through to a normal quest object.
								if (quest.GetQuestType() != QuestType.Main)
								{
									_OpenDungeonModeUI(quest, (PParam3.PParamData_One._ID_DungeonInfo)quest.GetTargetPParamID());
									_isOpenUIbyAutoPlay = true;
									return;
								}
							}
							else
							{
								_OpenFieldModeUI(quest, (PParam3.PParamData_One._ID_Map)quest.GetTargetPParamID());
								_isOpenUIbyAutoPlay = true;
								return;
							}
						}
						else if (World.Instance.CurrentMapResourceID != quest.GetTargetPParamID())
						{
							World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
							return;
						}
						break;
					case QuestTargetType.SkillUse:
					case QuestTargetType.ItemUse:
						{
							// Skill-use and item-use targets only close every window and create no
							// auto object.
							if (mainUI.GetWindowManager() != null)
							{
								mainUI.GetWindowManager().CloseWindowAll();
							}
							return;
						}
				}
			}

			HeroRef hero = World.Instance.getMainHero();
			if (hero == null)
			{
				Logger.error("AutoPlayManager, mainHero null");
				return;
			}

			// The skill property container is fetched with index 0, the same index EnableBattle
			// and _createCounterAttack use.
			Skill.PropertyContainer container = World.Instance.getSkillPropertyContainer(0);
			if (container == null)
			{
				Logger.error("AutoPlayManager, skillContainer null");
				return;
			}

			// If the factory returns null, the slot stays null and nothing is enabled, but the
			// helper FX below is still shown.
			_autoPlay = Auto.Factory.CreateQuest(hero.asUnit(), container, simpleInfo);
			if (_autoPlay != null)
			{
				_autoPlay.Enable();
			}

			UI.WigMainHelper mainHelper = mainUI.GetWidget<UI.WigMainHelper>();
			if (mainHelper != null)
			{
				// Starts the looping progress effect on each quest helper card whose info IsSame
				// as the requested quest.
				mainHelper.ShowProgressLoopFX<UI.HelperCard_Quest>((helper) => helper.GetSimpleInfo().IsSame(simpleInfo));
			}
			else
			{
				Logger.error("AutoPlayManager, mainHelper null");
			}
		}

		private void _OpenDungeonModeUI(QuestBase quest, PParam3.PParamData_One._ID_DungeonInfo dungeonId)
		{
			// 해당 던전 UI 열기
			PParam3.PParamData_One.Data_DungeonInfo data = PParam.Instance.GetData_DungeonInfo((int)dungeonId);

			// Each dungeon type is gated by its content-open check. When the content is closed the
			// method returns without opening anything. break and return end the method the same
			// way, since nothing follows the switch.
			switch ((PParam3.PParamData_One.DungeonType)data.Type)
			{
				case PParam3.PParamData_One.DungeonType.Story:
					//이벤트 던전이라면
					if (data.ContentsOpenType == 4)
					{
						//이벤트 던전 던전 열림 체크
						if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.EventDungeon, true) == true)
						{
							Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.EventDungeon, UI.WinID.NONE);
							break;
						}
					}
					else
                    {
						// 스토리 던전 열림 체크
						if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Story, true) == true)
						{
							int dungeonId_int = (int)dungeonId;
							// The story dungeon list entry supplies the Index passed to the Story
							// window together with the dungeon id.
							PParam3.PParamData_One.Data_StoryDungeonList storyDungeonList = PParam.GetStoryDungeonListByDungeonInfoID(dungeonId_int);

							Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.Story, UI.WinID.DungeonSelectAdventure, storyDungeonList.Index, dungeonId_int);

							break;
						}
                    }

					return;

				case PParam3.PParamData_One.DungeonType.ChallengeTower:
					if(Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.ChallengeTower, true) == true)
                    {
						Logic.ChallengeTower.OpenChallengeTowerWindow(PParam.Instance.GetData_DungeonRepresent(11));
						break;
                    }

					return;

				case PParam3.PParamData_One.DungeonType.GoldMine:

					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.GoldMine, true) == true)
					{
						Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.GoldMine, UI.WinID.DungeonSelectAdventure, dungeonId);
						break;
					}

					return;

				case PParam3.PParamData_One.DungeonType.OrdealCave:
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.OrdealCave, true) == true)
					{
						Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.OrdealCave, UI.WinID.DungeonSelectAdventure, dungeonId);
						break;
					}

					return;

				case PParam3.PParamData_One.DungeonType.Daily:
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.DailyGolem, true) == true)
					{
						Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.Daily, UI.WinID.DungeonSelectAdventure, dungeonId);
						break;
					}

					return;

				case PParam3.PParamData_One.DungeonType.Elite:
					if (data.ContentsOpenType == 4)
					{
						//이벤트 던전 던전 열림 체크
						if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.EventDungeon, true) == true)
						{
							Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.EventDungeon, UI.WinID.NONE);
							break;
						}
					}
					else
					{
						// 정예 던전 열림 체크
						if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Elite, true) == true)
                        {
						    Singleton<UI.Manager>.Instance.GoToWindow(UI.WinID.Elite, UI.WinID.DungeonSelectAdventure, dungeonId);
							break;

                        }
					}

					return;

				default:
					// An unhandled dungeon type logs the quest and type and opens no window.
					Logger.error("모드퀘스트에서 준비되지 않은 컨텐츠 오픈시도, {0}/DungeonType:{1}", quest.GetQuestPParamID(), (PParam3.PParamData_One.DungeonType)data.Type);
					break;

			}


		}

		private void _OpenFieldModeUI(QuestBase quest, PParam3.PParamData_One._ID_Map mapId)
		{
			// 해당 던전 UI 열기
			PParam3.PParamData_One.Data_Map data = PParam.Instance.GetData_Map((int)mapId);
			// Unlike the dungeon version, each window here is fetched from the main UI and opened
			// directly instead of going through UI.Manager.GoToWindow.
			switch ((PParam3.PParamData_One.MapType)data.Type)
			{
				case PParam3.PParamData_One.MapType.MT_EventEliteDungeon:
					//이벤트 던전 던전 열림 체크
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.EventDungeon, true) == true)
					{
						World.Instance.getMainUI().GetWindow<UI.WinEventDungeon>(UI.WinID.EventDungeon)
						.Open();
						break;
					}
					return;

				case PParam3.PParamData_One.MapType.MT_EliteDungeon:
					// 정예 던전 열림 체크
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Elite, true) == true)
					{
						World.Instance.getMainUI().GetWindow<UI.WinEliteDungeon>(UI.WinID.Elite)
						.Open();
						break;
					}
					return;

				case PParam3.PParamData_One.MapType.MT_Occupy:
					//영토전 열림 체크.(기본 true. 예외처리를 위해 사용하기로.)
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.MT_RVROccupy, true) == true)
					{
						World.Instance.getMainUI().GetWindow<UI.WinRVROccupyEntry>(UI.WinID.RVROccupyEntry)
						.Open();
						break;
					}
					return;

				case PParam3.PParamData_One.MapType.MT_DeathMatch:
				// Both deathmatch map types share one content gate and one window.
				case PParam3.PParamData_One.MapType.MT_DeathMatchAI:
					//결투장 열림 체크
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.MT_DeathMatch, true) == true)
					{
						World.Instance.getMainUI().GetWindow<UI.WinDeathmatch>(UI.WinID.Deathmatch)
						.Open();
						break;
					}
					return;

				case PParam3.PParamData_One.MapType.MT_Arena:
					if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.TeamBattle, true) == true)
					{
						World.Instance.getMainUI().GetWindow<UI.WinArena>(UI.WinID.Arena)
						.Open();
						break;
					}
					return;

				default:
					// An unhandled map type logs the quest and type and opens no window.
					Logger.error("모드퀘스트에서 준비되지 않은 컨텐츠 오픈시도, {0}/MapType:{1}", quest.GetQuestPParamID(), (PParam3.PParamData_One.MapType)data.Type);
					break;

			}
		}
		
		// 자동퀘스트 객체 활성화
		public void EnableQuest()
		{
			// Re-runs CreateQuest with the quest info kept by the current quest object, which is
			// itself disabled first inside CreateQuest.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.Quest)
			{
				CreateQuest(_autoPlay.GetSimpleQuestInfo());
			}
			else
			{
				Logger.error("퀘스트 자동객체를 찾을 수 없다");
			}
		}

		// 자동퀘스트 객체 비활성화
		public void DisableQuest(bool checkAutoBattle = true)
		{
			// No-op unless the slot holds an enabled quest object.
			if (IsEnabledQuest() == false)
			{
				return;
			}

			// The pending normal attack is finished before the object is disabled.
			HeroController.Instance.finishNormalAttack(true);

			if( _autoPlay != null)
            {
				// The slot is not cleared, so the disabled quest object keeps its quest info for
				// EnableQuest. Only the restart path in update, or a later EnableBattle, can
				// replace it.
				_autoPlay.Disable();
			}
			
			if (_autoPlay != null)
			{
				_autoPlay.GetSimpleQuestInfo();
            }

			UI.WorldMainUI mainUI = World.Instance.getMainUI();
			if ( mainUI != null )
			{
				UI.WigQuestAutoPlayMessage autoPlayMessage = mainUI.GetWidget<UI.WigQuestAutoPlayMessage>();
				if ( autoPlayMessage != null )
                {
					autoPlayMessage.Hide();
				}
				
				UI.WigMainHelper mainHelper = mainUI.GetWidget<UI.WigMainHelper>();
				if ( mainHelper != null )
				{
					mainHelper.HideProgressLoopFXAll();
                }
			}

			// 퀘스트 종료 시점에 자동전투가 활성화 상태라면 자동전투도 다시 활성화 시켜준다.
			if( checkAutoBattle == true )
            {
				if (IsActiveBattleButton)
				{
					EnableBattle();
				}
				else
				{
					DisableBattle();
				}
			}
		}

		public bool IsEnabledQuest()
		{
			// A disabled quest object left in the slot counts as not enabled.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.Quest && _autoPlay.IsEnabled() == true)
			{
				return true;
			}
			
			return false;
		}

		// 자동전투 객체 활성화
		public void EnableBattle()
		{
			// An enabled quest object takes priority: auto battle cannot replace it.
			if ( IsEnabledQuest() )
            {
				return;
            }

			// A move or counter-attack object in the slot is shut down first. DisableCounterAttack
			// may also resume a suspended quest through CreateQuest before the slot is overwritten
			// below.
			DisableNavMove();
			DisableCounterAttack();

			// Only a disabled battle object is reused. An empty slot, any other category, or an
			// already enabled battle object all lead to a new battle object replacing the slot.
			if (HasBattle() && _autoPlay.IsEnabled() == false)
			{
				_autoPlay.Enable();
			}
			else
			{
				HeroRef mainHero = World.Instance.getMainHero();
				Skill.PropertyContainer container = World.Instance.getSkillPropertyContainer(0);
				_autoPlay = Auto.Factory.CreateBattle(mainHero.asUnit(), container);
				if (_autoPlay == null)
				{
					Logger.error("자동 객체 생성 실패!");
					return;
				}
				_autoPlay.Enable();
			}

			UI.WorldMainUI mainUI = World.Instance.getMainUI();

			// The factory may return an Auto.Dungeon object, and the on-screen text is chosen by
			// that runtime type.
			if (_autoPlay is Auto.Dungeon)
			{
				string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_DUNGEON);
				mainUI.GetWidget<UI.WigQuestAutoPlayMessage>().Show(msg);
			}
			else
			{
				string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_BATTLE);
				mainUI.GetWidget<UI.WigQuestAutoPlayMessage>().Show(msg);
			}
		}
		
		// 자동전투 객체 비활성화
		public void DisableBattle()
		{
			// Acts only on a battle object. The object stays in the slot, disabled, so
			// EnableBattle can re-enable it.
			if ( HasBattle() )
			{
				HeroController.Instance.finishNormalAttack(true);
				// Movement or a normal-attack approach is force-stopped so the hero does not keep
				// walking after auto battle ends.
				if( HeroController.Instance.IsMoveOrNormalApproach() == true )
				{
					HeroController.Instance.ForceStop();
				}

				_autoPlay.Disable();
				World.Instance.getMainUI().GetWidget<UI.WigQuestAutoPlayMessage>().Hide();
			}
		}

		// 반격 객체 활성화
		public void EnableCounterAttack(UnitRef owner, UnitRef target)
		{
			// An owner that fails Ref.check logs an error and creates nothing.
			if (false == Ref.check(owner))
			{
				Logger.error("내 캐릭터의 Ref.check = false 라서 자동 반격실행이 취소됬다.");
				return;
			}

			bool forceCheck = false;
			// A hero in the Research state is interrupted. A running quest is disabled and
			// remembered so DisableCounterAttack can restore it; any other automation is stopped
			// through StopAll on the world's manager. Setting Idle afterwards is needed because
			// _createCounterAttack refuses a non-Idle owner.
			if (owner.@get().getStateType() == UnitState.Type.Research)
			{
				// In this branch the force flag mirrors the toggles, so counter-attack ignores
				// CounterAttackFlag while auto battle is switched on.
				forceCheck = IsActiveBattleButton || IsEnableDungeonBattle;
				if (IsEnabledQuest())
				{
					_returnQuestFromCountAttack = _autoPlay.GetSimpleQuestInfo();
					_autoPlay.Disable();
				}
				else
				{
					World.Instance.AutoPlayManager.StopAll();
				}

				owner.@get().setState(UnitState.Type.Idle);
			}
			else if (IsActiveBattleButton || IsEnableDungeonBattle)
			{
				//조사 중이 아니라도 반격기능이 켜져있으면 반격 객체는 무조건 강제 활성화로 진행
				if (HasBattle() && _autoPlay.IsEnabled() == false)
				{
					_autoPlay.Enable();
				}
				return;
			}

			// A counter-attack is only created when the slot is empty or its object is disabled.
			// For example, an idle hero with an enabled quest object and both toggles off gets no
			// counter-attack.
			if (_autoPlay == null)
			{
				_createCounterAttack(owner, target, forceCheck);
			}
			else
			{
				if (_autoPlay.IsEnabled() == false)
				{
					_createCounterAttack(owner, target, forceCheck);
				}
			}
		}

		// 반격 객체 비활성화
		public void DisableCounterAttack()
		{
			// Unlike DisableBattle, this empties the slot as well as disabling the object.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.CounterAttack)
			{
				_autoPlay.Disable();
				_autoPlay = null;

				HeroController.Instance.finishNormalAttack(true);
				if (HeroController.Instance.IsMoveOrNormalApproach() == true)
				{
					HeroController.Instance.ForceStop();
				}

				// Resumes the quest suspended by EnableCounterAttack. CreateQuest calls
				// DisableCounterAttack again, but the slot is already null, so it does nothing.
				if (_returnQuestFromCountAttack != null)
				{
					CreateQuest(_returnQuestFromCountAttack);
					_returnQuestFromCountAttack = null;
				}
			}
		}

		private void _createCounterAttack(UnitRef owner, UnitRef target, bool force)
		{
			// Gates run in order: option flag (unless forced), town, tutorial mode, and Arena
			// while holding the crown. Any failure returns silently.
			if (false == force)
			{
				if (false == CounterAttackFlag)
				{
					return;
				}
			}

			if (World.Instance.IsInTown == true)
			{
				return;
			}

			if (World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
			{
				return;
			}
			if (World.Instance.getCurrentGameModeType() == GameMode.Type.Arena && World.Instance.getGameMode<GameMode.Arena>().hasCrown())
			{
				return;
			}

			UnitRef pinned = owner.@get().GetPinnedTarget();
			// A living pinned target wins when no valid target was given or when it is strictly
			// closer. For example, pinned at 4 and target at 6 picks pinned; at an equal distance
			// the given target is kept.
			if (Ref.check(pinned) && false == pinned.@get().isCorpse())
			{
				if (false == Ref.check(target))
				{
					target = pinned;
				}
				else
				{
					float dist_owner_target = Vector3.Distance(owner.@get().getPosition(), target.@get().getPosition());
					float dist_owner_pinned = Vector3.Distance(owner.@get().getPosition(), pinned.@get().getPosition());
					if (dist_owner_pinned < dist_owner_target)
					{
						target = pinned;
					}
				}
			}

			//타겟이 체크가 안되었으면 값이 오류이기 때문에 반격 코드를 강제종료
			if (false == Ref.check(target))
			{
				return;
			}

			UnitType type = target.@get().getType();
			// Only heroes, monsters and NPCs can be counter-attacked.
			if (type != UnitType.Hero && type != UnitType.Monster && type != UnitType.Npc)
			{
				return;
			}

			// The owner must be Idle. The Research branch of EnableCounterAttack sets this before
			// calling here.
			if (owner.@get().getStateType() != UnitState.Type.Idle)
			{
				return;
			}

			Skill.PropertyContainer container = World.Instance.getSkillPropertyContainer(0);
			if (container == null)
			{
				Logger.error("월드에서 Skill.PropertyContainer를 가져오는데 실패해서 자동 반격 객체를 만드는데 실패했다.");
				return;
			}

			// 반격 대상이 자기 자신일 경우는 생성하지 않는다.
			if (owner.@get().UnitIdx == target.@get().UnitIdx)
			{
				return;
			}
			else
			{
				// Two heroes whose relation is FRT_Friendly never counter-attack each other.
				// Relations are only checked when both sides are heroes.
				if ((owner.asHero() != HeroRef.Null) && (target.asHero() != HeroRef.Null))
				{
					if (Target.checkRelation(owner.asHero(), target.asHero()) == PParam3.PParamData_One.FactionRelationType.FRT_Friendly)
					{
						return;
					}
				}
			}

			// The new counter-attack object overwrites the slot; anything disabled there is
			// dropped.
			_autoPlay = Auto.Factory.CreateCounterAttack(owner, target, container);
			_autoPlay.Enable();
		}

		// 렙업 던전 자동화 객체 활성화(현재 맵 던전 자동화일때만 사용)
		private void _EnableDungeonBattle(SimpleQuestInfo simpleInfo)
		{
			// Only the first call acts. While the flag stays true, further calls neither restart
			// battle nor move the helper effect to another quest.
			if( IsEnableDungeonBattle == false )
            {
				IsEnableDungeonBattle = true;
				EnableBattle();
				World.Instance.getMainUI().GetWidget<UI.WigMainHelper>()
					.ShowProgressLoopFX<UI.HelperCard_Quest>((helper) => helper.GetSimpleInfo().IsSame(simpleInfo));
			}
		}

		// 렙업 던전 자동화 객체 비활성화(현재 맵 던전 자동화일때만 사용)
		public void DisableDungeonBattle()
		{
			// Disables whatever object is in the slot, whatever its category, and leaves it there.
			// The later EnableBattle can reuse it only if it is a battle object.
			if (IsEnableDungeonBattle == true)
			{
				IsEnableDungeonBattle = false;
				if (_autoPlay != null)
				{
					_autoPlay.Disable();
				}

				// ui 업데이트
				UI.WorldMainUI mainUI = World.Instance.getMainUI();

				UI.WigQuestAutoPlayMessage autoPlayMessage = mainUI.GetWidget<UI.WigQuestAutoPlayMessage>();
				if (autoPlayMessage != null)
				{
					autoPlayMessage.Hide();
				}

				UI.WigMainHelper mainHelper = mainUI.GetWidget<UI.WigMainHelper>();
				if (mainHelper != null)
				{
					mainHelper.HideProgressLoopFXAll();
				}

				// Restores field-style auto battle according to the toggle once the dungeon battle
				// ends.
				if (IsActiveBattleButton)
				{
					EnableBattle();
				}
				else
				{
					DisableBattle();
				}
			}
		}

		// 선택한 npc에게 이동하는 자동화 객체 생성
		public void EnableTouchNpc(UnitRef target)
		{
			// Overwrites the slot with a new interaction object and enables it; no Disable method
			// is run first.
			HeroRef mainHero = World.Instance.getMainHero();
			_autoPlay = Auto.Factory.CreateInteraction(mainHero.asUnit(), target);
			_autoPlay.Enable();
		}

		// 선택한 npc에게 이동하는 자동화 객체 비활성화
		public void DisableTouchNpc()
		{
			// Empties the slot, then restores or switches off auto battle according to the toggle.
			if (_autoPlay != null && _autoPlay.GetCategory() == Auto.Category.TouchNpc)
			{
				_autoPlay.Disable();
				_autoPlay = null;

				if (IsActiveBattleButton)
				{
					EnableBattle();
				}
				else
				{
					DisableBattle();
				}
			}
		}


		// 오토사냥 버튼 클릭 콜백
		private void _BattleButtonCallback(int modeCount)
		{
			// Advances the button state by modeCount. The last allowed state is UseSkill, or
			// WithoutSkill when the normal-attack-only option equals 1; any state past it wraps to
			// Off. The toggle follows it: Off means disabled, anything else means enabled.
			SetAutoState(AutoState + modeCount);

			AutoButtonState lastButtonState = AutoButtonState.UseSkill;
			if ( Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_EnableNormalAttackOnly) == 1 )
				lastButtonState = AutoButtonState.WithoutSkill;
			if (AutoState > lastButtonState)
			{
				SetAutoState(AutoButtonState.Off);
			}

			if (AutoState == AutoButtonState.Off)
			{
				IsActiveBattleButton = false;
			}
			else
			{
				IsActiveBattleButton = true;
			}


			//리플레이 체크 추가(리플레이 경우 자동 전투를 태우지 않음. 리플레이 종료시 다시 끄는것만 사용가능.)
			if (World.Instance.LoadCompleted == false)
			{
				return;
			}

			if (IsActiveBattleButton)
			{
				EnableBattle();
			}
			else
			{
				// Switching the toggle off leaves a running dungeon battle alone.
				if (IsEnableDungeonBattle == false)
				{
					DisableBattle();
				}
			}
		}

		// PVP/PARTY 버튼 클릭 콜백
		private void _PvpButtonCallback(bool enable)
		{
			IsEnablePVP_Battle = enable;
		}

		// 퀘스트내용보기 클릭 콜백
		public void QuestHelperClick(SimpleQuestInfo simpleInfo)
		{
			// Public entry into the same handler the quest UI widgets use.
			_QuestHelperCallback(simpleInfo);
		}
		private void _QuestHelperCallback(SimpleQuestInfo simpleInfo)
		{
			if (World.Instance == null)
			{
				Logger.error("World.Instance 가 null");
				return;
			}

			if (simpleInfo == null)
			{
				Logger.error("simpleInfo 가 null");
				return;
			}

            // Clearing this makes SetMoveMessage fall back to the normal quest text.
            if (_autoProgressDailyPerformer != null)
            {
                _autoProgressDailyPerformer = null;
            }

            // 현재 던전에 있는 경우
            if (World.Instance.MapType == MapType.Dungeon)
			{
				// In a dungeon, the card currently showing the progress effect marks the running
				// dungeon battle. Any press stops it, and pressing that same quest again only
				// stops it. A DungeonAuto quest then starts a new dungeon battle; anything else
				// continues below.
				UI.HelperCardManager cardManager = World.Instance.getMainUI().GetHelperCardManager();
				UI.WigMainHelper mainHelper = World.Instance.getMainUI().GetWidget<UI.WigMainHelper>();
				if (cardManager != null && mainHelper != null)
				{
					UI.HelperCard_Quest helperCard =
						cardManager.GetAllHelperCardList<UI.HelperCard_Quest>().Find((v) => v.IsActivatedProgressFX());
					if (helperCard)
					{
						DisableDungeonBattle();

						//똑같은 itemInfo 일때 한번 더 버튼 누르면 자동던전 멈춤
						if (helperCard.GetSimpleInfo().IsSame(simpleInfo))
						{
							return;
						}
					}
				}

				if (simpleInfo.QuestType == QuestType.DungeonAuto)
				{
					// 서버에서 던전자동사냥 명령을 보내는 경우만 
					// 현재 던전 내의 몬스터들을 잡는 자동전투
					_EnableDungeonBattle(simpleInfo);
					return;
				}
			}
			else
			{
				// Outside dungeons, pressing the quest that is already running as an enabled quest
				// object stops it instead.
				if (IsEnabledQuest() == true && _autoPlay.GetSimpleQuestInfo().IsSame(simpleInfo) == true)
				{
					DisableQuest();
					return;
				}
			}

			// While the hero is moving or approaching, a repeated press for the quest the slot
			// already holds is ignored.
			if (HeroController.Instance.IsMoveOrNormalApproach() == true)
			{
				if ( _autoPlay != null && _autoPlay.GetSimpleQuestInfo().IsSame(simpleInfo) == true )
				{
					return;
				}
			}

			// The quest menu and guild window are closed before the quest is routed.
			UI.WinQuestMenu uiQuestMenu = World.Instance.getMainUI().GetWindow<UI.WinQuestMenu>(UI.WinID.QuestMenu);
			if ( uiQuestMenu != null )
			{
				uiQuestMenu.Close();
			}

			UI.WinGuildActive uiGuildActive = World.Instance.getMainUI().GetWindow<UI.WinGuildActive>(UI.WinID.GuildActive);
			if (uiGuildActive != null)
			{
				uiGuildActive.Close();
			}


			QuestBase quest = Account.Instance.QuestContainer.Find(simpleInfo);

			//이동 퀘스트는 OpenLevel, PrevMainPParamID 내용과 관계없이 무조건 오픈되도록.
			if (quest.GetTargetMoveType() == QuestMoveType.UIPortal)
			{
				//같은 맵일 때 풀리지 않은 상황은 오픈안됨.
				if (World.Instance.CurrentMapResourceID == quest.GetTargetMapID())
				{
					// For UIPortal quests on the target map, only an Achieve-state quest opens the
					// portal. On any other map, only a Progress-state quest does. Every other case
					// falls through.
					if (quest.GetState() == QuestState.Achieve)
					{
						Logic.Quest.OnClickInvasionPortal(quest.GetSimpleInfo());
						return;
					}
				}
				//다른 맵일 때 항상 오픈 됨.(연결된 상태만)
				else
				{
					if (quest.GetState() == QuestState.Progress)
                    {
						Logic.Quest.OnClickInvasionPortal(quest.GetSimpleInfo());
						return;
					}

				}
			}

			// Enemy-alliance kill quests cannot be auto-played on their own target map.
			if (quest.GetTargetType() == QuestTargetType.EnemyAllianceKill &&
				World.Instance.CurrentMapResourceID == quest.GetTargetMapID())
            {
				World.Instance.SystemMsgDeliverer.PushMessage(_msgEnemyAllianceKillCondition);
				return;
            }

			// 수락이 가능한 상황
			if (quest.GetState() == QuestState.Ready && quest.GetAcceptType() == QuestAcceptType.Auto)
			{
				// 퀘스트 창이 열려있으면 닫아줌
				{
					// A Ready quest with automatic acceptance closes any open quest info window
					// and is accepted immediately.
					UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
					if (openedWindow != null)
					{
						openedWindow.Close();
					}
				}

				Logic.Quest.QuestAcceptByUI(quest, true, true);
				return;
			}
			else if (quest.GetState() == QuestState.Ready && quest.GetAcceptType() == QuestAcceptType.UserManual)
			{
				// A Ready quest with manual acceptance needs the hero's level to reach its open
				// level and its previous main quest to be completed. For example, an open level of
				// 30 with a level-29 hero pushes the level message with 30.
				int currentLv = World.Instance.getMainHero().@get().getLevel();
				if (quest.GetOpenLevel() <= currentLv)
				{
					if (Logic.Quest.IsCompletedMainQuest(quest.GetPrevMainQuestPParamID()))
					{
						// Without a start talk, the quest is accepted directly. Otherwise it is
						// held and its talk box is shown; if the talk box cannot be created, the
						// hold is released so the quest does not stay stuck.
						if (quest.GetStartTalkID() == 0)
						{
							{
								UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
								if (openedWindow != null)
								{
									openedWindow.Close();
								}
							}

							Logic.Quest.QuestAcceptByUI(quest, true, true);
						}
						else
						{
							Account.Instance.QuestContainer.PlayOrHoldQuest(simpleInfo, QuestState.Ready,
								() =>
								{
									if (UI.TalkBoxManager.Instance.Show(quest.GetStartTalkID(), int.MaxValue, simpleInfo) == null)
									{
										Account.Instance.QuestContainer.ReleaseHoldingQuest(simpleInfo);
									}
								});
						}
					}
					else
					{
						Logic.Quest.ShowUncompletedQuestMessage(quest.GetPrevMainQuestPParamID());
					}
				}
				else
				{
					World.Instance.SystemMsgDeliverer.PushMessage(_msgQuestRegisterLevelCondition, quest.GetOpenLevel());
				}

				return;
			}
			else if (quest.GetState() == QuestState.Achieve && quest.GetCompleteNpcID() == 0)
			{
				// 퀘스트 창이 열려있으면 닫아줌
				{
					// An achieved quest without a completion NPC is completed at once.
					UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
					if (openedWindow != null)
					{
						openedWindow.Close();
					}
				}

				Logic.Quest.QuestCompleteByUI(quest, true, true);
				return;
			}

			// In a dungeon, boss, mode-clear and mode-enter quests start a dungeon battle only on
			// their target map. Dungeon-move quests for this map start one for kill quests and a
			// normal quest object otherwise. Everything else gets the map message.
			if (World.Instance.MapType == MapType.Dungeon)
			{
				if (quest.GetTargetType() == QuestTargetType.DungeonBossKill ||
				    quest.GetTargetType() == QuestTargetType.ModeClear ||
				    quest.GetTargetType() == QuestTargetType.ModeEnter)
				{
					if (quest.GetTargetPParamID() == World.Instance.CurrentMapResourceID)
					{
						_EnableDungeonBattle(simpleInfo);
					}
					else
					{
						World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
					}
				}
				else if( quest.GetTargetMoveType() == QuestMoveType.Dungeon &&
					quest.GetTargetOptionID() == World.Instance.CurrentMapResourceID )
				{
					if (quest.GetTargetType() == QuestTargetType.MonsterKill ||
						quest.GetTargetType() == QuestTargetType.MonsterKillCollect)
					{
						_EnableDungeonBattle(simpleInfo);
					}
					else
					{
						CreateQuest(simpleInfo);
					}
				}
				else
				{
					World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
				}
				
			}
			else if ( World.Instance.getCurrentGameModeType() == GameMode.Type.Field ||
						World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial ||
						World.Instance.getCurrentGameModeType() == GameMode.Type.GuildTerritory)
			{
				// Field, tutorial and guild territory modes hand the quest to CreateQuest, which
				// applies its own Progress-state routing.
				CreateQuest( simpleInfo );
			}
			else
			{
				World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
			}
		}


        //일일퀘스트 auto progress start 콜백 함수
        private void _ProgressQuestHelperCallback(SimpleQuestInfo simpleInfo)
        {
            // Follows the same routing as _QuestHelperCallback with these differences: outside
            // dungeons it has no same-quest toggle-off and no moving check, it always stops the
            // current quest first, it does not close the guild window or clear
            // _autoProgressDailyPerformer, and on field modes it refreshes the daily helper card
            // before CreateQuest.
            if (World.Instance == null)
            {
                Logger.error("World.Instance 가 null");
                return;
            }

            if (simpleInfo == null)
            {
                Logger.error("simpleInfo 가 null");
                return;
            }

            // 현재 던전에 있는 경우
            if (World.Instance.MapType == MapType.Dungeon)
            {
                // The same dungeon toggle rule as in _QuestHelperCallback: any running dungeon
                // battle stops, and pressing the same quest only stops it.
                UI.HelperCardManager cardManager = World.Instance.getMainUI().GetHelperCardManager();
                UI.WigMainHelper mainHelper = World.Instance.getMainUI().GetWidget<UI.WigMainHelper>();
                if (cardManager != null && mainHelper != null)
                {
                    UI.HelperCard_Quest helperCard =
                        cardManager.GetAllHelperCardList<UI.HelperCard_Quest>().Find((v) => v.IsActivatedProgressFX());
                    if (helperCard)
                    {
                        DisableDungeonBattle();

                        //똑같은 itemInfo 일때 한번 더 버튼 누르면 자동던전 멈춤
                        if (helperCard.GetSimpleInfo().IsSame(simpleInfo))
                        {
                            return;
                        }
                    }
                }

                if (simpleInfo.QuestType == QuestType.DungeonAuto)
                {
                    // 서버에서 던전자동사냥 명령을 보내는 경우만 
                    // 현재 던전 내의 몬스터들을 잡는 자동전투
                    _EnableDungeonBattle(simpleInfo);
                    return;
                }
            }

            // Stops any running quest object unconditionally, so pressing the daily start button
            // again restarts the quest instead of toggling it off.
            DisableQuest();

            UI.WinQuestMenu uiQuestMenu = World.Instance.getMainUI().GetWindow<UI.WinQuestMenu>(UI.WinID.QuestMenu);
            if (uiQuestMenu != null)
            {
                uiQuestMenu.Close();
            }


            QuestBase quest = Account.Instance.QuestContainer.Find(simpleInfo);

            //이동 퀘스트는 OpenLevel, PrevMainPParamID 내용과 관계없이 무조건 오픈되도록.
            if (quest.GetTargetMoveType() == QuestMoveType.UIPortal)
            {
                //같은 맵일 때 풀리지 않은 상황은 오픈안됨.
                if (World.Instance.CurrentMapResourceID == quest.GetTargetMapID())
                {
                    // The UIPortal rules match _QuestHelperCallback: an Achieve-state quest on the
                    // target map, or a Progress-state quest on another map, opens the portal.
                    if (quest.GetState() == QuestState.Achieve)
                    {
                        Logic.Quest.OnClickInvasionPortal(quest.GetSimpleInfo());
                        return;
                    }
                }
                //다른 맵일 때 항상 오픈 됨.(연결된 상태만)
                else
                {
                    if (quest.GetState() == QuestState.Progress)
                    {
                        Logic.Quest.OnClickInvasionPortal(quest.GetSimpleInfo());
                        return;
                    }

                }
            }

            if (quest.GetTargetType() == QuestTargetType.EnemyAllianceKill &&
                World.Instance.CurrentMapResourceID == quest.GetTargetMapID())
            {
                World.Instance.SystemMsgDeliverer.PushMessage(_msgEnemyAllianceKillCondition);
                return;
            }

            // 수락이 가능한 상황
            if (quest.GetState() == QuestState.Ready && quest.GetAcceptType() == QuestAcceptType.Auto)
            {
                // 퀘스트 창이 열려있으면 닫아줌
                {
                    UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
                    if (openedWindow != null)
                    {
                        openedWindow.Close();
                    }
                }

                Logic.Quest.QuestAcceptByUI(quest, true, true);
                return;
            }
            else if (quest.GetState() == QuestState.Ready && quest.GetAcceptType() == QuestAcceptType.UserManual)
            {
                int currentLv = World.Instance.getMainHero().@get().getLevel();
                if (quest.GetOpenLevel() <= currentLv)
                {
                    if (Logic.Quest.IsCompletedMainQuest(quest.GetPrevMainQuestPParamID()))
                    {
                        if (quest.GetStartTalkID() == 0)
                        {
                            {
                                UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
                                if (openedWindow != null)
                                {
                                    openedWindow.Close();
                                }
                            }

                            Logic.Quest.QuestAcceptByUI(quest, true, true);
                        }
                        else
                        {
                            Account.Instance.QuestContainer.PlayOrHoldQuest(simpleInfo, QuestState.Ready,
                                () =>
                                {
                                    if (UI.TalkBoxManager.Instance.Show(quest.GetStartTalkID(), int.MaxValue, simpleInfo) == null)
                                    {
                                        Account.Instance.QuestContainer.ReleaseHoldingQuest(simpleInfo);
                                    }
                                });
                        }
                    }
                    else
                    {
                        Logic.Quest.ShowUncompletedQuestMessage(quest.GetPrevMainQuestPParamID());
                    }
                }
                else
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(_msgQuestRegisterLevelCondition, quest.GetOpenLevel());
                }

                return;
            }
            else if (quest.GetState() == QuestState.Achieve && quest.GetCompleteNpcID() == 0)
            {
                // 퀘스트 창이 열려있으면 닫아줌
                {
                    UI.WinQuestInfo openedWindow = World.Instance.getMainUI().GetWindow<UI.WinQuestInfo>(UI.WinID.QuestInfo);
                    if (openedWindow != null)
                    {
                        openedWindow.Close();
                    }
                }

                Logic.Quest.QuestCompleteByUI(quest, true, true);
                return;
            }

            // The dungeon routing is the same as in _QuestHelperCallback.
            if (World.Instance.MapType == MapType.Dungeon)
            {
                if (quest.GetTargetType() == QuestTargetType.DungeonBossKill ||
                    quest.GetTargetType() == QuestTargetType.ModeClear ||
                    quest.GetTargetType() == QuestTargetType.ModeEnter)
                {
                    if (quest.GetTargetPParamID() == World.Instance.CurrentMapResourceID)
                    {
                        _EnableDungeonBattle(simpleInfo);
                    }
                    else
                    {
                        World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
                    }
                }
                else if (quest.GetTargetMoveType() == QuestMoveType.Dungeon &&
                    quest.GetTargetOptionID() == World.Instance.CurrentMapResourceID)
                {
                    if (quest.GetTargetType() == QuestTargetType.MonsterKill ||
                        quest.GetTargetType() == QuestTargetType.MonsterKillCollect)
                    {
                        _EnableDungeonBattle(simpleInfo);
                    }
                    else
                    {
                        CreateQuest(simpleInfo);
                    }
                }
                else
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
                }

            }
            else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Field ||
                        World.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial ||
                        World.Instance.getCurrentGameModeType() == GameMode.Type.GuildTerritory)
            {
                Logic.Quest.RefreshProgressDailyHelperCard(simpleInfo); //카드 설정을 해줘야 자동 진행 loop 이펙트가 출력됨.

                CreateQuest(simpleInfo);
            }
            else
            {
                World.Instance.SystemMsgDeliverer.PushMessage(_msgCannotAutoPlayMap);
            }
        }

        // 자동 퀘스트 이동 메시지 표시 함수
        public void SetMoveMessage(Auto.Property property, double LineLength = 0.0d)
		{
			// The target is the nav point's LastPosition, or its Position when LastPosition is
			// zero; without a nav point, the property's TargetPos is used. Its height is zeroed to
			// match the hero's 2D position.
			Vector3 playerPos = World.Instance.getMainHero().@get().getPosition2D();
			Vector3 targetPos = Vector3.zero;
			if ( property.NavPointInfo != null )
			{
				if(property.NavPointInfo.LastPosition == Vector3.zero)
                {
					targetPos = property.NavPointInfo.Position;
				}
				else
                {
					targetPos = property.NavPointInfo.LastPosition;
				}
			}
			else
			{
				targetPos = property.TargetPos;
			}
			targetPos.y = 0.0f;

			// Straight-line distance plus LineLength, rounded with Math.Round's default
			// half-to-even rule.
			double dist = (playerPos - targetPos).sqrMagnitude;
			dist = Math.Sqrt(dist);
			dist += LineLength;
			dist = Math.Round(dist);

			string strTile = string.Empty;
			bool isContacted = false; // 목적지까지의 거리가 10미터 미만이면 접근 중인 것으로 본다.
			// Rounded values of 1000 or more are shown in kilometres to one decimal; for example,
			// 1234.4 becomes 1234 and then 1.2. Values below 10 count as arrived and hide the
			// number, so 7.6 rounds to 8 and shows only the arrived text. Anything in between,
			// such as 9.6 rounding to 10, is shown in metres.
			if (dist >= 1000)
			{
				dist = dist / 1000.0;
				dist = Math.Round(dist, 1);
				strTile = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_QUEST_KILOMETER);
			}
			else if (dist < 10)
			{
				strTile = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_CONTACTED);
				isContacted = true;
			}
			else
			{
				strTile = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_QUEST_METER);
			}

			UI.WigQuestAutoPlayMessage lblQuestAutoPlayMessage = World.Instance.getMainUI().GetWidget<UI.WigQuestAutoPlayMessage>();
			UI.WigAutoMoveMessage lblAutoMoveMessage = World.Instance.getMainUI().GetWidget<UI.WigAutoMoveMessage>();

			// Only Quest and NavMove categories update the text; other categories leave both
			// widgets as they are.
			switch (property.Category)
			{
				case Auto.Category.Quest:
					{
						if (lblAutoMoveMessage != null)
						{
							lblAutoMoveMessage.Hide();
						}
						if (lblQuestAutoPlayMessage != null)
						{
							string sDist = isContacted ? string.Empty : dist.ToString();
							string str = null;

                            if (_autoProgressDailyPerformer != null)
                            {
                                str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPROGRESS_DAILYQUEST, sDist, strTile);
                            }
                            else
                            {
                                str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_QUEST, sDist, strTile);
                            }

							lblQuestAutoPlayMessage.Show(str);
						}
					}
					break;
				case Auto.Category.NavMove:
					{
						// Both branches hide the quest text and show the move text with the
						// destination name. They differ only in the text id, which depends on
						// whether the move follows a target.
						if (property.NavPointInfo.IsFollow)
						{
							// 퀘스트 텍스트 끄기
							if (lblQuestAutoPlayMessage != null)
							{
								lblQuestAutoPlayMessage.Hide();
							}
							// 이동 텍스트 켜기
							if (lblAutoMoveMessage != null)
							{
								string distStr = isContacted ? string.Empty : dist.ToString();
								string str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_MOVE_TARGET, property.NavPointInfo.DestName, distStr, strTile);
								lblAutoMoveMessage.Show(str);
							}
						}
						else
						{
							// 퀘스트 텍스트 끄기
							if (lblQuestAutoPlayMessage != null)
							{
								lblQuestAutoPlayMessage.Hide();
							}
							// 이동 텍스트 켜기
							if (lblAutoMoveMessage != null)
							{
								string distStr = isContacted ? string.Empty : dist.ToString();
								string str = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_AUTOPLAY_MOVE, property.NavPointInfo.DestName, distStr, strTile);
								lblAutoMoveMessage.Show(str);
							}
						}
					}
					break;
			}
		}

		public void SetAutoState(AutoButtonState state)
		{
			// Besides setting AutoState, the state is copied into the last-state record for the
			// current mode group. That group includes RVROccupy and HeadBattle, which
			// IsActiveBattleButton does not.
			AutoState = state;

			switch( World.Instance.getCurrentGameModeType() )
			{
				case GameMode.Type.Arena:
				case GameMode.Type.Dungeon_Single:
				case GameMode.Type.Dungeon_Elite:
				case GameMode.Type.PVP_Multi:
				case GameMode.Type.PVP_Single:
				case GameMode.Type.RVROccupy:
				case GameMode.Type.HeadBattle:
					SetLastAutoStateDungeon( state );
					break;

				default:
					SetLastAutoStateField( state );
					break;
			}
		}

		public void SetLastAutoStateField(AutoButtonState state)
		{
			LastAutoStateField = state;
		}

		public void SetLastAutoStateDungeon(AutoButtonState state)
		{
			LastAutoStateDungeon = state;
		}

        public void SetLastType()
        {
            // Uses the same mode grouping as SetAutoState: the seven dungeon-group modes set
            // false, and every other mode sets true.
            switch (World.Instance.getCurrentGameModeType())
            {
                case GameMode.Type.Arena:
                case GameMode.Type.Dungeon_Single:
                case GameMode.Type.Dungeon_Elite:
                case GameMode.Type.PVP_Multi:
                case GameMode.Type.PVP_Single:
                case GameMode.Type.RVROccupy:
                case GameMode.Type.HeadBattle:
                    LastTypeIsField = false;
                    break;
                default:
                    LastTypeIsField = true;
                    break;
            }
        }
	}
}
