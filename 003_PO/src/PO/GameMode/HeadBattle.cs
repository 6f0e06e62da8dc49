/*
 * Runs the client side of a two-team boss battle, where each side has a head monster whose HP,
 * immunity buff and defeat drive the UI and system messages. Server state calls (enterWaiting,
 * readyGame, startGame, stopGame, endGame) move one shared ModeStateInfo through None, Ready,
 * Start, Stop and End. Each frame, update() ticks that state along with two one-shot delayed
 * actions, remaining-time alarms, the immunity countdown and the idle-kick timer. unitAppear
 * records which units are the heads, and a two-slot HP cache feeds the status widget and the
 * low-HP warnings, while a per-player point list gathers boss damage for scoreboards. prepare must
 * run before any HP update, and mapLoadCompleted before anything that touches the widgets.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PO.GameMode;
using PO.Skill;
using PO.UI;
using PParam3;

namespace PO.GameMode
{
	public sealed class HeadBattle : RVR
	{
		/// <summary>
		/// 대전투가 끝난 후 결과를 받아왔는지 여부이다.
		/// </summary>
		public bool Recved_Result { get; set; }

		/// <summary>
		/// These widgets are looked up in mapLoadCompleted and stay null until then; the minimap
		/// and the head status widget are later moved between the HUD and the state window.
		/// </summary>
		private WigHeadBattle_RightTop_Minimap _wig_RightTop_MiniMap = null;
		private WigCountDown _countDown = null;
		private WigRvRMiniMap_Basic _wig_Default_MiniMap = null;
		private WigHeadBattle_HeadStatus _head_HP_Portrait_Status = null;
		/// <summary>
		/// Records where the movable minimap and head status widget currently sit, so that a second
		/// request for the same place returns without reparenting.
		/// </summary>
		private enum MovingUIState {None, HUD, Window, }
		private MovingUIState _movingUIState = MovingUIState.None;
		/// <summary>
		/// Team A is always the head of faction FGT_PC_1 and team B the other one, whichever side
		/// the local player is on. unitAppear fills these, and ChangeHp, UpdateBossCurrentHP and
		/// stopGame match units against the stored indices.
		/// </summary>
		private UnitRef _team_A_Head_Unit = UnitRef.Null;
		private UnitRef _team_B_Head_Unit = UnitRef.Null;
		private int _team_A_Head_UnitIdx = 0;
		private int _team_B_Head_UnitIdx = 0;
		/// <summary>
		/// One entry per hero, keyed by UnitIdx. Entries are added when a hero appears or deals
		/// boss damage, and removed when the unit disappears.
		/// </summary>
		private List<Logic.HeadBattle.PointInfo> _currentPlayerPointList = new List<Logic.HeadBattle.PointInfo>();

		private class ModeStateInfo
		{
			public Shared.GreatBattle_ModeState CurrentState;
			public float RemainTimeSec = 0;
		}
		/// <summary>
		/// Null until the first server state call. Every state method creates it on demand, and
		/// update() and IsGameEnd treat null as not started.
		/// </summary>
		private ModeStateInfo _modeStateInfo = null;

		public class ResultInfo
		{
			public int gameClearType = 0;
			public int playTimeSec = 0;
			public List<Shared.IntLongPair> bossHPs = null;
			public Shared.GreatBattle_Board_Point myPoint;
			public List<Shared.GreatBattle_Board_Rank> ranks = null;

			public int RewardExp = 0;
			public int RewardBeyondExp = 0;
			public List<Shared.CostSet> Rewards = null;
			public int mvpRewardCoin = 0;
			public Shared.CostSet mvpReward = null;
			public bool isRecruitInvited = false;
		}

		/// <summary>
		/// 딜레이를 준 후 액션을 하고 싶을 때 사용한다.
		/// 사용법 : 딜레이 타임을 지정하고 원하는 액션을 지정한 후 update 에서 
		/// 만들어 놓고 딜레이를 요때 하면 쓰면된다. 하나이상의 동작이 필요할 시 
		/// 수정이 필요하다. 맘대로 해!
		/// </summary>
		class DelayAction
		{			
			public float DelayTime;
			public System.Action DestAction;
		}
		/// <summary>
		/// Each slot holds at most one pending action. update() counts DelayTime down and, at zero
		/// or below, runs DestAction once and empties the slot. Assigning a new DelayAction
		/// replaces any pending one without running it.
		/// </summary>
		DelayAction _delayAction_Req_Board = null;
		DelayAction _delayAction_Head_Comment = null;
		/// <summary>
		/// Set in prepare and run by update() once the state reaches Stop or End. It is then set to
		/// null, so it fires only once per prepare.
		/// </summary>
		System.Action _Action_GameEnd = null;

		/// <summary>
		/// Seconds since the player last steered by hand or was in battle stance; _CheckingAfkUser
		/// advances and resets it.
		/// </summary>
		float _afkUserTimer = 0f;
		bool _startAfkUserKickTime = false;


		/// <summary>
		/// Percent thresholds for the head HP warnings.
		/// </summary>
		const int WarningHPRate_First = 60;
		const int WarningHPRate_Second = 30;
		class LowHPWarningActionInfo
		{
			public PParamData_One.FactionRelationType Relation;
			public int BorderLowHP;
		}
		/// <summary>
		/// Filled by prepare with four entries. Set_HeadHP_Info removes each entry the first time
		/// it matches, so each relation gets at most two warnings per prepare.
		/// </summary>
		List<LowHPWarningActionInfo> _lowHPWarningActionInfoList = new List<LowHPWarningActionInfo>();
		public class BossHPInfo
		{
			public long CurrHP = 0;
			public long MaxHP = 0;
		}
		/// <summary>
		/// Index 0 caches team A's head and index 1 team B's. The list is empty until prepare adds
		/// both slots, so GetBossHP and Set_HeadHP_Info need prepare to have run.
		/// </summary>
		List<BossHPInfo> _bossHPList = new List<BossHPInfo>();
		/// <summary>
		/// Alarm thresholds in seconds of remaining time, in descending order. startGame fills it
		/// and update() consumes it front first.
		/// </summary>
		Queue<int> _nextRemainTimeAlarmQueue = new Queue<int>();

		/// <summary>
		/// Max HP of the head whose relation to the local hero is Enemy, set by ChangeHp.
		/// BossDamageUpdate clamps damage totals to it, so until ChangeHp sets it every total
		/// clamps to zero.
		/// </summary>
		long _otherTeamBossMaxHP = 0;

		/// <summary>
		/// Holds the last immunity message shown. Consecutive activations, or consecutive
		/// deactivations, print their message only once, and the two buff handlers switch it back
		/// and forth.
		/// </summary>
		PParamData_One._ID_TextTable _printed_buff_msgid = PParamData_One._ID_TextTable.T_COMMON_NONE;
		public int EnterPreviousLevel { get { return _enterPreviousLevel; } }
		/// <summary>
		/// Level plus BeyondLevel of the current hero, captured at the end of mapLoadCompleted.
		/// </summary>
		int _enterPreviousLevel = 1;

		/// <summary>
		/// Seconds left on the head's damage-immune buff. update() counts it down and refreshes the
		/// status widget while it is zero or above.
		/// </summary>
		float _remain_Immune_Time_Sec = 0f;
		/// <summary>
		/// Wall-clock end of the immune buff, kept so OnReConnectedGameServer can recompute the
		/// remaining time.
		/// </summary>
		System.DateTime _immuneEndTime;

		public HeadBattle() : base( PO.GameMode.Type.HeadBattle )
		{
			Recved_Result = false;
		}

		public override void update(float elapsed_time)
		{
			// Counts down the board request that ModeEnterCompleted schedules with DelayTime 1.0.
			// With frames of 0.016 s, it fires on the 63rd frame, once 62.5 frames' worth has
			// elapsed.
			if (_delayAction_Req_Board != null)
			{
				_delayAction_Req_Board.DelayTime -= elapsed_time;
				if (_delayAction_Req_Board.DelayTime <= 0f)
				{
					if (_delayAction_Req_Board.DestAction != null)
					{
						_delayAction_Req_Board.DestAction();
						_delayAction_Req_Board.DestAction = null;
					}
					_delayAction_Req_Board = null;
				}
			} // if (_delayAction_Req_Board != null)

			if (_delayAction_Head_Comment != null)
			{
				_delayAction_Head_Comment.DelayTime -= elapsed_time;
				if (_delayAction_Head_Comment.DelayTime <= 0f)
				{
					if (_delayAction_Head_Comment.DestAction != null)
					{
						_delayAction_Head_Comment.DestAction();
						_delayAction_Head_Comment.DestAction = null;
					}
					_delayAction_Head_Comment = null;
				}
			} // if (_delayAction_Head_Comment != null)

			// The idle check runs every frame in every state, including before the match starts
			// and after it ends.
			_CheckingAfkUser(elapsed_time);

			// Alarms run only in the Start state. Only the front of the queue is checked, so at
			// most one alarm fires per frame. Example: when RemainTimeSec drops from 120.01 to
			// 119.99, the 120 entry prints 120 / 60 = 2 minutes and is dequeued.
			if (_modeStateInfo != null)
			{
				if (_modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Start)
				{
					_modeStateInfo.RemainTimeSec -= elapsed_time;
					if (0 < _nextRemainTimeAlarmQueue.Count)
					{
						int nextAlarmTime = _nextRemainTimeAlarmQueue.Peek();
						if (_modeStateInfo.RemainTimeSec <= nextAlarmTime)
						{
							string timeRemainTargetMsgText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_GREATBATTLE_TIMEREMAIN), (nextAlarmTime / 60)); // 전투 종료까지 %d분 남았습니다.
							World.Instance.SystemMsgDeliverer.PushSystemMessage(timeRemainTargetMsgText, "", true);
							_nextRemainTimeAlarmQueue.Dequeue();
						}
					}
				}
			} // if (_modeStateInfo != null)

			if(_modeStateInfo != null)
			{
				// stopGame and endGame only set the state; the shutdown action itself runs here,
				// on the next frame.
				if (_modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Stop
					|| _modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.End)
				{
					if (_Action_GameEnd != null)
					{
						_Action_GameEnd();
						_Action_GameEnd = null;
					}
				}
			} // if(_modeStateInfo != null)

			// The guard admits zero or above, so once the value goes negative the widget's immune
			// info is hidden and the countdown stops. The field starts at zero, so the first frame
			// takes the hide branch as well.
			if( 0.0f <= _remain_Immune_Time_Sec )
			{
				_remain_Immune_Time_Sec -= elapsed_time;
				if( _remain_Immune_Time_Sec < 0.0f )
				{
					_head_HP_Portrait_Status.ActiveImmnueTimeInfo(false);
				}
				else
				{
					_head_HP_Portrait_Status.PrintImmnueTimeInfo((int)_remain_Immune_Time_Sec);
				}
			}
		}

		public override void prepare()
		{			
			// Order matters here: List.Find returns the first match, so each relation's 60 entry
			// is found before its 30 entry.
			LowHPWarningActionInfo info = new LowHPWarningActionInfo();
			info.Relation = PParamData_One.FactionRelationType.FRT_Friendly;
			info.BorderLowHP = WarningHPRate_First;

			_lowHPWarningActionInfoList.Add(info);

			info = new LowHPWarningActionInfo();
			info.Relation = PParamData_One.FactionRelationType.FRT_Friendly;
			info.BorderLowHP = WarningHPRate_Second;
			_lowHPWarningActionInfoList.Add(info);

			info = new LowHPWarningActionInfo();
			info.Relation = PParamData_One.FactionRelationType.FRT_Enemy;
			info.BorderLowHP = WarningHPRate_First;
			_lowHPWarningActionInfoList.Add(info);

			info = new LowHPWarningActionInfo();
			info.Relation = PParamData_One.FactionRelationType.FRT_Enemy;
			info.BorderLowHP = WarningHPRate_Second;
			_lowHPWarningActionInfoList.Add(info);

			// The two slots are team A's head (index 0) and team B's head (index 1).
			for (int i = 0; i < 2; ++i)
			{
				_bossHPList.Add(new BossHPInfo());
			}
			// Stops auto play and disables manual control of the hero once the match stops or
			// ends.
			_Action_GameEnd = delegate()
			{
				World.Instance.AutoPlayManager.StopAll( false );
                HeroController.Instance.stop();
                HeroController.Instance.disable();                
			};
		}

		public override void clear()
		{
			// Pending delayed actions are dropped without being run.
			if (_delayAction_Req_Board != null)
			{
				_delayAction_Req_Board.DestAction = null;
				_delayAction_Req_Board = null;
			}

			if (_delayAction_Head_Comment != null)
			{
				_delayAction_Head_Comment.DestAction = null;
				_delayAction_Head_Comment = null;
			}
		}

		public override void UIRefreshNow()
		{
		}

		public override void loadMainUI( System.Action completeCallback ) 
		{
			PO.UI.Manager.Instance.Setup(UI.Manager.UIType.HeadBattle, true, completeCallback);
		}

		public override void mapLoadCompleted()
		{
			// The map collider is switched off, but its center and size are still read below to
			// place the minimap.
			ChangeMapInfo changeData = World.Instance.CurrentMapInfo;
            PParam3.PParamData_One.Data_Map normalMapData = PParam.Instance.GetData_Map( changeData.ResourceID );
            World.Instance.MapCollider.gameObject.SetActive(false);

			WorldMainUI mainUI = PO.UI.Manager.Instance.GetUIBase<WorldMainUI>();
			_head_HP_Portrait_Status = mainUI.GetWidget<WigHeadBattle_HeadStatus>();
			if (_head_HP_Portrait_Status != null)
			{
				_head_HP_Portrait_Status.SetPortrait(true, "Portrait_arkend");
				_head_HP_Portrait_Status.SetPortrait(false, "Portrait_belzabub");
			}
            
			_wig_RightTop_MiniMap = mainUI.GetWidget<WigHeadBattle_RightTop_Minimap>();

			Vector3 mapCenter = World.Instance.MapCollider.GetCenter();
			Vector3 mapSize = World.Instance.MapCollider.GetSize();
			// The corners are the top-left and bottom-right of the collider on the XZ plane.
			// Example: center (0,0,0) and size (200,_,100) give lTopPos (-100,0,50) and rBottomPos
			// (100,0,-50).
			Vector3 lTopPos = new Vector3(mapCenter.x - (mapSize.x / 2f), 0.0f, mapCenter.z + (mapSize.z / 2f));
			Vector3 rBottomPos = new Vector3(mapCenter.x + (mapSize.x / 2f), 0.0f, mapCenter.z - (mapSize.z / 2f));
			_wig_Default_MiniMap = mainUI.GetWidget<WigRvRMiniMap_Basic>();
			_wig_Default_MiniMap.Init(changeData.MapName, changeData.MiniMapNormal, changeData.MiniMapLarge, lTopPos, rBottomPos, normalMapData.MapRoateAngle);

			// Each revive point gets a minimap marker and a revival effect, parented to the point
			// at its local origin.
			List<Area_Point> ap = AreaManager.Instance.getAreas<Area_Point>();
			for (int i = 0; i < ap.Count; ++i)
			{
				Area_Point point = ap[i];

				if (point.PointType == Shared.MapPoint.Revive)
				{
					_wig_Default_MiniMap.AddRVR_Gimmick_Revive(point.GetAreaName(), point.getTransform(), point.FactionType);

					GameObject fxObj = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", "FX_Event_RVR_Revival", false) as GameObject;
					fxObj.transform.parent = point.transform;
					fxObj.transform.localPosition = Vector3.zero;
				}
			}

			ChangeMinimapRoot_HUD();

			// print state ui
			WinHeadBattleState stateInfo = mainUI.GetWindow<WinHeadBattleState>(WinID.HeadBattleState);
			// The state window starts closed, and the widgets start in the HUD layout that
			// ChangeMinimapRoot_HUD just set up.
			stateInfo.Close(false);
            WigHeadBattle_State_RankInfo bossInfoUI = mainUI.GetWidget<WigHeadBattle_State_RankInfo>();
			if (bossInfoUI != null)
			{
				string redLabelPath = "ETC/Team_A";
				string blueLabelPath = "ETC/Team_B";
				PParamData_One._ID_TextTable redTitleTextID = PParamData_One._ID_TextTable.T_COMMON_TEAM_NAME_A;
				PParamData_One._ID_TextTable blueTitleTextID = PParamData_One._ID_TextTable.T_COMMON_TEAM_NAME_B;
				bossInfoUI.SetTeamTitle(redLabelPath, blueLabelPath, redTitleTextID, blueTitleTextID);
			}

			// close brother's door
			_CloseAllDoor();
			
			// The countdown widget is shown by readyGame and hidden on disconnect.
			_countDown = mainUI.GetWidget<WigCountDown>();

			// Enter and exit messages both go to one handler, which tells them apart by IsEnter.
			MessageCenter.Instance.Add<Message_EnterArea>(_EnterOrExitArea);
			MessageCenter.Instance.Add<Message_ExitArea>(_EnterOrExitArea);
			MessageCenter.Instance.Post(World.Instance, new Message_ModeStart());

			// 팝업 중일 때 알람 팝업 떠있을 수 있으니 강제 Off
            UI.Manager.Instance.AlarmPopupManager.Pause();

			_enterPreviousLevel = Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel;
		}

		public override void heroLoadComplete( UnitRef unit )
		{
			if( Ref.check(unit) == false )
			{
				return;
			}

			// Applies the mode's level correction before resetting HP, so the reset uses the
			// corrected stats.
			Logic.Heroes.SetHeroLevelCorretionPerMode( unit.asHero() );
			unit.get().resetHP();
		}

		public override void unitAppear( UnitRef unit )
		{
			// Relation is measured from the local main hero, so the same unit sorts into team A or
			// B differently depending on the local faction.
			HeroRef myHero = World.Instance.getMainHero();
			var relation = Target.checkRelation( myHero.asUnit(), unit );
			UnitType unitType = unit.get().getType();

			if( unitType == UnitType.Hero )
			{
				_wig_Default_MiniMap.AddHeroObject( unit.asHero() ); // 주인공만 필터링 한다.
				if(relation == PParamData_One.FactionRelationType.FRT_Enemy)
				{
					// Enemy heroes are shown on the minimap explicitly, with a value of 9999.
					_wig_Default_MiniMap.ShowEnemyHeroObject(unit.get().UnitIdx.ToString(), 9999f);
				}
				// Gives each hero a score entry as soon as it appears, without replacing one that
				// BossDamageUpdate may already have made.
				if( GetPointInfoData( unit.get().UnitIdx ) == null )
				{
					Logic.HeadBattle.PointInfo data = new Logic.HeadBattle.PointInfo(new Shared.GreatBattle_Board_Point() { UnitIDX = unit.get().UnitIdx });
					PlayPointDataUpdate(data);
				}
			}
			else if( unitType == UnitType.Monster )
			{
				MonsterRef monster = unit.asMonster();
				// Monsters whose data Type is 1 stay off the minimap.
				if (monster.get().getMonsterData().Type != 1) // 칭호가 없는 경우 
				{
					_wig_Default_MiniMap.Add_HeadBattle_Unit(monster);
				}
			}

			// Units with no monster data entry, or with a Type other than 3, stop here; only Type
			// 3 units are taken as heads.
			PParamData_One.Data_Monster monsterData2 = PParam.Instance.GetData_Monster(unit.get().PParamID);
			if (monsterData2 == null) return;

			if( monsterData2.Type != 3 )
			{
				return;
			}

			if (relation == PParamData_One.FactionRelationType.FRT_Enemy)
			{
				// Example: a local FGT_PC_1 player sees the enemy head and stores it as team B. A
				// player of any other faction sees it as team A, which keeps team A tied to
				// FGT_PC_1.
				if(Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
				{
					_team_B_Head_Unit = unit;
					_team_B_Head_UnitIdx = unit.get().UnitIdx;
				}
				else
				{
					_team_A_Head_Unit = unit;
					_team_A_Head_UnitIdx = unit.get().UnitIdx;
				}
			}
			else if(relation == PParamData_One.FactionRelationType.FRT_Friendly || relation == PParamData_One.FactionRelationType.FRT_None)
			{
				if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
				{
					_team_A_Head_Unit = unit;
					_team_A_Head_UnitIdx = unit.get().UnitIdx;
				}
				else
				{
					_team_B_Head_Unit = unit;
					_team_B_Head_UnitIdx = unit.get().UnitIdx;
				}
			}
			else
			{
				Logger.error("대전투 안에서 있어서는 안되는 관계로 보이는데??!!!, myFaction:{0} otherFaction:{1}", myHero.get().getFaction(), unit.get().getFaction());
			}
		}

		public override void unitDisappear( UnitRef unit )
		{
			if (Ref.check(unit) == false)
			{
				return;
			}
			
			// Minimap marker, score entry and name tag all use this index.
			int disappearUnitIdx = unit.get().UnitIdx;

			if (_wig_Default_MiniMap != null)
			{
				_wig_Default_MiniMap.DeleteMinimapObj(disappearUnitIdx.ToString());
			}

			PlayPointDataRemove(disappearUnitIdx);

			// 네임택 지운다.
			if (PO.UI.Manager.Instance != null 
				&& PO.UI.Manager.Instance.UnitLabelManager != null)
			{
				PO.UI.Manager.Instance.UnitLabelManager.DeleteLabel(unit.get().GetUnitTagIdx());
			}
		}

		public override void unitDead( UnitRef unit )
		{
			
		}

		public override void ChangeHp( UnitRef unit ) 
		{
			if (Ref.check(unit) == false)
			{
				return;
			}
			int hpChangeidx = unit.get().UnitIdx;

			// Only the two stored heads are handled; every other unit's HP change is ignored here.
			if( hpChangeidx != _team_A_Head_UnitIdx && hpChangeidx != _team_B_Head_UnitIdx )
			{
				return;
			}

			if( _head_HP_Portrait_Status != null )
			{
				long currentHp = 0;
				long maxHp = 0;
				var relation = Target.checkRelation(World.Instance.getMainHero().asUnit(), unit);

				// Shows the values cached in _bossHPList, not the unit's live HP, so the shown HP
				// only changes once Set_HeadHP_Info has stored new values.
				if ( hpChangeidx == _team_A_Head_UnitIdx )
				{
					currentHp = _bossHPList[0].CurrHP;
					maxHp = _bossHPList[0].MaxHP;
					Set_HeadHP_Info(true, currentHp, maxHp, unit.get().Name, relation);
				}
				else if (hpChangeidx == _team_B_Head_UnitIdx)
				{
					currentHp = _bossHPList[1].CurrHP;
					maxHp = _bossHPList[1].MaxHP;
					Set_HeadHP_Info(false, currentHp, maxHp, unit.get().Name, relation);
				}
				// Records the enemy head's max HP as the cap for BossDamageUpdate.
				if(relation == PParamData_One.FactionRelationType.FRT_Enemy)
				{
					_otherTeamBossMaxHP = maxHp;
				}
			}
		}

		public override bool IsGameEnd()
		{
			return _modeStateInfo != null && (_modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Stop || _modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.End);
		}

		public void Set_HeadHP_Info(bool leftTeam, long currentHP, long maxHP, string headName, PParamData_One.FactionRelationType relation)
		{
			// Negative HP is clamped to zero before the percentage is computed.
			if (currentHP < 0)
			{
				currentHP = 0;
			}
			// Example: 450,000 of 1,000,000 gives 45.0. A maxHP of zero gives a non-finite value,
			// and no warning entry matches it.
			float percentValue = (float)(currentHP / (double)maxHP * 100.0);

			_head_HP_Portrait_Status.ChangeHp(leftTeam, percentValue, currentHP, maxHP);

			// leftTeam true writes slot 0 (team A) and false writes slot 1 (team B), matching
			// ChangeHp.
			int bossHpArrayIdx = 0;
			if (!leftTeam)
			{
				bossHpArrayIdx = 1;
			}
			_bossHPList[bossHpArrayIdx].CurrHP = currentHP;
			_bossHPList[bossHpArrayIdx].MaxHP = maxHP;

			// HP 60%, 30%이하 시 알림
			if (0 < _lowHPWarningActionInfoList.Count)
			{
				// Takes the first remaining entry for this relation whose threshold is at or above
				// the percentage.
				LowHPWarningActionInfo warningInfo = _lowHPWarningActionInfoList.Find(
					delegate(LowHPWarningActionInfo v)
					{
						return v.Relation == relation && percentValue <= v.BorderLowHP;
					});
				if (warningInfo != null)
				{
					// The message reports the lowest threshold crossed. Example: a friendly head
					// at 55% matches the 60 entry and reports 60. Later, at 28%, it matches the 30
					// entry and reports 30.
					int remainHP_Rate = 0;

					if (percentValue <= WarningHPRate_First)
					{
						remainHP_Rate = WarningHPRate_First;
					}

					if (percentValue <= WarningHPRate_Second)
					{
						remainHP_Rate = WarningHPRate_Second;
					}

					bool isMyTeam = relation == PParamData_One.FactionRelationType.FRT_None || relation == PParamData_One.FactionRelationType.FRT_Friendly;
					_Print_LowHP_WarningMsg(isMyTeam, headName, remainHP_Rate);

					// 리스트에서 삭제
					_lowHPWarningActionInfoList.Remove(warningInfo);
				}
			}
		}

		public BossHPInfo GetBossHP(int idx)
		{
			// idx must be 0 or 1 once prepare has run.
			return _bossHPList[idx];
		}

		public void UpdateBossCurrentHP(int bossUnitIdx, long currHP)
		{
			if (bossUnitIdx != _team_A_Head_UnitIdx && bossUnitIdx != _team_B_Head_UnitIdx)
			{
				return;
			}

			// The team B index wins here, and any other known head maps to slot 0.
			int bossHpArrayIdx = 0;
			if (bossUnitIdx == _team_B_Head_UnitIdx)
			{
				bossHpArrayIdx = 1;
			}

			BossHPInfo bossHP = GetBossHP(bossHpArrayIdx);
            // Passes the cached max HP along with the new current HP of this head.
            Logic.HeadBattle.Received_Sync_ObjectHP( bossUnitIdx , currHP , bossHP.MaxHP );
		}

		public override void OnReConnectedGameServer()
		{
			base.OnReConnectedGameServer();

			// 연결이 끊어진 후 재접속 했으므로 게임이 끝나도 정보를 받아볼 수 있다.

			// 재 요청
			Logic.HeadBattle.Request_GreatBattle_Board();

			// 면역 버프 시간 갱신
			TimeSpan remainSpan = _immuneEndTime - DateTime.Now;
			// Recomputes the remaining immune seconds from the wall-clock end time that
			// Buff_Activated saved.
			_remain_Immune_Time_Sec = ( remainSpan.Seconds + ( remainSpan.Milliseconds * 0.001f ) );
		}

		// 기믹에 의해서 서버와 연결이 끊겼을 경우 호출된다.
		public override void OnDisconnectedGameServer()
		{
			base.OnDisconnectedGameServer();

			// Every monster is removed locally while disconnected.
			List<MonsterRef> allMonsters = UnitManager.Instance.getAllMonsters();
			for (int i = 0; i < allMonsters.Count; ++i)
			{
				UnitManager.Instance.disappear(allMonsters[i].get().getHandle());
			}

			// The pending board request is dropped; OnReConnectedGameServer requests the board
			// again.
			if (_delayAction_Req_Board != null)
			{
				_delayAction_Req_Board = null;
			}

			// 카운드다운 멈춘다.
			if (_countDown != null)
			{
				_countDown.Hide();
			}
		}

		public override void enterWaiting(int remain_sec)
		{
			// A repeated waiting call is ignored. Creating the state for the first time also shows
			// the start comment, which is why readyGame does the same.
			if (_modeStateInfo != null)
			{
				if (_modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.None)
				{
					return;
				}
			}
			else
			{
				_modeStateInfo = new ModeStateInfo();

				// 1분 전에 스킬 사용을 언급한다.
				_Display_HeadStartComment();
			}
			_modeStateInfo.CurrentState = Shared.GreatBattle_ModeState.None;
			_modeStateInfo.RemainTimeSec = remain_sec;

			Debug.LogWarningFormat("@@@ HeadBattle::enterWaiting {0}", remain_sec);
		}

		public override void readyGame(int remain_sec)
		{
			if (_modeStateInfo != null)
			{
				if (_modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Ready)
				{
					return;
				}
			}
			else
			{
				_modeStateInfo = new ModeStateInfo();
				// 1분 전에 스킬 사용을 언급한다.
				_Display_HeadStartComment();
			}
			_modeStateInfo.CurrentState = Shared.GreatBattle_ModeState.Ready;
			_modeStateInfo.RemainTimeSec = remain_sec;

			// Example: with remain_sec 5 this calls StartCount(5, 5); with remain_sec 15 it calls
			// StartCount(16, 10).
			if( _countDown != null )
			{
				const int COUNT_SECOND = 10;
				if( remain_sec < COUNT_SECOND )
				{
					_countDown.StartCount( remain_sec, remain_sec );
				}
				else
				{
					_countDown.StartCount( remain_sec + 1, COUNT_SECOND );
				}
			}
		}

		public override void startGame(int remain_sec)
		{
			// A repeated start is ignored, so the alarms are not queued twice.
			if( _modeStateInfo != null )
			{
				if( _modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Start )
				{
					return;
				}
			}
			else
			{
				_modeStateInfo = new ModeStateInfo();
			}
			_modeStateInfo.CurrentState = Shared.GreatBattle_ModeState.Start;
			_modeStateInfo.RemainTimeSec = remain_sec;

			// 시간 알림 설정 2분전
			_nextRemainTimeAlarmQueue.Enqueue(120);
			// 시간 알림 설정 1분전
			_nextRemainTimeAlarmQueue.Enqueue(WarningHPRate_First);

			// Only the local faction's door opens; mapLoadCompleted closed both.
			_OpenOurDoor();

			if( _countDown != null )
			{
				_countDown.FinishAndGo();
			}

			WorldMainUI mainUI = World.Instance.getMainUI();

			// 스킬 사용 잠금 ( 파티 스킬 머티리얼 사용 못하도록. )
			WigBattleController battleController = mainUI.WigBattleController;
			// If a party skill property exists for H_Empty, the slot is locked; otherwise the
			// button is disabled.
			if( battleController != null )
			{
                Skill.PropertyContainer pc = World.Instance.getSkillPropertyContainer( PParamData_One._ID_Hero.H_Empty );
                if( pc != null && pc.getPartyskillproperty() != null )
                {
                    battleController.lockPartySkillSlot();
                }
                else
                {
                    battleController.EnablePartySkillBtn( false );
                }
			}

			// The head status widget's timer is set from the server's remaining seconds and
			// started.
			WigHeadBattle_HeadStatus bar = mainUI.GetWidget<WigHeadBattle_HeadStatus>();
			if (bar != null)
			{
				bar.SetInitTimer(remain_sec);
				bar.StartTimer();
			}

		}

		public void stopGame(int remain_sec)
		{
			// 서버에서 여러번 요청 오는 경우도 있어서 체크해본다.
			if( _modeStateInfo != null  && _modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.Stop )
			{
				return;
			}

			_nextRemainTimeAlarmQueue.Clear(); // 시간 알림 갱신

			// Stops play at once here; _Action_GameEnd repeats these steps on the next update().
			World.Instance.AutoPlayManager.StopAll( false );

			HeroController.Instance.stop();
			HeroController.Instance.disable();

			// Every valid hero is excluded from searching under GameModeEnd.
			List<HeroRef> allHeroes = UnitManager.Instance.getAllHeroes();
			for( int i = 0; i < allHeroes.Count; ++i )
			{
				HeroRef hero = allHeroes[i];
				if( Ref.check( hero ) == true )
				{
					hero.get().excludeSearching( UnitExcludeKey.GameModeEnd, true );
				}
			}

			// 죽은 놈 찾아서 메세지 출력
			string deadBossName = string.Empty;
			// Team A's head is checked first, and team B's only if team A's is not found at zero
			// HP, so at most one defeat message is printed.
			UnitRef redTeamHead = UnitManager.Instance.getUnit(_team_A_Head_UnitIdx);
			if (Ref.check(redTeamHead) && redTeamHead.get().getHP() == 0)
			{
				deadBossName = redTeamHead.get().Name;
			}
			else
			{
				UnitRef blueTeamHead = UnitManager.Instance.getUnit(_team_B_Head_UnitIdx);
				if (Ref.check(blueTeamHead) && blueTeamHead.get().getHP() == 0)
				{
					deadBossName = blueTeamHead.get().Name;
				}
			}
			if (false == string.IsNullOrEmpty(deadBossName))
			{
				string bossDeadMessageText = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_GREATBATTLE_BOSSDOWN), deadBossName); // %s가 쓰러졌습니다.
				World.Instance.SystemMsgDeliverer.PushSystemMessage(bossDeadMessageText, "", true);
			}

			World.Instance.getMainUI().GetWidget<WigHeadBattle_HeadStatus>().StopTimer();

			// The state is created if needed and set only after the work above, so the duplicate
			// guard at the top applies from the next call.
			if( _modeStateInfo == null )
			{
				_modeStateInfo = new ModeStateInfo();
			}
			_modeStateInfo.CurrentState = Shared.GreatBattle_ModeState.Stop;
			_modeStateInfo.RemainTimeSec = remain_sec;
		}

		public override void endGame(int remain_sec)
		{

			// 서버에서 여러번 요청 오는 경우도 있어서 체크해본다.
			if( _modeStateInfo != null )
			{
				if( _modeStateInfo.CurrentState == Shared.GreatBattle_ModeState.End )
				{
					return;
				}
			}
			else
			{
				_modeStateInfo = new ModeStateInfo();
			}

			// Only the state is recorded here; update() runs the shutdown action on the next
			// frame.
			_modeStateInfo.CurrentState = Shared.GreatBattle_ModeState.End;
			_modeStateInfo.RemainTimeSec = remain_sec;
		}

		public override void ModeEnterCompleted( byte mapType ) 
		{
			// 요런 에러는 있을 수가 없는 케이스이다.
			if( mapType != 10 )
			{
				Logger.error("ModeEnterCompleted 의 값이 대전투가 아니다!! {0}", (PParamData_One.MapType)mapType);
				return;
			}

			// The board request is deferred by one second through update().
			_delayAction_Req_Board = new DelayAction();
			_delayAction_Req_Board.DelayTime = 1.0f;
			_delayAction_Req_Board.DestAction = delegate()
			{
				Logic.HeadBattle.Request_GreatBattle_Board();
			};
		}

		public override void ChangeMinimapRoot_HUD()
		{
			// The state is recorded before the checks, so a call that logs an error still counts,
			// and the next HUD request returns at once.
			if (_movingUIState == MovingUIState.HUD) return;
			_movingUIState = MovingUIState.HUD;

			if (_wig_RightTop_MiniMap == null)
			{
				Logger.error("대전투 기본 미니맵위치로 돌아가려는데 _wig_RightTop_MiniMap = null 이다.");
				return;
			}
			if (_wig_Default_MiniMap == null)
			{
				Logger.error("대전투 기본 미니맵위치로 돌아가려는데 _wig_RightTop_MiniMap = null 이다.");
				return;
			}

			_wig_RightTop_MiniMap.gameObject.SetActive(true);
			Transform wigMiniMapRootTr = _wig_RightTop_MiniMap.GetMinimapRootTransform();
			if (wigMiniMapRootTr == null)
			{
				Logger.error("대전투 기본 미니맵위치로 돌아가려는데 _wig_RightTop_MiniMap 가져온 미니맵 루트가 널이다.");
				return;
			}

			// The widget is deactivated while it is reparented and reset, then activated again.
			_wig_Default_MiniMap.gameObject.SetActive(false);
			_wig_Default_MiniMap.transform.SetParent(wigMiniMapRootTr);
			_wig_Default_MiniMap.transform.localScale = Vector3.one;
			_wig_Default_MiniMap.transform.localPosition = Vector3.zero;
			_wig_Default_MiniMap.gameObject.SetActive(true);
			// The minimap is shown at 0.6 scale in the HUD and at 1.0 in the state window.
			_wig_Default_MiniMap.SetScale(0.6f);

			WorldMainUI mainUI = PO.UI.Manager.Instance.GetUIBase<WorldMainUI>();

			// The head status widget goes back under the main UI root with resolution adjustment
			// at the default scale.
			_head_HP_Portrait_Status.gameObject.SetActive(false);
			_head_HP_Portrait_Status.transform.SetParent(mainUI.transform);
			_head_HP_Portrait_Status.transform.localScale = Vector3.one;
			_head_HP_Portrait_Status.transform.localPosition = Vector3.zero;
			PO.UI.UIResolutionSupport.SetResolutionModify(_head_HP_Portrait_Status.gameObject);
			_head_HP_Portrait_Status.gameObject.SetActive(true);
		}

		public void ChangeMovingUIRoot_WinState()
		{
			// As with the HUD path, the state is set before the lookup, so a failed lookup still
			// blocks a retry until the HUD path runs.
			if (_movingUIState == MovingUIState.Window) return;
			_movingUIState = MovingUIState.Window;

			WinHeadBattleState stateInfo = World.Instance.getMainUI().GetWindow<WinHeadBattleState>(WinID.HeadBattleState);
			if( stateInfo == null )
			{
				Logger.error("전투 현황창을 열었는데 메인UI에서 WinHeadBattleState 찾을 수 없다.");
				return;
			}

			_wig_RightTop_MiniMap.gameObject.SetActive(false);

			_wig_Default_MiniMap.gameObject.SetActive(false);
			_wig_Default_MiniMap.transform.SetParent(stateInfo.GetMinimapRootTransform());
			_wig_Default_MiniMap.transform.localScale = Vector3.one;
			_wig_Default_MiniMap.transform.localPosition = Vector3.zero;
			_wig_Default_MiniMap.gameObject.SetActive(true);
			_wig_Default_MiniMap.SetScale(1.0f);

			_head_HP_Portrait_Status.gameObject.SetActive(false);
			_head_HP_Portrait_Status.transform.SetParent(stateInfo.GetHeadHPBarRootTransform());
			// The head status widget is shrunk to 0.8 inside the state window, and the same factor
			// is passed to the resolution adjustment.
			_head_HP_Portrait_Status.transform.localScale =  new Vector3(0.8f, 0.8f);
			_head_HP_Portrait_Status.transform.localPosition = Vector3.zero;
			PO.UI.UIResolutionSupport.SetResolutionModify(_head_HP_Portrait_Status.gameObject, 0.8f);
			_head_HP_Portrait_Status.gameObject.SetActive(true);
		}

		/// <summary>
		/// 넘겨받은 부모에게 보스 HP바를 세팅해준다.
		/// </summary>
		/// <param name="scale"></param>
		public void AttachBossHPBar(Transform parant, Vector3 scale)
		{
			// Moves the head status widget to any parent without touching _movingUIState, so a
			// later HUD or window request still goes by the previous state.
			_head_HP_Portrait_Status.gameObject.SetActive(false);
			_head_HP_Portrait_Status.transform.SetParent(parant);
			_head_HP_Portrait_Status.transform.localScale = scale;
			_head_HP_Portrait_Status.transform.localPosition = Vector3.zero;
			PO.UI.UIResolutionSupport.SetResolutionModify(_head_HP_Portrait_Status.gameObject, scale);
			UIResolutionSupport.ForceLocalPosition(_head_HP_Portrait_Status.gameObject, Vector3.zero);
			_head_HP_Portrait_Status.gameObject.SetActive(true);
		}

		public void PlayPointDataUpdate(Logic.HeadBattle.PointInfo updatePointData)
		{
			// A replacing entry keeps the old TotalBossDamage and goes to the end of the list, so
			// callers needing rank order must call PlayPointDataSortByTotalPoint.
			Logic.HeadBattle.PointInfo pointData = _currentPlayerPointList.Find(
				delegate (Logic.HeadBattle.PointInfo v)
				{
					return v.UnitIdx == updatePointData.UnitIdx;
				});
			if (pointData != null)
			{
				updatePointData.TotalBossDamage = pointData.TotalBossDamage;
				pointData.Clear();
				_currentPlayerPointList.Remove(pointData);
				_currentPlayerPointList.Add(updatePointData);
			}
			else
			{
				_currentPlayerPointList.Add(updatePointData);
			}
		}

		public void PlayPointDataRemove(int unitIdx)
		{
			Logic.HeadBattle.PointInfo pointData = _currentPlayerPointList.Find(
				delegate (Logic.HeadBattle.PointInfo v)
				{
					return v.UnitIdx == unitIdx;
				});
			if (pointData != null)
			{
				// The entry is cleared before removal, as in PlayPointDataUpdate.
				pointData.Clear();
				_currentPlayerPointList.Remove(pointData);
			}
		}

		public void PlayPointDataSortByTotalPoint()
		{
			// Sorts by total points, highest first. List.Sort is not stable, so equal totals can
			// change order.
			System.Comparison<Logic.HeadBattle.PointInfo> compComparer =
				delegate(Logic.HeadBattle.PointInfo l, Logic.HeadBattle.PointInfo r)
				{
					int lhsPoint = l.GetTotalPoint();
					int rhsPoint = r.GetTotalPoint();
					if (lhsPoint < rhsPoint)
					{
						return 1;
					}
					else if (lhsPoint > rhsPoint)
					{
						return -1;
					}
					else
					{
						return 0;
					}
				};
			_currentPlayerPointList.Sort(compComparer);
		}

		public List<Logic.HeadBattle.PointInfo> GetPointDataTeamList(bool myTeam)
		{
			// Entries whose unit can no longer be found are left out of both teams. Relation None
			// counts as the player's own team.
			UnitRef myHero = World.Instance.getMainHero().asUnit();
			List<Logic.HeadBattle.PointInfo> teamList = new List<Logic.HeadBattle.PointInfo>();
			for (int i = 0; i < _currentPlayerPointList.Count; ++i)
			{
				UnitRef otherUnit = UnitManager.Instance.getUnit(_currentPlayerPointList[i].UnitIdx);
				if (Ref.check(otherUnit))
				{
					var relation = Target.checkRelation(myHero, otherUnit);
					if (myTeam)
					{
						if (relation == PParamData_One.FactionRelationType.FRT_None || relation == PParamData_One.FactionRelationType.FRT_Friendly)
						{
							teamList.Add(_currentPlayerPointList[i]);
						}
					}
					else
					{
						if (relation == PParamData_One.FactionRelationType.FRT_Enemy)
						{
							teamList.Add(_currentPlayerPointList[i]);
						}
					}
				}
			}
			return teamList;
		}

		public Logic.HeadBattle.PointInfo GetPointInfoData(int unitIdx)
		{
			return _currentPlayerPointList.Find(
				delegate (Logic.HeadBattle.PointInfo v)
				{
					return v.UnitIdx == unitIdx;
				});
		}
		public void BossDamageUpdate(int AttackUnitIDX, long TotalDamage)
		{
			// TotalDamage is a running total that is assigned, not added. Example: with an enemy
			// max HP of 1,000,000, a total of 1,200,000 is stored as 1,000,000.
			long realTotalDamage = 0;
			if(_otherTeamBossMaxHP < TotalDamage)
			{
				realTotalDamage = _otherTeamBossMaxHP;
			}
			else
			{
				realTotalDamage = TotalDamage;
			}

			Logic.HeadBattle.PointInfo pointData = _currentPlayerPointList.Find(
				delegate (Logic.HeadBattle.PointInfo v)
				{
					return v.UnitIdx == AttackUnitIDX;
				});
			if(pointData != null)
			{
				pointData.TotalBossDamage = realTotalDamage;
			}
			else
			{
				// An attacker with no entry yet gets one, carrying this damage.
				Logic.HeadBattle.PointInfo updatePointData = new Logic.HeadBattle.PointInfo(new Shared.GreatBattle_Board_Point() { UnitIDX = AttackUnitIDX });
				updatePointData.TotalBossDamage = realTotalDamage;
				PlayPointDataUpdate(updatePointData);
			}
		}

		public override void Buff_Activated( UnitRef owner_unit, PParamData_One._ID_Buff buffID )
		{
			// Only the damage-immune buff is handled, and its message is skipped if it was the
			// last one printed.
			if( buffID == PParamData_One._ID_Buff.BUFF_GreatBattle_DamageImmune
				&& _printed_buff_msgid != PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_HEAD_DAMAGEIMMUNE )
			{
				string systemMessageTargetText = StringTable.GetString( 824723 ); // "보스가 약화되었습니다."
				World.Instance.SystemMsgDeliverer.PushSystemMessage( systemMessageTargetText, "", true );
				
				_printed_buff_msgid = PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_HEAD_DAMAGEIMMUNE;					

				// Takes the remaining time from the buff on the unit and records the matching
				// wall-clock end for reconnects.
				PO.Buff.Base buff = owner_unit.get().getBuffManager().getBuff( buffID );
				_remain_Immune_Time_Sec = buff.GetRemainTime();
				_immuneEndTime = DateTime.Now.AddSeconds( _remain_Immune_Time_Sec );
				_head_HP_Portrait_Status.ActiveImmnueTimeInfo( true );
			}
		}

		public override void Buff_Deactivated( UnitRef owner_unit, PParamData_One._ID_Buff buffID )
		{
			// Skipped if the end message was the last one printed; it also hides the immune info
			// before the countdown reaches zero.
			if( buffID == PParamData_One._ID_Buff.BUFF_GreatBattle_DamageImmune
				&& _printed_buff_msgid != PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_HEAD_DAMAGEIMMUNE_DELETE )
			{
				string systemMessageTargetText = StringTable.GetString( 824724 ); // "보스가 약화상태에서 벗어났습니다."
				World.Instance.SystemMsgDeliverer.PushSystemMessage( systemMessageTargetText, "", true );

				_printed_buff_msgid = PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_HEAD_DAMAGEIMMUNE_DELETE;

				_head_HP_Portrait_Status.ActiveImmnueTimeInfo( false );
			}
		}

		/// <summary>
		/// 나의 연맹을 알고 문을 연다.
		/// </summary>
		private void _OpenOurDoor()
		{
			// FGT_PC_1 opens the Arkand door and FGT_PC_2 the other; any other faction logs an
			// error and opens nothing.
			string doorName = string.Empty;
			if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
			{
				doorName = "ArkandDoor_1_Controller";
			}
			else if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2)
			{
				doorName = "BelzabueDoor_1_Controller";
			}
			else
			{
				Logger.error("나의 연맹을 알수 없어 문을 열지 못함!!!! {0}", Account.Instance.CurrentAlliance);
				return;
			}

			Door myDoor = DoorManager.Instance.GetDoor(doorName);
            if( myDoor != null )
            {
                myDoor.Open();
            }
		}

		private void _CloseAllDoor()
		{
			// Both faction doors are closed, and a missing door is skipped.
			Door arkanDoor = DoorManager.Instance.GetDoor("ArkandDoor_1_Controller");
            if (arkanDoor != null)
            {
                arkanDoor.Close();
            }

			Door belzabubDoor = DoorManager.Instance.GetDoor("BelzabueDoor_1_Controller");
            if (belzabubDoor != null)
            {
                belzabubDoor.Close();
            }
		}

		void _Print_LowHP_WarningMsg(bool myTeam, string headName, int remainHP_Rate)
		{
			// 에메까가 위험해!        에메까 HP 60% 남았어요 (공통)
			string dangerHeadMsgText = string.Format(StringTable.GetString(763948), headName, remainHP_Rate);
			World.Instance.SystemMsgDeliverer.PushSystemMessage(dangerHeadMsgText, "", true);

			// Below the second threshold, a second message follows whose text depends on whether
			// the head is on the player's side.
			if (remainHP_Rate <= WarningHPRate_Second)
			{
				string betweenMiddleOrLow = string.Empty;
				if (myTeam)
				{
					betweenMiddleOrLow = StringTable.GetString(317625); // 에메까 HP 30% 이하에요. [FCFAA0] 힘을 합쳐 이 위기를 돌파해 봐요!	(333) 
				}
				else
				{
					betweenMiddleOrLow = StringTable.GetString(317626); // 상대 진영 에메까 HP 30% 이하에요.[FCFAA0] 지금이 집중 공격의 기회에요 [--]
				}
				World.Instance.SystemMsgDeliverer.PushSystemMessage(betweenMiddleOrLow, "", true);
			}
			
			SoundHelper.startSound("SndUI_Warning_01");
		}

		void _EnterOrExitArea(object sender, Message msgData)
		{
			// Only messages sent by a GameObject carrying a safety-zone trigger are handled; the
			// hero's own unit and other units take separate paths.
			GameObject senderObj = sender as GameObject;
			if (senderObj == null)
			{
				return;
			}

			Area_TriggerSafetyZone zoneArea = senderObj.GetComponent<Area_TriggerSafetyZone>();
			if (zoneArea == null)
			{
				return;
			}

			Message_TriggerArea triggerMsg = msgData as Message_TriggerArea;
			if (Ref.check(triggerMsg.TriggerUnit) == false)
			{
				return;
			}

			if (World.Instance.isMyHero(triggerMsg.TriggerUnit))
			{
				_CheckMyHeroFromDoor(triggerMsg.TriggerUnit, zoneArea.GetAllianceType(), triggerMsg.IsEnter);
			}
			else
			{
				_CheckRemoteHeroFromDoor(triggerMsg.TriggerUnit, zoneArea.GetAllianceType(), triggerMsg.IsEnter);
			}
		}

		void _CheckMyHeroFromDoor(UnitRef myUnit, AllianceType doorAllyType, bool isEnter)
		{
			AllianceType myAlly = Account.Instance.CurrentAlliance;
		}

		void _CheckRemoteHeroFromDoor(UnitRef other, AllianceType doorAllyType, bool isEnter)
		{
			HeroRef myHero = World.Instance.getMainHero();
			// The zone's alliance maps to a faction: Arkand to FGT_PC_1, and anything else to
			// FGT_PC_2. An enemy inside a zone whose faction is not the local player's is excluded
			// from searching on entry and included again on exit.
			PParamData_One.FactionGroupType TargetFaction = PParamData_One.FactionGroupType.FGT_None;
			if (doorAllyType == AllianceType.Arkand)
			{
				TargetFaction = PParamData_One.FactionGroupType.FGT_PC_1;
			}
			else
			{
				TargetFaction = PParamData_One.FactionGroupType.FGT_PC_2;
			}

			// 상대 파티가 우리편이 아닌 경우
			if (Target.checkRelation(myHero.asUnit(), other) == PParamData_One.FactionRelationType.FRT_Enemy && Account.Instance.CurrentFactionType != TargetFaction)
			{
				if (isEnter)
				{
					other.get().excludeSearching(UnitExcludeKey.EnemyInSafeZone, false);
				}
				else
				{
					other.get().includeSearching(UnitExcludeKey.EnemyInSafeZone);
				}
			}
		}
		void _Display_HeadStartComment()
		{
			string systemMessageText = StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GREATBATTLE_BEFORE_SHADOWSPAWN); // 1분 전에는 소드마스터 영혼을 통해 '영혼 열쇠'를 손에 넣을 수 있습니다.
			World.Instance.SystemMsgDeliverer.PushSystemMessage(systemMessageText, "", true);

			// The talk box is deferred by Config.SystemMessageRemainTime, so it follows the system
			// message. A second call replaces any pending one.
			_delayAction_Head_Comment = new DelayAction();
			_delayAction_Head_Comment.DelayTime = Config.SystemMessageRemainTime;
			_delayAction_Head_Comment.DestAction = delegate ()
			{
				// 말풍선 설정
				PParamData_One._ID_Talk talkID = 0;
				if (Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
				{
					talkID = PParamData_One._ID_Talk.T_GreatBattle_Arkend_Start;
				}
				else
				{
					talkID = PParamData_One._ID_Talk.T_GreatBattle_Belzabub_Start;
				}

				PO.UI.TalkInfo info = new PO.UI.TalkInfo(PParam.Instance.GetData_Talk((int)talkID), int.MaxValue, null);
				PO.UI.TalkBoxManager.Instance.Show(info);
			};
		}

		private void _CheckingAfkUser( float elapsed_time )
		{
			// The timer is advanced before the reset checks, so manual control or battle stance
			// leaves it at zero for that frame.
			_afkUserTimer += elapsed_time;

			if( HeroController.Instance.GetMoveController() == HeroController.Controller.Manual )
			{
				ResetAfkUserTimer();
			}

			if( World.Instance.getMainHero().get().getBattleStance() == BattleStance.Battle )
			{
				ResetAfkUserTimer();
			}

			// 수동조작이 걸리지 않고 요 시간이 지나면 캐릭을 추방하도록 한다.
			if( _afkUserTimer >= SharedConstants.GREATBATTLE_AFK_USER_WARNING_TIME )
			{
				if( _startAfkUserKickTime == false )
				{
					_startAfkUserKickTime = true;
					World.Instance.SystemMsgDeliverer.PushMessage( 324417 , SharedConstants.GREATBATTLE_AFK_USER_KICK_TIME ); // 장시간 이동하지 않고 있으면 %d초 후 강제 추방 당합니다.
				}

				if( _startAfkUserKickTime == true
				&& _afkUserTimer >= (SharedConstants.GREATBATTLE_AFK_USER_WARNING_TIME + SharedConstants.GREATBATTLE_AFK_USER_KICK_TIME) ) // "장시간 움직이지 않아 메인화면으로 이동했습니다."
				{
					ResetAfkUserTimer();
					// Without a server, the timer still resets but no kick happens.
					if( Main.PlayWithoutServer == false )
					{
						World.Instance.IsKickedByAFK = true;
						Logic.Map.prepareChangeField( World.Instance.LastestFieldMapInfo, null );
					}
				}
			}
		}

		public void ResetAfkUserTimer()
		{
			// Clears the warning flag too, so the warning is shown again on the next idle stretch.
			_startAfkUserKickTime = false;
			_afkUserTimer = 0f;
		}
	}
}
