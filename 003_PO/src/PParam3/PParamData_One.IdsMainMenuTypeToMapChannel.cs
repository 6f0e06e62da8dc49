/*
 * Declares three nested enums in the partial PParamData_One class that give readable names to
 * fixed integer IDs for main menu types, maps and map channels. There is no logic here: each
 * member's value is the ID itself, so casting a member to or from int yields exactly the number
 * written. The three enums are independent types. Nothing in the code ties a channel member to its
 * map member, and the link exists only through the shared name prefix.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace PParam3
{
    // 게임 내부 ID값들을 정의.
    public partial class PParamData_One
    {
        /// <summary>
        /// No member equals 0, so an uninitialized field or default(_ID_MainMenuType) holds 0,
        /// which has no name. It is not MAIN_NONE, whose value is 312485, so a test against
        /// MAIN_NONE will not match a default value.
        /// </summary>
        public enum _ID_MainMenuType
        {
            /// <summary>
            /// IDs are not consecutive (189760 is absent), so stepping an int upward from
            /// MAIN_CHARACTER lands on unnamed values. Use Enum.GetValues to visit only the named
            /// members.
            /// </summary>
            MAIN_CHARACTER = 189759,
            MAIN_GROWTH = 189761,
            MAIN_COMMUNITY = 189762,
            MAIN_SHOP = 189763,
            MAIN_SYSTEM = 189764,
            MAIN_NONE = 312485,
            MAIN_ADVENTURE = 312488,
            MAIN_DECORATION = 882144,
        }

        /// <summary>
        /// Explicit values are listed in ascending order up to WM_B_Swamp_02_Dark. The members
        /// after it depend on that position.
        /// </summary>
        public enum _ID_Map
        {
            WM_Grass_01 = 1478,
            WM_Desert_01 = 3802,
            WM_Desert_02 = 4661,
            Exclude_ItemViewer = 4682,
            WM_Volcano_01 = 5685,
            WM_Volcano_02 = 6349,
            WM_Swamp_01 = 6541,
            WM_Grass_02 = 6767,
            WM_TestMap = 9303,
            WM_Castle_01 = 11643,
            /// <summary>
            /// The B_ variants here run from 15465 to 15473 in steps of one, except that 15472 is
            /// skipped between WM_B_Swamp_01 and WM_B_Castle_01.
            /// </summary>
            WM_B_Grass_01 = 15465,
            WM_B_Grass_02 = 15466,
            WM_B_Desert_01 = 15467,
            WM_B_Desert_02 = 15468,
            WM_B_Volcano_01 = 15469,
            WM_B_Volcano_02 = 15470,
            WM_B_Swamp_01 = 15471,
            WM_B_Castle_01 = 15473,
            WM_Battlefield_01 = 16929,
            WM_RVR_01 = 23102,
            WM_Swamp_02 = 23825,
            WM_B_Swamp_02 = 23826,
            WM_Colosseum_01 = 29981,
            WM_DemonSquare_01 = 30035,
            WM_DemonSquare_02 = 30036,
            WM_DemonSquare_03 = 30037,
            WM_DemonSquare_04 = 30038,
            WM_DemonSquare_05 = 40873,
            WM_RVR_02 = 84463,
            WM_Battlefield_02 = 85016,
            WM_Colosseum_02 = 99045,
            WM_Grass_01_S1 = 106473,
            WM_B_Grass_01_S1 = 107401,
            WM_Arena = 165162,
            WM_Monster_test_01 = 215050,
            WM_RVRFIELD_01 = 262830,
            WM_B_RVRFIELD_01 = 263126,
            WM_GuildTerritory_01 = 325600,
            WM_B_GuildTerritory_01 = 738312,
            WM_B_SnowField_01 = 741493,
            WM_SnowField_01 = 754628,
            WM_GreatBattle = 760142,
            WM_Guild_RVR = 760796,
            WM_E_UltraMan_05 = 767275,
            WM_RaidDungeon_01 = 811134,
            DM_TrialCave_Event_01 = 816925,
            WM_Monomachia_01 = 837698,
            WM_Desert_02_Dark = 857409,
            WM_B_Desert_02_Dark = 857410,
            WM_Swamp_Dark = 862315,
            WM_B_Desert_01_Dark = 865952,
            WM_RaidDungeon_02 = 871685,
            WM_RaidDungeon_03 = 871686,
            WM_GuildDungeon_01 = 872540,
            WM_GuildDungeon_02 = 872963,
            WM_GuildDungeon_03 = 872964,
            WM_GuildDungeon_04 = 872965,
            WM_GuildDungeon_05 = 872966,
            WM_Battlefield_01_Dark = 882409,
            WM_DemonSquare_06 = 884213,
            WM_DemonSquare_07 = 884214,
            WM_DemonSquare_08 = 884215,
            WM_Swamp_02_Dark = 924739,
            WM_B_Swamp_02_Dark = 924740,
            /// <summary>
            /// These five members have no explicit value, so each takes the previous value plus
            /// one: 924740 + 1 = 924741 for ArkandTown_04_Alliance_01, then 924742, 924743 and
            /// 924744, ending with 924745 for GrassB_FlameCity. Inserting or reordering a member
            /// above them shifts these numbers, so any stored ints would then map to different
            /// names.
            /// </summary>
            ArkandTown_04_Alliance_01,
            Dungeon_WarpHall,
            GloriaTown_04_Alliance_01,
            GrassA_FlameCity,
            GrassB_FlameCity,
            /// <summary>
            /// Because NONE is set explicitly to 0, default(_ID_Map) is NONE. Its place at the end
            /// does not change the values before it.
            /// </summary>
            NONE = 0,
        }

        /// <summary>
        /// Like _ID_MainMenuType, this enum has no member equal to 0, so a default value carries no
        /// name. Each map's channels mostly sit on consecutive IDs, for example WM_Castle_01_Ch_00
        /// to Ch_04 at 181865 to 181869.
        /// </summary>
        public enum _ID_MapChannel
        {
            WM_Grass_01_Ch_00 = 154913,
            WM_Grass_01_Ch_01 = 154914,
            WM_Battlefield_01_Ch_00 = 165468,
            WM_Battlefield_01_Ch_01 = 165469,
            WM_Battlefield_01_Ch_02 = 165470,
            WM_Battlefield_01_Ch_03 = 165471,
            WM_Castle_01_Ch_00 = 181865,
            WM_Castle_01_Ch_01 = 181866,
            WM_Castle_01_Ch_02 = 181867,
            WM_Castle_01_Ch_03 = 181868,
            WM_Castle_01_Ch_04 = 181869,
            WM_Desert_01_Ch_00 = 181871,
            WM_Desert_01_Ch_01 = 181872,
            WM_Desert_02_Ch_00 = 181878,
            WM_Desert_02_Ch_01 = 181879,
            WM_Swamp_02_Ch_00 = 181884,
            WM_Swamp_02_Ch_01 = 181885,
            WM_Swamp_01_Ch_00 = 181891,
            WM_Swamp_01_Ch_01 = 181892,
            WM_Grass_02_Ch_00 = 181898,
            WM_Grass_02_Ch_01 = 181899,
            WM_Volcano_01_Ch_00 = 181903,
            WM_Volcano_01_Ch_01 = 181904,
            WM_Volcano_02_Ch_00 = 181908,
            WM_Volcano_02_Ch_01 = 181909,
            WM_Volcano_02_Ch_02 = 181910,
            WM_Volcano_02_Ch_03 = 181911,
            WM_Volcano_02_Ch_04 = 181912,
            WM_B_Grass_01_Ch_00 = 181913,
            WM_B_Grass_01_Ch_01 = 181914,
            WM_B_Castle_01_Ch_00 = 181921,
            WM_B_Castle_01_Ch_01 = 181922,
            WM_B_Castle_01_Ch_02 = 181923,
            WM_B_Castle_01_Ch_03 = 181924,
            WM_B_Castle_01_Ch_04 = 181925,
            WM_B_Desert_01_Ch_00 = 181927,
            WM_B_Desert_01_Ch_01 = 181928,
            WM_B_Desert_02_Ch_00 = 181934,
            WM_B_Desert_02_Ch_01 = 181935,
            WM_B_Swamp_02_Ch_00 = 181940,
            WM_B_Swamp_02_Ch_01 = 181941,
            WM_B_Swamp_01_Ch_00 = 181947,
            WM_B_Swamp_01_Ch_01 = 181948,
            WM_B_Grass_02_Ch_00 = 181954,
            WM_B_Grass_02_Ch_01 = 181955,
            WM_B_Volcano_01_Ch_00 = 181959,
            WM_B_Volcano_01_Ch_01 = 181960,
            WM_B_Volcano_02_Ch_00 = 181964,
            WM_B_Volcano_02_Ch_01 = 181965,
            WM_B_Volcano_02_Ch_02 = 181966,
            WM_B_Volcano_02_Ch_03 = 181967,
            WM_B_Volcano_02_Ch_04 = 181968,
            /// <summary>
            /// The two channels of WM_Monster_test_01 are far apart (215426 and 247357). A
            /// channel's index cannot be found by subtracting the Ch_00 value.
            /// </summary>
            WM_Monster_test_01_Ch_00 = 215426,
            WM_Monster_test_01_Ch_01 = 247357,
            WM_RVRFIELD_01_Ch_00 = 262831,
            WM_RVRFIELD_01_Ch_01 = 262832,
            WM_B_RVRFIELD_01_Ch_00 = 294614,
            WM_B_RVRFIELD_01_Ch_01 = 294615,
            /// <summary>
            /// Ch_05 of WM_Volcano_02 is 307352, while its Ch_04 is 181912. Channels of one map are
            /// therefore not always contiguous, and code must look up each member by name.
            /// </summary>
            WM_Volcano_02_Ch_05 = 307352,
            WM_B_Volcano_02_Ch_05 = 307355,
            WM_Battlefield_02_Ch_00 = 309272,
            WM_Battlefield_02_Ch_01 = 309421,
            WM_SnowField_01_Ch_00 = 755762,
            WM_SnowField_01_Ch_01 = 755763,
            WM_SnowField_01_Ch_02 = 755764,
            WM_SnowField_01_Ch_03 = 755765,
            WM_SnowField_01_Ch_04 = 755766,
            WM_SnowField_01_Ch_05 = 755767,
            WM_SnowField_01_Ch_06 = 755768,
            WM_SnowField_01_Ch_07 = 755769,
            WM_SnowField_01_Ch_08 = 755770,
            WM_B_SnowField_01_Ch_00 = 755771,
            WM_B_SnowField_01_Ch_01 = 755772,
            WM_B_SnowField_01_Ch_02 = 755773,
            WM_B_SnowField_01_Ch_03 = 755774,
            WM_B_SnowField_01_Ch_04 = 755775,
            WM_B_SnowField_01_Ch_05 = 755776,
            WM_B_SnowField_01_Ch_06 = 755777,
            WM_B_SnowField_01_Ch_07 = 755778,
            WM_B_SnowField_01_Ch_08 = 755779,
            /// <summary>
            /// WM_SnowField_01_Ch_09 (757284) comes well after Ch_08 (755770), and its B_ variant
            /// follows it at 757285.
            /// </summary>
            WM_SnowField_01_Ch_09 = 757284,
            WM_B_SnowField_01_Ch_09 = 757285,
            WM_Monomachia_01_Ch_00 = 837843,
            WM_Monomachia_01_Ch_01 = 837844,
            WM_Desert_02_Dark_Ch_00 = 858127,
            WM_Desert_02_Dark_Ch_01 = 858128,
            /// <summary>
            /// The name keeps the suffix as written. Its value 858129 still falls between Ch_01 and
            /// Ch_03, so numeric order matches channel order.
            /// </summary>
            WM_Desert_02_Dark_Ch_02_Dark = 858129,
            WM_Desert_02_Dark_Ch_03 = 858130,
            WM_Desert_02_Dark_Ch_04 = 858131,
            WM_Desert_02_Dark_Ch_05 = 858132,
            WM_B_Desert_02_Dark_Ch_00 = 858133,
            WM_B_Desert_02_Dark_Ch_01 = 858134,
            WM_B_Desert_02_Dark_Ch_02_Dark = 858135,
            WM_B_Desert_02_Dark_Ch_03 = 858136,
            WM_B_Desert_02_Dark_Ch_04 = 858137,
            WM_B_Desert_02_Dark_Ch_05 = 858138,
            /// <summary>
            /// These members use CH rather than Ch. Enum.Parse is case-sensitive by default, so
            /// names built from strings must match this exact spelling.
            /// </summary>
            WM_Swamp_Dark_CH_00 = 862627,
            WM_Swamp_Dark_CH_01 = 862628,
            WM_Swamp_Dark_CH_02 = 862629,
            WM_Swamp_Dark_CH_03 = 862630,
            WM_Swamp_Dark_CH_04 = 862631,
            WM_Swamp_Dark_CH_05 = 862632,
            WM_B_Desert_01_Dark_CH_00 = 865953,
            WM_B_Desert_01_Dark_CH_01 = 865954,
            WM_B_Desert_01_Dark_CH_02 = 865955,
            WM_B_Desert_01_Dark_CH_03 = 865956,
            WM_B_Desert_01_Dark_CH_04 = 865957,
            WM_B_Desert_01_Dark_CH_05 = 865958,
            WM_Battlefield_01_Dark_Ch_00 = 882410,
            WM_Battlefield_01_Dark_Ch_01 = 882411,
            WM_Battlefield_01_Dark_Ch_02 = 882412,
            WM_Battlefield_01_Dark_Ch_03 = 882413,
            WM_Battlefield_01_Dark_Ch_04 = 882414,
            WM_Battlefield_01_Dark_Ch_05 = 882415,
            /// <summary>
            /// For WM_Swamp_02_Dark, the six plain channels take 924741 to 924746. The six B_
            /// channels follow at plus six, so Ch_00 is 924741 and WM_B_Swamp_02_Dark_Ch_00 is
            /// 924747.
            /// </summary>
            WM_Swamp_02_Dark_Ch_00 = 924741,
            WM_Swamp_02_Dark_Ch_01 = 924742,
            WM_Swamp_02_Dark_Ch_02 = 924743,
            WM_Swamp_02_Dark_Ch_03 = 924744,
            WM_Swamp_02_Dark_Ch_04 = 924745,
            WM_Swamp_02_Dark_Ch_05 = 924746,
            WM_B_Swamp_02_Dark_Ch_00 = 924747,
            WM_B_Swamp_02_Dark_Ch_01 = 924748,
            WM_B_Swamp_02_Dark_Ch_02 = 924749,
            WM_B_Swamp_02_Dark_Ch_03 = 924750,
            WM_B_Swamp_02_Dark_Ch_04 = 924751,
            /// <summary>
            /// As the last member it needs no trailing comma. A member added after it must add one
            /// and be given an explicit value, or it takes 924753.
            /// </summary>
            WM_B_Swamp_02_Dark_Ch_05 = 924752
        }
    }
}
