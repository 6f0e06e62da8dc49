/*
 * Declares compile-time integer constants, one per named column, grouped into nested static
 * classes under PParamData_One._Field. It holds no logic, no state and needs no call order:
 * callers read a value as PParamData_One._Field.Group.Member. Because each member is const, the
 * compiler copies its value into every assembly that references it, so a changed value takes
 * effect there only after those assemblies are rebuilt. The values follow neither declaration
 * order nor a fixed step, so a column's number can only be read from its own named constant.
 */
namespace PParam3 {
    public partial class PParamData_One {
        public static partial class _Field {
            /// <summary>
            /// Each group is a plain static class, not partial, so all of a group's constants must
            /// sit in this one declaration; declaring a second class with the same name inside
            /// _Field would be a duplicate-type compile error.
            /// </summary>
            public static class EventShopGoods {
                public const int Index = 738349;
                public const int Name = 738350;
                public const int Desc = 738351;
                public const int EventID = 738353;
                public const int ViewOrder = 738355;
                public const int IsDisplay = 738356;
                public const int GoodsType = 738357;
                /// <summary>
                /// GoodsParam is 738407 while GoodsType just above is 738357, a jump of 50; the
                /// numbers carry no fixed spacing, so no column's value can be derived from its
                /// neighbour.
                /// </summary>
                public const int GoodsParam = 738407;
                public const int GoodsAmount = 738408;
                public const int GoodsImage = 738409;
                /// <summary>
                /// BuyLimitType and BuyLimitValue1 (764979, 764980) are declared between GoodsImage
                /// (738409) and BuyableUnion (738410), so declaration order says nothing about
                /// numeric order.
                /// </summary>
                public const int BuyLimitType = 764979;
                public const int BuyLimitValue1 = 764980;
                public const int BuyableUnion = 738410;
                public const int BuyableHero = 738411;
                public const int IsAutoOpen = 738412;
                /// <summary>
                /// CostGroupID here is 738413, while EventShopGoodsCost.CostGroupID is 738479; the
                /// same name holds a different value in each group, so the qualifying class decides
                /// which number a reference gets.
                /// </summary>
                public const int CostGroupID = 738413;
                /// <summary>
                /// InvenCheck is 767250 here and 767249 in InAppPurchaseGoods; swapping the group
                /// name still compiles and silently yields the other number, so the group must be
                /// chosen with care.
                /// </summary>
                public const int InvenCheck = 767250;
            }
            public static class EventShopGoodsCost {
                /// <summary>
                /// Member names are case-sensitive: this group spells it index, so
                /// EventShopGoodsCost.Index does not compile.
                /// </summary>
                public const int index = 738475;
                /// <summary>
                /// CostGroupID is declared second but its value 738479 is higher than PriceAmount's
                /// 738478, the last declared member.
                /// </summary>
                public const int CostGroupID = 738479;
                public const int PriceType = 738476;
                public const int PriceParam = 738477;
                public const int PriceAmount = 738478;
            }
            public static class ExpRecoveryAD {
                /// <summary>
                /// The eight members run contiguously from 910626 to 910633 in declaration order,
                /// though code should still name each member rather than count from ID.
                /// </summary>
                public const int ID = 910626;
                public const int AdvertiseType = 910627;
                public const int ADLimitType = 910628;
                public const int WatchCount = 910629;
                public const int BelongAccount = 910630;
                /// <summary>
                /// CoolTime also appears in Fairy (194803) and GrowthAttributeOption (894492); each
                /// group's CoolTime is an unrelated value.
                /// </summary>
                public const int CoolTime = 910631;
                public const int RecoveryRatio = 910632;
                public const int IsDisplay = 910633;
            }
            public static class ExpTable {
                /// <summary>
                /// Level is 6035 and Exp is 6033, so the first declared member has the larger
                /// value, and 6034 belongs to neither.
                /// </summary>
                public const int Level = 6035;
                public const int Exp = 6033;
            }
            public static class Exp_Correction {
                public const int Index = 84693;
                public const int LvDifference = 84694;
                /// <summary>
                /// ExpPenalty, GoldPenalty and ItemPenalty take 307985 to 307987, while
                /// EtherPenalty, declared among them, is 312985.
                /// </summary>
                public const int ExpPenalty = 307985;
                public const int GoldPenalty = 307986;
                public const int EtherPenalty = 312985;
                public const int ItemPenalty = 307987;
            }
            public static class Faction {
                public const int Index = 753444;
                public const int FactionGT = 753913;
                /// <summary>
                /// The numeric suffixes don't track the values: FGT_NPC_2 is 753917 and FGT_NPC_4
                /// is 753918, while FGT_NPC_3 is 754111. Adding one to FGT_NPC_2 gives FGT_NPC_4's
                /// value, not FGT_NPC_3's.
                /// </summary>
                public const int FGT_PC_1 = 753914;
                public const int FGT_PC_2 = 753915;
                public const int FGT_NPC_1 = 753916;
                public const int FGT_NPC_2 = 753917;
                public const int FGT_NPC_3 = 754111;
                public const int FGT_NPC_4 = 753918;
                public const int FGT_NPC_5 = 754112;
                public const int FGT_NPC_6 = 754113;
                public const int FGT_NPC_7 = 754114;
                public const int FGT_MOB_1 = 753919;
                public const int FGT_MOB_2 = 755265;
                /// <summary>
                /// FGT_PC_3 (842378) and FGT_PC_4 (879843) lie far from FGT_PC_1 and FGT_PC_2
                /// (753914, 753915), though they share the FGT_PC prefix.
                /// </summary>
                public const int FGT_PC_3 = 842378;
                public const int FGT_PC_4 = 879843;
                public const int FGT_Non_PvP_1 = 915043;
                public const int FGT_Non_PvP_2 = 915044;
            }
            public static class FactionAssign {
                /// <summary>
                /// MapType, FA_AEGIS and FA_BIDENT run 753753 to 753755, and FA_Group_1 and
                /// FA_Group_2 follow apart at 754117 and 754118.
                /// </summary>
                public const int MapType = 753753;
                public const int FA_AEGIS = 753754;
                public const int FA_BIDENT = 753755;
                public const int FA_Group_1 = 754117;
                public const int FA_Group_2 = 754118;
            }
            public static class Fairy {
                public const int ID = 153298;
                /// <summary>
                /// Order (294241) and Hide (294927) sit far from the 1532xx values of the group's
                /// other members.
                /// </summary>
                public const int Order = 294241;
                public const int Name = 153292;
                public const int Desc = 153293;
                public const int DefaultGrade = 153294;
                public const int FinalGradeValue = 153300;
                public const int IconName = 153301;
                public const int PrefabName = 153302;
                /// <summary>
                /// FinalIconName (164712) is declared before FinalPrefabName (153303) yet is
                /// numerically larger.
                /// </summary>
                public const int FinalIconName = 164712;
                public const int FinalPrefabName = 153303;
                public const int MaxEnergy = 153304;
                public const int Enabled = 153305;
                public const int CoolTime = 194803;
                public const int Hide = 294927;
            }
            public static class FairyEnergyInfo {
                /// <summary>
                /// The four members run 153349 to 153352; the two use-rate columns carry suffixes
                /// _01 and _02 matching the skill slots in FairyGradeInfo by name only.
                /// </summary>
                public const int EnergyValueMin = 153349;
                public const int EnergyValueMax = 153350;
                public const int AddSkillUseRate_01 = 153351;
                public const int AddSkillUseRate_02 = 153352;
            }
            public static class FairyGradeInfo {
                public const int Index = 153311;
                public const int GroupID = 153312;
                public const int FairyGrade = 153313;
                /// <summary>
                /// ID and value members alternate from 153315 to 153320, so for these three pairs
                /// ID_0n is 153315 + 2(n-1) and the value is one above; for n = 3 that gives 153319
                /// and 153320, matching the constants. NeedUpgradeGoldCost (154867) breaks the run.
                /// </summary>
                public const int NeedUpgradeItemID_01 = 153315;
                public const int NeedUpgradeItemValue_01 = 153316;
                public const int NeedUpgradeItemID_02 = 153317;
                public const int NeedUpgradeItemValue_02 = 153318;
                public const int NeedUpgradeItemID_03 = 153319;
                public const int NeedUpgradeItemValue_03 = 153320;
                public const int NeedUpgradeGoldCost = 154867;
                public const int SkillID_01 = 153321;
                /// <summary>
                /// SkillID_01_Lv (298504) is declared between SkillID_01 (153321) and
                /// SkillUseRate_01 (153322), and SkillStartDelay_01 is 250604.
                /// </summary>
                public const int SkillID_01_Lv = 298504;
                public const int SkillUseRate_01 = 153322;
                public const int UseEnergy_01 = 153323;
                public const int SkillStartDelay_01 = 250604;
                /// <summary>
                /// Slot 02 isn't a fixed offset from slot 01: SkillID_02 is 153324, three above
                /// SkillID_01, but SkillID_02_Lv is 298505, only one above SkillID_01_Lv.
                /// </summary>
                public const int SkillID_02 = 153324;
                public const int SkillID_02_Lv = 298505;
                public const int SkillUseRate_02 = 153325;
                public const int UseEnergy_02 = 153326;
                public const int SkillStartDelay_02 = 250605;
            }
            public static class FairyLevelInfo {
                /// <summary>
                /// All seventeen members run contiguously from 154839 to 154855 in declaration
                /// order, unlike FairyGradeInfo whose members scatter.
                /// </summary>
                public const int Index = 154839;
                public const int GroupID = 154840;
                public const int GradeInfo = 154841;
                public const int FairyLevel = 154842;
                public const int NeedEnchantItemID_01 = 154843;
                public const int NeedEnchantItemValue_01 = 154844;
                public const int NeedEnchantItemID_02 = 154845;
                public const int NeedEnchantItemValue_02 = 154846;
                public const int NeedEnchantItemID_03 = 154847;
                public const int NeedEnchantItemValue_03 = 154848;
                public const int NeedEnchantGoldCost = 154849;
                public const int BonusStatID_01 = 154850;
                public const int BonusStatValue_01 = 154851;
                public const int BonusStatID_02 = 154852;
                public const int BonusStatValue_02 = 154853;
                public const int BonusStatID_03 = 154854;
                public const int BonusStatValue_03 = 154855;
            }
            public static class FieldBossHpInfo {
                /// <summary>
                /// The six members run 883216 to 883221 in declaration order.
                /// </summary>
                public const int Index = 883216;
                public const int MonsterID = 883217;
                public const int MonsterSpawnStep = 883218;
                public const int StatID = 883219;
                public const int MonsterHP = 883220;
                public const int MonsterHP_Ratio = 883221;
            }
            public static class FieldBossReward {
                /// <summary>
                /// ID, ServerID and Reward_Kill share names with FieldRaidReward but hold different
                /// values (188267 against 50393 for ID).
                /// </summary>
                public const int ID = 188267;
                public const int ServerID = 188268;
                public const int Reward_Kill = 188269;
            }
            public static class FieldRaidReward {
                public const int ID = 50393;
                public const int ServerID = 122651;
                /// <summary>
                /// ResultScreenType (772878) is declared among members in the 50000 and 213000
                /// ranges.
                /// </summary>
                public const int ResultScreenType = 772878;
                /// <summary>
                /// The Reward_ members step unevenly, 50395, 50397, 50399 then 50403, while the
                /// Post_ members run 213430 to 213433 in declaration order.
                /// </summary>
                public const int Reward_Kill = 50395;
                public const int Post_Kill = 213430;
                public const int Reward_Join = 50397;
                public const int Post_Join = 213431;
                public const int Reward_Win = 50399;
                public const int Post_Win = 213432;
                public const int Reward_King = 50403;
                public const int Post_King = 213433;
            }
            public static class FieldUnionRaidReward {
                public const int ID = 764863;
                public const int ServerID = 764864;
                /// <summary>
                /// Attack, Defense and All each take three item IDs and one buff event ID in a run
                /// of four: 767066–767069, 767071–767074 and 767076–767079. The values 767070 and
                /// 767075 belong to no member.
                /// </summary>
                public const int AttackItemID1 = 767066;
                public const int AttackItemID2 = 767067;
                public const int AttackItemID3 = 767068;
                public const int AttackBuffEventID = 767069;
                public const int DefenseItemID1 = 767071;
                public const int DefenseItemID2 = 767072;
                public const int DefenseItemID3 = 767073;
                public const int DefenseBuffEventID = 767074;
                public const int AllItemID1 = 767076;
                public const int AllItemID2 = 767077;
                public const int AllItemID3 = 767078;
                public const int AllBuffEventID = 767079;
                public const int Post_ID = 767086;
                /// <summary>
                /// The three defeat members run 769127 to 769129, after Post_ID at 767086.
                /// </summary>
                public const int DefeatUnionReward = 769127;
                public const int Defeat_Reward_Amount = 769128;
                public const int DefeatBuffEventID = 769129;
            }
            public static class Gimmick {
                /// <summary>
                /// Members range from 12326 to 812928, so the group has no usable base value.
                /// </summary>
                public const int ID = 12326;
                public const int ServerID = 122653;
                public const int Name = 12328;
                public const int Desc = 250615;
                /// <summary>
                /// InteractionRadius is 34995 and InteractionStopRadius is 106662; the shared
                /// prefix doesn't make the values adjacent.
                /// </summary>
                public const int InteractionRadius = 34995;
                public const int InteractionStopRadius = 106662;
                public const int SceneName = 13323;
                public const int GimmickType = 34996;
                public const int SpawnType = 13316;
                /// <summary>
                /// PrefabName1 to PrefabName3 run 12330 to 12332, and CustomFxName1 and
                /// CustomFxName2 are 37025 and 37026.
                /// </summary>
                public const int PrefabName1 = 12330;
                public const int PrefabName2 = 12331;
                public const int PrefabName3 = 12332;
                public const int FxName = 12333;
                public const int CustomFxName1 = 37025;
                public const int CustomFxName2 = 37026;
                public const int CastingTime = 812928;
            }
            public static class GraphicOption {
                /// <summary>
                /// ID (152318) is higher than the five columns after it, which run 152310 to
                /// 152314.
                /// </summary>
                public const int ID = 152318;
                public const int GraphicQuality = 152310;
                public const int Character = 152311;
                public const int Effect = 152312;
                public const int Background = 152313;
                public const int Shadow = 152314;
            }
            public static class GreateBattleBossStep {
                /// <summary>
                /// The class name must be written exactly as GreateBattleBossStep. BPMin and BPMax
                /// are 833933 and 833934; the boss stat and HP members jump to 837599–837602.
                /// </summary>
                public const int Step = 833932;
                public const int BPMin = 833933;
                public const int BPMax = 833934;
                public const int BossStatID_A = 837599;
                public const int BossStatID_B = 837600;
                public const int HP = 837601;
                public const int HPRatio = 837602;
            }
            public static class GrowthAttributeCost {
                /// <summary>
                /// Grade (894378) and GrowthAttributeLV (894809) are declared before the material
                /// and gold members, which run 894374 to 894376.
                /// </summary>
                public const int Index = 894372;
                public const int Grade = 894378;
                public const int GrowthAttributeLV = 894809;
                public const int ItemSubCategory = 894377;
                public const int MaterialItem01 = 894374;
                public const int MaterialItem01_Value = 894375;
                public const int Cost_Gold = 894376;
            }
            public static class GrowthAttributeInfo {
                public const int Index = 894347;
                public const int GrowthAttributeID = 894348;
                public const int Category = 894349;
                public const int GrowthGroup = 894382;
                public const int Lv = 894350;
                public const int AttributeTendency = 894586;
                public const int HeroLimit = 894600;
                public const int GroupText = 894383;
                public const int Name = 894351;
                public const int Desc = 894352;
                public const int NeedExp = 894353;
                /// <summary>
                /// FeedExp here (894381) differs from GrowthExpMaterial.FeedExp (894864); the group
                /// name picks the value.
                /// </summary>
                public const int FeedExp = 894381;
                public const int AppearanceChance = 894354;
                public const int EnableParts = 900992;
            }
            public static class GrowthAttributeOption {
                public const int GrowthAttributeOptionID = 894459;
                /// <summary>
                /// Effect_Growth_01 to _05 run 894460 to 894464, but _06 is 894479, and
                /// GrowthAttributeOption_Level (906501) is declared between _02 and _03.
                /// </summary>
                public const int Effect_Growth_01 = 894460;
                public const int Effect_Growth_02 = 894461;
                public const int GrowthAttributeOption_Level = 906501;
                public const int Effect_Growth_03 = 894462;
                public const int Effect_Growth_04 = 894463;
                public const int Effect_Growth_05 = 894464;
                public const int Effect_Growth_06 = 894479;
                public const int CoolTime = 894492;
            }
            public static class GrowthExpMaterial {
                public const int EXPItemId = 894863;
                public const int FeedExp = 894864;
            }
            public static class GuideInfo {
                public const int ID = 313042;
                public const int Name = 313043;
            }
            public static class GuideList {
                public const int Index = 313051;
                public const int GuideListGroup = 313052;
                public const int GuideListName = 313053;
                /// <summary>
                /// GuideListIcon (317208) is declared between GuideListName (313053) and
                /// GuideListDesc (313054), which stay consecutive.
                /// </summary>
                public const int GuideListIcon = 317208;
                public const int GuideListDesc = 313054;
            }
            public static class GuideParagraph {
                public const int Index = 313074;
                public const int GuideParagraphGroup = 313075;
                public const int GuideParagraphName = 313076;
                public const int GuideParagraphImage = 313077;
                public const int GuideParagraphDesc = 313078;
            }
            public static class GuildActiveEnchant {
                /// <summary>
                /// This group names its key Id, not ID as in most groups; the spelling must match
                /// exactly. GroupType and EnchantLevel (892605, 892611) are declared before Name
                /// (892557).
                /// </summary>
                public const int Id = 892556;
                public const int GroupType = 892605;
                public const int EnchantLevel = 892611;
                public const int Name = 892557;
                public const int Desc = 892558;
                public const int EffectDesc = 892559;
                public const int IconName = 892560;
                public const int CostPoint = 892561;
                public const int RollBack = 892562;
            }
            public static class GuildAllianceBattleReward {
                /// <summary>
                /// Rankmin and RankMax differ in letter case, and each reference must use the
                /// spelling shown.
                /// </summary>
                public const int Rankmin = 868977;
                public const int RankMax = 868978;
                public const int RewardID = 868979;
            }
            public static class GuildDonationBuff {
                public const int Skill_ID = 868961;
                public const int Chance = 868962;
            }
            public static class GuildDonationInfo {
                /// <summary>
                /// ID (123060) lies outside the 383xx run of most members, and DonationEffect
                /// (869126) and AddWarPointRatio (869039) sit in a third range.
                /// </summary>
                public const int ID = 123060;
                public const int Desc = 38378;
                public const int DonationType = 38379;
                public const int DonationEffect = 869126;
                public const int IconName = 298527;
                public const int DonationCostType = 38380;
                public const int DonationCostParam = 38381;
                public const int DonationCostAmount = 38382;
                public const int AddGuildCoin = 38383;
                public const int AddGuildPower = 38384;
                public const int AddWarPointRatio = 869039;
            }
            public static class GuildDungeonInfo {
                /// <summary>
                /// DungeonLv (872687) and OpenDurationTime (872688) are adjacent values but
                /// declared apart.
                /// </summary>
                public const int DungeonID = 872680;
                public const int DungeonLv = 872687;
                public const int TriButePoint = 872682;
                public const int OpenGuildLv = 872683;
                public const int ClearReward = 872684;
                public const int ParticipateReward = 872685;
                public const int ClearEventReward = 878571;
                public const int Post_Contents_Type = 872861;
                public const int OpenDurationTime = 872688;
            }
            public static class GuildDungeonReEntry {
                /// <summary>
                /// Count, TriButePointValue and DiaValue run 872518 to 872520; TriButePoint in
                /// GuildDungeonInfo is 872682.
                /// </summary>
                public const int Count = 872518;
                public const int TriButePointValue = 872519;
                public const int DiaValue = 872520;
            }
            public static class GuildEmblemInfo {
                public const int ID = 40378;
                /// <summary>
                /// EmblemType (40486) is declared second but sits above ReqGuildLv through
                /// EmblemImage (40380 to 40382).
                /// </summary>
                public const int EmblemType = 40486;
                public const int ReqGuildLv = 40380;
                public const int EmblemName = 40381;
                public const int EmblemImage = 40382;
                public const int SmallEmblemImage = 206957;
                public const int EmbleListmImage = 312951;
            }
            public static class GuildLevelInfo {
                public const int Level = 35219;
                public const int MaxGuildMember = 35220;
                public const int MaxGuildPower = 35221;
                public const int GuildSkillLevel = 740361;
                public const int GuildIcon = 50575;
                public const int LevelGuideTitle = 100848;
                public const int LevelGuideDesc = 100849;
            }
            public static class GuildQuest_Arkand {
                /// <summary>
                /// The group's sixteen members run 889559 to 889574 in order. GuildQuest_Belzebue
                /// has the same names in the same order, each 995 higher: Title is 889565 here and
                /// 890560 there.
                /// </summary>
                public const int ID = 889559;
                public const int Category = 889560;
                public const int DemandGuildLevel = 889561;
                public const int QuestGrade = 889562;
                public const int QuestProb = 889563;
                public const int TargetType = 889564;
                public const int Title = 889565;
                public const int TargetMapID = 889566;
                public const int TargetPParamID = 889567;
                public const int TargetValue = 889568;
                public const int TargetMoveType = 889569;
                public const int TargetOption1 = 889570;
                public const int TargetPercent = 889571;
                public const int GuildActivePointReward = 889572;
                public const int RewardID = 889573;
                public const int TargetDesc = 889574;
            }
            public static class GuildQuest_Belzebue {
                /// <summary>
                /// Members run 890554 to 890569 in declaration order; because the names match
                /// GuildQuest_Arkand, only the group name separates the two sets of values.
                /// </summary>
                public const int ID = 890554;
                public const int Category = 890555;
                public const int DemandGuildLevel = 890556;
                public const int QuestGrade = 890557;
                public const int QuestProb = 890558;
                public const int TargetType = 890559;
                public const int Title = 890560;
                public const int TargetMapID = 890561;
                public const int TargetPParamID = 890562;
                public const int TargetValue = 890563;
                public const int TargetMoveType = 890564;
                public const int TargetOption1 = 890565;
                public const int TargetPercent = 890566;
                public const int GuildActivePointReward = 890567;
                public const int RewardID = 890568;
                public const int TargetDesc = 890569;
            }
            public static class GuildRaidInfo {
                public const int ID = 739764;
                public const int ServerID = 739765;
                public const int MapID = 739766;
                public const int OpenStageStep = 739767;
                public const int OpenStageGuildLevel = 739768;
                /// <summary>
                /// SpawnTag1 to SpawnTag5 run 739769 to 739773, so for these five tags SpawnTag n
                /// is 739768 + n.
                /// </summary>
                public const int SpawnTag1 = 739769;
                public const int SpawnTag2 = 739770;
                public const int SpawnTag3 = 739771;
                public const int SpawnTag4 = 739772;
                public const int SpawnTag5 = 739773;
                public const int NextStepTimeSecond = 739774;
                public const int RespawnMinute = 739775;
                public const int BattleNoticeMinute = 739776;
                public const int Post_Contents_Type = 739777;
                public const int Reward = 739778;
                /// <summary>
                /// ResetID (756103) lies outside this group's 7397xx run and sits next to
                /// GuildRaidReset.ResetMonsterImage (756104).
                /// </summary>
                public const int ResetID = 756103;
            }
            public static class GuildRaidReset {
                /// <summary>
                /// DiaPrice jumps from ServerID's 756062 to 756064, and ResetMonsterImage (756104)
                /// lies apart from the other members.
                /// </summary>
                public const int ID = 756061;
                public const int ServerID = 756062;
                public const int DiaPrice = 756064;
                public const int ResetValue = 756065;
                public const int ResetLockTime = 756066;
                public const int ResetMonsterImage = 756104;
            }
            public static class GuildSkillInfo {
                /// <summary>
                /// ID (122909) and SkillID (91915) are separate members with unrelated values; the
                /// SkillName, Desc and EffectDesc members run 40268 to 40270.
                /// </summary>
                public const int ID = 122909;
                public const int SkillName = 40268;
                public const int SkillDesc = 40269;
                public const int SkillEffectDesc = 40270;
                public const int SkillIconDescColor = 49907;
                public const int PreGuildLevel = 35225;
                public const int CostGuildPower = 35226;
                public const int KeepTimeMinute = 35227;
                public const int GroupIdx = 50339;
                public const int SkillID = 91915;
                public const int SkillIconName = 40271;
            }
            public static class GuildWarReward {
                /// <summary>
                /// All six members run 739170 to 739175 in declaration order.
                /// </summary>
                public const int Index = 739170;
                public const int RewardCalc = 739171;
                public const int MinValue = 739172;
                public const int MaxValue = 739173;
                public const int RewardGroup_1 = 739174;
                public const int RewardGroup_2 = 739175;
            }
            public static class Hero {
                /// <summary>
                /// Most members of this large group keep small values near 1246, while later-added
                /// ones reach 777233; no member can be found by offset from ID.
                /// </summary>
                public const int ID = 1246;
                public const int ServerID = 122655;
                public const int Desc = 1243;
                public const int Title = 5143;
                public const int Name = 1244;
                public const int Difficulty = 151512;
                public const int Talent = 151513;
                public const int HeroInfoMovieName = 151522;
                public const int BaseModel = 1245;
                public const int Scale = 1513;
                public const int Timeline = 1265;
                public const int BaseStatID = 1486;
                /// <summary>
                /// Default_Hair is 5114 while Default_Head (3588) is lower than Default_Face
                /// (3589), though Face is declared first.
                /// </summary>
                public const int Default_Hair = 5114;
                public const int Default_Face = 3589;
                public const int Default_Head = 3588;
                public const int Default_Chest = 3590;
                public const int Default_Boots = 3591;
                public const int Default_Gloves = 3592;
                public const int Default_Weapon = 3593;
                public const int Default_Weapon_EX = 83390;
                public const int Default_Weapon_EX2 = 147166;
                public const int Default_Neck = 3606;
                /// <summary>
                /// Each alliance set holds seven lobby columns in one run, and set 2 is set 1 plus
                /// 7: Lobby_Head_Alliance_2 is 214651 + 7 = 214658.
                /// </summary>
                public const int Lobby_Head_Alliance_1 = 214651;
                public const int Lobby_Chest_Alliance_1 = 214652;
                public const int Lobby_Gloves_Alliance_1 = 214653;
                public const int Lobby_Boots_Alliance_1 = 214654;
                public const int Lobby_Weapon_Alliance_1 = 214655;
                public const int Lobby_Weapon_EX_Alliance_1 = 214656;
                public const int Lobby_Weapon_EX2_Alliance_1 = 214657;
                public const int Lobby_Head_Alliance_2 = 214658;
                public const int Lobby_Chest_Alliance_2 = 214659;
                public const int Lobby_Gloves_Alliance_2 = 214660;
                public const int Lobby_Boots_Alliance_2 = 214661;
                public const int Lobby_Weapon_Alliance_2 = 214662;
                public const int Lobby_Weapon_EX_Alliance_2 = 214663;
                public const int Lobby_Weapon_EX2_Alliance_2 = 214664;
                public const int NameTagHeight_Stand = 194250;
                public const int NameTagHeight_Ride = 194251;
                public const int LegLength = 320507;
                public const int LobbySkill_01 = 151523;
                public const int LobbySkill_02 = 151524;
                public const int LobbySkill_03 = 151525;
                public const int LobbySkill_04 = 151526;
                public const int InitPotionID = 312592;
                public const int InitPotionAmount = 312593;
                public const int LevelupFX_01 = 739190;
                public const int LevelupFX_02 = 739191;
                public const int Expedition_Skill_Active = 777232;
                public const int Expedition_Skill_Passive = 777233;
            }
            public static class HeroLevelPerReward {
                /// <summary>
                /// SkillPointAmount and PassiveSkillPointAmount are 55784 and 55785, and
                /// RewardGroup (312594) is far apart.
                /// </summary>
                public const int Level = 38605;
                public const int SkillPointAmount = 55784;
                public const int PassiveSkillPointAmount = 55785;
                public const int RewardGroup = 312594;
            }
            public static class HonorAddZone {
                /// <summary>
                /// The four members run 821170 to 821173; HonorPenalty.HonorDelReduction (821168)
                /// is nearby but belongs to another group.
                /// </summary>
                public const int Index = 821170;
                public const int TargetMap = 821171;
                public const int LocalHonorWeight = 821172;
                public const int isLocalHonorDel = 821173;
            }
            public static class HonorPenalty {
                public const int Index = 263492;
                public const int MaxCount = 263493;
                public const int Penalty = 263494;
                public const int HonorDelReduction = 821168;
            }
            public static class IMS_Action_ID {
                /// <summary>
                /// IMS_Action_ID_Post uses the same three names, each 85 higher: ID is 754786 here
                /// and 754871 there.
                /// </summary>
                public const int ID = 754786;
                public const int ActionCode = 754787;
                public const int ActionName = 754788;
            }
            public static class IMS_Action_ID_Post {
                public const int ID = 754871;
                public const int ActionCode = 754872;
                public const int ActionName = 754873;
            }
            public static class IMS_Asset_ID {
                public const int ID = 767691;
                public const int Code = 767812;
                public const int Name = 767813;
            }
            public static class ImmortalDragonBloodAccOption {
                /// <summary>
                /// Prob_Min and Prob_Max (871438, 871439) sit right after
                /// ImmortalDragonBloodWeaOption's Prob_Min and Prob_Max (871436, 871437).
                /// </summary>
                public const int ReferenceID = 870015;
                public const int ElementalDamageType = 871543;
                public const int Lv = 870016;
                public const int Prob_Min = 871438;
                public const int Prob_Max = 871439;
                public const int OptionValueMin = 871440;
                public const int OptionValueMax = 871441;
            }
            public static class ImmortalDragonBloodArmOption {
                public const int ReferenceID = 869993;
                public const int Lv = 869994;
                /// <summary>
                /// MainOption1 and MainOption2 are 871133 and 871136, not consecutive, while
                /// SubOption1 to SubOption4 run 871398 to 871401.
                /// </summary>
                public const int MainOption1 = 871133;
                public const int MainOption2 = 871136;
                public const int SubOption1 = 871398;
                public const int SubOption2 = 871399;
                public const int SubOption3 = 871400;
                public const int SubOption4 = 871401;
            }
            public static class ImmortalDragonBloodSynthesis {
                public const int AverageLv = 870783;
                /// <summary>
                /// Each of the three reward kinds has a base member and three event variants. The
                /// bases run 870784 to 870786; Event01 and Event02 take pairs from 876035 to
                /// 876040; Event03 runs 891806 to 891808.
                /// </summary>
                public const int WeaSynthesisRewardGroup = 870784;
                public const int WeaSynthesisRewardGroup_Event01 = 876035;
                public const int WeaSynthesisRewardGroup_Event02 = 876036;
                public const int WeaSynthesisRewardGroup_Event03 = 891806;
                public const int ArmSynthesisRewardGroup = 870785;
                public const int ArmSynthesisRewardGroup_Event01 = 876037;
                public const int ArmSynthesisRewardGroup_Event02 = 876038;
                public const int ArmSynthesisRewardGroup_Event03 = 891807;
                public const int AccSynthesisRewardGroup = 870786;
                public const int AccSynthesisRewardGroup_Event01 = 876039;
                public const int AccSynthesisRewardGroup_Event02 = 876040;
                public const int AccSynthesisRewardGroup_Event03 = 891808;
                /// <summary>
                /// CostType (871144) and Material_PparamID (871182) are declared beside Cost_Amount
                /// (871291) and Material_Amount (871292) but are not adjacent to them.
                /// </summary>
                public const int CostType = 871144;
                public const int Cost_Amount = 871291;
                public const int Material_PparamID = 871182;
                public const int Material_Amount = 871292;
            }
            public static class ImmortalDragonBloodWeaOption {
                public const int ReferenceID = 869980;
                public const int Skill = 869981;
                public const int Lv = 869982;
                /// <summary>
                /// Each Min member is directly followed by its Max at one above, as Prob_Min 871436
                /// and Prob_Max 871437; the CoolTime pair runs 871123–871124 and the
                /// effect-parameter pairs 871428–871435.
                /// </summary>
                public const int Prob_Min = 871436;
                public const int Prob_Max = 871437;
                public const int CoolTime_Min = 871123;
                public const int CoolTime_Max = 871124;
                public const int EffectParam1_2_Min = 871428;
                public const int EffectParam1_2_Max = 871429;
                public const int EffectParam1_5_Min = 871430;
                public const int EffectParam1_5_Max = 871431;
                public const int EffectParam2_2_Min = 871432;
                public const int EffectParam2_2_Max = 871433;
                public const int EffectParam2_5_Min = 871434;
                public const int EffectParam2_5_Max = 871435;
            }
            public static class InAppPurchaseGoods {
                public const int Index = 300111;
                public const int Desc = 300112;
                public const int GoodsGroup = 317116;
                public const int GroupIndex = 300152;
                public const int TabIndex = 300113;
                public const int TabOrder = 300114;
                public const int GoodsType = 300115;
                public const int GoodsParam = 300116;
                public const int GoodsAmount = 300117;
                public const int GoodsBackgroundImage = 307661;
                public const int GoodsImage = 300119;
                public const int GoodsCustomizeImagePrefab = 307662;
                /// <summary>
                /// PriceAmount (300396) and GoodsDesc (300397) follow GoodsImage (300119) with a
                /// gap, though they are declared in sequence.
                /// </summary>
                public const int PriceAmount = 300396;
                public const int GoodsDesc = 300397;
                /// <summary>
                /// BuyLimitType and BuyLimitValue1 are 300125 and 300126 here but 764979 and 764980
                /// in EventShopGoods.
                /// </summary>
                public const int BuyLimitType = 300125;
                public const int BuyLimitValue1 = 300126;
                public const int BuyAttribution = 300127;
                public const int BuyableUnion = 300128;
                public const int BuyableHero = 300129;
                public const int GoodsLabel = 300130;
                public const int ProductID = 300133;
                /// <summary>
                /// Rate and GameGold (927555, 927556) are declared between ProductID (300133) and
                /// DiscountRate (300134).
                /// </summary>
                public const int Rate = 927555;
                public const int GameGold = 927556;
                public const int DiscountRate = 300134;
                public const int MarketType = 300135;
                public const int MileageAmount = 300664;
                public const int PostID = 300179;
                public const int ViewOrder = 735194;
                public const int IsDisplay = 741246;
                public const int InvenCheck = 767249;
                public const int EventCollaboIndex = 768643;
                public const int DisableGoods = 769698;
            }
            public static class InfinityBalance {
                /// <summary>
                /// Normal, Elite and Boss tiers each hold Attack, StaticDamage, Defensive and Hp as
                /// Base-then-Add pairs. Normal runs 780306 to 780313; Elite 802388 to 802395; Boss
                /// 802396 to 802403.
                /// </summary>
                public const int Index = 780303;
                public const int StartStage = 780304;
                public const int EndStage = 780305;
                public const int AttackBase = 780306;
                public const int AttackAdd = 780307;
                public const int StaticDamageBase = 780308;
                public const int StaticDamageAdd = 780309;
                public const int DefensiveBase = 780310;
                public const int DefensiveAdd = 780311;
                public const int HpBase = 780312;
                public const int HpAdd = 780313;
                public const int EliteAttackBase = 802388;
                public const int EliteAttackAdd = 802389;
                public const int EliteStaticDamageBase = 802390;
                public const int EliteStaticDamageAdd = 802391;
                public const int EliteDefensiveBase = 802392;
                public const int EliteDefensiveAdd = 802393;
                public const int EliteHpBase = 802394;
                public const int EliteHpAdd = 802395;
                public const int BossAttackBase = 802396;
                public const int BossAttackAdd = 802397;
                public const int BossStaticDamageBase = 802398;
                public const int BossStaticDamageAdd = 802399;
                public const int BossDefensiveBase = 802400;
                public const int BossDefensiveAdd = 802401;
                public const int BossHpBase = 802402;
                public const int BossHpAdd = 802403;
            }
            public static class InfinityBaseInfo {
                public const int Index = 780315;
                /// <summary>
                /// StartStage and EndStage also appear in InfinityBalance (780304, 780305) and
                /// InfinityReward (797764, 797765) with different values.
                /// </summary>
                public const int StartStage = 780316;
                public const int EndStage = 780317;
                public const int SetDungeonInfo = 780318;
                public const int SetName = 780319;
                /// <summary>
                /// SetMapEvent1 to SetMapEvent5 run 780320 to 780324 in order.
                /// </summary>
                public const int SetMapEvent1 = 780320;
                public const int SetMapEvent2 = 780321;
                public const int SetMapEvent3 = 780322;
                public const int SetMapEvent4 = 780323;
                public const int SetMapEvent5 = 780324;
                public const int RecommandAttackBase = 780325;
                public const int RecommandAttackAdd = 780326;
            }
            public static class InfinityReward {
                /// <summary>
                /// The members run 797763 to 797771 in order, apart from GroupTxtID (799274),
                /// declared before SimpleInfo_TxtID.
                /// </summary>
                public const int Index = 797763;
                public const int StartStage = 797764;
                public const int EndStage = 797765;
                public const int RewardEXPBase = 797766;
                public const int RewardEXPAdd = 797767;
                public const int RewardGoldBase = 797768;
                public const int RewardGoldAdd = 797769;
                public const int RewardGroup = 797770;
                public const int GroupTxtID = 799274;
                public const int SimpleInfo_TxtID = 797771;
            }
            public static class Item {
                /// <summary>
                /// The Item group's values span 1562 to 913906, and its members are declared in
                /// neither numeric nor insertion order.
                /// </summary>
                public const int ID = 1562;
                public const int ServerID = 122646;
                public const int Name = 1564;
                public const int EN_Name = 817251;
                public const int ServiceType = 250758;
                public const int BoxOpenCheck = 767247;
                public const int AddGrowthOption = 894319;
                public const int MainCategory = 71353;
                public const int MiddleCategory = 71354;
                public const int SubCategory = 71355;
                public const int EquipmentSubGrade = 825491;
                public const int EquipHero = 4912;
                public const int Grade = 1569;
                public const int ItemPromotionType = 913906;
                public const int BasicOption = 76492;
                public const int BasicOptionValue = 76515;
                /// <summary>
                /// SubOption1 to SubOption3 each take a run of three (option, value, add) from
                /// 71357 to 71365, so slot n begins at 71357 + 3(n-1); slot 2 begins at 71360.
                /// </summary>
                public const int SubOption1 = 71357;
                public const int SubOptionValue1 = 71358;
                public const int SubOptionValueAdd1 = 71359;
                public const int SubOption2 = 71360;
                public const int SubOptionValue2 = 71361;
                public const int SubOptionValueAdd2 = 71362;
                public const int SubOption3 = 71363;
                public const int SubOptionValue3 = 71364;
                public const int SubOptionValueAdd3 = 71365;
                /// <summary>
                /// RandOptionCount (71366) and RandOptionGroupID (71367) come right after the
                /// sub-option runs, while the unique-option members are far apart at 811784 and
                /// 813120.
                /// </summary>
                public const int RandOptionCount = 71366;
                public const int RandOptionGroupID = 71367;
                public const int UniqueOptionGroupID = 811784;
                public const int UniqueOptionCnt = 813120;
                public const int SellGoldPrice = 76491;
                public const int MaxStack = 71368;
                public const int SkillID = 5102;
                public const int UniqueSkillGroup = 811785;
                public const int DelayedUse = 90629;
                public const int PromotionResultID = 6778;
                public const int IsTrade = 28219;
                public const int IsDecompose = 55951;
                public const int IsEnchant = 56031;
                public const int IsExchange = 154860;
                public const int DontPerforation = 764007;
                public const int SetOptionGroup = 76514;
                public const int ItemMapFaction = 879957;
                public const int Desc = 1563;
                public const int IconName = 1565;
                public const int PrefabName = 1566;
                public const int PrefabNameEX = 3609;
                public const int PrefabNameEX2 = 147170;
                public const int HideFace = 1803;
                public const int HideNeck = 3594;
                public const int OnlyNormalStance = 98221;
                public const int ItemFxType = 98985;
                /// <summary>
                /// EtherValue, FeedValue and TributeValue (797830, 153451, 872677) share the Value
                /// suffix but have unrelated numbers.
                /// </summary>
                public const int EtherValue = 797830;
                public const int FeedValue = 153451;
                public const int TributeValue = 872677;
                public const int PeriodOfUse = 188381;
                public const int BelongingType = 188414;
                public const int BelongingAction = 188415;
                public const int GetDecompose = 879121;
                public const int AccountWarehouseType = 767472;
            }
            public static class ItemBreakInfo {
                /// <summary>
                /// Most members run 767127 to 767136 in order, but Break_Prob_Event1 and
                /// Break_Prob_Event2 (850072, 850073) are declared among them.
                /// </summary>
                public const int Index = 767127;
                public const int Grade = 767128;
                public const int BreakerEquipLV = 767129;
                public const int BreakerSubCategory = 767130;
                public const int BreakerGrade = 767131;
                public const int BreakerAmount = 767132;
                public const int Prob = 767133;
                public const int Break_Prob_Event1 = 850072;
                public const int Break_Prob_Event2 = 850073;
                public const int CostItemMiddleCategory = 767134;
                public const int CostItemAmount = 767135;
                public const int CostGold = 767136;
            }
            public static class ItemCategoryInfo {
                public const int ItemCategory = 186427;
                public const int Name = 186428;
            }
            public static class ItemDecompse {
                public const int Grade = 55695;
                public const int GradeStoneProb = 55696;
                public const int GradeStoneMin = 55697;
                public const int GradeStoneMax = 55698;
                /// <summary>
                /// Enchant stone slots 1 to 3 each take a Prob, Min, Max triple from 55699 to
                /// 55707, so slot n's Prob is 55699 + 3(n-1). Slot 4 breaks this, at 862264 to
                /// 862266.
                /// </summary>
                public const int G1_EnchantStoneProb_1 = 55699;
                public const int G1_EnchantStoneMin_1 = 55700;
                public const int G1_EnchantStoneMax_1 = 55701;
                public const int G1_EnchantStoneProb_2 = 55702;
                public const int G1_EnchantStoneMin_2 = 55703;
                public const int G1_EnchantStoneMax_2 = 55704;
                public const int G1_EnchantStoneProb_3 = 55705;
                public const int G1_EnchantStoneMin_3 = 55706;
                public const int G1_EnchantStoneMax_3 = 55707;
                public const int G1_EnchantStoneProb_4 = 862264;
                public const int G1_EnchantStoneMin_4 = 862265;
                public const int G1_EnchantStoneMax_4 = 862266;
                /// <summary>
                /// Jewel pairs 01 and 02 run 762635 to 762638, while pair 03 jumps to 926056 and
                /// 926057.
                /// </summary>
                public const int JewelItemProb_01 = 762635;
                public const int JewelItemRewardGroup_01 = 762636;
                public const int JewelItemProb_02 = 762637;
                public const int JewelItemRewardGroup_02 = 762638;
                public const int JewelItemProb_03 = 926056;
                public const int JewelItemRewardGroup_03 = 926057;
                public const int UniqueMaterialRewardGroup = 812576;
                /// <summary>
                /// LimitBreakerMin and LimitBreakerMax are 847516 and 847517, apart from the rest
                /// of the group.
                /// </summary>
                public const int LimitBreakerMin = 847516;
                public const int LimitBreakerMax = 847517;
            }
            public static class ItemEnchantBase {
                /// <summary>
                /// Index (913908) is one above PromotionType (913907), which is one above
                /// Item.ItemPromotionType (913906), though the three are declared apart.
                /// </summary>
                public const int Index = 913908;
                public const int Grade = 55664;
                public const int MaxLV = 55665;
                public const int BreakCount = 55666;
                public const int BreakAddLV = 55667;
                public const int PromotionType = 913907;
                /// <summary>
                /// GradeStone (860201) is declared beside ProCostGradeStone (55671) and ProCostGold
                /// (55672), but its value is far from theirs.
                /// </summary>
                public const int GradeStone = 860201;
                public const int ProCostGradeStone = 55671;
                public const int ProCostGold = 55672;
            }
        }
    }
}
