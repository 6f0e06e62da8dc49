/*
 * Handles server-to-client RMI messages for combat damage, buffs, unit death, monster sync, item
 * responses and zone modes. Every RMI handler returns true. Damage messages are turned into
 * Shared.UnitDamagedData records by the two Send_Unit_DamagedData_* entry points and
 * _Set_DamagedData_Base. _Send_Unit_DamagedData then sorts those records into groups and passes
 * each one to the matching per-kind handler, updating party HP after each. Item and teleport
 * responses first call ResponseLock.Unlock with the request's RmiID, then run a one-shot callback
 * field that most of them clear afterwards. Most unit handlers return early when the World
 * singleton is null; the monster, item and mode handlers forward without that check.
 */
using System;
using System.Collections.Generic;

using Nettention.Proud;

using UnityEngine;

using PO;


namespace PO.Network
{	
	using BuffData = Shared.BuffData;
	public sealed partial class GameReceiver : IReceiver
	{
		/// <summary>
		/// Sets the attacker index and BuffPParamID on a new record for each base entry, copies the
		/// per-target fields through _Set_DamagedData_Base, and sends the whole batch at once.
		/// AttackID keeps its default because this variant has no such parameter. An empty input
		/// list yields an empty batch, so _Send_Unit_DamagedData dispatches nothing.
		/// </summary>
		public bool Send_Unit_DamagedData_Buff(HostID remote, RmiContext rmiContext, int AttackUnitIdx, int BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_data_list)
		{
			List<Shared.UnitDamagedData> resultList = new List<Shared.UnitDamagedData>();
			for(int i=0; i<damaged_data_list.Count; i++)
			{		
				Shared.UnitDamagedData damagedData = new Shared.UnitDamagedData();
				damagedData.AttackUnitIdx =	AttackUnitIdx;
				// This zero does not last, because _Set_DamagedData_Base copies SkillPParamID from
				// the base record on the next step.
				damagedData.SkillPParamID =	0;
				damagedData.BuffPParamID = BuffPParamID;
				_Set_DamagedData_Base( damagedData, damaged_data_list[i] );
				resultList.Add( damagedData );
			}
			
			_Send_Unit_DamagedData( resultList );
			
			return true;
		}
		
		/// <summary>
		/// Same as the buff variant, except AttackID is also set, so a record can carry an attack
		/// ID and a buff ID together.
		/// </summary>
		public bool Send_Unit_DamagedData_Full(HostID remote, RmiContext rmiContext, int AttackUnitIdx, int AttackID, int BuffPParamID, List<Shared.UnitDamagedDataBase> damaged_data_list)
		{
			List<Shared.UnitDamagedData> resultList = new List<Shared.UnitDamagedData>();
			for(int i=0; i<damaged_data_list.Count; i++)
			{		
				Shared.UnitDamagedData damagedData = new Shared.UnitDamagedData();
				damagedData.AttackUnitIdx =	AttackUnitIdx;
				// Overwritten by _Set_DamagedData_Base, as in the buff variant; the record ends up
				// with the base entry's SkillPParamID.
				damagedData.SkillPParamID =	0;
				damagedData.AttackID = AttackID;
				damagedData.BuffPParamID = BuffPParamID;
				_Set_DamagedData_Base( damagedData, damaged_data_list[i] );
				resultList.Add( damagedData );
			}
			
			_Send_Unit_DamagedData( resultList );
			
			return true;
		}
		
		/// <summary>
		/// Copies the per-target values one to one from the base entry, and expands its single
		/// Flags value into six separate bools. Each bool comes from _convertDamageDataFlag with
		/// one Shared.DamageDataFlag member. The attacker and buff fields are not touched here, so
		/// callers must set them separately.
		/// </summary>
		public void _Set_DamagedData_Base(Shared.UnitDamagedData damagedData, Shared.UnitDamagedDataBase damaged_data)
		{
			damagedData.TargetUnitIdx =	damaged_data.TargetUnitIdx;
			damagedData.CurrentHP =	damaged_data.CurrentHP;
			damagedData.Damage = damaged_data.Damage;
			damagedData.ElementalType = damaged_data.Elemental;
			damagedData.SkillPParamID = damaged_data.SkillPParamID;
			damagedData.SkillEffectPParamID = damaged_data.SkillEffectPParamID;
			
			damagedData.IsCritical	= _convertDamageDataFlag( Shared.DamageDataFlag.Critical, damaged_data.Flags );
			damagedData.IsEvade	= _convertDamageDataFlag( Shared.DamageDataFlag.Evade, damaged_data.Flags );
			damagedData.IsLifeSteal	= _convertDamageDataFlag( Shared.DamageDataFlag.LiftStal, damaged_data.Flags );
			damagedData.IsMagicStone = _convertDamageDataFlag( Shared.DamageDataFlag.MagicStone, damaged_data.Flags );
			damagedData.IsFairyAttack	= _convertDamageDataFlag( Shared.DamageDataFlag.FairyAttack, damaged_data.Flags );
			damagedData.byStochasticSkill = _convertDamageDataFlag( Shared.DamageDataFlag.StochasticSkill, damaged_data.Flags);
		}
		
		
		/// <summary>
		/// If no World exists the whole batch is dropped, yet true is still returned. The three
		/// FindAll partitions use IsLifeSteal and BuffPParamID. Plain hits have neither. Buff hits
		/// have a buff ID but no life steal. Drain entries have life steal and buff ID 0. An entry
		/// with both life steal and a nonzero buff ID matches none of the three, so no dispatch
		/// loop handles it. Dispatch order is fixed: plain damage, stochastic skill names, the
		/// magic stone effect, then buff, then drain.
		/// </summary>
		public bool _Send_Unit_DamagedData(List<Shared.UnitDamagedData> damaged_data_list)
		{
			if( SingletonMB<World>.Instance == null )
			{
				return true;
			}
			
			
			List<Shared.UnitDamagedData> damageList = damaged_data_list.FindAll(x=> x.IsLifeSteal == false && x.BuffPParamID == 0);
			List<Shared.UnitDamagedData> buffList = damaged_data_list.FindAll(x=> x.IsLifeSteal == false && x.BuffPParamID != 0);
			List<Shared.UnitDamagedData> drainBloodList = damaged_data_list.FindAll(x=> x.IsLifeSteal == true && x.BuffPParamID == 0);
			
			bool bool_show_magicStone = false;
			
			for(int i=0; i<damageList.Count; i++)
			{
				// Each entry is dispatched first and party HP is updated after it; CurrentHP is
				// cast to int for the party data.
				_Send_Unit_DamagedData_Damage(damageList[i]);
				PO.Logic.Party.UpdatePartyMemberHpData(damageList[i].TargetUnitIdx, (int)damageList[i].CurrentHP);
				
				// A single non-evaded magic stone hit is enough to request the effect. An evaded
				// magic stone hit alone leaves the flag false.
				if(damageList[i].IsMagicStone == true && damageList[i].IsEvade == false)
					bool_show_magicStone = true;
			}
			
			
            //스토캐스틱 스킬 발동 문구 
            List<Shared.UnitDamagedData> skilltData = damaged_data_list.FindAll(x => x.byStochasticSkill);
			// This list is drawn from the full batch, not from damageList, so buff and drain
			// entries that carry the stochastic flag also show the skill name.
			for(int i=0; i<skilltData.Count; i++)
			{
                PO.Logic.Combat.ShowStochasticSkillName(skilltData[i].AttackUnitIdx, skilltData[i].SkillPParamID);
			}
			//파워세이브 모드이거나 메뉴가 열려 있으면 마법석 연출을 하지 않는다.
			if(PO.Logic.PowerSaveMode.IsPowerSaveModeOn() || UI.WigMainMenu.IsMenuOpen)
				bool_show_magicStone = false;

			
			// The effect runs one frame later through CoroutineDelegate.nextFrame, and the closure
			// captures damageList. damageList[0] is never out of range here, because the flag can
			// only become true inside the loop over a non-empty damageList. Only the attacker of
			// the first entry is used, even if the magic stone hit was a later entry. Example:
			// entries from attackers 7 then 9, with only the second marked as magic stone, still
			// read unit 7.
			if(bool_show_magicStone == true)
			{
				HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(
				delegate
				{
					HeroRef heroRef = null;
					int magicStonePParamID = 0;
					int unitIdx = damageList[0].AttackUnitIdx;
					// When the attacker is the account's current unit, the FX goes on the main
					// hero and the stone ID is taken from quick slot index 1 of the current hero
					// data.
					if(unitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
					{
						heroRef = SingletonMB<World>.Instance.getMainHero();
						magicStonePParamID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1];
					}
					else
					{						
						//자신의 용병이 사용한 마법석인지 체크한다.
						if(Singleton<Account>.Instance.ItemContainer.ContainsUseMagicStoneUnit(unitIdx) == true)
						{
							UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
							// The registration is read and removed only when the unit still
							// resolves, so the same entry cannot trigger the effect twice. If the
							// unit is gone, the registration stays and heroRef stays null.
							if(Ref.check(unit) )
							{
								heroRef = unit.asHero();
								
								//마법석에 필요한 데이터를 확인후 , 등록한 리스트에서 삭제한다.
								magicStonePParamID = Singleton<Account>.Instance.ItemContainer.GetUseMagicStonePParamID(unitIdx);
								Singleton<Account>.Instance.ItemContainer.RemoveUseMagicStoneUnit(unitIdx);
							}
						}
					}
					
					
					// A null heroRef means the attacker was neither the current unit nor a
					// registered unit that still resolves, so no FX is attached.
					if( heroRef != null )
					{
						heroRef.get().AttachMagicStoneFX( magicStonePParamID );
					}
					
				} );		
			}
			
			
			// Buff-caused damage is dispatched after the magic stone scheduling and before drain
			// entries; party HP is updated after each one, as in the damage loop.
			for(int i=0; i<buffList.Count; i++)
			{
				_Send_Unit_DamagedData_Buff(buffList[i]);
				PO.Logic.Party.UpdatePartyMemberHpData(buffList[i].TargetUnitIdx, (int)buffList[i].CurrentHP);
			}
			
			
			for(int i=0; i<drainBloodList.Count; i++)
			{
				// Drain entries go to their own handler, and party HP is refreshed for each target
				// afterwards.
				_Send_Unit_DamagedData_DrainBoold(drainBloodList[i]);	
				PO.Logic.Party.UpdatePartyMemberHpData(drainBloodList[i].TargetUnitIdx, (int)drainBloodList[i].CurrentHP);
			}
			
			return true;
		}
		
		
		public bool Send_Unit_Abnormal_State_Server (HostID remote, RmiContext rmiContext, 
						int attack_unit_idx, 
						int target_unit_idx,
						int buff_pparam_id, 
						int duration_time_ms,
						Shared.UnitMoveSyncData move_Data)
		{
			// The checks run in order: World, buff data, attacker, target. The first one that
			// fails ends the handler and still returns true, so an unknown buff ID or a despawned
			// unit is silently ignored.
			if( SingletonMB<World>.Instance == null )
			{
				return true;
			}
			
			PParam3.PParamData_One.Data_Buff buffData = PParam.getBuffDataByID(buff_pparam_id);
			if(buffData == null)
			{
				return true;
			}
			
			UnitRef attackUnit = Singleton<UnitManager>.Instance.getUnit(attack_unit_idx);
			if (Ref.check(attackUnit) == false)
			{
				return true;
			}
			
			UnitRef targetUnit = Singleton<UnitManager>.Instance.getUnit(target_unit_idx);
			if(Ref.check(targetUnit) == false)
			{
				return true;
			}

			// Builds a buff-activation effect by hand instead of from skill data. Level is fixed
			// at 1, and the server duration is converted from milliseconds to seconds. Example:
			// 1500 ms gives a Duration of 1.5f.
			SkillEffectResult result = new SkillEffectResult();
			result.TargetUnit = targetUnit;
			result.EffectType = PParam3.PParamData_One.SkillEffectType.SET_ActivateBuff;
			result.BuffData = new PO.BuffData();
			result.BuffData.BuffID = (PParam3.PParamData_One._ID_Buff)buffData.ID;
			result.BuffData.Duration = duration_time_ms / 1000f;
			result.BuffData.Level = 1;
			
			// The move data supplies the displacement for this buff. With Position (0,0,0) and
			// LastPosition (3,0,4), Custom_1 is 5 and CustomDirection is (0.6,0,0.8).
			// CustomPosition is the end point. Unity's normalized returns a zero vector when the
			// two positions coincide.
			Vector3 vDist = move_Data.LastPosition - move_Data.Position;
			result.BuffData.Custom_1 = vDist.magnitude;
			result.BuffData.Custom_2 = 0.3f;
			result.BuffData.CustomPosition = move_Data.LastPosition;
			result.BuffData.CustomDirection = (move_Data.LastPosition - move_Data.Position).normalized;
			

			// Skill ID 0 is passed because the effect comes from this message and not from a skill
			// lookup; the attacker is passed as the effect's source unit.
			SkillEffectProcessor.apply(
				attackUnit, 
				(PParam3.PParamData_One._ID_Skill)0, 
				result);
			
			
			bool isMyHero = SingletonMB<World>.Instance.isMyHero(attackUnit);
			
			
			return true;
		}
		
		
		
		//NOTE : 유닛 사망 처리
		public bool Send_Unit_Dead_Server(HostID remote, RmiContext rmiContext, int kill_unit_idx, int dead_unit_idx, Vector3 kDeadPox, int ReviveNormal, int ReviveCash, int ReviveAuto_Time, int skillEffectID, int BeyondExpProtectCount, Shared.DecreasedBeyondExpType DecreasedBeyondExpType, int LossWarPoint)
		{
			// Nothing happens unless both the World and the dead unit resolve. The killer is
			// looked up but not checked, and is used only for the local-hero kill counters.
			if( SingletonMB<World>.Instance == null )
			{
				return true;
			}
			
			
			UnitRef deadUnit = Singleton<UnitManager>.Instance.getUnit(dead_unit_idx);
			if(Ref.check(deadUnit) == false)
			{
				return true;
			}
			
			UnitRef killUnit = Singleton<UnitManager>.Instance.getUnit(kill_unit_idx);
			
			// For the local player's own hero, the revive prompt data (revive type, cost,
			// auto-revive time, protection count, exp loss type and war point loss) is stored on
			// the hero before receiveHeroDead runs. For any other hero, only the death handling
			// runs.
			if( deadUnit.Is<Hero>() )
			{				
				if(SingletonMB<World>.Instance.isMyHero( deadUnit ))
				{
					deadUnit.asHero().get().questionInfo_Revive = new Hero.ReviveQuestionInfo()
					{
						NormalReviveType = ReviveNormal, 
						ReviveCost = ReviveCash, 
						ReviveAutoTime = ReviveAuto_Time, 
						BeyondExpProtectCount = BeyondExpProtectCount, 
						DecreasedBeyondExpType = DecreasedBeyondExpType,
						LossWarPoint = LossWarPoint
					};
				}
				
				PO.Logic.Heroes.receiveHeroDead(deadUnit, kDeadPox);
				
				
				// The hero death counter in BalanceManager goes up only when the killer is the
				// local player's hero.
				if(SingletonMB<World>.Instance.isMyHero(killUnit) )
				{
					Singleton<BalanceManager>.Instance.AddHeroDeadCount();
				}
				
			}else if( deadUnit.Is<Monster>() )
			{
				// A dead monster is turned into a corpse first. It is then handed to
				// MonsterManager with the killer index and skill effect ID, which handles corpse
				// processing and schedules its disappearance. Units that are neither Hero nor
				// Monster get no death handling here.
				deadUnit.get().makeCorpse(null);
				Singleton<MonsterManager>.Instance.corpseProcessAndReserveDisappear(deadUnit.asMonster(), kill_unit_idx, skillEffectID);
				
				// As with heroes, the monster kill counter goes up only for kills by the local
				// player's hero.
				if(SingletonMB<World>.Instance.isMyHero(killUnit) )
				{
					Singleton<BalanceManager>.Instance.AddMonsterDeadCount();
				}
				
			}
			
			return true;
		}
		
		
		//NOTE : 자신과 관계 없는 유닛의 상태 이상
		public bool Send_Unit_Buff_Start (HostID remote, RmiContext rmiContext, int unit_idx, int buff_pparam_id)
		{
			// Same early-return checks as the abnormal-state handler, but with only one unit. The
			// buff is applied with the affected unit as both source and target.
			if( SingletonMB<World>.Instance == null )
			{
				return true;
			}
			
			
			PParam3.PParamData_One.Data_Buff buffData = PParam.getBuffDataByID(buff_pparam_id);
			if(buffData == null)
			{				
				return true;
			}
			
			
			UnitRef vicUnit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if (Ref.check(vicUnit) == false)
			{
				return true;
			}
			
			
			{
				// Duration is set to 0 and Level to 1. The message carries no duration, so this
				// path has no timer value from the server.
				SkillEffectResult result = new SkillEffectResult();
				result.TargetUnit = vicUnit;
				result.EffectType = PParam3.PParamData_One.SkillEffectType.SET_ActivateBuff;
				result.BuffData = new PO.BuffData();
				result.BuffData.BuffID = (PParam3.PParamData_One._ID_Buff)buffData.ID;
				result.BuffData.Duration = 0;
				result.BuffData.Level = 1;
				
				SkillEffectProcessor.apply(vicUnit, 
					0,
					result);
			}
			
			
			return true;
		}
		
		
		public bool Send_Unit_Buff_End (HostID remote, RmiContext rmiContext, int unit_idx, int buff_pparam_id)
		{
			// The buff ID is checked against the parameter table before deactivation, so an
			// unknown ID ends the handler before the unit is even looked up.
			if( SingletonMB<World>.Instance == null )
			{
				return true;
			}
			
			PParam3.PParamData_One.Data_Buff buffData = PParam.getBuffDataByID(buff_pparam_id);
			if(buffData == null)
			{
				return true;
			}
			
			UnitRef vicUnit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if (Ref.check(vicUnit) == false)
			{
				return true;
			}
			
			// The buff is removed by its table ID through the unit's buff manager, with 0 as the
			// second argument.
			vicUnit.get().getBuffManager().deactivate((PParam3.PParamData_One._ID_Buff)buffData.ID, 0);
			
			
			return true;
		}
		
		
		/*************************************
		 * 몬스터 상태 전파
		*************************************/
		public bool Send_Monster_State(HostID remote, RmiContext rmiContext, int unit_idx, byte state)
		{
			// The monster handlers pass their data straight to WorldSync without the World null
			// check the unit handlers use; the raw state byte is forwarded unchanged.
			PO.Logic.WorldSync.receivedMonsterStateChanged(unit_idx, state);
			
			return true;
		}
		
		
		/*************************************
		 * 몬스터 이동 전파
		*************************************/
		public bool Send_Monster_Move(HostID remote, RmiContext rmiContext, Shared.UnitMoveSyncData move_sync_data)
		{
			// The whole move sync record is forwarded as received.
			PO.Logic.WorldSync.receivedMonsterPatrolData(move_sync_data);
			return true;
		}
		
		/*************************************
		 * 몬스터 이동 방향 변경 전파
		*************************************/
		public bool Send_Mob_SetDirection(HostID remote, RmiContext rmiContext, int monster_unit_idx, byte dirAngle)
		{
			// The direction stays the raw byte angle; any conversion happens inside WorldSync.
			PO.Logic.WorldSync.receivedMonsterSetDirection(monster_unit_idx, dirAngle);
			return true;
		}

		/*************************************
		 * 몬스터 타겟 변경 전파
		*************************************/
		public bool Send_Monster_ChangeTarget(HostID remote, RmiContext rmiContext, int monster_unit_idx, int target_unit_idx)
		{
			// Forwards only the two unit indices; resolving them is left to WorldSync.
			PO.Logic.WorldSync.receivedMonsterTargetChanged(monster_unit_idx, target_unit_idx);
			return true;
		}
		
		/*************************************
		 * 몬스터 탈출
		*************************************/
		public bool Send_Monster_Escape(HostID remote, RmiContext rmiContext, int monster_unit_idx, Vector3 escape_position, int TimeMS)
		{
			// The escape position and duration in milliseconds are forwarded together, without
			// unit conversion.
			PO.Logic.WorldSync.receivedMonsterEscapePosition(monster_unit_idx, escape_position, TimeMS);
			
			return true;
		}
		
		/*************************************
		 * 몬스터 공격위치(몬스터 포함) 전파
		*************************************/
		public bool Send_Monster_Engage_Position(HostID remote, RmiContext rmiContext, List<Shared.MonsterEngagePositionData> engage_data )
		{
			// Each engage position entry is forwarded on its own, in list order.
			for(int i=0; i<engage_data.Count; i++)
			{
				PO.Logic.WorldSync.receivedMonsterEngagePosition(engage_data[i]);
			}
			return true;
		}
		
		/*************************************
		 * 몬스터 스킬 시작 전파
		*************************************/
		public bool Send_Monster_StartSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData engage_attack_data)
		{
			// Starts the monster skill from the attack data; the position and target updates that
			// follow arrive through the two handlers below.
			PO.Logic.WorldSync.receivedMonsterSkillStart(engage_attack_data);
			return true;
		}
		
		/*************************************
		 * 몬스터 복합 스킬 위치정보 갱신
		*************************************/
		public bool Send_Monster_UpdatePositionsSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdatePositions engage_attack_update_data)
		{
			// Updates the positions of a monster skill that is already running.
			PO.Logic.WorldSync.receivedMonsterSkillUpdatePositions(engage_attack_update_data);
			return true;
		}
		
		/*************************************
		 * 몬스터 복합 스킬 타겟 갱신
		*************************************/
		public bool Send_Monster_UpdateTargetsSkill_Server(HostID remote, RmiContext rmiContext, Shared.MonsterEngageAttackData_UpdateTargets engage_attack_update_data)
		{
			// Updates the targets of a monster skill that is already running.
			PO.Logic.WorldSync.receivedMonsterSkillUpdateTargets(engage_attack_update_data);
			return true;
		}
		
		/*************************************
		 * 아이템 퀵슬롯 변경
		*************************************/
		public bool ResChangeItemQuickSlot(HostID remote, RmiContext rmiContext, List<int> pparam_ids)
		{
			// Each item response unlocks its own RmiID first. This one then passes the new quick
			// slot IDs to the item logic and uses no callback field.
			ResponseLock.Unlock((RmiID)27069);
			
			PO.Logic.Items.ReceiveChangeItemQuickSlot(pparam_ids);
			
			return true;
		}
		
		/*************************************
		 * 아이템 장착
		*************************************/
		public bool ResEquipItem(HostID remote, RmiContext rmiContext, List<Shared.ItemData> update_item_list)
		{
			// The callback is copied to a local and invoked, and the field is cleared only if it
			// still equals that delegate. If the callback stores a new ResEquipItemCallback while
			// running, the new one survives. PostResEquipItem runs afterwards in both cases. The
			// field must be set before the response arrives, because the local is invoked without
			// a null check.
			ResponseLock.Unlock((RmiID)27067);
			Action<List<Shared.ItemData>> callback = ResEquipItemCallback;
			callback(update_item_list);
			if(callback.Equals(ResEquipItemCallback))
				ResEquipItemCallback = null;
			PO.Logic.Items.PostResEquipItem(update_item_list);
			
			return true;
		}
		
		/*************************************
		 * 아이템 장착해제
		*************************************/
		public bool ResUnEquipItem(HostID remote, RmiContext rmiContext, List<Shared.ItemData> update_item_list)
		{
			// The callback is invoked directly and then cleared without a comparison, so a
			// callback assigned during the call is also cleared. The field must not be null when
			// this response arrives.
			ResponseLock.Unlock((RmiID)27068);
			ResUnEquipItemCallback(update_item_list);
			ResUnEquipItemCallback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 판매
		*************************************/
		public bool ResSellItem(HostID remote, RmiContext rmiContext, int totalGold, List<Shared.ItemData> update_item_list)
		{
			ResponseLock.Unlock((RmiID)27070);
			// Sale results go straight to the item logic along with the new gold total; no
			// callback field is used.
			PO.Logic.Items.ReceiveSellItem(totalGold, update_item_list);
			
			return true;
		}
		
		/*************************************
		 * 여러 아이템 판매
		*************************************/
		public bool ResMultiSellItem(HostID remote, RmiContext rmiContext, int totalGold, List<Shared.ItemData> delete_item_idxs)
		{
			ResponseLock.Unlock((RmiID)27071);
			// Same as the single sale, but with the list of removed items.
			PO.Logic.Items.ReceiveMultiSellItem(totalGold, delete_item_idxs);
			
			return true;
		}
		
		/*************************************
		 * 장착슬롯 이외의 모든 아이템 리스트 획득 slice
		*************************************/
		public bool Send_ItemListInInventorySlice(HostID remote, RmiContext rmiContext, 
			List<Shared.ItemData> item_list, 
			int sliceIndex,
			int length,
			int total)
		{
			// The slice callback is not cleared here, so any number of slices can arrive before
			// the final list response.
			Send_ItemListInInventorySlice_Callback(item_list, sliceIndex, length, total);
			
			return true;
		}
		
		/*************************************
		 * 장착슬롯 이외의 모든 아이템 리스트 획득
		*************************************/
		public bool ResItemListInInventory(HostID remote, RmiContext rmiContext, List<Shared.ItemData> item_list)
		{
			// The final response calls the slice callback once more, with -1 for the index, length
			// and total, then runs the completion callback. It clears both fields at the end, so
			// later slices need new callbacks.
			ResponseLock.Unlock((RmiID)27040);
			int temp = -1;
			
			Send_ItemListInInventorySlice_Callback(item_list, temp, temp, temp);
			Res_ItemListInInventoryCallback();
			Res_ItemListInInventoryCallback = null;
			
			Send_ItemListInInventorySlice_Callback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 사용
		*************************************/
		public bool ResUseItem(HostID remote, RmiContext rmiContext, List<Shared.ItemData> update_item_list, Shared.ErrorResult error)
		{
			// The success or failure comes in the error argument, which the callback receives
			// together with the updated items; the callback is then cleared.
			ResponseLock.Unlock((RmiID)27106);
			ResUseItemCallback(update_item_list, error);
			ResUseItemCallback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 사용 - 퀵슬롯
		*************************************/
		public bool ResUseItem_QuickSlot(HostID remote, RmiContext rmiContext, List<Shared.ItemData> update_item_list, Shared.ErrorResult error)
		{
			// Same one-shot pattern as ResUseItem, but with its own RmiID and callback field for
			// use from the quick slot.
			ResponseLock.Unlock((RmiID)27240);
			ResUseItem_QuickSlotCallback(update_item_list, error);
			ResUseItem_QuickSlotCallback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 강화
		*************************************/
		public bool ResEnchantItem(HostID remote, RmiContext rmiContext, List<byte> results, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27072);
			// The result bytes, updated items and costs are passed together to the one-shot
			// callback, which is then cleared.
			ResEnchantItemCallback(results, itemDatas, costDatas);
			ResEnchantItemCallback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 분해
		*************************************/
		public bool ResDecomposeItem (HostID remote, RmiContext rmiContext,	 List<Shared.ItemData> itemDatas)
		{
			ResponseLock.Unlock((RmiID)27073);
			// Only the resulting item list is passed to the callback.
			ResDecomposeItemCallback( itemDatas );
			ResDecomposeItemCallback = null;
			
			return true;
		}
		
		/*************************************
		 * 아이템 승급
		*************************************/
		public bool ResPromotionItem (HostID remote, RmiContext rmiContext, 
			List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas)
		{
			ResponseLock.Unlock((RmiID)27075);
			// Promotion results go to the item logic directly instead of through a callback.
			PO.Logic.Items.ReceiveItemPromotion(update_item_list, cost_datas);
			return true;
		}
		
		/*************************************
		 * 아이템 감정
		*************************************/
		public bool ResIdentifyItem (HostID remote, RmiContext rmiContext,
			List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas, List<Shared.TalismanData> talisman_Datas)
		{
			ResponseLock.Unlock((RmiID)27076);
			// Identify passes talisman data along with the items and costs.
			ResIdentifyItemCallback(update_item_list, cost_datas, talisman_Datas);
			ResIdentifyItemCallback = null;
			return true;
		}
		
		/*************************************
		 * 아이템 전체 잠금
		*************************************/
		public bool ResLockItemsInInventory (HostID remote, RmiContext rmiContext)
		{
			ResponseLock.Unlock((RmiID)27077);
			// The lock response has no payload, so the callback takes no arguments.
			ResOLockItemsInInventoryCallback();
			ResOLockItemsInInventoryCallback = null;
			return true;
		}
		
		/*****************************************************************
		 * 제한 레벨 돌파
		*****************************************************************/
		public bool ResBreakItemlimit (HostID remote, RmiContext rmiContext, bool result, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27074);
			// The success bool is passed to the item logic as it arrives.
			PO.Logic.Items.ResBreakItemlimit(result, itemDatas, costDatas);
			return true;
		}
		
		/*****************************************************************
		 * 계승
		*****************************************************************/
		public bool ResSuccessionItem (HostID remote, RmiContext rmiContext, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27309);
			// The regular and extra succession responses unlock different RmiIDs but share the
			// same item logic handler.
			PO.Logic.Items.ReceiveSuccessionItem(itemDatas, costDatas);
			return true;
		}

		/*****************************************************************
		 * 계승 추가
		*****************************************************************/
		public bool Res_SuccessionExtraItem (HostID remote, RmiContext rmiContext, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27310);
			// Shares ReceiveSuccessionItem with ResSuccessionItem; only the unlocked RmiID
			// differs.
			PO.Logic.Items.ReceiveSuccessionItem(itemDatas, costDatas);
			return true;
		}
		/*****************************************************************
		 * 성장
		*****************************************************************/
		public bool Res_GrowthItem (HostID remote, RmiContext rmiContext, Shared.GrowthItemMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27596);
			// The growth message, items and costs go straight to the item logic.
			PO.Logic.Items.Res_GrowthItem(message, itemDatas, costDatas);
			return true;
		}
		
		/*****************************************************************
		 * 옵션 변경 - 일괄 교체
		*****************************************************************/
		public bool Res_ItemRandomOptionAllChange (HostID remote, RmiContext rmiContext, Shared.ItemOptionChangeMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas)
		{
			ResponseLock.Unlock((RmiID)27605);
			// Replaces all random options at once; the result goes straight to the item logic.
			PO.Logic.Items.Res_ItemRandomOptionAllChange(message, itemDatas, costDatas);
			return true;
		}
		/*****************************************************************
		 * 옵션 변경 - 선택 교체
		*****************************************************************/
		public bool Res_ItemRandomOptionSelectChange (HostID remote, RmiContext rmiContext, Shared.ItemOptionChangeMessage message, List<Shared.ItemData> itemDatas, List<Shared.CostData> costDatas, Shared.ItemOptionData changeOptionData)
		{
			ResponseLock.Unlock((RmiID)27606);
			// The selective change also passes the chosen option data.
			PO.Logic.Items.Res_ItemRandomOptionSelectChange(message, itemDatas, costDatas, changeOptionData);
			return true;
		}
		/*****************************************************************
		 * 아이템, 화폐 데이터 변경
		*****************************************************************/
		public bool Send_UpdateCostNItemDatas(HostID remote, RmiContext rmiContext, 
			Shared.ItemUpdateType type, 
			List<Shared.CostData> costs, 
			List<Shared.ItemData> items,
			List<Shared.WingData> wings,
			List<Shared.RideData> rides,
			List<Shared.CostumeData> costumes,
			List<Shared.FairyData> fairyDatas,
			List<Shared.CostSet> uiResults,
			List<Shared.TalismanData> talismanDatas)
		{
			// Talisman data is applied first for every update type whenever it is non-null. For
			// the Mail type it is also passed to the mail handler. Update types not matched below
			// get only this talisman step.
			if( talismanDatas != null)
				PO.Logic.Talisman.ReceiverTalisman(talismanDatas);
			
			if(type == Shared.ItemUpdateType.Shop)
			{
				Logic.Shop.SetResultPurchasItems(costs, items, wings, rides, costumes, fairyDatas, uiResults);
			}
			else if(type == Shared.ItemUpdateType.EventShop)
			{
				Logic.Events.SetResultPurchasItems(costs, items, wings, rides, costumes, fairyDatas, uiResults);
			}
			else if (type == Shared.ItemUpdateType.Mail)
			{
				PO.Logic.Mail.ReceiverResult(costs, items, wings, rides, costumes, fairyDatas, uiResults, talismanDatas);
			}
			else if (type == Shared.ItemUpdateType.Quest)
			{
				// A quest reward updates currency under the main-quest action ID, then items,
				// wings, rides, fairies and costumes, each with the flag true.
				PO.Logic.Items.updateCurrency(costs, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_MAIN_QUEST);
				PO.Logic.Items.updateItems(items, true);
				PO.Logic.Wing.WingUpdate(wings, true);
				PO.Logic.Ride.UpdateRideDataList(rides, true);
				PO.Logic.Fairy.ResGetFairyList(fairyDatas, true);
				PO.Logic.Costume.Send_CostumeList(costumes, true);
				// The items list must not be null for quest updates. Each item is mapped to its
				// parameter data by PParamID, so two reward items open a popup listing two
				// entries.
				if(items.Count > 0)
				{
					List<PParam3.PParamData_One.Data_Item> list_itemData = new List<PParam3.PParamData_One.Data_Item>();
					for(int i = 0; i < items.Count; i++)
					{
						Shared.ItemData item = items[i];
						list_itemData.Add(PParam.Instance.GetData_Item(item.PParamID));
					}
					Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(list_itemData);
				}
				
				
			}
			else if(type == Shared.ItemUpdateType.DirectMonsterCaptureFairyFood)
			{	
				// Monster-capture fairy food updates only the fairy list; the other lists in the
				// message are ignored.
				PO.Logic.Fairy.ResGetFairyList(fairyDatas, true);
			}
			return true;
		}
		

		/*****************************************************************
		 * 장착 변경에 대한 결과
		*****************************************************************/
		public bool Send_ChangeEquipped(HostID remote, RmiContext rmiContext, 
			int actor_unit_idx, List<Shared.ItemData> change_item_list)
		{
			// The equipment change applies to the unit given by actor_unit_idx and is handled by
			// the item logic.
			PO.Logic.Items.Send_ChangeEquipped(actor_unit_idx, change_item_list);
			
			return true;
		}
		
		/*****************************************************************
		 * 현재 타고있는 탈것에 대해서 알림
		*****************************************************************/
		public bool Send_EquippedRide(HostID remote, RmiContext rmiContext, 
			int actor_unit_idx, Shared.RideData ride_data)
		{
			// The ride data goes to the ride logic together with the rider's unit index.
			PO.Logic.Ride.Send_EquippedRide(actor_unit_idx,ride_data);
				 
			return true;
		}
		
		/*****************************************************************
		 * 몬스터를 잡아 드랍 아이템 정보가 도착함
		 * 자신에게 드랍된 목록과 타인에게 드랍된 목록이 도착함 -> 지급
		*****************************************************************/
		//자신만 보는 드랍템 데이터
		public bool Send_DropItemDatasFromMonsterKill_ToMe(HostID remote, RmiContext rmiContext,
			List<Shared.DropItemData> drop_item_data_list, int deadUnitIdx, List<Shared.ItemData> itemDatas, List<Shared.CostData> costData)
		{
			// The loot seen only by the local player includes the granted items and currency along
			// with the drop visuals.
			PO.Logic.Items.ReceiveDropItemDataForMyHero(drop_item_data_list, deadUnitIdx, itemDatas, costData);
			
			return true;
		}
		
		//주변 사람들에게 보이는 드랍템 데이터
		public bool Send_DropItemDatasFromMonsterKill_ToArea(HostID remote, RmiContext rmiContext,
			int actor_unit_idx, List<Shared.DropItemData> drop_item_data_list, int deadUnitIdx)
		{
			// The drops seen by nearby players carry only the actor and the dead unit, with no
			// item or currency grant.
			PO.Logic.Items.ReceiveDropItemDataForOtherHero(actor_unit_idx, deadUnitIdx, drop_item_data_list);
			return true;
		}
		
		/*****************************************************************
		 * 귀환 데이터 수신
		*****************************************************************/
		public bool SendModeReturnToZone(HostID remote, RmiContext rmiContext)
		{			
			// The message has no payload; it only triggers the return-to-zone handling.
			PO.Logic.GameModeCommon.Received_ModeReturnToZone();
			return true;
		}
		
		/*****************************************************************
		 * 존 상태 전파 처리
		*****************************************************************/
		public bool Send_ModeCurrentState(HostID remote, RmiContext rmiContext, 
			byte mapType, int zoneIDX, byte zone_state, int total_time, int elapsed_time)
		{			
			// Any mode other than MultiRaid goes to GuildDungeon. The World singleton must already
			// exist here, since it is read without a null check.
			if(SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
				PO.Logic.MultiRaid.ReceivedModeCurrentState(mapType, zoneIDX, zone_state, total_time, elapsed_time);
			else			
				PO.Logic.GuildDungeon.ReceivedModeCurrentState(mapType, zoneIDX, zone_state, total_time, elapsed_time);
			return true;
		}
		
		/*****************************************************************
		 * 존 상태 시작 처리
		*****************************************************************/
		public bool Send_ModeStart(HostID remote, RmiContext rmiContext, 
			byte zone_type, int zone_idx, int play_time)
		{			
			// Mode start uses the same MultiRaid-or-GuildDungeon split as the state update.
			if(SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
				PO.Logic.MultiRaid.ReceivedModeStart(zone_type, zone_idx, play_time);
			else
				PO.Logic.GuildDungeon.ReceivedModeStart(zone_type, zone_idx, play_time);
			
			return true;
		}
		
		/*****************************************************************
		 * 파티 레이드 결과
		*****************************************************************/
		public bool Send_PartyRaidResult(HostID remote, RmiContext rmiContext,  string Guid ,byte clear_rank_type, int play_time, List<Shared.PartyRaidResult> result_datas)
		{			
			// The raid result is always sent to MultiRaid, whatever the current mode.
			PO.Logic.MultiRaid.Receive_SendPartyRaid_Result(Guid, clear_rank_type, play_time, result_datas);

			return true;
		}
		
		public bool Send_TriggerCommand_Door(HostID remote, RmiContext rmiContext, string doorName, bool OnOff)
		{	
			// A single door is switched by name to the given on or off state.
			PO.Logic.GameModeCommon.Received_MultiDoorSet(doorName, OnOff);
			return true;
		}
		
		public bool Send_State_DoorList(HostID remote, RmiContext rmiContext, List<Shared.DoorState> doorList)
		{
			// The door list is ignored while a World exists but has not finished loading. When no
			// World exists, the list is forwarded anyway.
			if(SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.LoadCompleted == false)
				return true;
			
			PO.Logic.GameModeCommon.Received_MultiDoorList(doorList);
			return true;
		}
		
		/*****************************************************************
		 * 맵 텔레포트 결과
		*****************************************************************/
		public bool Res_MapTeleport(HostID remote, RmiContext rmiContext, Shared.Error_MoveZone mainError, Shared.SubError_MoveZone subError, int unit_idx)
		{
			// The teleport result and its sub-error go to the one-shot callback, which is then
			// cleared.
			ResponseLock.Unlock((RmiID)27506);
			ResMapTeleportCallback(mainError, subError, unit_idx);
			ResMapTeleportCallback = null;
			
			return true;
		}
		
		/*****************************************************************
		 * 파티 레이드의 소속
		*****************************************************************/
		public bool Send_PartyRaid_CharBelong(HostID remote, RmiContext rmiContext, int dungeonPParamID)
		{
			// The dungeon parameter ID is forwarded to MultiRaid as received.
			PO.Logic.MultiRaid.ReceivedPartyRaidBelong(dungeonPParamID);
			return true;
		}
		
		/*****************************************************************
		 * 캐시 부활 횟수 사용 정보
		*****************************************************************/
		public bool Send_CostRevialCount(HostID remote, RmiContext rmiContext, int usedCount)
		{
			// The used paid-revive count is sent to whichever mode is active, using the same split
			// as the mode state handlers.
			if( SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
			{
				PO.Logic.MultiRaid.SetUsedCashReveiveCount(usedCount);
			}
			else
			{
				PO.Logic.GuildDungeon.SetUsedCashReveiveCount(usedCount);
			}
			
			return true;
		}
	}
}
