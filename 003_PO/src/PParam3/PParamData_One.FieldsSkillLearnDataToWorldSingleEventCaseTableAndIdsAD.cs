/*
 * Declares integer constants grouped into nested static classes under PParamData_One._Field, plus
 * a small enum of ad identifiers. Code reads a constant by its qualified name, such as
 * PParamData_One._Field.Talk.NextTalkID. There are no methods, no mutable state and no required
 * call order. Because these are C# const fields, the compiler copies each value into every call
 * site. Changing a number therefore only reaches another assembly once that assembly is rebuilt.
 * Numbers within a group are neither consecutive nor in declaration order, so each must be used by
 * name and never derived from a neighbour.
 */
namespace PParam3 {
    public partial class PParamData_One {
        public static partial class _Field {
            /// <summary>
            /// Index through RequireChargeCount mostly run 10911, 10912, 10914, 10915, 10916, but
            /// 10913 is absent and Type sits at 56683. Code that steps from Index by one would land
            /// on SkillID correctly, but stepping one further would miss Type.
            /// </summary>
            public static class SkillLearnData {
                public const int Index = 10911;
                public const int SkillID = 10912;
                public const int Type = 56683;
                public const int LearnLevel = 10914;
                public const int MaxLevelup = 10915;
                public const int RequireChargeCount = 10916;
                /// <summary>
                /// SkillCostID is 56694 yet is declared before BattlePowerCoefficient, which is
                /// 56686. Declaration order gives no numeric ordering, so reflection or sorting
                /// over these members cannot assume ascending values.
                /// </summary>
                public const int SkillCostID = 56694;
                public const int BattlePowerCoefficient = 56686;
                /// <summary>
                /// MinLv and MaxLv are the adjacent values 812780 and 812781.
                /// StochasticSkill.ProbabilityMin and ProbabilityMax follow at 812782 and 812783,
                /// so closeness in value does not mean the constants belong to the same group.
                /// </summary>
                public const int MinLv = 812780;
                public const int MaxLv = 812781;
            }
            /// <summary>
            /// ID through AniName form the run 775718–775724. Type (851586) and FxName (851560) lie
            /// far outside that run, and FxName is numerically lower than Type although it is
            /// declared after it.
            /// </summary>
            public static class SocialActionInfo {
                public const int ID = 775718;
                public const int Order = 775719;
                public const int Type = 851586;
                public const int OwnerHero = 775720;
                public const int Name = 775721;
                public const int Desc = 775722;
                public const int IconName = 775723;
                public const int AniName = 775724;
                public const int FxName = 851560;
            }
            /// <summary>
            /// Holds only two constants, SocketCount and Prob, with the adjacent values 894367 and
            /// 894368.
            /// </summary>
            public static class SocketCountProb {
                public const int SocketCount = 894367;
                public const int Prob = 894368;
            }
            /// <summary>
            /// SocketNumber is 758131 and ConditionItem is 758133, leaving 758132 unused here.
            /// ItemGrade and ItemMiddleCategory (758299, 758300) sit apart from the rest of the
            /// group.
            /// </summary>
            public static class SocketInfo {
                public const int Index = 758130;
                public const int ItemGrade = 758299;
                public const int ItemMiddleCategory = 758300;
                public const int SocketNumber = 758131;
                public const int ConditionItem = 758133;
                public const int ConditionItemValue = 758134;
                public const int CommissionGoldValue = 758135;
            }
            public static class SocketUnlock {
                public const int Index = 758137;
                /// <summary>
                /// This ItemMiddleCategory is 758301, while SocketInfo.ItemMiddleCategory is
                /// 758300. The two share a name but not a value, so the enclosing class must be the
                /// right one.
                /// </summary>
                public const int ItemMiddleCategory = 758301;
                public const int SocketType = 758139;
                public const int InitProb = 758140;
                public const int Desc = 758141;
            }
            /// <summary>
            /// Index (739729) is declared first but is higher than Day (739702) and Desc (739703).
            /// The reward triple RewardType, RewardParam and RewardAmount is consecutive at
            /// 739704–739706.
            /// </summary>
            public static class SpecialAttendReward {
                public const int Index = 739729;
                public const int Day = 739702;
                public const int EventID = 739726;
                public const int EventType = 768536;
                public const int EventTitle = 739828;
                public const int EventDesc = 739829;
                public const int Desc = 739703;
                public const int GoodsImage = 739830;
                public const int GoodsImagePrefab = 739831;
                public const int ItemNameColor = 741252;
                public const int BackImage = 768596;
                public const int CopyRight = 769734;
                public const int RewardType = 739704;
                public const int RewardParam = 739705;
                public const int RewardAmount = 739706;
            }
            /// <summary>
            /// The three stat slots alternate ID and value in consecutive numbers: StatID_01 is
            /// 741597, StatValue_01 is 741598, and so on up to StatValue_03 at 741602. Page
            /// (880050) is the only member outside the 741xxx range.
            /// </summary>
            public static class SpellPattern {
                public const int ID = 741595;
                public const int Page = 880050;
                public const int Grade = 741596;
                public const int Prop = 741655;
                public const int Icon = 741817;
                public const int Name = 741818;
                public const int FX = 741819;
                public const int StatID_01 = 741597;
                public const int StatValue_01 = 741598;
                public const int StatID_02 = 741599;
                public const int StatValue_02 = 741600;
                public const int StatID_03 = 741601;
                public const int StatValue_03 = 741602;
            }
            /// <summary>
            /// Page here is 741629, unlike SpellPattern.Page (880050), SpellPatternGradeSum.Page
            /// (879161) and SpellPatternPage.Page (741604), so each group needs its own qualified
            /// reference.
            /// </summary>
            public static class SpellPatternEXP {
                public const int Index = 741628;
                public const int Page = 741629;
                public const int Level = 741618;
                public const int AccEXP = 741619;
                public const int OpenSlot = 741630;
            }
            /// <summary>
            /// Page (879161) is one below Index (879162) but is declared after GradeSum. The stat
            /// slots repeat SpellPattern's alternating layout, running from 741622 to 741627.
            /// </summary>
            public static class SpellPatternGradeSum {
                public const int Index = 879162;
                public const int GradeSum = 741621;
                public const int Page = 879161;
                public const int StatID_01 = 741622;
                public const int StatValue_01 = 741623;
                public const int StatID_02 = 741624;
                public const int StatValue_02 = 741625;
                public const int StatID_03 = 741626;
                public const int StatValue_03 = 741627;
            }
            /// <summary>
            /// Dia, Gold and Ruby each follow the same four-member shape: a base, _Level, _Fixed
            /// and _Fixed_Add. The Item group replaces the base with ItemID and ItemAmount.
            /// </summary>
            public static class SpellPatternPage {
                public const int Page = 741604;
                public const int AddExp = 747249;
                public const int Dia = 741605;
                public const int Dia_Level = 741606;
                public const int Dia_Fixed = 741607;
                /// <summary>
                /// The four _Fixed_Add members are consecutive across currencies: Dia 797438, Gold
                /// 797439, Ruby 797440, Item 797441. The other members of each currency are not
                /// laid out in the same pattern.
                /// </summary>
                public const int Dia_Fixed_Add = 797438;
                public const int Gold = 748095;
                public const int Gold_Level = 748096;
                public const int Gold_Fixed = 748097;
                public const int Gold_Fixed_Add = 797439;
                public const int Ruby = 741611;
                public const int Ruby_Level = 741612;
                public const int Ruby_Fixed = 741613;
                public const int Ruby_Fixed_Add = 797440;
                public const int ItemID = 747219;
                public const int ItemAmount = 747220;
                public const int Item_Level = 741615;
                public const int Item_Fixed = 741616;
                public const int Item_Fixed_Add = 797441;
            }
            /// <summary>
            /// All four members run consecutively from 755269 to 755272 in declaration order.
            /// </summary>
            public static class SpellPatternProp {
                public const int Index = 755269;
                public const int Page = 755270;
                public const int Grade = 755271;
                public const int Prop = 755272;
            }
            /// <summary>
            /// TargetStatID, SourceStatID and CorrectionValue (23048–23050) come numerically before
            /// Index (23051), and Group stands alone at 34998.
            /// </summary>
            public static class StatCorrection {
                public const int Index = 23051;
                public const int Group = 34998;
                public const int TargetStatID = 23048;
                public const int SourceStatID = 23049;
                public const int CorrectionValue = 23050;
            }
            /// <summary>
            /// Index, Group, StatID and MinValue run consecutively from 824729 to 824732.
            /// </summary>
            public static class StatCorrectionByAncientPower {
                public const int Index = 824729;
                public const int Group = 824730;
                public const int StatID = 824731;
                public const int MinValue = 824732;
            }
            /// <summary>
            /// MinValue (300336) is declared after StatID (300337) despite being lower, and 300335
            /// does not appear in this group. TargetMapID (767137) lies outside the run.
            /// </summary>
            public static class StatCorrectionPerMode {
                public const int Index = 300332;
                public const int Group = 300333;
                public const int Mode = 300334;
                public const int TargetMapID = 767137;
                public const int StatID = 300337;
                public const int MinValue = 300336;
            }
            /// <summary>
            /// Name (14811) is lower than ID (14814), and Index (24167) is one above ResultStatID
            /// (24166). In this group, Index is not the smallest value.
            /// </summary>
            public static class StatInfo {
                public const int ID = 14814;
                public const int Name = 14811;
                public const int StatCategory = 56464;
                public const int ViewType = 56458;
                public const int Viewer = 24067;
                public const int ResultStatID = 24166;
                public const int Index = 24167;
                public const int MinValue = 821850;
                public const int LimitValue = 152888;
            }
            public static class StatRewardMarkOrder {
                public const int Index = 876086;
                public const int StatReward = 876087;
            }
            /// <summary>
            /// SkillID is the only member below 805000. The caster and target FX members mirror
            /// each other: name 805716/805717, position type 815902/815904 and attach type
            /// 815903/815905.
            /// </summary>
            public static class StochasticSkill {
                public const int SkillID = 804593;
                public const int StochasticTriggerType = 807446;
                public const int StochasticTriggerParam = 813212;
                public const int ProbabilityMin = 812782;
                public const int ProbabilityMax = 812783;
                public const int CasterFXName = 805716;
                public const int CasterFXPosType = 815902;
                public const int CasterFXAttachType = 815903;
                public const int TargetFXName = 805717;
                public const int TargetFXPosType = 815904;
                public const int TargetFXAttachType = 815905;
                public const int ShowHeroFX = 871527;
            }
            /// <summary>
            /// StochasticGroup is 812810 while its neighbours are 812785, 812787 and 812788. 812786
            /// is absent from the group.
            /// </summary>
            public static class StochasticSkillGroup {
                public const int Index = 812785;
                public const int StochasticGroup = 812810;
                public const int StochasticSkillID = 812787;
                public const int SkillSelectProb = 812788;
            }
            /// <summary>
            /// Normal, Nightmare and Hell are consecutive at 8981–8983 and are lower than Index
            /// (28067) and Name (28247).
            /// </summary>
            public static class StoryDungeonList {
                public const int Index = 28067;
                public const int Name = 28247;
                public const int Normal = 8981;
                public const int Nightmare = 8982;
                public const int Hell = 8983;
            }
            /// <summary>
            /// Holds a single constant, ID, so a reference to this group can only mean 312498.
            /// </summary>
            public static class SubMenuType {
                public const int ID = 312498;
            }
            public static class SubMenuUIControll {
                public const int Index = 189818;
                /// <summary>
                /// This member shares its name with the sibling class _Field.SubMenuType. Inside
                /// SubMenuUIControll the simple name SubMenuType resolves to this int constant, so
                /// code placed here must qualify the class to reach it.
                /// </summary>
                public const int SubMenuType = 189820;
                public const int MapType = 189819;
                public const int TargetMapID = 772757;
                public const int Enabled = 189821;
                public const int Msg = 189822;
            }
            public static class SuccessionProbUpInfo {
                public const int ItemID = 883619;
                public const int Prob = 883620;
            }
            /// <summary>
            /// ID and Name are adjacent (152301, 152302). The three SoundCode members are
            /// consecutive at 308157–308159, and the two BadWord file names at 301458–301459.
            /// </summary>
            public static class SupportLanguage {
                public const int ID = 152301;
                public const int Type = 300630;
                /// <summary>
                /// Language (250912) sits between Name and the 293xxx–311xxx members, while
                /// CultureInfoCode (757323) is far above the rest of the group.
                /// </summary>
                public const int Language = 250912;
                public const int Name = 152302;
                public const int CheckType = 320596;
                public const int Code = 293313;
                public const int SoundCodeTimeline = 308157;
                public const int SoundCodeTalkBox = 308158;
                public const int SoundCodeCutscene = 308159;
                public const int CultureInfoCode = 757323;
                public const int FontName = 300631;
                public const int LanguageDataFileName = 300632;
                public const int BadWordDataFileName = 301458;
                public const int BadWordNameDataFileName = 301459;
                public const int IsDefault = 300662;
                public const int TitlePrefab = 311962;
            }
            /// <summary>
            /// ID is 39427 and ServerFormat is 39430, but Desc is 39448, so Desc is not between
            /// them.
            /// </summary>
            public static class SystemMessage {
                public const int ID = 39427;
                public const int Desc = 39448;
                public const int ServerFormat = 39430;
            }
            /// <summary>
            /// UI_Location (100523) follows ID (100522) directly. OutputChat, Sound and RepeatLimit
            /// sit at 100530, 100531 and 100548, and are not in declaration order.
            /// </summary>
            public static class SystemMsgInfo {
                public const int ID = 100522;
                public const int UI_Location = 100523;
                public const int OutputChat = 100530;
                public const int RepeatLimit = 100548;
                public const int Sound = 100531;
            }
            /// <summary>
            /// Index (881485) is declared first but is above TalismanLvGroup through EquipIconName
            /// (881372–881378). TalismanPrefeb stands apart at 883467.
            /// </summary>
            public static class TalismanBase {
                public const int Index = 881485;
                /// <summary>
                /// TalismanLvGroup appears in six Talisman groups with six different values: 881372
                /// here, 882322, 883005, 881498, 881504 and 881526. Each use must name its
                /// enclosing group.
                /// </summary>
                public const int TalismanLvGroup = 881372;
                public const int TalismanWidth = 881373;
                public const int TalismanHeight = 881374;
                public const int OptionCountMin = 881375;
                public const int OptionCountMax = 881376;
                public const int TalismanItemID = 881377;
                public const int EquipIconName = 881378;
                public const int TalismanPrefeb = 883467;
            }
            /// <summary>
            /// The cost pairs, material range and probabilities run consecutively from 882323 to
            /// 882334. EnchantLevel (883568) is the exception and sits outside that run.
            /// </summary>
            public static class TalismanEnchantInfo {
                public const int Index = 882321;
                public const int TalismanLvGroup = 882322;
                public const int EnchantLevel = 883568;
                public const int TalismanEnchantCostType_01 = 882323;
                public const int TalismanEnchantValue_01 = 882324;
                public const int TalismanEnchantCostType_02 = 882325;
                public const int TalismanEnchantValue_02 = 882326;
                public const int MarterialTalismanLvMin = 882327;
                public const int MarterialTalismanLvMax = 882328;
                public const int MarterialTalismanValue = 882329;
                public const int EnchantProb = 882330;
                public const int EventEnchantProb_01 = 882331;
                public const int EventEnchantProb_02 = 882332;
                public const int FailProb = 882333;
                public const int BigFailProb = 882334;
            }
            /// <summary>
            /// No (883009) is declared first but is the highest value. The group otherwise runs
            /// 883004–883008 in declaration order.
            /// </summary>
            public static class TalismanOptionCountProb {
                public const int No = 883009;
                public const int Index = 883004;
                public const int TalismanLvGroup = 883005;
                public const int OptionCount = 883006;
                public const int Prob = 883007;
                /// <summary>
                /// TalismanItemID here is 883008, while TalismanBase.TalismanItemID is 881377.
                /// </summary>
                public const int TalismanItemID = 883008;
            }
            /// <summary>
            /// Index through StatGetProb are consecutive at 881497–881501, and StatGroup jumps to
            /// 883090.
            /// </summary>
            public static class TalismanStatBase {
                public const int Index = 881497;
                public const int TalismanLvGroup = 881498;
                public const int StatBase = 881499;
                public const int StatBaseValue = 881500;
                public const int StatGetProb = 881501;
                public const int StatGroup = 883090;
            }
            public static class TalismanStatEnchant {
                public const int Index = 881503;
                public const int TalismanLvGroup = 881504;
                public const int StatID = 881505;
                /// <summary>
                /// EnchantValue_01 to _07 run 881506–881512, and _08 to _10 restart at 882289.
                /// EnchantValue_08 is therefore not 881506 + 7 = 881513, so an index cannot be
                /// turned into a constant by offset.
                /// </summary>
                public const int EnchantValue_01 = 881506;
                public const int EnchantValue_02 = 881507;
                public const int EnchantValue_03 = 881508;
                public const int EnchantValue_04 = 881509;
                public const int EnchantValue_05 = 881510;
                public const int EnchantValue_06 = 881511;
                public const int EnchantValue_07 = 881512;
                public const int EnchantValue_08 = 882289;
                public const int EnchantValue_09 = 882290;
                public const int EnchantValue_10 = 882291;
            }
            /// <summary>
            /// The ten members run consecutively from 881525 to 881534 in declaration order. This
            /// is the only Talisman group with no jump.
            /// </summary>
            public static class TalismanSuccessionInfo {
                public const int Index = 881525;
                public const int TalismanLvGroup = 881526;
                public const int TargetTalismanLvGroup = 881527;
                public const int TalismanSuccessionCostType_01 = 881528;
                public const int TalismanSuccessionValue_01 = 881529;
                public const int TalismanSuccessionCostType_02 = 881530;
                public const int TalismanSuccessionValue_02 = 881531;
                public const int SuccessionProb = 881532;
                public const int EventSuccessionProb_01 = 881533;
                public const int EventSuccessionProb_02 = 881534;
            }
            /// <summary>
            /// ID (6706) and NextTalkID (6764) are separate values. Each SpeakerName, SpeakerActive
            /// pair is adjacent (147293/147294, 147298/147299), with ModelAni1 and ModelAni2 at
            /// 151377 and 151381.
            /// </summary>
            public static class Talk {
                public const int ID = 6706;
                public const int NextTalkID = 6764;
                public const int TalkerName = 6745;
                public const int TalkerName2 = 244383;
                public const int Gender = 302029;
                public const int TalkBoxType = 6710;
                public const int CutSceneName = 15619;
                public const int SpeakerName1 = 147293;
                public const int SpeakerActive1 = 147294;
                public const int ModelAni1 = 151377;
                public const int SpeakerName2 = 147298;
                public const int SpeakerActive2 = 147299;
                public const int ModelAni2 = 151381;
                public const int BgPrefabPath = 768083;
                public const int Desc = 6709;
                public const int SoundName = 244384;
                /// <summary>
                /// RandomDesc1 and RandomDesc2 are 6901/6902, while RandomDesc3 and RandomDesc4 are
                /// 244398/244399. The matching SoundName1–4 run 262847–262850, so no fixed offset
                /// links a description to its sound.
                /// </summary>
                public const int RandomDesc1 = 6901;
                public const int SoundName1 = 262847;
                public const int RandomDesc2 = 6902;
                public const int SoundName2 = 262848;
                public const int RandomDesc3 = 244398;
                public const int SoundName3 = 262849;
                public const int RandomDesc4 = 244399;
                public const int SoundName4 = 262850;
            }
            /// <summary>
            /// Most members run upward from 851851, but 851860 and 851870 are skipped.
            /// SellDuration, BuyableUnion and BuyableHero sit at 853903–853905.
            /// </summary>
            public static class TermGoods {
                public const int Index = 851851;
                public const int Desc = 851852;
                public const int GoodsGroup = 851853;
                public const int GroupIndex = 851854;
                public const int TabIndex = 851855;
                public const int TabOrder = 851856;
                public const int GoodsType = 851857;
                public const int GoodsParam = 851858;
                public const int GoodsAmount = 851859;
                public const int GoodsBackgroundImage = 851861;
                public const int GoodsImage = 851862;
                public const int GoodsCustomizeImagePrefab = 851863;
                public const int PriceAmount = 851864;
                public const int GoodsDesc = 851865;
                public const int BuyLimitType = 851866;
                public const int BuyLimitValue1 = 851867;
                public const int BuyAttribution = 851868;
                public const int BuyableUnion = 853904;
                public const int BuyableHero = 853905;
                public const int GoodsLabel = 851869;
                public const int ProductID = 851871;
                public const int DiscountRate = 851872;
                public const int MarketType = 851873;
                public const int MileageAmount = 851874;
                public const int PostID = 851875;
                public const int ViewOrder = 851876;
                public const int IsDisplay = 851877;
                public const int InvenCheck = 851878;
                public const int EventCollaboIndex = 851879;
                public const int DisableGoods = 851880;
                public const int SellDuration = 853903;
            }
            /// <summary>
            /// No through MissionParam1 are 853907–853910. MissionParam2 jumps to 853913, leaving
            /// 853911 and 853912 absent.
            /// </summary>
            public static class TermGoodsActiveCondition {
                public const int No = 853907;
                public const int ShopIndex = 853908;
                public const int MissionType = 853909;
                public const int MissionParam1 = 853910;
                public const int MissionParam2 = 853913;
                public const int MissionParam3 = 853914;
                public const int ConditionAmount = 853915;
            }
            /// <summary>
            /// TextCutScene (205063/205064) and TextTable (15059/15060) both pair ID with Desc as
            /// adjacent values. Their Desc constants differ, so the two groups cannot share a
            /// lookup.
            /// </summary>
            public static class TextCutScene {
                public const int ID = 205063;
                public const int Desc = 205064;
            }
            public static class TextTable {
                public const int ID = 15059;
                public const int Desc = 15060;
            }
            /// <summary>
            /// Index through Percent run 49962–49969 except Icon, which is 188447. Icon is declared
            /// between CategoryName (49964) and Step (49965).
            /// </summary>
            public static class TitleBonus {
                public const int Index = 49962;
                public const int Category = 49963;
                public const int CategoryName = 49964;
                public const int Icon = 188447;
                public const int Step = 49965;
                public const int Terms = 49966;
                public const int StatType = 49967;
                public const int Bonus = 49968;
                public const int Percent = 49969;
            }
            public static class TitleData {
                public const int ID = 38721;
                /// <summary>
                /// TitleData.ServerID is 122670, and WingInfo.ServerID is the next value, 122671.
                /// </summary>
                public const int ServerID = 122670;
                public const int TitleName = 38722;
                public const int TitleGroupType = 38723;
                public const int TitleAllianceType = 821851;
                public const int Desc = 112108;
            }
            /// <summary>
            /// ID through Icon_Text are consecutive at 99820–99825. Alliance (204510) and
            /// ContentsControllID (248545) fall outside that run.
            /// </summary>
            public static class TownControlPad {
                public const int ID = 99820;
                public const int NPC_ID = 99821;
                public const int Area_Name = 99822;
                public const int Control_Pad = 99823;
                public const int Icon = 99824;
                public const int Icon_Text = 99825;
                public const int Alliance = 204510;
                public const int ContentsControllID = 248545;
            }
            /// <summary>
            /// Has no Index or ID member. Value (872511) and DailyLimit (872513) surround the
            /// absent 872512, and TributePointValue is 872536.
            /// </summary>
            public static class TributePoint {
                public const int CostType = 872510;
                public const int Value = 872511;
                public const int TributePointValue = 872536;
                public const int DailyLimit = 872513;
            }
            /// <summary>
            /// Runs 868806–868810. WarPointByClass below occupies 868799–868804, so 868805 is used
            /// by neither group.
            /// </summary>
            public static class UnderLvWarPoint {
                public const int LvMin = 868806;
                public const int LvMax = 868807;
                public const int CorrectionForKill = 868808;
                public const int CorrectionForWarPoint_Donation_Gold = 868809;
                public const int CorrectionForWarPoint_Donation_Dia = 868810;
            }
            /// <summary>
            /// Group1 and Group2 are adjacent at 300352/300353, but Group3 is 799606. ItemID is
            /// 56051 and Desc is 56053.
            /// </summary>
            public static class UnidentifiedItemInfo {
                public const int ItemID = 56051;
                public const int Group1 = 300352;
                public const int Group2 = 300353;
                public const int Group3 = 799606;
                public const int Desc = 56053;
                public const int IsChoiceReward = 768801;
                public const int IsMailOpenType = 250652;
                public const int IsBagOpenType = 250653;
                public const int StartGrade = 313305;
            }
            /// <summary>
            /// Grade and UniqueConditionLv are 812968/812969, and the three cost item pairs run
            /// 812971–812976 with UniqueCostGold at 812977. 812970 is absent.
            /// </summary>
            public static class UniqueEnchantBase {
                public const int Grade = 812968;
                public const int UniqueConditionLv = 812969;
                public const int UniqueCostItem01 = 812971;
                public const int UniqueCostItemValue01 = 812972;
                public const int UniqueCostItem02 = 812973;
                public const int UniqueCostItemValue02 = 812974;
                public const int UniqueCostItem03 = 812975;
                public const int UniqueCostItemValue03 = 812976;
                public const int UniqueCostGold = 812977;
            }
            /// <summary>
            /// Index and VideoName are adjacent (313159, 313160), while TabButtonName is 313165.
            /// </summary>
            public static class VideoLoadingInfo {
                public const int Index = 313159;
                public const int VideoName = 313160;
                public const int TabButtonName = 313165;
            }
            public static class WarPointByClass {
                public const int ID = 868799;
                public const int DonationWarPoint_Gold = 868800;
                public const int DonationWarPoint_Dia = 868801;
                public const int ClassWarPoint = 868802;
                public const int PeerageWarPoint = 868803;
                public const int DiePeerageWarPoint = 868804;
            }
            /// <summary>
            /// The three bonus options pair a stat with its value in consecutive numbers, from
            /// 824284 through 824289.
            /// </summary>
            public static class WingBonus {
                public const int Index = 824282;
                public const int WingPossession = 824283;
                public const int BonusOption_1 = 824284;
                public const int BonusOption_1Value = 824285;
                public const int BonusOption_2 = 824286;
                public const int BonusOption_2Value = 824287;
                public const int BonusOption_3 = 824288;
                public const int BonusOption_3Value = 824289;
            }
            /// <summary>
            /// ListGroup through SubOptionValueAdd_2 run 123070–123082 in declaration order. Desc,
            /// IconName and PrefabName are scattered across 17562, 83444 and 83445.
            /// </summary>
            public static class WingInfo {
                public const int ID = 17559;
                public const int ServerID = 122671;
                public const int Order = 17561;
                public const int Name = 82889;
                public const int ListGroup = 123070;
                public const int Grade = 123071;
                public const int MaxLevel = 123072;
                public const int TranscendenceResultID = 123073;
                public const int BasicOption = 123074;
                public const int BasicOptionValue = 123075;
                public const int BasicOptionValueAdd = 123076;
                public const int SubOption_1 = 123077;
                public const int SubOptionValue_1 = 123078;
                public const int SubOptionValueAdd_1 = 123079;
                public const int SubOption_2 = 123080;
                public const int SubOptionValue_2 = 123081;
                public const int SubOptionValueAdd_2 = 123082;
                public const int Desc = 17562;
                public const int IconName = 83444;
                public const int PrefabName = 83445;
                public const int Link_Data_File = 17565;
                /// <summary>
                /// The first three scales are consecutive at 19005–19007, but GunSlingerScale is
                /// 760266, so the four scale constants cannot be walked as a range.
                /// </summary>
                public const int WarriorScale = 19005;
                public const int AssassinScale = 19006;
                public const int MageScale = 19007;
                public const int GunSlingerScale = 760266;
                public const int Hide = 294926;
            }
            /// <summary>
            /// The Wing groups continue upward after WingInfo's run ending at 123082: WingLevel
            /// uses 123086/123087, WingPromotion 123089–123098, and WingStatEffect 123100–123108.
            /// </summary>
            public static class WingLevel {
                public const int Level = 123086;
                public const int Ether = 123087;
            }
            public static class WingPromotion {
                public const int TranscendenceResultID = 123089;
                public const int NeedGold = 123090;
                public const int NeedItemID_1 = 123091;
                public const int NeedItemAmount_1 = 123092;
                public const int NeedItemID_2 = 123093;
                public const int NeedItemAmount_2 = 123094;
                public const int NeedItemID_3 = 123095;
                public const int NeedItemAmount_3 = 123096;
                public const int NeedItemID_4 = 123097;
                public const int NeedItemAmount_4 = 123098;
            }
            public static class WingStatEffect {
                public const int ID = 123100;
                public const int MinLevelSum = 123101;
                public const int MaxLevelSum = 123102;
                public const int MaxEther = 123103;
                public const int EffectStat_1 = 123104;
                public const int EffectStatValue_1 = 123105;
                public const int EffectStat_2 = 123106;
                public const int EffectStatValue_2 = 123107;
                public const int LevelEffectStep = 123108;
            }
            /// <summary>
            /// The start and end condition pairs run 106611–106618 in declaration order.
            /// AllianceType (111778) and LinkedResourceMapID (215394) sit outside that run.
            /// </summary>
            public static class WorldSingleEventCaseTable {
                /// <summary>
                /// Named Id with lowercase d, unlike the ID members in other groups. Because C# is
                /// case-sensitive, WorldSingleEventCaseTable.ID does not compile.
                /// </summary>
                public const int Id = 106608;
                public const int Desc = 106609;
                public const int SingleMapTableID = 106610;
                public const int AllianceType = 111778;
                public const int StartCondition1 = 106611;
                public const int StartConditionValue1 = 106612;
                public const int StartCondition2 = 106613;
                public const int StartConditionValue2 = 106614;
                public const int EndCondition1 = 106615;
                public const int EndConditionValue1 = 106616;
                public const int EndCondition2 = 106617;
                public const int EndConditionValue2 = 106618;
                public const int LinkedResourceMapID = 215394;
            }
        }
        /// <summary>
        /// Declared directly in PParamData_One, not in _Field, and backed by int. default(_ID_AD)
        /// is 0, which is neither named member, and casting an arbitrary int to this enum performs
        /// no range check.
        /// </summary>
        public enum _ID_AD {
            /// <summary>
            /// The two members are adjacent (910570, 910571).
            /// Enum.IsDefined(typeof(PParamData_One._ID_AD), 910572) returns false because no
            /// member has that value.
            /// </summary>
            AD_Mail_01 = 910570,
            AD_Shop_01 = 910571,
        }
    }
}
