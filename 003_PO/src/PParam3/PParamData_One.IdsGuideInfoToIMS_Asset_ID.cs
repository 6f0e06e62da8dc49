/*
 * Declares the numeric ID tables nested in the partial class PParamData_One, one enum per data
 * category, with each member naming one record ID. The file holds only constants, with no methods
 * or state, so it needs no call order, and an int ID turns into a member, or back, by a cast. No
 * enum names an underlying type, so all use int. Nearly every member has an explicit value, so
 * moving those members does not change an ID; the exceptions are the trailing implicit members in
 * _ID_GuildDonationInfo and _ID_Hero, which count up from the member before them. Only _ID_Hero
 * has a member equal to 0, so in every other enum the default value matches no named member.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		#region 프리미티브
		/// <summary>
		/// Holds a single member; casting any other int to this type still compiles and gives an
		/// unnamed value, so Enum.IsDefined is what tells a listed ID from an unlisted one.
		/// </summary>
		public enum _ID_GuideInfo
		{
			GUIDE_OCCUPYRULE = 313045,
		}

		/// <summary>
		/// Six consecutive IDs, 892548 through 892553, in the same order as their 01 to 06
		/// suffixes, so member n is 892547 + n; for example, GA_PASSIVE_SHOP_04 is 892547 + 4 =
		/// 892551.
		/// </summary>
		public enum _ID_GuildActiveEnchant
		{
			GA_PASSIVE_SHOP_01 = 892548,
			GA_PASSIVE_SHOP_02 = 892549,
			GA_PASSIVE_SHOP_03 = 892550,
			GA_PASSIVE_SHOP_04 = 892551,
			GA_PASSIVE_SHOP_05 = 892552,
			GA_PASSIVE_SHOP_06 = 892553,
		}

		/// <summary>
		/// Mixes fixed and positional values: the first five members carry explicit IDs, and the
		/// last four take one more than the member above each. 122905 is not used, so Free and
		/// Gold_02 are not adjacent.
		/// </summary>
		public enum _ID_GuildDonationInfo
		{
			Guild_Donation_Free = 122904,
			Guild_Donation_Gold_02 = 122906,
			Guild_Donation_Dia_01 = 122907,
			Guild_Donation_Dia_02 = 122908,
			Guild_Donation_Dia_03 = 869038,
			/// <summary>
			/// Implicit from here on. Dia_03 is 869038, so CreatureChest2 = 869039, CreatureChest3
			/// = 869040, Guild_Donation_Gold_01 = 869041 and Guild_Donation_Gold_03 = 869042.
			/// Adding, removing or moving a member in this tail renumbers every member after it,
			/// and changing Dia_03 shifts all four.
			/// </summary>
			CreatureChest2,
			CreatureChest3,
			/// <summary>
			/// Gold_01 and Gold_03 get their values from their place after the chest members, not
			/// from their suffix, so they sit in the 869xxx block while Gold_02 is 122906.
			/// </summary>
			Guild_Donation_Gold_01,
			Guild_Donation_Gold_03,
		}

		/// <summary>
		/// Two blocks. For n from 1 to 15, Guild_Emblem_n is 40383 + n (40384 to 40398) and
		/// Guild_Emblem_bg_n is 40398 + n (40399 to 40413). Neither formula carries past 15.
		/// </summary>
		public enum _ID_GuildEmblemInfo
		{
			Guild_Emblem_1 = 40384,
			Guild_Emblem_2 = 40385,
			Guild_Emblem_3 = 40386,
			Guild_Emblem_4 = 40387,
			Guild_Emblem_5 = 40388,
			Guild_Emblem_6 = 40389,
			Guild_Emblem_7 = 40390,
			Guild_Emblem_8 = 40391,
			Guild_Emblem_9 = 40392,
			Guild_Emblem_10 = 40393,
			Guild_Emblem_11 = 40394,
			Guild_Emblem_12 = 40395,
			Guild_Emblem_13 = 40396,
			Guild_Emblem_14 = 40397,
			Guild_Emblem_15 = 40398,
			Guild_Emblem_bg_1 = 40399,
			Guild_Emblem_bg_2 = 40400,
			Guild_Emblem_bg_3 = 40401,
			Guild_Emblem_bg_4 = 40402,
			Guild_Emblem_bg_5 = 40403,
			Guild_Emblem_bg_6 = 40404,
			Guild_Emblem_bg_7 = 40405,
			Guild_Emblem_bg_8 = 40406,
			Guild_Emblem_bg_9 = 40407,
			Guild_Emblem_bg_10 = 40408,
			Guild_Emblem_bg_11 = 40409,
			Guild_Emblem_bg_12 = 40410,
			Guild_Emblem_bg_13 = 40411,
			Guild_Emblem_bg_14 = 40412,
			Guild_Emblem_bg_15 = 40413,
			/// <summary>
			/// Members 16 to 20 start a new block in which Guild_Emblem_n is 316525 + n; for
			/// example, Guild_Emblem_18 = 316525 + 18 = 316543.
			/// </summary>
			Guild_Emblem_16 = 316541,
			Guild_Emblem_17 = 316542,
			Guild_Emblem_18 = 316543,
			Guild_Emblem_19 = 316544,
			Guild_Emblem_20 = 316545,
			/// <summary>
			/// Here Guild_Emblem_bg_n is 316530 + n, so Guild_Emblem_bg_16 = 316546 and
			/// Guild_Emblem_bg_20 = 316550.
			/// </summary>
			Guild_Emblem_bg_16 = 316546,
			Guild_Emblem_bg_17 = 316547,
			Guild_Emblem_bg_18 = 316548,
			Guild_Emblem_bg_19 = 316549,
			Guild_Emblem_bg_20 = 316550,
		}

		/// <summary>
		/// 122 members with no gaps, so QG_11nnn has the value 888568 + nnn; for example, QG_11050
		/// = 888568 + 50 = 888618.
		/// </summary>
		public enum _ID_GuildQuest_Arkand
		{
			QG_11001 = 888569,
			QG_11002 = 888570,
			QG_11003 = 888571,
			QG_11004 = 888572,
			QG_11005 = 888573,
			QG_11006 = 888574,
			QG_11007 = 888575,
			QG_11008 = 888576,
			QG_11009 = 888577,
			QG_11010 = 888578,
			QG_11011 = 888579,
			QG_11012 = 888580,
			QG_11013 = 888581,
			QG_11014 = 888582,
			QG_11015 = 888583,
			QG_11016 = 888584,
			QG_11017 = 888585,
			QG_11018 = 888586,
			QG_11019 = 888587,
			QG_11020 = 888588,
			QG_11021 = 888589,
			QG_11022 = 888590,
			QG_11023 = 888591,
			QG_11024 = 888592,
			QG_11025 = 888593,
			QG_11026 = 888594,
			QG_11027 = 888595,
			QG_11028 = 888596,
			QG_11029 = 888597,
			QG_11030 = 888598,
			QG_11031 = 888599,
			QG_11032 = 888600,
			QG_11033 = 888601,
			QG_11034 = 888602,
			QG_11035 = 888603,
			QG_11036 = 888604,
			QG_11037 = 888605,
			QG_11038 = 888606,
			QG_11039 = 888607,
			QG_11040 = 888608,
			QG_11041 = 888609,
			QG_11042 = 888610,
			QG_11043 = 888611,
			QG_11044 = 888612,
			QG_11045 = 888613,
			QG_11046 = 888614,
			QG_11047 = 888615,
			QG_11048 = 888616,
			QG_11049 = 888617,
			QG_11050 = 888618,
			QG_11051 = 888619,
			QG_11052 = 888620,
			QG_11053 = 888621,
			QG_11054 = 888622,
			QG_11055 = 888623,
			QG_11056 = 888624,
			QG_11057 = 888625,
			QG_11058 = 888626,
			QG_11059 = 888627,
			QG_11060 = 888628,
			QG_11061 = 888629,
			QG_11062 = 888630,
			QG_11063 = 888631,
			QG_11064 = 888632,
			QG_11065 = 888633,
			QG_11066 = 888634,
			QG_11067 = 888635,
			QG_11068 = 888636,
			QG_11069 = 888637,
			QG_11070 = 888638,
			QG_11071 = 888639,
			QG_11072 = 888640,
			QG_11073 = 888641,
			QG_11074 = 888642,
			QG_11075 = 888643,
			QG_11076 = 888644,
			QG_11077 = 888645,
			QG_11078 = 888646,
			QG_11079 = 888647,
			QG_11080 = 888648,
			QG_11081 = 888649,
			QG_11082 = 888650,
			QG_11083 = 888651,
			QG_11084 = 888652,
			QG_11085 = 888653,
			QG_11086 = 888654,
			QG_11087 = 888655,
			QG_11088 = 888656,
			QG_11089 = 888657,
			QG_11090 = 888658,
			QG_11091 = 888659,
			QG_11092 = 888660,
			QG_11093 = 888661,
			QG_11094 = 888662,
			QG_11095 = 888663,
			QG_11096 = 888664,
			QG_11097 = 888665,
			QG_11098 = 888666,
			QG_11099 = 888667,
			QG_11100 = 888668,
			QG_11101 = 888669,
			QG_11102 = 888670,
			QG_11103 = 888671,
			QG_11104 = 888672,
			QG_11105 = 888673,
			QG_11106 = 888674,
			QG_11107 = 888675,
			QG_11108 = 888676,
			QG_11109 = 888677,
			QG_11110 = 888678,
			QG_11111 = 888679,
			QG_11112 = 888680,
			QG_11113 = 888681,
			QG_11114 = 888682,
			QG_11115 = 888683,
			QG_11116 = 888684,
			QG_11117 = 888685,
			QG_11118 = 888686,
			QG_11119 = 888687,
			QG_11120 = 888688,
			QG_11121 = 888689,
			/// <summary>
			/// Closes the run: 888568 + 122 = 888690.
			/// </summary>
			QG_11122 = 888690,
		}

		/// <summary>
		/// Same layout as _ID_GuildQuest_Arkand with base 889057, so QG_21nnn = 889057 + nnn; for
		/// example, QG_21100 = 889157. The value ranges of the two quest enums, 888569 to 888690
		/// and 889058 to 889179, do not overlap.
		/// </summary>
		public enum _ID_GuildQuest_Belzebue
		{
			QG_21001 = 889058,
			QG_21002 = 889059,
			QG_21003 = 889060,
			QG_21004 = 889061,
			QG_21005 = 889062,
			QG_21006 = 889063,
			QG_21007 = 889064,
			QG_21008 = 889065,
			QG_21009 = 889066,
			QG_21010 = 889067,
			QG_21011 = 889068,
			QG_21012 = 889069,
			QG_21013 = 889070,
			QG_21014 = 889071,
			QG_21015 = 889072,
			QG_21016 = 889073,
			QG_21017 = 889074,
			QG_21018 = 889075,
			QG_21019 = 889076,
			QG_21020 = 889077,
			QG_21021 = 889078,
			QG_21022 = 889079,
			QG_21023 = 889080,
			QG_21024 = 889081,
			QG_21025 = 889082,
			QG_21026 = 889083,
			QG_21027 = 889084,
			QG_21028 = 889085,
			QG_21029 = 889086,
			QG_21030 = 889087,
			QG_21031 = 889088,
			QG_21032 = 889089,
			QG_21033 = 889090,
			QG_21034 = 889091,
			QG_21035 = 889092,
			QG_21036 = 889093,
			QG_21037 = 889094,
			QG_21038 = 889095,
			QG_21039 = 889096,
			QG_21040 = 889097,
			QG_21041 = 889098,
			QG_21042 = 889099,
			QG_21043 = 889100,
			QG_21044 = 889101,
			QG_21045 = 889102,
			QG_21046 = 889103,
			QG_21047 = 889104,
			QG_21048 = 889105,
			QG_21049 = 889106,
			QG_21050 = 889107,
			QG_21051 = 889108,
			QG_21052 = 889109,
			QG_21053 = 889110,
			QG_21054 = 889111,
			QG_21055 = 889112,
			QG_21056 = 889113,
			QG_21057 = 889114,
			QG_21058 = 889115,
			QG_21059 = 889116,
			QG_21060 = 889117,
			QG_21061 = 889118,
			QG_21062 = 889119,
			QG_21063 = 889120,
			QG_21064 = 889121,
			QG_21065 = 889122,
			QG_21066 = 889123,
			QG_21067 = 889124,
			QG_21068 = 889125,
			QG_21069 = 889126,
			QG_21070 = 889127,
			QG_21071 = 889128,
			QG_21072 = 889129,
			QG_21073 = 889130,
			QG_21074 = 889131,
			QG_21075 = 889132,
			QG_21076 = 889133,
			QG_21077 = 889134,
			QG_21078 = 889135,
			QG_21079 = 889136,
			QG_21080 = 889137,
			QG_21081 = 889138,
			QG_21082 = 889139,
			QG_21083 = 889140,
			QG_21084 = 889141,
			QG_21085 = 889142,
			QG_21086 = 889143,
			QG_21087 = 889144,
			QG_21088 = 889145,
			QG_21089 = 889146,
			QG_21090 = 889147,
			QG_21091 = 889148,
			QG_21092 = 889149,
			QG_21093 = 889150,
			QG_21094 = 889151,
			QG_21095 = 889152,
			QG_21096 = 889153,
			QG_21097 = 889154,
			QG_21098 = 889155,
			QG_21099 = 889156,
			QG_21100 = 889157,
			QG_21101 = 889158,
			QG_21102 = 889159,
			QG_21103 = 889160,
			QG_21104 = 889161,
			QG_21105 = 889162,
			QG_21106 = 889163,
			QG_21107 = 889164,
			QG_21108 = 889165,
			QG_21109 = 889166,
			QG_21110 = 889167,
			QG_21111 = 889168,
			QG_21112 = 889169,
			QG_21113 = 889170,
			QG_21114 = 889171,
			QG_21115 = 889172,
			QG_21116 = 889173,
			QG_21117 = 889174,
			QG_21118 = 889175,
			QG_21119 = 889176,
			QG_21120 = 889177,
			QG_21121 = 889178,
			QG_21122 = 889179,
		}

		/// <summary>
		/// Three consecutive IDs: GR_GuildRaid_n = 739759 + n.
		/// </summary>
		public enum _ID_GuildRaidInfo
		{
			GR_GuildRaid_1 = 739760,
			GR_GuildRaid_2 = 739761,
			GR_GuildRaid_3 = 739762,
		}

		/// <summary>
		/// GuildRaidReset_n = 756056 + n. The suffixes match those in _ID_GuildRaidInfo, but the
		/// enums themselves hold no link between equal suffixes.
		/// </summary>
		public enum _ID_GuildRaidReset
		{
			GuildRaidReset_1 = 756057,
			GuildRaidReset_2 = 756058,
			GuildRaidReset_3 = 756059,
		}

		/// <summary>
		/// Five skill lines interleaved by level: all the _01 members come first, then all the _02
		/// members, and so on. Number the lines Recycling, BasicCombat, MonsterPhysiology,
		/// PvpTraining, SurvivalManual as i = 0 to 4. Then the level k member is 122878 + 5 × (k −
		/// 1) + i; for example, PvpTraining_04 = 122878 + 15 + 3 = 122896.
		/// </summary>
		public enum _ID_GuildSkillInfo
		{
			/// <summary>
			/// Level 01 of every line takes 122878 to 122882, and each following level adds 5 to
			/// every line.
			/// </summary>
			Guild_Skill_Recycling_01 = 122878,
			Guild_Skill_BasicCombat_01 = 122879,
			Guild_Skill_MonsterPhysiology_01 = 122880,
			Guild_Skill_PvpTraining_01 = 122881,
			Guild_Skill_SurvivalManual_01 = 122882,
			Guild_Skill_Recycling_02 = 122883,
			Guild_Skill_BasicCombat_02 = 122884,
			Guild_Skill_MonsterPhysiology_02 = 122885,
			Guild_Skill_PvpTraining_02 = 122886,
			Guild_Skill_SurvivalManual_02 = 122887,
			Guild_Skill_Recycling_03 = 122888,
			Guild_Skill_BasicCombat_03 = 122889,
			Guild_Skill_MonsterPhysiology_03 = 122890,
			Guild_Skill_PvpTraining_03 = 122891,
			Guild_Skill_SurvivalManual_03 = 122892,
			Guild_Skill_Recycling_04 = 122893,
			Guild_Skill_BasicCombat_04 = 122894,
			Guild_Skill_MonsterPhysiology_04 = 122895,
			Guild_Skill_PvpTraining_04 = 122896,
			Guild_Skill_SurvivalManual_04 = 122897,
			Guild_Skill_Recycling_05 = 122898,
			Guild_Skill_BasicCombat_05 = 122899,
			Guild_Skill_MonsterPhysiology_05 = 122900,
			Guild_Skill_PvpTraining_05 = 122901,
			Guild_Skill_SurvivalManual_05 = 122902,
		}

		/// <summary>
		/// Explicit IDs for the first four members, then implicit ones that count from whichever
		/// member precedes them.
		/// </summary>
		public enum _ID_Hero
		{
			/// <summary>
			/// The first three members are consecutive, 1918 to 1920; H_Gunslinger jumps to 132237.
			/// </summary>
			H_Warrior = 1918,
			H_Assassin = 1919,
			H_Mage = 1920,
			H_Gunslinger = 132237,
			/// <summary>
			/// FRICK_WARRIOR and PHRAY_ASSASSIN follow H_Gunslinger, so their values are 132238 and
			/// 132239.
			/// </summary>
			FRICK_WARRIOR,
			PHRAY_ASSASSIN,
			/// <summary>
			/// Resets the counter to 0. This is the only zero member in the file, so
			/// default(_ID_Hero) equals H_Empty.
			/// </summary>
			H_Empty = 0,
			/// <summary>
			/// Counting resumes from H_Empty: Hero_ElfMaleArcher = 1, Hero_HumanMaleTemplar = 2,
			/// Hero_HellMaleDoubleSword = 3. Moving H_Empty, or inserting a member above any of
			/// these three, changes their values.
			/// </summary>
			Hero_ElfMaleArcher,
			Hero_HumanMaleTemplar,
			Hero_HellMaleDoubleSword,
		}

		/// <summary>
		/// IDs 754647 through 754727 form one unbroken run in source order. From
		/// IMS_ACTION_AWAKEN_BONUS_EXP on, values jump upward with gaps; for example, 760220 and
		/// 760223 to 760227 are absent among the jewel members. Values rise with source order
		/// throughout, so the last member holds the largest ID, 936046.
		/// </summary>
		public enum _ID_IMS_Action_ID
		{
			/// <summary>
			/// The NONE member is a real ID, 754647, not 0, so a value of this type that was never
			/// set (0) is not IMS_ACTION_NONE.
			/// </summary>
			IMS_ACTION_NONE = 754647,
			IMS_ACTION_PRODUCT_BUY = 754648,
			IMS_ACTION_MONTHLY_COST = 754649,
			IMS_ACTION_MONTHLY_COST_DAY_REWARD = 754650,
			IMS_ACTION_FIELD_DROP = 754651,
			IMS_ACTION_ITEM_USE = 754652,
			IMS_ACTION_ITEM_DECOMPOSE = 754653,
			IMS_ACTION_ITEM_SELL = 754654,
			IMS_ACTION_ITEM_OPEN = 754655,
			IMS_ACTION_MAIL_RECEIVE = 754656,
			IMS_ACTION_CHARACTER_ACTIVATE = 754657,
			IMS_ACTION_CHARACTER_REVIVAL = 754658,
			IMS_ACTION_INVENTORY_EXPANSION = 754659,
			IMS_ACTION_WAREHOUSE_EXPANSION = 754660,
			IMS_ACTION_ACTIVE_SKILL_RESET = 754661,
			IMS_ACTION_PASSIVE_SKILL_RESET = 754662,
			IMS_ACTION_PASSIVE_POINT_BUY = 754663,
			IMS_ACTION_RELIC_SLOT_EXPANSION = 754664,
			IMS_ACTION_RELIC_IMMEDIATE_OPEN = 754665,
			IMS_ACTION_GUILD_CREATE = 754666,
			IMS_ACTION_KIKIASSIST = 754667,
			IMS_ACTION_DAILY_ATTEND = 754668,
			IMS_ACTION_FRIENDPOINT = 754669,
			IMS_ACTION_STORY = 754670,
			IMS_ACTION_GOLDMINE = 754671,
			IMS_ACTION_ORDEALCAVE = 754672,
			IMS_ACTION_GOLEM = 754673,
			IMS_ACTION_CHALLENGE = 754674,
			IMS_ACTION_ELITEDUNGEON = 754675,
			IMS_ACTION_FIELDPLAY = 754676,
			IMS_ACTION_DEATHMATCH = 754677,
			IMS_ACTION_COLOSSEUM = 754678,
			IMS_ACTION_BATTLEZONE = 754679,
			IMS_ACTION_RVROccupy = 754680,
			IMS_ACTION_EQUIPMENT_ENHANCEMENT = 754681,
			IMS_ACTION_EQUIPMENT_LIMIT_EXCEEDED = 754682,
			IMS_ACTION_EQUIPMENT_UPGRADE = 754683,
			IMS_ACTION_EQUIPMENT_SUCCESSION = 754684,
			IMS_ACTION_RIDE_STRENGTHENING = 754685,
			IMS_ACTION_RIDE_EVOLUTION = 754686,
			IMS_ACTION_RIDE_EQUIPMENT_STRENGTHENING = 754687,
			IMS_ACTION_COSTUME_STRENGTHENING = 754688,
			IMS_ACTION_WING_TRANSCENDENCE = 754689,
			IMS_ACTION_FAIRY_STRENGTHENING = 754690,
			IMS_ACTION_FAIRY_EVOLUTION = 754691,
			IMS_ACTION_SKILL_STRENGTHENING_1ST = 754692,
			IMS_ACTION_SKILL_STRENGTHENING_2ND = 754693,
			IMS_ACTION_PASSIVE_SKILL = 754694,
			IMS_ACTION_MAIN_QUEST = 754695,
			IMS_ACTION_SECONDARY_QUEST = 754696,
			IMS_ACTION_DAILY_QUEST = 754697,
			IMS_ACTION_REPEAT_QUEST = 754698,
			IMS_ACTION_ACHIEVEMENT = 754699,
			IMS_ACTION_GUILD_DONATION = 754700,
			IMS_ACTION_CITY_FLIGHT = 754701,
			IMS_ACTION_LEVEL_UP = 754702,
			IMS_ACTION_CHEAT = 754703,
			IMS_ACTION_RENEWAL_SHOP_TAB = 754704,
			IMS_ACTION_SKILL_LEVELUP = 754705,
			IMS_ACTION_ACTIVE_COSTUME = 754706,
			IMS_ACTION_GRADEUP_RIDEESSENCE = 754707,
			IMS_ACTION_GRADEUP_RIDEELEMENT = 754708,
			IMS_ACTION_ACTIVE_FAIRY = 754709,
			IMS_ACTION_MEGAPHONE = 754710,
			IMS_ACTION_PASSIVE_SET = 754711,
			IMS_ACTION_MAIL_CASH_DIA = 754712,
			IMS_ACTION_MAIL_CASH_PACKAGE = 754713,
			IMS_ACTION_MAIL_CASH_MISSION = 754714,
			IMS_ACTION_MAIL_EVENT = 754715,
			IMS_ACTION_MAIL_INGAME_EVENT = 754716,
			IMS_ACTION_MAIL_CONTENT_REWARD = 754717,
			IMS_ACTION_MAIL_CHEAT = 754718,
			IMS_ACTION_ACTIVE_RIDE = 754719,
			IMS_ACTION_FAIRY_FEED = 754720,
			IMS_ACTION_CHANGE_CUSTOMIZING = 754721,
			IMS_ACTION_WING_ENHANCEMENT = 754722,
			IMS_ACTION_EVENT_SHOP = 754723,
			IMS_ACTION_AWAKEN_LEVEL_REWARD = 754724,
			IMS_ACTION_CHANGE_HERONAME = 754725,
			IMS_ACTION_ITEM_EXCHANGED = 754726,
			IMS_ACTION_SPELL_PATTERN = 754727,
			/// <summary>
			/// First member outside the contiguous run; 754728 through 757279 are unused in this
			/// enum.
			/// </summary>
			IMS_ACTION_AWAKEN_BONUS_EXP = 757280,
			IMS_ACTION_FORCE_GUILD_RAID_SPAWN = 757281,
			IMS_ACTION_JEWEL_OPEN = 760218,
			IMS_ACTION_JEWEL_INSERT = 760219,
			IMS_ACTION_JEWEL_ENCHANT = 760221,
			IMS_ACTION_JEWEL_SYNTHESIS = 760222,
			IMS_ACTION_JEWEL_EXTRACT = 760228,
			IMS_ACTION_GREATEBATTLE = 762174,
			IMS_ACTION_GUILD_OCCUPY = 762175,
			IMS_ACTION_COST_CHARGE = 764131,
			IMS_ACTION_COST_RESET = 764132,
			IMS_ACTION_JEWELBOX_EXPANSION = 764141,
			IMS_ACTION_EVENTDUNGEON = 764824,
			IMS_ACTION_WAREHOUSE_JEWELBOX_EXPANSION = 767524,
			IMS_ACTION_ACCOUNT_WAREHOUSE_EXPANSION = 767525,
			IMS_ACTION_ACCOUNT_JEWELBOX_EXPANSION = 767526,
			IMS_ACTION_EVENT_QUEST = 767993,
			IMS_ACTION_SKILL_RESET_1ST = 768566,
			IMS_ACTION_SKILL_RESET_2ND = 768567,
			IMS_ACTION_INFINITYDUNGEON = 780332,
			IMS_ACTION_MOVE_WAREHOUSE = 780543,
			IMS_ACTION_MOVE_ACCOUNT_WAREHOUSE = 780544,
			IMS_ACTION_EQUIPMENT_MAKE_UNIQUE = 812812,
			IMS_ACTION_PARTYRAID = 813469,
			IMS_ACTION_EQUIPMENT_EXCHANGE_ITEM = 826116,
			IMS_ACTION_EQUIPMENT_ENHANCEMENT_PLUS = 826117,
			IMS_ACTION_EQUIPMENT_PLUS_SUCCESSION = 828045,
			IMS_ACTION_EQUIPMENT_CHANGE_UNIQUE_OPTION = 833965,
			IMS_ACTION_PASSIVECARD_ACTIVATION = 851896,
			IMS_ACTION_PASSIVECARD_ENCHANT = 851897,
			IMS_ACTION_PASSIVECARD_RESET = 851898,
			IMS_ACTION_CHANGE_SECOND_CLASS = 854740,
			IMS_ACTION_BEYONDEXP_RESTORE = 866596,
			IMS_ACTION_EQUIPMENT_COMPOSE_UNIQUE = 871143,
			IMS_ACTION_GUILD_DUNGEON = 872537,
			IMS_ACTION_GUILDDUNGEON_REENTRY_DIA = 873104,
			IMS_ACTION_TRIBUTE = 873612,
			IMS_ACTION_EXCHANGE_BLOODSTONE = 873613,
			IMS_ACTION_COLLECTION = 875951,
			IMS_ACTION_EXCHANGE_DARKSTONE = 880198,
			IMS_ACTION_TALISMAN_INVEN_EXPANSION = 882284,
			IMS_ACTION_TALISMAN_EQUIP_INVEN_EXPANSION = 882285,
			IMS_ACTION_TALISMAN_ENCHANT = 882943,
			IMS_ACTION_TALISMAN_SUCCESSION = 882944,
			IMS_ACTION_TALISMAN_DECOMPOSE = 882945,
			IMS_ACTION_TALISMAN_SELL = 882946,
			IMS_ACTION_PURCHASE_GOODS_EVENT = 885119,
			IMS_ACTION_GUILD_ACTIVE_POINT_DIVISON = 888021,
			IMS_ACTION_GUILD_QUEST = 891802,
			IMS_ACTION_JUMPING_EVENT_REPLACE_REWARD = 892809,
			IMS_ACTION_GROWTH_ATTRIBUTE_ENCHANTMENT = 894441,
			IMS_ACTION_RANDOM_OPTION_CHANGE = 914401,
			IMS_ACTION_JEWELLERY_BOX_EQUIP = 925072,
			IMS_ACTION_JEWELLERY_BOX_EQUIP_REMOVE = 925073,
			IMS_ACTION_JEWELLERY_BOX_STORAGE_TYPE = 925074,
			IMS_ACTION_JEWELLERY_BOX_EQUIP_SLOT_EXPANSION = 925579,
			IMS_ACTION_EVENT_DAILY_MILEAGE_SHOP = 936046,
		}

		/// <summary>
		/// After IMS_ACTION_POST_NONE = 754729, members 1 to 55 run contiguously up to 754784, so
		/// IMS_ACTION_POST_n = 754729 + n there. From 56 on, each value is set on its own. Values
		/// still rise with the number, ending at 936047.
		/// </summary>
		public enum _ID_IMS_Action_ID_Post
		{
			/// <summary>
			/// Non-zero like the other NONE members; 754728 lies between this run and the
			/// contiguous run of _ID_IMS_Action_ID, and neither enum uses it.
			/// </summary>
			IMS_ACTION_POST_NONE = 754729,
			IMS_ACTION_POST_1 = 754730,
			IMS_ACTION_POST_2 = 754731,
			IMS_ACTION_POST_3 = 754732,
			IMS_ACTION_POST_4 = 754733,
			IMS_ACTION_POST_5 = 754734,
			IMS_ACTION_POST_6 = 754735,
			IMS_ACTION_POST_7 = 754736,
			IMS_ACTION_POST_8 = 754737,
			IMS_ACTION_POST_9 = 754738,
			IMS_ACTION_POST_10 = 754739,
			IMS_ACTION_POST_11 = 754740,
			IMS_ACTION_POST_12 = 754741,
			IMS_ACTION_POST_13 = 754742,
			IMS_ACTION_POST_14 = 754743,
			IMS_ACTION_POST_15 = 754744,
			IMS_ACTION_POST_16 = 754745,
			IMS_ACTION_POST_17 = 754746,
			IMS_ACTION_POST_18 = 754747,
			IMS_ACTION_POST_19 = 754748,
			IMS_ACTION_POST_20 = 754749,
			IMS_ACTION_POST_21 = 754750,
			IMS_ACTION_POST_22 = 754751,
			IMS_ACTION_POST_23 = 754752,
			IMS_ACTION_POST_24 = 754753,
			IMS_ACTION_POST_25 = 754754,
			IMS_ACTION_POST_26 = 754755,
			IMS_ACTION_POST_27 = 754756,
			IMS_ACTION_POST_28 = 754757,
			IMS_ACTION_POST_29 = 754758,
			IMS_ACTION_POST_30 = 754759,
			IMS_ACTION_POST_31 = 754760,
			IMS_ACTION_POST_32 = 754761,
			IMS_ACTION_POST_33 = 754762,
			IMS_ACTION_POST_34 = 754763,
			IMS_ACTION_POST_35 = 754764,
			IMS_ACTION_POST_36 = 754765,
			IMS_ACTION_POST_37 = 754766,
			IMS_ACTION_POST_38 = 754767,
			IMS_ACTION_POST_39 = 754768,
			IMS_ACTION_POST_40 = 754769,
			IMS_ACTION_POST_41 = 754770,
			IMS_ACTION_POST_42 = 754771,
			IMS_ACTION_POST_43 = 754772,
			IMS_ACTION_POST_44 = 754773,
			IMS_ACTION_POST_45 = 754774,
			IMS_ACTION_POST_46 = 754775,
			IMS_ACTION_POST_47 = 754776,
			IMS_ACTION_POST_48 = 754777,
			IMS_ACTION_POST_49 = 754778,
			IMS_ACTION_POST_50 = 754779,
			IMS_ACTION_POST_51 = 754780,
			IMS_ACTION_POST_52 = 754781,
			IMS_ACTION_POST_53 = 754782,
			IMS_ACTION_POST_54 = 754783,
			IMS_ACTION_POST_55 = 754784,
			/// <summary>
			/// The formula breaks here: IMS_ACTION_POST_56 is 756696, not 754729 + 56 = 754785.
			/// </summary>
			IMS_ACTION_POST_56 = 756696,
			IMS_ACTION_POST_57 = 763892,
			IMS_ACTION_POST_58 = 763893,
			IMS_ACTION_POST_59 = 763894,
			IMS_ACTION_POST_60 = 763895,
			IMS_ACTION_POST_61 = 763896,
			IMS_ACTION_POST_62 = 767243,
			IMS_ACTION_POST_63 = 767269,
			IMS_ACTION_POST_64 = 780538,
			IMS_ACTION_POST_65 = 798993,
			IMS_ACTION_POST_66 = 798994,
			IMS_ACTION_POST_67 = 799583,
			IMS_ACTION_POST_68 = 810336,
			IMS_ACTION_POST_69 = 810337,
			IMS_ACTION_POST_70 = 811267,
			IMS_ACTION_POST_71 = 811268,
			IMS_ACTION_POST_72 = 813281,
			IMS_ACTION_POST_73 = 813282,
			IMS_ACTION_POST_74 = 816743,
			IMS_ACTION_POST_75 = 816744,
			IMS_ACTION_POST_76 = 826086,
			IMS_ACTION_POST_77 = 828383,
			IMS_ACTION_POST_78 = 836875,
			IMS_ACTION_POST_79 = 847388,
			IMS_ACTION_POST_80 = 868987,
			IMS_ACTION_POST_81 = 868988,
			IMS_ACTION_POST_82 = 868989,
			IMS_ACTION_POST_83 = 868990,
			IMS_ACTION_POST_84 = 872632,
			IMS_ACTION_POST_85 = 880590,
			IMS_ACTION_POST_86 = 885120,
			IMS_ACTION_POST_87 = 888022,
			IMS_ACTION_POST_88 = 892810,
			IMS_ACTION_POST_89 = 910540,
			IMS_ACTION_POST_90 = 910541,
			IMS_ACTION_POST_91 = 926129,
			IMS_ACTION_POST_92 = 933722,
			IMS_ACTION_POST_93 = 936047,
		}

		/// <summary>
		/// IMS_ASSET_NONE through IMS_ASSET_ITEM form one run, 767659 to 767689, so a member's
		/// position in that run gives its value; for example, IMS_ASSET_GOLD is the fifth member,
		/// and 767659 + 4 = 767663.
		/// </summary>
		public enum _ID_IMS_Asset_ID
		{
			/// <summary>
			/// Non-zero as well, so the default value of this enum, 0, matches no member.
			/// </summary>
			IMS_ASSET_NONE = 767659,
			IMS_ASSET_DIA = 767660,
			IMS_ASSET_RUBY = 767661,
			IMS_ASSET_MILEAGE = 767662,
			IMS_ASSET_GOLD = 767663,
			IMS_ASSET_STORYTICKET = 767664,
			IMS_ASSET_GOLDMINETICKET = 767665,
			IMS_ASSET_ORDEALCAVETICKET = 767666,
			IMS_ASSET_GOLEMTICKET = 767667,
			IMS_ASSET_CHALLENGETICKET = 767668,
			IMS_ASSET_ELITETICKETS = 767669,
			IMS_ASSET_RAIDTICKET = 767670,
			IMS_ASSET_DEATHMATCH_AI_TICKET = 767671,
			IMS_ASSET_DEATHMATCH_REALTIME_TICKET = 767672,
			IMS_ASSET_FREEFORALLTICKET = 767673,
			IMS_ASSET_ALLIANCEWARTICKET = 767674,
			IMS_ASSET_FRIENDPOINT = 767675,
			IMS_ASSET_GUILD_COIN = 767676,
			IMS_ASSET_ALLIANCE_COIN = 767677,
			IMS_ASSET_WING_ETHER = 767678,
			IMS_ASSET_ESSENCE = 767679,
			IMS_ASSET_INVENTORY_SLOT = 767680,
			IMS_ASSET_WAREHOUSE_SLOT = 767681,
			IMS_ASSET_JEWELBOX_SLOT = 767682,
			IMS_ASSET_WAREHOUSE_JEWELBOX_SLOT = 767683,
			IMS_ASSET_ACCOUNT_WAREHOUSE_SLOT = 767684,
			IMS_ASSET_ACCOUNT_JEWELBOX_SLOT = 767685,
			IMS_ASSET_PASSIVEPOINT = 767686,
			IMS_ASSET_SKILLPOINT_1ST = 767687,
			IMS_ASSET_SKILLPOINT_2ND = 767688,
			IMS_ASSET_ITEM = 767689,
			/// <summary>
			/// The last two members stand outside the run, at 769516 and 936503; 767690 through
			/// 769515 are unused in this enum.
			/// </summary>
			IMS_ASSET_EVENTTICKET = 769516,
			/// <summary>
			/// Holds the largest asset ID, 936503. Values rise with source order across the whole
			/// enum.
			/// </summary>
			IMS_ASSET_DAILY_MILEAGE = 936503,
		}

		#endregion
	}
}
