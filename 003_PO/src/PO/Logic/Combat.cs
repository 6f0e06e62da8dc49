/*
 * Turns combat events into client-side results: unit state changes, floating numbers, sounds, ride
 * dismounts, camera turns and quickslot cooldown displays. occurDamage and occurHeal branch on
 * whether the main hero is the defender or the attacker. They hold back visual feedback while
 * power saving or the main menu is open, but still apply state changes. Triggered (stochastic)
 * skills come in through DoStochasticSkill_Local or Sync_StochasticSkills and all run through
 * ExecuteStochasticSkill. That method checks tables and units, sets the trigger cooldown and casts
 * a non-cast skill object. prepare caches the game sender, and occurDamage records the killer's
 * name in WhoKilledMe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

using Shared;

using Network = PO.Network;
using Config = PO.Config;

using static PParam3.PParamData_One;
using PParamData_One = PParam3.PParamData_One;

using UI = PO.UI;

namespace PO.Logic
{
    public static class Combat
	{

		static Combat()
		{
		}

		/// <summary>
		/// Null until prepare has run.
		/// </summary>
		private static PO.Network.IGameSender _game_sender;

		public static bool ChangingSkillQuickSlot;

		public static void prepare()
		{
			// Resolves the sender once from the network interface, so prepare has to run during
			// setup before anything relies on _game_sender.
			_game_sender = Network.Interface.sender<Network.IGameSender>();
		}

		/* 전투 중에 이루어지는 세팅은 여기서 */
		/* ----------------------------------------------------------------- */

		public static void refreshHeroPassiveSkills()
		{
		}

		/// <summary>
		/// Returns the critical bonus for the current combo, or 0 when the current count has not
		/// reached any table entry.
		/// </summary>
		public static float GetComboCriticalBonus()
		{
			var value = 0f;

			var dic = PParam.Instance.GetAllData_ComboEffect();
			foreach (var pair in dic)
			{
				var comboData = pair.Value;
				// Relies on entries coming in ascending ComboCount order. With counts 10, 20, 30
				// and Combo.Count 25, the 10 and 20 entries each overwrite value, then 30 > 25
				// breaks, so the 20 entry's bonus is returned.
				if (comboData.ComboCount > Combo.Count)
					break;

				if (comboData.LastCombo == 1) // 1이면 이 값을 쓰고 루프를 끝낸다.
				{
					value = comboData.CriticalAddValue * Constants.DIVIDE_VALUE;
					break;
				}
				else // 0이면 다음 Data에서 경신 시킨다. 어차피 Data의 Count도 순서대로 하기 때문이다.
				{
					value = comboData.CriticalAddValue * Constants.DIVIDE_VALUE;
				}
			}

			return value;
		}

		/// <summary>
		/// Shows combo-effect text only on an exact ComboCount match: reaching 20 shows the 20
		/// entry's text, while 21 shows nothing. The first match returns at once.
		/// </summary>
		public static void changedComboCount(int count)
		{
			var dic = PParam.Instance.GetAllData_ComboEffect();
			foreach (var pair in dic)
			{
				var comboData = pair.Value;
				if (comboData.ComboCount == count)
				{
					SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigCombo>().
						criticalEffect(StringTable.GetString((int)PParam._Table_ID.ComboEffect, (int)PParam_ComboEffect._Column.Text, comboData.Index));
					return;
				}
				else // ComboCount가 정확히 일치하는 효과를 찾지 못했다면 보통 공격 모션일 때 콤보카운트가 증가 된다는 의미일 것이다.
				{
					var criticalAffectBonus = comboData.CriticalAddValue;
				}
			}
		}

		/// <summary>
		/// Returns false when the main UI or its battle controller is absent, so callers can read
		/// it at any time.
		/// </summary>
		public static bool GetSecondSkillDelay()
		{
			var mainUI = SingletonMB<World>.Instance.getMainUI();
			if (mainUI != null)
			{
				var battleController = mainUI.WigBattleController;
				if (battleController != null)
				{
					return battleController._runSecondSkillDelay;
				}
			}

			return false;
		}

		/// <summary>
		/// Clears cooldowns in the shared H_Empty container first, then the battle controller's
		/// timers and the special move cooldown, so stored values and on-screen timers match. A
		/// missing container leaves everything untouched.
		/// </summary>
		public static void resetAllSkillCooltime()
		{
			var container = SingletonMB<World>.Instance.getSkillPropertyContainer(PParamData_One._ID_Hero.H_Empty);
			if (container == null)
				return;

			container.resetAllCooltime();

			var mainUI = SingletonMB<World>.Instance.getMainUI();
			var battleController = mainUI.WigBattleController;
			if (battleController != null)
			{
				battleController.resetAllCooltimes();
			}

			mainUI.WigMainController.resetSpecialMoveCooltime();
		}

		/* 기타 */
		/* ----------------------------------------------------------------- */

		public static void factionChanged(UnitRef target, FactionGroupType faction)
		{
			// If the reference does not resolve, nothing changes.
			if (!target.check())
				return;

			target.get().setFaction(faction);
			// The label colour is refreshed by the unit's tag index after the new faction is set.
			Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateLabelColor(target.get().GetUnitTagIdx());
		}


		/*
		 *	스킬의 경우, 이것이 시전자와 대상자에게 보일 때 진행되는 연출들의 순서가 꼬이지 않는 지 잘 확인해야 한다.
		 *	예를 들어 발동체(bullet)의 경우 대상에 도달했을 때 FX가 표시된다던가.. 그런 경우 말이다.
		 *	즉, effectApply()등이 실행될 때 즉각적으로 보여지는 형식을 피해야하고, occurDamage()로 라우팅 되도록 해야한다.
		 *
		 * */

		public static void startedMez(UnitRef target)
		{
			// Mezzing a mounted hero dismounts it first. The main hero requests an immediate
			// unload of its equipped ride by index, while other heroes are unloaded locally.
			HeroRef heroRef = target.asHero();
			if (heroRef.check())
			{
				if (heroRef.get().GetRideMode() == UnitState.RideMode.On)
				{
					if (SingletonMB<World>.Instance.isMyHero(target))
					{
						RideData rideData = PO.Account.Instance.RideContainer.EquippedRideData;
						if (rideData != null)
						{
							Ride.ReqUnLoadRideImmediate(rideData.Idx);
						}
					}
					else
					{
						Ride.UnLoadRide(target);
					}
				}
			}

			// Only the main hero loses player input; finishedMez gives it back.
			if (SingletonMB<World>.Instance.isMyHero(target))
				HeroController.Instance.disable();

			// Movement stops before the special-move check, so the unit does not keep walking
			// under the mez.
			var agent = target.get().getMoveAgent();
			agent.stop();

			var specialMove = agent.getSpecialMove();
			if (specialMove != null && specialMove.isStarted())
			{
				specialMove.stop();

				// Only the main hero's stopped special move is sent through WorldSync; other units
				// are stopped only locally.
				if (SingletonMB<World>.Instance.isMyHero(target))
					WorldSync.sendSpecialMoveStop();
			}

			// Any skill in progress is finished before the unit enters the Abnormal state, which
			// finishedMez checks later.
			target.get().finishSkill();

			target.get().setState(UnitState.Type.Abnormal, true);
		}

		public static void finishedMez(UnitRef target)
		{
			// Input comes back for the main hero as soon as any mez ends. The state returns to
			// Idle only if the unit is still Abnormal and its buff manager reports no remaining
			// mez buff, so overlapping mezzes keep it Abnormal.
			if (SingletonMB<World>.Instance.isMyHero(target))
				HeroController.Instance.enable(true);

			if (target.get().getStateType() == UnitState.Type.Abnormal &&
				!target.get().getBuffManager().HasMezBuff())
				target.get().setState(UnitState.Type.Idle, false);
		}

		/// <summary>
		/// Falls back to BES_None when the skill ID has no table row. occurDamage accepts the
		/// result as its optional strength argument.
		/// </summary>
		public static BoneEffectStrength GetBoneEffectStrength(_ID_Skill skillID)
		{
			var retValue = BoneEffectStrength.BES_None;
			var skillData = PParam.Instance.GetData_Skill((int)skillID);
			if (skillData != null)
			{
				retValue = (BoneEffectStrength)skillData.BoneEffectStrength;
			}

			return retValue;
		}

		/// <summary>
		/// Handles one hit in a fixed order: evade feedback with an early return, hit reaction and
		/// bone shake, dismount on a heavy hit, cancelling the main hero's revocable skill, and the
		/// counterattack hint. Then come floaters and combo, the killer name, targeting or the
		/// monster AI notice, and last the HP refresh, low-HP warning and hit sound.
		/// </summary>
		public static void occurDamage(UnitRef attacker, UnitRef defender, int damage, int elem, bool critical, bool evade, bool buff_effect, bool isFairyAttack, bool IsStochasticSkillAttack, PParamData_One.BoneEffectStrength boneEffectStrength = BoneEffectStrength.BES_None, MultipleDamageDisplay.DamageData data = null)
		{
			if (!defender.check())
				return;

			// Power saving or an open main menu suppresses only visual feedback such as floaters
			// and hit reactions; the state updates below still run.
			bool IsPowerSavingState = PowerSaveMode.IsPowerSaveModeOn() || PO.UI.WigMainMenu.IsMenuOpen;
			bool isMyHero = SingletonMB<World>.Instance.isMyHero(defender);
			bool isMyHeroAttack = SingletonMB<World>.Instance.isMyHero(attacker);

			// An evaded hit shows evade to a defending main hero or miss to an attacking main
			// hero. Nothing else in this method runs, not even the HP refresh or ChangeHp.
			if (evade)
			{
				if (!IsPowerSavingState)
				{
					if (isMyHero)
					{
						Singleton<UI.Manager>.Instance.DamageFlotter.evade(defender);
					}
					else if (isMyHeroAttack)
					{
						Singleton<UI.Manager>.Instance.DamageFlotter.miss(defender);
					}
				}

				return;
			}

			// Buff-effect damage skips the hit reaction here and, further down, does not raise the
			// combo.
			if (!buff_effect)
			{
				if (!IsPowerSavingState)
				{
					defender.get().beHit(critical);

					// The bone shake needs positive damage, an attacker different from the
					// defender and a resolving attacker, because its direction comes from the
					// attacker's position.
					if (damage > 0 && !defender.Equals(attacker))
					{
						if (attacker.check())
						{
							var beHitEffector = defender.get().getBoneEffector();
							if (beHitEffector != null)
							{
								// 피격본 FX 효과...
								float Power = 0.0f;
								float Time = 0.0f;
								bool HaveValueBoneEffect = true;
								// Each strength level picks its time and power pair from Config;
								// BES_None or any other value leaves HaveValueBoneEffect false, so
								// no shake plays.
								switch (boneEffectStrength)
								{
									case BoneEffectStrength.BES_VeryLow:
										{
											Time = Config.BoneHitEffectTime_VeryLow;
											Power = Config.BoneHitEffectPower_VeryLow;
											break;
										}
									case BoneEffectStrength.BES_Low:
										{
											Time = Config.BoneHitEffectTime_Low;
											Power = Config.BoneHitEffectPower_Low;
											break;
										}
									case BoneEffectStrength.BES_Middle:
										{
											Time = Config.BoneHitEffectTime_Middle;
											Power = Config.BoneHitEffectPower_Middle;
											break;
										}
									case BoneEffectStrength.BES_High:
										{
											Time = Config.BoneHitEffectTime_High;
											Power = Config.BoneHitEffectPower_High;
											break;
										}
									default:
										{
											HaveValueBoneEffect = false;
											break;
										}
								}

								if (HaveValueBoneEffect)
								{
									// Points from attacker to defender in 2D, so the defender's
									// bones are pushed away from the hit.
									var Direction = (defender.get().getPosition2D() - attacker.get().getPosition2D()).normalized;
									beHitEffector.beHit(Direction, Power, Time);
								}
							}
						}
					}
				}
			}

			// 큰 피해를 받으면 타고 있는 탈 것을 강제로 해제합니다.
			HeroRef defenderHero = defender.asHero();
			if (defenderHero.check())
			{
				// A heavy hit is damage of at least a fifth of the HP read now. With getHP()
				// returning 1000, any damage of 200 or more counts.
				if (damage >= defender.asHero().get().getHP() * 0.2f)
				{
					if(defenderHero.get().GetRideMode() == UnitState.RideMode.On)
					{ 
						// As in startedMez, the main hero requests an unload of its equipped ride,
						// while other heroes are unloaded locally.
						if (isMyHero)
						{
							Debug.Log(string.Format("HP({0}), damage({1})", defender.asHero().get().getHP(), damage));

							RideData rideData = PO.Account.Instance.RideContainer.EquippedRideData;
							if (rideData != null)
							{
								Ride.ReqUnLoadRideImmediate(rideData.Idx);
							}
						}
						else
						{
							Ride.UnLoadRide(defender);
						}
					}
				}
			}

			if (isMyHero)
			{
				// A hit cancels a main-hero skill only if it is revocable and not a normal attack.
				// The finish is sent before the local finishSkill.
				var skill = defender.get().getCurrentSkill();
				if (skill != null &&
					!skill.isNormalAttackSkill() &&
					skill.isRevocable())
				{
					WorldSync.sendHeroSkillFinish(skill.getID());
					defender.get().finishSkill();
				}
			}

			// Lets auto play respond to the attacker, only when the main hero is the one hit and
			// an AutoPlayManager exists.
			if (isMyHero && SingletonMB<World>.Instance.AutoPlayManager != null)
			{
				SingletonMB<World>.Instance.AutoPlayManager.EnableCounterAttack(defender, attacker);
			}

			// The floater depends on who is involved: received damage when the main hero is hit,
			// and damage numbers plus the simple target bar when the main hero attacks. Hits
			// between other units show nothing.
			if (isMyHero)
			{
				if (!IsPowerSavingState)
				{
					Singleton<UI.Manager>.Instance.DamageFlotter.ReceivedDamage(defender, damage, critical);
				}
			}
			else if (isMyHeroAttack)
			{
				if (!IsPowerSavingState)
				{
					Singleton<UI.Manager>.Instance.DamageFlotter.Damaged(defender, damage, critical, isFairyAttack, IsStochasticSkillAttack, elem);
					Singleton<UI.Manager>.Instance.SimpleTargetManager.SetSimpleTarget(defender, damage);
				}

				// Combo grows only on the main hero's direct hits, keyed by the multiple-damage
				// hit ID when data is given and 0 otherwise. It is counted even under power
				// saving.
				if (!buff_effect)
				{
					if (data != null)
						Combo.increase(data.HitID);
					else
						Combo.increase(0);
				}
			}

			// 누가 죽였는지 표시
			if (isMyHero && defender.get().getHP() <= 0 && attacker.check() && attacker.get().UnitIdx != PO.Account.Instance.CurrentUnitIdx)
			{
				// Set only when the main hero's HP is at or below zero and the attacker resolves
				// to a unit other than the account's current unit.
				WhoKilledMe = attacker.get().Name;
			}

			// Outside MultiRaid, a hit hero with no main target takes the attacker as its target.
			// Monsters instead get a Message_Hit carrying the attacker and damage for their AI.
			bool IsNowMultiRaid = (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid);
			if (defender.get().getType() == UnitType.Hero && !IsNowMultiRaid)
			{
				//MultiRaid에서는 밑에 함수를 호출하지 않는게 좋다고 판단
				if (!defender.get().getMainTargetUnit().check())
				{
					defender.get().setMainTargetUnit(attacker);
				}
			}
			else if (defender.get().getType() == UnitType.Monster)
			{
				defender.asMonster().get().getAI().message(new PO.AI.Message_Hit() { Attacker = attacker, Damage = damage });
			}

			if (damage > 0)
			{
				if (isMyHero)
				{
					RefreshUI.mainHeroHP();

					// 체력이 낮아지면 경고 사운드 발생
					var hero = SingletonMB<World>.Instance.getMainHero();

					// 이미 체력이 MinRatio 아래 임으로.. 이 Warning Loop 효과음은 안나와야한다.
					long myCurrentHp = hero.get().getHP();
					// getHP is taken as already lowered by this hit, so adding the damage back
					// gives the HP before it.
					long hpBeforeDamage = myCurrentHp + damage;


					if (hero != null)
					{
						// The warning plays only when this hit crosses 30%. Max 1000, 350 before
						// and 250 after gives 0.35 >= 0.3 and 0.25 < 0.3, so it sounds. A later
						// hit from 250 to 150 stays silent because 0.25 is already under 0.3. It
						// is also skipped while loading.
						bool CheckunWarn = (float)hpBeforeDamage / (float)hero.get().getMaxHP() >= 0.3f;
						bool CheckWarning = 0.3f > (float)myCurrentHp / (float)hero.get().getMaxHP();
						if (CheckunWarn)
						{
							if (CheckWarning)
							{
								if (Loading.Instance.NowLoading() == false)
								{
									SoundHelper.startSound("SndUI_HP_Warning");
								}
							}
						}
					}

				}

				// The game mode is told about the defender's new HP for every positive-damage hit,
				// not only those involving the main hero.
				if (SingletonMB<World>.Instance != null)
				{
					SingletonMB<World>.Instance.getGameMode().ChangeHp(defender);
				}

				// I'm hit
				if (isMyHero)
				{
					SoundHelper.startSound("SndE_PC_Hit", null, defender.get().getPosition());
				}
			}
		}

		/*
		* isHpRecovery는 Hp베이스 힐러제도 공헌도 계산하기 위해서 추가된 플래그 값입니다.
		* 정상적인 힐 스킬이 아니라 SetHeroHp를 타고 들어오는 패킷 값은 true가 되어야 하고, 그렇지 않으면 false가 되어야 합니다.
		* (SetHeroHp의 주요 사용처가 체력 회복 포션이여서.. isHpRecovery가 사실 무의미합니다. 이름 변경 필요해 보입니다.)
		*/
		public static void occurHeal(UnitRef attacker, UnitRef defender, int heal, bool critical, bool isDrain, bool isHpRecovery = false)
		{
			if (!defender.check())
				return;

			// isMyHeroHealed marks the main hero, IsPartyMemberHealed marks a nearby party member,
			// and targetIsPartyMember decides whether any floater is shown at all.
			bool isMyHeroHealed = false;
			bool targetIsPartyMember = false;
			bool IsPartyMemberHealed = false;

			bool IsPowerSavingState = PowerSaveMode.IsPowerSaveModeOn() || PO.UI.WigMainMenu.IsMenuOpen;

			// The main hero's HP bar refreshes on every heal, but an isHpRecovery heal (SetHeroHp
			// packets) shows no floater.
			if (SingletonMB<World>.Instance.isMyHero(defender))
			{
				RefreshUI.mainHeroHP();
				isMyHeroHealed = true;
				if (!isHpRecovery)
				{
					targetIsPartyMember = true;
				}
			}
			else if (IsPowerSavingState == false && !isHpRecovery)
			{
				HeroRef heroRef = defender.asHero();
				if (heroRef.check() && PO.Account.Instance.PartyDataContainer.IsPartyMember(heroRef.get().HeroIdx))
				{
					var distance = (defender.get().getPosition2D()
						- SingletonMB<World>.Instance.getMainHero().get().getPosition2D()).magnitude;

					// Party members get a floater by their distance from the main hero: within 10
					// as a nearby party heal, above 10 up to 30 as a plain heal, beyond 30 none.
					// At 12 units, targetIsPartyMember is set but IsPartyMemberHealed is not.
					if (10f >= distance)
					{
						isMyHeroHealed = false;
						IsPartyMemberHealed = true;
						targetIsPartyMember = true;
					}
					else if (10f < distance && distance <= 30f)
					{
						isMyHeroHealed = false;
						targetIsPartyMember = true;
					}
				}
			}

			if (IsPowerSavingState == false && targetIsPartyMember)
			{
				// Drain heals appear only when the display-drain game option is ON. Other heals
				// always appear once a floater is wanted.
				if (isDrain)
				{
					if (Options.GetOptionValue(GameOptionType.Option_Game_DisplayDrain) == Options.ON)
					{
						Singleton<UI.Manager>.Instance.DamageFlotter.heal(defender, heal, isMyHeroHealed, IsPartyMemberHealed, isDrain);
					}
				}
				else
				{
					Singleton<UI.Manager>.Instance.DamageFlotter.heal(defender, heal, isMyHeroHealed, IsPartyMemberHealed, isDrain);
				}
			}

			// ChangeHp runs for every healed defender, whether or not a floater was shown and even
			// under power saving.
			if (SingletonMB<World>.Instance != null)
			{
				SingletonMB<World>.Instance.getGameMode().ChangeHp(defender);
			}
		}

		/// <summary>
		/// When the main hero has a resolving main target, the camera anchor turns toward it at
		/// Config.CameraCombatRotateSpeed.
		/// </summary>
		public static void mySkillExecuted(PO.Skill.Object new_skill)
		{
			var my = SingletonMB<World>.Instance.getMainHero();

			var target_unit = my.get().getMainTargetUnit();
			if (target_unit.check())
			{
				var direction = target_unit.get().getPosition2D() - my.get().getPosition2D();
				SingletonMB<CameraAnchor>.Instance.setDirection(direction.normalized
					, Config.CameraCombatRotateSpeed
					, false
					);
			}
		}

		// 스킬이 발동될 때는 이곳으로 넘어온다. (클라이언트의 경우에는 서버에서 잘못된 정보가 왔을 경우 클라이언트 단에서 Reset해준다)
		public static void startedSkillCooltime(PParamData_One._ID_Hero destHeroId, PParamData_One._ID_Skill skill_id)
		{
			// Pushes the skill's remaining cooldown from the hero's property container to its
			// battle-controller quickslot. A skill with no property, or whose slot is None,
			// updates nothing.
			var container = SingletonMB<World>.Instance.getSkillPropertyContainer(destHeroId);
			var property = container.getProperty(skill_id);
			if (property != null)
			{
				UI.QuickslotID slotIndex = container.getQuickslotID(skill_id);

				bool destIsCurrentHero = destHeroId == PO.Account.Instance.CurrentHeroID;
				// A skill sitting in slots _0 to _20 of a hero that is not the current one returns
				// early, so another hero's cooldown never lands on the shown slots.
				bool ValidSlotIndex = (slotIndex >= UI.QuickslotID._0 && slotIndex <= UI.QuickslotID._20);
				if (!destIsCurrentHero && ValidSlotIndex)
				{
					return;
				}

				if (slotIndex != UI.QuickslotID.None)
				{
					var mainUI = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();
					if (mainUI != null)
					{
						mainUI.WigBattleController.SetCoolTime(slotIndex, property.getRemainCooltime());
					}
				}

				return;
			}
		}

		// 공용 쿨타임 스킬 발동될 때는 이곳으로 넘어온다. (클라이언트의 경우에는 서버에서 잘못된 정보가 왔을 경우 클라이언트 단에서 Reset해준다)
		public static void startedItemSkillCooltime(PParamData_One._ID_Skill skill_id, Int32 remainTimeMS)
		{
			//아이템에서 넘어올수도 있으니까 아이템 테이블에서 찾아야함

			// 클라이언트에도 스킬 테이블 정보가 있긴 하지만, 실제 1. 쿨타임이 몇 초이며, 2. 어떤 아이템에 해당하는 지는 서버만 알기 때문에,
			// 서버로부터 알림을 받고 아이템테이블을 스킬ID로 역참조하여 적절한 쿨타임과 퀵슬롯 인덱스 정보를 클라이언트에 갱신시키는 작업..
			var itemData = PParam.FindData<int, Data_Item>(PParam.Instance.GetAllData_Item(), t => t.SkillID == (int)skill_id);
			// The skill ID is matched back to an item whose SkillID equals it. With no such item,
			// no cooldown is refreshed anywhere.
			if (itemData == null)
				return;

			// Integer division floors to whole seconds: 2999 ms becomes 2, and anything under 1000
			// ms becomes 0.
			Int32 remainTimeSec = remainTimeMS / 1000;

			//쿨타임 갱신
			Singleton<CooltimeManager>.Instance.RefreshCooltime(skill_id, itemData.ID, remainTimeSec);

			if (itemData != null)
			{
				// Without an owned item, the item quickslot widget is left unchanged.
				var item = PO.Account.Instance.ItemContainer.GetItemByPParam(itemData.ID);

				if (item == null)
					return;

				var slotIndex = UI.QuickslotID.None;
				//주력 직업 퀵슬롯 인덱스정보 찾기
				for (int i = 0; i < PO.Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Count; i++)
				{
					if (PO.Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[i] == item.PParamID)
					{
						slotIndex = (UI.QuickslotID)i;
					}
				}

				// Passes the remaining seconds together with the item's own cooldown value.
				SingletonMB<World>.Instance.getMainUI().GetWidget<UI.WigItemQuickslot>().SetCoolTime(slotIndex, remainTimeSec, item.getCooltime());
			}
			else
			{
				Logger.error("Logic_Combat.startedSkillCooltime() 스킬에 해당하는 아이템을 찾지 못함 : {0}", skill_id);
			}
		}

		/// <summary>
		/// Runs each received stochastic skill in list order, with the account's current unit as
		/// caster against one target unit.
		/// </summary>
		public static void Sync_StochasticSkills(Int32 targetUnitIdx, List<StochasticSkill> stochasticSkillDatas)
		{
			if (SingletonMB<World>.Instance == null)
			{
				Logger.error("@발동스킬 - Sync_StochasticSkills 패킷을 받았는데 World.Instance = null이다.");
				return;
			}

			for (Int32 i = 0; i < stochasticSkillDatas.Count; ++i)
			{
				ExecuteStochasticSkill(PO.Account.Instance.CurrentUnitIdx, targetUnitIdx, stochasticSkillDatas[i]);
			}
		}

		public static void ExecuteStochasticSkill(Int32 casterUnitIdx, Int32 targetIndex, StochasticSkill stochasticSkill)
		{
			// StochasticSkill에 대한 Property Container는 따로 없네요. 0번(AllHero)을 바라 보겠습니다.
			PO.Skill.PropertyContainer skillPropertys = SingletonMB<World>.Instance.getSkillPropertyContainer(PParamData_One._ID_Hero.H_Empty);
			if (skillPropertys == null)
			{
				Logger.error("@발동스킬 - 발동스킬을 사용 하라고 왔는데 World.Instance.getSkillPropertyContainer() = null이다");
				return;
			}

			// 스킬 테이블 체크
			Data_Skill skillData = PParam.Instance.GetData_Skill(stochasticSkill.PParamID);
			if (skillData == null)
			{
				Logger.error("@발동스킬 - 발동스킬을 사용 하라고 왔는데 SkillID : {0}는 Skill테이블에 없는 값이다.", (_ID_Skill)stochasticSkill.PParamID);
				return;
			}


			// 발동스킬 테이블 체크
			Int32 stochastikSkillID = skillData.ID;
			Data_StochasticSkill stochastikSkillData = PParam.FindData<int, Data_StochasticSkill>(PParam.Instance.GetAllData_StochasticSkill(), x => x.SkillID == stochastikSkillID );
			if (stochastikSkillData == null)
			{
				Logger.error("@발동스킬 - 발동스킬을 사용 하라고 왔는데 SkillID : {0} 는 StochasticSkill 테이블에 없는 스킬이다.", (_ID_Skill)skillData.ID);
				return;
			}

			// 현재 시전중인 유닛 가져오기
			UnitRef casterUnitRef = Singleton<UnitManager>.Instance.getUnit(casterUnitIdx);
			if ( !casterUnitRef.check() ) 
			{
				return;
			}

			// 스킬 대상이 되는 유닛 가져오기
			UnitRef targetUnitRef = Singleton<UnitManager>.Instance.getUnit(targetIndex);
			if (!targetUnitRef.check())
			{
				return;
			}
			if (targetUnitRef.get().isCorpse()) // 대상자가 이미 죽었으면 해당 스킬 발동 무시..
			{
				return;
			}

			// 스킬을 시전 할 히어로 객체. (히어로의 SkillID를 사용해야 한다!!)
			HeroRef castHeroUnitRef = casterUnitRef.asHero();
			if (!castHeroUnitRef.check())
			{
				Logger.error("@발동스킬 - 발동스킬을 사용 하라고 왔는데 CasterUnitIdx : {0} 는 히어로가 아니라 {1} 이다", casterUnitIdx, casterUnitRef.get().getType());
				return;
			}

			// 발동스킬이 자기 버프라면 - 시전자와 대상자가 본인이라면 스킬을 발동시키지 않는다.
			if(casterUnitIdx == targetIndex)
			{
				// 발동스킬의 Effect가 버프인지 체크..
				Data_SkillEffect skillEffect = PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);
				// When caster and target are the same unit, a first effect whose ApplyType is
				// Debuff stops execution here.
				if (skillEffect != null && skillEffect.ApplyType == (Int32)ActiveSkill.EffectApplyType.Debuff)
				{	// 버프는 대상자에게 직접 적용하는 스킬이므로 패킷을 보내지 않고 실행을 종료 시킨다.
					return;
				}
			}

			// 발동스킬 이펙트 출력
			if (SingletonMB<World>.Instance.isMyHero(castHeroUnitRef))
			{
				ShowStochasticSkillName(castHeroUnitRef.get().UnitIdx, skillData.ID);
			}

			// 발동스킬 쿨타임 초기화
			Single cooltime = skillData.Cooltime * Constants.DIVIDE_VALUE;
			// Stored per hero ID and skill in the shared container. This is what
			// StochasticSkillCoolTimeCheck tests in DoStochasticSkill_Local before the next roll.
			skillPropertys.SetStochasticSkillCoolTime(castHeroUnitRef.get().HeroID, (_ID_Skill)skillData.ID, cooltime);

			PO.Skill.Object.EffectProcessType effectProcessType = Skill.Object.EffectProcessType.Server;
			// In the infinity tower or in serverless play, the skill object processes its effects
			// itself. Otherwise the server does, and a start packet is sent.
			if (SingletonMB<World>.Instance.CurrentInifinityTower() || Main.PlayWithoutServer)
			{
				effectProcessType = Skill.Object.EffectProcessType.Self;
			}

			PO.Skill.Object stochasticSkillObject = PO.Skill.Executor.execute_NonCast(casterUnitRef, CastingInfo.createForceTarget(casterUnitRef, targetUnitRef), (_ID_Skill)skillData.ID, false, false,
																						effectProcessType);
			if (effectProcessType == Skill.Object.EffectProcessType.Server)
			{
				// Sent after the object is created so the packet carries its ID, the caster's
				// position and direction, the target unit and the original stochastic data.
				WorldSync.sendHeroSkillStart_Stochastic(stochasticSkillObject.getID(), casterUnitRef.get().getPosition(), casterUnitRef.get().getDirection(),
														targetUnitRef.get().UnitIdx, stochasticSkill);
			}
			// The target position, target collection and stochastic data are all set on the object
			// before cast() runs it.
			stochasticSkillObject.SetStochasticSkillTargetPos(targetUnitRef);
			stochasticSkillObject.delegateTargetCollecting();
			stochasticSkillObject.SetStochasticSkil(stochasticSkill);

			stochasticSkillObject.cast();
		}
		
		/// <summary>
		/// Applies a server snapshot of skills and passives, then refreshes an open skill window
		/// and battle power. The world and the shared container must both exist, or the snapshot is
		/// dropped with an error.
		/// </summary>
		public static void Sync_HeroSkillNPassiveDatas(List<SkillData> skills, List<PassiveData> passives)
		{
			if (SingletonMB<World>.Instance == null)
			{
				Logger.error("Sync_HeroSkillDatas - World.Instance = null이다.");
				return;
			}

			PO.Skill.PropertyContainer skillContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(PParamData_One._ID_Hero.H_Empty);
			if (skillContainer == null)
			{
				Logger.error("Sync_HeroSkillDatas - World.Instance.getSkillPropertyContainer() = null이다.");
				return;
			}

			if (PO.Account.Instance.CurrentHeroData.SecondClassID != 0)
			{
				for (var i = 0; i < skills.Count; ++i)
				{
					// For a hero with a second class, each base ID is rewritten in place to its
					// second-class ID; IDs without a replacement stay as sent. The caller's list
					// therefore holds the converted IDs afterwards.
					PParamData_One._ID_Skill change_id = (_ID_Skill)ChangeClass.ConvertToSecondSkillID(PO.Account.Instance.CurrentHeroData.SecondClassID, (_ID_Skill)skills[i].PParamID);
					if (change_id != _ID_Skill.NONE)
					{
						skills[i].PParamID = (int)change_id;
					}
				}
			}

			// Bonus levels are reset before the new list is loaded, and account levels are then
			// synced from the same converted IDs.
			skillContainer.ResetAllBonusLevel();
			skillContainer.UpdateSkillPropertyList(skills);
			// 서버에 전달되었던 레벨로 갱신..
			for (Int32 i = 0; i < skills.Count; ++i)
				ActiveSkill.SyncSkillLevel_PropertyToAccountData((_ID_Skill)skills[i].PParamID, skills[i].Level, skills[i].AddLevel);

			PassiveSkill.SetPassiveAddLevelDataSync(passives);

			UI.WinSkill skillWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinSkill>(UI.WinID.Skill);

			// Only an active skill window is refreshed.
			if (skillWindow.IsActive() == true)
			{
				skillWindow.Refresh();
			}

			// Runs last so the stat calculation sees the new skill and passive levels.
			RefreshHeroBattlePower();
		}

		/// <summary>
		/// Recalculates both the live stat and the separate battle-power stat, then refreshes the
		/// HP and battle-power displays. Does nothing without a resolving main hero.
		/// </summary>
		public static void RefreshHeroBattlePower()
		{
			HeroRef my = SingletonMB<World>.Instance.getMainHero();
			if (my.check())
			{
				//전투력 최신화
				UnitStat myUnitStat = my.get().getStat();
				if (myUnitStat != null)
				{
					myUnitStat.calculate();
				}

				UnitStat myUnitStatFpower = my.get().GetStatForBattlePower();
				if (myUnitStatFpower != null)
				{
					myUnitStatFpower.calculate();
				}

				RefreshUI.mainHeroHP();
				RefreshUI.MainHeroBattlePower();
			}
		}

		/// <summary>
		/// Attaches one fixed FX from the FX container to the unit's Center dummy bone. Returns
		/// early without a world or main UI, or when the skill's ShowHeroFX equals FXOn_VoiceOff.
		/// </summary>
		public static void ShowStochasticSkillName(int unitIdx, int skillID)
		{
			if (SingletonMB<World>.Instance == null)
				return;

			if (SingletonMB<World>.Instance.getMainUI() == null)
				return;

			if (PParam.Instance.GetData_StochasticSkill(skillID).ShowHeroFX == (int)LocalSettingsForm.StochasticSkillView.FXOn_VoiceOff)
				return;

			var objUnitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
			if (objUnitRef.check())
			{
				var observerObj = objUnitRef.get().getDummy(DummyBone.DummyBoneType.Center);			
				if (observerObj != null)
				{
					FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX("FX_Item_DragonBlood_Hand", FXHelper.eFxLodLevel.High, false);
					if (fx != null)
					{
						fx.setParent(observerObj);
                    }					
				}
			}
		}

		public static void DoStochasticSkill_Local(StochasticTriggerType triggerType, HeroRef castHeroUnit, UnitRef targetUnit)
		{
			// 시전 히어로에게 착용중인 장비에 발동스킬이 있는지 모두 체크..
			List<ItemData> EquippedItemList = null;
			// For the main hero, option skills are gathered from every equipped item's option
			// list. Any other hero uses OptionSkillDatas_For_Sub, and a null or empty sub list
			// leaves this list empty, so nothing triggers.
			List<OptionSkillData> HeroAppliedOptionSkillDatas = new List<OptionSkillData>();

			if (castHeroUnit.get() == World.Instance.getMainHero().get())
			{
				EquippedItemList = PO.Account.Instance.CurrentHeroData.EquippedItemList;
				for (int i = 0; i < EquippedItemList.Count; i++)
				{					
					if (EquippedItemList[i].OptionSkillDataList.Count != 0)
					{
						HeroAppliedOptionSkillDatas.AddRange(EquippedItemList[i].OptionSkillDataList);
					}
				}
			}
			else
			{
				// 싱글 모드의 동료는 Network로부터 받은 정보가 없습니다. 싱글모드에서 사용하는 동료의 개인기를 불러옵니다.
				if(castHeroUnit.get().OptionSkillDatas_For_Sub != null && 0 < castHeroUnit.get().OptionSkillDatas_For_Sub.Count)
				{
					HeroAppliedOptionSkillDatas = castHeroUnit.get().OptionSkillDatas_For_Sub;
				}
			}
			
			// 현재 시전 중인 히어로의 속성 정보들을 가져 온다.
			PO.Skill.PropertyContainer skillPropertys = SingletonMB<World>.Instance.getSkillPropertyContainer((PParamData_One._ID_Hero)castHeroUnit.get().PParamID);

			// 해당 발동스킬의 대상이 누구인지 알아 내기 위해서 스킬 테이블 뒤적여야 한다.

			// 개인기 리스트를 돌면서...
			for (Int32 i = 0; i < HeroAppliedOptionSkillDatas.Count; ++i)
			{
				// An option on cooldown is skipped, and later options in the list are still tried
				// for this trigger.
				if(skillPropertys.StochasticSkillCoolTimeCheck((_ID_Hero)castHeroUnit.get().PParamID, (_ID_Skill)HeroAppliedOptionSkillDatas[i].PParamID) == false)
				{
					continue;
				}

				// 발동스킬 테이블 정보를 불러온다.
				var data = PParam.Instance.GetData_StochasticSkill(HeroAppliedOptionSkillDatas[i].PParamID);

				// 발동스킬 발동 조건이 없거나, 조건에 맞지 않다면 넘어간다.
				if (data == null || data.StochasticTriggerType != (int)triggerType)
				{
					continue;
				}
				
				// 발동스킬 확률에 의해 실행되었습니다. - 싱글모드
				Int32 randomValue = UnityEngine.Random.Range(0, 10000);
				// Prop is a chance out of 10000. Range(0, 10000) yields 0 to 9999, so Prop 2500
				// fires for 2500 of those values, 25%. Prop 0 never fires, and 10000 or more
				// always does.
				if (HeroAppliedOptionSkillDatas[i].Prop > randomValue)
				{
					StochasticSkill stochasticSkillInfo = new StochasticSkill();
					stochasticSkillInfo.PParamID = HeroAppliedOptionSkillDatas[i].PParamID;
					stochasticSkillInfo.Level = HeroAppliedOptionSkillDatas[i].Level;
					stochasticSkillInfo.Prop = HeroAppliedOptionSkillDatas[i].Prop;
					stochasticSkillInfo.EffectValues = HeroAppliedOptionSkillDatas[i].EffectValues;

					// 발동스킬의 SkillID를 사용하여 발동스킬 테이블에 ApplyScope를 가져온다.
					Data_Skill SkillTable = PParam.Instance.GetData_Skill(HeroAppliedOptionSkillDatas[i].PParamID);
					if(SkillTable == null)
					{
						Logger.error("싱글 모드중 발동 스킬을 발동 시키려는데 없는 스킬로 발동이 됬다 - SkillID : {0}", (_ID_Skill)HeroAppliedOptionSkillDatas[i].PParamID);
						continue;
					}

					Data_SkillEffect skillEffect = PParam.Instance.GetData_SkillEffect(SkillTable.Effect_1_1);
					if (skillEffect != null)
					{
						// Self and AoE effects are aimed at the caster instead of the triggering
						// target. targetUnit stays reassigned for the rest of the loop, so later
						// options in this call also target the caster.
						if (skillEffect.ApplyScope == (Int32)ActiveSkill.Apply.Self || skillEffect.ApplyScope == (Int32)ActiveSkill.Apply.AoE)
						{
							targetUnit = castHeroUnit.asUnit(); // 시전 유닛 --> 몬스터가 아닌 히어로로 캐스팅 해주어야 한다.
						}
					}

					// Every option that passes its cooldown, trigger type and roll fires, so one
					// trigger can start several stochastic skills.
					ExecuteStochasticSkill(castHeroUnit.get().UnitIdx, targetUnit.get().UnitIdx, stochasticSkillInfo);
				}
			}
		}

		public static Dictionary<PParamData_One._ID_Skill, int> Check_SkillCount_Increase_Activation()
		{
			// Looks for a completed four-piece set among the equipped items. Without one there is
			// no bonus and null is returned.
			var completeSetItemInfo = ItemHelper.CheckSetItemInfo(PO.Account.Instance.ItemContainer.GetEquipItemList()).Find(v => v.CompleteCount == (int)ItemInvenInfo.SetItemCompleteCount._4_SETITEM);

			if (completeSetItemInfo == null)
			{
				return null;
			}

			var CompID = completeSetItemInfo.CompleteOptionGroup;
			var setOption = PParam.FindData<int, Data_ItemSetOptionInfo>(PParam.Instance.GetAllData_ItemSetOptionInfo(),
				v => v.SetOptionGroup == CompID && v.SetItemCount == (int)ItemInvenInfo.SetItemCompleteCount._4_SETITEM);
			// BonusSkill_Star_6_Plus names an equip-plus-option row, and 0 means the set carries
			// none.
			var bonusSkill_Star_6_Plus = setOption.BonusSkill_Star_6_Plus;

			if (bonusSkill_Star_6_Plus == 0)
			{
				return null;
			}

			// 해당 증가 옵션이 붙어있음을 알게 되었으니 이미 사용중인 스킬의 카운트가 증가된 스킬의 목록을 돌려주자.
			var equipPlusOption_Table = PParam.Instance.GetData_EquipPlusOption(bonusSkill_Star_6_Plus);

			// 증가되지 효과를 운운하는데 정작 테이블을 확인 보니 증가 스킬 옵션이 아니면 그냥 아무것도 하지 않는다.
			if (equipPlusOption_Table.OptionType != (int)EquipOptionType.BonusSkill_Option)
				return null;

			// 증가되도록 설정된 스킬이 현재 사용중인지 확인하고 넣어주어야 한다.
			var skillPropertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(PParamData_One._ID_Hero.H_Empty);
			// 점멸스킬 넣어 주어야 함.
			var executedSkillIDs = skillPropertyContainer.getFirstSkillQuickslotIDList();
			// The candidates are the first quickslot skills plus the current hero's dodge skill.
			executedSkillIDs.Add(Heroes.GetCurrentHeroDodgeSkillID());

			var result = new Dictionary<PParamData_One._ID_Skill, int>();

			// 위 리스트에 설정된 스킬 ID가 현재 사용중인 스킬인지 확인..? 그럴 필요까지 없긴 하겠지만...
			int getNewStackCount = 0;
			int check_secondClass = 0;
			_ID_Skill baseSkillID = 0;
			_ID_Skill real_skillID = 0;
			PO.Skill.Property skillProperty = null;
			for ( int i = 0; i < executedSkillIDs.Count; ++i )
			{
				baseSkillID = executedSkillIDs[i];
				real_skillID = baseSkillID;

				if(PO.Account.Instance != null)
				{
					check_secondClass = PO.Account.Instance.CurrentHeroData.SecondClassID;
				}
			 
				// For a second-class hero, a replacement ID is mapped back to its source ID to
				// match OptionValue1. real_skillID keeps the replacement for the property lookup
				// and as the result key.
				if(check_secondClass > 0)
				{
					foreach (KeyValuePair<Int32, Data_RelaceSkill> pair in PParam.Instance.GetAllData_RelaceSkill())
					{
						if (pair.Value.SecondClass == check_secondClass)
						{
							if (pair.Value.RelaceID == (Int32)baseSkillID)
							{
								real_skillID = baseSkillID;
								baseSkillID = (_ID_Skill)pair.Value.SrcID ;
								break;
							}

						}
					}

				}

				if (equipPlusOption_Table.OptionValue1 == (int)baseSkillID)
				{
					if( check_secondClass >0)
					{
						skillProperty = skillPropertyContainer.getProperty(real_skillID);
						// The new stack count is OptionValue2 plus the table StackCnt, for example
						// 2 + 3 = 5. Dictionary.Add throws if the same skill ID appears twice
						// among the candidates.
						getNewStackCount = equipPlusOption_Table.OptionValue2 + skillProperty.getRawSkillData().StackCnt;
						result.Add(real_skillID, getNewStackCount);

					}
					else
					{
						skillProperty = skillPropertyContainer.getProperty(baseSkillID);
						getNewStackCount = equipPlusOption_Table.OptionValue2 + skillProperty.getRawSkillData().StackCnt;
						result.Add(baseSkillID, getNewStackCount);
					}

				}
			}

			// Empty when the option matches none of the candidates, unlike the null returned when
			// no bonus applies at all.
			return result;
		}

		/// <summary>
		/// Written by occurDamage when the main hero dies to another unit, and never cleared in
		/// this class.
		/// </summary>
		public static string WhoKilledMe { get; set; }

	}
}
