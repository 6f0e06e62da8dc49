/*
 * Declares two groups of compile-time data for the partial class PParamData_One: the nested static
 * _Field class, whose inner static classes each group int constants under one name, and a set of
 * nested enums. Nothing here runs or holds state. Callers reach a constant as
 * PParamData_One._Field.AIData.ID and an enum member as PParamData_One.SkillType.ST_Instant. Const
 * values are copied into each caller when it is compiled, so a changed number takes effect only in
 * callers that are rebuilt. Enum members written without a value take the previous value plus one.
 */
namespace PParam3
{
    public partial class PParamData_One
    {
		#region _Field

		public static partial class _Field
		{
			/// <summary>
			/// Ten constants numbered 910615 through 910624 without gaps, in declaration order, so
			/// each is the previous one plus one; a member added here needs a number outside that
			/// run or it will repeat one already in use.
			/// </summary>
			public static class AD
			{
				public const int ID = 910615;
				public const int AdvertiseType = 910616;
				public const int ADLimitType = 910617;
				public const int WatchCount = 910618;
				public const int CoolTime = 910619;
				public const int BelongAccount = 910620;
				public const int RewardType = 910621;
				public const int RewardParam = 910622;
				public const int Value = 910623;
				public const int IsDisplay = 910624;
			}

			/// <summary>
			/// Three consecutive numbers, 911440 to 911442, separate from the run in AD above.
			/// </summary>
			public static class ADSkip
			{
				public const int ItemID = 911440;
				public const int ADSkipPeriodType = 911441;
				public const int PeriodValue = 911442;
			}

			/// <summary>
			/// Numbers here are neither in declaration order nor gap-free: ID, Desc and AIClass are
			/// 1854 to 1856, AIFile jumps to 24275 and BossAI to 112075, and 1857 is not used in
			/// this class. Read each constant by its name rather than deriving one from another by
			/// offset.
			/// </summary>
			public static class AIData
			{
				public const int ID = 1854;
				public const int Desc = 1855;
				public const int AIClass = 1856;
				public const int AIFile = 24275;
				public const int BossAI = 112075;
				public const int AttackDelay = 1858;
				public const int SearchingDelay = 1885;
				public const int SearchingDist = 1886;
				public const int PatrolDelay = 1890;
				public const int PatrolDist = 1891;
				public const int EngageMinDist = 1888;
				public const int EngageMaxDist = 1889;
				public const int EscapeDist = 1911;
				public const int RefreshLocateDelay = 3448;
				public const int MinRelocatePoint = 3449;
				/// <summary>
				/// Each N_ attack slot takes three consecutive numbers in the order ID, LV,
				/// Probability, so slot 1 is 1859, 1860, 1861. The slots fall into three blocks: 1
				/// to 5 start at 1859, 6 to 10 at 29298, and 11 to 15 at 740009. Within a block a
				/// slot's ID is the block start plus 3 times its offset in the block; for example,
				/// slot 7 is 29298 + 3 × 1 = 29301, and slot 12 is 740009 + 3 = 740012.
				/// </summary>
				public const int N_AttackID1 = 1859;
				public const int N_AttackLV1 = 1860;
				public const int N_AttackProbability1 = 1861;
				public const int N_AttackID2 = 1862;
				public const int N_AttackLV2 = 1863;
				public const int N_AttackProbability2 = 1864;
				public const int N_AttackID3 = 1865;
				public const int N_AttackLV3 = 1866;
				public const int N_AttackProbability3 = 1867;
				public const int N_AttackID4 = 1868;
				public const int N_AttackLV4 = 1869;
				public const int N_AttackProbability4 = 1870;
				public const int N_AttackID5 = 1871;
				public const int N_AttackLV5 = 1872;
				public const int N_AttackProbability5 = 1873;
				public const int N_AttackID6 = 29298;
				public const int N_AttackLV6 = 29299;
				public const int N_AttackProbability6 = 29300;
				public const int N_AttackID7 = 29301;
				public const int N_AttackLV7 = 29302;
				public const int N_AttackProbability7 = 29303;
				public const int N_AttackID8 = 29304;
				public const int N_AttackLV8 = 29305;
				public const int N_AttackProbability8 = 29306;
				public const int N_AttackID9 = 29307;
				public const int N_AttackLV9 = 29308;
				public const int N_AttackProbability9 = 29309;
				public const int N_AttackID10 = 29310;
				public const int N_AttackLV10 = 29311;
				public const int N_AttackProbability10 = 29312;
				public const int N_AttackID11 = 740009;
				public const int N_AttackLV11 = 740010;
				public const int N_AttackProbability11 = 740011;
				public const int N_AttackID12 = 740012;
				public const int N_AttackLV12 = 740013;
				public const int N_AttackProbability12 = 740014;
				public const int N_AttackID13 = 740015;
				public const int N_AttackLV13 = 740016;
				public const int N_AttackProbability13 = 740017;
				public const int N_AttackID14 = 740018;
				public const int N_AttackLV14 = 740019;
				public const int N_AttackProbability14 = 740020;
				public const int N_AttackID15 = 740021;
				public const int N_AttackLV15 = 740022;
				public const int N_AttackProbability15 = 740023;
				/// <summary>
				/// The R_ slots continue directly after N_ slot 5 (1873 + 1 = 1874) and keep the
				/// same ID, LV, Probability triple, so R_ slot 3 ends at 1882.
				/// </summary>
				public const int R_AttackID1 = 1874;
				public const int R_AttackLV1 = 1875;
				public const int R_AttackProbability1 = 1876;
				public const int R_AttackID2 = 1877;
				public const int R_AttackLV2 = 1878;
				public const int R_AttackProbability2 = 1879;
				public const int R_AttackID3 = 1880;
				public const int R_AttackLV3 = 1881;
				public const int R_AttackProbability3 = 1882;
				public const int TargetArea = 146177;
			}

			/// <summary>
			/// Most members lie between 22958 and 23091, but Group, CheckID, RepeatID,
			/// MissionParam3, GoalType and RewardTitleID lie well outside that range. As a result
			/// the three MissionParam constants are not consecutive: 22969, 22970, then 107311.
			/// </summary>
			public static class Achievement
			{
				public const int ID = 22958;
				public const int ServerID = 122647;
				public const int Name = 22961;
				public const int Desc = 22962;
				public const int AllianceType = 22959;
				public const int Category = 23038;
				public const int Group = 316432;
				public const int CheckLevel = 22966;
				public const int CheckID = 56015;
				public const int RepeatID = 56016;
				public const int MissionType = 22968;
				public const int MissionParam1 = 22969;
				public const int MissionParam2 = 22970;
				public const int MissionParam3 = 107311;
				public const int ConditionAmount = 22971;
				public const int RewardType = 22972;
				public const int RewardParam = 23091;
				public const int RewardAmount = 22974;
				public const int GoalType = 25357;
				public const int RewardTitleID = 50413;
			}

			/// <summary>
			/// Five consecutive numbers, 263531 to 263535. MissionType and MissionParam1 to 3 share
			/// their names with members of Achievement but have different values, so the two
			/// classes' constants cannot stand in for each other.
			/// </summary>
			public static class AchievementCurrection
			{
				public const int Index = 263531;
				public const int MissionType = 263532;
				public const int MissionParam1 = 263533;
				public const int MissionParam2 = 263534;
				public const int MissionParam3 = 263535;
			}

			public static class Advice
			{
				public const int ID = 154797;
				public const int Type = 154798;
				public const int Desc = 154799;
			}

			/// <summary>
			/// Index is 164909 and Desc is 164911, but AdviceID is 164912, so declaration order
			/// differs from numeric order; 164910 is not used here.
			/// </summary>
			public static class AdviceContents
			{
				public const int Index = 164909;
				public const int AdviceID = 164912;
				public const int Desc = 164911;
			}

			public static class AdviceType
			{
				public const int ID = 164921;
				public const int TabName = 164922;
				public const int Image = 164932;
			}

			/// <summary>
			/// Index through CompleteTime_3 run from 154825 to 154831. The RewardItem trio jumps to
			/// 183070 to 183072, and RewardExp returns to 154833, leaving 154832 unused in this
			/// class.
			/// </summary>
			public static class AgentInfo
			{
				public const int Index = 154825;
				public const int Type = 154826;
				public const int Level = 154827;
				public const int RequireExp = 154828;
				public const int CompleteTime_1 = 154829;
				public const int CompleteTime_2 = 154830;
				public const int CompleteTime_3 = 154831;
				public const int RewardItem_1 = 183070;
				public const int RewardItem_2 = 183071;
				public const int RewardItem_3 = 183072;
				public const int RewardExp = 154833;
			}

			public static class AllianceClasses
			{
				public const int ID = 111298;
				public const int Name = 111299;
				public const int HonorWeight = 111300;
				public const int HonorAdd = 111359;
				public const int HonorDel = 821166;
				public const int MaxHonorDel = 821167;
				public const int Index = 111972;
				public const int IsRankerLevel = 204254;
				public const int IconName = 111348;
				public const int SmallIconName = 111353;
				public const int IconFrameName = 111349;
				public const int ClassFX = 741969;
			}

			/// <summary>
			/// NextAccHonor is 213334, far from Index (111294) and LinkedClass (111296); 111295 is
			/// not used here.
			/// </summary>
			public static class AllianceHonor
			{
				public const int Index = 111294;
				public const int NextAccHonor = 213334;
				public const int LinkedClass = 111296;
			}

			/// <summary>
			/// The AllianceMove_ classes use neighbouring runs with one unused number between each:
			/// Quest 822511 to 822514, Achievement 822516 to 822518, Item 822520 to 822522, Map
			/// 822524 to 822526, and Position from 822528. Title sits apart at 857366 to 857368.
			/// </summary>
			public static class AllianceMove_Achievement
			{
				public const int Index = 822516;
				public const int Arkand = 822517;
				public const int Belzebue = 822518;
			}

			public static class AllianceMove_Item
			{
				public const int Index = 822520;
				public const int Arkand = 822521;
				public const int Belzebue = 822522;
			}

			public static class AllianceMove_Map
			{
				public const int Index = 822524;
				public const int Arkand = 822525;
				public const int Belzebue = 822526;
			}

			/// <summary>
			/// The numbers are interleaved rather than grouped by side: Arkand_X is 822530,
			/// Arkand_Angle 822532, Belzabue_X 822533 and Belzabue_Angle 822535. The two Z
			/// constants follow at 822536 and 822537, and 822531 and 822534 are not used here.
			/// </summary>
			public static class AllianceMove_Position
			{
				public const int Index = 822528;
				public const int Map = 822529;
				public const int Arkand_X = 822530;
				public const int Arkand_Z = 822536;
				public const int Arkand_Angle = 822532;
				public const int Belzabue_X = 822533;
				public const int Belzabue_Z = 822537;
				public const int Belzabue_Angle = 822535;
			}

			public static class AllianceMove_Quest
			{
				public const int Index = 822511;
				public const int Category = 822512;
				public const int Arkand = 822513;
				public const int Belzebue = 822514;
			}

			public static class AllianceMove_Title
			{
				public const int Index = 857366;
				public const int Arkand = 857367;
				public const int Belzebue = 857368;
			}

			public static class AllianceRanker
			{
				public const int Index = 205103;
				public const int Rank = 205104;
				public const int LinkedClass = 205105;
			}

			public static class AllianceReward
			{
				public const int Index = 111320;
				public const int Desc = 111321;
				public const int LinkedClass = 111322;
				public const int RewardCalc = 111323;
				public const int MinValue = 111324;
				public const int MaxValue = 111325;
				public const int RewardGroup = 111326;
			}

			/// <summary>
			/// Sec is declared last, but its value, 824744, falls between Step (824743) and Pre
			/// (824745); 824741 is not used in this class.
			/// </summary>
			public static class AncientPowerControl
			{
				public const int Index = 824740;
				public const int TeamCode = 824742;
				public const int Step = 824743;
				public const int Pre = 824745;
				public const int Next = 824746;
				public const int Sec = 824744;
			}

			/// <summary>
			/// EngageMinDist is 293072, far from the 112098 to 112107 run shared by every other
			/// member, even though it is declared beside EngageMaxDist.
			/// </summary>
			public static class AutoPlay
			{
				public const int ID = 112098;
				public const int HeroID = 112099;
				public const int AutoBattleType = 112100;
				public const int AttackTryRepeat = 112101;
				public const int EngageMaxDist = 112102;
				public const int EngageMinDist = 293072;
				public const int SearchingDist = 112103;
				public const int SearchingDist_Y = 112104;
				public const int SearchingRepeat = 112105;
				public const int PatrolDist = 112106;
				public const int PatrolRepeat = 112107;
			}

			public static class AwakenExp
			{
				public const int Level = 736869;
				public const int Exp = 736870;
				public const int BonusExp = 753830;
			}

			/// <summary>
			/// ID is 317180, two above BMPopupGroup's GroupID (317178). LevelMin, LevelMax and
			/// PrefabName continue directly from BMPopupGroup's ID_AD, so the 937325 to 937328 run
			/// spans the two classes.
			/// </summary>
			public static class BMPopup
			{
				public const int ID = 317180;
				public const int IAPGoodsIndex_IOS = 317181;
				public const int IAPGoodsIndex_Android = 317182;
				public const int PopupOrder = 317183;
				public const int LevelMin = 937326;
				public const int LevelMax = 937327;
				public const int PrefabName = 937328;
			}

			/// <summary>
			/// PopupID through GroupID run from 317172 to 317178, well above Index at 317143.
			/// </summary>
			public static class BMPopupGroup
			{
				public const int Index = 317143;
				public const int PopupID = 317172;
				public const int ActiveType = 317173;
				public const int ActiveParam1 = 317174;
				public const int ActiveParam2 = 317175;
				public const int ActiveParam3 = 317176;
				public const int ConditionAmount = 317177;
				public const int GroupID = 317178;
				public const int ID_AD = 937325;
			}

			/// <summary>
			/// Most members lie in the 4196 to 4256 range, where each primary stat's PerLevel
			/// constant is its Base plus 57; for example, StrengthBase is 4196 and StrengthPerLevel
			/// is 4253. Poison, AllAttribute, Hit, DmgBoost, Dodge and the resist members sit at
			/// 56434 to 56443, MoveSpeedBase and DefenceBase are lower, and the last few members
			/// are far higher, so the class cannot be walked by offset.
			/// </summary>
			public static class BaseStat
			{
				public const int ID = 1306;
				public const int ServerID = 122674;
				public const int Desc = 1307;
				public const int CorrentionGroup = 34997;
				public const int StrengthBase = 4196;
				public const int StrengthPerLevel = 4253;
				public const int DexterityBase = 4197;
				public const int DexterityPerLevel = 4254;
				public const int VitalityBase = 4198;
				public const int VitalityPerLevel = 4255;
				public const int IntelligenceBase = 4199;
				public const int IntelligencePerLevel = 4256;
				public const int AttackBase = 4201;
				public const int PotentialBase = 23042;
				public const int IgnoreAttackBase = 4202;
				public const int PenetrateAttackBase = 4203;
				public const int BasicsAttackBase = 4204;
				public const int SkillAttackBase = 4205;
				public const int CriticalBase = 4206;
				public const int CriticalAttackBase = 4207;
				public const int PvPAttackBase = 4208;
				public const int BossAttackBase = 4209;
				public const int FireAttackBase = 4210;
				public const int WaterAttackBase = 4211;
				public const int EarthAttackBase = 4212;
				public const int WindAttackBase = 4213;
				public const int PoisonAttackBase = 56434;
				public const int AllAttributeAttackBase = 56435;
				public const int DrainBloodBase = 22885;
				public const int DrainBloodAttackBase = 22886;
				public const int AttackSpeedBase = 4216;
				public const int MoveSpeedBase = 1316;
				public const int HitBase = 56436;
				public const int DmgBoostBase = 56437;
				public const int AttributeBoostBase = 56438;
				public const int DefenceBase = 1507;
				public const int MaxHPBase = 4251;
				public const int ShortRangeDefenceBase = 4219;
				public const int LongRangeDefenceBase = 4220;
				public const int CriticalResistBase = 4221;
				public const int CriticalDefenceBase = 4222;
				public const int PvPDefenceBase = 4223;
				public const int BossDefenceBase = 4224;
				public const int FireDefenceBase = 4225;
				public const int WaterDefenceBase = 4226;
				public const int EarthDefenceBase = 4227;
				public const int WindDefenceBase = 4228;
				public const int PoisonDefenceBase = 56439;
				public const int AllAttributeDefenceBase = 56440;
				public const int HPRecoveryBase = 4230;
				public const int ExpBoostBase = 4232;
				public const int GoldBoostBase = 4233;
				public const int SkillCoolDownBase = 22887;
				public const int DodgeBase = 56441;
				public const int DmgResistBase = 56442;
				public const int AttributeResistBase = 56443;
				public const int DrainBloodRateBase = 188409;
				public const int RecoveryBoost = 197105;
				public const int DamageReduce = 833922;
				public const int PVPDamageReduce = 851759;
				public const int BeyondExpBoostBase = 866475;
			}

			/// <summary>
			/// Index (38586) is higher than StatType and Coefficient (38579, 38580), and Deduct is
			/// 317075.
			/// </summary>
			public static class BattlePower
			{
				public const int Index = 38586;
				public const int StatType = 38579;
				public const int Coefficient = 38580;
				public const int Deduct = 317075;
			}

			/// <summary>
			/// Each ability and its Param take consecutive numbers (914319 and 914320, then 914321
			/// and 914322). Their ViewType constants, however, are 914395 and 914396,
			/// RewardCalcMeans is 914337, and 914316, between BattlePowerBonusType and MinValue, is
			/// not used.
			/// </summary>
			public static class BattlePowerBonusReward
			{
				public const int Index = 914314;
				public const int BattlePowerBonusType = 914315;
				public const int RewardCalcMeans = 914337;
				public const int MinValue = 914317;
				public const int MaxValue = 914318;
				public const int BattlePowerAbility1 = 914319;
				public const int BattlePowerAbility1_Param = 914320;
				public const int ViewType1 = 914395;
				public const int BattlePowerAbility2 = 914321;
				public const int BattlePowerAbility2_Param = 914322;
				public const int ViewType2 = 914396;
			}

			/// <summary>
			/// Level (866426) is one below Index (866427), and Class plus the first two stat pairs
			/// run from 866391 to 866395. The third pair jumps to 866555 and 866556. Every
			/// BonusStat number is followed directly by its Value number.
			/// </summary>
			public static class BeyondBonusStat
			{
				public const int Index = 866427;
				public const int Level = 866426;
				public const int Class = 866391;
				public const int BonusStat01 = 866392;
				public const int BonusStat01Value = 866393;
				public const int BonusStat02 = 866394;
				public const int BonusStat02Value = 866395;
				public const int BonusStat03 = 866555;
				public const int BonusStat03Value = 866556;
			}

			/// <summary>
			/// The gold restore pair is numbered apart from the others, with UseGold at 866476 and
			/// DemandGold at 866477. UseDia and UseElixir are 866384 and 866385, DemandDia and
			/// DemandElixir are 866387 and 866388, and AD_ID is 910577.
			/// </summary>
			public static class BeyondLevel
			{
				public const int Level = 866425;
				public const int DemandBeyondExp = 866380;
				public const int GetBeyondExpRatio = 866381;
				public const int DropBeyondExp = 866382;
				public const int RestoreExp_UseGold = 866476;
				public const int RestoreExp_UseDia = 866384;
				public const int RestoreExp_UseElixir = 866385;
				public const int AD_ID = 910577;
				public const int RestoreExp_DemandGold = 866477;
				public const int RestoreExp_DemandDia = 866387;
				public const int RestoreExp_DemandElixir = 866388;
			}

			/// <summary>
			/// Seven consecutive numbers, 736763 to 736769, with each BonusStat constant directly
			/// followed by its Value. The member names match those in BeyondBonusStat, but the
			/// numbers differ.
			/// </summary>
			public static class BonusStat
			{
				public const int Index = 736763;
				public const int Level = 736764;
				public const int Class = 736765;
				public const int BonusStat01 = 736766;
				public const int BonusStat01Value = 736767;
				public const int BonusStat02 = 736768;
				public const int BonusStat02Value = 736769;
			}
		}

		#endregion

		#region Enums

		/// <summary>
		/// Only the first four members have explicit values; the rest count on from SLT_Server = 3,
		/// so SLT_Alarm is 4, SLT_AlarmServer 5, SLT_Day 6, SLT_Hour 7, SLT_User 8 and SLT_World 9.
		/// Inserting a member before SLT_World would renumber every member after it, changing any
		/// stored or transmitted number.
		/// </summary>
		public enum SellLimitType
		{
			SLT_NoneType = 0,
			SLT_Season = 1,
			SLT_Time = 2,
			SLT_Server = 3,
			SLT_Alarm,
			SLT_AlarmServer,
			SLT_Day,
			SLT_Hour,
			SLT_User,
			SLT_World,
		}

		/// <summary>
		/// After STT_Mission_Payback = 3 the members are implicit: CashNormal is 4, CashPremium 5,
		/// Normal 6, STT_Normal 7, IAP_ITEM 8 and IAP_SPECIAL_OFFER 9. Normal and STT_Normal are
		/// distinct values, so a comparison with one never matches the other.
		/// </summary>
		public enum ShopTabType
		{
			STT_NoneType = 0,
			STT_Mission = 1,
			STT_BuyAll = 2,
			STT_Mission_Payback = 3,
			CashNormal,
			CashPremium,
			Normal,
			STT_Normal,
			IAP_ITEM,
			IAP_SPECIAL_OFFER,
		}

		/// <summary>
		/// Its only member is 1, so a field left at the enum default of 0 holds no named member,
		/// and ToString returns "0" for it.
		/// </summary>
		public enum ShortcutType
		{
			ST_ShopLink = 1,
		}

		/// <summary>
		/// Size_None is 1, not 0, so a default-initialized SizeType holds 0, which is neither
		/// Size_None nor any other member.
		/// </summary>
		public enum SizeType
		{
			Size_None = 1,
			Size_Small = 2,
			Size_Normal = 3,
			Size_Large = 4,
		}

		public enum SkillCasterType
		{
			SCT_None = 0,
			SCT_Hero = 1,
			SCT_Monster = 2,
			SCT_Item = 3,
			SCT_Trap = 4,
		}

		public enum SkillDamageType
		{
			SDT_None = 0,
			SDT_Const = 1,
			SDT_AttackAdd = 2,
			SDT_AttackRatio = 3,
			SDT_DestValueAdd = 4,
			SDT_DestValueRatio = 5,
			SDT_MaxHPRatio = 6,
			SDT_OutLawTimeAdd = 7,
			SDT_HPConstAdd = 8,
			SDT_ADSkipTimeAdd = 9,
		}

		public enum SkillEffectActiveType
		{
			SkillEffectActiveType_None = 0,
			SkillEffectActiveType_Passive = 1,
			SkillEffectActiveType_Immediately = 2,
			SkillEffectActiveType_Hit = 3,
			SkillEffectActiveType_StateOver = 4,
		}

		public enum SkillEffectApplyScope
		{
			SEAS_None = 0,
			SEAS_Owner = 1,
			SEAS_Caster = 2,
			SEAS_OneTarget = 3,
			SEAS_CasterCircle = 4,
			SEAS_CasterPan = 5,
			SEAS_CasterLine = 6,
			SEAS_TargetCircle = 7,
			SEAS_PrevTarget = 8,
			SEAS_TargetPosCircle = 9,
			SEAS_TargetPosLine = 10,
			SEAS_Attacker = 11,
			SEAS_Defender = 12,
			SEAS_CasterDonut = 13,
			SEAS_TargetDonut = 14,
			SEAS_TargetPosDonut = 15,
			SEAS_CustomPosCircle = 16,
			SEAS_CustomPosPan = 17,
		}

		public enum SkillEffectApplyType
		{
			SEAT_None = 0,
			SEAT_All = 1,
			SEAT_AllExceptCaster = 2,
			SEAT_Enemy = 3,
			SEAT_EnemyWithCaster = 4,
			SEAT_Friendly = 5,
			SEAT_FriendlyExceptCaster = 6,
			SEAT_Party = 7,
			SEAT_Alliance = 8,
		}

		public enum SkillEffectType
		{
			SET_None = 0,
			SET_DamageHP = 1,
			SET_RecoveryHP = 2,
			SET_ActivateBuff = 3,
			SET_StatIncrease = 4,
			SET_StatDecrease = 5,
			SET_Return = 6,
			SET_DeActivateBuff = 7,
			SET_MobGenerate = 8,
			SET_TimeIncrese = 9,
			SET_ADSkipIncrese = 10,
		}

		public enum SkillKind
		{
			SK_1_1 = 0,
			SK_1_2 = 1,
			SK_1_3 = 2,
			SK_1_4 = 3,
			SK_Party_1 = 4,
			SK_Party_2 = 5,
			SK_ImmuneDodge = 6,
			SK_RVR_Occupy_ArtilleryFire = 7,
			SK_Potion_Move = 8,
			SK_Potion_HP_Dot = 9,
			SK_Potion_HP_Promptly = 10,
			SK_Scroll_Defense = 11,
			SK_Scroll_MaxHP = 12,
			SK_Scroll_Pierce = 13,
			SK_Scroll_Critical = 14,
			SK_Scroll_Bloodsucker = 15,
			SK_Potion_HP_DotPromptly = 16,
			/// <summary>
			/// Members 0 through 16 have no gaps, so SK_End = 17 equals the number of members
			/// before it. A member added before SK_End keeps that equality only if SK_End is raised
			/// with it.
			/// </summary>
			SK_End = 17,
		}

		/// <summary>
		/// Shares the SLT_ prefix with SellLimitType. Members are scoped by their enum, so the
		/// names never clash, but an int 0 converts to SLT_None here and to SLT_NoneType there.
		/// </summary>
		public enum SkillLearnType
		{
			SLT_None = 0,
			SLT_First = 1,
			SLT_Secondary = 2,
		}

		public enum SkillPointType
		{
			SPT_None = 0,
			SPT_Passive = 1,
			SPT_First = 2,
			SPT_Second = 3,
			/// <summary>
			/// SPT_Max = 4 equals the count of members 0 to 3 before it.
			/// </summary>
			SPT_Max = 4,
		}

		public enum SkillType
		{
			ST_NoneType = 0,
			ST_Instant = 1,
			ST_Charge = 2,
			ST_Channeling = 3,
			ST_Casting = 4,
			ST_Passive = 5,
			ST_Item = 6,
			ST_Custom = 7,
			ST_CastingItem = 8,
			ST_Action = 9,
			ST_EventBuff = 10,
			/// <summary>
			/// ST_Dodge has no explicit value and follows ST_EventBuff = 10, so it is 11.
			/// </summary>
			ST_Dodge,
		}

		public enum SkinType
		{
			LEATHER_SKIN = 1,
			METAL_SKIN = 2,
			ROCK_SKIN = 3,
			GAS_SKIN = 4,
			HERO_SKIN = 5,
		}

		public enum SocialType
		{
			ST_SOCIALACT = 0,
			ST_EMOTICON = 1,
		}

		public enum SocketType
		{
			Socket_None = 0,
			Quadrangle = 1,
			Triangle = 2,
			Circle = 3,
		}

		/// <summary>
		/// Each SpellPatternGrade_n member has the value n, and None is 0, so a cast from an int
		/// grade between 1 and 10 gives the matching member; for example, (SpellPatternGrade)7 is
		/// SpellPatternGrade_7. A cast from 11 succeeds without error but matches no member.
		/// </summary>
		public enum SpellPatternGrade
		{
			SpellPatternGrade_None = 0,
			SpellPatternGrade_1 = 1,
			SpellPatternGrade_2 = 2,
			SpellPatternGrade_3 = 3,
			SpellPatternGrade_4 = 4,
			SpellPatternGrade_5 = 5,
			SpellPatternGrade_6 = 6,
			SpellPatternGrade_7 = 7,
			SpellPatternGrade_8 = 8,
			SpellPatternGrade_9 = 9,
			SpellPatternGrade_10 = 10,
		}

		public enum StatCategory
		{
			SC_None = 0,
			SC_First = 1,
			SC_Secondary = 2,
			SC_Value = 3,
		}

		public enum StatViewType
		{
			SVT_Normal = 0,
			SVT_Percent = 1,
			SVT_Result = 2,
		}

		/// <summary>
		/// STT_OnHit is 0 here, while ShopTabType uses the same prefix with STT_NoneType as its 0.
		/// The two are separate types, and converting between them needs an explicit cast through
		/// int.
		/// </summary>
		public enum StochasticTriggerType
		{
			STT_OnHit = 0,
			STT_Damaged = 1,
			STT_UseSkill = 2,
		}

		public enum StorageType
		{
			ST_StorageTypeNone = 0,
			ST_FriendMember = 1,
			ST_InventorySize = 2,
			ST_WarehouseSize = 3,
			ST_JewelBoxSize = 4,
			ST_WarehouseJewelBoxSize = 5,
			ST_AccountWarehouseBoxSize = 6,
			ST_AccountJewelBoxSize = 7,
			ST_WarehouseTalismanBoxSize = 8,
			/// <summary>
			/// ST_StorageTypeMax = 9 equals the count of members 0 to 8 before it,
			/// ST_StorageTypeNone included.
			/// </summary>
			ST_StorageTypeMax = 9,
		}

		public enum SubCategoryType
		{
			SubCategoryType_Wea = 0,
			SubCategoryType_Arm = 1,
			SubCategoryType_Acc = 2,
			SubCategoryType_Field_Essence = 3,
			SubCategoryType_Boss_Essence = 4,
			SubCategoryType_Enchant_Stone = 5,
			SubCategoryType_Limit_Grade_Stone = 6,
			SubCategoryType_Limitbreaker = 7,
			SubCategoryType_Ride_Element = 8,
			SubCategoryType_Fairy_Element = 9,
			SubCategoryType_Costume_Element = 10,
			SubCategoryType_Jewel = 11,
			SubCategoryType_DragonBlood = 12,
			SubCategoryType_SpellPatternStone = 13,
			SubCategoryType_Skill_Enchant_Scroll_1 = 14,
			SubCategoryType_Succession_Stone = 15,
			SubCategoryType_Consume = 16,
			SubCategoryType_Potion = 17,
			SubCategoryType_PowerStone = 18,
			SubCategoryType_Scroll = 19,
			SubCategoryType_BuffScroll = 20,
			SubCategoryType_EnchantScroll = 21,
			SubCategoryType_PunitiveTicket = 22,
			SubCategoryType_RidePiece = 23,
			SubCategoryType_FairyPiece = 24,
			SubCategoryType_CostumePiece = 25,
			SubCategoryType_jewellery = 26,
			SubCategoryType_BloodStone = 27,
			SubCategoryType_Essence = 28,
			SubCategoryType_ETC = 29,
			SubCategoryType_Talisman = 30,
			/// <summary>
			/// SubCategoryType_MAX = 31 equals the number of members 0 to 30 declared before it.
			/// </summary>
			SubCategoryType_MAX = 31,
		}

		public enum TalismanLvGroup
		{
			TLG_1 = 1,
			TLG_2 = 2,
			TLG_3 = 3,
			TLG_4 = 4,
			TLG_5 = 5,
			TLG_6 = 6,
			TLG_7 = 7,
		}

		/// <summary>
		/// From 1 to 56, each stat has an Add member on an odd value and a Ratio member on the next
		/// even value; for example, TSG_FireAttackAdd is 17 and TSG_FireAttackRatio is 18.
		/// </summary>
		public enum TalismanStatGroup
		{
			TSG_AttackAdd = 1,
			TSG_AttackRatio = 2,
			TSG_IgnoreAttackAdd = 3,
			TSG_IgnoreAttackRatio = 4,
			TSG_PenetrateAttackAdd = 5,
			TSG_PenetrateAttackRatio = 6,
			TSG_SkillAttackAdd = 7,
			TSG_SkillAttackRatio = 8,
			TSG_CriticalAdd = 9,
			TSG_CriticalRatio = 10,
			TSG_CriticalAttackAdd = 11,
			TSG_CriticalAttackRatio = 12,
			TSG_PvPAttackAdd = 13,
			TSG_PvPAttackRatio = 14,
			TSG_BossAttackAdd = 15,
			TSG_BossAttackRatio = 16,
			TSG_FireAttackAdd = 17,
			TSG_FireAttackRatio = 18,
			TSG_WaterAttackAdd = 19,
			TSG_WaterAttackRatio = 20,
			TSG_EarthAttackAdd = 21,
			TSG_EarthAttackRatio = 22,
			TSG_WindAttackAdd = 23,
			TSG_WindAttackRatio = 24,
			TSG_PoisonAttackAdd = 25,
			TSG_PoisonAttackRatio = 26,
			TSG_AllAttributeAttackAdd = 27,
			TSG_AllAttributeAttackRatio = 28,
			TSG_DrainBloodAdd = 29,
			TSG_DrainBloodRatio = 30,
			TSG_DrainBloodAttackAdd = 31,
			TSG_DrainBloodAttackRatio = 32,
			TSG_AttackSpeedAdd = 33,
			TSG_AttackSpeedRatio = 34,
			TSG_MoveSpeedAdd = 35,
			TSG_MoveSpeedRatio = 36,
			TSG_HitAdd = 37,
			TSG_HitRatio = 38,
			TSG_DefenceAdd = 39,
			TSG_DefenceRatio = 40,
			TSG_MaxHPAdd = 41,
			TSG_MaxHPRatio = 42,
			TSG_CriticalResistAdd = 43,
			TSG_CriticalResistRatio = 44,
			TSG_CriticalDefenceAdd = 45,
			TSG_CriticalDefenceRatio = 46,
			TSG_PvPDefenceAdd = 47,
			TSG_PvPDefenceRatio = 48,
			TSG_BossDefenceAdd = 49,
			TSG_BossDefenceRatio = 50,
			TSG_FireDefenceAdd = 51,
			TSG_FireDefenceRatio = 52,
			TSG_WaterDefenceAdd = 53,
			TSG_WaterDefenceRatio = 54,
			TSG_EarthDefenceAdd = 55,
			TSG_EarthDefenceRatio = 56,
			/// <summary>
			/// Between 57 and 60 the odd and even pattern does not hold: 57 is
			/// TSG_WindDefenceRatio, 58 and 60 are Base members, and 59 is a Ratio, so parity
			/// cannot tell Add from Ratio there. From TSG_HPRecoveryAdd = 61 up to 74, odd values
			/// are Add and even values are Ratio again.
			/// </summary>
			TSG_WindDefenceRatio = 57,
			TSG_PoisonDefenceBase = 58,
			TSG_PoisonDefenceRatio = 59,
			TSG_AllAttributeDefenceBase = 60,
			TSG_HPRecoveryAdd = 61,
			TSG_HPRecoveryRatio = 62,
			TSG_ExpBoostAdd = 63,
			TSG_ExpBoostRatio = 64,
			TSG_BeyondExpBoostAdd = 65,
			TSG_BeyondExpBoostRatio = 66,
			TSG_GoldBoostAdd = 67,
			TSG_GoldBoostRatio = 68,
			TSG_SkillCoolDownAdd = 69,
			TSG_SkillCoolDownRatio = 70,
			TSG_PVPDamageReduceAdd = 71,
			TSG_PVPDamageReduceRatio = 72,
			TSG_RecoveryBoostAdd = 73,
			TSG_RecoveryBoostRatio = 74,
		}

		/// <summary>
		/// TalkType and TargetType both use the TT_ prefix. The enum types keep the names apart,
		/// but an int 0 converts to TT_Bubble in one and to TT_None in the other.
		/// </summary>
		public enum TalkType
		{
			TT_Bubble = 0,
			TT_MiniPortrait = 1,
			TT_Portrait = 2,
			TT_Quest = 3,
			TT_CutScene = 4,
			TT_Model = 5,
			TT_TutorialMiniPortrait = 6,
		}

		public enum TargetType
		{
			TT_None = 0,
			TT_Aggro = 1,
			TT_Melee = 2,
			TT_Range = 3,
			TT_Random = 4,
			TT_Allover = 5,
			TT_ToGimmick = 6,
			TT_Oneself = 7,
			TT_AttackArea = 8,
			TT_Behit = 9,
		}

		/// <summary>
		/// Starts at 1, so a default TendencyCategory of 0 is neither TC_Positive nor TC_Negative;
		/// the same holds for TitleCategory and ValueCategory below.
		/// </summary>
		public enum TendencyCategory
		{
			TC_Positive = 1,
			TC_Negative = 2,
		}

		public enum TitleCategory
		{
			TitleCategory_Growth = 1,
			TitleCategory_Item = 2,
			TitleCategory_Battle = 3,
			TitleCategory_Adventure = 4,
		}

		public enum TriggerCommandTargetType
		{
			TriggerCommandTargetType_None = 0,
			TriggerCommandTargetType_ConditionTarget = 1,
			TriggerCommandTargetType_MapPoint = 2,
			TriggerCommandTargetType_AllChar = 3,
			TriggerCommandTargetType_Select = 4,
			TriggerCommandTargetType_Random = 5,
			TriggerCommandTargetType_All = 6,
			TriggerCommandTargetType_TagMobs = 7,
			TriggerCommandTargetType_Range = 8,
		}

		public enum TriggerCommandType
		{
			TriggerCommand_OFF = 0,
			TriggerCommand_ON = 1,
			TriggerCommand_MOBGENERATE = 2,
			TriggerCommand_SKILLUSE = 3,
			TriggerCommand_KILL = 4,
			TriggerCommand_TAGMOB_SPAWN = 5,
			TriggerCommand_BOSSSPAWN = 6,
			TriggerCommand_OPENDOOR = 7,
			TriggerCommand_CLOSEDOOR = 8,
			TriggerCommand_TELEPORT = 9,
			TriggerCommand_MODETIMER_START = 10,
			TriggerCommand_SKILLBUFF_RELEASE = 11,
			TriggerCommand_RESPAWNMOB_ERASE = 12,
			TriggerCommand_MODETIMER_END = 13,
			TriggerCommand_MODE_CLEAR = 14,
			TriggerCommand_RANDOM_MOBGENERATE = 15,
			TriggerCommand_PARTYRAID_CHARBELONG = 16,
		}

		public enum TriggerConditionTargetSubType
		{
			TriggerConditionTargetSubType_LS = 0,
			TriggerConditionTargetSubType_GS = 1,
			TriggerConditionTargetSubType_LEQ = 2,
			TriggerConditionTargetSubType_GEQ = 3,
			TriggerConditionTargetSubType_INEQ = 4,
		}

		public enum TriggerConditionTargetType
		{
			TriggerConditionTargetType_None = 0,
			TriggerConditionTargetType_Hero = 1,
			TriggerConditionTargetType_Mob = 2,
			TriggerConditionTargetType_RangeTag_Mob = 3,
		}

		public enum TriggerConditionType
		{
			TriggerCondition_TRUE = 0,
			TriggerCondition_ISHEROLIVE = 1,
			TriggerCondition_EVENT_IN_TRIGGERSPHERE = 2,
			TriggerCondition_EVENT_OUT_TRIGGERSPHERE = 3,
			TriggerCondition_EVENT_IN_TRIGGERBOX = 4,
			TriggerCondition_EVENT_OUT_TRIGGERBOX = 5,
			TriggerCondition_EVENT_MOBDEATH = 6,
			TriggerCondition_EVENT_GIMMICKCLICK = 7,
			TriggerCondition_ISTAGMOBLIVE = 8,
			TriggerCondition_ISTAGMOBDEATH = 9,
			TriggerCondition_EVENT_MOBRESPAWN = 10,
			TriggerCondition_EVENT_MOBRESERVEMOVE = 11,
			TriggerCondition_HP_RATIO = 12,
			TriggerCondition_TOTAL_SUMHP_RATIO = 13,
			TriggerCondition_SEARCHDISTTARGET = 14,
			TriggerCondition_PAST_TIME_TRIGGER_INDEX = 15,
		}

		/// <summary>
		/// From 2 onward, members come in TRUE and FALSE pairs with TRUE on the even value:
		/// PrevCommand uses 2 and 3, and PrevCondition uses 4 and 5.
		/// </summary>
		public enum TriggerProcType
		{
			TriggerProc_SECOND = 0,
			TriggerProc_EVENT = 1,
			TriggerProc_PrevCommand_TRUE = 2,
			TriggerProc_PrevCommand_FALSE = 3,
			TriggerProc_PrevCondition_TRUE = 4,
			TriggerProc_PrevCondition_FALSE = 5,
		}

		public enum ValueCategory
		{
			VC_Ratio = 1,
			VC_Fixed = 2,
		}

		public enum VisualType
		{
			VT_MessageBox = 0,
			VT_SystemMessage = 1,
		}

		public enum WaveClearType
		{
			WCT_OnTime = 0,
			WCT_LeftCount = 1,
			WCT_LeftRate = 2,
		}

		public enum WaveStartType
		{
			WST_OnTime = 0,
			WST_WaveClear = 1,
		}

		public enum WorldSingleEventCase
		{
			WSEC_None = 0,
			CaseLevel = 1,
			CaseQuestID = 2,
			CompletedQuestID = 3,
			CompletedAchievementID = 4,
			/// <summary>
			/// The weekday members run from 5 (MON) to 11 (SUN) in Monday-first order, while
			/// System.DayOfWeek has Sunday as 0 and Monday as 1. A plain cast of DayOfWeek.Monday
			/// therefore gives CaseLevel, whereas (day + 6) % 7 + 5 maps correctly; for example,
			/// Monday gives 7 % 7 + 5 = 5 and Sunday gives 6 + 5 = 11.
			/// </summary>
			CheckOpenWeek_MON = 5,
			CheckOpenWeek_TUE = 6,
			CheckOpenWeek_WED = 7,
			CheckOpenWeek_THU = 8,
			CheckOpenWeek_FRI = 9,
			CheckOpenWeek_SAT = 10,
			CheckOpenWeek_SUN = 11,
		}

		#endregion
    }
}
