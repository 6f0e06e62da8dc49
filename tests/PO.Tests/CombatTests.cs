using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PO;
using PO.Skill;
using PParamDTO;
using UnityEngine;
using Xunit;
using static PParam3.PParamData_One;
using Assert = Xunit.Assert;
using static Tests.GameSetup;

namespace Tests
{
    // The job "combat": monsters of opposing factions spawned out of a loaded package, one hit by the other's damage
    // skill. Beside it, the enchant stone an item needs and the cost types of prices.
    public class CombatTests
    {
        const int Stat = 500, Knight = 3001, Goblin = 3002, AiRow = 40, Slash = 7001, Stab = 7002, SlashHit = 7101, Damage = 120, MaxHP = 1000;
        const int Warrior = (int)_ID_Hero.H_Warrior;
        const int Sword = 9001, EnchantLevel = 3, Grade = 2, ModelName = 1, AiClassName = 2, StabAnimation = 3;
        const int PC = (int)FactionGroupType.FGT_PC_1, MOB = (int)FactionGroupType.FGT_MOB_1;
        static readonly string[] Factions = { "FGT_PC_1", "FGT_PC_2", "FGT_NPC_1", "FGT_NPC_2", "FGT_NPC_3", "FGT_NPC_4", "FGT_NPC_5", "FGT_NPC_6",
            "FGT_NPC_7", "FGT_MOB_1", "FGT_MOB_2", "FGT_PC_3", "FGT_PC_4", "FGT_Non_PvP_1", "FGT_Non_PvP_2" };

        // A row and a column per faction: PC_1 and MOB_1 are enemies, the other pairs neutral.
        static TableDTO FactionTable()
        {
            var content = new List<int>();
            for (int f = 1; f <= Factions.Length; f++)
            {
                content.Add(f);
                content.Add(f);
                for (int g = 1; g <= Factions.Length; g++)
                    content.Add((int)(f == g ? FactionRelationType.FRT_Same
                        : (f, g) == (PC, MOB) || (g, f) == (PC, MOB) ? FactionRelationType.FRT_Enemy : FactionRelationType.FRT_Neutral));
            }
            return Table("Faction", new[] { "Index", "FactionGT" }.Concat(Factions).ToArray(), content.ToArray());
        }

        static void Load()
        {
            var data = new PParamData
            {
                tables = new List<TableDTO>
                {
                    Table("BaseStat", new[] { "ID", "MaxHPBase" }, Stat, MaxHP),
                    Table("Monster", new[] { "ID", "Level", "BaseStatID", "BaseModel", "AIDataID", "SkinType" },
                        Knight, 1, Stat, ModelName, AiRow, (int)SkinType.GAS_SKIN, Goblin, 1, Stat, ModelName, AiRow, (int)SkinType.GAS_SKIN),
                    Table("Hero", new[] { "ID", "BaseStatID", "BaseModel" }, Warrior, Stat, ModelName),
                    Table("AIData", new[] { "ID", "AIClass" }, AiRow, AiClassName),
                    FactionTable(),
                    Table("Skill", new[] { "ID", "Effect_1_1", "Effect_1_1_P", "AniName_1" }, Slash, SlashHit, 0, 0, Stab, SlashHit, 500000, StabAnimation),
                    Table("SkillEffect", new[] { "ID", "EffectType", "EffectParam_1", "EffectParam_2" },
                        SlashHit, (int)SkillEffectType.SET_DamageHP, (int)SkillDamageType.SDT_Const, Damage * 10000),
                    Table("Item", new[] { "ID", "MiddleCategory", "Grade" }, Sword, (int)ItemMiddleCategory.IC_Middle_Weapon, Grade),
                    Table("ItemEnchantInfo", new[] { "Enchant_Level", "CostType_S1", "CostType_S2", "CostType_S3" },
                        EnchantLevel, 0, (int)ItemMiddleCategory.IC_Middle_EnchantStone_Grade4, 0),
                },
                resources = new List<ResourceDTO>
                {
                    new ResourceDTO { id = ModelName, value_type = PParamDTO.ValueType.VT_ResString, raw_data = "Monster_01" },
                    new ResourceDTO { id = AiClassName, value_type = PParamDTO.ValueType.VT_ResString, raw_data = "Range" },
                    new ResourceDTO { id = StabAnimation, value_type = PParamDTO.ValueType.VT_ResString, raw_data = "Stab" },
                },
            };
            var stream = new MemoryStream();
            new PParamDTOSerializer().Serialize(stream, data);
            PParam.Destroy();
            PParam.InitByBytes(stream.ToArray());
        }

        [Fact]
        public void OpposingMonstersSpawnWithTheirAIAndOneHitsTheOther()
        {
            Load();
            // The engine's part: the monsters' and the hero's model prefab, and the scene's world object with the unit roots it holds.
            foreach (var kind in new[] { "monster", "pc" })
            {
                var prefabs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "characters", kind, "prefabs");
                Directory.CreateDirectory(prefabs);
                File.WriteAllText(Path.Combine(prefabs, "monster_01.prefab"), "");
            }
            new GameObject("World").AddComponent<World>();
            SingletonMB<World>._createSingleton(); // the scene's world object, or the one an earlier job left
            var world = SingletonMB<World>.Instance;
            foreach (var root in new[] { "moveAgentRoot", "enemyRoot" })
                typeof(World).GetField(root, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(world, new GameObject(root, typeof(UnitTopRoot)));
            try
            {
                // What the boot, World.Prepare and a field's map load bring up before monsters spawn.
                SingletonMB<ResourceManager>._createSingleton();
                HideSingletonMB<CurveDataContainer>._createSingleton();
                Singleton<UnitManager>._createSingleton();
                typeof(World).GetField("_gamemode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(world, PO.GameMode.Factory.create(PO.GameMode.Type.Field));
                UnitStat.initCorrectionData();
                Property.clearAllInitData();
                Property.initSkillEffectParams();
                Property.initSkillParams();
                Target.setupRelationData();
                Singleton<MonsterManager>._createSingleton();
                Singleton<MonsterManager>.Instance.prepare(new List<PO.Event.MonsterRegisterInfo>(), world.MoveAgentRootGO, world.EnemyRootGO);
                Singleton<MonsterManager>.Instance.PreparePool();

                var knight = Singleton<MonsterManager>.Instance.spawn((_ID_Monster)Knight, UnitCreator.GET_INSTANT_HANDLE, Vector3.zero, Vector3.forward, false, FactionGroupType.FGT_PC_1).asUnit();
                var goblin = Singleton<MonsterManager>.Instance.spawn((_ID_Monster)Goblin, UnitCreator.GET_INSTANT_HANDLE, Vector3.forward, Vector3.back, false, FactionGroupType.FGT_MOB_1);
                Assert.IsType<PO.AI.Range>(goblin.get().getAI());
                Assert.Equal(MaxHP, goblin.get().getHP());

                var (relation, party, alliance) = (FactionRelationType.FRT_None, FactionRelationType.FRT_None, FactionRelationType.FRT_None);
                Target.checkRelations(knight, goblin.asUnit(), ref relation, ref party, ref alliance);
                Assert.Equal(FactionRelationType.FRT_Enemy, relation);
                // A unit's handle counts as the unit itself, in a hashed set as well.
                Assert.True(new HashSet<object> { goblin }.Contains(goblin.get()));

                // The skill's first effect row, calculated and applied by Skill.Object's hit code (the damage, then the hit sound
                // the target's skin picks).
                var effect = Property.getEffects((_ID_Skill)Slash, 0)[0];
                void Hit(UnitRef caster, UnitRef target) => PO.Skill.Object.applyEffect(caster, 1, (_ID_Skill)Slash, 0, SkillEffectProcessor.calculate(1, caster,
                    new List<UnitRef> { target }, effect, effect.EffectParams, 0, effect.Probability, 0f, 0, 1, false, true, false, 1, new DamageCalcData()));
                Hit(knight, goblin.asUnit());
                Assert.Equal(MaxHP - Damage, goblin.get().getHP());
                // Each skill keeps its own chance for the effect row it shares with another: Slash's column is empty (always), Stab's 50%.
                Assert.Equal(100f, effect.Probability);
                Assert.Equal(50f, Property.getEffects((_ID_Skill)Stab, 0)[0].Probability, 3);

                // A knockback on the spot at animation speed 2 in a 2-second buff: the push takes 0.5 s, the stun the rest.
                var knockback = new PO.Buff.Feature.Knockback((_ID_Buff)1, 2f, goblin.asUnit(), knight, PO.Skill.Object.EffectProcessType.Server);
                knockback.enable(goblin.get().getPosition(), new List<float> { 0f, 2f });
                knockback.update(0.1f);
                knockback.update(1f);
                Assert.Equal(UnitState.Type.Abnormal, goblin.get().getStateType());
                knockback.update(1f);
                Assert.Equal(UnitState.Type.Idle, goblin.get().getStateType());

                // Skills cut short give their caster back: a rush its move speed, a teleport its place among the targets.
                var property = new Property(PParam.Instance.GetData_Skill(Slash));
                var rush = new SKILL_Cob_RushAttack(knight, CastingInfo.create(knight, Vector3.forward, 10f, 10f), property);
                var navigation = (UnityEngine.AI.NavMeshAgent)typeof(MoveAgent).GetField("_navi_agent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(knight.get().getMoveAgent());
                rush.startInstant();
                Assert.Equal(16f, navigation.speed);
                rush.finishProc();
                Assert.Equal(knight.get().getMoveSpeed(), navigation.speed);
                var teleport = new SKILL_SoulAbyss_Teleport(knight, CastingInfo.create(knight, Vector3.forward, 10f, 10f), new Property(PParam.Instance.GetData_Skill(Stab)));
                teleport.startCustom();
                Assert.True(knight.get().isExcludedSearching());
                teleport.finishProc();
                Assert.False(knight.get().isExcludedSearching());

                // The goblin hits a hero of the other faction.
                var hero = UnitCreator.createRemoteHero(new Shared.ZoneHeroData { UnitIdx = UnitCreator.GET_INSTANT_HANDLE, PParamID = Warrior, Level = 1,
                    FactionGroupType = PC, GuildSimpleData = new Shared.GuildSimpleData(), HeroVisibleData = new Shared.HeroVisibleData() }, false, false, false, null);
                Hit(goblin.asUnit(), hero.asUnit());
                Assert.Equal(MaxHP - Damage, hero.get().getHP());
            }
            finally
            {
                Singleton<MonsterManager>._destroySingleton();
                Singleton<UnitManager>._destroySingleton();
                SingletonMB<World>._destroySingleton();
                PParam.Destroy();
            }
        }

        // The damage formula: an element's defence without the attacker's attack of that element takes nothing off.
        [Fact]
        public void AnElementsDefenceWithoutItsAttackTakesNothingOffTheDamage()
        {
            LoadGameData();
            try
            {
                var attacker = new UnitStat();
                attacker.SetupEmptyStat();
                attacker.setStat(_ID_StatInfo.STAT_IgnoreAttack, 1000);
                int Hit(long elementDefence)
                {
                    var defender = new UnitStat();
                    defender.SetupEmptyStat();
                    defender.setStat(_ID_StatInfo.STAT_AllAttributeDefence, elementDefence);
                    bool critical = false, evade = false;
                    return DamageCalculator.damage(attacker, defender, SkillDamageType.SDT_AttackAdd, 0, 0, 0f, 0, 1, 0, 0, 0, 0, 1, 0, 1,
                        false, true, new DamageCalcData(), ref critical, ref evade);
                }
                Assert.Equal(Hit(0), Hit(1));
            }
            finally
            {
                PParam.Destroy();
            }
        }

        // A projectile's arc: a target behind the shooter is not turned back to, as a direct shot does not.
        [Fact]
        public void AnArcedShotAtATargetBehindTheShooterFliesAlongItsFacing()
        {
            var target = new GameObject("Target");
            target.transform.position = new Vector3(0f, 0f, -10f);
            var shot = new Trajectory_Parabola(new GameObject("Shot").AddComponent<TrajectoryData_Parabola>());
            shot.start(Vector3.zero, Vector3.forward, target.transform.position, target);
            shot.calculate(0.5f);
            Assert.True(shot.getPosition().z > 0f);
        }

        [Fact]
        public void EnchantStoneAndPricesGoThroughTheCostTypes()
        {
            Load();
            try
            {
                var sword = new Item(new Shared.ItemData { PParamID = Sword, EnchantLevel = EnchantLevel });
                Assert.Equal((int)_ID_Item.EnchantStone_Wea_Grade4, ItemHelper.GetMatchEnchantStoneID(sword));
            }
            finally
            {
                PParam.Destroy();
            }

            Assert.Equal(new KeyValuePair<CostType, int>(CostType.CT_Gold, 0), CurrencyContainer.ConvertToCostType(CurrencyType.Gold));
            Assert.Equal(new KeyValuePair<CostType, int>(CostType.CT_Dia, 1), CurrencyContainer.ConvertToCostType(CurrencyType.Dia));
            Assert.Equal(new KeyValuePair<CostType, int>(CostType.CT_Item, 0), CurrencyContainer.ConvertToCostType(CurrencyType.Item));
            Assert.Equal(CurrencyType.Gold, CurrencyContainer.ConvertToCurrencyType(CostType.CT_Gold, 0));
            Assert.Equal(CurrencyType.Dia, CurrencyContainer.ConvertToCurrencyType(CostType.CT_Dia, 1));
            Assert.Equal(CurrencyType.Item, CurrencyContainer.ConvertToCurrencyType(CostType.CT_Item, Sword));
        }
    }
}
