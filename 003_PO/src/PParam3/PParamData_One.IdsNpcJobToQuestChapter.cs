/*
 * Declares fixed integer identifiers as nested enums of the partial class PParamData_One, grouped
 * by kind: NPC jobs, open events, passives, phase skill lists, post contents, post info, push info
 * and quest chapters. No code runs here, and the enums share no state or call order. Each member
 * names one int value, so moving between an enum and int is a plain cast. Values are fixed at
 * compile time, so editing a number changes what every cast or comparison against that member
 * yields, while renaming a member changes only ToString and Enum.Parse results.
 */
namespace PParam3
{
    /// <summary>
    /// 파라미터 Id 정보
    /// </summary>
    public partial class PParamData_One
    {

        #region ETC

        /// <summary>
        /// The underlying type is int, and every member has an explicit value, so reordering
        /// members changes nothing but editing a value does. Values are unique, so ToString on a
        /// member returns its own name. An int that is not listed is still accepted by a cast, and
        /// its ToString returns only digits: (_ID_NpcJob)89877 prints "89877".
        /// </summary>
        public enum _ID_NpcJob
        {
            Job_Dragonfootman = 56981,
            Job_WareHouse = 89876,
            Job_TownShop = 89879,
            Job_BlackMarket = 89880,
            /// <summary>
            /// Job_Alliance through Job_Guild form one contiguous run, 110209 to 110217, nine
            /// values. The earlier jobs have gaps, for example 89876 then 89879, so adding 1 does
            /// not step between them.
            /// </summary>
            Job_Alliance = 110209,
            Job_Smithy = 110210,
            Job_Skill = 110211,
            Job_Achievement = 110212,
            Job_Title = 110213,
            Job_Ride = 110214,
            Job_Mail = 110215,
            Job_RVR = 110216,
            Job_Guild = 110217,
            Job_Relic = 151447,
            Job_GuildShop = 740024,
            Job_GuildRaid = 756108,
            /// <summary>
            /// The four OutLaw shop jobs are contiguous, 880749 to 880752, so Job_OutLawShop_01 + 3
            /// equals Job_OutLawShop_04.
            /// </summary>
            Job_OutLawShop_01 = 880749,
            Job_OutLawShop_02 = 880750,
            Job_OutLawShop_03 = 880751,
            Job_OutLawShop_04 = 880752,
            /// <summary>
            /// JOB_NONE is the only zero-valued member in these enums, so default(_ID_NpcJob) and
            /// any unset field of this type read as JOB_NONE. Although it is declared last,
            /// Enum.GetValues lists it first because that method sorts by value, not by declaration
            /// order.
            /// </summary>
            JOB_NONE = 0,
        }

        /// <summary>
        /// No member is zero, so default(_ID_OpenEventInfo) is an unnamed value: Enum.IsDefined
        /// returns false for it and ToString gives "0". The same holds for every enum after
        /// _ID_NpcJob in this file.
        /// </summary>
        public enum _ID_OpenEventInfo
        {
            OES_Occupy_1 = 113637,
            OES_Occupy_2 = 113638,
            OET_Arena_1 = 181685,
            OET_Arena_2 = 181686,
            OET_Arena_3 = 181701,
            OET_Deathmatch_1 = 300165,
            OET_Deathmatch_2 = 300166,
            OET_Deathmatch_3 = 300167,
            OET_Deathmatch_4 = 300168,
            OET_GuildOccupy_Noty_1 = 734835,
            OET_GuildOccupy_Noty_2 = 734836,
            OET_GuldOccupy_MatchStart_1 = 734837,
            OET_GuldOccupy_MatchStart_2 = 734838,
            /// <summary>
            /// The GuildOccupy members come in two runs: Noty_1, Noty_2 and MatchStart_1,
            /// MatchStart_2 at 734835 to 734838, then Noty_3 to Noty_5 at 736434 to 736436. So
            /// Noty_2 + 1 is 734837, which is MatchStart_1, not Noty_3.
            /// </summary>
            OET_GuildOccupy_Noty_3 = 736434,
            OET_GuildOccupy_Noty_4 = 736435,
            OET_GuildOccupy_Noty_5 = 736436,
            OET_GuldOccupy_MatchStart_3 = 736456,
            OET_GuldOccupy_MatchStart_4 = 736457,
            OET_GuldOccupy_MatchStart_5 = 736458,
            OES_GreatBattle_1 = 757751,
            OES_GreatBattle_2 = 757752,
            /// <summary>
            /// The _US members run contiguously from 812814 to 812835, 22 values, while the plain
            /// members are scattered. No fixed offset links a member to its _US twin: OES_Occupy_1
            /// goes 113637 to 812814, but OET_Arena_1 goes 181685 to 812816.
            /// </summary>
            OES_Occupy_1_US = 812814,
            OES_Occupy_2_US = 812815,
            OET_Arena_1_US = 812816,
            OET_Arena_2_US = 812817,
            OET_Arena_3_US = 812818,
            /// <summary>
            /// OET_Arena_4_US has no plain counterpart, because the plain Arena group stops at
            /// OET_Arena_3. The two sets are therefore not one-to-one, and Enum.Parse on
            /// "OET_Arena_4", the name left after removing "_US", throws ArgumentException.
            /// </summary>
            OET_Arena_4_US = 812819,
            OET_Deathmatch_1_US = 812820,
            OET_Deathmatch_2_US = 812821,
            OET_Deathmatch_3_US = 812822,
            OET_Deathmatch_4_US = 812823,
            OET_GuildOccupy_Noty_1_US = 812824,
            OET_GuildOccupy_Noty_2_US = 812825,
            OET_GuildOccupy_Noty_3_US = 812826,
            OET_GuildOccupy_Noty_4_US = 812827,
            OET_GuildOccupy_Noty_5_US = 812828,
            OET_GuldOccupy_MatchStart_1_US = 812829,
            OET_GuldOccupy_MatchStart_2_US = 812830,
            OET_GuldOccupy_MatchStart_3_US = 812831,
            OET_GuldOccupy_MatchStart_4_US = 812832,
            OET_GuldOccupy_MatchStart_5_US = 812833,
            OES_GreatBattle_1_US = 812834,
            OES_GreatBattle_2_US = 812835,
        }

        /// <summary>
        /// Each letter group has nine members. W, A and M share one contiguous run, 55523 to 55549,
        /// so each group starts 9 after the previous one: A_PASSIVE_1 = 55523 + 9 = 55532, and
        /// M_PASSIVE_1 = 55532 + 9 = 55541.
        /// </summary>
        public enum _ID_Passive
        {
            W_PASSIVE_1 = 55523,
            W_PASSIVE_2 = 55524,
            W_PASSIVE_3 = 55525,
            W_PASSIVE_4 = 55526,
            W_PASSIVE_5 = 55527,
            W_PASSIVE_6 = 55528,
            W_PASSIVE_7 = 55529,
            W_PASSIVE_8 = 55530,
            W_PASSIVE_9 = 55531,
            A_PASSIVE_1 = 55532,
            A_PASSIVE_2 = 55533,
            A_PASSIVE_3 = 55534,
            A_PASSIVE_4 = 55535,
            A_PASSIVE_5 = 55536,
            A_PASSIVE_6 = 55537,
            A_PASSIVE_7 = 55538,
            A_PASSIVE_8 = 55539,
            A_PASSIVE_9 = 55540,
            M_PASSIVE_1 = 55541,
            M_PASSIVE_2 = 55542,
            M_PASSIVE_3 = 55543,
            M_PASSIVE_4 = 55544,
            M_PASSIVE_5 = 55545,
            M_PASSIVE_6 = 55546,
            M_PASSIVE_7 = 55547,
            M_PASSIVE_8 = 55548,
            M_PASSIVE_9 = 55549,
            /// <summary>
            /// The G group starts a separate run at 134179, so another +9 step from M_PASSIVE_1
            /// (55541 + 9 = 55550) does not reach it. Within G, G_PASSIVE_1 + 8 = 134187 =
            /// G_PASSIVE_9.
            /// </summary>
            G_PASSIVE_1 = 134179,
            G_PASSIVE_2=134180,
            G_PASSIVE_3=134181,
            G_PASSIVE_4=134182,
            G_PASSIVE_5=134183,
            G_PASSIVE_6=134184,
            G_PASSIVE_7=134185,
            G_PASSIVE_8=134186,
            G_PASSIVE_9=134187,
        }

        /// <summary>
        /// Declaration order is not value order here: Berserker_Maid_02 (871835) is declared before
        /// Gunslinger_Viscount_01 (871520). Enum.GetValues and Enum.GetNames return members sorted
        /// by value, so they list these members in a different order from the source.
        /// </summary>
        public enum _ID_PhaseSkillList
        {
            P_S_L_Battlefield_01_Dragon_Phase_1 = 111983,
            P_S_L_Battlefield_01_Dragon_Phase_2 = 111984,
            P_S_L_Battlefield_01_Dragon_Phase_3 = 111985,
            P_S_L_DemonSquare_04_FleshGolem_P_Phase_1 = 165726,
            P_S_L_DemonSquare_01_VileForlas_P_Phase_1 = 262223,
            P_S_L_DemonSquare_02_DarkMage_P_Phase_1 = 300002,
            P_S_L_DemonSquare_03_Chaos_Messenger_P_Phase_1 = 300035,
            P_S_L_DemonSquare_05_SoulAbyss_P_Phase_1 = 300101,
            P_S_L_GuildTerritory_01_Menaturant_Lhadre_01 = 735917,
            P_S_L_GuildTerritory_01_Menaturant_Lhadre_02 = 736213,
            P_S_L_GuildTerritory_01_Menaturant_Lhadre_03 = 736214,
            P_S_L_GuildTerritory_01_Gargoyle_01 = 736922,
            P_S_L_GuildTerritory_01_Gargoyle_02 = 739118,
            P_S_L_GuildTerritory_01_God_Scrap_01 = 739119,
            P_S_L_SnowField_01_Arkend_01 = 756037,
            P_S_L_SnowField_01_Belzabub_01 = 756038,
            P_S_L_SnowField_01_Arkend_02 = 758118,
            P_S_L_SnowField_01_Belzabub_02 = 758119,
            P_S_L_GreatBttle_01_Arkend_01 = 760236,
            P_S_L_GreatBttle_01_Belzabub_01 = 760237,
            P_S_L_Castle_01_OrientalCherry_01 = 763904,
            P_S_L_UltraMan_Adado = 767536,
            P_S_L_UltraMan_Blackking = 767537,
            P_S_L_W_UltraMan_AceKiller = 767538,
            P_S_L_SnowField_01_Arkend_03 = 767541,
            P_S_L_SnowField_01_Belzabub_03 = 767542,
            P_S_L_RaidDungeon_01_Menaturant_Lhadre_01 = 811388,
            P_S_L_RaidDungeon_01_Blockadeofspirits_01 = 813851,
            P_S_L_Battlefield_01_Bomb_01 = 826166,
            P_S_L_Battlefield_01_Troll_02 = 826195,
            P_S_L_Battlefield_01_Lavadragon_01 = 826322,
            /// <summary>
            /// Dragon_Phase_4 is not adjacent to phases 1 to 3 (111983 to 111985), so adding the
            /// phase offset to Dragon_Phase_1 fails: 111983 + 3 = 111986, which no member holds.
            /// </summary>
            P_S_L_Battlefield_01_Dragon_Phase_4 = 826963,
            P_S_L_Battlefield_01_Lavadragon_02 = 827606,
            P_S_L_RaidDungeon_02_Berserker_Maid_01 = 871519,
            P_S_L_RaidDungeon_02_Berserker_Maid_02 = 871835,
            P_S_L_RaidDungeon_02_Berserker_Maid_03 = 871836,
            P_S_L_RaidDungeon_03_Gunslinger_Viscount_01 = 871520,
            P_S_L_RaidDungeon_03_Gunslinger_Viscount_02 = 872036,
            P_S_L_RaidDungeon_03_Chaos_Messenger_01 = 873074,
            /// <summary>
            /// The Dark_Dragon phases are contiguous, 882616 to 882619, so Dark_Dragon_Phase_1 + 3
            /// does give Dark_Dragon_Phase_4.
            /// </summary>
            P_S_L_BattleField_01_Dark_Dragon_Phase_1 =882616,
            P_S_L_BattleField_01_Dark_Dragon_Phase_2 = 882617,
            P_S_L_BattleField_01_Dark_Dragon_Phase_3 = 882618,
            P_S_L_BattleField_01_Dark_Dragon_Phase_4 =882619,
            P_S_L_DemonSquare_07_Troll_01 = 884418,
            P_S_L_DemonSquare_07_Berserker_Maid_01 = 884440,
            P_S_L_DemonSquare_06_God_Scrap_01 = 884565,

        }

        /// <summary>
        /// Values rise in declaration order throughout this enum, so Enum.GetValues returns them in
        /// source order. Many names overlap with _ID_PostInfo, but the values differ.
        /// </summary>
        public enum _ID_PostContents
        {
            ContentsLinkPost_Shop = 103399,
            ContentsLinkPost_Achievement = 103400,
            ContentsLinkPost_Attend = 103401,
            ContentsLinkPost_Dungeon = 103402,
            ContentsLinkPost_Event = 103403,
            ContentsLinkPost_ServicePatch = 103404,
            ContentsLinkPost_DeathMatch = 103405,
            ContentsLinkPost_DeathMatchAI = 103406,
            ContentsLinkPost_Capture = 103407,
            ContentsLinkPost_Occupy = 103408,
            /// <summary>
            /// Cheat_01 to Cheat_03 are contiguous (115136 to 115138), but Cheat_04 is 152740, so
            /// Cheat_03 + 1 is not Cheat_04.
            /// </summary>
            ContentsLinkPost_Cheat_01 = 115136,
            ContentsLinkPost_Cheat_02 = 115137,
            ContentsLinkPost_Cheat_03 = 115138,
            ContentsLinkPost_Cheat_04 = 152740,
            ContentsLinkPost_Agent = 154877,
            ContentsLinkPost_RecommendServer = 182467,
            ContentsLinkPost_MngToolToHero = 192266,
            ContentsLinkPost_MngToolToAccount = 192267,
            ContentsLinkPost_FieldBoss = 194145,
            ContentsLinkPost_AllianceRank = 206909,
            ContentsLinkPost_FieldRaid_Result = 213410,
            ContentsLinkPost_FieldRaid_Bonus = 213411,
            ContentsLinkPost_Arena_Result = 250751,
            ContentsLinkPost_Arena_Bonus = 250752,
            ContentsLinkPost_Event_MissionType = 298516,
            ContentsLinkPost_Event_Offline = 298872,
            ContentsLinkPost_GmsToHero = 300548,
            ContentsLinkPost_GmsToAccount = 300549,
            ContentsLinkPost_TOC = 309050,
            ContentsLinkPost_LevelUp = 312597,
            ContentsLinkPost_EventShop = 738606,
            ContentsLinkPost_RecommendUnion = 739009,
            ContentsLinkPost_GuildWar = 739663,
            ContentsLinkPost_GuildRaid = 739745,
            ContentsLinkPost_Guild_Occupy = 741503,
            ContentsLinkPost_EventBoss = 756693,
            ContentsLinkPost_GreatBattle_Result = 761242,
            ContentsLinkPost_GreatBattle_Bonus = 761243,
            ContentsLinkPost_Guild_Practice_Occupy = 763879,
            ContentsLinkPost_UnionRaid = 767173,
            ContentsLinkPost_EventQuest = 767268,
            ContentsLinkPost_Contents_Open = 799582,
            ContentsLinkPost_Attend_United = 836874,
            ContentsLinkPost_Alliance_Swap = 847387,
            ContentsLinkPost_GuildDungeon = 872860,
            /// <summary>
            /// Post_Outlaw is 880337 and this member is 880338, one apart. The PurchaseGoodsEvent
            /// and DailyMileageShop pairs sit two apart (886815 to 886817, 936102 to 936104), so no
            /// single offset maps a member of one enum onto the other.
            /// </summary>
            ContentsLinkPost_Outlaw = 880338,
            ContentsLinkPost_PurchaseGoodsEvent_Account = 886817,
            ContentsLinkPost_PurchaseGoodsEvent_Hero = 886818,
            ContentsLinkPost_Jumping_Event_Replace_Reward = 892817,
            ContentsLinkPost_Advertise = 910539,
            ContentsLinkPost_DailyMileageShop_Account = 936104,
            ContentsLinkPost_DailyMileageShop_Hero = 936105,

        }

        /// <summary>
        /// All values are distinct and rise in declaration order. A switch over this type can
        /// therefore give every member its own case without a duplicate case-label compile error.
        /// </summary>
        public enum _ID_PostInfo
        {
            Post_Purchase_01 = 103344,
            Post_DeathMatch_01 = 103345,
            Post_DeathMatchAi_01 = 103346,
            Post_ChallengeTower_01 = 103347,
            Post_Alliance_01 = 103348,
            Post_Registration_01 = 103349,
            Post_Coupon_01 = 103350,
            Post_ServicePatch_01 = 103351,
            Post_Access_01 = 103352,
            Post_Attend_01 = 103353,
            Post_Undecided = 103397,
            Post_Achievement_01 = 111472,
            Post_Event_01 = 111473,
            Post_Dungeon_01 = 111474,
            Post_Capture_01 = 111475,
            Post_FGT_TEST_01 = 115117,
            Post_FGT_TEST_02 = 115118,
            Post_FGT_TEST_03 = 115119,
            Post_Occupy_Win = 132294,
            Post_Occupy_Base = 132295,
            Post_ITEM_TEST_01 = 152738,
            Post_Agent = 154876,
            Post_RecommendServer = 182466,
            Post_MngToolToHero = 192264,
            Post_MngToolToAccount = 192265,
            Post_FieldBossCoin = 194144,
            Post_FieldRaid_Win = 213406,
            Post_FieldRaid_Base = 213407,
            Post_FieldRaid_Kill = 213408,
            Post_FieldRaid_King = 213409,
            Post_ChallengeTowerRankReward = 213605,
            Post_Arena_Win = 250742,
            Post_Arena_Base = 250743,
            Post_Arena_King = 250744,
            Post_Arena_Mission = 293552,
            Post_GmsToHero = 300546,
            Post_GmsToAccount = 300547,
            Post_MISSION_SHOP_01 = 307778,
            Post_MISSION_SHOP_02 = 307779,
            Post_MISSION_SHOP_03 = 307780,
            Post_MISSION_SHOP_04 = 307781,
            Post_Rest_Event = 314005,
            Post_Mission_Event = 314006,
            Post_MISSION_SHOP_05 = 314007,
            Post_Cha_LevelUp = 314008,
            Post_MISSION_SHOP_06 = 317392,
            Post_MISSION_SHOP_07 = 317393,
            /// <summary>
            /// The _1 suffix does not mean the next value: Post_MISSION_SHOP_04 is 307781, while
            /// Post_MISSION_SHOP_04_1 is 317541.
            /// </summary>
            Post_MISSION_SHOP_04_1 = 317541,
            Post_MISSION_SHOP_05_1 = 317542,
            Post_DiaBox_01 = 317556,
            Post_MISSION_SHOP_08 = 321861,
            Post_NotReceive_Reward = 735242,
            Post_Event_Shop = 738605,
            Post_RecommendUnion = 739000,
            Post_Reward_GuildWar = 739684,
            Post_GuildRaid_Win = 739744,
            Post_Guild_Occpuy_Win = 741504,
            Post_Guild_Occpuy_Base = 741505,
            Post_MISSION_SHOP_09 = 749298,
            Post_EventBoss = 756692,
            Post_GreatBattle_Win = 761239,
            Post_GreatBattle_Base = 761240,
            Post_GreatBattle_Score = 761241,
            Post_Guild_Practice_Occpuy_Win = 763877,
            Post_Guild_Practice_Occpuy_Base = 763878,
            Post_UnionRaid_Win = 767172,
            Post_EventQuest = 767267,
            Post_UnionRaid_Base = 780537,
            Post_MISSION_SHOP_10 = 798991,
            Post_MISSION_SHOP_11 = 798992,
            Post_Contents_Open = 799581,
            Post_MISSION_SHOP_10_1 = 810334,
            Post_MISSION_SHOP_11_1 = 810335,
            Post_MISSION_SHOP_12 = 811265,
            Post_MISSION_SHOP_12_1 = 811266,
            Post_MISSION_SHOP_13 = 813279,
            Post_MISSION_SHOP_13_1 = 813280,
            Post_MISSION_SHOP_14 = 816741,
            Post_MISSION_SHOP_14_1 = 816742,
            Post_RVRMacing_Invite_Reward = 826083,
            Post_Event_02 = 828382,
            Post_Attend_United = 836873,
            Post_Alliance_Swap_Reward = 847386,
            Post_Rank_Reward_Guild_Alliance_Battle = 869023,
            Post_Rank_Reward_MVP_SuperNewbie = 869025,
            Post_MISSION_SHOP_15 = 869153,
            Post_Rank_Reward_MVP_Warbringer_01 = 869710,
            Post_Rank_Reward_MVP_Warbringer_02 = 869711,
            Post_Rank_Reward_MVP_Warbringer_03 = 869712,
            Post_Rank_Reward_MVP_Warbringer_04 = 869713,
            Post_Rank_Reward_MVP_Warbringer_05 = 869714,
            Post_Rank_Reward_MVP_Slayer_01 = 869715,
            Post_Rank_Reward_MVP_Slayer_02 = 869716,
            Post_Rank_Reward_MVP_Slayer_03 = 869717,
            Post_Rank_Reward_MVP_Slayer_04 = 869718,
            Post_Rank_Reward_MVP_Slayer_05 = 869719,
            Post_GuildDungeon_Win= 872858,
            Post_GuildDungeon_Attend = 872859,
            Post_Outlaw = 880337,
            Post_PurchaseGoodsEvent_Account = 886815,
            Post_PurchaseGoodsEvent_Hero = 886816,
            Post_Guild_Active_Point_Division = 888020,
            Post_Jumping_Event_Replace_Reward = 892808,
            Post_Advertise = 910537,
            Post_Advertise_Reward = 910538,
            Post_CashBack_Reward = 929444,
            /// <summary>
            /// The six ranking buckets are contiguous, 933716 to 933721, and by name they cover
            /// ranks 1, 2, 3, 4 to 10, 11 to 20 and 21 to 40. A rank above 40 has no member here.
            /// </summary>
            Post_BattlePowerRanking_1  = 933716,
            Post_BattlePowerRanking_2  = 933717,
            Post_BattlePowerRanking_3  = 933718,
            Post_BattlePowerRanking_4to10  = 933719,
            Post_BattlePowerRanking_11to20  = 933720,
            Post_BattlePowerRanking_21to40  = 933721,
            Post_DailyMileageShop_Account = 936102,
            Post_DailyMileageShop_Hero = 936103,


        }

        /// <summary>
        /// Holds two contiguous runs: the Agent members at 195910 to 195913 and the Randomizebox
        /// members at 204678 to 204681. Push_Ticket (194716) + 1 reaches no member.
        /// </summary>
        public enum _ID_PushInfo
        {
            Push_Ticket = 194716,
            Push_Agent_Mine = 195910,
            Push_Agent_Hunt = 195911,
            Push_Agent_Cloth = 195912,
            Push_Agent_Academy = 195913,
            Push_Randomizebox_01 = 204678,
            Push_Randomizebox_02 = 204679,
            Push_Randomizebox_03 = 204680,
            Push_Randomizebox_04 = 204681,
        }

        /// <summary>
        /// Values come in small clusters with gaps, for example 313682 then 313687, so adding 1 to
        /// one chapter's value does not reach the next chapter's member.
        /// </summary>
        public enum _ID_QuestChapter
        {
            QCT_01001 = 313681,
            QCT_01002 = 313682,
            QCT_02001 = 313687,
            QCT_02002 = 313688,
            QCT_03001 = 313692,
            QCT_03002 = 313693,
            QCT_04001 = 313699,
            QCT_04002 = 313700,
            QCT_05001 = 313706,
            QCT_05002 = 313707,
            QCT_06001 = 313712,
            QCT_06002 = 313713,
            QCT_08001 = 313721,
            QCT_08002 = 313722,
            QCT_09001 = 313726,
            QCT_09002 = 313727,
            /// <summary>
            /// QCT_07001 is declared last and holds the largest value, 313888, so value order
            /// matches source order. Sorting by name, however, places it between QCT_06002 and
            /// QCT_08001, so name order and value order differ.
            /// </summary>
            QCT_07001 = 313888,
        }

        #endregion

    }

}
