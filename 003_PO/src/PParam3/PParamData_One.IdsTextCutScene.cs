/*
 * Declares, inside the partial class PParamData_One, an enum that gives fixed int values to named
 * cut-scene entries, so that other code can refer to each value by name instead of by number.
 */
namespace PParam3 {
    //---------------------------------------------------------
    // 데이타 클래스 정의
    //---------------------------------------------------------
    public partial class PParamData_One {

        /// <summary>
        /// The underlying type is int, and every member sets its value explicitly, so reordering,
        /// inserting or removing members never shifts the value of any other member. Casting an int
        /// that matches no member still yields an enum value, but Enum.IsDefined returns false for
        /// it and ToString prints the bare number.
        /// </summary>
        public enum _ID_TextCutScene {
            /// <summary>
            /// The first block runs without gaps from 107471 to 107495. Each PREWORD member is
            /// immediately followed by its NAME member, whose value is one higher; for example,
            /// 107471 is paired with 107472.
            /// </summary>
            T_CUTSCENE_DM_GRASS_0101_BOSS_PREWORD = 107471,
            T_CUTSCENE_DM_GRASS_0101_BOSS_NAME = 107472,
            T_CUTSCENE_DM_GRASS_0102_BOSS_PREWORD = 107473,
            T_CUTSCENE_DM_GRASS_0102_BOSS_NAME = 107474,
            T_CUTSCENE_DM_GRASS_0201_BOSS_PREWORD = 107475,
            T_CUTSCENE_DM_GRASS_0201_BOSS_NAME = 107476,
            T_CUTSCENE_DM_DESERT0101_BOSS_PREWORD = 107477,
            T_CUTSCENE_DM_DESERT0101_BOSS_NAME = 107478,
            T_CUTSCENE_DM_DESERT0201_BOSS_PREWORD = 107479,
            T_CUTSCENE_DM_DESERT0201_BOSS_NAME = 107480,
            T_CUTSCENE_DM_SWAMP0101_BOSS_PREWORD = 107481,
            T_CUTSCENE_DM_SWAMP0101_BOSS_NAME = 107482,
            T_CUTSCENE_DM_SWAMP0201_BOSS_PREWORD = 107483,
            T_CUTSCENE_DM_SWAMP0201_BOSS_NAME = 107484,
            T_CUTSCENE_DM_SWAMP0202_BOSS_PREWORD = 107485,
            T_CUTSCENE_DM_SWAMP0202_BOSS_NAME = 107486,
            T_CUTSCENE_DM_VOLCANO0101_BOSS_PREWORD = 107487,
            T_CUTSCENE_DM_VOLCANO0101_BOSS_NAME = 107488,
            T_CUTSCENE_DM_VOLCANO0201_BOSS_PREWORD = 107489,
            T_CUTSCENE_DM_VOLCANO0201_BOSS_NAME = 107490,
            T_CUTSCENE_WM_DEMONSQUARE_BOSS_PREWORD = 107491,
            T_CUTSCENE_WM_DEMONSQUARE_BOSS_NAME = 107492,
            /// <summary>
            /// These three members close the first block with single values rather than PREWORD and
            /// NAME pairs.
            /// </summary>
            T_CUTSCENE_WM_GRASS01_AREA_WOLFCAMP = 107493,
            T_CUTSCENE_WM_GRASS01_AREA_FIRSTCAMP = 107494,
            T_CUTSCENE_WM_GRASS01_AREA_SECONDCAMP = 107495,
            /// <summary>
            /// The second block starts at 206958, but not every number is used. 206976, 206991 and
            /// 206996 have no member, so casting any of them gives an undefined value.
            /// </summary>
            T_QT_CUTSCENE_TITLE_01 = 206958,
            T_QT_CUTSCENE_INTRO_01_01 = 206959,
            T_QT_CUTSCENE_INTRO_01_02 = 206960,
            T_QT_CUTSCENE_INTRO_01_03 = 206961,
            T_QT_CUTSCENE_INTRO_01_04 = 206962,
            T_QT_CUTSCENE_INTRO_01_05 = 206963,
            T_QT_CUTSCENE_INTRO_01_06 = 206964,
            T_QT_CUTSCENE_INTRO_01_07 = 206965,
            T_QT_CUTSCENE_INTRO_01_08 = 206966,
            T_QT_CUTSCENE_INTRO_01_09 = 206967,
            T_QT_CUTSCENE_INTRO_01_10 = 206968,
            T_QT_CUTSCENE_INTRO_01_11 = 206969,
            T_QT_CUTSCENE_INTRO_01_12 = 206970,
            T_QT_CUTSCENE_INTRO_01_13 = 206971,
            T_QT_CUTSCENE_SC_01 = 206972,
            T_QT_CUTSCENE_SC_02 = 206973,
            T_QT_CUTSCENE_SC_03_01 = 206974,
            T_QT_CUTSCENE_SC_03_02 = 206975,
            T_QT_CUTSCENE_SC_04_01 = 206977,
            T_QT_CUTSCENE_SC_04_02 = 206978,
            T_QT_CUTSCENE_SC_04_03 = 206979,
            T_QT_CUTSCENE_SC_04_04 = 206980,
            T_QT_CUTSCENE_SC_05_01 = 206981,
            T_QT_CUTSCENE_SC_05_02 = 206982,
            T_QT_CUTSCENE_SC_05_03 = 206983,
            T_QT_CUTSCENE_SC_05_04 = 206984,
            T_QT_CUTSCENE_SC_05_05 = 206985,
            T_QT_CUTSCENE_SC_05_06 = 206986,
            T_QT_CUTSCENE_SC_05_07 = 206987,
            T_QT_CUTSCENE_SC_05_08 = 206988,
            T_QT_CUTSCENE_SC_05_09 = 206989,
            T_QT_CUTSCENE_SC_06 = 206990,
            T_QT_CUTSCENE_SC_08_01 = 206992,
            T_QT_CUTSCENE_SC_08_02 = 206993,
            T_QT_CUTSCENE_SC_08_03 = 206994,
            T_QT_CUTSCENE_SC_08_04 = 206995,
            T_QT_CUTSCENE_SC_09_01 = 206997,
            T_QT_CUTSCENE_SC_09_02 = 206998,
            T_QT_CUTSCENE_SC_09_03 = 206999,
            T_QT_CUTSCENE_SC_09_04 = 207000,
            T_QT_CUTSCENE_SC_09_05 = 207001,
            T_QT_CUTSCENE_SC_09_06 = 207002,
            T_QT_CUTSCENE_SC_09_07 = 207003,
            T_QT_CUTSCENE_SC_09_08 = 207004,
            T_QT_CUTSCENE_SC_10_01 = 207005,
            T_QT_CUTSCENE_SC_10_02 = 207006,
            T_QT_CUTSCENE_SC_11_01 = 207007,
            T_QT_CUTSCENE_SC_11_02 = 207008,
            T_QT_CUTSCENE_SC_11_03 = 207009,
            T_QT_CUTSCENE_SC_12_01 = 207010,
            T_QT_CUTSCENE_SC_12_02 = 207011,
            T_QT_CUTSCENE_SC_12_03 = 207012,
            /// <summary>
            /// These three members sit far above the rest of their block. Numeric order therefore
            /// differs from name order: sorting by value places SC_04_05 (209702) after SC_12_03
            /// (207012), and SC_07 (213742) after SC_09_08.
            /// </summary>
            T_QT_CUTSCENE_SC_04_05 = 209702,
            T_QT_CUTSCENE_SC_07 = 213742,
            T_QT_CUTSCENE_SC_09_09 = 214856,
            /// <summary>
            /// The last block holds twelve consecutive values, from 262952 to 262963.
            /// </summary>
            T_Prologue_Narration_01 = 262952,
            T_Prologue_Narration_02 = 262953,
            T_Prologue_Narration_03 = 262954,
            T_Prologue_Narration_04 = 262955,
            T_Prologue_Narration_05 = 262956,
            T_Prologue_Narration_06 = 262957,
            T_Prologue_Narration_07 = 262958,
            T_Prologue_Narration_08 = 262959,
            T_Prologue_Narration_09 = 262960,
            T_Prologue_Narration_10 = 262961,
            T_Prologue_Narration_11 = 262962,
            /// <summary>
            /// This is the enum's highest value, well within the range of int.
            /// </summary>
            T_Prologue_Narration_12 = 262963,
        }
    }
}
