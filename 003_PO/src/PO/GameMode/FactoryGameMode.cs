/*
 * Game modes are built from a Type enum value and then driven through lifecycle hooks that they
 * override from Base. Factory turns the enum value into a class name in the PO.GameMode namespace
 * and creates it by reflection. Field and GuildTerritory share most of their map-load work:
 * enemy-territory alerts and music, minimap bounds and markers, open events, boss-event and
 * guild-dungeon requests. Both track units entering, leaving and dying, and repair state on
 * reconnect or disconnect. Field also keeps a one-shot countdown in update that fires a stored
 * field-raid result callback; clear cancels it.
 */
using System;
using System.Collections.Generic;

namespace PO.GameMode
{
	//----------------------------------------------
	//! @brief factory		
	//----------------------------------------------
	public class Factory
	{
		//! @brief 생성
		public static Base create(Type type)
		{
			// Stays null when no class matches the enum name, so callers get null back rather than
			// an exception.
			Base instance = null;
			// Enum ToString yields the member name, so a value named Field resolves to
			// "PO.GameMode.Field"; each mode enum member must match a class name exactly.
			// System.Type is spelled out because Type here is the PO.GameMode enum.
			var gameType = System.Type.GetType(string.Format("PO.GameMode.{0}", type.ToString()));
			if(gameType != null)
			{
				// Activator uses the parameterless constructor, which is why Field and
				// GuildTerritory each declare one that passes their own enum value to Base.
				instance = (Base)Activator.CreateInstance(gameType);		
			}

			return instance;
		}
	}


    // Field
	public class Field : Base
	{
		/// <summary>
		/// One-shot callback run by update once the countdown reaches its target; it is cleared
		/// after it runs, so it fires at most once per setting.
		/// </summary>
		private Action _fieldRaidShowCallback = null;
		/// <summary>
		/// Target delay in seconds; -1 means the countdown is idle and update returns at once.
		/// </summary>
		private float _fieldRaidShowTargetTime;
		/// <summary>
		/// Seconds accumulated toward the target; reset to 0 when the countdown fires and in clear,
		/// so the next countdown starts from zero.
		/// </summary>
		private float _fieildRiadShowCurrentTime = -1;


		public Field() : base(PO.GameMode.Type.Field){}
		/// <summary>
		/// Lets Field's behaviour be constructed under a different mode Type value.
		/// </summary>
		public Field(PO.GameMode.Type type) : base(type){}

		public void SetFieldRaidResultCallback(Action action)
		{
			_fieldRaidShowCallback = action;
		}
		
		/// <summary>
		/// Sets only the target; the accumulated time is not reset here, so the delay counts from
		/// the last time the countdown fired or clear ran.
		/// </summary>
		public void SetFiueldRaidReusltTime(float time)
		{
			// 몬스터가 죽고 뷰에서 Destroy 체킹 시간 방지 딜레이 - 필드 공헌도
			_fieldRaidShowTargetTime = time;
		}
		
		
		public override void update(float elapsed_time)
		{
			if(_fieldRaidShowTargetTime == -1)
				return;
			
			// Example: target 2 and 0.5-second frames after a reset give 0.5, 1.0, 1.5, 2.0, so
			// the callback fires on the fourth update.
			_fieildRiadShowCurrentTime += elapsed_time;
			
			if(_fieldRaidShowTargetTime <= _fieildRiadShowCurrentTime)
			{
				// A missing callback does not stop the reset below, so the countdown still goes
				// idle.
				if(_fieldRaidShowCallback != null)
				{
					_fieldRaidShowCallback();
					_fieldRaidShowCallback = null;
				}
				
				_fieildRiadShowCurrentTime = 0;
				_fieldRaidShowTargetTime = -1;
			}
		}
		
		//! @brief 준비
		public override void prepare()
		{
			// Drops any exit handler left by a previous mode so the main menu's exit button does
			// nothing mode-specific here.
			UI.WigMainMenu.ExitClickAction = null;
		}

		//! @brief 해제
		public override void clear()
		{
			// Removes minimap markers and both raid result popups from the TOP layer by prefab
			// name, then cancels the countdown so a pending result callback cannot fire after
			// leaving the mode.
			UI.WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();
			if(ui != null)
			{
				UI.WigMinimap widget = ui.GetWidget<UI.WigMinimap>();
				if(widget != null)
					widget.ResetMinimapObject();

				//combat
				ui.DestroyUI<UI.FieldRaidSimpleResult>( UI.Manager.Layer.TOP, "UIPrefab_FieldRaidSimpleResult");
				
				//fieldraid... 
				ui.DestroyUI<UI.UnionRaidResult>( UI.Manager.Layer.TOP, "UIPrefab_UnionRaid_Result");
			}
			
			_fieldRaidShowCallback = null;
			_fieildRiadShowCurrentTime = 0;
			_fieldRaidShowTargetTime = -1;
			
			
		}

		//! @brief 메인 UI 呼出し
		public override void loadMainUI(Action completeCallback)
		{
			// Builds the Field UI set and hands completeCallback to the UI manager, which decides
			// when it runs.
			UI.Manager.Instance.Setup(UI.Manager.UIType.Field, true, completeCallback);
		}

		//! @brief 맵 프리팹 로드 완료
		public override void mapLoadCompleted()
		{			
			var ui = SingletonMB<World>.Instance.getMainUI();
			var collider = SingletonMB<World>.Instance.GetMapCollider();
			// Map table row for the map resource now loaded; a null row skips the alliance check
			// and the whole minimap setup.
			var mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
			if(mapData != null){
				AllianceType mapType = (AllianceType)mapData.AllianceType;
				// A map owned by an alliance other than the player's raises an enemy-area alert
				// and switches music; the track is also stored in CurrentMapInfo so later reads of
				// the map's BGM see the enemy track.
				if( mapType != AllianceType.None && mapType != Singleton<Account>.Instance.CurrentAlliance){
					Singleton<UI.Manager>.Instance.AlarmPopupManager.AddEnemyAreaAlert(mapType);
					string enemyBGM = "Snd_BGM_DM_Grass_01_T2";
					SingletonMB<World>.Instance.CurrentMapInfo.BGM = enemyBGM;
					Singleton<SoundManager>.Instance.changeBGM(enemyBGM,true,mapData.BGMRestartSec);
				}					
			}

			// 미니맵 초기화
			var widget = ui.GetWidget<UI.WigMinimap>();
			// Minimap setup needs the widget, the map collider for bounds and the table row;
			// missing any one leaves the minimap uninitialised and the collider active.
			if(widget != null && collider != null && mapData!= null)
			{
				var mapCenterPos = collider.GetCenter();
				var mapSize = collider.GetSize();
				// Bounds come from the collider's centre and size, with y flattened to 0. Example:
				// centre (100,0,50) and size (200,_,80) give topLeft (0,0,90) and bottomRight
				// (200,0,10), so top means larger z.
				var topLeft = new UnityEngine.Vector3(mapCenterPos.x - mapSize.x / 2f, 0, mapCenterPos.z + mapSize.z / 2f);
				var bottomRight = new UnityEngine.Vector3(mapCenterPos.x + mapSize.x / 2f, 0, mapCenterPos.z - mapSize.z / 2f);

				// The minimap receives the localised map name, both minimap images, the world
				// bounds and the map's rotation angle.
				widget.Init(StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapData.ID), mapData.MiniMapNormal, mapData.MiniMapLarge, topLeft, bottomRight, mapData.MapRoateAngle);
				
				// mapCollider는 이제 꺼두자
				collider.gameObject.SetActive(false);

				// 포탈 Event를 만든다.
				var portalList = SingletonMB<World>.Instance.GetPortalList();
				// Only portals that Logic.Map reports as leading out of this map get markers;
				// portals whose area is not registered in AreaManager are skipped.
				for(int i = 0; i < portalList.Count; ++i)
				{
					if(Logic.Map.IsOutPortal((PParam3.PParamData_One._ID_Map)mapData.ID, portalList[i]))
					{
						Area area = AreaManager.Instance.getArea(portalList[i].AreaName);
						if(area == null)
							continue;				
		
						widget.AddPortalObject(Area_TriggerPortal.Type.Portal, portalList[i].AreaName, area.getTransform());						
					}
				}
				
				var gateList = SingletonMB<World>.Instance.GetDungeonGateInfo();
				for(int i = 0; i < gateList.Count; ++i)
				{
					// The alliance test does not depend on i, so on an enemy-owned map no dungeon
					// gate gets a marker. Portals above have no such test.
					if(mapData.AllianceType != (int)AllianceType.None && mapData.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
						continue;
					
					Area area = AreaManager.Instance.getArea(gateList[i].AreaName);
					if(area == null)
						continue;
	
					widget.AddPortalObject(Area_TriggerPortal.Type.DungeonGate, gateList[i].AreaName, area.getTransform());						
				}
				
				var warpList = SingletonMB<World>.Instance.GetWarpList();
				for(int i=0; i < warpList.Count; ++i)
				{
					// Same alliance rule as for gates: warps are hidden on enemy-owned maps.
					if(mapData.AllianceType != (int)AllianceType.None && mapData.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
						continue;
					
					Area area = AreaManager.Instance.getArea(warpList[i].AreaName);
					if(area == null)
						continue;
	
					widget.AddPortalObject(Area_TriggerPortal.Type.Warp, warpList[i].AreaName, area.getTransform());						
				}
			}
			
			// Applies the events already open, then registers SetOpenEvent so events opening later
			// are applied too.
			var events = Account.Instance.OpenEventContainer.GetOpenEventInfoList();
			for(int i=0; i<events.Count; ++i)
			{
				Logic.GameModeCommon.SetOpenEvent(events[i]);
			}
			Account.Instance.OpenEventContainer.AddEventCallback(Logic.GameModeCommon.SetOpenEvent);
			
			// Requests field-raid boss events; when the reply arrives, both field-raid and
			// union-raid entries held in the container are executed.
			Logic.FieldBoss.Req_BossEvents(PParam3.PParamData_One.BossEventType.BET_FIELD_RAID, ()=>
			{
				List<BossEventInfo>  bossEvent = Singleton<Account>.Instance.BossEventContainer.FindBossEventInfoList(PParam3.PParamData_One.BossEventType.BET_FIELD_RAID, PParam3.PParamData_One.BossEventType.BET_FIELD_UNIONRAID);
				for( int i = 0; i < bossEvent.Count; ++i)
				    Logic.FieldRaid.ExecuteBossEvent( bossEvent[i], false, false);
			});
		
			// Passes whether this is the account's first entry into the world; no completion
			// callback is needed.
			Logic.GuildDungeon.Req_GuildRaidDungeonInfo(Singleton<Account>.Instance.FirstEnterWorld, null);
			
			// 협력방에서 강퇴 당한 경우
			if( SingletonMB<World>.Instance.IsKickedByAFK)
			{
				// Flag cleared before the notice is shown so it appears only once per kick.
				SingletonMB<World>.Instance.IsKickedByAFK = false;
				string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_OCCUPY_AFK_USER);
				SingletonMB<UI.MessageBoxManager>.Instance.Show(title, desc, UI.eMessageBox.OK, "SndUI_Popup_01");
			}
				
				
			// On entering a field, the quickslot's outlaw-field item button is disabled.
			var Quickslot = ui.GetWidget<UI.WigItemQuickslot>();
			if(Quickslot != null)
			{
				Quickslot.SetDisableOutLawFieldItemButton();	
			}

			// 월드 변경 완료 콜백
			if(Logic.OutLawField._change_Map_Complete_Callback != null)
			{
				// Invoked once and then cleared so a later map load does not run it again.
				Logic.OutLawField._change_Map_Complete_Callback();
				Logic.OutLawField._change_Map_Complete_Callback = null;
			}
		}

		//! @brief 유닛 시계 내 유입.
		public override void unitAppear(UnitRef unit)
		{
			// Unit events can arrive before the UI exists; returning early leaves the unit without
			// any minimap marker.
			if(UI.Manager.Instance == null)
				return;

			if(UI.Manager.Instance.UIBase == null)
				return;
			
			var widget = UI.Manager.Instance.UIBase.GetWidget<UI.WigMinimap>();
			switch(unit.@get().getType())
			{
				case UnitType.Hero : 					
					{
						var hero = unit.asHero();

						// Heroes are marked only when in the party, owned by the player, hostile
						// to the main hero, or a sub hero; other heroes get no marker.
						var isParty = true == Account.Instance.PartyDataContainer.IsPartyMember(hero.@get().HeroIdx);
						var isMine = true == SingletonMB<World>.Instance.isMyHero(unit);
						var isEnemy = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy;
						var isSubHero = hero.@get().SubHero;

						if((isParty || isEnemy || isMine || isSubHero) && widget != null)
						{
							widget.AddHeroObject(hero);
						}
					}
					break;
				case UnitType.Npc :
					{
						// NPCs are marked only when they can be interacted with; monsters below
						// are always marked when the widget exists.
						if(unit.asNpc().@get().IsInteractionNpc() && widget != null)
						{
							widget.AddNpcObject(unit.asNpc());
						}
					}
					break;				
				case UnitType.Monster :
					if(widget != null)
						widget.AddMonsterObject(unit.asMonster());
					break;
				
			}			
		}
		
		//! @brief 유닛 죽을 때 처리할 것들
		public override void unitDead(UnitRef unit)
		{
			switch(unit.@get().getType())
			{
			case UnitType.Monster :
				// Only monster deaths are handled; the marker is removed by UnitIdx, matching how
				// unitDisappear removes it.
				Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>().DeleteMinimapObj(unit.@get().UnitIdx);
				int mainHeroLevel = SingletonMB<World>.Instance.getMainHero().@get().getLevel() ;
				int limit = SharedConstants.FIELDBOSS_ITEM_LEVEL_LIMIT ;
				// Example: hero level 50, monster level 38 and a limit of 10 give a gap of 12 >
				// 10, so a table row with LvDiffType 0 and Type 5 triggers the system message,
				// which is given the limit as its argument.
				if( System.Math.Abs( mainHeroLevel - unit.@get().getLevel() ) > limit)
				{
					var mobData = PParam.Instance.GetData_Monster(unit.@get().PParamID);
					if( mobData.LvDiffType == 0 && mobData.Type == 5)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(297759, new object[]{limit});
					}
				}
				
				break;
			}
		}

		//! @brief 유닛 시계 외로
		public override void unitDisappear(UnitRef unit)
		{
			if(UI.Manager.Instance == null)
				return;

			if(UI.Manager.Instance.UIBase == null)
				return;
			
			// Removes every UI trace of the unit: minimap marker and target entry by UnitIdx,
			// label by its tag index.
			var widget = UI.Manager.Instance.UIBase.GetWidget<UI.WigMinimap>();
			if(widget != null)
			{
				widget.DeleteMinimapObj(unit.@get().UnitIdx);
			}

			if(UI.Manager.Instance.UnitLabelManager != null)
			{
				UI.Manager.Instance.UnitLabelManager.DeleteLabel(unit.@get().GetUnitTagIdx());
			}
			
			if(UI.Manager.Instance.SimpleTargetManager != null)
			{
				UI.Manager.Instance.SimpleTargetManager.Delete(unit.@get().UnitIdx);
			}
		}
		
		
		//! @brief 재접속 처리
		public override void OnReConnectedGameServer()
		{
			// Repairs revive state lost while disconnected, chosen from the main hero's flags.
			var mainHero = SingletonMB<World>.Instance.getMainHero();
	
			// 부활에서 튕김 처리
			if(mainHero.@get().RequestingRevive)
			{
				// A revive was in flight, so it is completed locally as successful, using the last
				// saved position and HP from the account's hero data.
				var pos = Utility.ConvertPos_XZToVector(Account.Instance.CurrentHeroData.LastPosX, Account.Instance.CurrentHeroData.LastPosZ);
				int hp = Account.Instance.CurrentHeroData.HP;

				Logic.Heroes.ReceiveHeroRevival(Shared.Error_Revival.Sucess, pos, mainHero.@get().getDirection(), hp);
			}
			// 시체 상태에서 튕김 처리
			else if(mainHero.@get().isCorpse())
			{
				// A corpse with no die-and-revive UI on the MIDDLE layer has no way to revive, so
				// a revive request is sent and flagged as pending.
				if(SingletonMB<World>.Instance.getMainUI().GetUI<UI.HeroDieAndReviveUI>(UI.Manager.Layer.MIDDLE) == null)
				{
					mainHero.@get().RequestingRevive = true;
					Logic.Heroes.RequestRevivalHero(false);
				}
			}
		}
		
		//! @brief 게임서버와의 접속이 깨졌다.
		public override void OnDisconnectedGameServer()
		{
			// Pending dialogue is cancelled and all three talk box types are closed at once,
			// without their closing transitions.
			if(SingletonMB<UI.TalkBoxManager>.Instance != null)
			{
				SingletonMB<UI.TalkBoxManager>.Instance.ReserveNextTalkCallback = null;
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Portrait);
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Quest);
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Model);
			}
			
			// All monsters are removed, then every hero except the main hero, compared by handle,
			// so only the player's hero stays in the world.
			List<MonsterRef> mons = Singleton<UnitManager>.Instance.getAllMonsters();
			for(int i = 0; i < mons.Count ; i++)
			{
				Singleton<UnitManager>.Instance.disappear(mons[i].@get().getHandle());
			}
			List<HeroRef> heroes = Singleton<UnitManager>.Instance.getAllHeroes();
			for(int i = 0; i < heroes.Count ; i++)
			{
				int handle = heroes[i].@get().getHandle();
				if(handle != SingletonMB<World>.Instance.getMainHero().@get().getHandle())
					Singleton<UnitManager>.Instance.disappear(handle);
			}

            // Networking창을 닫고, CharacterSelect로...
            if (Logic.CityFlight.IsMeCityFlying == true)
			{
				// Only during city flight: the networking indicator is hidden and an OK box
				// announces the disconnect before returning to character select.
				Singleton<UI.Manager>.Instance.HideNetworkResponse();	
				var box = SingletonMB<UI.MessageBoxManager>.Instance.Show(UI.eMessageBox.OK, "SndUI_Popup_01");
				box.setTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_MB_TITLE);
				box.setDesc(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_DISCONNECT_SERVER);				
				// Shared by the button handler and the timer below so the switch to character
				// select happens exactly once, whichever comes first.
				bool changedToCharacter = false;
				box.setButtonInfo(UI.MessageBox.ButtonType._1, ()=>
					{
						if(changedToCharacter)
							return;
						changedToCharacter = true;
						Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
                        Singleton<UI.Manager>.Instance.IgnoreHideResponse = false;
                    });
				// If the player has not pressed OK after 3 seconds, the timer performs the same
				// switch through _ChangeStateToCharacter.
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(3.0f, ()=>
					{
						if(changedToCharacter)
							return;
						changedToCharacter = true;
						_ChangeStateToCharacter();
					});
			}
		}

		/// <summary>
		/// Same steps as the OK handler, but each singleton is null-checked and a missing one is
		/// logged instead of dereferenced.
		/// </summary>
		private void _ChangeStateToCharacter()
		{
			if (Singleton<GameStateManager>.Instance != null)
			{
				Singleton<GameStateManager>.Instance.changeState(GameState.Type.Character);
			}
			else
			{
				Logger.error("GameStateManager.Instance가 null 이다!!!");
			}

			if (Singleton<UI.Manager>.Instance != null)
			{
				Singleton<UI.Manager>.Instance.IgnoreHideResponse = false;
			}
			else
			{
				Logger.error("UI.Manager.Instance가 null 이다!!!");
			}
		}
	}
    




    // Territory
	public sealed class GuildTerritory : Base
	{
		/// <summary>
		/// Same hook set as Field but with no raid-result countdown, so update is empty and clear
		/// only resets the minimap.
		/// </summary>
		public GuildTerritory() : base(PO.GameMode.Type.GuildTerritory){}

		//! @brief 업데이트
		public override void update(float elapsed_time)
		{
		}

		//! @brief 준비
		public override void prepare()
		{
			// As in Field, any exit handler left by the previous mode is dropped.
			UI.WigMainMenu.ExitClickAction = null;
		}

		//! @brief 해제
		public override void clear()
		{
			// Unlike Field, no raid result popups are destroyed on leaving this mode.
			UI.WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();
			if(ui != null)
			{
				UI.WigMinimap widget = ui.GetWidget<UI.WigMinimap>();
				if(widget != null)
					widget.ResetMinimapObject();
			}
		}

		//! @brief 메인 UI 呼出し
		public override void loadMainUI(Action completeCallback)
		{
			// Builds the GuildTerritory UI set; completeCallback is passed through to the UI
			// manager.
			UI.Manager.Instance.Setup(UI.Manager.UIType.GuildTerritory, true, completeCallback);
		}

		//! @brief 맵 프리팹 로드 완료
		public override void mapLoadCompleted()
		{			
			// Minimap, alliance and event setup match Field's mapLoadCompleted step for step; this
			// mode has no AFK notice, quickslot change or map-change callback.
			var ui = SingletonMB<World>.Instance.getMainUI();
			var collider = SingletonMB<World>.Instance.GetMapCollider();
			var mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
			if(mapData != null){
				AllianceType mapType = (AllianceType)mapData.AllianceType;
				if( mapType != AllianceType.None && mapType != Singleton<Account>.Instance.CurrentAlliance){
					Singleton<UI.Manager>.Instance.AlarmPopupManager.AddEnemyAreaAlert(mapType);
					string enemyBGM = "Snd_BGM_DM_Grass_01_T2";
					SingletonMB<World>.Instance.CurrentMapInfo.BGM = enemyBGM;
					Singleton<SoundManager>.Instance.changeBGM(enemyBGM,true,mapData.BGMRestartSec);
				}					
			}

			// 미니맵 초기화
			var widget = ui.GetWidget<UI.WigMinimap>();
			if(widget != null && collider != null && mapData!= null)
			{
				var mapCenterPos = collider.GetCenter();
				var mapSize = collider.GetSize();
				// Same bounds derivation as in Field: top is the larger z, y is flattened to 0.
				var topLeft = new UnityEngine.Vector3(mapCenterPos.x - mapSize.x / 2f, 0, mapCenterPos.z + mapSize.z / 2f);
				var bottomRight = new UnityEngine.Vector3(mapCenterPos.x + mapSize.x / 2f, 0, mapCenterPos.z - mapSize.z / 2f);

				widget.Init(StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapData.ID), mapData.MiniMapNormal, mapData.MiniMapLarge, topLeft, bottomRight, mapData.MapRoateAngle);

				// mapCollider는 이제 꺼두자
				collider.gameObject.SetActive(false);

				// 포탈 Event를 만든다.
				var portalList = SingletonMB<World>.Instance.GetPortalList();
				for(int i = 0; i < portalList.Count; ++i)
				{
					if(Logic.Map.IsOutPortal((PParam3.PParamData_One._ID_Map)mapData.ID, portalList[i]))
					{
						Area area = AreaManager.Instance.getArea(portalList[i].AreaName);
						if(area == null)
							continue;				
		
						widget.AddPortalObject(Area_TriggerPortal.Type.Portal, portalList[i].AreaName, area.getTransform());						
					}
				}
				
				var gateList = SingletonMB<World>.Instance.GetDungeonGateInfo();
				for(int i = 0; i < gateList.Count; ++i)
				{
					// Gates and the warps below are hidden on maps owned by another alliance, as
					// in Field.
					if(mapData.AllianceType != (int)AllianceType.None && mapData.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
						continue;
					
					Area area = AreaManager.Instance.getArea(gateList[i].AreaName);
					if(area == null)
						continue;
	
					widget.AddPortalObject(Area_TriggerPortal.Type.DungeonGate, gateList[i].AreaName, area.getTransform());						
				}
				
				var warpList = SingletonMB<World>.Instance.GetWarpList();
				for(int i=0; i < warpList.Count; ++i)
				{
					if(mapData.AllianceType != (int)AllianceType.None && mapData.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
						continue;
					
					Area area = AreaManager.Instance.getArea(warpList[i].AreaName);
					if(area == null)
						continue;
	
					widget.AddPortalObject(Area_TriggerPortal.Type.Warp, warpList[i].AreaName, area.getTransform());						
				}
			}
			
			var events = Account.Instance.OpenEventContainer.GetOpenEventInfoList();
			for(int i=0; i<events.Count; ++i)
			{
				Logic.GameModeCommon.SetOpenEvent(events[i]);
			}
			// Open events already active are applied, then SetOpenEvent is registered for later
			// ones.
			Account.Instance.OpenEventContainer.AddEventCallback(Logic.GameModeCommon.SetOpenEvent);
			
			Logic.FieldBoss.Req_BossEvents(PParam3.PParamData_One.BossEventType.BET_FIELD_RAID, ()=>
			{
				List<BossEventInfo>  bossEvent = Singleton<Account>.Instance.BossEventContainer.FindBossEventInfoList(PParam3.PParamData_One.BossEventType.BET_FIELD_RAID, PParam3.PParamData_One.BossEventType.BET_FIELD_UNIONRAID);
				for( int i = 0; i < bossEvent.Count; ++i)
				    Logic.FieldRaid.ExecuteBossEvent( bossEvent[i], false, false);
			});
			
			// Guild raid dungeon info is requested here as in Field.
			Logic.GuildDungeon.Req_GuildRaidDungeonInfo(Singleton<Account>.Instance.FirstEnterWorld, null);
			
			// Extra step for this mode: guild raid information for the territory is requested
			// after the shared requests.
			Logic.GuildTerritory.Req_GuildRaidInfo();
		}

		//! @brief 유닛 시계 내 유입.
		public override void unitAppear(UnitRef unit)
		{
			if(UI.Manager.Instance == null)
				return;

			if(UI.Manager.Instance.UIBase == null)
				return;
			
			var widget = UI.Manager.Instance.UIBase.GetWidget<UI.WigMinimap>();
			switch(unit.@get().getType())
			{
				case UnitType.Hero : 					
					{
						// Same hero filter as Field minus the sub-hero case, so sub heroes get no
						// marker here.
						var isParty = true == Account.Instance.PartyDataContainer.IsPartyMember(unit.asHero().@get().HeroIdx);
						var isMine = true == SingletonMB<World>.Instance.isMyHero(unit);
						var isEnemy = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit.asHero().asUnit()) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy;

						if((isParty || isEnemy || isMine) && widget != null)
						{
							widget.AddHeroObject(unit.asHero());
						}
					}
					break;
				case UnitType.Npc :
					{
						// Only interaction NPCs are marked; monsters below are always marked when
						// the widget exists.
						if(unit.asNpc().@get().IsInteractionNpc() && widget != null)
						{
							widget.AddNpcObject(unit.asNpc());
						}
					}
					break;				
				case UnitType.Monster :
					if(widget != null)
						widget.AddMonsterObject(unit.asMonster());
					break;
			}			
		}
		
		//! @brief 유닛 죽을 때 처리할 것들
		public override void unitDead(UnitRef unit)
		{
			switch(unit.@get().getType())
			{
			case UnitType.Monster :
				// Monster marker removed, then the same level-gap message check as in Field.
				Singleton<UI.Manager>.Instance.UIBase.GetWidget<UI.WigMinimap>().DeleteMinimapObj(unit.@get().UnitIdx);

				int mainHeroLevel = SingletonMB<World>.Instance.getMainHero().@get().getLevel() ;
				int limit = SharedConstants.FIELDBOSS_ITEM_LEVEL_LIMIT ;
				if( System.Math.Abs( mainHeroLevel - unit.@get().getLevel() ) > limit)
				{
					var mobData = PParam.Instance.GetData_Monster(unit.@get().PParamID);
					if( mobData.LvDiffType == 0 && mobData.Type == 5)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(297759, new object[]{limit});
					}
				}
				
				break;
			}
		}

		//! @brief 유닛 시계 외로
		public override void unitDisappear(UnitRef unit)
		{
			if(UI.Manager.Instance == null)
				return;

			if(UI.Manager.Instance.UIBase == null)
				return;
			
			// Removes the minimap marker, the unit label and the target entry, as Field does.
			var widget = UI.Manager.Instance.UIBase.GetWidget<UI.WigMinimap>();
			if(widget != null)
			{
				widget.DeleteMinimapObj(unit.@get().UnitIdx);
			}

			if(UI.Manager.Instance.UnitLabelManager != null)
			{
				UI.Manager.Instance.UnitLabelManager.DeleteLabel(unit.@get().GetUnitTagIdx());
			}
			
			if(UI.Manager.Instance.SimpleTargetManager != null)
			{
				UI.Manager.Instance.SimpleTargetManager.Delete(unit.@get().UnitIdx);
			}
		}
		
		
		//! @brief 재접속 처리
		public override void OnReConnectedGameServer()
		{
			// Only the in-flight revive is completed here; unlike Field, a corpse without a
			// pending request is left as it is.
			var mainHero = SingletonMB<World>.Instance.getMainHero();
		
			// 부활에서 튕김 처리
			if(mainHero.@get().RequestingRevive)
			{
				var pos = Utility.ConvertPos_XZToVector(Account.Instance.CurrentHeroData.LastPosX, Account.Instance.CurrentHeroData.LastPosZ);				
				int hp = Account.Instance.CurrentHeroData.HP;

				Logic.Heroes.ReceiveHeroRevival(Shared.Error_Revival.Sucess, pos, mainHero.@get().getDirection(), hp);
			}
		}
		
		//! @brief 게임서버와의 접속이 깨졌다.
		public override void OnDisconnectedGameServer()
		{
			// Talk boxes are closed as in Field; after the unit cleanup there is no city-flight
			// return to character select.
			if(SingletonMB<UI.TalkBoxManager>.Instance != null)
			{
				SingletonMB<UI.TalkBoxManager>.Instance.ReserveNextTalkCallback = null;
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Portrait);
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Quest);
				SingletonMB<UI.TalkBoxManager>.Instance.CloseImmediately(UI.eTalkBoxType.Model);
			}
			
			// Every monster and every hero other than the main hero is removed from the world.
			List<MonsterRef> mons = Singleton<UnitManager>.Instance.getAllMonsters();
			for(int i = 0; i < mons.Count ; i++)
			{
				Singleton<UnitManager>.Instance.disappear(mons[i].@get().getHandle());
			}
			List<HeroRef> heroes = Singleton<UnitManager>.Instance.getAllHeroes();
			for(int i = 0; i < heroes.Count ; i++)
			{
				int handle = heroes[i].@get().getHandle();
				if(handle != SingletonMB<World>.Instance.getMainHero().@get().getHandle())
					Singleton<UnitManager>.Instance.disappear(handle);
			}
		}
	}
}
