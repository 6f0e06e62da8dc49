/*
 * Builds the automation object for a hero, chosen by the current game mode or by purpose. Each
 * method creates a Property with a category and battle type and fills in what that automation
 * needs: skills, target, quest info, destination or a sub controller. It then wraps the Property
 * in the matching class. Battle and counterattack creation return null for game modes not listed,
 * and battle creation also returns null when building throws.
 */
using System;
using PO.Skill;

namespace PO.Auto
{
    public static class Factory
    {
        /// <summary>
        /// 전투
        /// </summary>
        public static Object CreateBattle(UnitRef owner, PropertyContainer skillContainer)
        {
            Object obj = null;
            var gameMode = World.Instance.getCurrentGameModeType();
            // The six field-like modes use Camp, Arena uses Arena, both PVP modes use DeathMatch
            // and the four dungeon modes use Dungeon. The BattleType passed along also selects the
            // AutoPlay table row that Property reads.
            switch (gameMode)
            {
            case GameMode.Type.Field:
            case GameMode.Type.RVROccupyTutorial:
            case GameMode.Type.RVROccupy:
            case GameMode.Type.GuildTerritory:
            case GameMode.Type.HeadBattle:
            case GameMode.Type.OutLawField:
            {
                // The Property constructor reads the owner and the AutoPlay table. Any exception
                // from building is logged with the game mode and turns into a null result.
                try
                {
                    var property = new Property(Category.Battle, BattleType.Camp, owner);
                    property.SetSkillPropertyContainer(skillContainer);
                    obj = new Camp(property);
                }
                catch
                {
                    Logger.error("auto property 생성실패, {0}", gameMode);
                    obj = null;
                }
            }
            break;

            case GameMode.Type.Arena:
            {
                try
                {
                    var property = new Property(Category.Battle, BattleType.Arena, owner);
                    property.SetSkillPropertyContainer(skillContainer);
                    obj = new Arena(property);
                }
                catch
                {
                    Logger.error("auto property 생성실패, {0}", gameMode);
                    obj = null;
                }
            }
            break;

            case GameMode.Type.PVP_Single:
            case GameMode.Type.PVP_Multi:
            {
                try
                {
                    var property = new Property(Category.Battle, BattleType.PVP, owner);
                    property.SetSkillPropertyContainer(skillContainer);
                    obj = new DeathMatch(property);
                }
                catch
                {
                    Logger.error("auto property 생성실패, {0}", gameMode);
                    obj = null;
                }
            }
            break;

            case GameMode.Type.Dungeon_Elite:
            case GameMode.Type.Dungeon_Single:
            case GameMode.Type.Dungeon_Guild:
            case GameMode.Type.MultiRaid:
            {
                try
                {
                    var property = new Property(Category.Battle, BattleType.Dungeon, owner);
                    property.SetSkillPropertyContainer(skillContainer);
                    obj = new Dungeon(property);
                }
                catch
                {
                    Logger.error("auto property 생성실패, {0}", gameMode);
                    obj = null;
                }
            }
            break;

            default:
            {
                // Unlisted modes are logged and return null, so callers must handle a null object.
                Logger.error("AutoPlay 알수 없는 게임모드타입, {0}", gameMode);
                return null;
            }
            }

            return obj;
        }

        /// <summary>
        /// 반격
        /// </summary>
        public static Object CreateCounterAttack(UnitRef owner, UnitRef target, PropertyContainer skillContainer)
        {
            Property property = null;

            var gameMode = World.Instance.getCurrentGameModeType();
            // Uses the same game mode mapping as CreateBattle, but every mode gets a CounterAttack
            // object. Nothing is caught here, so an exception from the Property constructor
            // propagates to the caller.
            switch (gameMode)
            {
            case GameMode.Type.Field:
            case GameMode.Type.RVROccupyTutorial:
            case GameMode.Type.RVROccupy:
            case GameMode.Type.GuildTerritory:
            case GameMode.Type.HeadBattle:
            case GameMode.Type.OutLawField:
                property = new Property(Category.CounterAttack, BattleType.Camp, owner);
                break;

            case GameMode.Type.Arena:
                property = new Property(Category.CounterAttack, BattleType.Arena, owner);
                break;

            case GameMode.Type.PVP_Single:
            case GameMode.Type.PVP_Multi:
                property = new Property(Category.CounterAttack, BattleType.PVP, owner);
                break;

            case GameMode.Type.Dungeon_Elite:
            case GameMode.Type.Dungeon_Single:
            case GameMode.Type.Dungeon_Guild:
            case GameMode.Type.MultiRaid:
                property = new Property(Category.CounterAttack, BattleType.Dungeon, owner);
                break;

            default:
            {
                Logger.error("AutoPlay 알수 없는 게임모드타입, {0}", gameMode);

                return null;
            }
            }

            // The target is set on a fresh Property that holds no lock, so it goes through the
            // owner's main target logic. The stored TargetUnit can end up as the owner's pinned
            // target instead.
            property.SetTargetUnit(target);
            property.SetSkillPropertyContainer(skillContainer);
            return new CounterAttack(property);
        }

        /// <summary>
        /// 입장하면 바로 발동되는 퀘스트
        /// </summary>
        public static Object CreateQuest(UnitRef owner, PropertyContainer skillContainer, SimpleQuestInfo simpleInfo)
        {
            var quest_data = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
            // BattleType.Quest makes the Property constructor look up AutoPlay tuning values for
            // that type.
            var property   = new Property(Category.Quest, BattleType.Quest, owner);
            property.SetSkillPropertyContainer(skillContainer);
            property.SetSimpleQuestInfo(simpleInfo);
            return new Quest(property);
        }

        public static Object CreateNavMove(UnitRef owner, NavPointInfo navPointInfo)
        {
            // BattleType.None makes the Property constructor skip the table lookup, so its tuning
            // values stay 0.
            var property = new Property(Category.NavMove, BattleType.None, owner);
            property.SetDestination(navPointInfo);
            return new NavigationMove(property);
        }

        public static Object CreateInteraction(UnitRef owner, UnitRef target)
        {
            // Also uses BattleType.None. The touched unit is stored as the target.
            var property = new Property(Category.TouchNpc, BattleType.None, owner);
            property.SetTargetUnit(target);
            return new TouchNpc(property);
        }

        public static Object CreateSubHero(UnitRef owner, PropertyContainer skillContainer, HeroController subController)
        {
            var property = new Property(Category.SubHero, BattleType.SubHero, owner);
            property.SetSkillPropertyContainer(skillContainer);
            // Replaces the shared HeroController stored by the Property constructor with the sub
            // controller, which is also handed to SubHero.
            property.ChangeHeroController(subController);
            return new SubHero(property, subController);
        }
    }
}
