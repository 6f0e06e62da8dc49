/*
 * Handles server messages for the partial GameReceiver class: it syncs talisman lists, completes
 * pending requests, forwards event dungeon notices, and applies battle notices for damage, drain,
 * buffs and stat overrides. Response handlers release the matching GameS2C.Common entry in
 * ResponseLock, invoke the callback stored for that request, and then null it. Damage notices
 * enter through _Send_Unit_DamagedData_Damage, which picks a render or no-render path from
 * attacker validity, power save mode, the open main menu and visibility. Both paths write the
 * defender's HP before any early exit. Unit-targeted buff helpers look units up in UnitManager and
 * silently ignore indices whose reference fails Ref.check.
 */
using Nettention.Proud;
using Newtonsoft.Json;
using PO.GameMode;
using PO.Logic;
using PO.Skill;
using PO.UI;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using HeadBattle = PO.GameMode.HeadBattle;

namespace PO.Network
{
    using BuffData = Shared.BuffData;
    public sealed partial class GameReceiver : IReceiver
    {
		#region Talisman
		/// <summary>
		/// Merges server talisman changes into the local TalismanContainer. Each incoming entry is
		/// matched by ItemIdx against the equip and inventory lists fetched before the loops. If no
		/// local entry matches, the item is added. If a match exists and StackCount is 0, the item
		/// is removed. Otherwise the stored entry is replaced through ChangeData.
		/// </summary>
		public bool Send_UpdateTalismanDataList(HostID remote, RmiContext rmiContext, List<TalismanData> equipTalismandatas, List<TalismanData> invenTalismandatas)
		{			
			var equipedTalismanList = Singleton<Account>.Instance.TalismanContainer.GetEquipList();
			var invenTalismanList = Singleton<Account>.Instance.TalismanContainer.GetInvenList();

			//장착 탈리스만 업데이트
			foreach (var equipTalismanData in equipTalismandatas)
			{
				// Example: an incoming entry with ItemIdx 7 and StackCount 0, where an equipped
				// entry 7 exists, becomes RemoveData(Equip, 7). The same entry with StackCount 3
				// goes to ChangeData instead.
				var localEquipedTalismanData = equipedTalismanList.Find(v => v.ItemIdx == equipTalismanData.ItemIdx);
				if (localEquipedTalismanData == null)
				{
					// New equipped talismans go straight into the container. New inventory
					// talismans are handed to Logic.Talisman.ReceiverTalisman instead.
					Singleton<Account>.Instance.TalismanContainer.AddData(TalismanStorageType.Equip, equipTalismanData);
				}
				else
				{
					// A zero StackCount means removal only when a local entry was found. An
					// unmatched entry with StackCount 0 still takes the add path above.
					if (equipTalismanData.StackCount == 0)
						Singleton<Account>.Instance.TalismanContainer.RemoveData(TalismanStorageType.Equip, localEquipedTalismanData.ItemIdx);
					else
						Singleton<Account>.Instance.TalismanContainer.ChangeData(equipTalismanData);
				}
			}

			//인벤토리 탈리스만 업데이트
			foreach (var invenTalismanData in invenTalismandatas)
			{
				var localInvenTalismanData = invenTalismanList.Find(v => v.ItemIdx == invenTalismanData.ItemIdx);
				if (localInvenTalismanData == null)
				{
					// Each new inventory talisman is wrapped in its own one-element list, so
					// ReceiverTalisman runs once per item.
					Logic.Talisman.ReceiverTalisman(new List<TalismanData> { invenTalismanData });
				}
				else
				{
					if (invenTalismanData.StackCount == 0)
						Singleton<Account>.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, localInvenTalismanData.ItemIdx);
					else
						Singleton<Account>.Instance.TalismanContainer.ChangeData(invenTalismanData);
				}
			}

			// Every handler in this file returns true no matter what the payload holds.
			return true;
		}
		#endregion

		#region Beyond
		public bool Res_RestoreBeyondExp(HostID remote, RmiContext rmiContext, ErrorResult errorResult, List<ItemData> itemDataList, List<CostData> costDataList)
		{
			// The lock is released before the callback runs, so code inside the callback already
			// sees this request as no longer pending.
			ResponseLock.Unlock(GameS2C.Common.Res_RestoreBeyondExp, true);
			Res_RestoreBeyondExpCallback(errorResult, itemDataList, costDataList);
			// The callback is nulled right after it runs. The requester must store a new one
			// before each request of this kind.
			Res_RestoreBeyondExpCallback = null;
			return true;
		}

		public bool Res_EndRestoreBeyondExpAdvertise(HostID remote, RmiContext rmiContext, AdvertiseMessage message, AdvertiseData advertiseData)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_EndRestoreBeyondExpAdvertise, true);
			Res_EndRestoreBeyondExpAdvertiseCallback(message, advertiseData);
			Res_EndRestoreBeyondExpAdvertiseCallback = null;
			return true;
		}
		#endregion

		#region Beyond Bonus
		public bool Res_BPBonusAbilityIndex(HostID remote, RmiContext rmiContext, int myBPBonusIndex)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_BPBonusAbilityIndex, true);
			Res_BPBonusAbilityIndexCallback(myBPBonusIndex);
			Res_BPBonusAbilityIndexCallback = null;
			return true;
		}
		#endregion

        #region 출석 정보
        public bool Res_CH_PayRoleInfo(HostID remote, RmiContext rmiContext, PayRoleInfoMessage message, CH_PayRoleInfo payRoleInfo)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CH_PayRoleInfo, true);
            Res_CH_PayRoleInfoCallback(message, payRoleInfo);
            Res_CH_PayRoleInfoCallback = null;
            return true;
        }
        #endregion

		#region Cash Shop
		/// <summary>
		/// Callback shapes for shop results; except for the mission list, each carries an
		/// Error_Shop or Error_Guild status as its first argument.
		/// </summary>
		public delegate void PurchaseByGuildShopDelegate(Error_Guild errorResult, bool toMail, List<CostData> costDatas, List<ItemData> updateItems, int purchaseAbleCount);
		public delegate void ResGetShopGoodsListByIndexCallbackDelegate(Error_Shop error_result, List<ShopGoods> shopGoodsLis);
		public delegate void ResGetShopMissionListCallbackDelegate(List<ShopMissionData> shopMissionDatas);
		public delegate void ResPurchasShopGoodsCallbackDelegate(Error_Shop error_result, bool toMail, ShopGoods shopGoods);
		public delegate void ResPurchasShopGoodsOutlawCallbackDelegate(Error_Shop error_result, bool toMail, ShopGoods shopGoods);

		public delegate void ResPurchasShopGoodsCashCallbackDelegate(Error_Shop error_result, ShopGoods shopGoods);
		/// <summary>
		/// Cash purchase results skip the ResponseLock and stored-callback pattern and go straight
		/// to Logic.Shop.
		/// </summary>
		public bool Send_PC_PurchaseShopGoods_Cash(HostID remote, RmiContext rmiContext, Error_Shop errorResult, ShopGoods shopGoods)
		{
			Logic.Shop.ResPurchasShopGoodsCash(errorResult, shopGoods);
			return true;
		}
		#endregion


		#region 스킬 나선 관측소

		public static bool Draw_Rectangle(HostID remote, RmiContext rmiContext, List<Vector3> pos)
		{
			return true;
		}

		public static bool Draw_Circle(HostID remote, RmiContext rmiContext, float radius)
		{
			return true;
		}

		public static bool Draw_Arc(HostID remote, RmiContext rmiContext, float radius, float angle)
		{
			return true;
		}

		public static bool Draw_Point(HostID remote, RmiContext rmiContext, Vector3 pos)
		{
			return true;
		}

		#endregion
		#region 커스터마이징 아이템

		public bool ResUseChangeCustomizingItem(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas)
		{
			// The lock key is Res_UseChangeCustomizingItem even though this method's name has no
			// underscore after Res.
			ResponseLock.Unlock(GameS2C.Common.Res_UseChangeCustomizingItem, true);
			ResUseChangeCustomizingItemCallback(itemDatas);
			ResUseChangeCustomizingItemCallback = null;
			return true;
		}
		#endregion


		#region 영웅 이름 변경 아이템

		public bool Res_UseChangeHeroNameItem(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_UseChangeHeroNameItem, true);
			ResUseChangeHeroNameItemCallback(itemDatas);
			ResUseChangeHeroNameItemCallback = null;
			return true;
		}
		#endregion

		#region EventDungeon
		/// <summary>
		/// These event dungeon notices take no lock and use no stored callback. Each one passes its
		/// arguments unchanged to PO.Logic.EventDungeon.
		/// </summary>
		public bool Send_EventDungeon_Progress_State(HostID remote, RmiContext rmiContext, EventDungeon_ModeState nState, int nRemainSec)
		{
			PO.Logic.EventDungeon.Receive_SendEventDungeonProgressState(nState, nRemainSec);
			return true;
		}

		public bool Send_EventDungeon_WaveInfo(HostID remote, RmiContext rmiContext, int waveLevel, EventDungeon_WaveState nState)
		{
			PO.Logic.EventDungeon.Received_EventDungeon_WaveInfo(waveLevel, nState);
			return true;
		}

		/// <summary>
		/// Passes the connection details and zone identifiers through unchanged, together with the
		/// hero and unit indices.
		/// </summary>
		public bool Send_EnterEventDungeon(HostID remote, RmiContext rmiContext, string ip, int port, int zone_link_id, int zone_idx, long hero_idx, int unit_idx)
		{
			PO.Logic.EventDungeon.Receive_SendEnterEventDungeon(ip, port, zone_link_id, zone_idx, hero_idx, unit_idx);
			return true;
		}
		#endregion

		#region 아이템  : 에테르
		public bool Res_UseItem_Ether(HostID remote, RmiContext rmiContext, ErrorResult error_result, int ether, List<ItemData> itemDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_UseItem_Ether, true);
			ResUseEtherCallback(error_result, ether, itemDatas);
			ResUseEtherCallback = null;
			return true;
		}
		#endregion

		#region 아이템  : 마스터리 스킬 포인트 초기화
		public bool Res_UseItem_ResetSkillLevel(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, int point)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_UseItem_ResetSkillLevel, true);
			ResUseItemResetSkillLevelCallback(itemDatas, point);
			ResUseItemResetSkillLevelCallback = null;
			return true;
		}
		#endregion

		#region Battle Notice
		/// <summary>
		/// Routes a damage notice to a render or no-render path. An invalid attacker always takes
		/// the no-render path. An attack by the account's current unit records its AttackID for the
		/// combo, except on self-hits, and renders unless power save is on or the main menu is
		/// open. Any other attacker also needs to be visible on screen before it renders.
		/// </summary>
		void _Send_Unit_DamagedData_Damage(UnitDamagedData damagedData)
		{
			// 공격 유닛 정보가 없으면 계산 후 버림
			UnitRef attacker = Singleton<UnitManager>.Instance.getUnit(damagedData.AttackUnitIdx);
			if (Ref.check(attacker) == false)
			{
				// The attacker reference is passed on even though it failed Ref.check. The
				// no-render path hands it to occurDamage and hitFXProc.
				_Send_Unit_DamagedData_Damage_NoRender(attacker, damagedData);
				return;
			}

			//이미 보여지는 상황이므로 그래픽 연출.
			if (attacker.get().UnitIdx == Singleton<Account>.Instance.CurrentUnitIdx)
			{
                // Example: AttackUnitIdx 5 and TargetUnitIdx 5 count as a self-hit. Such a hit
                // neither sets the combo attack ID nor increases the combo.
                bool selfAttack = (damagedData.AttackUnitIdx == damagedData.TargetUnitIdx);

				if (!selfAttack)
				{
					Combo.setAttackID(damagedData.AttackID);
				}

				// 전력 감소 모드이거나 캐릭터 정보할 보고 있을 때 렌더하지 않음
				if (PowerSaveMode.IsPowerSaveModeOn() || WigMainMenu.IsMenuOpen)
				{
					if (!damagedData.IsEvade && !selfAttack)
					{
						// Along this suppressed-render path the combo count still advances for
						// non-evaded hits on other units, so the count stays correct while nothing
						// is drawn.
						Combo.increase(0);
					}
					_Send_Unit_DamagedData_Damage_NoRender(attacker, damagedData);
					return;
				}

				_Send_Unit_DamagedData_Damage_Render(attacker, damagedData);
			}
			else
			{
				// 전력 감소 모드이거나 캐릭터 정보할 보고 있을 때 렌더하지 않음
				if (PowerSaveMode.IsPowerSaveModeOn() || WigMainMenu.IsMenuOpen)
				{
					_Send_Unit_DamagedData_Damage_NoRender(attacker, damagedData);
					return;
				}

				// 화면에 보여지지 않으면 렌더하지 않음
				if (!attacker.get().IsShow())
				{
					_Send_Unit_DamagedData_Damage_NoRender(attacker, damagedData);
					return;
				}

				_Send_Unit_DamagedData_Damage_Render(attacker, damagedData);
			}
		}

		void _Send_Unit_DamagedData_Buff(UnitDamagedData damagedData)
		{
			// Only the defender must be valid here. The attacker can be a missing unit and is
			// still passed to _damagedByBuff.
			var attacker = Singleton<UnitManager>.Instance.getUnit(damagedData.AttackUnitIdx);
			var defender = Singleton<UnitManager>.Instance.getUnit(damagedData.TargetUnitIdx);

			if (Ref.check(defender) == false)
			{
				return;
			}

			_damagedByBuff(attacker, defender
				, damagedData.Damage
				, damagedData.ElementalType
				, damagedData.CurrentHP
				, damagedData.SkillEffectPParamID
				, damagedData.IsFairyAttack
				, damagedData.byStochasticSkill
				);
		}

		/// <summary>
		/// Applies a drain heal. The defender's HP, and the account HP when the defender is the own
		/// hero, are updated first. The heal is displayed only if the defender is shown and the
		/// skill effect ID resolves to data.
		/// </summary>
		void _Send_Unit_DamagedData_DrainBoold(UnitDamagedData damagedData)
		{
			// The defender is checked with Ref.check here, as in the other damage paths.
			var defender = Singleton<UnitManager>.Instance.getUnit(damagedData.TargetUnitIdx);
			if (Ref.check(defender) == false)
			{
				return;
			}
			defender.get().setHP(damagedData.CurrentHP);

			if (SingletonMB<World>.Instance.isMyHero(defender))
			{
				Singleton<Account>.Instance.CurrentHeroData.HP = (int) damagedData.CurrentHP;
			}

			if (defender.get().IsShow() == false)
			{
				return;
			}

			// Because the HP was already written, a missing skill effect entry suppresses only the
			// heal display.
			var skillEffectData = PParam.Instance.GetData_SkillEffect(damagedData.SkillEffectPParamID);
			if (skillEffectData == null)
			{
				return;
			}
			var healFxHasParent = skillEffectData.EffectParam_4;

			// Uses the damage amount as the heal value and passes no healer, so no attacker is
			// linked to this heal.
			Logic.Combat.occurHeal(
				null,
				defender,
				damagedData.Damage,
				false,
				true,
				false
			);
		}

		/// <summary>
		/// No-render path: it updates HP for any valid defender and keeps the HeadBattle boss HP in
		/// sync. It plays damage and hit FX only when the target is the main hero, so the player
		/// still sees hits taken while other units' damage goes undrawn.
		/// </summary>
		void _Send_Unit_DamagedData_Damage_NoRender(UnitRef attacker, UnitDamagedData damagedData)
		{
			// The main hero is resolved before the defender check, so this lookup runs even when
			// the notice is later dropped.
			int main_hero_unit_idx = SingletonMB<World>.Instance.getMainHero().get().UnitIdx;
			EffectPParamData skill_effect_pparamdata = Property.convertEffectData(damagedData.SkillEffectPParamID);

			var defender = Singleton<UnitManager>.Instance.getUnit(damagedData.TargetUnitIdx);
			if (Ref.check(defender) == false)
			{
				return;
			}
			defender.get().setHP(damagedData.CurrentHP);

			// In HeadBattle mode any defender that is not the own hero is treated as a boss. Its
			// unit index and current HP are sent to the mode's boss tracker.
			if (SingletonMB<World>.Instance.isMyHero(defender) == false && SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.HeadBattle)
				SingletonMB<World>.Instance.getGameMode<HeadBattle>().UpdateBossCurrentHP(damagedData.TargetUnitIdx, damagedData.CurrentHP);

			if (main_hero_unit_idx != damagedData.TargetUnitIdx)
			{
				// 내가 피격당한 게 아니라면 렌더 없이 종료
				return;
			}

			// CurrentHP is long and is cast to int for the account's hero data.
			Singleton<Account>.Instance.CurrentHeroData.HP = (int) damagedData.CurrentHP;

			// 대미지 연출 (흡혈 구현 이슈로 attacker 전달 필요)
			Logic.Combat.occurDamage(
				attacker,
				defender,
				damagedData.Damage,
				damagedData.ElementalType,
				damagedData.IsCritical,
				damagedData.IsEvade,
				false,
				damagedData.IsFairyAttack,
				damagedData.byStochasticSkill,
                Logic.Combat.GetBoneEffectStrength((PParam3.PParamData_One._ID_Skill)damagedData.SkillPParamID),
                null
			);

			// 회피일 경우 FX 출력하지 않음
			if (damagedData.IsEvade)
			{
				// Along this path hitFXProc always gets false for the magic stone flag, while the
				// render path passes the notice's IsMagicStone.
				return;
			}

			// 적중 FX
			Skill.Object.hitFXProc(attacker, defender, skill_effect_pparamdata, false, false);
		}

		/// <summary>
		/// Render path: it writes HP, syncs the own hero's account HP, and triggers the MultiRaid
		/// message when the own hero is hit in that mode, or updates HeadBattle boss HP otherwise.
		/// Hits from the own hero that MultipleDamageDisplay.check accepts, and that are neither
		/// fairy nor stochastic-skill hits, are queued into MultipleDamageDisplay.addData. All
		/// other hits play damage and hit FX immediately.
		/// </summary>
		void _Send_Unit_DamagedData_Damage_Render(UnitRef attacker, UnitDamagedData damagedData)
		{
			// True when the attacker is the own hero. It gates whether this hit may be aggregated
			// by MultipleDamageDisplay.
			bool mine_attack = true == SingletonMB<World>.Instance.isMyHero(attacker);
			EffectPParamData skill_effect_pparamdata = Property.convertEffectData(damagedData.SkillEffectPParamID);

			var defender = Singleton<UnitManager>.Instance.getUnit(damagedData.TargetUnitIdx);
			if (Ref.check(defender) == false)
			{
				return;
			}

			defender.get().setHP(damagedData.CurrentHP);

			if (SingletonMB<World>.Instance.isMyHero(defender))
			{
				Singleton<Account>.Instance.CurrentHeroData.HP = (int) damagedData.CurrentHP;

				//레이드 데미지 RMI를 실행
				if (SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
				{
					// Sends the skill ID and the attacking unit's index when the own hero takes
					// damage in MultiRaid mode.
					Logic.MultiRaid.ExcuteMultiRaidMsg(damagedData.SkillPParamID, attacker.get().UnitIdx);
				}
			}
			//영혼의 보스 방이면 보스 체력을 업데이트한다.
			else if (SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.HeadBattle)
				SingletonMB<World>.Instance.getGameMode<HeadBattle>().UpdateBossCurrentHP(damagedData.TargetUnitIdx, damagedData.CurrentHP);


			//내가 소환중인 DAC공격으로 인한 데미지는 집계에서 뺌
			if (mine_attack == true && MultipleDamageDisplay.check(attacker.get().UnitIdx, damagedData.AttackID) && damagedData.IsFairyAttack == false && damagedData.byStochasticSkill == false)
				MultipleDamageDisplay.addData(damagedData.AttackID, (PParam3.PParamData_One._ID_Skill)damagedData.SkillPParamID, damagedData.SkillEffectPParamID, attacker, defender, damagedData.Damage, damagedData.ElementalType, damagedData.IsCritical, damagedData.IsEvade, damagedData.IsMagicStone);
			else
			{
				// 대미지 연출 (흡혈 구현 이슈로 attacker 전달 필요)
				Logic.Combat.occurDamage(
					attacker,
					defender,
					damagedData.Damage,
					damagedData.ElementalType,
					damagedData.IsCritical,
					damagedData.IsEvade,
					false,
					damagedData.IsFairyAttack,
					damagedData.byStochasticSkill,
					Logic.Combat.GetBoneEffectStrength((PParam3.PParamData_One._ID_Skill)damagedData.SkillPParamID),
					null
				);

				// 회피일 경우 FX 출력하지 않음
				if (damagedData.IsEvade)
				{
					// This early return also skips the field raid update below, so an evaded hit
					// that was not aggregated never reports raid boss HP.
					return;
				}

				// 적중 FX
				Skill.Object.hitFXProc(attacker, defender, skill_effect_pparamdata, damagedData.IsMagicStone, false);
			}


			
			

			#region [ 필드레이드 - 단일모드 ]
			// A hero hitting a monster whose type is FieldRaidBoss, while in Field mode, reports
			// the monster's PParamID and new HP to Logic.FieldRaid.
			if (attacker.Is<Hero>() && defender.Is<Monster>())
			{
				PParamData_One.Data_Monster monsterData = defender.asMonster().get().getMonsterData();
				if (monsterData != null)
				{
					if (monsterData.Type == (int)PParamData_One.MonsterType.FieldRaidBoss
						&& SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Field)
					{
						Logic.FieldRaid.Received_RaidBossInfo(defender.get().PParamID, damagedData.CurrentHP);
					}
				}
			}
			#endregion
			
		}
		#endregion

		#region Buff
		/// <summary>
		/// The buff is applied to the main hero without a validity check. The buff ID is then
		/// passed to GameModeCommon.UpdateHotTimeState.
		/// </summary>
		void _addedBuffToME(BuffData buff_data)
		{
			UnitRef main_hero = SingletonMB<World>.Instance.getMainHero().asUnit();

			_addBuff(main_hero, buff_data);

			PO.Logic.GameModeCommon.UpdateHotTimeState(buff_data.BuffPParamID);
		}

		/// <summary>
		/// Unit-targeted variant: an unknown or invalid unit index drops the buff silently.
		/// </summary>
		void _addedBuffToAREA(int unit_idx, BuffData buff_data)
		{
			UnitRef targeter = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if (Ref.check(targeter) == false)
			{
				return;
			}

			_addBuff(targeter, buff_data);
		}

		/// <summary>
		/// Both add routes end here, so every buff addition goes through Buff.Manager.AddBuff.
		/// </summary>
		void _addBuff(UnitRef owner, BuffData shared_buff_data)
		{
			Buff.Manager.AddBuff(owner, shared_buff_data);
		}
		#region Buff++
		/// <summary>
		/// Deactivates the buff on the main hero by casting BuffPParamID to the buff enum; the rest
		/// of the BuffData is ignored.
		/// </summary>
		void _removedBuffToME(BuffData buff_data)
		{
			SingletonMB<World>.Instance.getMainHero().asUnit().get().getBuffManager().deactivate((PParam3.PParamData_One._ID_Buff)buff_data.BuffPParamID, 0);
		}

		void _removedBuffToAREA(int unit_idx, BuffData buff_data)
		{
			UnitRef targeter = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if (Ref.check(targeter) == false)
			{
				return;
			}

			targeter.get().getBuffManager().deactivate((PParam3.PParamData_One._ID_Buff)buff_data.BuffPParamID, 0);
		}

		/// <summary>
		/// Hands the whole BuffData to the main hero's buff manager, which applies the update.
		/// </summary>
		void _updatedBuffToME(BuffData buff_data)
		{
			SingletonMB<World>.Instance
				.getMainHero().asUnit()
				.get().getBuffManager().UpdateBuff(buff_data);
		}

		void _updatedBuffToAREA(int unit_idx, BuffData buff_data)
		{
			UnitRef targeter = Singleton<UnitManager>.Instance.getUnit(unit_idx);
			if (Ref.check(targeter) == false)
			{
				return;
			}

			targeter.get().getBuffManager().UpdateBuff(buff_data);
		}

		/// <summary>
		/// Writes HP even for units that are not shown. For the own hero the account HP is synced
		/// only when the hero is visible, because the visibility return comes first. The damage
		/// display passes false for critical and evade, true for the third flag, and no bone
		/// effect. Hit FX settings are read from the skill effect entry, and the FX step is skipped
		/// when the entry is missing.
		/// </summary>
		void _damagedByBuff(UnitRef attacker, UnitRef defender, int damage, int elem, long current_hp
			, int skill_effect_pparam_id
			, bool isFairyAttack = false, bool byStochasticSkill = false
			)
		{
			if (Ref.check(defender) == false)
			{
				return;
			}

			defender.get().setHP(current_hp);

			// 화면에 보여지지 않을 때는
			if (!defender.get().IsShow())
			{
				return;
			}

			if (SingletonMB<World>.Instance.isMyHero(defender))
			{
				Singleton<Account>.Instance.CurrentHeroData.HP = (int) current_hp;
			}

			// 대미지 연출 (흡혈 구현 이슈로 attacker 전달 필요)
			Logic.Combat.occurDamage(
				attacker,
				defender,
				damage,
				elem,
				false, false, true,
				isFairyAttack,
				byStochasticSkill,
				PParamData_One.BoneEffectStrength.BES_None,
				null
			);

			// 적중 FX
			var skill_effect_pparamdata = PParam.getSkillEffectDataByID(skill_effect_pparam_id);
			if (skill_effect_pparamdata == null)
			{
				return;
			}
			Skill.Object.hitFXProc(attacker, defender, skill_effect_pparamdata.HitFX, (PParamData_One.FXAttachType) skill_effect_pparamdata.HitFXHasParent, (PParamData_One.FXPosType) skill_effect_pparamdata.HitFXPosType, skill_effect_pparamdata.HitFXRandomMinAngle, skill_effect_pparamdata.HitFXRandomMaxAngle, skill_effect_pparamdata.HitSFX_LeatherSkin, false);
		}

		/// <summary>
		/// Heal counterpart of _damagedByBuff with the same HP and visibility order. Example: a
		/// skill_effect_pparam_id of -1 makes psave true. That flag is passed to occurHeal as its
		/// last argument, and the FX lookup is skipped.
		/// </summary>
		void _healedByBuff(UnitRef attacker, UnitRef defender, int heal, long current_hp, int skill_effect_pparam_id)
		{
			if (Ref.check(defender) == false)
			{
				return;
			}

			defender.get().setHP(current_hp);

			// 화면에 보여지지 않을 때는
			if (!defender.get().IsShow())
			{
				return;
			}

			if (SingletonMB<World>.Instance.isMyHero(defender))
			{
				Singleton<Account>.Instance.CurrentHeroData.HP = (int) current_hp;
			}

			var psave = skill_effect_pparam_id < 0;

			//흡혈때문에 파라미터 추가
			Logic.Combat.occurHeal(attacker, defender, heal, false, false, psave);

			if (psave)
			{
				return;
			}

			var skill_effect_pparamdata = PParam.getSkillEffectDataByID(skill_effect_pparam_id);
			if (skill_effect_pparamdata == null)
			{
				return;
			}
			Skill.Object.hitFXProc(attacker, defender, skill_effect_pparamdata.HitFX, (PParamData_One.FXAttachType) skill_effect_pparamdata.HitFXHasParent, (PParamData_One.FXPosType) skill_effect_pparamdata.HitFXPosType, skill_effect_pparamdata.HitFXRandomMinAngle, skill_effect_pparamdata.HitFXRandomMaxAngle, skill_effect_pparamdata.HitSFX_LeatherSkin, false);
		}

		/// <summary>
		/// Turns on one feature of a buff already active on a unit. It returns quietly if the unit,
		/// the buff or the feature of that type is missing.
		/// </summary>
		void _setFeatureData(int unit_idx, int buff_pparam_id, PParamData_One.BuffFeature feature_type, Vector3 position, float time)
		{
			UnitRef attacker = Singleton<UnitManager>.Instance.getUnit(unit_idx);

			if (Ref.check(attacker) == false)
			{
				return;
			}

			PParamData_One._ID_Buff id_buff = (PParamData_One._ID_Buff) buff_pparam_id;
			Buff.Base buff = attacker.get().getBuffManager().getBuff(id_buff);

			if (buff == null)
			{
				return;
			}

			Buff.Feature.Base feature = buff.getFeature(feature_type);

			if (feature == null)
			{
				return;
			}
			
			// The incoming y is replaced by the navigation height at x and z. The point is then
			// moved to the closest navigable point within 10 units.
			position.y = Utility.getHeightOnNavi(position.x, position.z);
			Utility.closestPointOnNavi(position, 10f, ref position);

			// The feature is enabled with the adjusted position and a two-value list of 0 and the
			// given time.
			feature.enable(position, new List<float>{ 0.0f, time });
		}
		#endregion
		#endregion

		/// <summary>
		/// Applies a server stat value to a unit. MaxHP, MoveSpeed, AttackSpeed and BattlePower go
		/// through overriding(), while all other stats use setStat(). For the own hero, the HP UI
		/// refresh runs for every stat type. The unit is used without a Ref.check.
		/// </summary>
		void _overrideStat(UnitRef unit, StatBase stat_data)
		{
			UnitStat unitStat = unit.get().getStat();

			PParamData_One._ID_StatInfo statType = (PParamData_One._ID_StatInfo) stat_data.StatType;
			switch (statType)
			{
				case PParamData_One._ID_StatInfo.STAT_MaxHP:
				case PParamData_One._ID_StatInfo.STAT_MoveSpeed:
				case PParamData_One._ID_StatInfo.STAT_AttackSpeed:
				case PParamData_One._ID_StatInfo.STAT_BattlePower:
				{
					unitStat.overriding(statType, stat_data.Value);
				}
				break;

				default:
				{
					unitStat.setStat(statType, stat_data.Value);
				}
				break;
			}

			if (SingletonMB<World>.Instance.isMyHero(unit))
			{
				RefreshUI.mainHeroHP();
			}

			if (statType == PParamData_One._ID_StatInfo.STAT_BattlePower)
			{
				if (SingletonMB<World>.Instance.isMyHero(unit))
				{
					// Battle power is also copied into the account's hero data before the UI
					// refresh.
					Singleton<Account>.Instance.CurrentHeroData.BattlePower = stat_data.Value;
					RefreshUI.MainHeroBattlePower();
				}
			}
			else if (statType == PParamData_One._ID_StatInfo.STAT_MoveSpeed)
			{
				//버프에 의한 이속 감소가 적용중인 경우 변경된 이동 스피드 적용하지 않음
				if (unit.get().TempSpeed > 0) { unit.get().TempSpeed = stat_data.Value; }
				MoveAgent movement = unit.get().getMoveAgent();

				if (SingletonMB<World>.Instance.isMyHero(unit))
				{
					// While the own hero is dash-approaching, the method returns here. This skips
					// setSpeed and the base-stat UI refresh, although the stat and TempSpeed were
					// already written.
					if (Singleton<HeroController>.Instance.IsDashApproach())
                    		return;
                	}

				// Movement speed is read back from the unit after the stat change, not taken from
				// stat_data.Value directly.
				movement.setSpeed(unit.get().getMoveSpeed());
			}

			if (SingletonMB<World>.Instance.isMyHero(unit))
			{
				RefreshUI.RefreshInvenHeroBaseStat();
			}
		}

		/// <summary>
		/// Buff ID wins over skill ID. Example: BuffPParamID 0 and SkillPParamID 12 returns the
		/// skill enum's name for 12. A value with no enum member prints as its number. If both are
		/// 0, the result is "unknown".
		/// </summary>
		string _affectedBy(BuffIDSet data)
		{
			if (data.BuffPParamID != 0)
			{
				return (PParamData_One._ID_Buff) data.BuffPParamID + "";
			}
			if (data.SkillPParamID != 0)
			{
				return (PParamData_One._ID_Skill) data.SkillPParamID + "";
			}
			return "unknown";
		}

		/// <summary>
		/// Tests one flag bit by masking. If the flag's value is 4 and bytes is 6, then 4 AND 6 is
		/// 4, so the result is true. With bytes 3 the result is 0, so false.
		/// </summary>
		bool _convertDamageDataFlag(DamageDataFlag damageDataFlag, byte bytes)
		{
			return (((byte) damageDataFlag) & bytes) != 0;
		}
    }
}
