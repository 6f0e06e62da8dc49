/*
 * Named int constants are grouped into nested static classes under PParamData_One._Field, one
 * class per group, so callers write a qualified name such as _Field.Buff.Duration instead of a
 * bare number. There are no methods, no mutable state and no call order. Each member is a const,
 * so its value is copied into referencing code at compile time, and code in another assembly keeps
 * an old value until it is rebuilt. The same member name in different groups generally holds a
 * different value, so a constant is identified only by group plus name. Many groups follow numeric
 * runs, and those runs break in places.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		public static partial class _Field
		{
			/// <summary>
			/// Most members take consecutive values from ID (190885) to Reward (190905) in
			/// declaration order. MapID, MiniImageName, EventGroup, SpawnObj, RaidBossType,
			/// RepeatInterval, RunawayMessageID, Post_Contents_Type and every member from
			/// NotifyAlliance down take values outside that run. Neither a member's position nor ID
			/// plus an offset recovers its value, so refer to members by name.
			/// </summary>
			public static class BossEventInfo
			{
				public const int ID = 190885;
				public const int ServerID = 190886;
				public const int MonsterID = 190887;
				public const int MapID = 192181;
				public const int ImageName = 190888;
				public const int MiniImageName = 877831;
				public const int Type = 190889;
				public const int EventGroup = 853916;
				public const int SpawnObj = 854001;
				public const int RaidBossType = 780612;
				public const int OrderList = 190890;
				public const int RecommandAttack = 190891;
				public const int Desc = 190892;
				public const int Week = 190893;
				public const int OpenHour = 190894;
				public const int OpenMinute = 190895;
				public const int OpenMaxCorrectionMinute = 190896;
				public const int OpenDuration = 190897;
				public const int RepeatCount = 190898;
				/// <summary>
				/// This member is declared right after RepeatCount (190898) yet is valued 192272.
				/// No member of this class holds 190899, and NoticeMinute continues the run at
				/// 190900.
				/// </summary>
				public const int RepeatInterval = 192272;
				public const int NoticeMinute = 190900;
				public const int NoticeCount = 190901;
				public const int NoticeMessageID = 190902;
				public const int StartMessageID = 190903;
				public const int EndMessageID = 190904;
				public const int RunawayMessageID = 262976;
				public const int Post_Contents_Type = 194175;
				public const int Reward = 190905;
				public const int NotifyAlliance = 757334;
				public const int BossGroupID = 764886;
				public const int AlramPortrait = 768058;
				public const int EnvironmentEvent = 827584;
				/// <summary>
				/// RecommandLevel and RuleDesc are consecutive (828544, 828545), while
				/// RecommandAttack above is 190891. DungeonInfo declares the same two Recommand
				/// names with values 14560 and 14561, so these names must stay qualified by class.
				/// </summary>
				public const int RecommandLevel = 828544;
				public const int RuleDesc = 828545;
			}

			/// <summary>
			/// Phase 1 has only a skill-list member, while phases 2 to 4 each add Condition,
			/// ConditionValue and Skill members. Phase_n_SkillList_ID for n = 1 to 3 is 112076 to
			/// 112078, so Phase_1 + (n - 1) holds for those three only: n = 4 would give 112079,
			/// but Phase_4_SkillList_ID is 826962.
			/// </summary>
			public static class BossMonsterAI
			{
				public const int ID = 111969;
				public const int MonsterID = 111970;
				public const int LeaveAttackSkill = 112069;
				public const int Phase_1_SkillList_ID = 112076;
				/// <summary>
				/// The phase 2 and 3 change members interleave by kind rather than group by phase:
				/// Condition is 112070 and 112072, ConditionValue is 115289 and 115290, and Skill
				/// is 115291 and 115292.
				/// </summary>
				public const int To_Change_Phase_2_Condition = 112070;
				public const int To_Change_Phase_2_ConditionValue = 115289;
				public const int To_Change_Phase_2_Skill = 115291;
				public const int Phase_2_SkillList_ID = 112077;
				public const int To_Change_Phase_3_Condition = 112072;
				public const int To_Change_Phase_3_ConditionValue = 115290;
				public const int To_Change_Phase_3_Skill = 115292;
				public const int Phase_3_SkillList_ID = 112078;
				/// <summary>
				/// Unlike phases 2 and 3, the four phase 4 members run consecutively from 826959 to
				/// 826962 in declaration order.
				/// </summary>
				public const int To_Change_Phase_4_Condition = 826959;
				public const int To_Change_Phase_4_ConditionValue = 826960;
				public const int To_Change_Phase_4_Skill = 826961;
				public const int Phase_4_SkillList_ID = 826962;
			}

			/// <summary>
			/// PhaseUpwardTime and PhaseDownwardHp follow Index at 780615 and 780616, but
			/// PhaseDownwardTime is 856659, so the class is not one contiguous range.
			/// </summary>
			public static class BossPhaseInfo
			{
				public const int Index = 780614;
				public const int PhaseUpwardTime = 780615;
				public const int PhaseDownwardHp = 780616;
				public const int PhaseDownwardTime = 856659;
			}

			/// <summary>
			/// Most members come in _1/_2 slot pairs. The FX slots form triples of FX, FXPosType
			/// and Attach members with consecutive values; for example, EventFX_1 is 84222,
			/// FXPosType_EventFX_1 is 84223 and Attach_EventFX_1 is 84224, and EventFX_2 then
			/// starts at 84225.
			/// </summary>
			public static class Buff
			{
				public const int ID = 1436;
				public const int ServerID = 122648;
				/// <summary>
				/// BuffCase and BuffStore are 83627 and 83628, and Feature_n equals 84171 + n for n
				/// = 1 to 3.
				/// </summary>
				public const int BuffCase = 83627;
				public const int BuffStore = 83628;
				public const int Feature_1 = 84172;
				public const int Feature_2 = 84173;
				public const int Feature_3 = 84174;
				public const int ResetAbleMez = 4915;
				public const int MaxStack = 3784;
				public const int MaintainCaster = 146188;
				public const int Duration = 3746;
				public const int Interval = 3747;
				public const int ManualControl = 825390;
				/// <summary>
				/// Each event-effect slot declares a type member followed by two effect members.
				/// Slot 1 is consecutive (96152, 96153, 96154). In slot 2, EventEffectType_2 is
				/// 98101 while EventEffect2_1 and EventEffect2_2 are 96156 and 96157, so the slot 2
				/// type is not EventEffect2_1 minus one.
				/// </summary>
				public const int EventEffectType_1 = 96152;
				public const int EventEffect1_1 = 96153;
				public const int EventEffect1_2 = 96154;
				public const int EventEffectType_2 = 98101;
				public const int EventEffect2_1 = 96156;
				public const int EventEffect2_2 = 96157;
				public const int IntervalEffect_1 = 15529;
				public const int IntervalEffect_2 = 15530;
				public const int EndEffect_1 = 13195;
				public const int EndEffect_2 = 13196;
				public const int EventFX_1 = 84222;
				public const int FXPosType_EventFX_1 = 84223;
				public const int Attach_EventFX_1 = 84224;
				public const int EventFX_2 = 84225;
				public const int FXPosType_EventFX_2 = 84226;
				public const int Attach_EventFX_2 = 84227;
				/// <summary>
				/// Each StartFX slot has a fourth Force_ member outside the triple pattern.
				/// StartFX_1's triple is 15730 to 15732, yet Force_StartFX_1 is 740406 rather than
				/// 15733, which is StartFX_2.
				/// </summary>
				public const int StartFX_1 = 15730;
				public const int FXPosType_StartFX_1 = 15731;
				public const int Attach_StartFX_1 = 15732;
				public const int Force_StartFX_1 = 740406;
				public const int StartFX_2 = 15733;
				public const int FXPosType_StartFX_2 = 15734;
				public const int Attach_StartFX_2 = 15735;
				public const int Force_StartFX_2 = 740407;
				/// <summary>
				/// Declaration order is Start, Interval, Loop, End, but in value order the slots
				/// run Start (15730), Loop (15736), Interval (15742), End (15748), with each slot 3
				/// apart. Reading members top to bottom therefore meets IntervalFX_1 (15742) before
				/// LoopFX_1 (15736).
				/// </summary>
				public const int IntervalFX_1 = 15742;
				public const int FXPosType_IntervalFX_1 = 15743;
				public const int Attach_IntervalFX_1 = 15744;
				public const int IntervalFX_2 = 15745;
				public const int FXPosType_IntervalFX_2 = 15746;
				public const int Attach_IntervalFX_2 = 15747;
				public const int LoopFX_1 = 15736;
				public const int FXPosType_LoopFX_1 = 15737;
				public const int Attach_LoopFX_1 = 15738;
				public const int LoopFX_2 = 15739;
				public const int FXPosType_LoopFX_2 = 15740;
				public const int Attach_LoopFX_2 = 15741;
				public const int EndFX_1 = 15748;
				public const int FXPosType_EndFX_1 = 15749;
				public const int Attach_EndFX_1 = 15750;
				public const int EndFX_2 = 15751;
				public const int FXPosType_EndFX_2 = 15752;
				public const int Attach_EndFX_2 = 15753;
			}

			public static class BuffExcludedSearching
			{
				public const int Index = 214906;
				public const int RemoveTargeting = 214907;
			}

			/// <summary>
			/// MinValue and MaxValue form a consecutive pair (190978, 190979). DeathMatchReward has
			/// the same shape with 34696 and 34697, but there the method member is named RewardCalc
			/// instead of RewardCalcMethod.
			/// </summary>
			public static class ChallengeTowerRankReward
			{
				public const int Index = 24386;
				public const int RewardCalcMethod = 190985;
				public const int MinValue = 190978;
				public const int MaxValue = 190979;
				public const int RankReward = 191088;
			}

			/// <summary>
			/// Every member here runs consecutively in declaration order from ID 910635 to
			/// IsDisplay 910644. The member at position k (ID being 0) therefore equals 910635 + k;
			/// for example, RewardGroupIndex at k = 8 is 910643.
			/// </summary>
			public static class ChoiceAD
			{
				public const int ID = 910635;
				public const int AdvertiseType = 910636;
				public const int ADGroup = 910637;
				public const int ChoiceADType = 910638;
				public const int ADLimitType = 910639;
				public const int WatchCount = 910640;
				public const int CoolTime = 910641;
				public const int BelongAccount = 910642;
				public const int RewardGroupIndex = 910643;
				public const int IsDisplay = 910644;
			}

			/// <summary>
			/// The members run consecutively from Index 910646 to ChoiceValue 910652. ChoiceAD,
			/// this class and ChoiceRewardProb each declare RewardGroupIndex, as 910643, 910647 and
			/// 910655, so the member has to be taken from the matching class.
			/// </summary>
			public static class ChoiceRewardGroup
			{
				public const int Index = 910646;
				public const int RewardGroupIndex = 910647;
				public const int RewardType = 910648;
				public const int RewardParam = 910649;
				public const int Value = 910650;
				public const int IsChoiceReward = 910651;
				public const int ChoiceValue = 910652;
			}

			public static class ChoiceRewardProb
			{
				public const int Index = 910654;
				public const int RewardGroupIndex = 910655;
				public const int Prob = 910656;
			}

			/// <summary>
			/// The two CheckQuestID members differ only in suffix and are consecutive (317888,
			/// 317889). ContentsControll and DungeonInfo hold similar Arkand/Belzebue pairs under
			/// other names and values: OpenQuest_ID_ at 88450/88451 and OpenQuestID_ at
			/// 18816/18817.
			/// </summary>
			public static class CityFlightPathInfo
			{
				public const int ID = 122584;
				public const int NpcID = 82932;
				public const int TargetNpcID = 154809;
				public const int PositionedMap = 82933;
				public const int PathPrefabName = 63520;
				public const int StartPosName = 82934;
				public const int DestPosName = 82935;
				public const int CostType = 57139;
				public const int CostParam = 57140;
				public const int CostValue = 57141;
				public const int CheckQuestID_Arkand = 317888;
				public const int CheckQuestID_Belzebue = 317889;
			}

			/// <summary>
			/// The three Demand_ItemID members are not one run: the first is 874801, while _02 and
			/// _03 are 877205 and 877206. Each reward slot lists Param, then Type, then Value,
			/// consecutive within the slot, so slot n's Param is 874805 + 3n (874808 and 874811).
			/// </summary>
			public static class CollectionInfo
			{
				public const int Index = 874797;
				public const int CollectionType = 874798;
				public const int SubCategoryType = 875579;
				public const int GroupType = 874820;
				public const int GroupIndex = 874799;
				public const int GroupOrder = 874800;
				public const int Demand_ItemID = 874801;
				public const int Demand_ItemID_02 = 877205;
				public const int Demand_ItemID_03 = 877206;
				public const int Demand_ItemEnchant = 874802;
				public const int Demand_ItemBreak = 874803;
				public const int Demand_ItemPlusEnchant = 874804;
				public const int DemandValue = 874805;
				public const int StatID = 874806;
				public const int StatValue = 874807;
				public const int RewardParam1 = 874808;
				public const int RewardType1 = 874809;
				public const int RewardValue1 = 874810;
				public const int RewardParam2 = 874811;
				public const int RewardType2 = 874812;
				public const int RewardValue2 = 874813;
				public const int DiaComplete = 874814;
				public const int DiaValue = 874815;
			}

			/// <summary>
			/// Index, CriticalAddValue and Text run from 18824 to 18826. ComboCount through
			/// Font_Size run from 164737 to 164740, so declaration order mixes two separate runs.
			/// </summary>
			public static class ComboEffect
			{
				public const int Index = 18824;
				public const int ComboCount = 164737;
				public const int LastCombo = 164738;
				public const int CriticalAddValue = 18825;
				public const int Text = 18826;
				public const int Text_Font = 164739;
				public const int Font_Size = 164740;
			}

			/// <summary>
			/// Values do not rise in declaration order here: OptionGroupID (894466) is below Index
			/// (894468), and Skill is 894481.
			/// </summary>
			public static class ConditionGroup
			{
				public const int Index = 894468;
				public const int OptionGroupID = 894466;
				public const int Skill = 894481;
			}

			/// <summary>
			/// The members run consecutively from 299890 to 299895. The closing RewardType,
			/// RewardParam, RewardAmount triple also appears in ContentsBlockInfo, EventMission,
			/// EventMissionDay, EventMissionTitle and EventOffline, with different values in each
			/// class.
			/// </summary>
			public static class ConnectedTimeReward
			{
				public const int Index = 299890;
				public const int ConnectTimeAttend = 299891;
				public const int Desc = 299892;
				public const int RewardType = 299893;
				public const int RewardParam = 299894;
				public const int RewardAmount = 299895;
			}

			public static class ContentHide
			{
				/// <summary>
				/// This member is spelled index in lower case. C# names are case-sensitive, so
				/// callers must write ContentHide.index, because ContentHide.Index does not
				/// resolve.
				/// </summary>
				public const int index = 924813;
				public const int ContentName = 924814;
				public const int ContentOnOff = 924815;
				/// <summary>
				/// ContentsBlockInfo also declares ContentsBlockID, but as 798983, so the shared
				/// name does not mean a shared value.
				/// </summary>
				public const int ContentsBlockID = 928884;
				public const int CustomValue1 = 929065;
			}

			public static class ContentsBlockInfo
			{
				public const int Index = 798980;
				public const int ContentsGroup = 798981;
				public const int ContentsBlockIndex = 798982;
				public const int ContentsBlockID = 798983;
				public const int Desc = 798984;
				public const int RewardType = 798985;
				public const int RewardParam = 798986;
				public const int RewardAmount = 798987;
				public const int FrameType = 798988;
			}

			public static class ContentsControll
			{
				public const int ID = 83785;
				public const int ContentsType = 83787;
				public const int Desc = 83788;
				public const int OpenLV = 83789;
				/// <summary>
				/// OpenLV, OpenLV_02 and OpenLV_03 are 83789, 740027 and 810455, so the numbered
				/// suffixes do not imply adjacent values.
				/// </summary>
				public const int OpenLV_02 = 740027;
				public const int OpenLV_03 = 810455;
				public const int OpenGuildLV = 872625;
				public const int OpenQuest_ID_Arkand = 88450;
				public const int OpenQuest_ID_Belzebue = 88451;
				public const int IsEnable = 83854;
				public const int Icon = 99121;
				public const int ShopIcon = 307988;
				public const int MenuName = 99122;
				public const int ContentsName = 99123;
				public const int OpenMessage = 99124;
				public const int Beta_Tag_Display = 833905;
			}

			public static class ContentsCostInfo
			{
				public const int ID = 23794;
				public const int Desc = 28024;
				public const int GoodsAmount = 23795;
				public const int CostType = 23796;
				public const int CostParam = 28025;
				public const int CostAmount = 23797;
			}

			public static class CostTypeInfo
			{
				public const int ID = 83147;
				public const int ServiceType = 298352;
				public const int MainType = 181689;
				public const int SubType = 157468;
				public const int Belonging = 181698;
				public const int Default = 83149;
				public const int Max = 83150;
				public const int IsLimitExcess = 208081;
				public const int ChargeType = 83152;
				public const int ChargeTime = 83153;
				public const int ChargeCount = 83188;
				public const int Name = 83191;
				public const int Icon = 83192;
				public const int ShopBase = 99238;
				public const int TabNum = 99239;
				public const int Desc = 101938;
			}

			public static class CostumeInfo
			{
				public const int ID = 24539;
				/// <summary>
				/// This ServerID (122649) falls between Buff.ServerID (122648) and
				/// DungeonInfo.ServerID (122650). BossEventInfo.ServerID is 190886.
				/// </summary>
				public const int ServerID = 122649;
				public const int Order = 294139;
				public const int Name = 33802;
				public const int StatGroupID = 130602;
				public const int EnchantGroupID = 130603;
				public const int IconName = 29067;
				public const int PrefabName = 24745;
				public const int PrefabNameEX = 132275;
				public const int FaceMaterial = 764232;
				public const int OwnerHero = 112007;
				public const int AnimatorControllerName = 183063;
				public const int TimelineName = 738358;
				public const int Desc = 24541;
				public const int ItemFxType = 297378;
				public const int HideFace = 83389;
				public const int HideNeck = 152809;
				public const int Type = 24744;
				public const int CostumeLevel = 738359;
				public const int Hide = 294956;
				public const int IsNoBlend = 757422;
				public const int NoItem = 849302;
			}

			/// <summary>
			/// Each need pair is consecutive: NeedItemID_n = 130622 + 2n and NeedItemAmount_n =
			/// NeedItemID_n + 1, so n = 2 gives 130626 and 130627. GroupID (130611) and Level
			/// (130612) sit below Index (130616).
			/// </summary>
			public static class CoustumeEnchantInfo
			{
				public const int Index = 130616;
				public const int GroupID = 130611;
				public const int Level = 130612;
				public const int NeedGold = 130613;
				public const int NeedItemID_1 = 130624;
				public const int NeedItemAmount_1 = 130625;
				public const int NeedItemID_2 = 130626;
				public const int NeedItemAmount_2 = 130627;
				public const int NeedItemID_3 = 130628;
				public const int NeedItemAmount_3 = 130629;
			}

			/// <summary>
			/// BonusStatID_n = 130616 + 2n and BonusStatValue_n is one higher for n = 1 to 3, so
			/// slot 3 is 130622 and 130623. The next value, 130624, is
			/// CoustumeEnchantInfo.NeedItemID_1, so a fourth slot built by this formula would
			/// collide with it.
			/// </summary>
			public static class CoustumeStatInfo
			{
				public const int Index = 130609;
				public const int GroupID = 130605;
				public const int Level = 130606;
				public const int BonusStatID_1 = 130618;
				public const int BonusStatValue_1 = 130619;
				public const int BonusStatID_2 = 130620;
				public const int BonusStatValue_2 = 130621;
				public const int BonusStatID_3 = 130622;
				public const int BonusStatValue_3 = 130623;
			}

			public static class CreditInfo
			{
				public const int Index = 204596;
				public const int Layout = 204597;
				public const int Position = 204598;
				public const int Name = 204599;
			}

			public static class CustomizingCategoryGroupInfo
			{
				public const int Index = 190960;
				public const int Group = 190961;
				public const int Order = 190962;
				public const int CustomizingMenuInfoID = 190963;
			}

			public static class CustomizingCategoryInfo
			{
				public const int ID = 190951;
				public const int Order = 190952;
				public const int Title = 190953;
				public const int CategoryGroup = 190954;
			}

			public static class CustomizingColorInfo
			{
				public const int Index = 186169;
				public const int GroupID = 186170;
				public const int Order = 186171;
				public const int Color = 186172;
				public const int Owner = 186173;
			}

			/// <summary>
			/// In this class, CustomizingPickerInfo and CustomizingSliderInfo, the Face, Body and
			/// Makeup DNAType members appear in that order and run consecutively. The values are
			/// 152760 to 152762 here, 152757 to 152759 in the picker class and 152763 to 152765 in
			/// the slider class.
			/// </summary>
			public static class CustomizingColorPickerInfo
			{
				public const int ID = 151785;
				public const int Title = 151786;
				public const int FaceDNAType = 152760;
				public const int BodyDNAType = 152761;
				public const int MakeupDNAType = 152762;
				public const int ColorGroupID = 186167;
			}

			/// <summary>
			/// The eight Lobby members run from 250811 to 250818 as Head, Chest, Gloves and Boots
			/// for Alliance_1 and then for Alliance_2. Slot s (0 to 3) of Alliance_a is therefore
			/// 250811 + 4(a - 1) + s; for example, Lobby_Gloves_Alliance_2 is 250811 + 4 + 2 =
			/// 250817.
			/// </summary>
			public static class CustomizingEquip
			{
				public const int Index = 250821;
				public const int HeroType = 250809;
				public const int ButtonID = 250810;
				public const int Lobby_Head_Alliance_1 = 250811;
				public const int Lobby_Chest_Alliance_1 = 250812;
				public const int Lobby_Gloves_Alliance_1 = 250813;
				public const int Lobby_Boots_Alliance_1 = 250814;
				public const int Lobby_Head_Alliance_2 = 250815;
				public const int Lobby_Chest_Alliance_2 = 250816;
				public const int Lobby_Gloves_Alliance_2 = 250817;
				public const int Lobby_Boots_Alliance_2 = 250818;
			}

			/// <summary>
			/// Each tab slot pairs a page with an icon name: TabPageID_n = 151694 + 2n and
			/// TabIconName_n is one higher, so n = 3 gives 151700 and 151701. MenuIcon and
			/// CameraPivotType lie outside this run at 190964 and 190984.
			/// </summary>
			public static class CustomizingMenuInfo
			{
				public const int ID = 151695;
				public const int MenuIcon = 190964;
				public const int CameraPivotType = 190984;
				public const int TabPageID_1 = 151696;
				public const int TabIconName_1 = 151697;
				public const int TabPageID_2 = 151698;
				public const int TabIconName_2 = 151699;
				public const int TabPageID_3 = 151700;
				public const int TabIconName_3 = 151701;
			}

			public static class CustomizingPickerInfo
			{
				public const int ID = 151717;
				public const int Title = 151718;
				public const int FaceDNAType = 152757;
				public const int BodyDNAType = 152758;
				public const int MakeupDNAType = 152759;
				public const int ResourceGroupID = 186150;
			}

			public static class CustomizingResourceInfo
			{
				public const int Index = 186152;
				public const int GroupID = 186153;
				public const int Order = 186154;
				public const int Icon = 186155;
				public const int PrefabName = 186166;
				public const int OnFaceMaterialChanged = 739037;
				public const int OnNeckMaterialChanged = 756748;
				public const int Owner = 186156;
			}

			public static class CustomizingSliderGroupInfo
			{
				public const int Index = 189113;
				public const int GroupID = 189114;
				public const int Min = 189115;
				public const int Max = 189116;
				public const int Owner = 189117;
			}

			public static class CustomizingSliderInfo
			{
				public const int ID = 152033;
				public const int Title = 152034;
				public const int FaceDNAType = 152763;
				public const int BodyDNAType = 152764;
				public const int MakeupDNAType = 152765;
				public const int SliderGroupInfo = 189118;
			}

			/// <summary>
			/// WidgetID_n = ID + n for n = 1 to 10, so WidgetID_10 is 151705 + 10 = 151715.
			/// </summary>
			public static class CustomizingTabInfo
			{
				public const int ID = 151705;
				public const int WidgetID_1 = 151706;
				public const int WidgetID_2 = 151707;
				public const int WidgetID_3 = 151708;
				public const int WidgetID_4 = 151709;
				public const int WidgetID_5 = 151710;
				public const int WidgetID_6 = 151711;
				public const int WidgetID_7 = 151712;
				public const int WidgetID_8 = 151713;
				public const int WidgetID_9 = 151714;
				public const int WidgetID_10 = 151715;
			}

			public static class DailyMileageShop
			{
				public const int Index = 936114;
				public const int GoodsName = 936115;
				public const int GoodsDesc = 936116;
				public const int GoodsType = 936117;
				public const int GoodsParam = 936118;
				public const int GoodsAmount = 936119;
				public const int GoodsBackgroundImage = 936120;
				public const int GoodsImage = 936121;
				public const int PriceType = 936122;
				public const int PriceParam = 936123;
				public const int PriceAmount = 936124;
				public const int BuyLimitType = 936125;
				/// <summary>
				/// BuyLimitValue is 936152, well above its neighbours BuyLimitType (936125) and
				/// ViewOrder (936128), so the class is not one contiguous range.
				/// </summary>
				public const int BuyLimitValue = 936152;
				public const int ViewOrder = 936128;
				public const int PostID = 936130;
			}

			/// <summary>
			/// Replacement slots come in name/value pairs with Value one above Field. Field_1 is
			/// 751836, while Field_n for n = 2 to 5 is 752014 + 2n, so Field_3 is 752020 and that
			/// formula would give 752016 for n = 1. TextField_n is 752024 + 2n and IntField_n is
			/// 764444 + 2n.
			/// </summary>
			public static class DataReplace
			{
				public const int Index = 751832;
				public const int TargetID = 751833;
				public const int Region = 751834;
				public const int TableName = 751835;
				public const int Field_1 = 751836;
				public const int Value_1 = 751837;
				public const int Field_2 = 752018;
				public const int Value_2 = 752019;
				public const int Field_3 = 752020;
				public const int Value_3 = 752021;
				public const int Field_4 = 752022;
				public const int Value_4 = 752023;
				public const int Field_5 = 752024;
				public const int Value_5 = 752025;
				public const int TextField_1 = 752026;
				public const int TextValue_1 = 752027;
				public const int TextField_2 = 752028;
				public const int TextValue_2 = 752029;
				public const int TextField_3 = 752030;
				public const int TextValue_3 = 752031;
				public const int IntField_1 = 764446;
				public const int IntValue_1 = 764447;
				public const int IntField_2 = 764448;
				public const int IntValue_2 = 764449;
				public const int IntField_3 = 764450;
				public const int IntValue_3 = 764451;
			}

			/// <summary>
			/// BPAverMin and BPAverMax are a consecutive bound pair (824420, 824421). AcquirePoint
			/// also appears in DeathMatchResult (311959) and DungeonClearInfo (83246), with a
			/// different value in each class.
			/// </summary>
			public static class DeathMatchBonus
			{
				public const int Index = 824419;
				public const int BPAverMin = 824420;
				public const int BPAverMax = 824421;
				public const int AcquirePoint = 824422;
			}

			public static class DeathMatchResult
			{
				public const int Index = 311956;
				public const int Type = 311957;
				public const int ClearType = 311958;
				public const int AcquirePoint = 311959;
				public const int AcquireAllianceCoin = 311960;
				public const int RewardGroup = 311961;
				/// <summary>
				/// EventRewardGroup (893456) stands apart from the consecutive 311956 to 311961 run
				/// that covers the rest of this class.
				/// </summary>
				public const int EventRewardGroup = 893456;
			}

			public static class DeathMatchReward
			{
				public const int Index = 62530;
				public const int RewardCalc = 34700;
				public const int MinValue = 34696;
				public const int MaxValue = 34697;
				public const int RewardGroup = 109382;
				public const int Desc = 109383;
				public const int SubDesc = 317076;
			}

			/// <summary>
			/// EquipGroupID and SkillGroupID here are 55806 and 55807, while
			/// DeathMathAIEquip.EquipGroupID is 85599 and DeathMathAISkill.SkillGroupID is 85600.
			/// The same member name refers to a different constant in each class.
			/// </summary>
			public static class DeathMathAIData
			{
				public const int Index = 96162;
				public const int Level = 55800;
				public const int BattlePower = 55801;
				public const int HeroType = 55802;
				public const int HeroName = 55805;
				public const int EquipGroupID = 55806;
				public const int SkillGroupID = 55807;
				public const int SkillLevel = 55866;
			}

			public static class DeathMathAIEquip
			{
				public const int Index = 96165;
				public const int EquipGroupID = 85599;
				public const int ItemID = 96166;
				public const int EnchantLv = 55823;
			}

			public static class DeathMathAISkill
			{
				public const int Index = 96167;
				public const int SkillGroupID = 85600;
				public const int SkillID = 96168;
				public const int EnchantLv = 55827;
			}

			/// <summary>
			/// Rank members form separate runs. Rank_S, A and B _Time run from 83233 to 83235, and
			/// ClearExp runs NoRank, C, B, A, S from 109589 to 109593. The RewardGroup members run
			/// from C to S, so rank r (C = 0 to S = 3) is 83241 + r; for example,
			/// Rank_A_RewardGroup is 83243.
			/// </summary>
			public static class DungeonClearInfo
			{
				public const int ID = 83232;
				public const int Desc = 83247;
				public const int FirstClear_RewardGroup = 109588;
				public const int QuickClear_RewardGroup = 109595;
				public const int AcquirePoint = 83246;
				public const int Rank_S_Time = 83233;
				public const int Rank_A_Time = 83234;
				public const int Rank_B_Time = 83235;
				public const int NoRank_ClearExp = 109589;
				public const int Rank_C_ClearExp = 109590;
				public const int Rank_B_ClearExp = 109591;
				public const int Rank_A_ClearExp = 109592;
				public const int Rank_S_ClearExp = 109593;
				public const int NoRank_RewardGroup = 109594;
				/// <summary>
				/// The four ClearBeyondExp members run from C to S, 866374 to 866377, directly
				/// after DungeonInfo.BeyondExpDown (866373).
				/// </summary>
				public const int Rank_C_ClearBeyondExp = 866374;
				public const int Rank_B_ClearBeyondExp = 866375;
				public const int Rank_A_ClearBeyondExp = 866376;
				public const int Rank_S_ClearBeyondExp = 866377;
				public const int Rank_C_RewardGroup = 83241;
				public const int Rank_B_RewardGroup = 83242;
				public const int Rank_A_RewardGroup = 83243;
				public const int Rank_S_RewardGroup = 83244;
				public const int RandomReward_Member = 813103;
				public const int RandomRewardGroup = 813104;
				public const int EssenceReward = 875654;
				public const int EventReward = 878494;
			}

			/// <summary>
			/// Values are scattered over several runs. ID, Type, Desc, Name, SceneName,
			/// EventSystem, GimmickPrefab, BGM and AmbientSound lie between 8829 and 8839, while
			/// other members range up to 884566.
			/// </summary>
			public static class DungeonInfo
			{
				public const int ID = 8829;
				public const int ServerID = 122650;
				public const int Type = 8837;
				public const int BeyondExpDown = 866373;
				public const int OpenHeroLevel = 23780;
				public const int PreClearDungeon = 23843;
				public const int DifficultyIconName = 191408;
				public const int DifficultyText = 191409;
				/// <summary>
				/// ContentsOpenType through QuickClearItemAmount take 83220 to 83227 in declaration
				/// order. The OpenQuestID pair (18816, 18817) and the EnterCost pair (12140, 12141)
				/// are declared among them but are outside that run.
				/// </summary>
				public const int ContentsOpenType = 83220;
				public const int ContentsOpenParam = 83221;
				public const int OpenQuestID_Arkand = 18816;
				public const int OpenQuestID_Belzebue = 18817;
				public const int StartType = 83222;
				public const int StartParam = 83223;
				public const int StartCountReset = 83224;
				public const int StartCountResetNeedDia = 83225;
				public const int EnterCost = 12140;
				public const int EnterCostAmount = 12141;
				public const int QuickClearItemID = 83226;
				public const int QuickClearItemAmount = 83227;
				public const int AcceptableClearTime = 28066;
				public const int TimeOverTime = 83229;
				public const int IsRank = 109587;
				public const int Rideable = 82925;
				public const int Desc = 8831;
				public const int Name = 8832;
				public const int SceneName = 8833;
				public const int EventSystem = 8834;
				public const int GimmickPrefab = 8835;
				public const int BGM = 8838;
				public const int BGMRestartSec = 294642;
				public const int AmbientSound = 8839;
				public const int RecommandLevel = 14560;
				public const int RecommandAttack = 14561;
				public const int OpenCombatPower = 812996;
				public const int GetRewardCombatPower = 873614;
				public const int ReviveCash_Count = 812997;
				public const int RepresentTexture = 10779;
				public const int SubTexture = 812998;
				public const int RepresentMonster = 13764;
				public const int RepresentCurrency = 24401;
				public const int MiniMapNormal = 15880;
				public const int MiniMapLarge = 15881;
				public const int MapRoateAngle = 24246;
				public const int PairMapID = 50411;
				public const int NextDungeonID = 12174;
				/// <summary>
				/// ReviveNormal, ReviveCash and ReviveAuto_Time run from 106656 to 106658, while
				/// ReviveCash_Count, declared earlier, is 812997.
				/// </summary>
				public const int ReviveNormal = 106656;
				public const int ReviveCash = 106657;
				public const int ReviveAuto_Time = 106658;
				public const int PhaseMosterCount = 313153;
				public const int Dungeon_LinkMapID = 813502;
				public const int TicketMultipleUse = 883854;
				public const int TicketMultipleUseMax = 883855;
				public const int EleteDungeon_SOLOPLAY = 884566;
				/// <summary>
				/// Mode_id, Submode_id and Action_id end in a lower-case id, which callers must
				/// match, and they are consecutive (317599 to 317601).
				/// </summary>
				public const int Mode_id = 317599;
				public const int Submode_id = 317600;
				public const int Action_id = 317601;
			}

			public static class DungeonRepresent
			{
				public const int Index = 797656;
				/// <summary>
				/// SceneName and Type here (16262, 16263) differ from DungeonInfo.SceneName (8833)
				/// and DungeonInfo.Type (8837).
				/// </summary>
				public const int SceneName = 16262;
				public const int Type = 16263;
				public const int StoryListIndex = 797657;
			}

			/// <summary>
			/// The whole class runs consecutively in declaration order from 109608 to 109618, so
			/// SpawnTag_n is 109610 + n.
			/// </summary>
			public static class DungeonWave
			{
				public const int Index = 109608;
				public const int DungeonID = 109609;
				public const int WaveLevel = 109610;
				public const int SpawnTag1 = 109611;
				public const int SpawnTag2 = 109612;
				public const int SpawnTag3 = 109613;
				public const int StartDelay = 109614;
				public const int StartType = 109615;
				public const int StartValue = 109616;
				public const int ClaerType = 109617;
				public const int ClaerValue = 109618;
			}

			/// <summary>
			/// Nine part members run from WeaponParts 900995 to BraceletParts 901003, directly
			/// after Index 900994, so Index + k gives the k-th part for k = 1 to 9. BroochParts is
			/// 921779 and falls outside this run.
			/// </summary>
			public static class EnableParts
			{
				public const int Index = 900994;
				public const int WeaponParts = 900995;
				public const int HeadParts = 900996;
				public const int ChestParts = 900997;
				public const int GlovesParts = 900998;
				public const int BootsParts = 900999;
				public const int EarRingParts = 901000;
				public const int RingParts = 901001;
				public const int NecklaceParts = 901002;
				public const int BraceletParts = 901003;
				public const int BroochParts = 921779;
			}

			public static class EnchantMaterialInfo
			{
				public const int Index = 894435;
				public const int GrowthGrade = 894436;
				public const int GrowthEquip = 894437;
				public const int MaterialCategory01 = 894438;
				public const int MaterialGrade01 = 894439;
				public const int MaterialCategory02 = 894440;
				/// <summary>
				/// MaterialCategory02_Value is 894810 and does not follow MaterialCategory02
				/// (894440).
				/// </summary>
				public const int MaterialCategory02_Value = 894810;
			}

			public static class EnchantSocket
			{
				public const int Index = 868540;
				public const int ItemGrade = 868541;
				public const int ItemMiddleCategory = 868542;
				public const int EnchantLevel = 868543;
				public const int AddSocket = 868544;
			}

			public static class EnchantWeaponFxInfo
			{
				public const int Index = 263347;
				public const int Grade = 263348;
				public const int BreakCount = 263349;
				public const int HeroID = 263350;
				public const int ItemFxType = 263351;
				public const int FxName = 263352;
				public const int UniqueFxName = 812577;
			}

			public static class EnchantedItem
			{
				public const int Index = 868733;
				public const int RewardGroupID = 868734;
				public const int ItemID = 868735;
				/// <summary>
				/// Each range is a consecutive Min/Max pair with Max one above Min: 868751/868752,
				/// 868753/868754 and 868755/868756.
				/// </summary>
				public const int EnChantValueMin = 868751;
				public const int EnChantValueMax = 868752;
				public const int TransEnchantValueMin = 868753;
				public const int TransEnchantValueMax = 868754;
				public const int BreakItemLimitMin = 868755;
				public const int BreakItemLimitMax = 868756;
			}

			public static class EquipInvenPlusPrice
			{
				/// <summary>
				/// The members index and page are in lower case and must be written that way.
				/// BlockPlusmin and BlockPlusmax are consecutive bounds (883233, 883234).
				/// </summary>
				public const int index = 883231;
				public const int page = 883232;
				public const int BlockPlusmin = 883233;
				public const int BlockPlusmax = 883234;
				public const int DiaPrice = 883235;
			}

			public static class EquipPlusOption
			{
				public const int ID = 825981;
				public const int InvokeType = 825982;
				public const int InvokeSubType = 825983;
				public const int InvokeValue1 = 825984;
				public const int InvokeValue2 = 825985;
				/// <summary>
				/// InvokeValue1 and InvokeValue2 are consecutive (825984, 825985), but InvokeValue3
				/// is 826971, while OptionType resumes the first run at 825986.
				/// </summary>
				public const int InvokeValue3 = 826971;
				public const int OptionType = 825986;
				public const int OptionValue1 = 825987;
				public const int OptionValue2 = 825988;
				public const int EquipPlusSetSkillDesc = 825989;
			}

			public static class ErrorResultInfo
			{
				/// <summary>
				/// Index is 308716, above Packet, Visual, Message and ErrorNumber, which run from
				/// 308692 to 308695.
				/// </summary>
				public const int Index = 308716;
				public const int Packet = 308692;
				public const int Visual = 308693;
				public const int Message = 308694;
				public const int ErrorNumber = 308695;
			}

			public static class EventBanner
			{
				public const int Index = 746466;
				public const int PopupOrder = 746467;
				public const int PrefabName = 746468;
				public const int Desc = 746469;
				public const int ShowTime = 746470;
				public const int ShopTabIndex = 746471;
				public const int EventType = 746472;
			}

			public static class EventCollabo
			{
				public const int Index = 764380;
				public const int QuestEventID = 764381;
				/// <summary>
				/// Values do not follow declaration order: EventTitle (767083), EventIconName
				/// (767810) and EventDungeonTabPrefabName (767082) fall between EventDungeonIndex
				/// (764845) and EventShopEventID (768466). EventDungeonGroupInfo.EventDungeonIndex
				/// is 764842.
				/// </summary>
				public const int EventTitle = 767083;
				public const int EventIconName = 767810;
				public const int EventMissionDayGroupID = 764382;
				public const int EventShopEventID = 768466;
				public const int EventDungeonIndex = 764845;
				public const int EventDungeonTabPrefabName = 767082;
				public const int SpecialAttendEventID = 768458;
			}

			public static class EventDungeonGroupInfo
			{
				public const int Index = 764841;
				public const int EventDungeonIndex = 764842;
				public const int Order = 764843;
				public const int DungeonInfoID = 764844;
				public const int EventType = 820893;
			}

			public static class EventHotTimeBuff
			{
				public const int Index = 298567;
				public const int Title = 298568;
				public const int Skill = 298569;
				/// <summary>
				/// The member isExp starts with a lower-case letter and must be written that way.
				/// </summary>
				public const int isExp = 299332;
			}

			public static class EventMission
			{
				public const int Index = 298477;
				public const int EventID = 298478;
				public const int Day = 298479;
				public const int Order = 298480;
				public const int MissionType = 298481;
				/// <summary>
				/// Title is 301516, outside the run that covers the other members from Index 298477
				/// to RewardAmount 298489. Within that run, MissionParam1 to MissionParam3 take
				/// 298483 to 298485.
				/// </summary>
				public const int Title = 301516;
				public const int MissionParam1 = 298483;
				public const int MissionParam2 = 298484;
				public const int MissionParam3 = 298485;
				public const int ConditionAmount = 298486;
				public const int RewardType = 298487;
				public const int RewardParam = 298488;
				public const int RewardAmount = 298489;
			}

			public static class EventMissionDay
			{
				/// <summary>
				/// The member index is in lower case. Day and the reward triple (298464 to 298467)
				/// are below index and EventGroupID (298474, 298475), so declaration order is not
				/// numeric order.
				/// </summary>
				public const int index = 298474;
				public const int EventGroupID = 298475;
				public const int Day = 298464;
				public const int RewardType = 298465;
				public const int RewardParam = 298466;
				public const int RewardAmount = 298467;
			}

			public static class EventMissionTitle
			{
				public const int Index = 298455;
				public const int Title = 298456;
				public const int Name = 301475;
				public const int Desc = 301472;
				public const int RewardType = 298457;
				public const int RewardParam = 298458;
				public const int RewardAmount = 298459;
				public const int ImagePrefabName = 301927;
				public const int AttendCheckUnable = 817155;
			}

			public static class EventOffline
			{
				public const int Index = 298861;
				public const int Title = 298862;
				public const int TimeInfo = 298863;
				public const int RewardType = 298864;
				public const int RewardParam = 298865;
				public const int RewardAmount = 298866;
			}

			/// <summary>
			/// The three EventRewardGroup classes declare the same sixteen members in the same
			/// order, each as one consecutive run: 738131 to 738146 here, then from 738162 in _2
			/// and from 738193 in _3. A member's value in group g is its value here plus 31 × (g -
			/// 1); for example, RewardMax is 738140, 738171 and 738202.
			/// </summary>
			public static class EventRewardGroup_1
			{
				public const int Index = 738131;
				public const int Group = 738132;
				public const int Desc = 738133;
				public const int Type = 738134;
				public const int Repeat = 738135;
				public const int Ceiling = 738136;
				public const int RewardType = 738137;
				public const int RewardParam = 738138;
				public const int RewardMin = 738139;
				public const int RewardMax = 738140;
				public const int WarriorProp = 738141;
				public const int AssassinProp = 738142;
				public const int MageProp = 738143;
				public const int GunslingerProp = 738144;
				public const int DisplayOrder = 738145;
				public const int RewardDisplay = 738146;
			}

			public static class EventRewardGroup_2
			{
				public const int Index = 738162;
				public const int Group = 738163;
				public const int Desc = 738164;
				public const int Type = 738165;
				public const int Repeat = 738166;
				public const int Ceiling = 738167;
				public const int RewardType = 738168;
				public const int RewardParam = 738169;
				public const int RewardMin = 738170;
				public const int RewardMax = 738171;
				public const int WarriorProp = 738172;
				public const int AssassinProp = 738173;
				public const int MageProp = 738174;
				public const int GunslingerProp = 738175;
				public const int DisplayOrder = 738176;
				public const int RewardDisplay = 738177;
			}

			public static class EventRewardGroup_3
			{
				public const int Index = 738193;
				public const int Group = 738194;
				public const int Desc = 738195;
				public const int Type = 738196;
				public const int Repeat = 738197;
				public const int Ceiling = 738198;
				public const int RewardType = 738199;
				public const int RewardParam = 738200;
				public const int RewardMin = 738201;
				public const int RewardMax = 738202;
				public const int WarriorProp = 738203;
				public const int AssassinProp = 738204;
				public const int MageProp = 738205;
				public const int GunslingerProp = 738206;
				public const int DisplayOrder = 738207;
				public const int RewardDisplay = 738208;
			}

			/// <summary>
			/// Each DisplayCostParamn is one above DisplayCostTypen, but the pairs lie in two runs.
			/// For n = 1 to 10, Type is 738324 + 2n, so n = 10 gives 738344. For n = 11 to 14, Type
			/// is 738532 + 2n, so n = 11 gives 738554. The first formula at n = 11 would give
			/// 738346, which no member here holds.
			/// </summary>
			public static class EventShop
			{
				public const int Index = 736757;
				public const int EventID = 736758;
				public const int ShopName = 738321;
				public const int DisplayCostType1 = 738326;
				public const int DisplayCostParam1 = 738327;
				public const int DisplayCostType2 = 738328;
				public const int DisplayCostParam2 = 738329;
				public const int DisplayCostType3 = 738330;
				public const int DisplayCostParam3 = 738331;
				public const int DisplayCostType4 = 738332;
				public const int DisplayCostParam4 = 738333;
				public const int DisplayCostType5 = 738334;
				public const int DisplayCostParam5 = 738335;
				public const int DisplayCostType6 = 738336;
				public const int DisplayCostParam6 = 738337;
				public const int DisplayCostType7 = 738338;
				public const int DisplayCostParam7 = 738339;
				public const int DisplayCostType8 = 738340;
				public const int DisplayCostParam8 = 738341;
				public const int DisplayCostType9 = 738342;
				public const int DisplayCostParam9 = 738343;
				public const int DisplayCostType10 = 738344;
				public const int DisplayCostParam10 = 738345;
				public const int DisplayCostType11 = 738554;
				public const int DisplayCostParam11 = 738555;
				public const int DisplayCostType12 = 738556;
				public const int DisplayCostParam12 = 738557;
				public const int DisplayCostType13 = 738558;
				public const int DisplayCostParam13 = 738559;
				public const int DisplayCostType14 = 738560;
				public const int DisplayCostParam14 = 738561;
				/// <summary>
				/// EnableTimeCheck (857018) lies outside both display-cost runs.
				/// </summary>
				public const int EnableTimeCheck = 857018;
			}
		}
	}
}
