/*
 * Message payload classes posted through MessageCenter. Many are empty markers whose type alone is
 * the signal; the rest carry plain public fields filled by whoever posts them. MessageCenter
 * matches observers on the generic type passed to Post, not on subclasses, so each class is
 * normally its own channel.
 */
using UnityEngine;

namespace PO
{
    public sealed class Message_ModeStart : Message
    {
    }
    public sealed class Message_ModeEnd : Message
    {
    }

    public sealed class Message_LoadCompleted : Message
    {
    }

    public sealed class Message_HeroLoadCompleted : Message
    {
    }

    public sealed class Message_HideLoading : Message
    {
    }

    public sealed class Message_StartPlay : Message
    {
    }

    public sealed class Message_DungeonTimeOver : Message
    {
    }

    /// <summary>
    /// Shared base for area triggers; IsEnter is fixed in the constructor and cannot change
    /// afterwards because its setter is private.
    /// </summary>
    public abstract class Message_TriggerArea : Message
    {
        public string AreaObjName;
        public UnitRef TriggerUnit;
        public bool IsEnter { get; private set; }

        public Message_TriggerArea(bool enterArea)
        {
            IsEnter = enterArea;
        }
    }

    /// <summary>
    /// Sets IsEnter to true.
    /// </summary>
    public sealed class Message_EnterArea : Message_TriggerArea
    {
        public Message_EnterArea() : base(true) { }
    }

    /// <summary>
    /// Sets IsEnter to false.
    /// </summary>
    public sealed class Message_ExitArea : Message_TriggerArea
    {
        public Message_ExitArea() : base(false) { }
    }

    /// <summary>
    /// Also reports IsEnter as true, like Message_EnterArea, but is delivered to a separate set of
    /// observers because it is its own type.
    /// </summary>
    public sealed class Message_EnterDisabledPortal : Message_TriggerArea
    {
        public Message_EnterDisabledPortal() : base(true) { }
    }

    public sealed class Message_MonsterKill : Message
    {
        public string MonsterTag;
        public int TeamIndex;
    }

    public sealed class Message_GroupMonsterClear : Message
    {
        public string MonsterTag;
        /// <summary>
        /// Stays 0 when the poster leaves it unset.
        /// </summary>
        public int GroupID = 0;
    }

    public sealed class Message_CompareVariable : Message
    {
        public string Key;
        public int Value;
    }

    public sealed class Message_CheckCallback : Message
    {
        public Event.ActionType ActionType;
        public string CallbackName;
    }

    public sealed class Message_HeroLevelUp : Message
    {
        public int HeroLevel;
        /// <summary>
        /// Stays false unless the poster sets it.
        /// </summary>
        public bool IsInit = false;
    }

    public sealed class Message_MainQuestChanged : Message
    {
        public SimpleQuestInfo SimpleQuestInfo;
    }

    public sealed class Message_SubQuestChanged : Message
    {
        public SimpleQuestInfo SimpleQuestInfo;
    }

    public sealed class Message_HeroSkill_Hit : Message
    {
        public global::PParam3.PParamData_One._ID_Skill SkillID;
        public UnitRef Caster;
    }

    public sealed class Message_CheckGuildLevel : Message
    {
        /// <summary>
        /// These three fields stay at zero or false unless the poster sets them.
        /// </summary>
        public int GuildLevel = 0;
        public int StageStep = 0;
        public bool ShowOpenMessage = false;
    }

    public sealed class Message_AISpawned : Message
    {
        public UnitRef Unit;
    }

    public sealed class Message_AIActivated : Message
    {
        public UnitRef Unit;
    }

    //단순 피격 판정만 날린다.
    public sealed class Message_Hit : Message
    {
        public UnitRef Attacker;
        public UnitRef Defender;
        public int Damage;
    }

    public sealed class Message_DeactivatedBuff : Message
    {
        public UnitRef Unit;
        public PParam3.PParamData_One._ID_Buff BuffID;
    }

    public sealed class Message_ChangedVariable : Message
    {
        public string Name;
        public string Value;
    }

    public sealed class Message_FinishedSkill : Message
    {
        public PParam3.PParamData_One._ID_Skill SkillID;
    }

	public sealed class Message_Callback : Message
    {
        public string CallbackIdentifier;
    }
	
    public sealed class Message_CityFlight_Quest : Message
    {
        public int QuestPParamID;
    }

    public sealed class Message_CityFlight : Message
    {
        public int route;         // 이동시킬 씬갈때 몇번째 UnitCreator가 활성화 될지
    }

    public sealed class Message_RecommandItem : Message
    {
        public Item item;
    }
}
