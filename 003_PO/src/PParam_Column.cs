// The text columns of the tables StringTable reads by (table, column, id): each _Column member is
// the column index that StringTable's _GetData_<Table> reads for that field.
public static class PParam_TextTable { public enum _Column { Desc } }
public static class PParam_TextCutScene { public enum _Column { Desc } }
public static class PParam_Skill { public enum _Column { Name, Desc, DamageTooltipFormat } }
public static class PParam_GrowthAttributeInfo { public enum _Column { GroupText, Name, Desc } }
public static class PParam_Map { public enum _Column { Name } }
public static class PParam_GuildQuest_Arkand { public enum _Column { Title, TargetDesc } }
public static class PParam_GuildQuest_Belzebue { public enum _Column { Title, TargetDesc } }
public static class PParam_AdviceType { public enum _Column { TabName } }
public static class PParam_Advice { public enum _Column { Desc } }
public static class PParam_AdviceContents { public enum _Column { Desc } }
public static class PParam_Item { public enum _Column { Name, Desc } }
public static class PParam_EventCollabo { public enum _Column { EventTitle } }
public static class PParam_Npc { public enum _Column { Name, Title } }
public static class PParam_LoginServerRegion { public enum _Column { Name } }
public static class PParam_EventMissionTitle { public enum _Column { Title, Name, Desc } }
public static class PParam_NpcJob { public enum _Column { Name } }
/// <summary>
/// QuestNum is column 0, Title 1, Desc 2 and TargetDesc 3, the same in both quest tables.
/// </summary>
public static class PParam_QuestMain_Arkand { public enum _Column { QuestNum, Title, Desc, TargetDesc } }
public static class PParam_QuestMain_Belzebue { public enum _Column { QuestNum, Title, Desc, TargetDesc } }
/// <summary>
/// Desc comes before Name here, unlike the other tables, so Name reads column 2.
/// </summary>
public static class PParam_Hero { public enum _Column { Desc, Title, Name, Difficulty, Talent } }
public static class PParam_AllianceClasses { public enum _Column { Name } }
public static class PParam_ComboEffect { public enum _Column { Text } }
public static class PParam_WingInfo { public enum _Column { Name, Desc } }
public static class PParam_CostumeInfo { public enum _Column { Name, Desc } }
public static class PParam_Fairy { public enum _Column { Name } }
