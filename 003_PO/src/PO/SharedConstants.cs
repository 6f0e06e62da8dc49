/*
 * Loads game tuning values from the shared-constant parameter table into static fields that the
 * rest of the program reads by name. The static constructor makes one call chain per field. _data
 * turns an _ID_ShareConstant id into an int and fetches that row from PParam.Instance, and the
 * _convert overload matching the field's declared type turns the row into the field value. Ints
 * are copied as they are, doubles and floats are the raw value divided by 100, bools are true for
 * any nonzero value, and strings come from the row's separate string value. The runtime runs the
 * static constructor on first use of the class, so the parameter data must be loaded before any
 * field is read or init() is called. The guild donation ids are compile-time constants taken from
 * an enum and do not depend on the table.
 */
using PParam3;
using _ID_ShareConstant = PParam3.PParamData_One._ID_ShareConstant;

namespace PO
{
	/// <summary>
	/// Derives from Shared.ShareConstants and adds only static members. It holds no per-object
	/// state, so every value loaded here is shared by all callers once the class is initialized.
	/// </summary>
	public class SharedConstants : Shared.ShareConstants
	{
		/// <summary>
		/// A field that the static constructor assigns takes its value, once, from the parameter
		/// row whose id has the same name. Because the field is readonly, a later change to the
		/// table is not seen through it.
		/// </summary>
		public static readonly int MAX_HERO_PER_ACCOUNT;
		public static readonly int MAX_QUICK_SLOT;
		public static readonly int MAX_FIRST_SKILL_QUICK_SLOT;
		public static readonly int MAX_SECOND_SKILL_QUICK_SLOT;
		public static readonly int MAX_ITEM_CRAFT_COUNT;
		/// <summary>
		/// Kept as the raw int with no scaling, unlike the double and float fields further down
		/// that are divided by 100. A raw 5000 stays 5000 here.
		/// </summary>
		public static readonly int MAX_ITEM_OPTION_RATIO;
		public static readonly int MAX_SKILL_EFFECT_VALUE;
		public static readonly int MAX_DUNGEON_CLEAR_REWARD;
		public static readonly int MAX_HERO_LEVEL_PER_REWARD;
		public static readonly int MAX_SKILL_EFFECT;
		public static readonly int MAX_ITEM_ENCHANT_LEVEL;
		public static readonly int MAX_ITEM_WING_ENCHANT_LEVEL;
		/// <summary>
		/// The probability limits are plain ints, so they keep whatever scale the table uses
		/// instead of being turned into fractions. A raw 10000 stays 10000.
		/// </summary>
		public static readonly int MAX_CONTENTS_DATA_PROBABILITY;
		public static readonly int MAX_REWARD_DATA_PROBABILITY;
		/// <summary>
		/// The reset time is held as three separate ints, each read from its own row. Nothing here
		/// combines them or checks that together they form a valid time.
		/// </summary>
		public static readonly int DAILY_RESET_TIME_HOUR;
		public static readonly int DAILY_RESET_TIME_MIN;
		public static readonly int DAILY_RESET_TIME_SEC;
		public static readonly int LIMIT_DAY_DUNGEON;

		public static readonly int MAX_REQUESTED_FRIEND_PER_HERO;
		public static readonly int RECOMMENT_FRIEND_COOL_TIME;
		public static readonly int MAX_DIA_BY_REVIVE;

		/// <summary>
		/// Because this field is a bool, it is filled by the overload that compares the raw value
		/// with zero. A raw 0 gives false, and any other value, such as 1 or -1, gives true.
		/// </summary>
		public static readonly bool APPLY_ACCOUNT_LEVEL;
		public static readonly int MAX_ACCOUNT_STAT_CATEGORY;
		public static readonly int MAX_ACCOUNT_STAT_ORDER_PER_CATEGORY;
		public static readonly int ACCOUNT_STAT_POINT_BY_LEVEL_UP;
		public static readonly int MAX_ACCOUNT_LEVEL;
		public static readonly int ACCOUNT_LEVEL_DEFAULT_VALUE;
		/// <summary>
		/// Double fields such as this one are the raw table value divided by 100.0, so a raw 125
		/// becomes 1.25. The table therefore stores these parameters at a hundred times their
		/// working value.
		/// </summary>
		public static readonly double ACCOUNT_LEVEL_PARAM_1;
		public static readonly double ACCOUNT_LEVEL_PARAM_2;
		/// <summary>
		/// The DEFAULT_VALUE entry is an int and stays raw, while the two PARAM entries beside it
		/// are doubles divided by 100. The same raw 100 therefore gives 100 here but 1.0 in
		/// RESET_ACCOUNT_STATE_POINT_PARAM_1.
		/// </summary>
		public static readonly int RESET_ACCOUNT_STATE_POINT_DEFAULT_VALUE;
		public static readonly double RESET_ACCOUNT_STATE_POINT_PARAM_1;
		public static readonly double RESET_ACCOUNT_STATE_POINT_PARAM_2;

		public static readonly int MIN_USE_GUILD_CONTENTS_LEVEL;
		public static readonly int MAX_GUILD_ADMIN;
		public static readonly int MAX_APPLY_TO_GUILD;
		public static readonly int MAX_GUILD_NEWS;
		public static readonly int NEED_GUILD_POWER_FOR_EXPEL_GUILD_MEMBER;
		public static readonly int LIMIT_DAILY_EXPEL_GUILD_MEMBER;
		public static readonly int GUILD_JOIN_KEEP_TIME;
		public static readonly int GUILD_SHOP_COOL_TIME;
		public static readonly int MAX_DAILY_GUILD_NORMAL_DONATION;
		public static readonly int MAX_DAILY_GUILD_SPECAIL_DONATION;
		/// <summary>
		/// String fields come from the row's StringValue instead of its numeric Value, so for these
		/// ids the row's number plays no part.
		/// </summary>
		public static readonly string LEAVE_GUILD_PREFIX;
		public static readonly string TURNOVER_GUILD_MASTER_PREFIX;

		public static readonly int MAX_SECOND_SKILL;
		public static readonly int MAX_HERO_NAME_LENGTH;
		public static readonly int DEFAULT_ATTACK_SPEED_STAT_VALUE;
		/// <summary>
		/// As a float, this deviation is the raw value divided by 100f. A raw 15 yields about
		/// 0.15f, stored with float precision and not exactly.
		/// </summary>
		public static readonly float ATTACK_DAMAGE_DEVIATION;
		public static readonly int HERO_ALLIANCE_PVP_POINT;

		public static readonly int PASSIVE_SET_COUNT;
		public static readonly int PASSIVE_RESET_DEFAULT_VALUE;
		/// <summary>
		/// Follows the same layout as the account-level group: an unscaled int default, then two
		/// doubles that are the raw value divided by 100. For example, a raw 50 gives 0.5.
		/// </summary>
		public static readonly double PASSIVE_RESET_PARAM_1;
		public static readonly double PASSIVE_RESET_PARAM_2;
		public static readonly int PASSIVE_USE_HERO_LEVEL;

		/// <summary>
		/// This is a double, so it is scaled down by 100 like the other PARAM fields. A raw 30
		/// gives 0.3.
		/// </summary>
		public static readonly double DECOMPOSE_ITEM_PARAM_1;

		public static readonly int COMBO_INIT_TIME;
		/// <summary>
		/// The seven damage constants are floats. Each is the raw value divided by 100f and each is
		/// read from its own id, so a raw 110 gives about 1.1f. How they relate to one another is
		/// not defined in this class.
		/// </summary>
		public static readonly float DAMAGE_CONST1;
		public static readonly float DAMAGE_CONST2;
		public static readonly float DAMAGE_CONST3;
		public static readonly float DAMAGE_CONST4;
		public static readonly float DAMAGE_CONST5;
		public static readonly float DAMAGE_CONST6;
		public static readonly float DAMAGE_CONST7;

		public static readonly float MAGICSTONE_DAMAGE_RATE_1;
		public static readonly float MAGICSTONE_DAMAGE_RATE_2;

		/// <summary>
		/// The role caps, entry limits, times, points and durations in this block are ints copied
		/// exactly as stored in the table, with no unit conversion applied.
		/// </summary>
		public static readonly int RVR_OCCUPY_ROLE_TANKER_MAX_COUNT;
		public static readonly int RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT;
		public static readonly int RVR_OCCUPY_ROLE_HEALER_MAX_COUNT;
		public static readonly int RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT;
		public static readonly int RVR_OCCUPY_MAX_ENTRY_NUMBER;
		public static readonly int RVR_CAPTURE_MAX_ENTRY_NUMBER;
		public static readonly int RVR_OCCUPY_TIME_LEADER_SELECT;
		public static readonly int RVR_OCCUPY_TIME_LEADER_REQUEST;
		public static readonly int RVR_OCCUPY_TIME_BATTLE;
		public static readonly int QUEST_SUBQUEST_MAX_START_COUNT;
		public static readonly int RVR_OCCUPY_MAIN_BASE_POINT;
		public static readonly int RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME;
		public static readonly int RVR_OCCUPY_SUB_BASE_POINT;
		public static readonly int RVR_OCCUPY_SUB_BASE_CAPTURE_TIME;
		public static readonly int RVR_OCCUPY_CATAPULT_SUPPLY_COUNT;
		public static readonly int RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME;
		public static readonly int RVR_OCCUPY_CATAPULT_DESTROY_ANI_TIME;
		public static readonly int RVR_OCCUPY_CATAPULTSUPPLY_CARRY_TIME;
		public static readonly int RVR_OCCUPY_ALTAR_MAX_DURATION;
		public static readonly int RVR_OCCUPY_ALTAR_REPAIR_CYCLE;
		public static readonly int RVR_OCCUPY_STABLE_MAX_DURATION;
		public static readonly int RVR_OCCUPY_STABLE_REPAIR_CYCLE;
		public static readonly int RVR_OCCUPY_ANCIENTPOWER_RES_TIME;

		public static readonly int DEATHMATCH_SINGLE_WINNINGSTREAK_RETAIN_COST;
		public static readonly int DEATHMATCH_MULTI_WINNINGSTREAK_RETAIN_COST;
		public static readonly int CHANGE_EMBLEM_GUILD_POWER;
		public static readonly int AUTO_RIDE_TIME;
		public static readonly int AUTO_EQUIP_TIME;
		public static readonly int BAG_DECOMPOSE_SELL_SELECT_MAX;
		public static readonly int MAX_BLOCKED_HERO;
		public static readonly int RVR_ARENA_TIME_BATTLE;
		public static readonly int RVR_ARENA_VICTORY_POINT;
		public static readonly int RVR_ARENA_TIME_CROWN_RESPONSE;
		/// <summary>
		/// The succession rates are plain ints. No scaling is applied here, so the caller decides
		/// how to read them as a rate.
		/// </summary>
		public static readonly int SUCCESSION_BASIC_RATE;
		public static readonly int SUCCESSION_GRADE_PENALTY_RATE;
		public static readonly int REVIEWUI_OPEN_AEGIS01;
		public static readonly int REVIEWUI_OPEN_AEGIS02;
		public static readonly int REVIEWUI_OPEN_BIDENT01;
		public static readonly int REVIEWUI_OPEN_BIDENT02;
		public static readonly int RVR_ARENA_CALIBRATE_LEVEL;
		public static readonly int EVENT_ELITE_DUNGEON_LEVEL;
		public static readonly int RVR_OCCUPY_CALIBRATE_LEVEL;
		public static readonly int RVR_GREATBATTLE_CALIBRATE_LEVEL;
		public static readonly int BANNER_OPEN_AEGIS01;
		public static readonly int BANNER_OPEN_BIDENT01;
		public static readonly int TRACKING_TUTORIAL_COMPLETED_QUEST_ID_AEGIS;
		public static readonly int TRACKING_TUTORIAL_COMPLETED_QUEST_ID_BIDENT;
		public static readonly int RVR_ARENA_MAX_ENTRY_NUMBER;
		public static readonly int MATCHING_MAX_TIME;
		public static readonly int MATCHING_AUTO_ENTER_TIME;
		public static readonly int FIELDBOSS_ITEM_LEVEL_LIMIT;
		public static readonly int LONG_TERM_UNUSED_DATE;
		public static readonly int GUILD_DISBAND_DELAY_TIME;

		public static readonly int DEATHMATCH_ABLE_CLOSING_PLAYED;
		public static readonly int APPROACH_DASH_COOLTIME;

		public static readonly int RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE;
		public static readonly int RANK_CHALLENGE_CALCULATE_BEFORE_CLOSE;
		public static readonly int RANK_DEATHMATCH_CALCULATE_AFTER_CLOSE;
		public static readonly int RANK_CHALLENGE_CALCULATE_AFTER_CLOSE;
		public static readonly int RANK_DEATHMATCH_CALCULATE_CYCLE;
		public static readonly int RANK_CHALLENGE_CALCULATE_CYCLE;

		public static readonly int BM_CONNECT_OPEN_AEGIS;
		public static readonly int BM_CONNECT_OPEN_BIDENT;

		public static readonly int OCCUPY_AFK_USER_WARNING_TIME;
		public static readonly int OCCUPY_AFK_USER_KICK_TIME;
		public static readonly int GREATBATTLE_AFK_USER_WARNING_TIME;
		public static readonly int GREATBATTLE_AFK_USER_KICK_TIME;
		public static readonly int OCCUPY_VICTORY_POINT;
		public static readonly int GUILDWAR_VICTORY_POINT;
		public static readonly int GUILDWAR_PLAYTIME;
		public static readonly int RANKING_RESET_INTERVAL_HOUR;
		public static readonly int RANKING_EXCEPT_CONDITION_HOUR;
		public static readonly int QUICKSLOT_POTION_1;
		public static readonly int QUICKSLOT_POWERSTONE_1;
		public static readonly int QUICKSLOT_SCROLL_1;
		public static readonly int QUICKSLOT_SCROLL_2;

		public static readonly int GUILD_OCCUPY_CALC_VALUE_1;
		public static readonly int GUILDWAR_TIME_PREPARATION;

		public static readonly int AWAKEN_REWARD_LOW_ITEM;
		public static readonly int AWAKEN_REWARD_HIGH_ITEM;

		public static readonly int HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF;
		public static readonly int MAX_AWAKEN_LEVEL;

		public static readonly int GUILD_TERRITORY_OPEN_LEVEL;

		public static readonly int PARTY_ALARM_STACK_COUNT;

		public static readonly int GUILD_LEADER_BANISH_TIME;

		/// <summary>
		/// The weekly ranking moment is stored as three separate raw ints for day, hour and minute.
		/// Combining them into a point in time is left to the code that reads them.
		/// </summary>
		public static readonly int GUILDPVP_WEEKRANKING_DAY;
		public static readonly int GUILDPVP_WEEKRANKING_HOUR;
		public static readonly int GUILDPVP_WEEKRANKING_MIN;

		public static readonly int EXCHANGE_PIECE_RATE;

		public static readonly int SOCKET_DEFAULT_COUNT;
		public static readonly int SOCKET_MAX_COUNT;

		public static readonly int RVR_GREATBATTLE_TIME_PLAY;
		public static readonly int RVR_GREATBATTLE_TALION_KILL_POINT;
		public static readonly int RVR_GREATBATTLE_TALION_ASSIST_POINT;
		public static readonly int RVR_GREATBATTLE_ELITE_KILL_POINT;
		public static readonly int RVR_GREATBATTLE_ELITE_ASSIST_POINT;

		public static readonly int SOCKET_COMPOSE_MAX_COUNT;

		public static readonly int RVR_GREATBATTLE_TIME_TERMINATION;

		public static readonly int EVENTDUNGEON_ULTRAMAN_SHOW_LEVEL;

		public static readonly int FAIRY_FEED_ITEM_MAX_COUNT;

		public static readonly int MINIMUM_SKILL_COOLTIME;
		public static readonly int CORRECTION_STAT_SKILLCOOLDOWN;

		public static readonly int RAIDDUNGEON_START_GUIDE;
		public static readonly int RAIDDUNGEON_ANOTHER_INSTANCE;

		public static readonly int UNIQUESKILL_BATTLEPOWER_BASE;
		public static readonly int UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD;
		public static readonly int UNIQUESKILL_BATTLEPOWER_RANDOMRATIO;
		public static readonly int UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1;
		public static readonly int UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2;
		public static readonly int UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1;
		public static readonly int UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2;
		public static readonly int UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD;
		public static readonly int UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD;
		public static readonly int UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV;

		public static readonly int MAX_DUNGEON_QUICK_CLEAR;

		public static readonly int RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME_SUPPORTER;
		public static readonly int RVR_OCCUPY_SUB_BASE_CAPTURE_TIM_SUPPORTER;

		public static readonly int FIELD_DUEL_REQUEST_WAIT_TIME;
		public static readonly int FIELD_DUEL_END_TIME;
		public static readonly int FIELD_DUEL_AREA_MAX_RANGE;
		public static readonly int FIELD_DUEL_BREAK_AWAY_LIMIT_TIME;

		public static readonly int PASSIVE_CARD_SET_LEVEL;

		public static readonly int GUILDDONATION_DIA_03_ACTIVE_CONTROL;
		/// <summary>The donation ids the guild donation slots tell apart.</summary>
		public const int GUILDDONATION_GOLD_01 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Gold_01;
		/// <summary>
		/// Unlike the fields around them, these const values come from the donation-info enum at
		/// compile time, not from the table. Reading them does not run the static constructor. The
		/// compiler also copies their values into the code that uses them, so callers must be
		/// rebuilt if the enum value changes.
		/// </summary>
		public const int GUILDDONATION_GOLD_02 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Gold_02;
		public const int GUILDDONATION_GOLD_03 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Gold_03;
		public const int GUILDDONATION_DIA_01 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Dia_01;
		public const int GUILDDONATION_DIA_02 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Dia_02;
		public const int GUILDDONATION_DIA_03 = (int)PParamData_One._ID_GuildDonationInfo.Guild_Donation_Dia_03;
		/// <summary>
		/// The war-point bonus and its cap are read from the table as raw ints when the class
		/// loads, unlike the const donation ids just above.
		/// </summary>
		public static readonly int GUILDDONATION_WARPOINT_BONUS;
		public static readonly int GUILDDONATION_WARPOINT_BONUS_MAX;

		public static readonly int RAIDDUNGEON_COUNT_ACTIVE_CONTROL;

		public static readonly int GUILD_TRIBUTE_POINT_MAX;

		public static readonly int TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX;

		public static readonly int AUTOBATTLE_COOLTIME;

		public static readonly int QUEST_AUTOMOVE_WAITING_TIME;

		public static readonly int AD_VIEWING_COMPLETE_PACKET_DELAY_TIME;

		/// <summary>
		/// The fade-out and fade-in times are separate raw ints, read from their own ids in the
		/// static constructor.
		/// </summary>
		public static readonly int NON_PVP_FADEOUT_TIME;
		public static readonly int NON_PVP_FADEIN_TIME;

		/// <summary>
		/// The runtime runs this once, before the first read of a static field or the first call to
		/// init(). PParam.Instance must therefore be able to answer every lookup by then. If any
		/// step throws, the class fails to initialize and every later access reports a
		/// TypeInitializationException. A static readonly field may be passed as an out argument
		/// only inside this constructor, so these calls cannot move into init() or any other
		/// method.
		/// </summary>
		static SharedConstants()
		{
			// Each line follows the same trace. _data casts the id to int and fetches the row, and
			// the field's declared type picks the _convert overload. Because MAX_HERO_PER_ACCOUNT
			// is an int, a raw 4 is stored as 4.
			_convert(_data(_ID_ShareConstant.MAX_HERO_PER_ACCOUNT), out MAX_HERO_PER_ACCOUNT);
			_convert(_data(_ID_ShareConstant.MAX_QUICK_SLOT), out MAX_QUICK_SLOT);
			_convert(_data(_ID_ShareConstant.MAX_FIRST_SKILL_QUICK_SLOT), out MAX_FIRST_SKILL_QUICK_SLOT);
			_convert(_data(_ID_ShareConstant.MAX_SECOND_SKILL_QUICK_SLOT), out MAX_SECOND_SKILL_QUICK_SLOT);
			_convert(_data(_ID_ShareConstant.MAX_ITEM_OPTION_RATIO), out MAX_ITEM_OPTION_RATIO);
			_convert(_data(_ID_ShareConstant.MAX_SKILL_EFFECT_VALUE), out MAX_SKILL_EFFECT_VALUE);
			_convert(_data(_ID_ShareConstant.MAX_ITEM_ENCHANT_LEVEL), out MAX_ITEM_ENCHANT_LEVEL);
			_convert(_data(_ID_ShareConstant.MAX_ITEM_WING_ENCHANT_LEVEL), out MAX_ITEM_WING_ENCHANT_LEVEL);
			_convert(_data(_ID_ShareConstant.MAX_CONTENTS_DATA_PROBABILITY), out MAX_CONTENTS_DATA_PROBABILITY);
			_convert(_data(_ID_ShareConstant.MAX_REWARD_DATA_PROBABILITY), out MAX_REWARD_DATA_PROBABILITY);
			_convert(_data(_ID_ShareConstant.DAILY_RESET_TIME_HOUR), out DAILY_RESET_TIME_HOUR);
			_convert(_data(_ID_ShareConstant.DAILY_RESET_TIME_MIN), out DAILY_RESET_TIME_MIN);
			_convert(_data(_ID_ShareConstant.DAILY_RESET_TIME_SEC), out DAILY_RESET_TIME_SEC);
			_convert(_data(_ID_ShareConstant.LIMIT_DAY_DUNGEON), out LIMIT_DAY_DUNGEON);
			_convert(_data(_ID_ShareConstant.RECOMMENT_FRIEND_COOL_TIME), out RECOMMENT_FRIEND_COOL_TIME);
			_convert(_data(_ID_ShareConstant.MAX_DIA_BY_REVIVE), out MAX_DIA_BY_REVIVE);
			// APPLY_ACCOUNT_LEVEL is a bool, so overload resolution picks the bool _convert. The
			// raw value is compared with zero rather than copied.
			_convert(_data(_ID_ShareConstant.APPLY_ACCOUNT_LEVEL), out APPLY_ACCOUNT_LEVEL);

			_convert(_data(_ID_ShareConstant.MAX_ACCOUNT_STAT_CATEGORY), out MAX_ACCOUNT_STAT_CATEGORY);
			_convert(_data(_ID_ShareConstant.MAX_ACCOUNT_STAT_ORDER_PER_CATEGORY), out MAX_ACCOUNT_STAT_ORDER_PER_CATEGORY);
			_convert(_data(_ID_ShareConstant.MAX_ACCOUNT_LEVEL), out MAX_ACCOUNT_LEVEL);
			_convert(_data(_ID_ShareConstant.ACCOUNT_LEVEL_DEFAULT_VALUE), out ACCOUNT_LEVEL_DEFAULT_VALUE);
			// These two calls reach the double overload because of the field types, so each raw
			// value is divided by 100.0.
			_convert(_data(_ID_ShareConstant.ACCOUNT_LEVEL_PARAM_1), out ACCOUNT_LEVEL_PARAM_1);
			_convert(_data(_ID_ShareConstant.ACCOUNT_LEVEL_PARAM_2), out ACCOUNT_LEVEL_PARAM_2);
			_convert(_data(_ID_ShareConstant.RESET_ACCOUNT_STATE_POINT_DEFAULT_VALUE), out RESET_ACCOUNT_STATE_POINT_DEFAULT_VALUE);
			_convert(_data(_ID_ShareConstant.RESET_ACCOUNT_STATE_POINT_PARAM_1), out RESET_ACCOUNT_STATE_POINT_PARAM_1);
			_convert(_data(_ID_ShareConstant.RESET_ACCOUNT_STATE_POINT_PARAM_2), out RESET_ACCOUNT_STATE_POINT_PARAM_2);

			_convert(_data(_ID_ShareConstant.MIN_USE_GUILD_CONTENTS_LEVEL), out MIN_USE_GUILD_CONTENTS_LEVEL);
			_convert(_data(_ID_ShareConstant.MAX_GUILD_ADMIN), out MAX_GUILD_ADMIN);
			_convert(_data(_ID_ShareConstant.MAX_APPLY_TO_GUILD), out MAX_APPLY_TO_GUILD);
			_convert(_data(_ID_ShareConstant.MAX_GUILD_NEWS), out MAX_GUILD_NEWS);
			_convert(_data(_ID_ShareConstant.NEED_GUILD_POWER_FOR_EXPEL_GUILD_MEMBER), out NEED_GUILD_POWER_FOR_EXPEL_GUILD_MEMBER);
			_convert(_data(_ID_ShareConstant.LIMIT_DAILY_EXPEL_GUILD_MEMBER), out LIMIT_DAILY_EXPEL_GUILD_MEMBER);
			_convert(_data(_ID_ShareConstant.GUILD_JOIN_KEEP_TIME), out GUILD_JOIN_KEEP_TIME);
			_convert(_data(_ID_ShareConstant.MAX_DAILY_GUILD_NORMAL_DONATION), out MAX_DAILY_GUILD_NORMAL_DONATION);
			_convert(_data(_ID_ShareConstant.MAX_DAILY_GUILD_SPECAIL_DONATION), out MAX_DAILY_GUILD_SPECAIL_DONATION);
			// Both guild prefixes are strings, so they take the row's StringValue rather than its
			// number.
			_convert(_data(_ID_ShareConstant.LEAVE_GUILD_PREFIX), out LEAVE_GUILD_PREFIX);
			_convert(_data(_ID_ShareConstant.TURNOVER_GUILD_MASTER_PREFIX), out TURNOVER_GUILD_MASTER_PREFIX);

			_convert(_data(_ID_ShareConstant.MAX_HERO_NAME_LENGTH), out MAX_HERO_NAME_LENGTH);
			_convert(_data(_ID_ShareConstant.DEFAULT_ATTACK_SPEED_STAT_VALUE), out DEFAULT_ATTACK_SPEED_STAT_VALUE);
			// The float field sends this call to the float overload, which divides by 100f.
			_convert(_data(_ID_ShareConstant.ATTACK_DAMAGE_DEVIATION), out ATTACK_DAMAGE_DEVIATION);

			_convert(_data(_ID_ShareConstant.PASSIVE_SET_COUNT), out PASSIVE_SET_COUNT);
			_convert(_data(_ID_ShareConstant.PASSIVE_RESET_DEFAULT_VALUE), out PASSIVE_RESET_DEFAULT_VALUE);
			_convert(_data(_ID_ShareConstant.PASSIVE_RESET_PARAM_1), out PASSIVE_RESET_PARAM_1);
			_convert(_data(_ID_ShareConstant.PASSIVE_RESET_PARAM_2), out PASSIVE_RESET_PARAM_2);
			_convert(_data(_ID_ShareConstant.PASSIVE_USE_HERO_LEVEL), out PASSIVE_USE_HERO_LEVEL);

			_convert(_data(_ID_ShareConstant.DECOMPOSE_ITEM_PARAM_1), out DECOMPOSE_ITEM_PARAM_1);

			_convert(_data(_ID_ShareConstant.COMBO_INIT_TIME), out COMBO_INIT_TIME);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST1), out DAMAGE_CONST1);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST2), out DAMAGE_CONST2);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST3), out DAMAGE_CONST3);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST4), out DAMAGE_CONST4);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST5), out DAMAGE_CONST5);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST6), out DAMAGE_CONST6);
			_convert(_data(_ID_ShareConstant.DAMAGE_CONST7), out DAMAGE_CONST7);

			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ROLE_TANKER_MAX_COUNT), out RVR_OCCUPY_ROLE_TANKER_MAX_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT), out RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ROLE_HEALER_MAX_COUNT), out RVR_OCCUPY_ROLE_HEALER_MAX_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT), out RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_MAX_ENTRY_NUMBER), out RVR_OCCUPY_MAX_ENTRY_NUMBER);
			_convert(_data(_ID_ShareConstant.RVR_CAPTURE_MAX_ENTRY_NUMBER), out RVR_CAPTURE_MAX_ENTRY_NUMBER);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_TIME_LEADER_SELECT), out RVR_OCCUPY_TIME_LEADER_SELECT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_TIME_LEADER_REQUEST), out RVR_OCCUPY_TIME_LEADER_REQUEST);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_TIME_BATTLE), out RVR_OCCUPY_TIME_BATTLE);
			_convert(_data(_ID_ShareConstant.QUEST_SUBQUEST_MAX_START_COUNT), out QUEST_SUBQUEST_MAX_START_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_MAIN_BASE_POINT), out RVR_OCCUPY_MAIN_BASE_POINT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME), out RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_SUB_BASE_POINT), out RVR_OCCUPY_SUB_BASE_POINT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_SUB_BASE_CAPTURE_TIME), out RVR_OCCUPY_SUB_BASE_CAPTURE_TIME);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_CATAPULT_SUPPLY_COUNT), out RVR_OCCUPY_CATAPULT_SUPPLY_COUNT);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME), out RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_CATAPULT_DESTROY_ANI_TIME), out RVR_OCCUPY_CATAPULT_DESTROY_ANI_TIME);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_CATAPULTSUPPLY_CARRY_TIME), out RVR_OCCUPY_CATAPULTSUPPLY_CARRY_TIME);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ALTAR_MAX_DURATION), out RVR_OCCUPY_ALTAR_MAX_DURATION);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ALTAR_REPAIR_CYCLE), out RVR_OCCUPY_ALTAR_REPAIR_CYCLE);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_STABLE_MAX_DURATION), out RVR_OCCUPY_STABLE_MAX_DURATION);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_STABLE_REPAIR_CYCLE), out RVR_OCCUPY_STABLE_REPAIR_CYCLE);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_ANCIENTPOWER_RES_TIME), out RVR_OCCUPY_ANCIENTPOWER_RES_TIME);

			_convert(_data(_ID_ShareConstant.DEATHMATCH_SINGLE_WINNINGSTREAK_RETAIN_COST), out DEATHMATCH_SINGLE_WINNINGSTREAK_RETAIN_COST);
			_convert(_data(_ID_ShareConstant.DEATHMATCH_MULTI_WINNINGSTREAK_RETAIN_COST), out DEATHMATCH_MULTI_WINNINGSTREAK_RETAIN_COST);
			_convert(_data(_ID_ShareConstant.CHANGE_EMBLEM_GUILD_POWER), out CHANGE_EMBLEM_GUILD_POWER);
			_convert(_data(_ID_ShareConstant.AUTO_RIDE_TIME), out AUTO_RIDE_TIME);
			_convert(_data(_ID_ShareConstant.AUTO_EQUIP_TIME), out AUTO_EQUIP_TIME);
			_convert(_data(_ID_ShareConstant.MAX_BLOCKED_HERO), out MAX_BLOCKED_HERO);
			_convert(_data(_ID_ShareConstant.BAG_DECOMPOSE_SELL_SELECT_MAX), out BAG_DECOMPOSE_SELL_SELECT_MAX);
			_convert(_data(_ID_ShareConstant.RVR_ARENA_TIME_BATTLE), out RVR_ARENA_TIME_BATTLE);
			_convert(_data(_ID_ShareConstant.RVR_ARENA_VICTORY_POINT), out RVR_ARENA_VICTORY_POINT);
			_convert(_data(_ID_ShareConstant.RVR_ARENA_TIME_CROWN_RESPONSE), out RVR_ARENA_TIME_CROWN_RESPONSE);
			_convert(_data(_ID_ShareConstant.SUCCESSION_BASIC_RATE), out SUCCESSION_BASIC_RATE);
			_convert(_data(_ID_ShareConstant.SUCCESSION_GRADE_PENALTY_RATE), out SUCCESSION_GRADE_PENALTY_RATE);

			_convert(_data(_ID_ShareConstant.REVIEWUI_OPEN_AEGIS01), out REVIEWUI_OPEN_AEGIS01);
			_convert(_data(_ID_ShareConstant.REVIEWUI_OPEN_AEGIS02), out REVIEWUI_OPEN_AEGIS02);
			_convert(_data(_ID_ShareConstant.REVIEWUI_OPEN_BIDENT01), out REVIEWUI_OPEN_BIDENT01);
			_convert(_data(_ID_ShareConstant.REVIEWUI_OPEN_BIDENT02), out REVIEWUI_OPEN_BIDENT02);
			_convert(_data(_ID_ShareConstant.RVR_ARENA_CALIBRATE_LEVEL), out RVR_ARENA_CALIBRATE_LEVEL);
			_convert(_data(_ID_ShareConstant.EVENT_ELITE_DUNGEON_LEVEL), out EVENT_ELITE_DUNGEON_LEVEL);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_CALIBRATE_LEVEL), out RVR_OCCUPY_CALIBRATE_LEVEL);
			_convert(_data(_ID_ShareConstant.BANNER_OPEN_AEGIS01), out BANNER_OPEN_AEGIS01);
			_convert(_data(_ID_ShareConstant.BANNER_OPEN_BIDENT01), out BANNER_OPEN_BIDENT01);
			_convert(_data(_ID_ShareConstant.TRACKING_TUTORIAL_COMPLETED_QUEST_ID_AEGIS), out TRACKING_TUTORIAL_COMPLETED_QUEST_ID_AEGIS);
			_convert(_data(_ID_ShareConstant.TRACKING_TUTORIAL_COMPLETED_QUEST_ID_BIDENT), out TRACKING_TUTORIAL_COMPLETED_QUEST_ID_BIDENT);
			_convert(_data(_ID_ShareConstant.RVR_ARENA_MAX_ENTRY_NUMBER), out RVR_ARENA_MAX_ENTRY_NUMBER);
			_convert(_data(_ID_ShareConstant.MATCHING_MAX_TIME), out MATCHING_MAX_TIME);
			_convert(_data(_ID_ShareConstant.MATCHING_AUTO_ENTER_TIME), out MATCHING_AUTO_ENTER_TIME);
			_convert(_data(_ID_ShareConstant.FIELDBOSS_ITEM_LEVEL_LIMIT), out FIELDBOSS_ITEM_LEVEL_LIMIT);
			_convert(_data(_ID_ShareConstant.LONG_TERM_UNUSED_DATE), out LONG_TERM_UNUSED_DATE);
			_convert(_data(_ID_ShareConstant.GUILD_DISBAND_DELAY_TIME), out GUILD_DISBAND_DELAY_TIME);
			_convert(_data(_ID_ShareConstant.DEATHMATCH_ABLE_CLOSING_PLAYED), out DEATHMATCH_ABLE_CLOSING_PLAYED);
			_convert(_data(_ID_ShareConstant.APPROACH_DASH_COOLTIME), out APPROACH_DASH_COOLTIME);

			_convert(_data(_ID_ShareConstant.RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE), out RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE);
			_convert(_data(_ID_ShareConstant.RANK_CHALLENGE_CALCULATE_BEFORE_CLOSE), out RANK_CHALLENGE_CALCULATE_BEFORE_CLOSE);
			_convert(_data(_ID_ShareConstant.RANK_DEATHMATCH_CALCULATE_AFTER_CLOSE), out RANK_DEATHMATCH_CALCULATE_AFTER_CLOSE);
			_convert(_data(_ID_ShareConstant.RANK_CHALLENGE_CALCULATE_AFTER_CLOSE), out RANK_CHALLENGE_CALCULATE_AFTER_CLOSE);
			_convert(_data(_ID_ShareConstant.RANK_DEATHMATCH_CALCULATE_CYCLE), out RANK_DEATHMATCH_CALCULATE_CYCLE);
			_convert(_data(_ID_ShareConstant.RANK_CHALLENGE_CALCULATE_CYCLE), out RANK_CHALLENGE_CALCULATE_CYCLE);
			_convert(_data(_ID_ShareConstant.BM_CONNECT_OPEN_AEGIS), out BM_CONNECT_OPEN_AEGIS);
			_convert(_data(_ID_ShareConstant.BM_CONNECT_OPEN_BIDENT), out BM_CONNECT_OPEN_BIDENT);
			_convert(_data(_ID_ShareConstant.OCCUPY_AFK_USER_WARNING_TIME), out OCCUPY_AFK_USER_WARNING_TIME);
			_convert(_data(_ID_ShareConstant.OCCUPY_AFK_USER_KICK_TIME), out OCCUPY_AFK_USER_KICK_TIME);
			_convert(_data(_ID_ShareConstant.GREATBATTLE_AFK_USER_WARNING_TIME), out GREATBATTLE_AFK_USER_WARNING_TIME);
			_convert(_data(_ID_ShareConstant.GREATBATTLE_AFK_USER_KICK_TIME), out GREATBATTLE_AFK_USER_KICK_TIME);
			_convert(_data(_ID_ShareConstant.OCCUPY_VICTORY_POINT), out OCCUPY_VICTORY_POINT);
			_convert(_data(_ID_ShareConstant.GUILDWAR_VICTORY_POINT), out GUILDWAR_VICTORY_POINT);
			_convert(_data(_ID_ShareConstant.GUILDWAR_PLAYTIME), out GUILDWAR_PLAYTIME);
			_convert(_data(_ID_ShareConstant.RANKING_RESET_INTERVAL_HOUR), out RANKING_RESET_INTERVAL_HOUR);
			_convert(_data(_ID_ShareConstant.RANKING_EXCEPT_CONDITION_HOUR), out RANKING_EXCEPT_CONDITION_HOUR);
			_convert(_data(_ID_ShareConstant.QUICKSLOT_POTION_1), out QUICKSLOT_POTION_1);
			_convert(_data(_ID_ShareConstant.QUICKSLOT_POWERSTONE_1), out QUICKSLOT_POWERSTONE_1);
			_convert(_data(_ID_ShareConstant.QUICKSLOT_SCROLL_1), out QUICKSLOT_SCROLL_1);
			_convert(_data(_ID_ShareConstant.QUICKSLOT_SCROLL_2), out QUICKSLOT_SCROLL_2);
			_convert(_data(_ID_ShareConstant.GUILD_OCCUPY_CALC_VALUE_1), out GUILD_OCCUPY_CALC_VALUE_1);
			_convert(_data(_ID_ShareConstant.GUILDWAR_TIME_PREPARATION), out GUILDWAR_TIME_PREPARATION);

			_convert(_data(_ID_ShareConstant.AWAKEN_REWARD_LOW_ITEM), out AWAKEN_REWARD_LOW_ITEM);
			_convert(_data(_ID_ShareConstant.AWAKEN_REWARD_HIGH_ITEM), out AWAKEN_REWARD_HIGH_ITEM);

			_convert(_data(_ID_ShareConstant.HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF), out HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF);
			_convert(_data(_ID_ShareConstant.MAX_AWAKEN_LEVEL), out MAX_AWAKEN_LEVEL);

			_convert(_data(_ID_ShareConstant.GUILD_TERRITORY_OPEN_LEVEL), out GUILD_TERRITORY_OPEN_LEVEL);

			_convert(_data(_ID_ShareConstant.PARTY_ALARM_STACK_COUNT), out PARTY_ALARM_STACK_COUNT);

			_convert(_data(_ID_ShareConstant.GUILD_LEADER_BANISH_TIME), out GUILD_LEADER_BANISH_TIME);

			_convert(_data(_ID_ShareConstant.GUILDPVP_WEEKRANKING_DAY), out GUILDPVP_WEEKRANKING_DAY);
			_convert(_data(_ID_ShareConstant.GUILDPVP_WEEKRANKING_HOUR), out GUILDPVP_WEEKRANKING_HOUR);
			_convert(_data(_ID_ShareConstant.GUILDPVP_WEEKRANKING_MIN), out GUILDPVP_WEEKRANKING_MIN);

			_convert(_data(_ID_ShareConstant.EXCHANGE_PIECE_RATE), out EXCHANGE_PIECE_RATE);
			
			_convert(_data(_ID_ShareConstant.SOCKET_DEFAULT_COUNT), out SOCKET_DEFAULT_COUNT);
			_convert(_data(_ID_ShareConstant.SOCKET_MAX_COUNT), out SOCKET_MAX_COUNT);

			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_TIME_PLAY), out RVR_GREATBATTLE_TIME_PLAY);
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_TALION_KILL_POINT), out RVR_GREATBATTLE_TALION_KILL_POINT);
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_TALION_ASSIST_POINT), out RVR_GREATBATTLE_TALION_ASSIST_POINT);
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_ELITE_KILL_POINT), out RVR_GREATBATTLE_ELITE_KILL_POINT);
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_ELITE_ASSIST_POINT), out RVR_GREATBATTLE_ELITE_ASSIST_POINT);
			
			_convert(_data(_ID_ShareConstant.SOCKET_COMPOSE_MAX_COUNT), out SOCKET_COMPOSE_MAX_COUNT);
			// RVR_GREATBATTLE_CALIBRATE_LEVEL is loaded here, although it is declared earlier
			// beside the other calibrate levels. The position of its call has no effect on the
			// value it gets.
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_CALIBRATE_LEVEL), out RVR_GREATBATTLE_CALIBRATE_LEVEL);
			_convert(_data(_ID_ShareConstant.RVR_GREATBATTLE_TIME_TERMINATION), out RVR_GREATBATTLE_TIME_TERMINATION);

			_convert(_data(_ID_ShareConstant.EVENTDUNGEON_ULTRAMAN_SHOW_LEVEL), out EVENTDUNGEON_ULTRAMAN_SHOW_LEVEL);

			_convert(_data(_ID_ShareConstant.FAIRY_FEED_ITEM_MAX_COUNT), out FAIRY_FEED_ITEM_MAX_COUNT);

			_convert(_data(_ID_ShareConstant.MINIMUM_SKILL_COOLTIME), out MINIMUM_SKILL_COOLTIME);
			// The id is spelled in mixed case while the field is all capitals. A rename or search
			// has to follow both names.
			_convert(_data(_ID_ShareConstant.CORRECTION_STAT_SkillCoolDown), out CORRECTION_STAT_SKILLCOOLDOWN);

			_convert(_data(_ID_ShareConstant.RAIDDUNGEON_START_GUIDE), out RAIDDUNGEON_START_GUIDE);

			_convert(_data(_ID_ShareConstant.RAIDDUNGEON_ANOTHER_INSTANCE), out RAIDDUNGEON_ANOTHER_INSTANCE);

			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_BASE), out UNIQUESKILL_BATTLEPOWER_BASE);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD), out UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD);
			// These calls run in a different order from the field declarations. Each call reads
			// only its own id and writes only its own field, so reordering them does not change
			// any result.
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV), out UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_RANDOMRATIO), out UNIQUESKILL_BATTLEPOWER_RANDOMRATIO);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1), out UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2), out UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1), out UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2), out UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD), out UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD);
			_convert(_data(_ID_ShareConstant.UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD), out UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD);

			_convert(_data(_ID_ShareConstant.MAX_DUNGEON_QUICK_CLEAR), out MAX_DUNGEON_QUICK_CLEAR);

			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME_SUPPORTER), out RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME_SUPPORTER);
			_convert(_data(_ID_ShareConstant.RVR_OCCUPY_SUB_BASE_CAPTURE_TIM_SUPPORTER), out RVR_OCCUPY_SUB_BASE_CAPTURE_TIM_SUPPORTER);

			_convert(_data(_ID_ShareConstant.FIELD_DUEL_REQUEST_WAIT_TIME), out FIELD_DUEL_REQUEST_WAIT_TIME);
			_convert(_data(_ID_ShareConstant.FIELD_DUEL_END_TIME), out FIELD_DUEL_END_TIME);
			_convert(_data(_ID_ShareConstant.FIELD_DUEL_AREA_MAX_RANGE), out FIELD_DUEL_AREA_MAX_RANGE);
			_convert(_data(_ID_ShareConstant.FIELD_DUEL_BREAK_AWAY_LIMIT_TIME), out FIELD_DUEL_BREAK_AWAY_LIMIT_TIME);
			_convert(_data(_ID_ShareConstant.PASSIVE_CARD_SET_LEVEL), out PASSIVE_CARD_SET_LEVEL);

			// The DIA_03 control value and the war-point bonus pair are loaded as raw ints, while
			// the const donation ids declared beside them need no loading.
			_convert(_data(_ID_ShareConstant.GUILDDONATION_DIA_03_ACTIVE_CONTROL), out GUILDDONATION_DIA_03_ACTIVE_CONTROL);
			_convert(_data(_ID_ShareConstant.GUILDDONATION_WARPOINT_BONUS), out GUILDDONATION_WARPOINT_BONUS);
			_convert(_data(_ID_ShareConstant.GUILDDONATION_WARPOINT_BONUS_MAX), out GUILDDONATION_WARPOINT_BONUS_MAX);

			_convert(_data(_ID_ShareConstant.RAIDDUNGEON_COUNT_ACTIVE_CONTROL), out RAIDDUNGEON_COUNT_ACTIVE_CONTROL);
			_convert(_data(_ID_ShareConstant.GUILD_TRIBUTE_POINT_MAX), out GUILD_TRIBUTE_POINT_MAX);

			_convert(_data(_ID_ShareConstant.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX), out TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX);

			_convert(_data(_ID_ShareConstant.AUTOBATTLE_COOLTIME), out AUTOBATTLE_COOLTIME);

			_convert(_data(_ID_ShareConstant.QUEST_AUTOMOVE_WAITING_TIME), out QUEST_AUTOMOVE_WAITING_TIME);

			_convert(_data(_ID_ShareConstant.AD_VIEWING_COMPLETE_PACKET_DELAY_TIME), out AD_VIEWING_COMPLETE_PACKET_DELAY_TIME);

			
			// These are the last values set. Once the constructor returns, the fields it assigned
			// stay fixed for as long as the class is loaded.
			_convert(_data(_ID_ShareConstant.NON_PVP_FADEOUT_TIME), out NON_PVP_FADEOUT_TIME);
			_convert(_data(_ID_ShareConstant.NON_PVP_FADEIN_TIME), out NON_PVP_FADEIN_TIME);
		}

		/// <summary>
		/// The empty body is enough: calling a static method makes the runtime run the static
		/// constructor if it has not run yet. Startup code can therefore force all table lookups at
		/// a chosen point, after the parameter data is ready, instead of at the first field read.
		/// Calling it again does nothing.
		/// </summary>
		public static void init()
		{
		}

		/// <summary>
		/// An out argument must match the parameter type exactly, so only int fields reach this
		/// overload. It copies Value with no scaling.
		/// </summary>
		private static void _convert(PParamData_One.Data_ShareConstant data, out int target)
		{
			target = data.Value;
		}

		private static void _convert(PParamData_One.Data_ShareConstant data, out double target)
		{
			// The 100.0 literal makes the division floating-point, so a raw 7 gives 0.07 instead
			// of truncating to 0. A negative raw -250 gives -2.5.
			target = data.Value / 100.0;
		}

		private static void _convert(PParamData_One.Data_ShareConstant data, out float target)
		{
			// This is the float counterpart of the double overload. A raw 5 gives about 0.05f,
			// which is less precise than the double result for the same raw value.
			target = data.Value / 100f;
		}
		
		private static void _convert(PParamData_One.Data_ShareConstant data, out string target)
		{
			// Only StringValue is read, so a string constant's numeric Value has no effect on the
			// field.
			target = data.StringValue;
		}
		
		private static void _convert(PParamData_One.Data_ShareConstant data, out bool target)
		{
			// Any nonzero raw value counts as true, so 2 and -1 both give true. Only 0 gives
			// false.
			target = (data.Value != 0);
		}
		
		private static PParamData_One.Data_ShareConstant _data(_ID_ShareConstant data_id)
		{
			// The enum id is cast to int because the lookup takes an int key. Every field's load
			// goes through the PParam.Instance singleton, one call per field.
			return PParam.Instance.GetData_ShareConstant((int)data_id);
		}
	}
}
