/*
 * Runs the deathmatch against a locally built AI opponent. unitAppear registers only the player's
 * own hero. CreateEnemyHero builds the enemy from AI_HeroData, and heroLoadComplete registers it
 * as a player once its model has loaded. After the countdown has started, update ticks the enemy
 * AI. endGame stops the AI and ends the buffs on both heroes.
 */
using System;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.GameMode
{
	public sealed class PVP_Single : PVP
	{
		public PVP_Single() : base(Type.PVP_Single)
		{
		}

		public override void update(float elapsed_time)
		{
			// Hero control is disabled every frame until the countdown completes, and the AI does
			// not tick before then.
			if (!this._started)
			{
				Singleton<HeroController>.Instance.disable();
				return;
			}
			// _enemyHeroAI is null until CreateEnemyHero runs and again after endGame.
			if (this._enemyHeroAI != null)
			{
				this._enemyHeroAI.update(elapsed_time);
			}
		}

		public override void prepare()
		{
			base.prepare();
			SingletonMB<World>.Instance.CurrentMapInfo.NetworkMode = PO.Network.Mode.Single;
		}

		public override void clear()
		{
			base.clear();
		}

		public override void mapLoadCompleted()
		{
			base.mapLoadCompleted();
			HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
			if (Ref.check(mainHero))
			{
				// The player starts each match with full HP.
				mainHero.get().resetHP();
			}
		}

		public override void unitAppear(UnitRef unit)
		{
			// Other units are ignored here. The locally created enemy is registered in
			// heroLoadComplete.
			if (SingletonMB<World>.Instance.isMyHero(unit))
			{
				this._setPlayer(unit);
			}
		}

		public override void endGame(int remain_sec)
		{
			base.endGame(remain_sec);
			if (this._enemyHeroAI != null)
			{
				this._enemyHeroAI.StopAI(true);
			}
			this._enemyHeroAI = null;
			if (Ref.check(this._enemyHero))
			{
				this._enemyHero.get().finishAllBuff();
			}
			if (Ref.check(SingletonMB<World>.Instance.getMainHero()))
			{
				SingletonMB<World>.Instance.getMainHero().get().finishAllBuff();
			}
		}

		public override void heroLoadComplete(UnitRef loaded_unit)
		{
			base.heroLoadComplete(loaded_unit);
			if (!SingletonMB<World>.Instance.isMyHero(loaded_unit))
			{
				this._setPlayer(loaded_unit);
			}
		}

		public void CreateEnemyHero(AI_HeroData aiHeroData)
		{
			HeroData heroData = new HeroData();
			heroData.AllianceType = aiHeroData.AllianceType;
			heroData.EquippedItemList = aiHeroData.EquippedItemList;
			heroData.HIDX = 0L;
			// An empty name is replaced by a fixed default name.
			heroData.HeroName = ((aiHeroData.HeroName == string.Empty) ? "이름주세요" : aiHeroData.HeroName);
			heroData.Level = (short)aiHeroData.Level;
			heroData.PParamID = aiHeroData.HeroPParmID;
			heroData.SkillDataList = aiHeroData.SkillDataList;
			heroData.SkillQuickSlotPParamIDs = aiHeroData.SkillQuickSlotPParamIDs;
			heroData.HIDX = -9999999L;
			this._enemyHero = UnitCreator.createHero(UnitCreator.GET_INSTANT_HANDLE, heroData, true, false, true, new Unit.ModelLoadCompleteCallback(SingletonMB<World>.Instance.heroLoadCompleted));
			if (!Ref.check(this._enemyHero))
			{
				Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", new object[]
				{
					heroData.HIDX,
					heroData.HeroName
				});
				return;
			}
			this._enemyHero.get().setFaction(PParamData_One.FactionGroupType.FGT_MOB_1);
			this._enemyHero.get().SetFieldUnit(true);
			SingletonMB<World>.Instance.SetUnitContainer(this._enemyHero.asUnit());
			this._enemyHero.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(aiHeroData.HeroShapeData), null);
			if (aiHeroData.EquippedWingData != null)
			{
				PO.Logic.Wing.EquipWingObject(this._enemyHero, (PParam3.PParamData_One._ID_WingInfo)aiHeroData.EquippedWingData.PParamID, 0, "Hero", null);
			}
			// Only costumes marked as equipped are attached.
			for (int i = 0; i < aiHeroData.EquippedCostumList.Count; i++)
			{
				if (aiHeroData.EquippedCostumList[i].IsEquipped)
				{
					PO.Logic.Costume.EquipCostume(aiHeroData.EquippedCostumList[i].PParamID, aiHeroData.EquippedItemList, this._enemyHero, false, aiHeroData.EquippedCostumList[i].EnchantLevel, false, null);
				}
			}
			// Equipped item stats are applied first, then calculate() and setHP(max) run, so HP
			// starts at the maximum computed with those items.
			for (int j = 0; j < heroData.EquippedItemList.Count; j++)
			{
				if (heroData.EquippedItemList[j].IsEquipped)
				{
					ItemHelper.ChangeStatByEquipment(this._enemyHero, new Item(heroData.EquippedItemList[j]));
				}
			}
			this._enemyHero.get().getStat().calculate();
			this._enemyHero.get().setHP(this._enemyHero.get().getMaxHP());
			// The enemy is placed and faced at the area named StartPoint2.
			Area_Point area_Point = Singleton<AreaManager>.Instance.getArea<Area_Point>("StartPoint2");
			this._enemyHero.get().setPosition(area_Point.getPosition(), false);
			this._enemyHero.get().setDirection(area_Point.getDirection(), true);
			this._enemyHero.get().setState(UnitState.Type.Idle, false, null);
			this._enemyHero.get().attachBoneEffector();
			this._enemyHero.get().setLayer("Enemy");
			this._enemyHero.get().enableAlwaysAnimate();
			this._enemyHero.get().playAni("B_IDLE", true, 1f, true, true, null, 0f);
			// The enemy's move agent uses low collide priority and no obstacle avoidance. Its area
			// mask comes from heroData's faction group.
			MoveAgent moveAgent = MoveAgentCreator.create(Config.HeroRadius, SingletonMB<World>.Instance.MoveAgentRootGO, this._enemyHero.asUnit(), "Default");
			moveAgent.setSpeed(this._enemyHero.get().getMoveSpeed());
			moveAgent.collidePriority(MoveAgent.CollidePriority.Low);
			moveAgent.obstacleAvoidType(UnityEngine.AI.ObstacleAvoidanceType.NoObstacleAvoidance);
			int areaMask = Utility.GetAreaMask((PParamData_One.FactionGroupType)heroData.FactionGroupType);
			moveAgent.setAreaMask(areaMask);
			this._enemyHero.get().setMoveAgent(moveAgent);
			this._enemyHero.get().setBattleStance(BattleStance.Battle, false);
			Singleton<UI.UnitTagManager>.Instance.AddUnitTag(this._enemyHero.asUnit());
			PO.Logic.RefreshUI.CreateUnitlabel(this._enemyHero.asUnit(), 0, 0, heroData.GuildSimpleData);
			// The created AI is cast to AI.Hero. Its skill container is set before StartAI so it
			// begins with the hero's skills and quick slots.
			this._enemyHeroAI = (AI.Factory.create(PParamData_One._ID_AIData.AI_Hero, this._enemyHero.asUnit(), false) as AI.Hero);
			this._enemyHeroAI.SetSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)this._enemyHero.get().PParamID, heroData.SkillDataList, heroData.SkillQuickSlotPParamIDs);
			this._enemyHeroAI.StartAI();
		}

		private AI.Hero _enemyHeroAI;
	}
}
