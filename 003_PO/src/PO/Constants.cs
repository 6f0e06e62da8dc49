/*
 * Holds the game client's shared constants in one class that extends SharedConstants: UI draw
 * depths, PlayerPrefs keys, resource paths and prefab names, animation, sound and effect names,
 * invalid-id sentinels, colors and tuning numbers. Apart from field initializers and one property,
 * nothing here runs logic, and other code reads these members directly, so each string has to
 * match, character for character, the asset, animation state or stored key it stands for. Most
 * members are const, which C# copies into every calling assembly at compile time. A few are static
 * readonly or plain static fields, which are read at run time instead.
 */
using UnityEngine;


namespace PO
{
    /// <summary>
    /// Deriving from SharedConstants means members declared there are also reachable as
    /// Constants.X. A name declared in both places would hide the base one, with a compiler
    /// warning.
    /// </summary>
    public class Constants : SharedConstants
    {
        // ------------------------------------------------------------------------------
        // Camera Depth 관리

        // 0 ~ 100 1 step (몬스터)

        // 100이상 HUD(hpbar, mp bar, damagefloater) 

        public const int DEPTH_POWERSAVEMODE = 1090;

        /// <summary>
        /// The top of the depth scale runs from 1090 down to 1000 in steps of exactly 10. Each
        /// layer in that band therefore has its own value, and none of them ties with another.
        /// </summary>
        public const int DEPTH_MOVIE = 1080;

        public const int DEPTH_NETWORK_RESPONSE = 1070;

        public const int DEPTH_NETWORK_MESSAGE_BOX = 1060;

        public const int DEPTH_LOADING_SCREEN = 1050;

        public const int DEPTH_RANDOM_EFFECT = 1040;

        public const int DEPTH_FADING_COVER = 1030;

        public const int DEPTH_NOTICE_MESSAGE = 1020;

        public const int DEPTH_LEVEL_UP_EFFECT = 1010;

        public const int DEPTH_BATTLE_POWER = 1000;

        /// <summary>
        /// Below 1000 the gaps shrink to 5 or 10 (995, 990, 980, 975, 970, 965, 960, 955). A new
        /// layer placed between two existing ones has at most four free values to choose from.
        /// </summary>
        public const int DEPTH_ACQUIREALARMPOPUP = 995;

        public const int DEPTH_FAIRY_SKILL_TOOLTIP = 990;

        public const int DEPTH_MESSAGE_BOX = 980;

        public const int DEPTH_BMPOPUP = 975;

        public const int DEPTH_QUEST_CHAPTER = 970;

        public const int DEPTH_START_COUNTDOWN = 965;

        public const int DEPTH_INFO_TOOLTIP = 960;

        public const int DEPTH_ITEM_TOOLTIP = 955;

        /// <summary>
        /// Between DEPTH_ITEM_TOOLTIP at 955 and this value of 900 lies the widest unused band in
        /// the upper scale, 54 free values.
        /// </summary>
        public const int DEPTH_FIELDRAID_RESULT = 900;

        public const int DEPTH_TALKBOX_TUTORIAL_MINIPORTRAIT = 890;

        public const int DEPTH_TUTORIAL = 880;

        /// <summary>
        /// The revive layer for ordinary play sits at 820. The RvR variant,
        /// DEPTH_DIE_AND_REVIVE_RVR, sits at 590, below the talk boxes and the main menu.
        /// </summary>
        public const int DEPTH_DIE_AND_REVIVE = 820;

        public const int DEPTH_CHARACTER_MENU_WINDOW = 810;

        public const int DEPTH_RVR_CATAPULT = 790;

        public const int DEPTH_RESULT_ARENA = 780;

        /// <summary>
        /// This aliases DEPTH_RESULT_ARENA rather than repeating 780, so both constants move
        /// together. Because both are const, a change to either needs every dependent assembly
        /// rebuilt before it takes effect.
        /// </summary>
        public const int DEPTH_RVR_OCCUPY_ROLE_POPUP = DEPTH_RESULT_ARENA;

        public const int DEPTH_COSTUME_SELL_POPUP = 770;

        /// <summary>
        /// The main menu at 655 sits five above DEPTH_WINDOW_CRITERION at 650. It also sits fifteen
        /// below DEPTH_COSTUME_SELL_POPUP at 770's side of the scale only after the 770 popup, so
        /// nothing else falls between 655 and 770.
        /// </summary>
        public const int DEPTH_MAIN_MENU = 655;

        /// <summary>
        /// Together with DEPTH_WINDOW_STEP of 10, a base of 650 plus one step is 660 and plus
        /// eleven steps is 760. That is the last such value still below DEPTH_COSTUME_SELL_POPUP at
        /// 770.
        /// </summary>
        public const int DEPTH_WINDOW_CRITERION = 650;

        public const int DEPTH_LEVEL_UP_STAT_EFFECT = 640;

        public const int DEPTH_IMMEDIATELY_EQUIP_USE = 635;

        public const int DEPTH_WINDOW_CHATTING = 630;

        public const int DEPTH_CONTENTS_OPEN_ALERT = 625;

        public const int DEPTH_TALKBOX_PORTRAIT = 620;

        /// <summary>
        /// The portrait and the model share 620. This scale therefore gives them no order relative
        /// to each other.
        /// </summary>
        public const int DEPTH_TALKBOX_MODEL = 620;

        public const int DEPTH_TALKBOX_SHIELD = 615;

        public const int DEPTH_TALKBOX_MINIPORTRAIT = 610;

        /// <summary>
        /// 606 places the back shield one above DEPTH_QUEST_INFO_WINDOW (605) and four below
        /// DEPTH_TALKBOX_MINIPORTRAIT (610).
        /// </summary>
        public const int DEPTH_TALKBOX_BACKSHILD = 606;

        public const int DEPTH_QUEST_INFO_WINDOW = 605;

        public const int DEPTH_TALKBOX_QUEST = 600;

        public const int DEPTH_DIE_AND_REVIVE_RVR = 590;

        public const int DEPTH_SYSTEM_MESSAGE = 580;

        /// <summary>
        /// Input interruption at 550 sits below every talk box layer except DEPTH_TALKBOX_CUTSCENE
        /// at 450.
        /// </summary>
        public const int DEPTH_INPUT_INTERRUPT = 550;

        public const int DEPTH_TALKBOX_CUTSCENE = 450;

        /// <summary>
        /// Four result screens use 400: occupy, deathmatch, headbattle and the dungeon result
        /// declared further down. They share one depth and are not ordered against each other by
        /// this scale.
        /// </summary>
        public const int DEPTH_OCCUPY_RESULT = 400;

        public const int DEPTH_DEATHMATCH_RESULT = 400;

        public const int DEPTH_HEADBATTLE_RESULT = 400;

        public const int DEPTH_RVR_INVITE_POPUP = 325;

        public const int DEPTH_TARGETAUTODISPLAY = 320;

        public const int DEPTH_FULLSCREENMINIMAP = 310;

        /// <summary>
        /// The world main layer at 300 has the minimap (310), target auto display (320) and RvR
        /// invite popup (325) just above it. It sits 50 above the damage floater.
        /// </summary>
        public const int DEPTH_WORLD_MAIN = 300;

        /// <summary>
        /// Declared after DEPTH_WORLD_MAIN, yet its value 400 is above 300. Declaration order has
        /// no effect on the values, so this ranks with the other 400 result screens.
        /// </summary>
        public const int DEPTH_DUNGEON_RESULT = 400;

        public const int DEPTH_DAMAGE_FLOATER = 250;

        /// <summary>
        /// The bubble band spans 130 to 230 inclusive, which is 101 values. It lies above
        /// DEPTH_QUEST_MARK (120) and below DEPTH_DAMAGE_FLOATER (250).
        /// </summary>
        public const int DEPTH_TALKBOX_BUBBLE_MAX = 230;

        public const int DEPTH_TALKBOX_BUBBLE_MIN = 130;

        public const int DEPTH_QUEST_MARK = 120;

        public const int DEPTH_SIMPLE_TARGET = 110;

        /// <summary>
        /// At 100 the unit label sits exactly on the boundary the header comments give between the
        /// 0 to 100 monster range and the HUD range.
        /// </summary>
        public const int DEPTH_UNIT_LABEL = 100;

        /// <summary>
        /// A step of 10 leaves nine in-between values per step. For example, 651 to 659 lie between
        /// the window criterion and the next step at 660.
        /// </summary>
        public const int DEPTH_WINDOW_STEP = 10;

        /// <summary>
        /// One unit is the smallest spacing this scale can express between two layers.
        /// </summary>
        public const int DEPTH_GAP_BACKSHIELD = 1;

        // ------------------------------------------------------------------------------
        // Account 관련

        public const string DEFAULT_PWD_FOR_STR_VAILD = "12345678";

        // ------------------------------------------------------------------------------
        // Resource 관련
        public const string RESOURCE_EXCLUDE = "Resources_Exclude";

        // The prefab names of the result screens and the auto-hunt button the power save window
        // looks up, and the sprites of its exp bar and connection bars.
        public const string UIPREFAB_DUNGEON_RESULT_SINGLE = "UIPrefab_DungeonResult_Single";
        /// <summary>
        /// Every result prefab value begins with UIPrefab_ and repeats the constant's own words in
        /// mixed case. A text search for the identifier's words therefore also finds the value.
        /// </summary>
        public const string UIPREFAB_DUNGEON_RESULT_ELITE = "UIPrefab_DungeonResult_Elite";
        public const string UIPREFAB_OCCUPY_RESULT = "UIPrefab_OccupyResult";
        public const string UIPREFAB_DEATH_MATCH_RESULT = "UIPrefab_DeathMatchResult";
        public const string UIPREFAB_FIELD_RAID_SIMPLE_RESULT = "UIPrefab_FieldRaidSimpleResult";
        public const string UIPREFAB_UNION_RAID_RESULT = "UIPrefab_UnionRaid_Result";
        public const string UIPREFAB_RANDOM_OPEN_UI = "UIPrefab_RandomOpenUI";
        public const string IMAGE14_AWAKEN_EXP = "awaken_exp_bar";
        public const string IMAGE14_EXP_BAR = "exp_bar";
        /// <summary>
        /// The four connection sprites are numbered 2 to 5 in the order ON, NORMAL, GOOD, GREAT. A
        /// lookup that picks by signal level maps onto rising numbers.
        /// </summary>
        public const string IMAGE14_WIFI_ON = "icon_wifi_2";
        public const string IMAGE14_WIFI_NORMAL = "icon_wifi_3";
        public const string IMAGE14_WIFI_GOOD = "icon_wifi_4";
        public const string IMAGE14_WIFI_GREAT = "icon_wifi_5";

        /// <summary>
        /// The same folder name appears inside SECTION_DATA_FILE_PATH and in the world link comment
        /// below. Renaming the folder means changing each of these strings together.
        /// </summary>
        public const string FOR_ASSET_BUNDLE = "Resources_ForAssetBundle";

        public const string PRIVATE_KEY_FOR_PREFS = "YOUR_PREFS_PRIVATE_KEY";

        public const string SECRET_FOR_PREFS_1 = "YOUR_PREFS_SECRET_1";

        public const string SECRET_FOR_PREFS_2 = "YOUR_PREFS_SECRET_2";

        public const string SECRET_FOR_PREFS_3 = "YOUR_PREFS_SECRET_3";

        public const string SECRET_FOR_PREFS_4 = "YOUR_PREFS_SECRET_4";

        public const string SECRET_FOR_PREFS_5 = "YOUR_PREFS_SECRET_5";

        // ------------------------------------------------------------------------------
        // Audio 관련
        public const string LOBBY_BGM = "Snd_BGM_Lobby01";

        // ------------------------------------------------------------------------------
        // 지우지 말 것~! PO.Info.GenericInstance
        public static readonly int INVALID_ITEM_IDX = 0;

        // ------------------------------------------------------------------------------
        // invalid idx 관리
        // 범용적으로 사용하는 INVALID Idx가 0이다. 각자 구현에서 고유 번호를 할당받기 전에 이것으로 invalid 체크를 하는 경우가 있음
        public const long INVALID_HERO_IDX = 0;

        /// <summary>
        /// Hero ids use long (INVALID_HERO_IDX) while unit ids use int. Both mark invalid with 0,
        /// and comparing a long hero id against this int widens the int without loss.
        /// </summary>
        public const int INVALID_UNIT_IDX = 0;

        /// <summary>
        /// Unit tag indices mark invalid with -1 rather than 0. A check against this constant does
        /// not treat a tag index of 0 as invalid.
        /// </summary>
        public const int INVALID_UNIT_TAG_IDX = -1;

        /// <summary>
        /// The ghost marker (-999999, six nines) and the AI hero marker (-9999999, seven nines)
        /// differ by a factor of about ten. Both are negative, so neither equals INVALID_UNIT_IDX
        /// (0) or any of the -1 invalid markers.
        /// </summary>
        public const int GHOST_UNIT_IDX = -999999;

        public const int AI_HERO_IDX = -9999999;

        /// <summary>
        /// The invalid markers fall into two families. INVALID_SKILL_ACTION_ID, INVALID_ID and
        /// INVALID_UNIT_TAG_IDX are -1, while INVALID_SHAKE_ID, INVALID_WING_IDX and the unit and
        /// hero ids are 0. A test has to use the constant of the matching kind.
        /// </summary>
        public const int INVALID_SKILL_ACTION_ID = -1;

        public const int INVALID_SHAKE_ID = 0;

        public const int INVALID_ID = -1;

        public const int INVALID_WING_IDX = 0;

        // ServerType
        public const int INVALID_LOBBY_SERVER_REGION_ID = -1;

        // ------------------------------------------------------------------------------
        // 수치 변환 관련
        public static float DIVIDE_VALUE = 0.0001f;

        /// <summary>
        /// DIVIDE_VALUE is the reciprocal of DIVIDE_VALUE_INT. A stored 2500 times 0.0001 gives
        /// 0.25, and 0.25 times 10000 gives 2500 again. These are plain static fields, not const,
        /// so they are read at run time and any assignment to one changes what every reader gets.
        /// </summary>
        public static float DIVIDE_VALUE_INT = 10000f;

        /// <summary>
        /// 0.01f, like 0.0001f and 0.001f, has no exact binary float form. 0.01f is stored slightly
        /// below 0.01, so products such as 45 * 0.01f carry a small rounding error.
        /// </summary>
        public static float DIVIDE_VALUE_HUNDRED = 0.01f;

        /// <summary>
        /// This is the whole-number partner of DIVIDE_VALUE_HUNDRED. 45 times 0.01 gives 0.45, and
        /// 0.45 times 100 gives 45 again.
        /// </summary>
        public static float DIVIDE_VALUE_HUNDRED_INT = 100f;

        /// <summary>
        /// Unlike the other two scales, 0.001 has no whole-number partner declared in this group.
        /// </summary>
        public static float DIVIDE_VALUE_THOUSAND = 0.001f;

        /// <summary>
        /// This is also a mutable static float and not a const, so its value is read at run time.
        /// </summary>
        public static float FLIGHT_UNIT_TAG_OFFSET = 2f;

        // ------------------------------------------------------------------------------
        // Input
        public static readonly PO.UI.QuickslotID[] AUTOPLAY_PRIMARY_QUICKSLOT_ID_LIST = new PO.UI.QuickslotID[]
        {
            PO.UI.QuickslotID._1,
            PO.UI.QuickslotID._2,
            PO.UI.QuickslotID._3,
            PO.UI.QuickslotID._4,
            PO.UI.QuickslotID._0,
        };

        // ------------------------------------------------------------------------------
        // PlayerPrefs
        public const string PLAYER_PREFS__ACCEPT_TERMS = "ACCEPT_TERMS";


        /// <summary>
        /// PlayerPrefs matches keys by exact string. Changing any key value here leaves data saved
        /// under the old key unreachable. The keys in this class mix lower_snake_case, UPPER_CASE
        /// and CamelCase, and each has to stay exactly as written.
        /// </summary>
        public const string PLAYER_PREFS__IGNORE_TIMEOUT = "ignore_timeout";

        public const string PLAYER_PREFS__USE_INTERNAL_SERVER = "use_internal_server";

        public const string PLAYER_PREFS__ENABLE_QUEST = "enable_quest";

        public const string PLAYER_PREFS__DISABLE_FAST_PASS = "disable_fast_pass";

        public const string PLAYER_PREFS__WITHOUT_MONSTER = "without_monster";

        public const string PLAYER_PREFS__LOGIN_TYPE = "login_type";

        public const string PLAYER_PREFS__LOGIN_AUTH_KEY = "auth_key";

        public const string PLAYER_PREFS__WEBMAN_API_BASE = "webman_api_base_url";

        public const string PLAYER_PREFS__WEBMAN_DEVICE_ID = "webman_device_id";

        public const string PLAYER_PREFS__WEBMAN_LAST_ACCOUNT = "webman_last_account";

        public const string PLAYER_PREFS__WEBMAN_LAST_PASSWORD = "webman_last_password";

        /// <summary>
        /// This key and the one below it store the last selected hero and account indices under
        /// separate entries. Each is saved and read on its own.
        /// </summary>
        public const string PLAYER_PREFS__LASTEST_SELECT_HERO_IDX = "lastest_select_hero_idx";

        public const string PLAYER_PREFS__LASTEST_SELECT_ACCOUNT_IDX = "lastest_select_account_idx";

        /// <summary>
        /// INVALID_LOBBY_SERVER_REGION_ID, declared above as -1, is the invalid marker for the
        /// region id stored under this key.
        /// </summary>
        public const string PLAYER_PREFS__LOBBY_SERVER_REGION_ID = "lobby_region_id";

        public const string PLAYER_PREFS__ALL_HERO_READY = "all_hero_ready";

        public const string PLAYER_PREFS__USE_HIVE = "use_hive";

        public const string PLAYER_PREFS__USE_HIVE_REAL = "use_hive_real"; // 개발중 Hive를 사용하지만 our 인증을 하게 하는 기능


        /// <summary>
        /// Each developer server setting has a pair of keys: one holds the value (dev_ip,
        /// dev_serverGroup) and one holds a _toggle flag beside it.
        /// </summary>
        public const string PLAYER_PREFS__DEV_IP = "dev_ip";

        public const string PLAYER_PREFS__DEV_IP_TOGGLE = "dev_ip_toggle";

        public const string PLAYER_PREFS__DEV_SERVER_GROUP = "dev_serverGroup";

        public const string PLAYER_PREFS__DEV_SERVER_GROUP_TOGGLE = "dev_serverGroup_toggle";

        //Returns the stored value of an auth_logout version in PlayerPrefs.
        public const string PLAYER_PREFS__NEED_SELECT_PROVIDER = "auth_logout";

        /// <summary>
        /// From here on several keys use their own identifier as the stored value. POCKET_SLIDE
        /// just below is an exception, with the value KEY_POCKET_SLIDE.
        /// </summary>
        public const string PLAYER_PREFS__DEVICE_LOG_TOGGLE = "PLAYER_PREFS__DEVICE_LOG_TOGGLE";

        public const string PLAYER_PREFS__INTRO_SKIP = "intro_skip";

        public const string PLAYER_PREFS__AUTO_GAME_START = "auto_game_start";

        public const string PLAYER_PREFS__POCKET_SLIDE = "KEY_POCKET_SLIDE";

        //KEY_POCKET_AUTO_ + ReserveTypeID
        public const string PLAYER_PREFS__POCKET_AUTO_ = "KEY_POCKET_AUTO_";

        //PLAYER_PREFS__POCKET_AUTO_RATIO__ + ReserveTypeID
        public const string PLAYER_PREFS__POCKET_AUTO_RATIO_ = "PLAYER_PREFS__POCKET_AUTO_RATIO_";

        /// <summary>
        /// By the prefix keys just above, a ReserveTypeID of 3 gives KEY_POCKET_AUTO_3 and
        /// PLAYER_PREFS__POCKET_AUTO_RATIO_3. Each reserve type therefore gets its own pair of
        /// entries.
        /// </summary>
        public const string PLAYER_PREFS__QUEST_AUTO_ACCEPT = "PLAYER_PREFS__QUEST_AUTO_ACCEPT";

        /// <summary>
        /// The multi-decompose feature uses two separate keys, MULTI_DECOMPOSE_SETTING and
        /// MULTI_DECOMPOSE_SAVE, with no PLAYER_PREFS__ prefix inside the stored value.
        /// </summary>
        public const string PLAYER_PREFS__MULTI_DECOMPOSE_SETTING = "MULTI_DECOMPOSE_SETTING";

        public const string PLAYER_PREFS__MULTI_DECOMPOSE_SAVE = "MULTI_DECOMPOSE_SAVE";

        //레벨, sort기준, 우선순위 탭 저장
        public const string PLAYER_PREFS__QUEST_NEW_BADGE = "PLAYER_PREFS__QUEST_NEW_BADGE";

        /// <summary>
        /// The tab keys extend the base badge key with _TAB1 and _TAB2. The three therefore occupy
        /// distinct entries.
        /// </summary>
        public const string PLAYER_PREFS__QUEST_NEW_BADGE_TAB1 = "PLAYER_PREFS__QUEST_NEW_BADGE_TAB1";

        public const string PLAYER_PREFS__QUEST_NEW_BADGE_TAB2 = "PLAYER_PREFS__QUEST_NEW_BADGE_TAB2";

        // ------------------------------------------------------------------------------
        // Options
        public const string PLAYER_PREFS__OPTIONS_MAX_FPS = "options_max_fps";

        /// <summary>
        /// The options keys are lower case with an options_ prefix, unlike the upper-case keys in
        /// the section above.
        /// </summary>
        public const string PLAYER_PREFS__OPTIONS_RESOLUTION = "options_resolution";

        public const string PLAYER_PREFS__OPTIONS_HERO_RENDERING = "options_heroRendering";

        /// <summary>
        /// The general quality key is the bare prefix options_quiality. The character, effect,
        /// background and shadow keys append a suffix to it, so the five are stored independently.
        /// </summary>
        public const string PLAYER_PREFS__OPTIONS_QUALITY = "options_quiality";

        public const string PLAYER_PREFS__OPTIONS_QUALITY_CHARACTER = "options_quiality_character";

        public const string PLAYER_PREFS__OPTIONS_QUALITY_EFFECT = "options_quiality_effect";

        public const string PLAYER_PREFS__OPTIONS_QUALITY_BACKGROUND = "options_quiality_background";

        public const string PLAYER_PREFS__OPTIONS_QUALITY_SHADOW = "options_quiality_shadow";

        /// <summary>
        /// Background music, ambient sound and effects each have their own key, so each is saved
        /// separately.
        /// </summary>
        public const string PLAYER_PREFS__OPTIONS_SOUND_BGM = "options_sound_bgm";

        public const string PLAYER_PREFS__OPTIONS_SOUND_AMBIENT = "options_sound_ambient";

        public const string PLAYER_PREFS__OPTIONS_SOUND_EFFECT = "options_sound_effect";

        /// <summary>
        /// The whisper, party, friend, counterattack and auto-equip options form a group, each
        /// stored under its own options_game_ key.
        /// </summary>
        public const string PLAYER_PREFS__OPTIONS_GAME_WHISPER = "options_game_whisper";

        public const string PLAYER_PREFS__OPTIONS_GAME_PARTY = "options_game_party";

        public const string PLAYER_PREFS__OPTIONS_GAME_FRIEND = "options_game_freiend";

        public const string PLAYER_PREFS__OPTIONS_GAME_COUNTATTACK = "options_game_countattack";

        public const string PLAYER_PREFS__OPTIONS_GAME_AUTOEQUIP = "options_game_autoequip";

        /// <summary>
        /// The value simply continues on the next line and is the single string
        /// badge_guild_tab_lab.
        /// </summary>
        public const string PLAYER_PREFS__BADGE_GUILD_TAB_LAB =
            "badge_guild_tab_lab";

        public const string PLAYER_PREFS__BADGE_GUILD_TAB_MANAGER =
            "badge_guild_tab_manager";

        /// <summary>
        /// The stored key LeagueChangeInfo shares no part of its constant's name.
        /// </summary>
        public const string PLAYER_PREFS__DEATHMATCH_LEAGUECHANGE = "LeagueChangeInfo";

        /// <summary>
        /// The four pocket slot keys differ only in the digit 1 to 4, one per slot.
        /// </summary>
        public const string PLAYER_PREFS__POCKET_SLOT1_PREITEMID = "PocketSlot1_PreItem";

        public const string PLAYER_PREFS__POCKET_SLOT2_PREITEMID = "PocketSlot2_PreItem";

        public const string PLAYER_PREFS__POCKET_SLOT3_PREITEMID = "PocketSlot3_PreItem";

        public const string PLAYER_PREFS__POCKET_SLOT4_PREITEMID = "PocketSlot4_PreItem";

        // ------------------------------------------------------------------------------
        // 몬스터 머터리얼 쉐이더 옵션
        public static readonly Color32 NORMAL_RIM_COLOR = Color.black;

        /// <summary>
        /// Normal, elite, boss and raid boss monsters all use Color.black, which converts to
        /// Color32 (0, 0, 0, 255), with a power of 1.0. These are static readonly fields, so they
        /// are created when the class is first used.
        /// </summary>
        public static readonly float NORMAL_RIM_POWER = 1.0f;

        public static readonly Color32 ELITE_RIM_COLOR = Color.black;

        public static readonly float ELITE_RIM_POWER = 1.0f;

        public static readonly Color32 BOSS_RIM_COLOR = Color.black;

        public static readonly float BOSS_RIM_POWER = 1.0f;

        public static readonly Color32 RAID_BOSS_RIM_COLOR = Color.black;

        public static readonly float RAID_BOSS_RIM_POWER = 1.0f;

        /// <summary>
        /// The field boss is the only monster type with a non-black rim color, (255, 157, 75, 255).
        /// </summary>
        public static readonly Color32 FIELD_BOSS_RIM_COLOR = new Color32(255, 157, 75, 255);

        /// <summary>
        /// The field boss rim power of 3 is triple the 1.0 used by every other monster type.
        /// </summary>
        public static readonly float FIELD_BOSS_RIM_POWER = 3f;

        /// <summary>
        /// Five priority keys cover sub, daily, repeat, event and guild quests. No key of this kind
        /// exists for main quests, although COLOR_QUEST_MAIN does exist below.
        /// </summary>
        public const string PLAYER_PREFS__PRIORITY_SUB_QUEST = "PLAYER_PREFS__PRIORITY_SUB_QUEST";

        public const string PLAYER_PREFS__PRIORITY_DAILY_QUEST = "PLAYER_PREFS__PRIORITY_DAILY_QUEST";

        public const string PLAYER_PREFS__PRIORITY_REPEAT_QUEST = "PLAYER_PREFS__PRIORITY_REPEAT_QUEST";

        public const string PLAYER_PREFS__PRIORITY_EVENT_QUEST = "PLAYER_PREFS__PRIORITY_EVENT_QUEST";

        public const string PLAYER_PREFS__PRIORITY_GUILD_QUEST = "PLAYER_PREFS__PRIORITY_GUILD_QUEST";

        /// <summary>
        /// Language type and language filter type are stored under two separate keys.
        /// </summary>
        public const string PLAYER_PREFS__LANGUAGE_TYPE = "PLAYER_PREFS__LANGUAGE_TYPE";

        public const string PLAYER_PREFS__LANGUAGE_FILTER_TYPE = "PLAYER_PREFS__LANGUAGE_FILTER_TYPE";

        public const string PLAYER_PREFS__GENERAL_CHAT_MACRO_TYPE = "PLAYER_PREFS__GENERAL_CHAT_MACRO_TYPE"; // 채팅탭(전체 영역)에서 매크로 플래그 상태

        public const string PLAYER_PREFS__USER_CHAT_MACRO_TYPE = "PLAYER_PREFS__USER_CHAT_MACRO_TYPE"; // 유저 채팅 타입에서 매크로 플래그 상태

        public const string PLAYER_PREFS__CONNECTED_REGIONS = "PLAYER_PREFS__CONNECTED_REGIONS"; // 유저가 마지막으로 접속했던 공개 지역의 리스트

        // ------------------------------------------------------------------------------
        // unit 관련

        // deprecated 되었는데 어딘가에서 사용중 있음.
        public const string CHARACTER_LIGHT_ROOT_NAME = "UnitLight";

        /// <summary>
        /// The map root and the model bone root share the same name, Root. A name search alone
        /// cannot tell them apart without knowing which hierarchy it runs in.
        /// </summary>
        public const string MAP_ROOT_NAME = "Root";

        public const string MODEL_BONE_ROOT_NAME = "Root";

        /// <summary>
        /// The prefix ends in an underscore, so any name appended to it follows that underscore
        /// directly.
        /// </summary>
        public const string AUTO_BONE_ROOT_PREFIX = "Auto_Root_";

        /// <summary>
        /// A get-only property rather than a field. It returns Vector3.forward, which is (0, 0, 1),
        /// and because Vector3 is a struct each caller receives its own copy.
        /// </summary>
        public static Vector3 MODEL_FORWARD { get { return Vector3.forward; } }        



        /// <summary>
        /// The hero, NPC and monster model paths share the Characters/ root and the /Prefabs end.
        /// Only the middle folder, PC, NPC or Monster, differs.
        /// </summary>
        public const string HERO_MODEL_PATH = "Characters/PC/Prefabs";

        public const string NPC_MODEL_PATH = "Characters/NPC/Prefabs";

        public const string MONSTER_MODEL_PATH = "Characters/Monster/Prefabs";

        //리소스 관리를 더 간편하게 하기 위해.. 타임라인 따로 관리
        public const string TIMELINE_PATH = "Characters/SetupData/Timeline";

        /// <summary>
        /// Move data and timelines both live under Characters/SetupData. They are separate from the
        /// model prefab folders above.
        /// </summary>
        public const string ANIMOVE_DATA_PATH = "Characters/SetupData/MoveData";
        // ------------------------------------------------------------------------------
        // item / 머터리얼 관련

        public const string ITEM_PATH = "Items/Prefabs";



        // ------------------------------------------------------------------------------
        // 몬스터 스폰 및 이벤트 관련

        public const string EVENT_FILE_PATH = "GameData/MapEvent";

        /// <summary>
        /// Boss AI data sits beside the map event data under GameData.
        /// </summary>
        public const string BOSS_AI_FILE_PATH = "GameData/BossAI";


        // ------------------------------------------------------------------------------
        // World 관련

        public const string SECTION_DATA_FILE_PATH = "Assets/Resources_ForAssetBundle/GameData/MapData/SectionData/";

        // 예를 들어,
        // WORLDLINK_DATA_FILE_PATH = "GameData/MapData/LinkData/WorldLinkData" 이면 
        // "Resources_ForAssetBundle/GameData/MapData/LinkData/WorldLinkData.json" 에서 찾는다
        public const string WORLDLINK_DATA_FILE_PATH = "GameData/MapData/LinkData";
        /// <summary>
        /// The folder path has no trailing slash. Joining it with this file name therefore needs a
        /// separator between the two parts.
        /// </summary>
        public const string WORLDLINK_DATA_FILE_NAME = "WorldLinkData";

        /// <summary>
        /// Path data sits under the same GameData/MapData root as the link data.
        /// </summary>
        public const string CURRENT_PATH_DATA_FILE_PATH = "GameData/MapData/PathData";


        // ------------------------------------------------------------------------------
        // prefabs 
        public const string PREFAB_ITEMSLOT_PATH = "UI/Prefabs/Component/UIPrefab_ItemSlot";

        /// <summary>
        /// This is a folder path, with no prefab name at the end, unlike PREFAB_ITEMSLOT_PATH.
        /// </summary>
        public const string PREFAB_UIFX_PATH = "UI/Prefabs/UIFX";

        public const string SUPPORT_LANGUAGE_RANGE_PATH = "GameData/LanguageData";

        /// <summary>
        /// The material select slot prefab sits directly under UI/Prefabs. The item slot prefab
        /// sits in UI/Prefabs/Component.
        /// </summary>
        public const string PREFAB_MATERIALSELECTSLOT_PATH = "UI/Prefabs/UIPrefab_MaterialSelectSlot";

        #region Hero Unit

        // ------------------------------------------------------------------------------
        // Hero 관련
        public const string HERO_ELEMENT_NAME_CHEST = "chest";
        /// <summary>
        /// Each element string is the lower-case part name. GLOVES is the exception: its value is
        /// the singular glove.
        /// </summary>
        public const string HERO_ELEMENT_NAME_BOOTS = "boots";
        public const string HERO_ELEMENT_NAME_FACE = "face";
        public const string HERO_ELEMENT_NAME_GLOVES = "glove";
        public const string HERO_ELEMENT_NAME_HEAD = "head";
        public const string HERO_ELEMENT_NAME_NECK = "neck";

        /// <summary>
        /// The lobby idle, the shared unit idle and the fairy idle all use the same state string,
        /// N_IDLE.
        /// </summary>
        public const string HERO_LOBBY_IDLE_ANI_NAME = "N_IDLE";

        // 공용
        public const string UNIT_IDLE_ANI_NAME = "N_IDLE";
        /// <summary>
        /// The N_ and B_ prefixes pair each normal-stance name with its battle-stance twin. N_IDLE
        /// and B_IDLE are one such pair.
        /// </summary>
        public const string UNIT_BATTLE_IDLE_ANI_NAME = "B_IDLE";

        /// <summary>
        /// Movement comes in a loop and an end phase per stance: N_RUN_loop and N_RUN_end,
        /// B_RUN_loop and B_RUN_end.
        /// </summary>
        public const string HERO_MOVE_ANI_NAME = "N_RUN_loop";
        public const string HERO_BATTLE_MOVE_ANI_NAME = "B_RUN_loop";

        public const string HERO_MOVE_STOP_ANI_NAME = "N_RUN_end";
        public const string HERO_BATTLE_MOVE_STOP_ANI_NAME = "B_RUN_end";

        /// <summary>
        /// Standing jumps and running jumps each run through _start, _loop and _end states, in both
        /// stances. That makes twelve names in all.
        /// </summary>
        public const string HERO_JUMP_START_ANI_NAME = "N_JUMP_start";
        public const string HERO_BATTLE_JUMP_START_ANI_NAME = "B_JUMP_start";

        public const string HERO_JUMP_LOOP_ANI_NAME = "N_JUMP_loop";
        public const string HERO_BATTLE_JUMP_LOOP_ANI_NAME = "B_JUMP_loop";

        public const string HERO_JUMP_END_ANI_NAME = "N_JUMP_end";
        public const string HERO_BATTLE_JUMP_END_ANI_NAME = "B_JUMP_end";

        public const string HERO_RUN_JUMP_START_ANI_NAME = "N_RUNJUMP_start";
        public const string HERO_BATTLE_RUN_JUMP_START_ANI_NAME = "B_RUNJUMP_start";

        public const string HERO_RUN_JUMP_LOOP_ANI_NAME = "N_RUNJUMP_loop";
        public const string HERO_BATTLE_RUN_JUMP_LOOP_ANI_NAME = "B_RUNJUMP_loop";

        public const string HERO_RUN_JUMP_END_ANI_NAME = "N_RUNJUMP_end";
        public const string HERO_BATTLE_RUN_JUMP_END_ANI_NAME = "B_RUNJUMP_end";

        /// <summary>
        /// The prefix names the stance being left. B_CHANGE goes from battle to normal, and
        /// N_CHANGE goes from normal to battle.
        /// </summary>
        public const string HERO_BATTLE_TO_NORMAL_ANI_NAME = "B_CHANGE";
        public const string HERO_NORMAL_TO_BATTLE_ANI_NAME = "N_CHANGE";

        /// <summary>
        /// Revive and dash have a single name with no stance prefix, so the same state serves both
        /// stances.
        /// </summary>
        public const string HERO_REVIVE_ANI_NAME = "REVIVAL";

        public const string HERO_APPROACH_DASH_ANI_NAME = "DASH";

        // 워리어 들기
        public const string HERO_SPECIAL_MOVE_ANI_NAME = "N_DODGE";
        /// <summary>
        /// Dodge has four variants: normal or battle stance, each standing or running.
        /// </summary>
        public const string HERO_SPECIAL_MOVE_ANI_NAME_RUN = "N_RUN_DODGE";
        public const string HERO_BATTLE_SPECIAL_MOVE_ANI_NAME = "B_DODGE";
        public const string HERO_BATTLE_SPECIAL_MOVE_ANI_NAME_RUN = "B_RUN_DODGE";

        public const string HERO_MOUNT_NORMAL_ANI_NAME = "MOUNT";

        public const string HERO_RESEARCH_NORMAL_ANI_NAME = "SEARCH";
        /// <summary>
        /// Breaking an object while researching reuses the attack state ATTACK1_1 rather than a
        /// state of its own.
        /// </summary>
        public const string HERO_RESEARCH_DESTROY_ANI_NAME = "ATTACK1_1";

        /// <summary>
        /// The teleport version of the special move splits into _cast and _end states, once per
        /// stance.
        /// </summary>
        public const string HERO_SPECIAL_MOVE_TELEPORT_START_ANI_NAME = "N_DODGE_cast";
        public const string HERO_SPECIAL_MOVE_TELEPORT_END_ANI_NAME = "N_DODGE_end";

        public const string HERO_BATTLE_SPECIAL_MOVE_TELEPORT_START_ANI_NAME = "B_DODGE_cast";
        public const string HERO_BATTLE_SPECIAL_MOVE_TELEPORT_END_ANI_NAME = "B_DODGE_end";

        /// <summary>
        /// Finishing a fight plays EMOTION3, which has no stance prefix.
        /// </summary>
        public const string HERO_FINISH_FIGHTING_ANI_NAME = "EMOTION3";

        public const string HERO_TALK_IDLE_ANI_NAME = "Talk_IDLE";


        // 요정

        public const string FAIRY_IDLE_ANI_NAME = "N_IDLE";

        /// <summary>
        /// The fairy move uses the same N_RUN_loop string as the hero's normal move.
        /// </summary>
        public const string FAIRY_MOVE_ANI_NAME = "N_RUN_loop";

        public const string FAIRY_CHARMING_ANI_NAME = "N_Charming";

        // FX

        // 순간이동시작
        public const string HERO_SPECIAL_MOVE_TELEPORT_START_FX_NAME = "FX_PC_Mg_Teleport";

        // 순간이동끝
        public const string HERO_SPECIAL_MOVE_TELEPORT_END_FX_NAME = "FX_PC_Mg_Teleport";

        // 사운드

        // 순간이동 시작
        public const string HERO_SPECIAL_MOVE_TELEPORT_SOUND_NAME = "SndP_Mage_Dodge_Start";

        // ------------------------------------------------------------------------------

        public const string HERO_LAYER_NAME = "Hero";

        /// <summary>
        /// The layer name RTT_Hero and the object name RTTHero differ only by the underscore.
        /// Swapping the two constants would compile but point at the wrong thing.
        /// </summary>
        public const string RTT_HERO_LAYER = "RTT_Hero";

        public const string RTT_HERO_NAME = "RTTHero";

        /// <summary>
        /// The bag costume display uses three names, one each for weapon, dress and wing.
        /// </summary>
        public const string BAG_HERO_COSTUME_DISPLAY_WEAPON = "WinBagHeroCostumeWeapon";
        public const string BAG_HERO_COSTUME_DISPLAY_DRESS = "WinBagHeroCostumeDress";
        public const string BAG_HERO_COSTUME_DISPLAY_WING = "WinBagHeroCostumeWing";

        public const string ALLIANCE_HONOR_WEIGHT = "AllianceClassUP";
        public const string ALLIANCE_PEERAGETITLE_DATE = "AlliancePeerageTitleUP";

        #endregion Hero Unit

        #region Item Detail, Potion Detail UI Name

        /// <summary>
        /// The item detail panels come in four contexts: Equip, Have, Bag and WareHouse. The potion
        /// detail panels below use the same four contexts with a Potion prefix.
        /// </summary>
        public const string DetailItem_UIObjName_Equip = "ItemDetailInfo_Equip";
        public const string DetailItem_UIObjName_Have = "ItemDetailInfo_Have";
        public const string DetailItem_UIObjName_Bag = "ItemDetailInfo_Bag";
        public const string DetailItem_UIObjName_WareHouse = "ItemDetailInfo_WareHouse";


        public const string DetailPotion_UIObjName_Equip = "PotionDetailInfo_Equip";
        public const string DetailPotion_UIObjName_Have = "PotionDetailInfo_Have";
        public const string DetailPotion_UIObjName_Bag = "PotionDetailInfo_Bag";
        public const string DetailPotion_UIObjName_WareHouse = "PotionDetailInfo_WareHouse";

        // 탈리스만
        public const string DetailTalisman_UIObjName = "TalismanDetailInfo";

        /// <summary>
        /// A color written as eight hex digits, two per channel, stored as text rather than a
        /// Color32.
        /// </summary>
        public const string SOCKET_ENCHANT_IMPOSSIBLE_COLOR = "FE5D5DFF";

        #endregion Item Detail, Potion Detail UI Name

        // ------------------------------------------------------------------------------
        // npc 관련
        public const string NPC_MOVE_ANI_NAME = "N_RUN";

        /// <summary>
        /// NPC movement uses N_RUN and B_RUN without the _loop suffix that the hero movement names
        /// carry.
        /// </summary>
        public const string NPC_BATTLE_MOVE_ANI_NAME = "B_RUN";

        // ------------------------------------------------------------------------------
        // 몬스터 관련
        public const string MONSTER_IDLE_LEFT_ROTATE_ANI_NAME = "TURN_left";

        public const string MONSTER_IDLE_RIGHT_ROTATE_ANI_NAME = "TURN_right";

        /// <summary>
        /// Hit and knockback both map to B_HIT, so they play the same state.
        /// </summary>
        public const string HIT_ANI_NAME = "B_HIT";

        public const string DIE_ANI_NAME = "DIE";

        /// <summary>
        /// Death has a one-shot DIE state and a DIE_loop state.
        /// </summary>
        public const string DIE_LOOP_ANI_NAME = "DIE_loop";
        
        public const string KNOCKDOWN_START_ANI_NAME = "KNOCKDOWN_start";
        
        public const string KNOCKDOWN_END_ANI_NAME = "KNOCKDOWN_end";

        /// <summary>
        /// The knock-back-down names reuse the knockdown strings exactly, so both lead to the same
        /// states.
        /// </summary>
        public const string KNOCKBACKDOWN_START_ANI_NAME = "KNOCKDOWN_start";

        public const string KNOCKBACKDOWN_END_ANI_NAME = "KNOCKDOWN_end";

        public const string KNOCKBACK_ANI_NAME = "B_HIT";

        public const string STUN_ANI_NAME = "STUN";


        /// <summary>
        /// Raid boss phase changes use a single state name, Phase.
        /// </summary>
        public const string RAID_BOSS_PHASE_ANI_NAME = "Phase";

        // ------------------------------------------------------------------------------
        // animation
        public const string COSTUME_ANI_NAME = "COSTUME_MOTION";

        public const string HERO_SELECT_ANI_NAME = "SELECT";

        // ------------------------------------------------------------------------------
        // Hit motion curve 본 이름
        public const string BONE_HIT_MOTION_CURVE_NAME = "BoneHitMotionCurve";

        // 각도 제한용 본 이름
        public const string CAMERA_LOOKUP_CRITERION_BONE_NAME = "CameraLookup";

        /// <summary>
        /// The look-up limits use two bones, Head above and Spine below. The depth-of-field focus
        /// just below also uses Head.
        /// </summary>
        public const string CAMERA_LOOKUP_UPPER_BONE_NAME = "Head";

        public const string CAMERA_LOOKUP_UNDER_BONE_NAME = "Spine";

        // dof 초점 본 이름
        public const string CAMERA_DOF_FOCUS_BONE_NAME = "Head";

        // ------------------------------------------------------------------------------
        // UI 관련 문자열

        // Icon Atals 이름
        public const string PATH_ICON_FACE = "Face";
        /// <summary>
        /// These are atlas names. The value Face also appears as the folder part of the
        /// PORTRAIT_ICON paths further down.
        /// </summary>
        public const string PATH_ICON_ITEM = "Item";
        public const string PATH_ICON_SKILL = "Skill";
        public const string PATH_ICON_ETC = "ETC";
        public const string PATH_ICON_CLASS = "Class";
        public const string PATH_ICON_WING = "Wing";
        public const string PATH_ICON_COSTUME = "Costume";
        public const string PATH_ICON_RIDE = "Ride";
        public const string PATH_ICON_CARD = "Card";
        public const string PATH_ICON_NPC = "Npc";

        /// <summary>
        /// A pair of child object names for a name label and a value label.
        /// </summary>
        public const string LABEL_NAME = "LabelName";
        public const string LABEL_VALUE = "LabelValue";

        // ------------------------------------------------------------------------------
        // 퀵슬롯 관련 상수
        public const int QUICKSLOT_LOCKSIZE = 18;

        /// <summary>
        /// The cooldown size of 24 is six larger than the lock size of 18.
        /// </summary>
        public const int QUICKSLOT_COOLTIMESIZE = 24;

        // ------------------------------------------------------------------------------
        // 아이템 관련 상수


        public static readonly UnityEngine.Color32 COLOR_GRADE_1 = new UnityEngine.Color32(207, 188, 182, 255);

        /// <summary>
        /// Each grade color is opaque, with alpha 255.
        /// </summary>
        public static readonly UnityEngine.Color32 COLOR_GRADE_2 = new UnityEngine.Color32(32, 171, 82, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_3 = new UnityEngine.Color32(42, 112, 208, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_4 = new UnityEngine.Color32(233, 184, 83, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_5 = new UnityEngine.Color32(223, 90, 25, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_6 = new UnityEngine.Color32(176, 26, 222, 255);

        /// <summary>
        /// Grades 7, 8 and 9 share the same color, (249, 66, 211, 255), so color alone cannot tell
        /// those grades apart.
        /// </summary>
        public static readonly UnityEngine.Color32 COLOR_GRADE_7 = new UnityEngine.Color32(249, 66, 211, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_8 = new UnityEngine.Color32(249, 66, 211, 255);

        public static readonly UnityEngine.Color32 COLOR_GRADE_9 = new UnityEngine.Color32(249, 66, 211, 255);

        /// <summary>
        /// These are upper bounds on counts: 4 base stats, 6 random stats, 3 set infos, 4 equipped
        /// items, 3 costume stats and 3 ride options.
        /// </summary>
        public const int MAX_BASE_STAT_COUNT = 4;

        public const int MAX_RANDOM_STAT_COUNT = 6;

        public const int MAX_SET_INFO_COUNT = 3;

        public const int MAX_EQUIP_ITEM_COUNT = 4;

        public const int MAX_COSTUME_STAT_COUNT = 3;

        public const int MAX_RIDE_OPTION_COUNT = 3;

        // ------------------------------------------------------------------------------
        // 카드 관련
        public static readonly Color COLOR_HELPERCARD_DESC = new Color32(255, 200, 0, 255);

        // ------------------------------------------------------------------------------
        // 퀘스트 관련

        public static readonly Color COLOR_QUEST_MAIN = new Color32(255, 217, 132, 255);

        /// <summary>
        /// These are Color fields initialised from Color32 values, which Unity converts by dividing
        /// each channel by 255. (100, 253, 154) becomes about (0.392, 0.992, 0.604).
        /// </summary>
        public static readonly Color COLOR_QUEST_SUB = new Color32(100, 253, 154, 255);

        public static readonly Color COLOR_QUEST_DAILY = new Color32(89, 245, 255, 255);

        /// <summary>
        /// The repeat quest color has a blue channel of 2, which converts to about 0.008.
        /// </summary>
        public static readonly Color COLOR_QUEST_REPEAT = new Color32(87, 236, 2, 255);

        public static readonly Color COLOR_QUEST_EVENT = new Color32(238, 71, 175, 255);

        public static readonly Color COLOR_ACHIEVEMENT = new Color32(255, 193, 178, 255);

        /// <summary>
        /// The guild quest color (255, 193, 51) shares its red and green channels with
        /// COLOR_ACHIEVEMENT (255, 193, 178) and differs only in blue.
        /// </summary>
        public static readonly Color COLOR_QUEST_GUILD = new Color32(255, 193, 51, 255);

        // ------------------------------------------------------------------------------
        // rvr 관련

        public const int MAX_RVR_REWARD = 2;

        // ------------------------------------------------------------------------------
        // ai 관련

        public const float AI_ESCAPE_STATE_CHECK_DELAY = 1.0f;

        /// <summary>
        /// These are consts, so they cannot be tuned at run time. Changing one needs a rebuild of
        /// the code that reads it.
        /// </summary>
        public const float AI_REFRESH_ENGAGE_POSITION_INTERVAL = 0.3f;

        public const float SECONDARY_SKILL_OPEN_TIME = 5f; //secondary 스킬이 사용가능한 시간 (Lv 업에 따라 바뀌지 않으므로 constants에 정의합니다.)

        // ------------------------------------------------------------------------------
        // talk 관련

        public const string KEY_TALK_MY_PORTRAIT = "MyHero";

        public const string KEY_TALK_MY_PORTRAIT_ULTRAMAN = "MyHeroUltra";

        /// <summary>
        /// The talk portrait names are numbered 01 to 03 for warrior, assassin and mage. The mini
        /// portrait names below keep the same numbers under Npc/ with quest_ inserted.
        /// </summary>
        public const string TALK_PORTRAIT_WARRIOR = "talk_character_01";

        public const string TALK_PORTRAIT_ASSASSIN = "talk_character_02";

        public const string TALK_PORTRAIT_MAGE = "talk_character_03";

        public const string TALK_MINI_PORTRAIT_WARRIOR = "Npc/talk_quest_character_01";

        public const string TALK_MINI_PORTRAIT_ASSASSIN = "Npc/talk_quest_character_02";

        public const string TALK_MINI_PORTRAIT_MAGE = "Npc/talk_quest_character_03";

        // 건슬500제작 v2.2 추가
        public const string TALK_MINI_PORTRAIT_GUNSLINGER = "Npc/talk_quest_Charles";

        // ------------------------------------------------------------------------------
        // 이미지 관련

        public const string PORTRAIT_ICON_WARRIOR = "Face/Portrait_warrior";

        /// <summary>
        /// The portrait paths sit under the Face folder. The mage's file is named wizard, while the
        /// class icon below uses magician.
        /// </summary>
        public const string PORTRAIT_ICON_ASSASSIN = "Face/Portrait_assassin";

        public const string PORTRAIT_ICON_MAGE = "Face/Portrait_wizard";

        public const string PORTRAIT_ICON_GUNSLINGER = "Face/Portrait_gunslinger";

        /// <summary>
        /// Each class icon name ends in _m.
        /// </summary>
        public const string CLASS_ICON_NAME_WARRIOR = "icon_warrior_m";

        public const string CLASS_ICON_NAME_ASSASSIN = "icon_assassin_m";

        public const string CLASS_ICON_NAME_MAGE = "icon_magician_m";

        public const string CLASS_ICON_NAME_GUNSLINGER = "icon_gunslinger_m";

        // ------------------------------------------------------------------------------
        // RvR 관련 아이콘

        public const string ICONNAME_KILLMARK = "icon_33";

        // ------------------------------------------------------------------------------
        // 퀵슬롯 스킬 관련

        public const int QUICKSLOT_SKILL_COUNT = 8;

        /// <summary>
        /// The offset height is a float of 4.
        /// </summary>
        public const float QUICKSLOT_SKILL_OFFSET_HEIGHT = 4f;

        public const float QUICKSLOT_SKILL_TERM = 0.05f;

        /// <summary>
        /// The primary range _1 to _4 matches the first four entries of
        /// AUTOPLAY_PRIMARY_QUICKSLOT_ID_LIST. That list then adds _0 as its fifth and last entry.
        /// </summary>
        public const PO.UI.QuickslotID PRIMARY_QUICKSLOT_ID_START = PO.UI.QuickslotID._1;

        public const PO.UI.QuickslotID PRIMARY_QUICKSLOT_ID_END = PO.UI.QuickslotID._4;

        /// <summary>
        /// The secondary range starts at _10 and ends at _13. It does not continue straight on from
        /// the primary range.
        /// </summary>
        public const PO.UI.QuickslotID SECONDARY_QUICKSLOT_ID_START = PO.UI.QuickslotID._10;

        public const PO.UI.QuickslotID SECONDARY_QUICKSLOT_ID_END = PO.UI.QuickslotID._13;

        public const float DELAY_TIME_ENCHANT_RESULT_DISPLAY = 1f;

        // ------------------------------------------------------------------------------
        // 채팅 말풍선 관련

        public const float MIN_CHAT_BUBBLE_DIST = 20f;

        /// <summary>
        /// A word length of 20 is a count, while MIN_CHAT_BUBBLE_DIST is a float distance. The two
        /// limits are independent.
        /// </summary>
        public const int MAX_CHAT_BUBBLE_WORD_LENGTH = 20;

        // ------------------------------------------------------------------------------
        // 미니맵 오브젝트 depth

        public const int MINIMAPOBJECT_DEPTH_MAINHERO = 100;

        /// <summary>
        /// The minimap depths run down by one from the main hero at 100 to monsters at 94, with RvR
        /// bases at 93. The RvR own-hero depth of 5 sits well below all of them.
        /// </summary>
        public const int MINIMAPOBJECT_DEPTH_BOSS = 99;

        public const int MINIMAPOBJECT_DEPTH_OTHERHERO = 98;

        public const int MINIMAPOBJECT_DEPTH_NPC_SPECIAL = 97;

        public const int MINIMAPOBJECT_DEPTH_NPC = 96;

        public const int MINIMAPOBJECT_DEPTH_PORTAL = 95;

        public const int MINIMAPOBJECT_DEPTH_MONSTER = 94;

        public const int MINIMAP_RVR_OBJECT_DEPTH_MYHERO = 5;

        public const int MINIMAP_RVR_OBJECT_DEPTH_BASE = 93;

        // ------------------------------------------------------------------------------
        // 드랍 오브젝트 관련

        public const string DROPOBJECT_PATH = "Items/Prefabs/Drop";

        /// <summary>
        /// The drop prefab names are looked up inside DROPOBJECT_PATH, which extends ITEM_PATH
        /// (Items/Prefabs) with /Drop.
        /// </summary>
        public const string DROPOBJECT_EQUIPMENT = "ItemDrop_TreasureChest";

        public const string DROPOBJECT_CURRENCY = "ItemDrop_Coin";

        public const string DROPOBJECT_ETC = "ItemDrop_MoneyBag";

        public const string DROPOBJECT_SPHERE = "ItemDrop_Sphere";

        public const string DROPOBJECT_ITEM_DROPSOUND = "SndUI_Get_Item_Drop";

        public const string DROPOBJECT_ITEM_GETSOUND = "SndUI_Get_Item";

        /// <summary>
        /// Three gold pickup sounds are numbered _1 to _3, giving callers a set to pick among.
        /// </summary>
        public const string DROPOBJECT_CURRENCY_GETSOUND_1 = "SndUI_Get_Gold_1";

        public const string DROPOBJECT_CURRENCY_GETSOUND_2 = "SndUI_Get_Gold_2";

        public const string DROPOBJECT_CURRENCY_GETSOUND_3 = "SndUI_Get_Gold_3";

        // ------------------------------------------------------------------------------
        // 랜덤 카드 뒷면

        public const string RANDOM_CARD_BACK_GRADE_1 = "card_01";

        /// <summary>
        /// Card backs and item backs each come in three grades. Cards use card_0N and items use
        /// card_back_0N.
        /// </summary>
        public const string RANDOM_CARD_BACK_GRADE_2 = "card_02";

        public const string RANDOM_CARD_BACK_GRADE_3 = "card_03";

        public const string RANDOM_ITEM_BACK_GRADE_1 = "card_back_01";

        public const string RANDOM_ITEM_BACK_GRADE_2 = "card_back_02";

        public const string RANDOM_ITEM_BACK_GRADE_3 = "card_back_03";

        // ------------------------------------------------------------------------------
        // 사운드 이름

        public const string ALLIANCE_BUTTON_SOUND = "SndUI_Button_01";

        public const string ALLIANCE_CLASS_UPGRADE_SOUND_NAME = "SndUI_Class_Upgrade";

        public const string ALLIANCE_PEERAGE_UPGRADE_SOUND_NAME = "SndUI_Title_Achievement";

        public const string SKILL_SECONDARY_ENABLE_SOUND_NAME = "SndUI_SpecialSkill_Available";

        /// <summary>
        /// All sound names here are plain clip names without folder paths.
        /// </summary>
        public const string BATTLE_POWER_UP_POPUP_SOUND = "SndUI_Battle_Power_Up";

        public const string TIMEOVERMODE_REMAIN_TIME_WARNING_SOUND_NAME = "SndUI_Mode_TimeOver_Warning";

        public const string TEAMBATTLE_GAUGE_SATISFY_SOUND_NAME = "SndUI_RVR_Victory_Gage_01";

        public const string SINGLEDUNGEON_CLEAR_SUCCESS_SOUND = "Snd_BGM_DungeonClear";

        public const string SINGLEDUNGEON_CLEAR_FAIL_SOUND = "Snd_BGM_Dead";

        public const string DAMAGED_MY_HERO = "SndE_PC_Hit";

        public const string OCCUPY_LEADEAR_ORDER_SOUND_NAME = "SndUI_RVR_Leader_Order";

        public const string OCCUPY_ANCIENTPOWER_SHOW_SOUND_NAME = "SndE_RVR_AncientPower_Spawn";

        public const string OCCUPY_ANCIENTPOWER_INTERACTIONG = "Snd_Gimmick_Ancient_Power_Start";

        public const string OCCUPY_ANCIENTPOWER_BUFF = "Snd_Gimmick_Ancient_Power_End";

        public const string OCCUPY_ALTAR_OCCUPYING = "SndE_RVR_Altar_Occupying";

        public const string OCCUPY_ALTAR_CAPTURE = "SndE_RVR_Altar_capture";

        public const string OCCUPY_CATAPULT_DISMOUNT = "SndUI_RVR_Catapult_Dismount";

        public const string OCCUPY_CATAPULT_CANCEL = "SndUI_RVR_Catapult_Cancel";

        public const string OCCUPY_CATAPULT_RELOADING_SOUND = "Snd_Gimmick_Catapult_Reload";

        public const string OCCUPY_CATAPULT_RELOADING_DONE_SOUND = "Snd_Gimmick_Catapult_Ready";

        /// <summary>
        /// The countdown and start sounds are shared by the occupy and team battle modes.
        /// </summary>
        public const string OCCUPY_AND_TEAMBATTLE_COUNTDOWN_SOUND = "SndUI_Countdown_01";

        public const string OCCUPY_AND_TEAMBATTLE_START_SOUND = "SndUI_RVR_Game_Start_Message";

        public const string TEAMBATTLE_CREATE_CROWN_SOUND_NAME = "SndUI_TeamBattle_Crown_Spawn";

        public const string TEAMBATTLE_GAIN_CROWN_SOUND_NAME = "SndUI_TeamBattle_Crown_Acquire";

        public const string MEGAPHON_SOUND_NAME = "SndUI_Megaphone_Message";

        public const string FIELD_RAID_SHOW_SOUND_NAME = "SndUI_Raid_Boss_spawn";

        public const string FIELD_BOSS_SHOW_SOUND_NAME = "SndUI_Field_Boss_spawn";

        public const string NEW_MAIL_ARRIVE_SOUND_NAME = "SndUI_Mail_New";

        /// <summary>
        /// The constant's name includes the 30 percent figure. The threshold check itself is not
        /// declared here.
        /// </summary>
        public const string HP_DECREASE_UNDER_30PERCENT = "SndUI_HP_Warning";

        public const string ITEM_USE_POTION = "SndUI_Potion_Use";

        public const string ITEM_USE_SCROLL = "SndUI_Scrolls_Use";

        public const string GAUZE_BAR_SOUND = "SndUI_RvR_Result_Gage";

        public const string MAIL_RECEIVE_SOUND = "SndUI_Mail_Get";

        /// <summary>
        /// The six single-result sounds follow the order panel, play time, gold, exp, item and exit
        /// button.
        /// </summary>
        public const string SINGLE_RESULT_SHOW_PANEL = "SndUI_Result_List_01_panel";

        public const string SINGLE_RESULT_SHOW_PLAY_TIME = "SndUI_Result_List_01_Time";

        public const string SINGLE_RESULT_SHOW_GAIN_GOLD = "SndUI_Result_List_01_gol";

        public const string SINGLE_RESULT_SHOW_GAIN_EXP = "SndUI_Result_List_01_exp";

        public const string SINGLE_RESULT_SHOW_GAIN_ITEM = "SndUI_Result_List_01_item";

        public const string SINGLE_RESULT_SHOW_EXIT_BUTTON = "SndUI_Result_List_01_woosh";

        public const string SECONDCLASS_CHANGE_SUCCESS = "SndUI_Class_Change";

        // ------------------------------------------------------------------------------
        // 기타

        public const int TIME_DIFF = 9;

        /// <summary>
        /// -10000 is a large negative int, far from any depth or id value used elsewhere in this
        /// class.
        /// </summary>
        public const int UICAMERA_OUTSIDE_VALUE = -10000;

        /// <summary>
        /// At 8000 this is much larger than any UI depth above, which tops out at 1090.
        /// </summary>
        public const int RENDERQUEE_WINDOW_ARENA = 8000;

        public const int MAX_REQUEST_ITEM_COUNT = 10;

        /// <summary>
        /// Win, Lose and Draw are state names with no stance prefix. They match the three outcome
        /// texts Victory_txt, Defeat_txt and Draw_txt below.
        /// </summary>
        public const string HERO_WIN_ANI_NAME = "Win";

        public const string HERO_LOSE_ANI_NAME = "Lose";

        public const string HERO_DRAW_ANI_NAME = "Draw";

        /// <summary>
        /// Nine passive slots and eight active slots; the active count equals
        /// QUICKSLOT_SKILL_COUNT.
        /// </summary>
        public const int ABILITYSKILL_PASSIVECOUNT = 9;

        public const int ABILITYSKILL_ACTIVECOUNT = 8;

        public const int MAX_SKILL_CHARGE_COUNT = 10;

        public const float MAGICSTONE_ON_OFF_COOLTIME = 1f;

        // ------------------------------------------------------------------------------
        // 비행 이동 관련

        public const string TRANSPORT_OBJECT = "Ride06_1";

        /// <summary>
        /// The transport object and all four flying animation names share the Ride06 prefix.
        /// Renaming the ride means changing all of them.
        /// </summary>
        public const float FLYING_LANDING_HEIGHT = 8f;

        public const float FLYING_UNIT_DISPOSE_TIME = 2f;

        public const string FLYING_ANI_START = "Ride06_N_WALK_start";

        public const string FLYING_ANI_RUN = "Ride06_N_RUN";

        public const string FLYING_ANI_LOOP = "Ride06_N_WALK_loop";

        public const string FLYING_ANI_END = "Ride06_N_WALK_end";

        public const string PRE_BUNDLE_MESSAGEBOX = "UI/Prefabs/PreBundleMessageBox";

        public const string PRE_BUNDLE_MESSAGEBOX_YESNO = "UI/Prefabs/PreBundleMessageBoxYesNo";

        public const int MAX_PREVIEW_REWARD_SLOT_COUNT = 5;

        /// <summary>
        /// Two names mark enabled buttons, button_1_1 and button_1_3, and one marks a disabled
        /// button, button_1_2.
        /// </summary>
        public const string ENABLE_BUTTONNAME_BUTTON_1_1 = "button_1_1";

        public const string ENABLE_BUTTONNAME_BUTTON_1_3 = "button_1_3";

        public const string DISABLE_BUTTONNAME_BUTTON_1_2 = "button_1_2";

        public const string FIELDRAID_VICTORY = "Victory_txt";

        public const string FIELDRAID_DEFEAT = "Defeat_txt";

        public const string FIELDRAID_DRAW = "Draw_txt";

        // ------------------------------------------------------------------------------
        // RvR 문 관련

        public const string RVR_ARKAND_DOOR_1 = "ArkandDoor_1_Controller";

        public const string RVR_ARKAND_DOOR_2 = "ArkandDoor_2_Controller";

        public const string RVR_BELZABUE_DOOR_1 = "BelzabueDoor_1_Controller";

        public const string RVR_BELZABUE_DOOR_2 = "BelzabueDoor_2_Controller";

        /// <summary>
        /// The headbattle doors reuse the door 1 controller names of each side. They are the same
        /// strings as RVR_ARKAND_DOOR_1 and RVR_BELZABUE_DOOR_1.
        /// </summary>
        public const string RVR_HEADBATTLE_ARKAND_DOOR = "ArkandDoor_1_Controller";

        public const string RVR_HEADBATTLE_BELZABUE_DOOR = "BelzabueDoor_1_Controller";

        public const string EMPTY_SCENE = "Scene_Empty";

        // ------------------------------------------------------------------------------
        // FX 관련

        public const string FX_TARGET_ENEMY = "FX_DC_Target_ENEMY";

        /// <summary>
        /// The four target markers differ only in their upper-case suffix: ENEMY, FRIENDLY, WHITE
        /// and YELLOW.
        /// </summary>
        public const string FX_TARGET_FRIENDLY = "FX_DC_Target_FRIENDLY";

        public const string FX_TARGET_WHITE = "FX_DC_Target_WHITE";

        public const string FX_TARGET_YELLOW = "FX_DC_Target_YELLOW";

        /// <summary>
        /// The three spawn sizes map Small, Normal and Large to the names Small, Normal and Big.
        /// </summary>
        public const string FX_MonterSpawn_Small = "FX_Mon_Common_Small";

        public const string FX_MonterSpawn_Normal = "FX_Mon_Common_Normal";

        public const string FX_MonterSpawn_Large = "FX_Mon_Common_Big";

        /// <summary>
        /// UI effects are full paths under FX/Prefabs/FXUI, while the world effects above are bare
        /// names.
        /// </summary>
        public const string FX_UI_Gear_Dismantle = "FX/Prefabs/FXUI/FX_UI_Gear_Dismantle_L";

        public const string FX_UI_Antiquity_Open = "FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L";

        public const string FX_UI_Charged_Contents = "FX/Prefabs/FXUI/FX_UI_Charged_Contents";

        public const string FX_UI_Jewellery_Set_Compose_Result = "FX/Prefabs/FXUI/FX_UI_Jewellery_Set_Compose_Result";

        public const string FX_UI_Mail_Result = "FX/Prefabs/FXUI/FX_UI_Mail_Result";

        public const string FX_UI_KIKI_RewardBox = "FX/Prefabs/FXUI/FX_UI_KIKI_RewardBox";

        public const string FX_UI_KiKiAssist_Reward_L = "FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L";

        // ------------------------------------------------------------------------------
        // 카메라 저장 관련

        public const string LAST_CAMERA_MODE = "Last_Camera_Mode";

        /// <summary>
        /// The camera values are saved per key. The deathmatch camera mode is kept apart from the
        /// general LAST_CAMERA_MODE.
        /// </summary>
        public const string LAST_DEATHMATCH_CAMERA_MODE = "Last_DeathMatch_Camera_Mode";

        public const string LAST_CAMERA_DISTANCE = "Last_Camera_Distance";

        public const string LAST_CAMERA_OFFSET_Y = "Last_Camera_OffSetY";

        public const string LAST_CAMERA_CURVE_RATIO = "Last_Camera_CurveRatio";

        public const string IS_FIRST_CAMERA = "Is_First_Camera";

        /// <summary>
        /// Loading indices follow the -1 invalid convention, not the 0 one.
        /// </summary>
        public const int INVALID_LOADING_IDX = -1;

        /// <summary>
        /// Two warning grades, 4 and 2.
        /// </summary>
        public const int WARNING_ITEM_GRADE = 4;

        public const int WARNING_ITEM_GRADE_LOW = 2;

        public const int ITEM_ENCHANT_LV_BASE = 0;

        public const float ITEMWORK_SLOT_SCALE = 0.8f;

        /// <summary>
        /// Converting with both factors, 2 hours times 60 times 60 gives 7200.
        /// </summary>
        public const int HOUR_TO_MINUTE = 60;

        public const int MINUTE_TO_SECOND = 60;

        /// <summary>
        /// The two cutscene paths differ only in the A and B of the folder name. Both end in
        /// Cutscene_SC_01a.
        /// </summary>
        public const string FIRST_CUTSCENE_ARKAND = "001GrassA_SC_01a_Cutscene/Cutscene_SC_01a";

        public const string FIRST_CUTSCENE_BELZABUE = "001GrassB_SC_01a_Cutscene/Cutscene_SC_01a";

        public const float COLLIDER_RADIUS_FOR_MOVING_ATK = 0.05f;

        public const float AUTIO_LISTENER_DIST_TO_HERO = 3f;

        /// <summary>
        /// Warrior, assassin and gunslinger share a leg height of 1. Mage alone uses 0.65.
        /// </summary>
        public const float LEG_HEIGHT_WARRIOR = 1f;

        public const float LEG_HEIGHT_ASSASSIN = 1f;

        public const float LEG_HEIGHT_MAGE = 0.65f;

        public const float LEG_HEIGHT_GUNSLINGER = 1f;

        /// <summary>
        /// Unlike the other GameData paths in this class, this one carries a file extension, .txt.
        /// </summary>
        public const string TUTORIAL_JSON_FILE_NAME = "GameData/TutorialData/TutorialJson.txt";

        public const float CONTENTS_INIT_TIME = 604800f;

        public const float LERP_FIXED_VALUE = 0.04f;

        /// <summary>
        /// A ready-made "0" string, so callers do not need to build one.
        /// </summary>
        public const string STRING_ZERO = "0";

        // ------------------------------------------------------------------------------
        // 표시 거리 관련

        public const float MON_LEVEL1_DISTANCE = 20f;

        /// <summary>
        /// Monsters, fairies and wings use the same two distance tiers, 20 and 35.
        /// </summary>
        public const float MON_LEVEL2_DISTANCE = 35f;

        public const float FAIRY_LEVEL1_DISTANCE = 20f;

        public const float FAIRY_LEVEL2_DISTANCE = 35f;

        public const float WING_LEVEL1_DISTANCE = 20f;

        public const float WING_LEVEL2_DISTANCE = 35f;

        public const float ELITE_MON_LOW_DISTANCE = 23.800001f;

        /// <summary>
        /// Each monster type has a low distance below its visible distance: elite 23.8 and 38.15,
        /// boss 48.8 and 85.4, raid boss 26.8 and 46.9.
        /// </summary>
        public const float ELITE_MON_VISIBLE_DISTANCE = 38.15f;

        public const float BOSS_MON_LOW_DISTANCE = 48.800003f;

        public const float BOSS_MON_VISIBLE_DISTANCE = 85.4f;

        public const float RAID_BOSS_MON_LOW_DISTANCE = 26.800001f;

        public const float RAID_BOSS_MON_VISIBLE_DISTANCE = 46.9f;

        public const float FIELD_BOSS_MON_VISIBLE_DISTANCE = 46.9f;

        /// <summary>
        /// For field bosses the low and visible distances are equal at 46.9. There is no band
        /// between the two tiers.
        /// </summary>
        public const float FIELD_BOSS_MON_LOW_DISTANCE = 46.9f;

        /// <summary>
        /// Read as a squared distance, 225 corresponds to 15 units, since 15 times 15 is 225.
        /// </summary>
        public const float FX_LOD_SQRDISTANCE = 225f;

        // ------------------------------------------------------------------------------
        // 사운드 파일 이름

        // Hit Sound
        public static readonly string[] WARRIOR_ASSASSIN_HIT_SOUND_LIST =
        {
            "SndP_Assassin_Warrior_Hit_1",
            "SndP_Assassin_Warrior_Hit_2",
            "SndP_Assassin_Warrior_Hit_3",
            "SndP_Assassin_Warrior_Hit_4",
            "SndP_Assassin_Warrior_Hit_5",
            "SndP_Assassin_Warrior_Hit_6",
        };

        /// <summary>
        /// The two hit sound lists hold six and four clip names. A random or indexed pick must stay
        /// within 0 to Length minus 1 of the list in use.
        /// </summary>
        public static readonly string[] MAGE_GUNSLINGER_HIT_SOUND_LIST =
        {
            "SndP_Normal_Hit_1",
            "SndP_Normal_Hit_2",
            "SndP_Normal_Hit_3",
            "SndP_Normal_Hit_4",
        };

        /// <summary>
        /// Plain message boxes use SndUI_Popup_01 and timer message boxes use SndUI_Popup_03.
        /// </summary>
        public const string MESSAGE_BOX_SOUND = "SndUI_Popup_01";

        public const string MESSAGE_BOX_SOUND_TIMER_TYPE = "SndUI_Popup_03";

        public const string WARNING_SOUND = "SndUI_Warning_01";

        // ShopGoodsImage 프리팹 이름
        public const string SHOP_GOODSIMAGE_PREFAB_NAME_DEFAULT = "UI/Prefabs/Shop/UIPrefab_ShopGoodsImage_Default";

        // 퀵슬롯 툴팁 프리팹 이름 (UIPrefab_InfoTooltip 사용)
        public const string SIMPLE_EXPLANATION_OBJ = "UIPrefab_InfoTooltip";

        // 특별한 출석 포상 프리팹 경로
        public const string SPECIAL_ATTEND_EVENT_ITEM = "UI/Prefabs/Shop/UIPrefab_EventSpecialItem";

        // move zone update 실패시 retry 관련

        public const float MOVEZONE_RETRY_DELAY_TIME = 1.0f;

        /// <summary>
        /// With a delay of 1.0 and at most 3 retries, the retry delays add up to at most 3.0 in the
        /// same time unit.
        /// </summary>
        public const int MOVEZONE_RETRY_MAX_COUNT = 3;

        //날개 잠겨있을때 Default 모션
        public const string WING_ANIMATION_DEFAULT = "IDLE";

        public const string SPELL_PATTERN_WARNING = "SpellPattern_Warning";

        // ------------------------------------------------------------------------------
        // Jewerly compose 관련 상수
        public const int JEWEL_COMPOSE_COUNT_PER_SLOT = 2;

        // 울트라맨 w500 이벤트 id
        public const int PPARAM_ULTRA_MAN_EVENT_ID = 1;

        //세컨드 스킬 관련
        public const float SECONDSKILL_FADEIN_VALUE = 1.0f;
        /// <summary>
        /// The fade values are the two ends of a 0 to 1 range: 1.0 for fade in and 0.0 for fade
        /// out.
        /// </summary>
        public const float SECONDSKILL_FADEOUT_VALUE = 0.0f;

        // ------------------------------------------------------------------------------
        // UI HP 에니메이션 관련 상수
        public const float HP_ANI_MINIMUM_GAP = 0.005f;

        /// <summary>
        /// Both HP animation values are small floats, 0.005 and 0.15.
        /// </summary>
        public const float HP_ANI_SPEED_FACTOR = 0.15f;

        // 스토캐스틱 스킬 캐스팅 이펙트
        public const string STOCHASTICSKILL_CAST_FX_NAME = "FX_Item_DragonBlood_Hand";

        #region 펫 전용 로컬 import Value

        /// <summary>
        /// A key string for the folding state, in the same CamelCase style as several other stored
        /// keys.
        /// </summary>
        public const string WIG_MAIN_HELPER_FOLDING_STATE = "WigMainHelper_Folding_State";

        #endregion 펫 전용 로컬 import Value
    }
}
