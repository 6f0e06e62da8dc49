/*
 * Declares named integer constants, grouped into static classes nested inside
 * PParamData_One._Field, where each class gathers the numbers for one kind of record: item
 * enchanting, the item exchange, jewels, maps, monsters, NPCs, passive cards or mail, among
 * others. The file holds no methods, no mutable state and no required call order. Callers read a
 * value by its full path; for example, PParamData_One._Field.Map.Name yields 1283. Every member is
 * const, so the compiler copies each number into the code that uses it, and a changed value only
 * takes effect in code rebuilt against it. Within a class the numbers are neither contiguous nor
 * in declaration order, so none can be computed from a neighbour.
 */
using UnityEngine;

namespace PParam3
{
    public partial class PParamData_One
    {
        public static partial class _Field
        {

            /// <summary>
            /// 일반강화 재료정보 [재료도감, 장비도감]
            /// </summary>
            public static class ItemEnchantInfo
            {
                /// <summary>
                /// Enchant_Level and Enchant_Prob are adjacent at 55674 and 55675, but the two
                /// event variants of the probability are at 847514 and 847515. Code that chooses
                /// between the normal and event probabilities has to name each constant; it can't
                /// add an offset to Enchant_Prob.
                /// </summary>
                public const int Enchant_Level = 55674;
                public const int Enchant_Prob = 55675;
                public const int Enchant_Prob_Event1 = 847514;
                public const int Enchant_Prob_Event2 = 847515;
                /// <summary>
                /// For tiers S1 to S6 the cost constants step by three from 55676. CostType_Sn is
                /// 55676 + 3 × (n − 1), CostValue_Sn is one more and Gold_Sn is two more. For n = 4
                /// that gives 55685, 55686 and 55687, which match the declarations below.
                /// </summary>
                public const int CostType_S1 = 55676;
                public const int CostValue_S1 = 55677;
                public const int Gold_S1 = 55678;
                /// <summary>
                /// The succession pair for tiers S1 to S6 runs separately. Succession_Gold_Sn is
                /// 186282 + 2 × (n − 1) and Succession_Stone_Sn is one higher, so S6 gives 186292
                /// and 186293.
                /// </summary>
                public const int Succession_Gold_S1 = 186282;
                public const int Succession_Stone_S1 = 186283;
                public const int CostType_S2 = 55679;
                public const int CostValue_S2 = 55680;
                public const int Gold_S2 = 55681;
                public const int Succession_Gold_S2 = 186284;
                public const int Succession_Stone_S2 = 186285;
                public const int CostType_S3 = 55682;
                public const int CostValue_S3 = 55683;
                public const int Gold_S3 = 55684;
                public const int Succession_Gold_S3 = 186286;
                public const int Succession_Stone_S3 = 186287;
                public const int CostType_S4 = 55685;
                public const int CostValue_S4 = 55686;
                public const int Gold_S4 = 55687;
                public const int Succession_Gold_S4 = 186288;
                public const int Succession_Stone_S4 = 186289;
                public const int CostType_S5 = 55688;
                public const int CostValue_S5 = 55689;
                public const int Gold_S5 = 55690;
                public const int Succession_Gold_S5 = 186290;
                public const int Succession_Stone_S5 = 186291;
                public const int CostType_S6 = 55691;
                public const int CostValue_S6 = 55692;
                public const int Gold_S6 = 55693;
                public const int Succession_Gold_S6 = 186292;
                public const int Succession_Stone_S6 = 186293;
                /// <summary>
                /// Tiers S7 and S8 break both patterns above. The formula would give 55694 for
                /// CostType_S7, but the declared value is 859815. Each of these two tiers keeps its
                /// five constants consecutive instead: 859815 to 859819 for S7 and 894313 to 894317
                /// for S8. No single offset covers all eight tiers, so a loop over tiers has to
                /// look each value up by name.
                /// </summary>
                public const int CostType_S7 = 859815;
                public const int CostValue_S7 = 859816;
                public const int Gold_S7 = 859817;
                public const int Succession_Gold_S7 = 859818;
                public const int Succession_Stone_S7 = 859819;
                public const int CostType_S8 = 894313;
                public const int CostValue_S8 = 894314;
                public const int Gold_S8 = 894315;
                public const int Succession_Gold_S8 = 894316;
                public const int Succession_Stone_S8 = 894317;
                /// <summary>
                /// The first eight OptionAdd constants run from 206910 (Weapon) to 206917 (Ring) in
                /// declaration order. Bracelet, at 894318, directly follows Succession_Stone_S8,
                /// and Brooch stands apart at 921876.
                /// </summary>
                public const int OptionAdd_Weapon = 206910;
                public const int OptionAdd_Boots = 206911;
                public const int OptionAdd_Chest = 206912;
                public const int OptionAdd_Gloves = 206913;
                public const int OptionAdd_Head = 206914;
                public const int OptionAdd_Earing = 206915;
                public const int OptionAdd_Necklace = 206916;
                public const int OptionAdd_Ring = 206917;
                public const int OptionAdd_Bracelet = 894318;
                public const int OptionAdd_Brooch = 921876;
            }

            /// <summary>
            /// 장비 잠재옵션 전환 및 승계 시스템
            /// </summary>
            public static class ItemEquipmentExchange
            {
                /// <summary>
                /// Index through RewardGroup count up from 825477 to 825486 in declaration order,
                /// except EquipmentSubGrade. It is declared third but holds 847411, so
                /// ItemMiddleCategory is Index + 2 (825479), not Index + 3.
                /// </summary>
                public const int Index = 825477;
                public const int ItemGrade = 825478;
                public const int EquipmentSubGrade = 847411;
                public const int ItemMiddleCategory = 825479;
                public const int ItemSubCategory = 825480;
                /// <summary>
                /// Each material slot pairs an item constant with a _Value constant one higher:
                /// MaterialItem01 is 825481 with 825482, and MaterialItem02 is 825483 with 825484.
                /// </summary>
                public const int MaterialItem01 = 825481;
                public const int MaterialItem01_Value = 825482;
                public const int MaterialItem02 = 825483;
                public const int MaterialItem02_Value = 825484;
                public const int Cost_Gold = 825485;
                public const int RewardGroup = 825486;
            }

            /// <summary>
            /// 아이템 거래소 정보 - Etc
            /// </summary>
            public static class ItemExchangeETCInfo
            {
                /// <summary>
                /// Index through CostAmount run from 873541 to 873547. The buying-limit pair
                /// follows at 877017 and 877018, and BelongingType is at 877117, one hundred past
                /// BuyLimitType.
                /// </summary>
                public const int Index = 873541;
                public const int ItemID = 873542;
                public const int PriceParam = 873543;
                public const int PriceAmount = 873544;
                /// <summary>
                /// CostType here is 873545, while ItemExchangeInfo.CostType is 741741. Same-named
                /// members of sibling classes are separate numbers, so they must always be
                /// qualified by class. If both classes are imported with using static, an
                /// unqualified CostType is ambiguous and will not compile.
                /// </summary>
                public const int CostType = 873545;
                public const int CostSubType = 873546;
                public const int CostAmount = 873547;
                public const int BuyLimitType = 877017;
                public const int BuyLimitValue = 877018;
                public const int BelongingType = 877117;
            }

            /// <summary>
            /// 아이템 거래소 획득 관련 정보
            /// </summary>
            public static class ItemExchangeGetInfo
            {
                /// <summary>
                /// ButtonOnOff is an int constant (879137), not a bool, so it can't be used
                /// directly as a condition in an if statement. The same holds for other flag-like
                /// names in this file, such as isHideReward and Map.IsStartField.
                /// </summary>
                public const int InfoParam = 879135;
                public const int TextID = 879136;
                public const int ButtonOnOff = 879137;
            }

            /// <summary>
            /// 아이템 거래소 정보
            /// </summary>
            public static class ItemExchangeInfo
            {
                /// <summary>
                /// Declaration order and numeric order differ in this class. ItemType is 741816
                /// although it is declared between ItemID (741738) and ExchangeGroup (741739), and
                /// CostAmount is 741813 although it follows CostParam (741742). Sorting the members
                /// by value does not reproduce the listed order.
                /// </summary>
                public const int ItemID = 741738;
                public const int ItemType = 741816;
                public const int ExchangeGroup = 741739;
                public const int ValueGroup = 741740;
                public const int CostType = 741741;
                public const int CostParam = 741742;
                public const int CostAmount = 741813;
                public const int isHideReward = 768816;
            }

            /// <summary>
            /// 아이템 거래소 Tab 기본 정보
            /// </summary>
            public static class ItemExchangeTabBase
            {
                /// <summary>
                /// The three tab constants are consecutive, 741806 to 741808. They fall in the same
                /// numeric neighbourhood as ItemExchangeInfo's ItemType and CostAmount but belong
                /// to a separate class.
                /// </summary>
                public const int Index = 741806;
                public const int TabCategoryType = 741807;
                public const int Name = 741808;
            }

            /// <summary>
            /// 아이템 사냥터 정보
            /// </summary>
            public static class ItemGetContents
            {
                /// <summary>
                /// Index, MaterialID and MaterialGetContentID form a run from 189840 to 189842.
                /// GetContentsType (297176), MaterialGetContentIcon (317890) and Desc (740354) sit
                /// far outside it.
                /// </summary>
                public const int Index = 189840;
                public const int GetContentsType = 297176;
                public const int MaterialID = 189841;
                public const int MaterialGetContentID = 189842;
                public const int MaterialGetContentIcon = 317890;
                public const int Desc = 740354;
            }

            /// <summary>
            /// 진영별 아이템 사용 정보 오픈 여부
            /// </summary>
            public static class ItemMapFactionInfo
            {
                /// <summary>
                /// This class is one unbroken run from 879927 to 879943. After ItemMapFaction, MT_
                /// constant number k (counting MT_None as 0) is 879928 + k; for example, MT_Arena
                /// at k = 9 is 879937. The next value, 879944, is already
                /// Monster.OutLawPointReward, so a new member here could not simply take the next
                /// number.
                /// </summary>
                public const int ItemMapFaction = 879927;
                public const int MT_None = 879928;
                public const int MT_Field = 879929;
                public const int MT_EliteDungeon = 879930;
                public const int MT_RVR = 879931;
                public const int MT_DeathMatch = 879932;
                public const int MT_SingleDungeon = 879933;
                public const int MT_Occupy = 879934;
                public const int MT_DeathMatchAI = 879935;
                public const int MT_SingleEventZone = 879936;
                public const int MT_Arena = 879937;
                public const int MT_GreatBattle = 879938;
                public const int MT_GuildOccupy = 879939;
                public const int MT_EventEliteDungeon = 879940;
                public const int MT_PartyRaid = 879941;
                public const int MT_GuildDungeon = 879942;
                public const int MT_OutLawField = 879943;
            }

            /// <summary>
            /// 옵션
            /// </summary>
            public static class ItemOption
            {
                /// <summary>
                /// ID, Name, AdaptStat, ValueMin and ValueMax lie between 5768 and 5774 but skip
                /// 5769 and 5771. Group (82919) and OptionType (82923) form a second cluster.
                /// SubIndex is declared second yet, at 914389, it is larger than ChangeProb
                /// (914278).
                /// </summary>
                public const int ID = 5768;
                public const int SubIndex = 914389;
                public const int Group = 82919;
                public const int Name = 5770;
                public const int AdaptStat = 5772;
                public const int OptionType = 82923;
                public const int ValueMin = 5773;
                public const int ValueMax = 5774;
                public const int LevelUpSkillID = 55873;
                public const int ChangeProb = 914278;
                public const int IsUseChangeProb = 915016;
            }

            /// <summary>
            /// 장비 잠재옵션 변경
            /// </summary>
            public static class ItemRandOptionChange
            {
                /// <summary>
                /// The ten members run from 914280 to 914289 in declaration order. MaterialItem01
                /// is Index + 3 here (914283), but Index + 4 in ItemEquipmentExchange (825481 −
                /// 825477). Code shared between the two classes can't derive material constants
                /// from Index with one offset.
                /// </summary>
                public const int Index = 914280;
                public const int ItemGrade = 914281;
                public const int ItemMiddleCategory = 914282;
                public const int MaterialItem01 = 914283;
                public const int MaterialItem01_Value = 914284;
                public const int MaterialItem02 = 914285;
                public const int MaterialItem02_Value = 914286;
                public const int Cost_Gold = 914287;
                public const int Max_Count01 = 914288;
                public const int Max_Count02 = 914289;
            }

            /// <summary>
            /// 장비 잠재옵션 승계
            /// </summary>
            public static class ItemRandOptionSuccession
            {
                /// <summary>
                /// The seven members run from 827435 to 827441. The class has one material slot, at
                /// Index + 4 (827439), followed by its _Value at 827440 and Cost_Gold at 827441.
                /// </summary>
                public const int Index = 827435;
                public const int ItemGrade = 827436;
                public const int ESGType = 827437;
                public const int ItemMiddleCategory = 827438;
                public const int MaterialItem01 = 827439;
                public const int MaterialItem01_Value = 827440;
                public const int Cost_Gold = 827441;
            }

            /// <summary>
            /// 장비 세트 옵션
            /// </summary>
            public static class ItemSetOptionInfo
            {
                /// <summary>
                /// Index through BonusStatType run from 55875 to 55879. For stars 1 to 6,
                /// BonusStatValue_Star_n is 83880 + n; for example, Star_3 is 83883. Star_7
                /// (859628) and Star_8 (911463) are outside that formula, and
                /// BonusSkill_Star_6_Plus is 826053.
                /// </summary>
                public const int Index = 55875;
                public const int SetOptionGroup = 55876;
                public const int Name = 55877;
                public const int SetItemCount = 55878;
                public const int BonusStatType = 55879;
                public const int BonusStatValue_Star_1 = 83881;
                public const int BonusStatValue_Star_2 = 83882;
                public const int BonusStatValue_Star_3 = 83883;
                public const int BonusStatValue_Star_4 = 83884;
                public const int BonusStatValue_Star_5 = 83885;
                public const int BonusStatValue_Star_6 = 83886;
                public const int BonusStatValue_Star_7 = 859628;
                public const int BonusStatValue_Star_8 = 911463;
                public const int BonusSkill_Star_6_Plus = 826053;
            }

            /// <summary>
            /// 장비 인벤 아이템 조합 재료 단축 사용 설정
            /// </summary>
            public static class ItemShortcutInfo
            {
                /// <summary>
                /// The three members are consecutive, 324449 to 324451.
                /// </summary>
                public const int Index = 324449;
                public const int TargetItemID = 324450;
                public const int ShortcutID = 324451;
            }

            /// <summary>
            /// 보석상자 - 컬렉션 단계 정보
            /// </summary>
            public static class JewelleryBox_Bonus
            {
                /// <summary>
                /// EnchantSum_Min and EnchantSum_Max are adjacent at 925068 and 925069. Index and
                /// CorrectionValue are at 924725 and 924727, and the class has no member at 924726.
                /// </summary>
                public const int Index = 924725;
                public const int EnchantSum_Min = 925068;
                public const int EnchantSum_Max = 925069;
                public const int CorrectionValue = 924727;
            }

            /// <summary>
            /// 보석상자 - 페이지 코스트
            /// </summary>
            public static class JewelleryBox_Page
            {
                /// <summary>
                /// Page is 924729. The five shape constants run from 924946 to 924950 in the order
                /// they are declared, not by number of sides, so Triangle (924947) is one above
                /// Quardrangle.
                /// </summary>
                public const int Page = 924729;
                public const int Quardrangle = 924946;
                public const int Triangle = 924947;
                public const int Circle = 924948;
                public const int Pentagon = 924949;
                public const int Octagon = 924950;
            }

            /// <summary>
            /// 보석상자 - 칸 정보
            /// </summary>
            public static class JewelleryBox_Slot
            {
                /// <summary>
                /// index and page are lower-case here, and C# names are case-sensitive, so
                /// JewelleryBox_Slot.Index or .Page will not compile against this class. The five
                /// members are consecutive, 924719 to 924723.
                /// </summary>
                public const int index = 924719;
                public const int page = 924720;
                public const int BlockPlusmin = 924721;
                public const int BlockPlusmax = 924722;
                public const int DiaPrice = 924723;
            }

            /// <summary>
            /// 보석 조합
            /// </summary>
            public static class JewelleryCompose
            {
                /// <summary>
                /// The four members run from 758227 to 758230, and the class has no Index constant.
                /// </summary>
                public const int NeedToMaterialValue = 758227;
                public const int RewardValue = 758228;
                public const int RewardGroup = 758229;
                public const int ComposeGoldValue = 758230;
            }

            /// <summary>
            /// 보석 확정 강화
            /// </summary>
            public static class JewelleryConfirmedEnchant
            {
                /// <summary>
                /// The nine members are consecutive, 925629 to 925637. TargetEnchantLvMin and
                /// TargetEnchantLvMax are the adjacent pair 925631 and 925632.
                /// </summary>
                public const int Index = 925629;
                public const int EnchantLv = 925630;
                public const int TargetEnchantLvMin = 925631;
                public const int TargetEnchantLvMax = 925632;
                public const int JewelleryValue = 925633;
                public const int AbradantCategory = 925634;
                public const int AbradantValue = 925635;
                public const int GoldValue = 925636;
                public const int BreakJewelleryUse = 925637;
            }

            /// <summary>
            /// 보석 강화
            /// </summary>
            public static class JewelleryGrowth
            {
                /// <summary>
                /// EnchantLevel through ExtractionGoldValue run from 758218 to 758224, and
                /// FailPreventItemID is separate at 798944. The success, fail and big-fail
                /// probabilities are 758219, 758220 and 758221. PlusEnchantInfo uses similar names
                /// at different numbers (826007, 825466 and 825467), so the two sets can't be
                /// swapped.
                /// </summary>
                public const int EnchantLevel = 758218;
                public const int SuccessProb = 758219;
                public const int FailProb = 758220;
                public const int BigFailProb = 758221;
                public const int MaterialValue = 758222;
                public const int EnchantGoldValue = 758223;
                public const int ExtractionGoldValue = 758224;
                public const int FailPreventItemID = 798944;
            }

            /// <summary>
            /// 보석
            /// </summary>
            public static class JewelleryStat
            {
                /// <summary>
                /// The eight members are consecutive, 758149 to 758156. Each option is followed by
                /// its _Value: Option1 is 758152 with 758153, and Option2 is 758154 with 758155.
                /// </summary>
                public const int Index = 758149;
                public const int JewelleryID = 758150;
                public const int JewelleryLevel = 758151;
                public const int Option1 = 758152;
                public const int Option1_Value = 758153;
                public const int Option2 = 758154;
                public const int Option2_Value = 758155;
                public const int Desc = 758156;
            }

            /// <summary>
            /// 보석상자 - 보석강화재료 리스트
            /// </summary>
            public static class Jewellery_EnchantMaterial
            {
                /// <summary>
                /// The three members are consecutive, 925595 to 925597.
                /// </summary>
                public const int Index = 925595;
                public const int Jewellery_SubCategory01 = 925596;
                public const int Jewellery_SubCategory02 = 925597;
            }

            /// <summary>
            /// 점핑 ㅡ 업적
            /// </summary>
            public static class Jumping_Achievement
            {
                /// <summary>
                /// Each of the seven Jumping_ classes has its own JumpingType constant: 892499
                /// here, 892486 in Jumping_ArkandQuest and 892481 in Jumping_CRLevel, among others.
                /// Code shared across these classes has to take JumpingType from the class it is
                /// reading.
                /// </summary>
                public const int Index = 892498;
                public const int JumpingType = 892499;
                public const int AchievementID = 892500;
            }

            /// <summary>
            /// 점핑 - 아크&퀘스트
            /// </summary>
            public static class Jumping_ArkandQuest
            {
                /// <summary>
                /// The four members run from 892485 to 892488 in declaration order.
                /// </summary>
                public const int Index = 892485;
                public const int JumpingType = 892486;
                public const int ArkandQuestID = 892487;
                public const int ArkandQuestCategoty = 892488;
            }

            /// <summary>
            /// 점핑 - 벨제뷔트&퀘스트
            /// </summary>
            public static class Jumping_BelzebueQuest
            {
                /// <summary>
                /// Each member here equals its Jumping_ArkandQuest counterpart plus 5. For example,
                /// Index is 892485 + 5 = 892490, and BelzebueQuestCategoty is 892488 + 5 = 892493.
                /// </summary>
                public const int Index = 892490;
                public const int JumpingType = 892491;
                public const int BelzebueQuestID = 892492;
                public const int BelzebueQuestCategoty = 892493;
            }

            /// <summary>
            /// 점핑 - CR_Level
            /// </summary>
            public static class Jumping_CRLevel
            {
                /// <summary>
                /// The three members are consecutive, 892480 to 892482.
                /// </summary>
                public const int Index = 892480;
                public const int JumpingType = 892481;
                public const int CharacterLevel = 892482;
            }

            /// <summary>
            /// 점핑 업적 ㅡ 던젼
            /// </summary>
            public static class Jumping_DungeonInfo
            {
                /// <summary>
                /// The four members are consecutive, 892502 to 892505.
                /// </summary>
                public const int Index = 892502;
                public const int JumpingType = 892503;
                public const int DungeonID = 892504;
                public const int Type = 892505;
            }

            /// <summary>
            /// 점핑 - 아이템
            /// </summary>
            public static class Jumping_Item
            {
                /// <summary>
                /// Index (892483) is out of order here. JumpingType through Value run from 892475
                /// to 892478, below Index.
                /// </summary>
                public const int Index = 892483;
                public const int JumpingType = 892475;
                public const int RewardType = 892476;
                public const int RewardParam = 892477;
                public const int Value = 892478;
            }

            /// <summary>
            /// 점핑 - 대체 보상
            /// </summary>
            public static class Jumping_ReplaceReward
            {
                /// <summary>
                /// This class repeats Jumping_Item's member names, but no single offset maps one
                /// class onto the other. Index differs by 24 (892483 to 892507), while RewardType
                /// differs by 33 (892476 to 892509).
                /// </summary>
                public const int Index = 892507;
                public const int JumpingType = 892508;
                public const int RewardType = 892509;
                public const int RewardParam = 892510;
                public const int Value = 892511;
            }

            /// <summary>
            /// 옵션:언어 설정
            /// </summary>
            public static class LanguageSetup
            {
                /// <summary>
                /// The twelve members run unbroken from 857446 to 857457. The ten language
                /// constants start with Korean at 857448, so the k-th language, counting from 0, is
                /// 857448 + k. For example, Thai at k = 8 is 857456.
                /// </summary>
                public const int Index = 857446;
                public const int SetType = 857447;
                public const int Korean = 857448;
                public const int English = 857449;
                public const int TraditionalChinese = 857450;
                public const int SimpleChinese = 857451;
                public const int Japanese = 857452;
                public const int Russian = 857453;
                public const int German = 857454;
                public const int Portuguese = 857455;
                public const int Thai = 857456;
                public const int French = 857457;
            }

            /// <summary>
            /// Mode(맵, 던젼)별 레벨 보정치 정보
            /// </summary>
            public static class LevelCorrectionPerMode
            {
                /// <summary>
                /// The four members are consecutive, 768771 to 768774. TargetMapID here (768773) is
                /// separate from MainMenuUIControll.TargetMapID (772756).
                /// </summary>
                public const int Index = 768771;
                public const int Mode = 768772;
                public const int TargetMapID = 768773;
                public const int Level = 768774;
            }

            /// <summary>
            /// 연결 된 맵
            /// </summary>
            public static class LinkedMap
            {
                /// <summary>
                /// LinkedMap_n is 15352 + n for n = 1 to 3. For n = 4 the formula gives 15356, but
                /// LinkedMap_4 is 15358, so the fourth link has to be read by name.
                /// </summary>
                public const int Index = 15351;
                public const int MapID = 15352;
                public const int LinkedMap_1 = 15353;
                public const int LinkedMap_2 = 15354;
                public const int LinkedMap_3 = 15355;
                public const int LinkedMap_4 = 15358;
            }

            /// <summary>
            /// 맵 로딩 컨텐츠
            /// </summary>
            public static class LoadingContentGroupInfo
            {
                /// <summary>
                /// This class and LoadingContentInfo carry the same summary text but different
                /// numbers. Group is 188609 here and 188606 there, and the runs are 188608 to
                /// 188613 and 188603 to 188606 respectively.
                /// </summary>
                public const int Index = 188608;
                public const int Group = 188609;
                public const int LoadingLayoutType = 188610;
                public const int BackGroundImage = 188611;
                public const int Title = 188612;
                public const int Desc = 188613;
            }

            /// <summary>
            /// 맵 로딩 컨텐츠
            /// </summary>
            public static class LoadingContentInfo
            {
                public const int Index = 188603;
                public const int LoadingContentType = 188604;
                public const int MapID = 188605;
                public const int Group = 188606;
            }

            /// <summary>
            /// 로그인 서버 목록
            /// </summary>
            public static class LoginServerRegion
            {
                /// <summary>
                /// Name (188628) lies between ID (188627) and IP (188629), although IP is declared
                /// first. IP and the URL constants are int keys, not strings, so they can't be
                /// passed where an address string is expected.
                /// </summary>
                public const int ID = 188627;
                public const int IP = 188629;
                public const int MaintenanceNoticeURL = 928879;
                public const int GameNoticeURL = 929005;
                public const int Name = 188628;
                public const int ServiceName = 324050;
                public const int HiveServerID = 262198;
                public const int ExtraDesc = 741565;
            }

            /// <summary>
            /// 필드보스 보상
            /// </summary>
            public static class MVPReward
            {
                /// <summary>
                /// RewardID (868975) skips 868974, and Desc jumps to 868991. Index, MVPType and
                /// Rank are consecutive from 868971.
                /// </summary>
                public const int Index = 868971;
                public const int MVPType = 868972;
                public const int Rank = 868973;
                public const int RewardID = 868975;
                public const int Desc = 868991;
            }

            /// <summary>
            /// 매크로 채팅 리스트
            /// </summary>
            public static class MacroChat
            {
                /// <summary>
                /// Index and ChatOrder are 328038 and 328039, Text skips to 328041, and the two
                /// chat-condition constants form a separate pair at 531408 and 531409.
                /// </summary>
                public const int Index = 328038;
                public const int ChatOrder = 328039;
                public const int MapChatCondition = 531408;
                public const int DungeonChatCondition = 531409;
                public const int Text = 328041;
            }

            /// <summary>
            /// 마법석 FX매핑
            /// </summary>
            public static class MagicStoneFxInfo
            {
                /// <summary>
                /// The four members are consecutive, 204890 to 204893.
                /// </summary>
                public const int Index = 204890;
                public const int MagicStonePParamID = 204891;
                public const int HeroID = 204892;
                public const int FxName = 204893;
            }

            /// <summary>
            /// 메인메뉴타입 전용 스크립트
            /// </summary>
            public static class MainMenuType
            {
                /// <summary>
                /// This class's name matches the MainMenuType constant (189814) inside
                /// MainMenuUIControll. Inside that class the simple name MainMenuType refers to the
                /// constant, so this class must be reached as _Field.MainMenuType from there.
                /// </summary>
                public const int ID = 312573;
            }

            /// <summary>
            /// 메인메뉴 UI 제어
            /// </summary>
            public static class MainMenuUIControll
            {
                /// <summary>
                /// MapType (189813) is declared after MainMenuType (189814) but is one lower.
                /// Enabled and Msg continue at 189815 and 189816, and TargetMapID is separate at
                /// 772756.
                /// </summary>
                public const int Index = 189812;
                public const int MainMenuType = 189814;
                public const int MapType = 189813;
                public const int TargetMapID = 772756;
                public const int Enabled = 189815;
                public const int Msg = 189816;
            }

            /// <summary>
            /// 맵
            /// </summary>
            public static class Map
            {
                /// <summary>
                /// ID, Desc, Name, SceneName and EventSystem are 1281 to 1285, although they are
                /// declared far apart. The other members are scattered across many ranges, so no
                /// Map key can be inferred from its position in the list.
                /// </summary>
                public const int ID = 1281;
                /// <summary>
                /// ServerID values of sibling classes differ by one: Map is 122656, Monster 122657,
                /// Npc 122658 and Passive 122659. Qualifying with the wrong class gives a
                /// plausible-looking number rather than an obviously wrong one.
                /// </summary>
                public const int ServerID = 122656;
                public const int Desc = 1282;
                public const int Name = 1283;
                /// <summary>
                /// The recommended level range is the adjacent pair 297152 and 297153, with Min
                /// below Max.
                /// </summary>
                public const int RecommendLevelRange_Min = 297152;
                public const int RecommendLevelRange_Max = 297153;
                public const int AllianceType = 28184;
                public const int Type = 1952;
                public const int DesignatedFaction = 842379;
                public const int IsStartField = 37144;
                public const int IsGuildTerritory = 739522;
                public const int Rideable = 82926;
                public const int HasChannel = 156274;
                public const int EnableAllianceFX = 748075;
                public const int BeyondExpDown = 866401;
                public const int WarPoint = 868811;
                public const int OutLawPoint = 879842;
                public const int APRatio = 926148;
                public const int ChannelDataName = 164033;
                public const int NavMeshName = 28187;
                public const int SceneName = 1284;
                public const int EventSystem = 1285;
                public const int GimmickPrefab = 8812;
                public const int BGM = 4592;
                public const int BGMRestartSec = 294643;
                public const int AmbientSound = 4593;
                public const int OpenLevel = 15349;
                /// <summary>
                /// Map's quest pair is 18147 and 18148, and NpcJob's pair with the same names is
                /// 18149 and 18150. The four keys sit side by side but belong to different classes.
                /// </summary>
                public const int OpenQuestID_Arkand = 18147;
                public const int OpenQuestID_Belzebue = 18148;
                public const int MiniMapNormal = 15857;
                public const int MiniMapLarge = 15858;
                public const int MapRoateAngle = 24239;
                /// <summary>
                /// The three revive constants are consecutive, 106659 to 106661. MaxHero,
                /// AreaLength and Load likewise run from 28188 to 28190.
                /// </summary>
                public const int ReviveNormal = 106659;
                public const int ReviveCash = 106660;
                public const int ReviveAuto_Time = 106661;
                public const int MaxHero = 28188;
                public const int AreaLength = 28189;
                public const int Load = 28190;
                public const int WeatherType = 739513;
                public const int MapObject = 113580;
                public const int Overcrowded = 250590;
            }

            /// <summary>
            /// 맵 버프 정보
            /// </summary>
            public static class MapBuff
            {
                /// <summary>
                /// The twelve members run unbroken from 768973 to 768984 in declaration order.
                /// BuffSkilln is 768979 + n; for example, BuffSkill2 is 768981.
                /// </summary>
                public const int Index = 768973;
                public const int ServerID = 768974;
                public const int BuffOnType = 768975;
                public const int BuffOnParam1 = 768976;
                public const int BuffOnParam2 = 768977;
                public const int MapID = 768978;
                public const int AllianceType = 768979;
                public const int BuffSkill1 = 768980;
                public const int BuffSkill2 = 768981;
                public const int BuffSkill3 = 768982;
                public const int BuffNoticeMessageID = 768983;
                public const int BuffOffTime = 768984;
            }

            /// <summary>
            /// 맵 채널
            /// </summary>
            public static class MapChannel
            {
                /// <summary>
                /// ID through Name run from 154896 to 154899. ArkandMaxHero skips 154900 and is
                /// 154901, with BelzebueMaxHero at 154902. These differ from Map.MaxHero (28188).
                /// </summary>
                public const int ID = 154896;
                public const int ChannelID = 154897;
                public const int MainMap = 154898;
                public const int Name = 154899;
                public const int ArkandMaxHero = 154901;
                public const int BelzebueMaxHero = 154902;
            }

            /// <summary>
            /// 던전타입 몬스터 동적 리스폰 시간 정보
            /// </summary>
            public static class MapDynamicRespawnTime
            {
                /// <summary>
                /// The four members are consecutive, 813872 to 813875.
                /// </summary>
                public const int Index = 813872;
                public const int MapID = 813873;
                public const int OverCharCount = 813874;
                public const int DecreaseRatio = 813875;
            }

            /// <summary>
            /// 맵 간 이동 시 필요 재화 정보
            /// </summary>
            public static class MapTeleportCost
            {
                /// <summary>
                /// CostParam is declared third but holds 813160, the highest value here. MapID,
                /// CostType and Amount are 813040 to 813042.
                /// </summary>
                public const int MapID = 813040;
                public const int CostType = 813041;
                public const int CostParam = 813160;
                public const int Amount = 813042;
            }

            /// <summary>
            /// 맵 이벤트 정보-트리거 기반
            /// </summary>
            public static class MapTrigger
            {
                /// <summary>
                /// TriggerCommandRepeat (824570) and TriggerOnOff (813053) are declared between
                /// TriggerIndex (777212) and TriggerProc (777213), so the numeric run in this class
                /// does not follow the listing.
                /// </summary>
                public const int Index = 777210;
                public const int MapID = 777211;
                public const int TriggerIndex = 777212;
                public const int TriggerCommandRepeat = 824570;
                public const int TriggerOnOff = 813053;
                public const int TriggerProc = 777213;
                public const int ProcValue1 = 777214;
                public const int TriggerCondition = 777215;
                public const int TriggerConditionTargetType = 777216;
                public const int ConditionValue1 = 777217;
                /// <summary>
                /// ConditionValue1 to 3 are 777217, 799814 and 824642, so none can be reached by
                /// adding an offset to another.
                /// </summary>
                public const int ConditionValue2 = 799814;
                public const int ConditionValue3 = 824642;
                public const int TriggerCommand = 777218;
                public const int TriggerCommandTargetType = 777219;
                public const int CommandValue1 = 777220;
                public const int CommandValue2 = 777221;
                /// <summary>
                /// CommandValue2 is CommandValue1 + 1, but CommandValue3 (777238) is 17 past
                /// CommandValue2, and CommandValue5 is at 813499. An index such as CommandValue + n
                /// can't be computed.
                /// </summary>
                public const int CommandValue3 = 777238;
                public const int CommandValue4 = 777239;
                public const int CommandValue5 = 813499;
            }

            /// <summary>
            /// 매칭 필터 그룹
            /// </summary>
            public static class MatchingConditionGroup
            {
                /// <summary>
                /// The five members are consecutive, 824412 to 824416. RangeMin and RangeMax are
                /// 824415 and 824416.
                /// </summary>
                public const int Index = 824412;
                public const int MatchingConditionType = 824413;
                public const int GroupIndex = 824414;
                public const int RangeMin = 824415;
                public const int RangeMax = 824416;
            }

            /// <summary>
            /// 입장 매칭 설정
            /// </summary>
            public static class MatchingRule
            {
                /// <summary>
                /// The original run of this class is 309257 to 309265, from Index to
                /// ExistMatchingRule, apart from the members inserted between them. The inserted
                /// members come from the 762740, 8247xx, 8269xx, 828052 and 317887 ranges.
                /// </summary>
                public const int Index = 309257;
                public const int MatchingMapType = 309258;
                public const int KeepMatchedRoom = 309259;
                public const int EnableTresspass = 309260;
                public const int EnableSameAllianceMatch = 762740;
                public const int ExistMatchingRecruit = 824790;
                public const int MatchingBattlePowerCorrection = 826964;
                public const int BattlePowerDecreasePointByLose = 828052;
                public const int MatchingRecruitSecond = 824791;
                public const int MatchingFailedAddPoint = 824792;
                public const int MatchingRecruitInviteFirstTime = 824976;
                public const int MatchingRecruitInviteSecondTime = 824977;
                public const int EnableImmediateStart = 317887;
                public const int IsOneSideMember = 309261;
                public const int MemberCount = 309262;
                public const int ExistEvadeMatch = 309263;
                public const int ExistEvadeMatchTime = 309264;
                public const int ExistMatchingRule = 309265;
                /// <summary>
                /// ExistMatchingGroup_n is 824406 + n; for example, group 3 is 824409.
                /// MatchingConditionGroup.Index, at 824412, belongs to a different class and is not
                /// a fifth group.
                /// </summary>
                public const int ExistMatchingGroup_1 = 824407;
                public const int ExistMatchingGroup_2 = 824408;
                public const int ExistMatchingGroup_3 = 824409;
                public const int ExistMatchingGroup_4 = 824410;
            }

            /// <summary>
            /// AI패턴 개별설정
            /// </summary>
            public static class MobAI
            {
                /// <summary>
                /// The seven members are consecutive, 826341 to 826347.
                /// </summary>
                public const int Index = 826341;
                public const int MobID = 826342;
                public const int AIIndex = 826343;
                public const int ConditionType = 826344;
                public const int ConditionValue1 = 826345;
                public const int ActType = 826346;
                public const int ActValue1 = 826347;
            }

            /// <summary>
            /// 몬스터
            /// </summary>
            public static class Monster
            {
                /// <summary>
                /// ID, Desc, Name, BaseModel, Timeline and BaseStatID are 1490 to 1495. Several
                /// keys here sit one below their Npc counterparts: LabelHeight is 38398 against
                /// 38399 and Location is 90436 against 90437. Scale (1515) is one above Npc.Scale
                /// (1514).
                /// </summary>
                public const int ID = 1490;
                public const int ServerID = 122657;
                public const int Desc = 1491;
                public const int SceneName = 9046;
                public const int Name = 1492;
                public const int Title = 320368;
                public const int OpenName = 320369;
                public const int BaseModel = 1493;
                public const int Scale = 1515;
                public const int Radius = 1832;
                public const int WalkSpeed = 1901;
                public const int Timeline = 1494;
                public const int SkillActionFile = 151611;
                public const int BaseStatID = 1495;
                public const int AIDataID = 1833;
                public const int Type = 1834;
                public const int Level = 1500;
                public const int ShowLevel = 883850;
                public const int Propensity = 1838;
                public const int UseBigSizeHP = 842194;
                public const int Weight = 1846;
                public const int Collision = 1848;
                public const int Exp = 6036;
                public const int Ether = 123109;
                public const int BeyondExp = 866402;
                public const int MezImmune = 30080;
                public const int AlwaysAnimate = 29659;
                public const int BossAttackResistRatio = 884262;
                public const int SpawnAniName = 29533;
                public const int DeactivateAniName = 29593;
                public const int DeadSound = 1850;
                public const int DeadType = 1851;
                public const int NoHitBoneEffect = 24435;
                public const int SkinType = 1852;
                public const int HasRotateAni = 24714;
                public const int RotateSpeed = 24715;
                public const int LabelHeight = 38398;
                public const int RewardGroupID = 56043;
                /// <summary>
                /// EventRewardID_0n is 738935 + n; for example, EventRewardID_03 is 738938.
                /// </summary>
                public const int EventRewardID_01 = 738936;
                public const int EventRewardID_02 = 738937;
                public const int EventRewardID_03 = 738938;
                public const int EssenceReward = 875597;
                public const int OutLawPointReward = 879944;
                public const int Location = 90436;
                public const int SizeType = 151538;
                public const int IsNpc = 152292;
                public const int Faction = 153297;
                public const int LvDiffType = 757211;
                public const int EnableDuplicateReward = 756835;
                public const int FixedPosition = 763979;
                public const int Portrait = 764281;
            }

            /// <summary>
            /// 몬스터 세력
            /// </summary>
            public static class MonsterFaction
            {
                /// <summary>
                /// FactionType is 152790. For factions 1 to 6, ID_Faction_n is 152790 + n. For
                /// factions 7 to 10 it is 294135 + n, so ID_Faction_7 is 294142.
                /// </summary>
                public const int FactionType = 152790;
                public const int ID_Faction_1 = 152791;
                public const int ID_Faction_2 = 152792;
                public const int ID_Faction_3 = 152793;
                public const int ID_Faction_4 = 152794;
                public const int ID_Faction_5 = 152795;
                public const int ID_Faction_6 = 152796;
                public const int ID_Faction_7 = 294142;
                public const int ID_Faction_8 = 294143;
                public const int ID_Faction_9 = 294144;
                public const int ID_Faction_10 = 294145;
            }

            /// <summary>
            /// 몬스터 이름 바꾸기
            /// </summary>
            public static class MonsterNameControl
            {
                /// <summary>
                /// Title (214835) and OpenName (214836) are lower than Index (214841). They also
                /// differ from Monster.Title (320368) and Monster.OpenName (320369), despite the
                /// shared names.
                /// </summary>
                public const int Index = 214841;
                public const int Target = 214842;
                public const int Title = 214835;
                public const int OpenName = 214836;
            }

            /// <summary>
            /// 몬스터 레이드 메세지
            /// </summary>
            public static class MultiRaidMsgInfo
            {
                /// <summary>
                /// Index (816965) is the highest member here. MapID through Desc run from 816961 to
                /// 816964.
                /// </summary>
                public const int Index = 816965;
                public const int MapID = 816961;
                public const int TargetObject = 816962;
                public const int MsgType = 816963;
                public const int Desc = 816964;
            }

            /// <summary>
            /// 신규 유저 출석 보상
            /// </summary>
            public static class NewUserAttendReward
            {
                /// <summary>
                /// The five members run from 300186 to 300190. The class has no Index, and Day is
                /// the lowest key.
                /// </summary>
                public const int Day = 300186;
                public const int Desc = 300187;
                public const int RewardType = 300188;
                public const int RewardParam = 300189;
                public const int RewardAmount = 300190;
            }

            /// <summary>
            /// NPC
            /// </summary>
            public static class Npc
            {
                /// <summary>
                /// Relation is 6690, and JobID_n is 6690 + n for n = 1 to 3.
                /// </summary>
                public const int ID = 1457;
                public const int ServerID = 122658;
                public const int Desc = 1458;
                public const int Name = 1459;
                public const int Gender = 302026;
                public const int Title = 38958;
                public const int MiniPortrait = 103381;
                public const int BaseModel = 1460;
                public const int Scale = 1514;
                public const int Radius = 1477;
                public const int InteractionRadius = 106654;
                public const int InteractionStopRadius = 106663;
                public const int Relation = 6690;
                public const int JobID_1 = 6691;
                public const int JobID_2 = 6692;
                public const int JobID_3 = 6693;
                public const int BaseTalkID = 6694;
                public const int LabelHeight = 38399;
                public const int CameraCloseupHeight = 99251;
                public const int IgnoreRotation = 113319;
                public const int Important = 23112;
                public const int DisplayOrder = 317333;
                public const int Location = 90437;
                public const int Portrait = 100814;
                public const int CutSceneID = 262196;
            }

            /// <summary>
            /// NPC역할
            /// </summary>
            public static class NpcJob
            {
                /// <summary>
                /// ID is 15409 and Type skips to 15411. The talk constants run from 15416 to 15418
                /// after OpenLevel (15414), and 15415 is not used in this class.
                /// </summary>
                public const int ID = 15409;
                public const int Type = 15411;
                public const int Name = 15412;
                public const int Desc = 15413;
                public const int Icon = 19190;
                public const int ContentsTypeID = 295006;
                public const int OpenLevel = 15414;
                public const int Closeup = 19191;
                public const int OpenQuestID_Arkand = 18149;
                public const int OpenQuestID_Belzebue = 18150;
                public const int ShopBaseID = 85029;
                public const int StartTalkID = 15416;
                public const int EndTalkID = 15417;
                public const int DisableTalkID = 15418;
            }

            /// <summary>
            /// 금일의 업적
            /// </summary>
            public static class OneDayAchievement
            {
                /// <summary>
                /// The five members are consecutive, 316443 to 316447. MinLv and MaxLv are 316445
                /// and 316446.
                /// </summary>
                public const int Index = 316443;
                public const int Title = 316444;
                public const int MinLv = 316445;
                public const int MaxLv = 316446;
                public const int Group = 316447;
            }

            /// <summary>
            /// 해금 조건
            /// </summary>
            public static class OpenCondition
            {
                /// <summary>
                /// Index and OpenGroupName are the adjacent pair 798975 and 798976.
                /// </summary>
                public const int Index = 798975;
                public const int OpenGroupName = 798976;
            }

            /// <summary>
            /// 이벤트 오픈 정보
            /// </summary>
            public static class OpenEventInfo
            {
                /// <summary>
                /// ID through MapEventTag would run unbroken from 87494 to 87506 without the
                /// members inserted among them. In that run, Paramn is 87501 + n, so Param3 is
                /// 87504.
                /// </summary>
                public const int ID = 87494;
                public const int ServerID = 122672;
                public const int RegionCode = 812811;
                public const int Desc = 87495;
                public const int Day = 87496;
                public const int OpenHour = 87497;
                public const int OpenMinute = 87498;
                public const int OpenMaxCorrectionMinute = 87499;
                public const int OpenDuration = 87500;
                public const int NoticeMinute = 106556;
                public const int NoticeCount = 151540;
                public const int BroadcastRepeat = 317560;
                public const int OngoingMessageID = 319350;
                public const int BroadcastText = 317561;
                public const int NoticeLayer = 317562;
                public const int StartLayer = 317563;
                public const int ContentsIcon = 317564;
                /// <summary>
                /// NoticeCount (151540) directly precedes the three message constants at 151541 to
                /// 151543, although it is declared several lines above them.
                /// </summary>
                public const int NoticeMessageID = 151541;
                public const int StartMessageID = 151542;
                public const int EndMessageID = 151543;
                public const int Type = 87501;
                public const int Param1 = 87502;
                public const int Param2 = 87503;
                public const int Param3 = 87504;
                public const int SpawnAreaName = 87505;
                public const int MapEventTag = 87506;
            }

            /// <summary>
            /// 옵션
            /// </summary>
            public static class Options
            {
                /// <summary>
                /// Button_1 to Button_3 are 152153 to 152155. Button_4 (295012) and Button_5
                /// (531424) break that pattern, so the buttons can't be indexed by offset.
                /// </summary>
                public const int ID = 152148;
                public const int OptionCategory = 152149;
                public const int OptionType = 152150;
                public const int Form = 152151;
                public const int Name = 152152;
                public const int Button_1 = 152153;
                public const int Button_2 = 152154;
                public const int Button_3 = 152155;
                public const int Button_4 = 295012;
                public const int Button_5 = 531424;
                public const int Info = 152156;
                public const int Default = 152245;
                public const int Dim = 215449;
                public const int WarningIndex = 320497;
                public const int WarningDesc = 320498;
                public const int PreCheckFailDesc = 531430;
            }

            /// <summary>
            /// 시련 보상 세부 EXP
            /// </summary>
            public static class OrdealExpTable
            {
                /// <summary>
                /// The four rank columns run from 320503 to 320506 in the order C, B, A, S.
                /// </summary>
                public const int Index = 320500;
                public const int HeroLevel = 320501;
                public const int DungeonID = 320502;
                public const int Rank_C_Exp = 320503;
                public const int Rank_B_Exp = 320504;
                public const int Rank_A_Exp = 320505;
                public const int Rank_S_Exp = 320506;
            }

            /// <summary>
            /// PVP 보정치
            /// </summary>
            public static class PVPCorrection
            {
                /// <summary>
                /// Hero and the four class constants run from 299183 to 299187. Mode, declared
                /// between them, is 851731.
                /// </summary>
                public const int ID = 299182;
                public const int Hero = 299183;
                public const int Mode = 851731;
                public const int Warrior = 299184;
                public const int Assassin = 299185;
                public const int Mage = 299186;
                public const int Gunslinger = 299187;
            }

            /// <summary>
            /// 패시브스킬
            /// </summary>
            public static class Passive
            {
                /// <summary>
                /// ID is 55514, and OwnerHero through StatValue run from 55516 to 55521, skipping
                /// 55515. The slot and description names are 63991 and 63992, and
                /// PassiveBonusGroup.SlotName continues at 63993.
                /// </summary>
                public const int ID = 55514;
                public const int ServerID = 122659;
                public const int PassiveSlotName = 63991;
                public const int PassiveDescName = 63992;
                public const int OwnerHero = 55516;
                public const int ActiveHeroLevel = 55517;
                public const int MaxLevelup = 55518;
                public const int LevelupPoint = 55519;
                public const int StatType = 55520;
                public const int StatValue = 55521;
                public const int Icon = 56150;
                public const int MinLv = 812926;
                public const int MaxLv = 812927;
            }

            /// <summary>
            /// 패시브스킬보너스
            /// </summary>
            public static class PassiveBonusGroup
            {
                /// <summary>
                /// The class runs from 55551 to 55556, and PassiveID_n is 55552 + n. IsPassiveSkill
                /// (84511) and SlotName (63993) lie outside that run.
                /// </summary>
                public const int Group = 55551;
                public const int OwnerHero = 55552;
                public const int PassiveID_1 = 55553;
                public const int PassiveID_2 = 55554;
                public const int PassiveID_3 = 55555;
                public const int BonusSkill = 55556;
                public const int IsPassiveSkill = 84511;
                public const int SlotName = 63993;
            }

            /// <summary>
            /// 패시브카드 감정
            /// </summary>
            public static class PassiveCardAppraisal
            {
                /// <summary>
                /// AppraisalProb (858072) is declared between AppraisalName (848451) and
                /// AppraisalPercentMin (848452) but lies far outside their range.
                /// </summary>
                public const int Index = 848450;
                public const int AppraisalName = 848451;
                public const int AppraisalProb = 858072;
                public const int AppraisalPercentMin = 848452;
                public const int AppraisalPercentMax = 848453;
            }

            /// <summary>
            /// 강화 비용
            /// </summary>
            public static class PassiveCardCost
            {
                /// <summary>
                /// The eight members are consecutive, 848441 to 848448.
                /// </summary>
                public const int PassiveCardLv = 848441;
                public const int EnchantCostItem = 848442;
                public const int EnchantCostItemValue = 848443;
                public const int EnchantCostGold = 848444;
                public const int ResetDia = 848445;
                public const int ResetRuby = 848446;
                public const int ResetGold = 848447;
                public const int ResetMagicCard = 848448;
            }

            /// <summary>
            /// 패시브 카드 강화
            /// </summary>
            public static class PassiveCardEnchant
            {
                /// <summary>
                /// Each second-stat constant is its first-stat counterpart plus 91. CardStatID01 is
                /// 848346 and CardStatID02 is 848437; CardStatValue01_Max is 848348 and
                /// CardStatValue02_Max is 848439.
                /// </summary>
                public const int Index = 848343;
                public const int PassiveEnchantGroup = 848344;
                public const int CardLevel = 848345;
                public const int CardStatID01 = 848346;
                public const int CardStatValue01_Min = 848347;
                public const int CardStatValue01_Max = 848348;
                public const int CardStatID02 = 848437;
                public const int CardStatValue02_Min = 848438;
                public const int CardStatValue02_Max = 848439;
            }

            /// <summary>
            /// 패시브 카드 정보
            /// </summary>
            public static class PassiveCardInfo
            {
                /// <summary>
                /// Apart from CardOrder (850067), the members run from 848252 to 848261 with 848255
                /// unused. CardOrder is declared fourth.
                /// </summary>
                public const int Index = 848252;
                public const int CardName = 848253;
                public const int TargetHero = 848254;
                public const int CardOrder = 850067;
                public const int CardDirection = 848256;
                public const int ActiveCostItem = 848257;
                public const int ActiveCostItemValue = 848258;
                public const int ActiveCostGold = 848259;
                public const int EnchantGroup = 848260;
                public const int CardIconPath = 848261;
            }

            /// <summary>
            /// 카드 조합
            /// </summary>
            public static class PassiveCardSet
            {
                /// <summary>
                /// SetStat0n is 857393 + 2n, and its _Value is one higher. SetStat01 is 857395 with
                /// 857396, and SetStat02 is 857397 with 857398.
                /// </summary>
                public const int Index = 857392;
                public const int CardGradeGroup = 857393;
                public const int RetentionNum = 857394;
                public const int SetStat01 = 857395;
                public const int SetStat01_Value = 857396;
                public const int SetStat02 = 857397;
                public const int SetStat02_Value = 857398;
            }

            /// <summary>
            /// 패치 로딩 정보
            /// </summary>
            public static class PatchLoadingInfo
            {
                /// <summary>
                /// The three members are consecutive, 41234 to 41236.
                /// </summary>
                public const int Index = 41234;
                public const int LodingImageName = 41235;
                public const int Story = 41236;
            }

            /// <summary>
            /// SkillSetlList
            /// </summary>
            public static class PhaseSkillList
            {
                /// <summary>
                /// For n = 1 to 7, SkillID_n is 111990 + n and Skill_Probability_n is 115265 + 2n;
                /// for example, n = 7 gives 111997 and 115279. For n = 8 to 10 the pair is 767652 +
                /// 2(n − 8) and one more, so n = 9 gives 767654 and 767655.
                /// </summary>
                public const int ID = 111990;
                public const int SkillID_1 = 111991;
                public const int Skill_Probability_1 = 115267;
                public const int SkillID_2 = 111992;
                public const int Skill_Probability_2 = 115269;
                public const int SkillID_3 = 111993;
                public const int Skill_Probability_3 = 115271;
                public const int SkillID_4 = 111994;
                public const int Skill_Probability_4 = 115273;
                public const int SkillID_5 = 111995;
                public const int Skill_Probability_5 = 115275;
                public const int SkillID_6 = 111996;
                public const int Skill_Probability_6 = 115277;
                public const int SkillID_7 = 111997;
                public const int Skill_Probability_7 = 115279;
                public const int SkillID_8 = 767652;
                public const int Skill_Probability_8 = 767653;
                public const int SkillID_9 = 767654;
                public const int Skill_Probability_9 = 767655;
                public const int SkillID_10 = 767656;
                public const int Skill_Probability_10 = 767657;
            }

            /// <summary>
            /// 강화 정보
            /// </summary>
            public static class PlusEnchantInfo
            {
                /// <summary>
                /// The members are scattered. Index is 825459 and PlusLv 825461; the three costs
                /// are 825462 to 825464; FailProb and BigFailProb are 825466 and 825467;
                /// SucceedProb sits apart at 826007.
                /// </summary>
                public const int Index = 825459;
                public const int Grade = 860219;
                public const int Equipment_ItemMiddleCategory = 868479;
                public const int PlusLv = 825461;
                public const int Scroll_ItemMiddleCategory = 826111;
                public const int Cost_NeedScroll = 825462;
                public const int ItemMiddleCategory = 826006;
                public const int Cost_EnchantStone = 825463;
                public const int Cost_Gold = 825464;
                public const int SucceedProb = 826007;
                public const int SucceedProb_Event1 = 878138;
                public const int SucceedProb_Event2 = 878139;
                public const int FailProb = 825466;
                public const int BigFailProb = 825467;
                public const int FailPoint = 893357;
                public const int BigFailPoint = 893358;
                /// <summary>
                /// The succession pair is adjacent at 827443 and 827444. It is separate from
                /// ItemEnchantInfo's per-tier succession constants, which run from 186282.
                /// </summary>
                public const int Succession_Gold_Plus = 827443;
                public const int Succession_Stone_Plus = 827444;
            }

            /// <summary>
            /// 강화 추가 스텟 값
            /// </summary>
            public static class PlusEnchantValue
            {
                /// <summary>
                /// Index through LvGroup run from 825469 to 825472. The stat-value constants are
                /// 826009 and 826010 for Basic and Rnd, with Sub at 827522 and AddStat at 826058.
                /// </summary>
                public const int Index = 825469;
                public const int ItemGrade = 825470;
                public const int ItemMiddleCategory = 825471;
                public const int LvGroup = 825472;
                public const int AddStat = 826058;
                public const int Basic_AddStatValue = 826009;
                public const int Sub_AddStatValue = 827522;
                public const int Rnd_AddStatValue = 826010;
            }

            /// <summary>
            /// 무법 포인트 교환상점 items
            /// </summary>
            public static class PointExchangeInfo
            {
                /// <summary>
                /// index is lower-case here, as in JewelleryBox_Slot, so PointExchangeInfo.Index
                /// will not compile. OutLawPoint (880177) differs from Map.OutLawPoint (879842).
                /// </summary>
                public const int index = 881550;
                public const int OutLawPoint = 880177;
                public const int ExchangeType = 881551;
                public const int ExchangeItemID = 880178;
                public const int ExchangeItemAmount = 881552;
                public const int ExchangeMax = 881554;
                public const int ItemValue = 880179;
            }

            /// <summary>
            /// 우편 컨텐츠 리스트
            /// </summary>
            public static class PostContents
            {
                /// <summary>
                /// The two link constants are adjacent at 146152 and 146153. Contents (103377) lies
                /// just above PostInfo's 103366 to 103371 run but is not part of it.
                /// </summary>
                public const int Contents = 103377;
                public const int LinkPostInfoID_1 = 146152;
                public const int LinkPostInfoID_2 = 146153;
            }

            /// <summary>
            /// 우편 정보
            /// </summary>
            public static class PostInfo
            {
                /// <summary>
                /// ID through PostDesc run from 103366 to 103371. Belonging is declared before
                /// ItemID and ItemAmount, yet at 111661 it is the highest of that trio, whose other
                /// two are 111659 and 111660.
                /// </summary>
                public const int ID = 103366;
                public const int ServerID = 213588;
                public const int Retention = 103367;
                public const int Icon_N = 103368;
                public const int Icon_O = 103369;
                public const int PostTitle = 103370;
                public const int PostDesc = 103371;
                public const int Belonging = 111661;
                public const int ItemID = 111659;
                public const int ItemAmount = 111660;
                public const int IMS_Action_ID = 755239;
                public const int NoticeMessage = 748150;
            }
        }
    }
}
