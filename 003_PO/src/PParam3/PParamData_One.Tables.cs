using System.Collections.Generic;

namespace PParam3
{
	// The rows of the game-data tables and their accessors; PParamData_One.Init fills them.
	public partial class PParamData_One
	{
		/// <summary>
		/// Every Data_ class must stay public and nested in PParamData_One, be named Data_ plus the
		/// table's id_string, and keep a public parameterless constructor for
		/// Activator.CreateInstance. Only public instance fields receive columns, matched by exact
		/// case-sensitive name. A renamed field keeps its default (0 or null) without any error,
		/// and field order does not matter to the loader.
		/// </summary>
		public class Data_AIData
		{
			/// <summary>
			/// A string field holds the resource that its cell names, or an empty string when there
			/// is none. It stays null only when the table has no column of that name.
			/// </summary>
			public string AIClass;
			public string AIFile;
			public int AttackDelay;
			public int EngageMaxDist;
			public int EngageMinDist;
			public int EscapeDist;
			public int MinRelocatePoint;
			public int N_AttackID1;
			/// <summary>
			/// Each numbered field is a column of its own; the loader does not treat them as an
			/// array, so N_AttackID10 binds only to a column named exactly N_AttackID10.
			/// </summary>
			public int N_AttackID10;
			public int N_AttackID2;
			public int N_AttackID3;
			public int N_AttackID4;
			public int N_AttackID5;
			public int N_AttackID6;
			public int N_AttackID7;
			public int N_AttackID8;
			public int N_AttackID9;
			public int N_AttackLV1;
			public int N_AttackLV10;
			public int N_AttackLV2;
			public int N_AttackLV3;
			public int N_AttackLV4;
			public int N_AttackLV5;
			public int N_AttackLV6;
			public int N_AttackLV7;
			public int N_AttackLV8;
			public int N_AttackLV9;
			public int N_AttackProbability1;
			public int N_AttackProbability10;
			public int N_AttackProbability2;
			public int N_AttackProbability3;
			public int N_AttackProbability4;
			public int N_AttackProbability5;
			public int N_AttackProbability6;
			public int N_AttackProbability7;
			public int N_AttackProbability8;
			public int N_AttackProbability9;
			public int PatrolDelay;
			public int PatrolDist;
			public int R_AttackID1;
			public int R_AttackID2;
			public int R_AttackID3;
			public int R_AttackLV1;
			public int R_AttackLV2;
			public int R_AttackLV3;
			public int R_AttackProbability1;
			public int R_AttackProbability2;
			public int R_AttackProbability3;
			public int RefreshLocateDelay;
			public int SearchingDelay;
			public int SearchingDist;
		}
		/// <summary>
		/// Returns null when no row has this key. The key comes from the key column's cell, which
		/// need not match any field of the row; the same holds for every GetData_ accessor below.
		/// </summary>
		public Data_AIData GetData_AIData(int id) { return _Row(GetAllData_AIData(), id); }
		/// <summary>
		/// Returns the live dictionary: the same instance on every call, and empty if the table was
		/// never loaded. Changes made through it are seen by GetData_AIData and by later Init
		/// calls; the same holds for every GetAllData_ accessor.
		/// </summary>
		public Dictionary<int, Data_AIData> GetAllData_AIData() { return _Table<Data_AIData>(); }

		public class Data_Achievement
		{
			public int AllianceType;
			public int Category;
			public int ConditionAmount;
			public string Desc;
			public int Group;
			public int ID;
			public int MissionParam1;
			public int MissionParam2;
			public int MissionParam3;
			public int MissionType;
			public string Name;
			public int RepeatID;
			public int RewardAmount;
			public int RewardParam;
			public int RewardTitleID;
			public int RewardType;
		}
		public Data_Achievement GetData_Achievement(int id) { return _Row(GetAllData_Achievement(), id); }
		public Dictionary<int, Data_Achievement> GetAllData_Achievement() { return _Table<Data_Achievement>(); }

		public class Data_Advice
		{
			public string Desc;
			public int ID;
			public int Type;
		}
		public Data_Advice GetData_Advice(int id) { return _Row(GetAllData_Advice(), id); }
		public Dictionary<int, Data_Advice> GetAllData_Advice() { return _Table<Data_Advice>(); }

		/// <summary>
		/// There is no ID field here, so the row's key is available only as the dictionary key.
		/// </summary>
		public class Data_AdviceContents
		{
			public int AdviceID;
			public string Desc;
			public int Index;
		}
		public Data_AdviceContents GetData_AdviceContents(int id) { return _Row(GetAllData_AdviceContents(), id); }
		public Dictionary<int, Data_AdviceContents> GetAllData_AdviceContents() { return _Table<Data_AdviceContents>(); }

		public class Data_AdviceType
		{
			public int ID;
			public string Image;
			public string TabName;
		}
		public Data_AdviceType GetData_AdviceType(int id) { return _Row(GetAllData_AdviceType(), id); }
		public Dictionary<int, Data_AdviceType> GetAllData_AdviceType() { return _Table<Data_AdviceType>(); }

		public class Data_AgentInfo
		{
			public int CompleteTime_1;
			public int CompleteTime_2;
			public int CompleteTime_3;
			public int Level;
			public int RequireExp;
			public int Type;
		}
		public Data_AgentInfo GetData_AgentInfo(int id) { return _Row(GetAllData_AgentInfo(), id); }
		public Dictionary<int, Data_AgentInfo> GetAllData_AgentInfo() { return _Table<Data_AgentInfo>(); }

		public class Data_AllianceClasses
		{
			public string ClassFX;
			public string IconFrameName;
			public string IconName;
			public int ID;
			public int Index;
			public int IsRankerLevel;
			public string Name;
			public string SmallIconName;
		}
		public Data_AllianceClasses GetData_AllianceClasses(int id) { return _Row(GetAllData_AllianceClasses(), id); }
		public Dictionary<int, Data_AllianceClasses> GetAllData_AllianceClasses() { return _Table<Data_AllianceClasses>(); }

		public class Data_AllianceHonor
		{
			public int Index;
			public int LinkedClass;
			public int NextAccHonor;
		}
		public Data_AllianceHonor GetData_AllianceHonor(int id) { return _Row(GetAllData_AllianceHonor(), id); }
		public Dictionary<int, Data_AllianceHonor> GetAllData_AllianceHonor() { return _Table<Data_AllianceHonor>(); }

		public class Data_AllianceReward
		{
			public string Desc;
			public int Index;
			public int LinkedClass;
			public int RewardGroup;
		}
		public Data_AllianceReward GetData_AllianceReward(int id) { return _Row(GetAllData_AllianceReward(), id); }
		public Dictionary<int, Data_AllianceReward> GetAllData_AllianceReward() { return _Table<Data_AllianceReward>(); }

		public class Data_AutoPlay
		{
			public int AttackTryRepeat;
			public int AutoBattleType;
			public int EngageMaxDist;
			public int EngageMinDist;
			public int HeroID;
			public int PatrolDist;
			public int PatrolRepeat;
			public int SearchingDist;
			public int SearchingDist_Y;
			public int SearchingRepeat;
		}
		public Data_AutoPlay GetData_AutoPlay(int id) { return _Row(GetAllData_AutoPlay(), id); }
		public Dictionary<int, Data_AutoPlay> GetAllData_AutoPlay() { return _Table<Data_AutoPlay>(); }

		/// <summary>
		/// Exp is the only field, so the key column has no field here. A row is known only by the
		/// key given to GetData_AwakenExp or found in the dictionary.
		/// </summary>
		public class Data_AwakenExp
		{
			public int Exp;
		}
		public Data_AwakenExp GetData_AwakenExp(int id) { return _Row(GetAllData_AwakenExp(), id); }
		public Dictionary<int, Data_AwakenExp> GetAllData_AwakenExp() { return _Table<Data_AwakenExp>(); }

		public class Data_BMPopup
		{
			public int IAPGoodsIndex_Android;
			public int IAPGoodsIndex_IOS;
			public int LevelMax;
			public int LevelMin;
			public int PopupOrder;
			public string PrefabName;
		}
		public Data_BMPopup GetData_BMPopup(int id) { return _Row(GetAllData_BMPopup(), id); }
		public Dictionary<int, Data_BMPopup> GetAllData_BMPopup() { return _Table<Data_BMPopup>(); }

		public class Data_BMPopupGroup
		{
			public int ActiveParam1;
			public int ActiveParam2;
			public int ActiveParam3;
			public int ActiveType;
			public int GroupID;
			public int PopupID;
		}
		public Data_BMPopupGroup GetData_BMPopupGroup(int id) { return _Row(GetAllData_BMPopupGroup(), id); }
		public Dictionary<int, Data_BMPopupGroup> GetAllData_BMPopupGroup() { return _Table<Data_BMPopupGroup>(); }

		public class Data_BaseStat
		{
			public int AllAttributeAttackBase;
			public int AllAttributeDefenceBase;
			public int AttackBase;
			public int AttackSpeedBase;
			public int AttributeBoostBase;
			public int AttributeResistBase;
			public int BasicsAttackBase;
			public int BeyondExpBoostBase;
			public int BossAttackBase;
			public int BossDefenceBase;
			public int CorrentionGroup;
			public int CriticalAttackBase;
			public int CriticalBase;
			public int CriticalDefenceBase;
			public int CriticalResistBase;
			public int DamageReduce;
			public int DefenceBase;
			public int DexterityBase;
			public int DexterityPerLevel;
			public int DmgBoostBase;
			public int DmgResistBase;
			public int DodgeBase;
			public int DrainBloodAttackBase;
			public int DrainBloodBase;
			public int EarthAttackBase;
			public int EarthDefenceBase;
			public int ExpBoostBase;
			public int FireAttackBase;
			public int FireDefenceBase;
			public int GoldBoostBase;
			public int HitBase;
			public int HPRecoveryBase;
			public int IgnoreAttackBase;
			public int IntelligenceBase;
			public int IntelligencePerLevel;
			public int LongRangeDefenceBase;
			public int MaxHPBase;
			public int MoveSpeedBase;
			public int PenetrateAttackBase;
			public int PoisonAttackBase;
			public int PoisonDefenceBase;
			public int PotentialBase;
			public int PvPAttackBase;
			public int PVPDamageReduce;
			public int PvPDefenceBase;
			public int ShortRangeDefenceBase;
			public int SkillAttackBase;
			public int SkillCoolDownBase;
			public int StrengthBase;
			public int StrengthPerLevel;
			public int VitalityBase;
			public int VitalityPerLevel;
			public int WaterAttackBase;
			public int WaterDefenceBase;
			public int WindAttackBase;
			public int WindDefenceBase;
		}
		public Data_BaseStat GetData_BaseStat(int id) { return _Row(GetAllData_BaseStat(), id); }
		public Dictionary<int, Data_BaseStat> GetAllData_BaseStat() { return _Table<Data_BaseStat>(); }

		public class Data_BattlePower
		{
			public int Coefficient;
			public int Deduct;
			public int StatType;
		}
		public Data_BattlePower GetData_BattlePower(int id) { return _Row(GetAllData_BattlePower(), id); }
		public Dictionary<int, Data_BattlePower> GetAllData_BattlePower() { return _Table<Data_BattlePower>(); }

		public class Data_BattlePowerBonusReward
		{
			public int BattlePowerBonusType;
			public int Index;
		}
		public Data_BattlePowerBonusReward GetData_BattlePowerBonusReward(int id) { return _Row(GetAllData_BattlePowerBonusReward(), id); }
		public Dictionary<int, Data_BattlePowerBonusReward> GetAllData_BattlePowerBonusReward() { return _Table<Data_BattlePowerBonusReward>(); }

		public class Data_BeyondBonusStat
		{
			public int BonusStat01;
			public int BonusStat01Value;
			public int BonusStat02;
			public int BonusStat02Value;
			public int BonusStat03;
			public int BonusStat03Value;
			public int Class;
			public int Level;
		}
		public Data_BeyondBonusStat GetData_BeyondBonusStat(int id) { return _Row(GetAllData_BeyondBonusStat(), id); }
		public Dictionary<int, Data_BeyondBonusStat> GetAllData_BeyondBonusStat() { return _Table<Data_BeyondBonusStat>(); }

		public class Data_BeyondLevel
		{
			public int DemandBeyondExp;
			public int DropBeyondExp;
			public int RestoreExp_DemandDia;
			public int RestoreExp_DemandElixir;
			public int RestoreExp_DemandGold;
		}
		public Data_BeyondLevel GetData_BeyondLevel(int id) { return _Row(GetAllData_BeyondLevel(), id); }
		public Dictionary<int, Data_BeyondLevel> GetAllData_BeyondLevel() { return _Table<Data_BeyondLevel>(); }

		public class Data_BonusStat
		{
			public int BonusStat01;
			public int BonusStat01Value;
			public int BonusStat02;
			public int BonusStat02Value;
			public int Class;
			public int Level;
		}
		public Data_BonusStat GetData_BonusStat(int id) { return _Row(GetAllData_BonusStat(), id); }
		public Dictionary<int, Data_BonusStat> GetAllData_BonusStat() { return _Table<Data_BonusStat>(); }

		public class Data_BossEventInfo
		{
			public string AlramPortrait;
			public string Desc;
			public int EndMessageID;
			public string EnvironmentEvent;
			public int EventGroup;
			public int ID;
			public string ImageName;
			public int MapID;
			public string MiniImageName;
			public int MonsterID;
			public int NoticeMessageID;
			public int NotifyAlliance;
			public int OpenDuration;
			public int OrderList;
			public int RaidBossType;
			public int RecommandLevel;
			public int RepeatInterval;
			public int Reward;
			/// <summary>
			/// RuleDesc is an int and holds the raw cell, while Desc beside it is a string and
			/// holds resource text.
			/// </summary>
			public int RuleDesc;
			public int RunawayMessageID;
			public string SpawnObj;
			public int StartMessageID;
			public int Type;
		}
		public Data_BossEventInfo GetData_BossEventInfo(int id) { return _Row(GetAllData_BossEventInfo(), id); }
		public Dictionary<int, Data_BossEventInfo> GetAllData_BossEventInfo() { return _Table<Data_BossEventInfo>(); }

		public class Data_Buff
		{
			public int Attach_EndFX_1;
			public int Attach_EndFX_2;
			public int Attach_EventFX_1;
			public int Attach_EventFX_2;
			public int Attach_IntervalFX_1;
			public int Attach_IntervalFX_2;
			public int Attach_LoopFX_1;
			public int Attach_LoopFX_2;
			public int Attach_StartFX_1;
			public int Attach_StartFX_2;
			public int BuffCase;
			public int Duration;
			public int EndEffect_1;
			public int EndEffect_2;
			public string EndFX_1;
			public string EndFX_2;
			public int EventEffect1_1;
			public int EventEffect1_2;
			public int EventEffect2_1;
			public int EventEffect2_2;
			public int EventEffectType_1;
			public int EventEffectType_2;
			public string EventFX_1;
			public string EventFX_2;
			public int Feature_1;
			public int Feature_2;
			public int Feature_3;
			public int Force_StartFX_1;
			public int Force_StartFX_2;
			/// <summary>
			/// These FXPosType_ fields are plain ints holding the raw cell, unlike the
			/// FXPosType-typed fields of Data_StochasticSkill.
			/// </summary>
			public int FXPosType_EndFX_1;
			public int FXPosType_EndFX_2;
			public int FXPosType_EventFX_1;
			public int FXPosType_EventFX_2;
			public int FXPosType_IntervalFX_1;
			public int FXPosType_IntervalFX_2;
			public int FXPosType_LoopFX_1;
			public int FXPosType_LoopFX_2;
			public int FXPosType_StartFX_1;
			public int FXPosType_StartFX_2;
			public int ID;
			public int Interval;
			public int IntervalEffect_1;
			public int IntervalEffect_2;
			public string IntervalFX_1;
			public string IntervalFX_2;
			public string LoopFX_1;
			public string LoopFX_2;
			public int ManualControl;
			public int MaxStack;
			public int ResetAbleMez;
			public string StartFX_1;
			public string StartFX_2;
		}
		public Data_Buff GetData_Buff(int id) { return _Row(GetAllData_Buff(), id); }
		public Dictionary<int, Data_Buff> GetAllData_Buff() { return _Table<Data_Buff>(); }

		public class Data_BuffExcludedSearching
		{
			public int RemoveTargeting;
		}
		public Data_BuffExcludedSearching GetData_BuffExcludedSearching(int id) { return _Row(GetAllData_BuffExcludedSearching(), id); }
		public Dictionary<int, Data_BuffExcludedSearching> GetAllData_BuffExcludedSearching() { return _Table<Data_BuffExcludedSearching>(); }

		public class Data_ChallengeTowerRankReward
		{
			public int Index;
			public int MaxValue;
			public int MinValue;
			public int RankReward;
			public int RewardCalcMethod;
		}
		public Data_ChallengeTowerRankReward GetData_ChallengeTowerRankReward(int id) { return _Row(GetAllData_ChallengeTowerRankReward(), id); }
		public Dictionary<int, Data_ChallengeTowerRankReward> GetAllData_ChallengeTowerRankReward() { return _Table<Data_ChallengeTowerRankReward>(); }

		public class Data_ChoiceRewardGroup
		{
			public int ChoiceValue;
			public int IsChoiceReward;
			public int RewardGroupIndex;
			public int RewardParam;
			public int Value;
		}
		public Data_ChoiceRewardGroup GetData_ChoiceRewardGroup(int id) { return _Row(GetAllData_ChoiceRewardGroup(), id); }
		public Dictionary<int, Data_ChoiceRewardGroup> GetAllData_ChoiceRewardGroup() { return _Table<Data_ChoiceRewardGroup>(); }

		public class Data_CityFlightPathInfo
		{
			public int CheckQuestID_Arkand;
			public int CheckQuestID_Belzebue;
			public int CostParam;
			public int CostType;
			public int CostValue;
			public string DestPosName;
			public int ID;
			public int NpcID;
			public string PathPrefabName;
			public int PositionedMap;
			public string StartPosName;
			public int TargetNpcID;
		}
		public Data_CityFlightPathInfo GetData_CityFlightPathInfo(int id) { return _Row(GetAllData_CityFlightPathInfo(), id); }
		public Dictionary<int, Data_CityFlightPathInfo> GetAllData_CityFlightPathInfo() { return _Table<Data_CityFlightPathInfo>(); }

		public class Data_CollectionInfo
		{
			public int CollectionType;
			public int Demand_ItemBreak;
			public int Demand_ItemEnchant;
			public int Demand_ItemID;
			public int Demand_ItemID_02;
			public int Demand_ItemID_03;
			public int Demand_ItemPlusEnchant;
			public int DemandValue;
			public int DiaValue;
			public int GroupIndex;
			public int GroupType;
			public int Index;
			public int RewardParam1;
			public int RewardParam2;
			public int RewardType1;
			public int RewardType2;
			public int RewardValue1;
			public int RewardValue2;
			public int StatID;
			public int StatValue;
			public int SubCategoryType;
		}
		public Data_CollectionInfo GetData_CollectionInfo(int id) { return _Row(GetAllData_CollectionInfo(), id); }
		public Dictionary<int, Data_CollectionInfo> GetAllData_CollectionInfo() { return _Table<Data_CollectionInfo>(); }

		public class Data_ComboEffect
		{
			public int ComboCount;
			public int CriticalAddValue;
			public int Index;
			public int LastCombo;
			public string Text;
		}
		public Data_ComboEffect GetData_ComboEffect(int id) { return _Row(GetAllData_ComboEffect(), id); }
		public Dictionary<int, Data_ComboEffect> GetAllData_ComboEffect() { return _Table<Data_ComboEffect>(); }

		public class Data_ConnectedTimeReward
		{
			public string Desc;
			public int Index;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_ConnectedTimeReward GetData_ConnectedTimeReward(int id) { return _Row(GetAllData_ConnectedTimeReward(), id); }
		public Dictionary<int, Data_ConnectedTimeReward> GetAllData_ConnectedTimeReward() { return _Table<Data_ConnectedTimeReward>(); }

		public class Data_ContentHide
		{
			public int ContentName;
			public int ContentOnOff;
			public int CustomValue1;
		}
		public Data_ContentHide GetData_ContentHide(int id) { return _Row(GetAllData_ContentHide(), id); }
		public Dictionary<int, Data_ContentHide> GetAllData_ContentHide() { return _Table<Data_ContentHide>(); }

		public class Data_ContentsBlockInfo
		{
			public int ContentsBlockID;
			public int ContentsBlockIndex;
			public int ContentsGroup;
			public string Desc;
			public int FrameType;
			public int Index;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_ContentsBlockInfo GetData_ContentsBlockInfo(int id) { return _Row(GetAllData_ContentsBlockInfo(), id); }
		public Dictionary<int, Data_ContentsBlockInfo> GetAllData_ContentsBlockInfo() { return _Table<Data_ContentsBlockInfo>(); }

		public class Data_ContentsControll
		{
			public int Beta_Tag_Display;
			/// <summary>
			/// ContentsName and MenuName are ints, so they hold the raw cell. Changing either to
			/// string would make the loader read the cell as a resource id instead.
			/// </summary>
			public int ContentsName;
			public int ContentsType;
			public string Desc;
			public string Icon;
			public int ID;
			public int IsEnable;
			public int MenuName;
			public int OpenGuildLV;
			public int OpenLV;
			public int OpenLV_02;
			public int OpenLV_03;
			public int OpenMessage;
			public int OpenQuest_ID_Arkand;
			public int OpenQuest_ID_Belzebue;
			public string ShopIcon;
		}
		public Data_ContentsControll GetData_ContentsControll(int id) { return _Row(GetAllData_ContentsControll(), id); }
		public Dictionary<int, Data_ContentsControll> GetAllData_ContentsControll() { return _Table<Data_ContentsControll>(); }

		public class Data_ContentsCostInfo
		{
			public int CostAmount;
			public int CostParam;
			public int CostType;
			public int GoodsAmount;
		}
		public Data_ContentsCostInfo GetData_ContentsCostInfo(int id) { return _Row(GetAllData_ContentsCostInfo(), id); }
		public Dictionary<int, Data_ContentsCostInfo> GetAllData_ContentsCostInfo() { return _Table<Data_ContentsCostInfo>(); }

		public class Data_CostTypeInfo
		{
			public int ChargeCount;
			public int ChargeTime;
			public int ChargeType;
			/// <summary>
			/// Desc and Name are ints here and hold the raw cell, not resource text as the string
			/// Desc fields of other tables do.
			/// </summary>
			public int Desc;
			public string Icon;
			public int ID;
			public int IsLimitExcess;
			public int MainType;
			public int Max;
			public int Name;
			public int ShopBase;
			public int SubType;
			public int TabNum;
		}
		public Data_CostTypeInfo GetData_CostTypeInfo(int id) { return _Row(GetAllData_CostTypeInfo(), id); }
		public Dictionary<int, Data_CostTypeInfo> GetAllData_CostTypeInfo() { return _Table<Data_CostTypeInfo>(); }

		public class Data_CostumeInfo
		{
			public string AnimatorControllerName;
			public int CostumeLevel;
			public string Desc;
			public int EnchantGroupID;
			public string FaceMaterial;
			public int Hide;
			public int HideFace;
			public int HideNeck;
			public string IconName;
			public int ID;
			public int IsNoBlend;
			public int ItemFxType;
			public string Name;
			public int NoItem;
			public int Order;
			public int OwnerHero;
			public string PrefabName;
			public string PrefabNameEX;
			public int StatGroupID;
			public string TimelineName;
			public int Type;
		}
		public Data_CostumeInfo GetData_CostumeInfo(int id) { return _Row(GetAllData_CostumeInfo(), id); }
		public Dictionary<int, Data_CostumeInfo> GetAllData_CostumeInfo() { return _Table<Data_CostumeInfo>(); }

		public class Data_CoustumeEnchantInfo
		{
			public int GroupID;
			public int Level;
			public int NeedGold;
			public int NeedItemAmount_1;
			public int NeedItemAmount_2;
			public int NeedItemAmount_3;
			public int NeedItemID_1;
			public int NeedItemID_2;
			public int NeedItemID_3;
		}
		public Data_CoustumeEnchantInfo GetData_CoustumeEnchantInfo(int id) { return _Row(GetAllData_CoustumeEnchantInfo(), id); }
		public Dictionary<int, Data_CoustumeEnchantInfo> GetAllData_CoustumeEnchantInfo() { return _Table<Data_CoustumeEnchantInfo>(); }

		public class Data_CoustumeStatInfo
		{
			public int BonusStatID_1;
			public int BonusStatID_2;
			public int BonusStatID_3;
			public int BonusStatValue_1;
			public int BonusStatValue_2;
			public int BonusStatValue_3;
			public int GroupID;
			public int Level;
		}
		public Data_CoustumeStatInfo GetData_CoustumeStatInfo(int id) { return _Row(GetAllData_CoustumeStatInfo(), id); }
		public Dictionary<int, Data_CoustumeStatInfo> GetAllData_CoustumeStatInfo() { return _Table<Data_CoustumeStatInfo>(); }

		public class Data_CreditInfo
		{
			public int Index;
			public int Layout;
			public string Name;
			public string Position;
		}
		public Data_CreditInfo GetData_CreditInfo(int id) { return _Row(GetAllData_CreditInfo(), id); }
		public Dictionary<int, Data_CreditInfo> GetAllData_CreditInfo() { return _Table<Data_CreditInfo>(); }

		public class Data_CustomizingCategoryGroupInfo
		{
			public int CustomizingMenuInfoID;
			public int Group;
			public int Order;
		}
		public Data_CustomizingCategoryGroupInfo GetData_CustomizingCategoryGroupInfo(int id) { return _Row(GetAllData_CustomizingCategoryGroupInfo(), id); }
		public Dictionary<int, Data_CustomizingCategoryGroupInfo> GetAllData_CustomizingCategoryGroupInfo() { return _Table<Data_CustomizingCategoryGroupInfo>(); }

		public class Data_CustomizingCategoryInfo
		{
			public int CategoryGroup;
			public int ID;
			public int Order;
			public string Title;
		}
		public Data_CustomizingCategoryInfo GetData_CustomizingCategoryInfo(int id) { return _Row(GetAllData_CustomizingCategoryInfo(), id); }
		public Dictionary<int, Data_CustomizingCategoryInfo> GetAllData_CustomizingCategoryInfo() { return _Table<Data_CustomizingCategoryInfo>(); }

		public class Data_CustomizingColorInfo
		{
			public string Color;
			public int GroupID;
			public int Order;
			public int Owner;
		}
		public Data_CustomizingColorInfo GetData_CustomizingColorInfo(int id) { return _Row(GetAllData_CustomizingColorInfo(), id); }
		public Dictionary<int, Data_CustomizingColorInfo> GetAllData_CustomizingColorInfo() { return _Table<Data_CustomizingColorInfo>(); }

		public class Data_CustomizingColorPickerInfo
		{
			public int BodyDNAType;
			public int ColorGroupID;
			public int FaceDNAType;
			public int ID;
			public int MakeupDNAType;
			public string Title;
		}
		public Data_CustomizingColorPickerInfo GetData_CustomizingColorPickerInfo(int id) { return _Row(GetAllData_CustomizingColorPickerInfo(), id); }
		public Dictionary<int, Data_CustomizingColorPickerInfo> GetAllData_CustomizingColorPickerInfo() { return _Table<Data_CustomizingColorPickerInfo>(); }

		public class Data_CustomizingEquip
		{
			public int ButtonID;
			public int HeroType;
			public string Lobby_Boots_Alliance_1;
			public string Lobby_Boots_Alliance_2;
			public string Lobby_Chest_Alliance_1;
			public string Lobby_Chest_Alliance_2;
			public string Lobby_Gloves_Alliance_1;
			public string Lobby_Gloves_Alliance_2;
		}
		public Data_CustomizingEquip GetData_CustomizingEquip(int id) { return _Row(GetAllData_CustomizingEquip(), id); }
		public Dictionary<int, Data_CustomizingEquip> GetAllData_CustomizingEquip() { return _Table<Data_CustomizingEquip>(); }

		public class Data_CustomizingMenuInfo
		{
			public int CameraPivotType;
			public int ID;
			public string MenuIcon;
			public string TabIconName_1;
			public string TabIconName_2;
			public string TabIconName_3;
			public int TabPageID_1;
			public int TabPageID_2;
			public int TabPageID_3;
		}
		public Data_CustomizingMenuInfo GetData_CustomizingMenuInfo(int id) { return _Row(GetAllData_CustomizingMenuInfo(), id); }
		public Dictionary<int, Data_CustomizingMenuInfo> GetAllData_CustomizingMenuInfo() { return _Table<Data_CustomizingMenuInfo>(); }

		public class Data_CustomizingPickerInfo
		{
			public int BodyDNAType;
			public int FaceDNAType;
			public int ID;
			public int MakeupDNAType;
			public int ResourceGroupID;
			public string Title;
		}
		public Data_CustomizingPickerInfo GetData_CustomizingPickerInfo(int id) { return _Row(GetAllData_CustomizingPickerInfo(), id); }
		public Dictionary<int, Data_CustomizingPickerInfo> GetAllData_CustomizingPickerInfo() { return _Table<Data_CustomizingPickerInfo>(); }

		public class Data_CustomizingResourceInfo
		{
			public int GroupID;
			public string Icon;
			public string OnFaceMaterialChanged;
			public string OnNeckMaterialChanged;
			public int Order;
			public int Owner;
			public string PrefabName;
		}
		public Data_CustomizingResourceInfo GetData_CustomizingResourceInfo(int id) { return _Row(GetAllData_CustomizingResourceInfo(), id); }
		public Dictionary<int, Data_CustomizingResourceInfo> GetAllData_CustomizingResourceInfo() { return _Table<Data_CustomizingResourceInfo>(); }

		public class Data_CustomizingSliderGroupInfo
		{
			public int GroupID;
			public int Max;
			public int Min;
			public int Owner;
		}
		public Data_CustomizingSliderGroupInfo GetData_CustomizingSliderGroupInfo(int id) { return _Row(GetAllData_CustomizingSliderGroupInfo(), id); }
		public Dictionary<int, Data_CustomizingSliderGroupInfo> GetAllData_CustomizingSliderGroupInfo() { return _Table<Data_CustomizingSliderGroupInfo>(); }

		public class Data_CustomizingSliderInfo
		{
			public int BodyDNAType;
			public int FaceDNAType;
			public int ID;
			public int MakeupDNAType;
			public int SliderGroupInfo;
			public string Title;
		}
		public Data_CustomizingSliderInfo GetData_CustomizingSliderInfo(int id) { return _Row(GetAllData_CustomizingSliderInfo(), id); }
		public Dictionary<int, Data_CustomizingSliderInfo> GetAllData_CustomizingSliderInfo() { return _Table<Data_CustomizingSliderInfo>(); }

		public class Data_CustomizingTabInfo
		{
			public int WidgetID_1;
			public int WidgetID_2;
			public int WidgetID_3;
			public int WidgetID_4;
			public int WidgetID_5;
			public int WidgetID_6;
			public int WidgetID_7;
			public int WidgetID_8;
			public int WidgetID_9;
			public int WidgetID_10;
		}
		public Data_CustomizingTabInfo GetData_CustomizingTabInfo(int id) { return _Row(GetAllData_CustomizingTabInfo(), id); }
		public Dictionary<int, Data_CustomizingTabInfo> GetAllData_CustomizingTabInfo() { return _Table<Data_CustomizingTabInfo>(); }

		public class Data_DataReplace
		{
			public string Field_1;
			public string Field_2;
			public string Field_3;
			public string Field_4;
			public string Field_5;
			public int Index;
			/// <summary>
			/// The IntField_ fields are strings, so their cells are read as resource text, while
			/// the IntValue_ fields keep the raw cells.
			/// </summary>
			public string IntField_1;
			public string IntField_2;
			public string IntField_3;
			public int IntValue_1;
			public int IntValue_2;
			public int IntValue_3;
			public string Region;
			public string TableName;
			public int TargetID;
			public string TextField_1;
			public string TextField_2;
			public string TextField_3;
			public string TextValue_1;
			public string TextValue_2;
			public string TextValue_3;
			public string Value_1;
			public string Value_2;
			public string Value_3;
			public string Value_4;
			public string Value_5;
		}
		public Data_DataReplace GetData_DataReplace(int id) { return _Row(GetAllData_DataReplace(), id); }
		public Dictionary<int, Data_DataReplace> GetAllData_DataReplace() { return _Table<Data_DataReplace>(); }

		public class Data_DeathMatchReward
		{
			public string Desc;
			public int Index;
			public int MaxValue;
			public int MinValue;
			public int RewardCalc;
			public int RewardGroup;
			public string SubDesc;
		}
		public Data_DeathMatchReward GetData_DeathMatchReward(int id) { return _Row(GetAllData_DeathMatchReward(), id); }
		public Dictionary<int, Data_DeathMatchReward> GetAllData_DeathMatchReward() { return _Table<Data_DeathMatchReward>(); }

		public class Data_DeathMathAIData
		{
			public string HeroName;
		}
		public Data_DeathMathAIData GetData_DeathMathAIData(int id) { return _Row(GetAllData_DeathMathAIData(), id); }
		public Dictionary<int, Data_DeathMathAIData> GetAllData_DeathMathAIData() { return _Table<Data_DeathMathAIData>(); }

		public class Data_DungeonClearInfo
		{
			public int FirstClear_RewardGroup;
			public int ID;
			public int RandomRewardGroup;
			public int Rank_C_RewardGroup;
			public int Rank_S_RewardGroup;
		}
		public Data_DungeonClearInfo GetData_DungeonClearInfo(int id) { return _Row(GetAllData_DungeonClearInfo(), id); }
		public Dictionary<int, Data_DungeonClearInfo> GetAllData_DungeonClearInfo() { return _Table<Data_DungeonClearInfo>(); }

		public class Data_DungeonInfo
		{
			public int Action_id;
			public string AmbientSound;
			public string BGM;
			public int BGMRestartSec;
			public int ContentsOpenParam;
			public int ContentsOpenType;
			/// <summary>
			/// Desc, DifficultyText and Name are ints and hold raw cells; only the string fields of
			/// this class are looked up in resources.
			/// </summary>
			public int Desc;
			public string DifficultyIconName;
			public int DifficultyText;
			public int Dungeon_LinkMapID;
			public int EleteDungeon_SOLOPLAY;
			public int EnterCost;
			public int EnterCostAmount;
			public string EventSystem;
			public int GetRewardCombatPower;
			public string GimmickPrefab;
			public int ID;
			public int IsRank;
			public int MapRoateAngle;
			public string MiniMapLarge;
			public string MiniMapNormal;
			public int Name;
			public int NextDungeonID;
			public int OpenCombatPower;
			public int OpenHeroLevel;
			public int OpenQuestID_Arkand;
			public int OpenQuestID_Belzebue;
			public int PairMapID;
			public int PreClearDungeon;
			public int QuickClearItemAmount;
			public int QuickClearItemID;
			public int RecommandAttack;
			public int RecommandLevel;
			public int RepresentCurrency;
			public int RepresentMonster;
			public string RepresentTexture;
			public int ReviveCash;
			public int ReviveCash_Count;
			public int ReviveNormal;
			public int Rideable;
			public string SceneName;
			public int StartCountReset;
			public int StartCountResetNeedDia;
			public int StartParam;
			public int StartType;
			public string SubTexture;
			public int TicketMultipleUseMax;
			public int TimeOverTime;
			public int Type;
		}
		public Data_DungeonInfo GetData_DungeonInfo(int id) { return _Row(GetAllData_DungeonInfo(), id); }
		public Dictionary<int, Data_DungeonInfo> GetAllData_DungeonInfo() { return _Table<Data_DungeonInfo>(); }

		public class Data_DungeonRepresent
		{
			public string SceneName;
			public int StoryListIndex;
			public int Type;
		}
		public Data_DungeonRepresent GetData_DungeonRepresent(int id) { return _Row(GetAllData_DungeonRepresent(), id); }
		public Dictionary<int, Data_DungeonRepresent> GetAllData_DungeonRepresent() { return _Table<Data_DungeonRepresent>(); }

		public class Data_EnchantMaterialInfo
		{
			public int GrowthEquip;
			public int MaterialCategory01;
			public int MaterialCategory02;
			public int MaterialCategory02_Value;
		}
		public Data_EnchantMaterialInfo GetData_EnchantMaterialInfo(int id) { return _Row(GetAllData_EnchantMaterialInfo(), id); }
		public Dictionary<int, Data_EnchantMaterialInfo> GetAllData_EnchantMaterialInfo() { return _Table<Data_EnchantMaterialInfo>(); }

		public class Data_EnchantWeaponFxInfo
		{
			public int BreakCount;
			public string FxName;
			public int Grade;
			public int HeroID;
			public int ItemFxType;
		}
		public Data_EnchantWeaponFxInfo GetData_EnchantWeaponFxInfo(int id) { return _Row(GetAllData_EnchantWeaponFxInfo(), id); }
		public Dictionary<int, Data_EnchantWeaponFxInfo> GetAllData_EnchantWeaponFxInfo() { return _Table<Data_EnchantWeaponFxInfo>(); }

		/// <summary>
		/// DiaPrice is the only field, so the row's key is not stored on the row.
		/// </summary>
		public class Data_EquipInvenPlusPrice
		{
			public int DiaPrice;
		}
		public Data_EquipInvenPlusPrice GetData_EquipInvenPlusPrice(int id) { return _Row(GetAllData_EquipInvenPlusPrice(), id); }
		public Dictionary<int, Data_EquipInvenPlusPrice> GetAllData_EquipInvenPlusPrice() { return _Table<Data_EquipInvenPlusPrice>(); }

		public class Data_EquipPlusOption
		{
			public string EquipPlusSetSkillDesc;
			public int ID;
			public int OptionType;
			public int OptionValue1;
			public int OptionValue2;
		}
		public Data_EquipPlusOption GetData_EquipPlusOption(int id) { return _Row(GetAllData_EquipPlusOption(), id); }
		public Dictionary<int, Data_EquipPlusOption> GetAllData_EquipPlusOption() { return _Table<Data_EquipPlusOption>(); }

		public class Data_ErrorResultInfo
		{
			public int ErrorNumber;
			public int Message;
			public int Packet;
			public int Visual;
		}
		public Data_ErrorResultInfo GetData_ErrorResultInfo(int id) { return _Row(GetAllData_ErrorResultInfo(), id); }
		public Dictionary<int, Data_ErrorResultInfo> GetAllData_ErrorResultInfo() { return _Table<Data_ErrorResultInfo>(); }

		public class Data_EventBanner
		{
			public string Desc;
			public int EventType;
			public int Index;
			public int PopupOrder;
			public string PrefabName;
			public int ShopTabIndex;
			public int ShowTime;
		}
		public Data_EventBanner GetData_EventBanner(int id) { return _Row(GetAllData_EventBanner(), id); }
		public Dictionary<int, Data_EventBanner> GetAllData_EventBanner() { return _Table<Data_EventBanner>(); }

		public class Data_EventCollabo
		{
			public int EventDungeonIndex;
			public string EventDungeonTabPrefabName;
			public int EventMissionDayGroupID;
			public int EventShopEventID;
			public string EventTitle;
			public int Index;
			public int QuestEventID;
			public int SpecialAttendEventID;
		}
		public Data_EventCollabo GetData_EventCollabo(int id) { return _Row(GetAllData_EventCollabo(), id); }
		public Dictionary<int, Data_EventCollabo> GetAllData_EventCollabo() { return _Table<Data_EventCollabo>(); }

		public class Data_EventDungeonGroupInfo
		{
			public int DungeonInfoID;
			public int EventDungeonIndex;
			public int Order;
		}
		public Data_EventDungeonGroupInfo GetData_EventDungeonGroupInfo(int id) { return _Row(GetAllData_EventDungeonGroupInfo(), id); }
		public Dictionary<int, Data_EventDungeonGroupInfo> GetAllData_EventDungeonGroupInfo() { return _Table<Data_EventDungeonGroupInfo>(); }

		public class Data_EventMission
		{
			public int ConditionAmount;
			public int Day;
			public int EventID;
			public int Index;
			public int Order;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
			public string Title;
		}
		public Data_EventMission GetData_EventMission(int id) { return _Row(GetAllData_EventMission(), id); }
		public Dictionary<int, Data_EventMission> GetAllData_EventMission() { return _Table<Data_EventMission>(); }

		public class Data_EventMissionDay
		{
			public int Day;
			public int EventGroupID;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_EventMissionDay GetData_EventMissionDay(int id) { return _Row(GetAllData_EventMissionDay(), id); }
		public Dictionary<int, Data_EventMissionDay> GetAllData_EventMissionDay() { return _Table<Data_EventMissionDay>(); }

		public class Data_EventMissionTitle
		{
			public int AttendCheckUnable;
			public string Desc;
			public string ImagePrefabName;
			public string Name;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
			public string Title;
		}
		public Data_EventMissionTitle GetData_EventMissionTitle(int id) { return _Row(GetAllData_EventMissionTitle(), id); }
		public Dictionary<int, Data_EventMissionTitle> GetAllData_EventMissionTitle() { return _Table<Data_EventMissionTitle>(); }

		public class Data_EventOffline
		{
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_EventOffline GetData_EventOffline(int id) { return _Row(GetAllData_EventOffline(), id); }
		public Dictionary<int, Data_EventOffline> GetAllData_EventOffline() { return _Table<Data_EventOffline>(); }

		public class Data_EventShop
		{
			public int DisplayCostParam1;
			public int DisplayCostParam10;
			public int DisplayCostParam11;
			public int DisplayCostParam12;
			public int DisplayCostParam13;
			public int DisplayCostParam14;
			public int DisplayCostParam2;
			public int DisplayCostParam3;
			public int DisplayCostParam4;
			public int DisplayCostParam5;
			public int DisplayCostParam6;
			public int DisplayCostParam7;
			public int DisplayCostParam8;
			public int DisplayCostParam9;
			public int DisplayCostType1;
			public int DisplayCostType10;
			public int DisplayCostType11;
			public int DisplayCostType12;
			public int DisplayCostType13;
			public int DisplayCostType14;
			public int DisplayCostType2;
			public int DisplayCostType3;
			public int DisplayCostType4;
			public int DisplayCostType5;
			public int DisplayCostType6;
			public int DisplayCostType7;
			public int DisplayCostType8;
			public int DisplayCostType9;
			public int EnableTimeCheck;
			public int EventID;
			public int Index;
			public string ShopName;
		}
		public Data_EventShop GetData_EventShop(int id) { return _Row(GetAllData_EventShop(), id); }
		public Dictionary<int, Data_EventShop> GetAllData_EventShop() { return _Table<Data_EventShop>(); }

		public class Data_EventShopGoods
		{
			public int BuyableHero;
			public int BuyableUnion;
			public int CostGroupID;
			public string Desc;
			public int EventID;
			public int GoodsAmount;
			public string GoodsImage;
			public int GoodsParam;
			public int GoodsType;
			public int Index;
			public int IsAutoOpen;
			public string Name;
			public int ViewOrder;
		}
		public Data_EventShopGoods GetData_EventShopGoods(int id) { return _Row(GetAllData_EventShopGoods(), id); }
		public Dictionary<int, Data_EventShopGoods> GetAllData_EventShopGoods() { return _Table<Data_EventShopGoods>(); }

		public class Data_EventShopGoodsCost
		{
			public int CostGroupID;
			public int PriceAmount;
			public int PriceParam;
			public int PriceType;
		}
		public Data_EventShopGoodsCost GetData_EventShopGoodsCost(int id) { return _Row(GetAllData_EventShopGoodsCost(), id); }
		public Dictionary<int, Data_EventShopGoodsCost> GetAllData_EventShopGoodsCost() { return _Table<Data_EventShopGoodsCost>(); }

		/// <summary>
		/// Exp is the only field; the level or other key is only the dictionary key.
		/// </summary>
		public class Data_ExpTable
		{
			public int Exp;
		}
		public Data_ExpTable GetData_ExpTable(int id) { return _Row(GetAllData_ExpTable(), id); }
		public Dictionary<int, Data_ExpTable> GetAllData_ExpTable() { return _Table<Data_ExpTable>(); }

		// Target.setupRelationData reads these fields by position: the third on is the relation
		// (FactionRelationType) toward faction 1, 2, 3... (FactionGroupType), in the table's order.
		public class Data_Faction
		{
			/// <summary>
			/// The loader matches these fields by name and ignores their order, but the positional
			/// read does not. Moving, adding or removing a field changes which faction each
			/// relation is taken for.
			/// </summary>
			public int Index;
			public int FactionGT;
			public int FGT_PC_1;
			public int FGT_PC_2;
			public int FGT_NPC_1;
			public int FGT_NPC_2;
			public int FGT_NPC_3;
			public int FGT_NPC_4;
			public int FGT_NPC_5;
			public int FGT_NPC_6;
			public int FGT_NPC_7;
			public int FGT_MOB_1;
			public int FGT_MOB_2;
			public int FGT_PC_3;
			public int FGT_PC_4;
			public int FGT_Non_PvP_1;
			public int FGT_Non_PvP_2;
		}
		public Data_Faction GetData_Faction(int id) { return _Row(GetAllData_Faction(), id); }
		public Dictionary<int, Data_Faction> GetAllData_Faction() { return _Table<Data_Faction>(); }

		public class Data_Fairy
		{
			public string FinalIconName;
			public string FinalPrefabName;
			public int Hide;
			public string IconName;
			public int ID;
			public int MaxEnergy;
			public string Name;
			public int Order;
			public string PrefabName;
		}
		public Data_Fairy GetData_Fairy(int id) { return _Row(GetAllData_Fairy(), id); }
		public Dictionary<int, Data_Fairy> GetAllData_Fairy() { return _Table<Data_Fairy>(); }

		public class Data_FairyEnergyInfo
		{
			public int AddSkillUseRate_01;
			public int AddSkillUseRate_02;
			public int EnergyValueMax;
		}
		public Data_FairyEnergyInfo GetData_FairyEnergyInfo(int id) { return _Row(GetAllData_FairyEnergyInfo(), id); }
		public Dictionary<int, Data_FairyEnergyInfo> GetAllData_FairyEnergyInfo() { return _Table<Data_FairyEnergyInfo>(); }

		public class Data_FairyGradeInfo
		{
			public int FairyGrade;
			public int GroupID;
			public int Index;
			public int SkillID_01;
			public int SkillID_01_Lv;
			public int SkillID_02;
			public int SkillID_02_Lv;
			public int SkillUseRate_01;
			public int SkillUseRate_02;
			public int UseEnergy_01;
			public int UseEnergy_02;
		}
		public Data_FairyGradeInfo GetData_FairyGradeInfo(int id) { return _Row(GetAllData_FairyGradeInfo(), id); }
		public Dictionary<int, Data_FairyGradeInfo> GetAllData_FairyGradeInfo() { return _Table<Data_FairyGradeInfo>(); }

		public class Data_FairyLevelInfo
		{
			public int BonusStatID_01;
			public int BonusStatID_02;
			public int BonusStatID_03;
			public int BonusStatValue_01;
			public int BonusStatValue_02;
			public int BonusStatValue_03;
			public int FairyLevel;
			public int GradeInfo;
			public int GroupID;
			public int NeedEnchantGoldCost;
			public int NeedEnchantItemID_01;
			public int NeedEnchantItemID_02;
			public int NeedEnchantItemID_03;
			public int NeedEnchantItemValue_01;
			public int NeedEnchantItemValue_02;
			public int NeedEnchantItemValue_03;
		}
		public Data_FairyLevelInfo GetData_FairyLevelInfo(int id) { return _Row(GetAllData_FairyLevelInfo(), id); }
		public Dictionary<int, Data_FairyLevelInfo> GetAllData_FairyLevelInfo() { return _Table<Data_FairyLevelInfo>(); }

		public class Data_FieldBossHpInfo
		{
			public int MonsterHP;
			public int MonsterHP_Ratio;
			public int MonsterID;
		}
		public Data_FieldBossHpInfo GetData_FieldBossHpInfo(int id) { return _Row(GetAllData_FieldBossHpInfo(), id); }
		public Dictionary<int, Data_FieldBossHpInfo> GetAllData_FieldBossHpInfo() { return _Table<Data_FieldBossHpInfo>(); }

		public class Data_FieldRaidReward
		{
			public int Reward_Join;
			public int Reward_Kill;
			public int Reward_King;
			public int Reward_Win;
		}
		public Data_FieldRaidReward GetData_FieldRaidReward(int id) { return _Row(GetAllData_FieldRaidReward(), id); }
		public Dictionary<int, Data_FieldRaidReward> GetAllData_FieldRaidReward() { return _Table<Data_FieldRaidReward>(); }

		public class Data_FieldUnionRaidReward
		{
			public int AllItemID1;
			public int AllItemID2;
			public int AllItemID3;
			public int AttackItemID1;
			public int AttackItemID2;
			public int AttackItemID3;
			public int DefeatUnionReward;
			public int DefenseItemID1;
			public int DefenseItemID2;
			public int DefenseItemID3;
		}
		public Data_FieldUnionRaidReward GetData_FieldUnionRaidReward(int id) { return _Row(GetAllData_FieldUnionRaidReward(), id); }
		public Dictionary<int, Data_FieldUnionRaidReward> GetAllData_FieldUnionRaidReward() { return _Table<Data_FieldUnionRaidReward>(); }

		public class Data_Gimmick
		{
			public int CastingTime;
			public string CustomFxName1;
			public string CustomFxName2;
			public string Desc;
			public string FxName;
			public int GimmickType;
			public int ID;
			public int InteractionRadius;
			public int InteractionStopRadius;
			public string PrefabName1;
			public string PrefabName2;
			public string PrefabName3;
			public int SpawnType;
		}
		public Data_Gimmick GetData_Gimmick(int id) { return _Row(GetAllData_Gimmick(), id); }
		public Dictionary<int, Data_Gimmick> GetAllData_Gimmick() { return _Table<Data_Gimmick>(); }

		public class Data_GraphicOption
		{
			public int Background;
			public int Character;
			public int Effect;
			public int GraphicQuality;
			public int Shadow;
		}
		public Data_GraphicOption GetData_GraphicOption(int id) { return _Row(GetAllData_GraphicOption(), id); }
		public Dictionary<int, Data_GraphicOption> GetAllData_GraphicOption() { return _Table<Data_GraphicOption>(); }

		public class Data_GrowthAttributeCost
		{
			public int Cost_Gold;
			public int Grade;
			public int GrowthAttributeLV;
			public int ItemSubCategory;
			public int MaterialItem01;
			public int MaterialItem01_Value;
		}
		public Data_GrowthAttributeCost GetData_GrowthAttributeCost(int id) { return _Row(GetAllData_GrowthAttributeCost(), id); }
		public Dictionary<int, Data_GrowthAttributeCost> GetAllData_GrowthAttributeCost() { return _Table<Data_GrowthAttributeCost>(); }

		public class Data_GrowthAttributeInfo
		{
			public int AttributeTendency;
			public int Category;
			public string Desc;
			public int FeedExp;
			public string GroupText;
			public int GrowthAttributeID;
			public int GrowthGroup;
			public int Index;
			public int Lv;
			public string Name;
			public int NeedExp;
		}
		public Data_GrowthAttributeInfo GetData_GrowthAttributeInfo(int id) { return _Row(GetAllData_GrowthAttributeInfo(), id); }
		public Dictionary<int, Data_GrowthAttributeInfo> GetAllData_GrowthAttributeInfo() { return _Table<Data_GrowthAttributeInfo>(); }

		public class Data_GrowthAttributeOption
		{
			public int Effect_Growth_01;
			public int Effect_Growth_03;
			public int Effect_Growth_04;
			public int Effect_Growth_05;
			public int GrowthAttributeOption_Level;
		}
		public Data_GrowthAttributeOption GetData_GrowthAttributeOption(int id) { return _Row(GetAllData_GrowthAttributeOption(), id); }
		public Dictionary<int, Data_GrowthAttributeOption> GetAllData_GrowthAttributeOption() { return _Table<Data_GrowthAttributeOption>(); }

		/// <summary>
		/// FeedExp is the only field, so the row's key is not stored on the row.
		/// </summary>
		public class Data_GrowthExpMaterial
		{
			public int FeedExp;
		}
		public Data_GrowthExpMaterial GetData_GrowthExpMaterial(int id) { return _Row(GetAllData_GrowthExpMaterial(), id); }
		public Dictionary<int, Data_GrowthExpMaterial> GetAllData_GrowthExpMaterial() { return _Table<Data_GrowthExpMaterial>(); }

		public class Data_GuideInfo
		{
			public string Name;
		}
		public Data_GuideInfo GetData_GuideInfo(int id) { return _Row(GetAllData_GuideInfo(), id); }
		public Dictionary<int, Data_GuideInfo> GetAllData_GuideInfo() { return _Table<Data_GuideInfo>(); }

		public class Data_GuideList
		{
			public string GuideListDesc;
			public int GuideListGroup;
			public string GuideListIcon;
			public string GuideListName;
			public int Index;
		}
		public Data_GuideList GetData_GuideList(int id) { return _Row(GetAllData_GuideList(), id); }
		public Dictionary<int, Data_GuideList> GetAllData_GuideList() { return _Table<Data_GuideList>(); }

		public class Data_GuideParagraph
		{
			public string GuideParagraphDesc;
			public int GuideParagraphGroup;
			public string GuideParagraphImage;
			public string GuideParagraphName;
			public int Index;
		}
		public Data_GuideParagraph GetData_GuideParagraph(int id) { return _Row(GetAllData_GuideParagraph(), id); }
		public Dictionary<int, Data_GuideParagraph> GetAllData_GuideParagraph() { return _Table<Data_GuideParagraph>(); }

		public class Data_GuildActiveEnchant
		{
			public int CostPoint;
			public string Desc;
			public string EffectDesc;
			public int EnchantLevel;
			public int GroupType;
			public string IconName;
			/// <summary>
			/// The name is Id, not ID; because matching is case-sensitive, this binds only to a
			/// column spelled Id.
			/// </summary>
			public int Id;
			public string Name;
			public int RollBack;
		}
		public Data_GuildActiveEnchant GetData_GuildActiveEnchant(int id) { return _Row(GetAllData_GuildActiveEnchant(), id); }
		public Dictionary<int, Data_GuildActiveEnchant> GetAllData_GuildActiveEnchant() { return _Table<Data_GuildActiveEnchant>(); }

		public class Data_GuildAllianceBattleReward
		{
			public int RankMax;
			/// <summary>
			/// The spelling Rankmin, next to RankMax, must match the column exactly or the field
			/// stays 0.
			/// </summary>
			public int Rankmin;
			public int RewardID;
		}
		public Data_GuildAllianceBattleReward GetData_GuildAllianceBattleReward(int id) { return _Row(GetAllData_GuildAllianceBattleReward(), id); }
		public Dictionary<int, Data_GuildAllianceBattleReward> GetAllData_GuildAllianceBattleReward() { return _Table<Data_GuildAllianceBattleReward>(); }

		public class Data_GuildDonationInfo
		{
			public int AddGuildCoin;
			public int AddGuildPower;
			public int AddWarPointRatio;
			public string Desc;
			public int DonationCostAmount;
			public int DonationCostParam;
			public int DonationCostType;
			public int DonationType;
			public string IconName;
			public int ID;
		}
		public Data_GuildDonationInfo GetData_GuildDonationInfo(int id) { return _Row(GetAllData_GuildDonationInfo(), id); }
		public Dictionary<int, Data_GuildDonationInfo> GetAllData_GuildDonationInfo() { return _Table<Data_GuildDonationInfo>(); }

		public class Data_GuildDungeonInfo
		{
			public int ClearReward;
			public int DungeonID;
			public int DungeonLv;
			public int OpenGuildLv;
			public int ParticipateReward;
			public int TriButePoint;
		}
		public Data_GuildDungeonInfo GetData_GuildDungeonInfo(int id) { return _Row(GetAllData_GuildDungeonInfo(), id); }
		public Dictionary<int, Data_GuildDungeonInfo> GetAllData_GuildDungeonInfo() { return _Table<Data_GuildDungeonInfo>(); }

		public class Data_GuildDungeonReEntry
		{
			public int DiaValue;
			public int TriButePointValue;
		}
		public Data_GuildDungeonReEntry GetData_GuildDungeonReEntry(int id) { return _Row(GetAllData_GuildDungeonReEntry(), id); }
		public Dictionary<int, Data_GuildDungeonReEntry> GetAllData_GuildDungeonReEntry() { return _Table<Data_GuildDungeonReEntry>(); }

		public class Data_GuildEmblemInfo
		{
			/// <summary>
			/// Bound only to a column of this exact spelling.
			/// </summary>
			public string EmbleListmImage;
			public string EmblemImage;
			public string EmblemName;
			public int EmblemType;
			public int ID;
			public int ReqGuildLv;
		}
		public Data_GuildEmblemInfo GetData_GuildEmblemInfo(int id) { return _Row(GetAllData_GuildEmblemInfo(), id); }
		public Dictionary<int, Data_GuildEmblemInfo> GetAllData_GuildEmblemInfo() { return _Table<Data_GuildEmblemInfo>(); }

		public class Data_GuildLevelInfo
		{
			public int GuildSkillLevel;
			public int Level;
			/// <summary>
			/// LevelGuideDesc and LevelGuideTitle are ints and hold raw cells.
			/// </summary>
			public int LevelGuideDesc;
			public int LevelGuideTitle;
			public int MaxGuildMember;
			public int MaxGuildPower;
		}
		public Data_GuildLevelInfo GetData_GuildLevelInfo(int id) { return _Row(GetAllData_GuildLevelInfo(), id); }
		public Dictionary<int, Data_GuildLevelInfo> GetAllData_GuildLevelInfo() { return _Table<Data_GuildLevelInfo>(); }

		/// <summary>
		/// This class has the same fields as Data_GuildQuest_Belzebue, but the two are separate
		/// tables with separate rows and accessors.
		/// </summary>
		public class Data_GuildQuest_Arkand
		{
			public int DemandGuildLevel;
			public int GuildActivePointReward;
			public int ID;
			public int QuestGrade;
			public int RewardID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_GuildQuest_Arkand GetData_GuildQuest_Arkand(int id) { return _Row(GetAllData_GuildQuest_Arkand(), id); }
		public Dictionary<int, Data_GuildQuest_Arkand> GetAllData_GuildQuest_Arkand() { return _Table<Data_GuildQuest_Arkand>(); }

		public class Data_GuildQuest_Belzebue
		{
			public int DemandGuildLevel;
			public int GuildActivePointReward;
			public int ID;
			public int QuestGrade;
			public int RewardID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_GuildQuest_Belzebue GetData_GuildQuest_Belzebue(int id) { return _Row(GetAllData_GuildQuest_Belzebue(), id); }
		public Dictionary<int, Data_GuildQuest_Belzebue> GetAllData_GuildQuest_Belzebue() { return _Table<Data_GuildQuest_Belzebue>(); }

		public class Data_GuildRaidInfo
		{
			public int OpenStageStep;
			public int ResetID;
			public int Reward;
		}
		public Data_GuildRaidInfo GetData_GuildRaidInfo(int id) { return _Row(GetAllData_GuildRaidInfo(), id); }
		public Dictionary<int, Data_GuildRaidInfo> GetAllData_GuildRaidInfo() { return _Table<Data_GuildRaidInfo>(); }

		public class Data_GuildRaidReset
		{
			public int DiaPrice;
			public int ResetLockTime;
			public string ResetMonsterImage;
		}
		public Data_GuildRaidReset GetData_GuildRaidReset(int id) { return _Row(GetAllData_GuildRaidReset(), id); }
		public Dictionary<int, Data_GuildRaidReset> GetAllData_GuildRaidReset() { return _Table<Data_GuildRaidReset>(); }

		public class Data_GuildSkillInfo
		{
			public int CostGuildPower;
			public int GroupIdx;
			public int ID;
			public int KeepTimeMinute;
			public int PreGuildLevel;
			public string SkillDesc;
			public string SkillEffectDesc;
			public string SkillIconName;
			public string SkillName;
		}
		public Data_GuildSkillInfo GetData_GuildSkillInfo(int id) { return _Row(GetAllData_GuildSkillInfo(), id); }
		public Dictionary<int, Data_GuildSkillInfo> GetAllData_GuildSkillInfo() { return _Table<Data_GuildSkillInfo>(); }

		public class Data_GuildWarReward
		{
			public int Index;
			public int MaxValue;
			public int MinValue;
			public int RewardCalc;
			public int RewardGroup_1;
			public int RewardGroup_2;
		}
		public Data_GuildWarReward GetData_GuildWarReward(int id) { return _Row(GetAllData_GuildWarReward(), id); }
		public Dictionary<int, Data_GuildWarReward> GetAllData_GuildWarReward() { return _Table<Data_GuildWarReward>(); }

		public class Data_Hero
		{
			public string BaseModel;
			public int BaseStatID;
			public string Default_Boots;
			public string Default_Chest;
			public string Default_Face;
			public string Default_Gloves;
			public string Default_Hair;
			public string Default_Neck;
			public string Default_Weapon;
			public string Default_Weapon_EX;
			public string Default_Weapon_EX2;
			public string Desc;
			/// <summary>
			/// Difficulty is a string, so its cell is read as resource text, not as a number.
			/// </summary>
			public string Difficulty;
			public int Expedition_Skill_Active;
			public int Expedition_Skill_Passive;
			public string HeroInfoMovieName;
			public int ID;
			public int LegLength;
			public string LevelupFX_01;
			public string LevelupFX_02;
			public int LobbySkill_01;
			public int LobbySkill_02;
			public int LobbySkill_03;
			public int LobbySkill_04;
			public string Lobby_Boots_Alliance_1;
			public string Lobby_Boots_Alliance_2;
			public string Lobby_Chest_Alliance_1;
			public string Lobby_Chest_Alliance_2;
			public string Lobby_Gloves_Alliance_1;
			public string Lobby_Gloves_Alliance_2;
			public string Lobby_Head_Alliance_1;
			public string Lobby_Head_Alliance_2;
			public string Lobby_Weapon_Alliance_1;
			public string Lobby_Weapon_Alliance_2;
			public string Lobby_Weapon_EX2_Alliance_1;
			public string Lobby_Weapon_EX2_Alliance_2;
			public string Lobby_Weapon_EX_Alliance_1;
			public string Lobby_Weapon_EX_Alliance_2;
			public string Name;
			public int NameTagHeight_Ride;
			public int NameTagHeight_Stand;
			public int Scale;
			public string Talent;
			public string Timeline;
			public string Title;
		}
		public Data_Hero GetData_Hero(int id) { return _Row(GetAllData_Hero(), id); }
		public Dictionary<int, Data_Hero> GetAllData_Hero() { return _Table<Data_Hero>(); }

		public class Data_HeroLevelPerReward
		{
			public int Level;
			public int PassiveSkillPointAmount;
		}
		public Data_HeroLevelPerReward GetData_HeroLevelPerReward(int id) { return _Row(GetAllData_HeroLevelPerReward(), id); }
		public Dictionary<int, Data_HeroLevelPerReward> GetAllData_HeroLevelPerReward() { return _Table<Data_HeroLevelPerReward>(); }

		/// <summary>
		/// This class has the same fields as Data_IMS_Action_ID_Post, but each is filled from its
		/// own table.
		/// </summary>
		public class Data_IMS_Action_ID
		{
			public int ActionCode;
			public string ActionName;
			public int ID;
		}
		public Data_IMS_Action_ID GetData_IMS_Action_ID(int id) { return _Row(GetAllData_IMS_Action_ID(), id); }
		public Dictionary<int, Data_IMS_Action_ID> GetAllData_IMS_Action_ID() { return _Table<Data_IMS_Action_ID>(); }

		public class Data_IMS_Action_ID_Post
		{
			public int ActionCode;
			public string ActionName;
			public int ID;
		}
		public Data_IMS_Action_ID_Post GetData_IMS_Action_ID_Post(int id) { return _Row(GetAllData_IMS_Action_ID_Post(), id); }
		public Dictionary<int, Data_IMS_Action_ID_Post> GetAllData_IMS_Action_ID_Post() { return _Table<Data_IMS_Action_ID_Post>(); }

		public class Data_IMS_Asset_ID
		{
			public int Code;
			public string Name;
		}
		public Data_IMS_Asset_ID GetData_IMS_Asset_ID(int id) { return _Row(GetAllData_IMS_Asset_ID(), id); }
		public Dictionary<int, Data_IMS_Asset_ID> GetAllData_IMS_Asset_ID() { return _Table<Data_IMS_Asset_ID>(); }

		public class Data_ImmortalDragonBloodAccOption
		{
			public int ElementalDamageType;
			public int Lv;
			public int ReferenceID;
		}
		public Data_ImmortalDragonBloodAccOption GetData_ImmortalDragonBloodAccOption(int id) { return _Row(GetAllData_ImmortalDragonBloodAccOption(), id); }
		public Dictionary<int, Data_ImmortalDragonBloodAccOption> GetAllData_ImmortalDragonBloodAccOption() { return _Table<Data_ImmortalDragonBloodAccOption>(); }

		public class Data_ImmortalDragonBloodArmOption
		{
			public int Lv;
			public int MainOption1;
			public int ReferenceID;
		}
		public Data_ImmortalDragonBloodArmOption GetData_ImmortalDragonBloodArmOption(int id) { return _Row(GetAllData_ImmortalDragonBloodArmOption(), id); }
		public Dictionary<int, Data_ImmortalDragonBloodArmOption> GetAllData_ImmortalDragonBloodArmOption() { return _Table<Data_ImmortalDragonBloodArmOption>(); }

		public class Data_ImmortalDragonBloodSynthesis
		{
			public int AverageLv;
			public int Cost_Amount;
			public int Material_Amount;
			public int Material_PparamID;
		}
		public Data_ImmortalDragonBloodSynthesis GetData_ImmortalDragonBloodSynthesis(int id) { return _Row(GetAllData_ImmortalDragonBloodSynthesis(), id); }
		public Dictionary<int, Data_ImmortalDragonBloodSynthesis> GetAllData_ImmortalDragonBloodSynthesis() { return _Table<Data_ImmortalDragonBloodSynthesis>(); }

		public class Data_ImmortalDragonBloodWeaOption
		{
			public int EffectParam1_2_Max;
			public int EffectParam1_5_Max;
			public int EffectParam2_2_Max;
			public int EffectParam2_5_Max;
			public int Lv;
			public int Prob_Max;
			public int ReferenceID;
			public int Skill;
		}
		public Data_ImmortalDragonBloodWeaOption GetData_ImmortalDragonBloodWeaOption(int id) { return _Row(GetAllData_ImmortalDragonBloodWeaOption(), id); }
		public Dictionary<int, Data_ImmortalDragonBloodWeaOption> GetAllData_ImmortalDragonBloodWeaOption() { return _Table<Data_ImmortalDragonBloodWeaOption>(); }

		public class Data_InAppPurchaseGoods
		{
			public int BuyLimitType;
			public int BuyLimitValue1;
			public string Desc;
			/// <summary>
			/// DiscountRate is a string, so the cell is read as resource text rather than as a
			/// number.
			/// </summary>
			public string DiscountRate;
			public int EventCollaboIndex;
			public int GoodsAmount;
			public string GoodsBackgroundImage;
			public string GoodsCustomizeImagePrefab;
			public string GoodsDesc;
			public string GoodsImage;
			public int GoodsLabel;
			public int GoodsParam;
			public int GoodsType;
			public int GroupIndex;
			public int Index;
			public int IsDisplay;
			public int MarketType;
			public string ProductID;
			public int TabIndex;
			public int TabOrder;
		}
		public Data_InAppPurchaseGoods GetData_InAppPurchaseGoods(int id) { return _Row(GetAllData_InAppPurchaseGoods(), id); }
		public Dictionary<int, Data_InAppPurchaseGoods> GetAllData_InAppPurchaseGoods() { return _Table<Data_InAppPurchaseGoods>(); }

		public class Data_InfinityBalance
		{
			public int AttackAdd;
			public int AttackBase;
			public int BossAttackAdd;
			public int BossAttackBase;
			public int BossDefensiveAdd;
			public int BossDefensiveBase;
			public int BossHpAdd;
			public int BossHpBase;
			public int BossStaticDamageAdd;
			public int BossStaticDamageBase;
			public int DefensiveAdd;
			public int DefensiveBase;
			public int EliteAttackAdd;
			public int EliteAttackBase;
			public int EliteDefensiveAdd;
			public int EliteDefensiveBase;
			public int EliteHpAdd;
			public int EliteHpBase;
			public int EliteStaticDamageAdd;
			public int EliteStaticDamageBase;
			public int EndStage;
			public int HpAdd;
			public int HpBase;
			public int StartStage;
			public int StaticDamageAdd;
			public int StaticDamageBase;
		}
		public Data_InfinityBalance GetData_InfinityBalance(int id) { return _Row(GetAllData_InfinityBalance(), id); }
		public Dictionary<int, Data_InfinityBalance> GetAllData_InfinityBalance() { return _Table<Data_InfinityBalance>(); }

		public class Data_InfinityBaseInfo
		{
			public int EndStage;
			public int RecommandAttackAdd;
			public int RecommandAttackBase;
			public int SetDungeonInfo;
			public string SetMapEvent1;
			public string SetMapEvent2;
			public string SetMapEvent3;
			public string SetMapEvent4;
			public string SetMapEvent5;
			/// <summary>
			/// SetName is an int and holds the raw cell, while the SetMapEvent fields are resource
			/// text.
			/// </summary>
			public int SetName;
			public int StartStage;
		}
		public Data_InfinityBaseInfo GetData_InfinityBaseInfo(int id) { return _Row(GetAllData_InfinityBaseInfo(), id); }
		public Dictionary<int, Data_InfinityBaseInfo> GetAllData_InfinityBaseInfo() { return _Table<Data_InfinityBaseInfo>(); }

		public class Data_InfinityReward
		{
			public int EndStage;
			public int GroupTxtID;
			public int RewardGroup;
			public int SimpleInfo_TxtID;
			public int StartStage;
		}
		public Data_InfinityReward GetData_InfinityReward(int id) { return _Row(GetAllData_InfinityReward(), id); }
		public Dictionary<int, Data_InfinityReward> GetAllData_InfinityReward() { return _Table<Data_InfinityReward>(); }

		public class Data_Item
		{
			public int AccountWarehouseType;
			public int AddGrowthOption;
			public int BasicOption;
			public int BasicOptionValue;
			public int BelongingAction;
			public int BelongingType;
			public int BoxOpenCheck;
			public int DelayedUse;
			public string Desc;
			public int DontPerforation;
			public int EquipHero;
			public int EquipmentSubGrade;
			public int EtherValue;
			public int FeedValue;
			public int GetDecompose;
			public int Grade;
			public int HideFace;
			public int HideNeck;
			public string IconName;
			public int ID;
			public int IsDecompose;
			public int IsEnchant;
			public int ItemFxType;
			public int ItemMapFaction;
			public int ItemPromotionType;
			public int MainCategory;
			public int MaxStack;
			public int MiddleCategory;
			public string Name;
			public int OnlyNormalStance;
			public int PeriodOfUse;
			public string PrefabName;
			public string PrefabNameEX;
			public string PrefabNameEX2;
			public int PromotionResultID;
			public int RandOptionCount;
			public int RandOptionGroupID;
			public int SellGoldPrice;
			public int SetOptionGroup;
			public int SkillID;
			public int SubCategory;
			public int SubOption1;
			public int SubOption2;
			public int SubOption3;
			public int SubOptionValue1;
			public int SubOptionValue2;
			public int SubOptionValue3;
			public int SubOptionValueAdd1;
			public int SubOptionValueAdd2;
			public int SubOptionValueAdd3;
			public int TributeValue;
		}
		public Data_Item GetData_Item(int id) { return _Row(GetAllData_Item(), id); }
		public Dictionary<int, Data_Item> GetAllData_Item() { return _Table<Data_Item>(); }

		public class Data_ItemBreakInfo
		{
			public int Break_Prob_Event1;
			public int Break_Prob_Event2;
			public int BreakerAmount;
			public int BreakerEquipLV;
			public int BreakerGrade;
			public int BreakerSubCategory;
			public int CostGold;
			public int CostItemAmount;
			public int CostItemMiddleCategory;
			public int Grade;
			public int Index;
			public int Prob;
		}
		public Data_ItemBreakInfo GetData_ItemBreakInfo(int id) { return _Row(GetAllData_ItemBreakInfo(), id); }
		public Dictionary<int, Data_ItemBreakInfo> GetAllData_ItemBreakInfo() { return _Table<Data_ItemBreakInfo>(); }

		public class Data_ItemCategoryInfo
		{
			/// <summary>
			/// Name is an int here and holds the raw cell, not resource text.
			/// </summary>
			public int Name;
		}
		public Data_ItemCategoryInfo GetData_ItemCategoryInfo(int id) { return _Row(GetAllData_ItemCategoryInfo(), id); }
		public Dictionary<int, Data_ItemCategoryInfo> GetAllData_ItemCategoryInfo() { return _Table<Data_ItemCategoryInfo>(); }

		public class Data_ItemEnchantBase
		{
			public int BreakAddLV;
			public int BreakCount;
			public int Grade;
			public int GradeStone;
			public int MaxLV;
			public int ProCostGold;
			public int ProCostGradeStone;
			public int PromotionType;
		}
		public Data_ItemEnchantBase GetData_ItemEnchantBase(int id) { return _Row(GetAllData_ItemEnchantBase(), id); }
		public Dictionary<int, Data_ItemEnchantBase> GetAllData_ItemEnchantBase() { return _Table<Data_ItemEnchantBase>(); }

		public class Data_ItemEnchantInfo
		{
			public int CostType_S1;
			public int CostType_S2;
			public int CostType_S3;
			public int CostType_S4;
			public int CostType_S5;
			public int CostType_S6;
			public int CostType_S7;
			public int CostType_S8;
			public int CostValue_S1;
			public int CostValue_S2;
			public int CostValue_S3;
			public int CostValue_S4;
			public int CostValue_S5;
			public int CostValue_S6;
			public int CostValue_S7;
			public int CostValue_S8;
			public int Enchant_Prob;
			public int Enchant_Prob_Event1;
			public int Enchant_Prob_Event2;
			public int Gold_S1;
			public int Gold_S2;
			public int Gold_S3;
			public int Gold_S4;
			public int Gold_S5;
			public int Gold_S6;
			public int Gold_S7;
			public int Gold_S8;
			public int OptionAdd_Boots;
			public int OptionAdd_Bracelet;
			public int OptionAdd_Brooch;
			public int OptionAdd_Chest;
			public int OptionAdd_Earing;
			public int OptionAdd_Gloves;
			public int OptionAdd_Head;
			public int OptionAdd_Necklace;
			public int OptionAdd_Ring;
			public int OptionAdd_Weapon;
			public int Succession_Gold_S1;
			public int Succession_Gold_S2;
			public int Succession_Gold_S3;
			public int Succession_Gold_S4;
			public int Succession_Gold_S5;
			public int Succession_Gold_S6;
			public int Succession_Gold_S7;
			public int Succession_Gold_S8;
			public int Succession_Stone_S1;
			public int Succession_Stone_S2;
			public int Succession_Stone_S3;
			public int Succession_Stone_S4;
			public int Succession_Stone_S5;
			public int Succession_Stone_S6;
			public int Succession_Stone_S7;
			public int Succession_Stone_S8;
		}
		public Data_ItemEnchantInfo GetData_ItemEnchantInfo(int id) { return _Row(GetAllData_ItemEnchantInfo(), id); }
		public Dictionary<int, Data_ItemEnchantInfo> GetAllData_ItemEnchantInfo() { return _Table<Data_ItemEnchantInfo>(); }

		public class Data_ItemEquipmentExchange
		{
			public int Cost_Gold;
			public int EquipmentSubGrade;
			public int ItemGrade;
			public int ItemMiddleCategory;
			public int ItemSubCategory;
			public int MaterialItem01;
			public int MaterialItem01_Value;
			public int MaterialItem02;
			public int MaterialItem02_Value;
		}
		public Data_ItemEquipmentExchange GetData_ItemEquipmentExchange(int id) { return _Row(GetAllData_ItemEquipmentExchange(), id); }
		public Dictionary<int, Data_ItemEquipmentExchange> GetAllData_ItemEquipmentExchange() { return _Table<Data_ItemEquipmentExchange>(); }

		public class Data_ItemExchangeETCInfo
		{
			public int BelongingType;
			public int BuyLimitType;
			public int BuyLimitValue;
			public int CostAmount;
			public int CostSubType;
			public int CostType;
			public int Index;
			public int ItemID;
			public int PriceAmount;
			public int PriceParam;
		}
		public Data_ItemExchangeETCInfo GetData_ItemExchangeETCInfo(int id) { return _Row(GetAllData_ItemExchangeETCInfo(), id); }
		public Dictionary<int, Data_ItemExchangeETCInfo> GetAllData_ItemExchangeETCInfo() { return _Table<Data_ItemExchangeETCInfo>(); }

		public class Data_ItemExchangeGetInfo
		{
			public int ButtonOnOff;
			public int TextID;
		}
		public Data_ItemExchangeGetInfo GetData_ItemExchangeGetInfo(int id) { return _Row(GetAllData_ItemExchangeGetInfo(), id); }
		public Dictionary<int, Data_ItemExchangeGetInfo> GetAllData_ItemExchangeGetInfo() { return _Table<Data_ItemExchangeGetInfo>(); }

		public class Data_ItemExchangeInfo
		{
			public int CostAmount;
			public int CostParam;
			public int CostType;
			public int ExchangeGroup;
			/// <summary>
			/// The lower-case name binds only to a column spelled isHideReward.
			/// </summary>
			public int isHideReward;
			public int ItemID;
			public int ValueGroup;
		}
		public Data_ItemExchangeInfo GetData_ItemExchangeInfo(int id) { return _Row(GetAllData_ItemExchangeInfo(), id); }
		public Dictionary<int, Data_ItemExchangeInfo> GetAllData_ItemExchangeInfo() { return _Table<Data_ItemExchangeInfo>(); }

		public class Data_ItemExchangeTabBase
		{
			public int Index;
			/// <summary>
			/// Name is an int and holds the raw cell.
			/// </summary>
			public int Name;
			public int TabCategoryType;
		}
		public Data_ItemExchangeTabBase GetData_ItemExchangeTabBase(int id) { return _Row(GetAllData_ItemExchangeTabBase(), id); }
		public Dictionary<int, Data_ItemExchangeTabBase> GetAllData_ItemExchangeTabBase() { return _Table<Data_ItemExchangeTabBase>(); }

		public class Data_ItemGetContents
		{
			/// <summary>
			/// Desc is an int and holds the raw cell.
			/// </summary>
			public int Desc;
			public int GetContentsType;
			public string MaterialGetContentIcon;
			public int MaterialGetContentID;
			public int MaterialID;
		}
		public Data_ItemGetContents GetData_ItemGetContents(int id) { return _Row(GetAllData_ItemGetContents(), id); }
		public Dictionary<int, Data_ItemGetContents> GetAllData_ItemGetContents() { return _Table<Data_ItemGetContents>(); }

		public class Data_ItemMapFactionInfo
		{
			public int MT_OutLawField;
		}
		public Data_ItemMapFactionInfo GetData_ItemMapFactionInfo(int id) { return _Row(GetAllData_ItemMapFactionInfo(), id); }
		public Dictionary<int, Data_ItemMapFactionInfo> GetAllData_ItemMapFactionInfo() { return _Table<Data_ItemMapFactionInfo>(); }

		public class Data_ItemOption
		{
			public int AdaptStat;
			public int Group;
			public int ID;
			public int OptionType;
			public int ValueMax;
			public int ValueMin;
		}
		public Data_ItemOption GetData_ItemOption(int id) { return _Row(GetAllData_ItemOption(), id); }
		public Dictionary<int, Data_ItemOption> GetAllData_ItemOption() { return _Table<Data_ItemOption>(); }

		public class Data_ItemRandOptionChange
		{
			public int Cost_Gold;
			public int ItemGrade;
			public int ItemMiddleCategory;
			public int MaterialItem01;
			public int MaterialItem01_Value;
			public int MaterialItem02;
			public int MaterialItem02_Value;
			public int Max_Count01;
			public int Max_Count02;
		}
		public Data_ItemRandOptionChange GetData_ItemRandOptionChange(int id) { return _Row(GetAllData_ItemRandOptionChange(), id); }
		public Dictionary<int, Data_ItemRandOptionChange> GetAllData_ItemRandOptionChange() { return _Table<Data_ItemRandOptionChange>(); }

		public class Data_ItemRandOptionSuccession
		{
			public int Cost_Gold;
			public int ItemGrade;
			public int ItemMiddleCategory;
			public int MaterialItem01;
			public int MaterialItem01_Value;
		}
		public Data_ItemRandOptionSuccession GetData_ItemRandOptionSuccession(int id) { return _Row(GetAllData_ItemRandOptionSuccession(), id); }
		public Dictionary<int, Data_ItemRandOptionSuccession> GetAllData_ItemRandOptionSuccession() { return _Table<Data_ItemRandOptionSuccession>(); }

		public class Data_ItemSetOptionInfo
		{
			public int BonusSkill_Star_6_Plus;
			public int BonusStatType;
			public int BonusStatValue_Star_1;
			public int BonusStatValue_Star_2;
			public int BonusStatValue_Star_3;
			public int BonusStatValue_Star_4;
			public int BonusStatValue_Star_5;
			public int BonusStatValue_Star_6;
			public int BonusStatValue_Star_7;
			public int BonusStatValue_Star_8;
			public int Index;
			/// <summary>
			/// Name is an int and holds the raw cell.
			/// </summary>
			public int Name;
			public int SetItemCount;
			public int SetOptionGroup;
		}
		public Data_ItemSetOptionInfo GetData_ItemSetOptionInfo(int id) { return _Row(GetAllData_ItemSetOptionInfo(), id); }
		public Dictionary<int, Data_ItemSetOptionInfo> GetAllData_ItemSetOptionInfo() { return _Table<Data_ItemSetOptionInfo>(); }

		public class Data_ItemShortcutInfo
		{
			public int ShortcutID;
			public int TargetItemID;
		}
		public Data_ItemShortcutInfo GetData_ItemShortcutInfo(int id) { return _Row(GetAllData_ItemShortcutInfo(), id); }
		public Dictionary<int, Data_ItemShortcutInfo> GetAllData_ItemShortcutInfo() { return _Table<Data_ItemShortcutInfo>(); }

		public class Data_JewelleryBox_Bonus
		{
			public int CorrectionValue;
			public int EnchantSum_Max;
			public int EnchantSum_Min;
		}
		public Data_JewelleryBox_Bonus GetData_JewelleryBox_Bonus(int id) { return _Row(GetAllData_JewelleryBox_Bonus(), id); }
		public Dictionary<int, Data_JewelleryBox_Bonus> GetAllData_JewelleryBox_Bonus() { return _Table<Data_JewelleryBox_Bonus>(); }

		public class Data_JewelleryBox_Page
		{
			public int Circle;
			public int Octagon;
			public int Page;
			public int Pentagon;
			public int Quardrangle;
			public int Triangle;
		}
		public Data_JewelleryBox_Page GetData_JewelleryBox_Page(int id) { return _Row(GetAllData_JewelleryBox_Page(), id); }
		public Dictionary<int, Data_JewelleryBox_Page> GetAllData_JewelleryBox_Page() { return _Table<Data_JewelleryBox_Page>(); }

		public class Data_JewelleryBox_Slot
		{
			public int BlockPlusmax;
			public int BlockPlusmin;
			public int DiaPrice;
		}
		public Data_JewelleryBox_Slot GetData_JewelleryBox_Slot(int id) { return _Row(GetAllData_JewelleryBox_Slot(), id); }
		public Dictionary<int, Data_JewelleryBox_Slot> GetAllData_JewelleryBox_Slot() { return _Table<Data_JewelleryBox_Slot>(); }

		public class Data_JewelleryCompose
		{
			public int ComposeGoldValue;
		}
		public Data_JewelleryCompose GetData_JewelleryCompose(int id) { return _Row(GetAllData_JewelleryCompose(), id); }
		public Dictionary<int, Data_JewelleryCompose> GetAllData_JewelleryCompose() { return _Table<Data_JewelleryCompose>(); }

		public class Data_JewelleryConfirmedEnchant
		{
			public int AbradantCategory;
			public int AbradantValue;
			public int BreakJewelleryUse;
			public int EnchantLv;
			public int GoldValue;
			public int JewelleryValue;
			public int TargetEnchantLvMax;
			public int TargetEnchantLvMin;
		}
		public Data_JewelleryConfirmedEnchant GetData_JewelleryConfirmedEnchant(int id) { return _Row(GetAllData_JewelleryConfirmedEnchant(), id); }
		public Dictionary<int, Data_JewelleryConfirmedEnchant> GetAllData_JewelleryConfirmedEnchant() { return _Table<Data_JewelleryConfirmedEnchant>(); }

		public class Data_JewelleryGrowth
		{
			public int BigFailProb;
			public int EnchantGoldValue;
			public int EnchantLevel;
			public int ExtractionGoldValue;
			public int FailPreventItemID;
			public int SuccessProb;
		}
		public Data_JewelleryGrowth GetData_JewelleryGrowth(int id) { return _Row(GetAllData_JewelleryGrowth(), id); }
		public Dictionary<int, Data_JewelleryGrowth> GetAllData_JewelleryGrowth() { return _Table<Data_JewelleryGrowth>(); }

		public class Data_JewelleryStat
		{
			public int JewelleryID;
			public int JewelleryLevel;
			public int Option1;
			public int Option1_Value;
			public int Option2;
			public int Option2_Value;
		}
		public Data_JewelleryStat GetData_JewelleryStat(int id) { return _Row(GetAllData_JewelleryStat(), id); }
		public Dictionary<int, Data_JewelleryStat> GetAllData_JewelleryStat() { return _Table<Data_JewelleryStat>(); }

		public class Data_Jewellery_EnchantMaterial
		{
			public int Jewellery_SubCategory01;
			public int Jewellery_SubCategory02;
		}
		public Data_Jewellery_EnchantMaterial GetData_Jewellery_EnchantMaterial(int id) { return _Row(GetAllData_Jewellery_EnchantMaterial(), id); }
		public Dictionary<int, Data_Jewellery_EnchantMaterial> GetAllData_Jewellery_EnchantMaterial() { return _Table<Data_Jewellery_EnchantMaterial>(); }

		public class Data_Jumping_CRLevel
		{
			public int CharacterLevel;
			public int JumpingType;
		}
		public Data_Jumping_CRLevel GetData_Jumping_CRLevel(int id) { return _Row(GetAllData_Jumping_CRLevel(), id); }
		public Dictionary<int, Data_Jumping_CRLevel> GetAllData_Jumping_CRLevel() { return _Table<Data_Jumping_CRLevel>(); }

		public class Data_Jumping_ReplaceReward
		{
			public int JumpingType;
			public int RewardParam;
			public int RewardType;
			public int Value;
		}
		public Data_Jumping_ReplaceReward GetData_Jumping_ReplaceReward(int id) { return _Row(GetAllData_Jumping_ReplaceReward(), id); }
		public Dictionary<int, Data_Jumping_ReplaceReward> GetAllData_Jumping_ReplaceReward() { return _Table<Data_Jumping_ReplaceReward>(); }

		/// <summary>
		/// Every language field is an int and holds the raw cell; compare
		/// Data_ResourceLocalization, whose language fields are resource text.
		/// </summary>
		public class Data_LanguageSetup
		{
			public int English;
			public int French;
			public int German;
			public int Japanese;
			public int Korean;
			public int Russian;
			public int SetType;
			public int SimpleChinese;
			public int Thai;
			public int TraditionalChinese;
		}
		public Data_LanguageSetup GetData_LanguageSetup(int id) { return _Row(GetAllData_LanguageSetup(), id); }
		public Dictionary<int, Data_LanguageSetup> GetAllData_LanguageSetup() { return _Table<Data_LanguageSetup>(); }

		public class Data_LevelCorrectionPerMode
		{
			public int Level;
			public int Mode;
			public int TargetMapID;
		}
		public Data_LevelCorrectionPerMode GetData_LevelCorrectionPerMode(int id) { return _Row(GetAllData_LevelCorrectionPerMode(), id); }
		public Dictionary<int, Data_LevelCorrectionPerMode> GetAllData_LevelCorrectionPerMode() { return _Table<Data_LevelCorrectionPerMode>(); }

		public class Data_LoadingContentGroupInfo
		{
			public string BackGroundImage;
			public string Desc;
			public int Group;
			public int Index;
			public int LoadingLayoutType;
			public string Title;
		}
		public Data_LoadingContentGroupInfo GetData_LoadingContentGroupInfo(int id) { return _Row(GetAllData_LoadingContentGroupInfo(), id); }
		public Dictionary<int, Data_LoadingContentGroupInfo> GetAllData_LoadingContentGroupInfo() { return _Table<Data_LoadingContentGroupInfo>(); }

		public class Data_LoadingContentInfo
		{
			public int Group;
			public int LoadingContentType;
			public int MapID;
		}
		public Data_LoadingContentInfo GetData_LoadingContentInfo(int id) { return _Row(GetAllData_LoadingContentInfo(), id); }
		public Dictionary<int, Data_LoadingContentInfo> GetAllData_LoadingContentInfo() { return _Table<Data_LoadingContentInfo>(); }

		public class Data_LoginServerRegion
		{
			public string ExtraDesc;
			public string GameNoticeURL;
			public string HiveServerID;
			public int ID;
			public string IP;
			public string MaintenanceNoticeURL;
			public string Name;
			public string ServiceName;
		}
		public Data_LoginServerRegion GetData_LoginServerRegion(int id) { return _Row(GetAllData_LoginServerRegion(), id); }
		public Dictionary<int, Data_LoginServerRegion> GetAllData_LoginServerRegion() { return _Table<Data_LoginServerRegion>(); }

		public class Data_MVPReward
		{
			public string Desc;
			public int Index;
			public int Rank;
			public int RewardID;
		}
		public Data_MVPReward GetData_MVPReward(int id) { return _Row(GetAllData_MVPReward(), id); }
		public Dictionary<int, Data_MVPReward> GetAllData_MVPReward() { return _Table<Data_MVPReward>(); }

		public class Data_MacroChat
		{
			public int ChatOrder;
			public int DungeonChatCondition;
			public int Index;
			public int MapChatCondition;
			public string Text;
		}
		public Data_MacroChat GetData_MacroChat(int id) { return _Row(GetAllData_MacroChat(), id); }
		public Dictionary<int, Data_MacroChat> GetAllData_MacroChat() { return _Table<Data_MacroChat>(); }

		public class Data_MagicStoneFxInfo
		{
			public string FxName;
			public int HeroID;
			public int MagicStonePParamID;
		}
		public Data_MagicStoneFxInfo GetData_MagicStoneFxInfo(int id) { return _Row(GetAllData_MagicStoneFxInfo(), id); }
		public Dictionary<int, Data_MagicStoneFxInfo> GetAllData_MagicStoneFxInfo() { return _Table<Data_MagicStoneFxInfo>(); }

		public class Data_MainMenuUIControll
		{
			public int Enabled;
			public int MainMenuType;
			public int MapType;
			public int Msg;
			public int TargetMapID;
		}
		public Data_MainMenuUIControll GetData_MainMenuUIControll(int id) { return _Row(GetAllData_MainMenuUIControll(), id); }
		public Dictionary<int, Data_MainMenuUIControll> GetAllData_MainMenuUIControll() { return _Table<Data_MainMenuUIControll>(); }

		public class Data_Map
		{
			public int AllianceType;
			public string AmbientSound;
			public string BGM;
			public int BGMRestartSec;
			public int DesignatedFaction;
			public int EnableAllianceFX;
			public string EventSystem;
			public string GimmickPrefab;
			public int ID;
			public int MapRoateAngle;
			public string MiniMapLarge;
			public string MiniMapNormal;
			public string Name;
			public int OpenLevel;
			public int OpenQuestID_Arkand;
			public int OpenQuestID_Belzebue;
			public int Overcrowded;
			public int RecommendLevelRange_Max;
			public int RecommendLevelRange_Min;
			public int ReviveCash;
			public int ReviveNormal;
			public int Rideable;
			public string SceneName;
			public int Type;
			public int WeatherType;
		}
		public Data_Map GetData_Map(int id) { return _Row(GetAllData_Map(), id); }
		public Dictionary<int, Data_Map> GetAllData_Map() { return _Table<Data_Map>(); }

		public class Data_MapChannel
		{
			public int ArkandMaxHero;
			public int BelzebueMaxHero;
			public int MainMap;
		}
		public Data_MapChannel GetData_MapChannel(int id) { return _Row(GetAllData_MapChannel(), id); }
		public Dictionary<int, Data_MapChannel> GetAllData_MapChannel() { return _Table<Data_MapChannel>(); }

		public class Data_MapTeleportCost
		{
			public int Amount;
			public int CostParam;
			public int CostType;
			public int MapID;
		}
		public Data_MapTeleportCost GetData_MapTeleportCost(int id) { return _Row(GetAllData_MapTeleportCost(), id); }
		public Dictionary<int, Data_MapTeleportCost> GetAllData_MapTeleportCost() { return _Table<Data_MapTeleportCost>(); }

		public class Data_Monster
		{
			public int AIDataID;
			public int AlwaysAnimate;
			public string BaseModel;
			public int BaseStatID;
			public int Collision;
			public string DeactivateAniName;
			public int DeadType;
			public int Exp;
			public int Faction;
			public int HasRotateAni;
			public int ID;
			public int IsNpc;
			public int LabelHeight;
			public int Level;
			public int Location;
			public int LvDiffType;
			public string Name;
			public int NoHitBoneEffect;
			/// <summary>
			/// OpenName and Title are ints and hold raw cells, while Name is resource text;
			/// Data_Npc's Title, by contrast, is a string.
			/// </summary>
			public int OpenName;
			public int Propensity;
			public int Radius;
			public int RewardGroupID;
			public int RotateSpeed;
			public int Scale;
			public int ShowLevel;
			public int SizeType;
			public string SkillActionFile;
			public int SkinType;
			public string SpawnAniName;
			public string Timeline;
			public int Title;
			public int Type;
			public int UseBigSizeHP;
			public int WalkSpeed;
			public int Weight;
		}
		public Data_Monster GetData_Monster(int id) { return _Row(GetAllData_Monster(), id); }
		public Dictionary<int, Data_Monster> GetAllData_Monster() { return _Table<Data_Monster>(); }

		public class Data_MultiRaidMsgInfo
		{
			/// <summary>
			/// Desc is an int and holds the raw cell.
			/// </summary>
			public int Desc;
			public int MapID;
			public int MsgType;
			public int TargetObject;
		}
		public Data_MultiRaidMsgInfo GetData_MultiRaidMsgInfo(int id) { return _Row(GetAllData_MultiRaidMsgInfo(), id); }
		public Dictionary<int, Data_MultiRaidMsgInfo> GetAllData_MultiRaidMsgInfo() { return _Table<Data_MultiRaidMsgInfo>(); }

		public class Data_NewUserAttendReward
		{
			public string Desc;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_NewUserAttendReward GetData_NewUserAttendReward(int id) { return _Row(GetAllData_NewUserAttendReward(), id); }
		public Dictionary<int, Data_NewUserAttendReward> GetAllData_NewUserAttendReward() { return _Table<Data_NewUserAttendReward>(); }

		public class Data_Npc
		{
			public string BaseModel;
			public int BaseTalkID;
			public int CameraCloseupHeight;
			public int CutSceneID;
			public int DisplayOrder;
			public int ID;
			public int IgnoreRotation;
			public int Important;
			public int InteractionRadius;
			public int InteractionStopRadius;
			public int JobID_1;
			public int JobID_2;
			public int JobID_3;
			public int LabelHeight;
			public int Location;
			public string MiniPortrait;
			public string Name;
			public string Portrait;
			public int Radius;
			public int Relation;
			public int Scale;
			public string Title;
		}
		public Data_Npc GetData_Npc(int id) { return _Row(GetAllData_Npc(), id); }
		public Dictionary<int, Data_Npc> GetAllData_Npc() { return _Table<Data_Npc>(); }

		public class Data_NpcJob
		{
			public int Closeup;
			public int ContentsTypeID;
			public string Desc;
			public int DisableTalkID;
			public int EndTalkID;
			public string Icon;
			public int ID;
			public string Name;
			public int OpenLevel;
			public int OpenQuestID_Arkand;
			public int OpenQuestID_Belzebue;
			public int ShopBaseID;
			public int StartTalkID;
			public int Type;
		}
		public Data_NpcJob GetData_NpcJob(int id) { return _Row(GetAllData_NpcJob(), id); }
		public Dictionary<int, Data_NpcJob> GetAllData_NpcJob() { return _Table<Data_NpcJob>(); }

		public class Data_OneDayAchievement
		{
			public int Group;
			public int MaxLv;
			public int MinLv;
		}
		public Data_OneDayAchievement GetData_OneDayAchievement(int id) { return _Row(GetAllData_OneDayAchievement(), id); }
		public Dictionary<int, Data_OneDayAchievement> GetAllData_OneDayAchievement() { return _Table<Data_OneDayAchievement>(); }

		public class Data_OpenCondition
		{
			public string OpenGroupName;
		}
		public Data_OpenCondition GetData_OpenCondition(int id) { return _Row(GetAllData_OpenCondition(), id); }
		public Dictionary<int, Data_OpenCondition> GetAllData_OpenCondition() { return _Table<Data_OpenCondition>(); }

		public class Data_OpenEventInfo
		{
			public int BroadcastRepeat;
			public int BroadcastText;
			public string ContentsIcon;
			public int Day;
			public int EndMessageID;
			public int ID;
			public int NoticeCount;
			public string NoticeLayer;
			public int NoticeMessageID;
			public int NoticeMinute;
			public int OngoingMessageID;
			public int OpenDuration;
			public int OpenHour;
			public int OpenMinute;
			public int Param2;
			public int RegionCode;
			public string StartLayer;
			public int StartMessageID;
			public int Type;
		}
		public Data_OpenEventInfo GetData_OpenEventInfo(int id) { return _Row(GetAllData_OpenEventInfo(), id); }
		public Dictionary<int, Data_OpenEventInfo> GetAllData_OpenEventInfo() { return _Table<Data_OpenEventInfo>(); }

		public class Data_Options
		{
			public string Button_1;
			public string Button_2;
			public string Button_3;
			public string Button_4;
			public string Button_5;
			public int Default;
			public int Dim;
			public int Form;
			public int ID;
			public string Info;
			public string Name;
			public int OptionCategory;
			public int OptionType;
			/// <summary>
			/// PreCheckFailDesc and WarningDesc are ints and hold raw cells, while Info and Name
			/// are resource text.
			/// </summary>
			public int PreCheckFailDesc;
			public int WarningDesc;
			public int WarningIndex;
		}
		public Data_Options GetData_Options(int id) { return _Row(GetAllData_Options(), id); }
		public Dictionary<int, Data_Options> GetAllData_Options() { return _Table<Data_Options>(); }

		public class Data_Passive
		{
			public string Icon;
			public int ID;
			public int MaxLevelup;
			public int OwnerHero;
			public int PassiveSlotName;
			public int StatType;
			public int StatValue;
		}
		public Data_Passive GetData_Passive(int id) { return _Row(GetAllData_Passive(), id); }
		public Dictionary<int, Data_Passive> GetAllData_Passive() { return _Table<Data_Passive>(); }

		public class Data_PassiveBonusGroup
		{
			public int BonusSkill;
			public int Group;
			public int IsPassiveSkill;
			public int OwnerHero;
			public int PassiveID_1;
			public int PassiveID_2;
			public int PassiveID_3;
			public int SlotName;
		}
		public Data_PassiveBonusGroup GetData_PassiveBonusGroup(int id) { return _Row(GetAllData_PassiveBonusGroup(), id); }
		public Dictionary<int, Data_PassiveBonusGroup> GetAllData_PassiveBonusGroup() { return _Table<Data_PassiveBonusGroup>(); }

		public class Data_PassiveCardAppraisal
		{
			public string AppraisalName;
			public int AppraisalPercentMin;
			public int Index;
		}
		public Data_PassiveCardAppraisal GetData_PassiveCardAppraisal(int id) { return _Row(GetAllData_PassiveCardAppraisal(), id); }
		public Dictionary<int, Data_PassiveCardAppraisal> GetAllData_PassiveCardAppraisal() { return _Table<Data_PassiveCardAppraisal>(); }

		public class Data_PassiveCardCost
		{
			public int EnchantCostGold;
			public int EnchantCostItem;
			public int EnchantCostItemValue;
			public int PassiveCardLv;
			public int ResetDia;
			public int ResetGold;
			public int ResetMagicCard;
			public int ResetRuby;
		}
		public Data_PassiveCardCost GetData_PassiveCardCost(int id) { return _Row(GetAllData_PassiveCardCost(), id); }
		public Dictionary<int, Data_PassiveCardCost> GetAllData_PassiveCardCost() { return _Table<Data_PassiveCardCost>(); }

		public class Data_PassiveCardEnchant
		{
			public int CardLevel;
			public int CardStatID01;
			public int CardStatID02;
			public int CardStatValue01_Max;
			public int CardStatValue01_Min;
			public int CardStatValue02_Max;
			public int CardStatValue02_Min;
			public int PassiveEnchantGroup;
		}
		public Data_PassiveCardEnchant GetData_PassiveCardEnchant(int id) { return _Row(GetAllData_PassiveCardEnchant(), id); }
		public Dictionary<int, Data_PassiveCardEnchant> GetAllData_PassiveCardEnchant() { return _Table<Data_PassiveCardEnchant>(); }

		public class Data_PassiveCardInfo
		{
			public int ActiveCostGold;
			public int ActiveCostItem;
			public int ActiveCostItemValue;
			public int CardDirection;
			public string CardIconPath;
			public string CardName;
			public int CardOrder;
			public int EnchantGroup;
			public int Index;
			public int TargetHero;
		}
		public Data_PassiveCardInfo GetData_PassiveCardInfo(int id) { return _Row(GetAllData_PassiveCardInfo(), id); }
		public Dictionary<int, Data_PassiveCardInfo> GetAllData_PassiveCardInfo() { return _Table<Data_PassiveCardInfo>(); }

		public class Data_PassiveCardSet
		{
			public int CardGradeGroup;
			public int RetentionNum;
			public int SetStat01;
			public int SetStat01_Value;
			public int SetStat02;
			public int SetStat02_Value;
		}
		public Data_PassiveCardSet GetData_PassiveCardSet(int id) { return _Row(GetAllData_PassiveCardSet(), id); }
		public Dictionary<int, Data_PassiveCardSet> GetAllData_PassiveCardSet() { return _Table<Data_PassiveCardSet>(); }

		public class Data_PlusEnchantInfo
		{
			public int Cost_EnchantStone;
			public int Cost_Gold;
			public int Cost_NeedScroll;
			public int Equipment_ItemMiddleCategory;
			public int Grade;
			public int ItemMiddleCategory;
			public int PlusLv;
			public int Scroll_ItemMiddleCategory;
			public int SucceedProb;
			public int Succession_Gold_Plus;
			public int Succession_Stone_Plus;
		}
		public Data_PlusEnchantInfo GetData_PlusEnchantInfo(int id) { return _Row(GetAllData_PlusEnchantInfo(), id); }
		public Dictionary<int, Data_PlusEnchantInfo> GetAllData_PlusEnchantInfo() { return _Table<Data_PlusEnchantInfo>(); }

		public class Data_PlusEnchantValue
		{
			public int AddStat;
			public int Basic_AddStatValue;
			public int ItemGrade;
			public int ItemMiddleCategory;
			public int LvGroup;
			public int Rnd_AddStatValue;
			public int Sub_AddStatValue;
		}
		public Data_PlusEnchantValue GetData_PlusEnchantValue(int id) { return _Row(GetAllData_PlusEnchantValue(), id); }
		public Dictionary<int, Data_PlusEnchantValue> GetAllData_PlusEnchantValue() { return _Table<Data_PlusEnchantValue>(); }

		public class Data_PostInfo
		{
			public string Icon_N;
			public string Icon_O;
			public int ID;
			public int IMS_Action_ID;
			public int ItemAmount;
			public int ItemID;
			public int NoticeMessage;
			public int PostDesc;
			public int PostTitle;
			public int Retention;
		}
		public Data_PostInfo GetData_PostInfo(int id) { return _Row(GetAllData_PostInfo(), id); }
		public Dictionary<int, Data_PostInfo> GetAllData_PostInfo() { return _Table<Data_PostInfo>(); }

		public class Data_PrimiumShopMissionList
		{
			public string Desc;
			public string GoodsCustomizeImagePrefab;
			public string GoodsImage;
			public int InAppPurchaseGoodsGroupIndex;
			public int Index;
			public int MissionType;
			public int Order;
			public int RewardAmount_1;
			public int RewardAmount_2;
			public int RewardAmount_3;
			public int RewardParam_1;
			public int RewardParam_2;
			public int RewardParam_3;
			public int RewardType_1;
			public int RewardType_2;
			public int RewardType_3;
			public string Title;
		}
		public Data_PrimiumShopMissionList GetData_PrimiumShopMissionList(int id) { return _Row(GetAllData_PrimiumShopMissionList(), id); }
		public Dictionary<int, Data_PrimiumShopMissionList> GetAllData_PrimiumShopMissionList() { return _Table<Data_PrimiumShopMissionList>(); }

		public class Data_PurchaseGoodsEvent
		{
			public int Index;
			public int PurchaseGoodsType;
			public int PurchaseStack;
			public string RewardImage;
			public int RewardLimitType;
			public int RewardLimitValue1;
			public int RewardParam;
			public int RewardType;
			public string ShopGoodsDesc;
			public string ShopGoodsImage;
			public int ShopGoodsIndex;
		}
		public Data_PurchaseGoodsEvent GetData_PurchaseGoodsEvent(int id) { return _Row(GetAllData_PurchaseGoodsEvent(), id); }
		public Dictionary<int, Data_PurchaseGoodsEvent> GetAllData_PurchaseGoodsEvent() { return _Table<Data_PurchaseGoodsEvent>(); }

		public class Data_PurchasePassiveSkillPoint
		{
			public int Level;
			public int LimitPoint;
		}
		public Data_PurchasePassiveSkillPoint GetData_PurchasePassiveSkillPoint(int id) { return _Row(GetAllData_PurchasePassiveSkillPoint(), id); }
		public Dictionary<int, Data_PurchasePassiveSkillPoint> GetAllData_PurchasePassiveSkillPoint() { return _Table<Data_PurchasePassiveSkillPoint>(); }

		public class Data_PushInfo
		{
			public int LinkData;
			public string MsgText;
			public int PushID;
			public string TickerText;
			public string TitleText;
			public int Type;
		}
		public Data_PushInfo GetData_PushInfo(int id) { return _Row(GetAllData_PushInfo(), id); }
		public Dictionary<int, Data_PushInfo> GetAllData_PushInfo() { return _Table<Data_PushInfo>(); }

		public class Data_QuestChapter
		{
			public string Chapter;
			public int ID;
			public string MainTitle;
			public int QuestID_Aegis;
			public int QuestID_Bident;
			public string SubTitle;
		}
		public Data_QuestChapter GetData_QuestChapter(int id) { return _Row(GetAllData_QuestChapter(), id); }
		public Dictionary<int, Data_QuestChapter> GetAllData_QuestChapter() { return _Table<Data_QuestChapter>(); }

		public class Data_QuestDaily_Arkand
		{
			public int AcceptType;
			public int AutoAcceptBox;
			public int AutoProgress;
			public int CompleteMapID;
			public int CompleteNpcID;
			public int CompleteTalkID;
			public string Desc;
			public int GroupID;
			public int ID;
			public int NextID;
			public int OpenBackCover;
			public int OpenLevelMax;
			public int OpenLevelMin;
			public int PrevMainID;
			public int RecommandLv;
			public int RewardID;
			public int ShowAutoCount;
			public int StartMapID;
			public int StartNpcID;
			public int StartTalkID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_QuestDaily_Arkand GetData_QuestDaily_Arkand(int id) { return _Row(GetAllData_QuestDaily_Arkand(), id); }
		public Dictionary<int, Data_QuestDaily_Arkand> GetAllData_QuestDaily_Arkand() { return _Table<Data_QuestDaily_Arkand>(); }

		public class Data_QuestDaily_Belzebue
		{
			public int AcceptType;
			public int AutoAcceptBox;
			public int AutoProgress;
			public int CompleteMapID;
			public int CompleteNpcID;
			public int CompleteTalkID;
			public string Desc;
			public int GroupID;
			public int ID;
			public int NextID;
			public int OpenBackCover;
			public int OpenLevelMax;
			public int OpenLevelMin;
			public int PrevMainID;
			public int RecommandLv;
			public int RewardID;
			public int ShowAutoCount;
			public int StartMapID;
			public int StartNpcID;
			public int StartTalkID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_QuestDaily_Belzebue GetData_QuestDaily_Belzebue(int id) { return _Row(GetAllData_QuestDaily_Belzebue(), id); }
		public Dictionary<int, Data_QuestDaily_Belzebue> GetAllData_QuestDaily_Belzebue() { return _Table<Data_QuestDaily_Belzebue>(); }

		public class Data_QuestEvent
		{
			public int AcceptType;
			public int CompleteMapID;
			public int CompleteNpcID;
			public int CompleteTalkID;
			public string Desc;
			public int EventID;
			public int GroupID;
			public int GroupType;
			public int ID;
			public int NextID;
			public int OpenBackCover;
			public int OpenLevel;
			public int PrevMainID;
			/// <summary>
			/// QuestNum is a string, so its cell is read as resource text.
			/// </summary>
			public string QuestNum;
			public int RecommandLv;
			public int RewardID;
			public int StartMapID;
			public int StartNpcID;
			public int StartTalkID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_QuestEvent GetData_QuestEvent(int id) { return _Row(GetAllData_QuestEvent(), id); }
		public Dictionary<int, Data_QuestEvent> GetAllData_QuestEvent() { return _Table<Data_QuestEvent>(); }

		public class Data_QuestMain_Arkand
		{
			public int AcceptType;
			public int AutoAcceptBox;
			public int CompleteMapID;
			public int CompleteNpcID;
			public int CompleteTalkID;
			public string Desc;
			public int GroupID;
			public int GroupType;
			public int ID;
			public int Index;
			public int NextID;
			public int OpenBackCover;
			public int OpenLevel;
			public int PrevID;
			public string QuestNum;
			public int RecommandLv;
			public int RewardID;
			public int ShowAutoCount;
			public int StartMapID;
			public int StartNpcID;
			public int StartTalkID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_QuestMain_Arkand GetData_QuestMain_Arkand(int id) { return _Row(GetAllData_QuestMain_Arkand(), id); }
		public Dictionary<int, Data_QuestMain_Arkand> GetAllData_QuestMain_Arkand() { return _Table<Data_QuestMain_Arkand>(); }

		public class Data_QuestMain_Belzebue
		{
			public int AcceptType;
			public int AutoAcceptBox;
			public int CompleteMapID;
			public int CompleteNpcID;
			public int CompleteTalkID;
			public string Desc;
			public int GroupID;
			public int GroupType;
			public int ID;
			public int Index;
			public int NextID;
			public int OpenBackCover;
			public int OpenLevel;
			public int PrevID;
			public string QuestNum;
			public int RecommandLv;
			public int RewardID;
			public int ShowAutoCount;
			public int StartMapID;
			public int StartNpcID;
			public int StartTalkID;
			public string TargetDesc;
			public int TargetMapID;
			public int TargetMoveType;
			public int TargetOption1;
			public int TargetPercent;
			public int TargetPParamID;
			public int TargetType;
			public int TargetValue;
			public string Title;
		}
		public Data_QuestMain_Belzebue GetData_QuestMain_Belzebue(int id) { return _Row(GetAllData_QuestMain_Belzebue(), id); }
		public Dictionary<int, Data_QuestMain_Belzebue> GetAllData_QuestMain_Belzebue() { return _Table<Data_QuestMain_Belzebue>(); }

		public class Data_QuestReward
		{
			public int Assassin_ItemID_1;
			public int Assassin_Stack_1;
			public int BeyondExp;
			public int Exp;
			public int Gold;
			public int Gunslinger_ItemID_1;
			public int Gunslinger_Stack_1;
			public int Index;
			public int Mage_ItemID_1;
			public int Mage_Stack_1;
			public int RewardAmount_1;
			public int RewardAmount_2;
			public int RewardParam_1;
			public int RewardParam_2;
			public int RewardType_1;
			public int RewardType_2;
			public int Warrior_ItemID_1;
			public int Warrior_Stack_1;
		}
		public Data_QuestReward GetData_QuestReward(int id) { return _Row(GetAllData_QuestReward(), id); }
		public Dictionary<int, Data_QuestReward> GetAllData_QuestReward() { return _Table<Data_QuestReward>(); }

		public class Data_RVRExpSet
		{
			public int BeyondExp;
			public int ChearExp;
			public int Level;
			public int RVRReward;
		}
		public Data_RVRExpSet GetData_RVRExpSet(int id) { return _Row(GetAllData_RVRExpSet(), id); }
		public Dictionary<int, Data_RVRExpSet> GetAllData_RVRExpSet() { return _Table<Data_RVRExpSet>(); }

		public class Data_RVRMVPReward
		{
			public int Rank;
			public int RewardCoin;
			public int RewardItemAmount;
			public int RewardItemID;
			public int RVRReward;
		}
		public Data_RVRMVPReward GetData_RVRMVPReward(int id) { return _Row(GetAllData_RVRMVPReward(), id); }
		public Dictionary<int, Data_RVRMVPReward> GetAllData_RVRMVPReward() { return _Table<Data_RVRMVPReward>(); }

		public class Data_RVRReward
		{
			public int Reward_Invite;
			public int Reward_Join;
			public int Reward_Mvp;
			public int Reward_Win;
		}
		public Data_RVRReward GetData_RVRReward(int id) { return _Row(GetAllData_RVRReward(), id); }
		public Dictionary<int, Data_RVRReward> GetAllData_RVRReward() { return _Table<Data_RVRReward>(); }

		public class Data_RankBonusReward
		{
			public int BattlePowerBonusType;
			public int Index;
			public int MaxValue;
			public int MinValue;
			public int RewardCalcMeans;
		}
		public Data_RankBonusReward GetData_RankBonusReward(int id) { return _Row(GetAllData_RankBonusReward(), id); }
		public Dictionary<int, Data_RankBonusReward> GetAllData_RankBonusReward() { return _Table<Data_RankBonusReward>(); }

		public class Data_RankerBuff
		{
			public int Buff_Case;
			/// <summary>
			/// Buff_Desc and Buff_Title are ints and hold raw cells; only Buff_Icon is resource
			/// text.
			/// </summary>
			public int Buff_Desc;
			public string Buff_Icon;
			public int Buff_Title;
			public int BuffType01;
			public int BuffType02;
			public int ID;
			public int Maintain_Time;
			public int Ranker_Number;
		}
		public Data_RankerBuff GetData_RankerBuff(int id) { return _Row(GetAllData_RankerBuff(), id); }
		public Dictionary<int, Data_RankerBuff> GetAllData_RankerBuff() { return _Table<Data_RankerBuff>(); }

		public class Data_RankerMessage
		{
			public string ImageName;
			public int Message_Arkand;
			public int Message_Belzube;
			public int Output_Chat_Rank_Max;
			public int Output_Sys_Rank_Max;
			public int Ranker_Max;
			public int Ranker_Min;
			public int TreatmentType;
		}
		public Data_RankerMessage GetData_RankerMessage(int id) { return _Row(GetAllData_RankerMessage(), id); }
		public Dictionary<int, Data_RankerMessage> GetAllData_RankerMessage() { return _Table<Data_RankerMessage>(); }

		public class Data_RankingInfo
		{
			/// <summary>
			/// Compare_Name and Desc are ints and hold raw cells.
			/// </summary>
			public int Compare_Name;
			public int Desc;
			public int GroupType;
			public int Rank_Count;
			public int Type;
		}
		public Data_RankingInfo GetData_RankingInfo(int id) { return _Row(GetAllData_RankingInfo(), id); }
		public Dictionary<int, Data_RankingInfo> GetAllData_RankingInfo() { return _Table<Data_RankingInfo>(); }

		public class Data_RegularAttendReward
		{
			public string Desc;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_RegularAttendReward GetData_RegularAttendReward(int id) { return _Row(GetAllData_RegularAttendReward(), id); }
		public Dictionary<int, Data_RegularAttendReward> GetAllData_RegularAttendReward() { return _Table<Data_RegularAttendReward>(); }

		public class Data_RelaceSkill
		{
			public int RelaceID;
			public int SecondClass;
			public int SrcID;
		}
		public Data_RelaceSkill GetData_RelaceSkill(int id) { return _Row(GetAllData_RelaceSkill(), id); }
		public Dictionary<int, Data_RelaceSkill> GetAllData_RelaceSkill() { return _Table<Data_RelaceSkill>(); }

		public class Data_RelicOpenInfo
		{
			public int CostParam;
			public int OpenAmount;
			public int OpenCostType;
			public int OpenHour;
		}
		public Data_RelicOpenInfo GetData_RelicOpenInfo(int id) { return _Row(GetAllData_RelicOpenInfo(), id); }
		public Dictionary<int, Data_RelicOpenInfo> GetAllData_RelicOpenInfo() { return _Table<Data_RelicOpenInfo>(); }

		public class Data_ResourceLocalization
		{
			/// <summary>
			/// Every language field is a resource lookup; a cell with no matching resource reads as
			/// an empty string.
			/// </summary>
			public string English;
			public string Japanese;
			public string Korean;
			public string SimpleChinese;
			public string TraditionalChinese;
		}
		public Data_ResourceLocalization GetData_ResourceLocalization(int id) { return _Row(GetAllData_ResourceLocalization(), id); }
		public Dictionary<int, Data_ResourceLocalization> GetAllData_ResourceLocalization() { return _Table<Data_ResourceLocalization>(); }

		public class Data_ReturnUserAttendReward
		{
			public string Desc;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_ReturnUserAttendReward GetData_ReturnUserAttendReward(int id) { return _Row(GetAllData_ReturnUserAttendReward(), id); }
		public Dictionary<int, Data_ReturnUserAttendReward> GetAllData_ReturnUserAttendReward() { return _Table<Data_ReturnUserAttendReward>(); }

		public class Data_RewardGroupInfo
		{
			public int AssassinProp;
			public int Ceiling;
			public int DisplayOrder;
			public int Group;
			public int GunslingerProp;
			public int Index;
			public int MageProp;
			public int Repeat;
			public int RewardDisplay;
			public int RewardMax;
			public int RewardMin;
			public int RewardParam;
			public int RewardType;
			public int WarriorProp;
		}
		public Data_RewardGroupInfo GetData_RewardGroupInfo(int id) { return _Row(GetAllData_RewardGroupInfo(), id); }
		public Dictionary<int, Data_RewardGroupInfo> GetAllData_RewardGroupInfo() { return _Table<Data_RewardGroupInfo>(); }

		public class Data_RideElement
		{
			public int ElementID;
			public int ID;
			public int MaterialElementAmount1;
			public int MaterialElementAmount2;
			public int MaterialElementAmount3;
			public int MaterialElementID1;
			public int MaterialElementID2;
			public int MaterialElementID3;
			public int NeedGold;
			public int RideElementGetContentID1;
			public int RideElementGetContentID2;
			public int RideElementGetContentID3;
		}
		public Data_RideElement GetData_RideElement(int id) { return _Row(GetAllData_RideElement(), id); }
		public Dictionary<int, Data_RideElement> GetAllData_RideElement() { return _Table<Data_RideElement>(); }

		public class Data_RideEssence
		{
			public int BasicStat1;
			public int BasicStat2;
			public int BasicStatValue1;
			public int BasicStatValue2;
			public int EnchantNeedGold;
			public int EssenceEnchant;
			/// <summary>
			/// EssenceName is an int and holds the raw cell, while IconName is resource text.
			/// </summary>
			public int EssenceName;
			public int EssenceStar;
			public string IconName;
			public int ID;
			public int MaterialItemAmount1;
			public int MaterialItemAmount2;
			public int MaterialItemAmount3;
			public int MaterialItemAmount4;
			public int MaterialItemID1;
			public int MaterialItemID2;
			public int MaterialItemID3;
			public int MaterialItemID4;
			public int PromotionEssenceID;
		}
		public Data_RideEssence GetData_RideEssence(int id) { return _Row(GetAllData_RideEssence(), id); }
		public Dictionary<int, Data_RideEssence> GetAllData_RideEssence() { return _Table<Data_RideEssence>(); }

		public class Data_RideInfo
		{
			public int ApplySlope;
			public int CameraOffSet_Assassin;
			public int CameraOffSet_Gunslinger;
			public int CameraOffSet_Mage;
			public int CameraOffSet_Warrior;
			public int EvolutionMaterialItemID;
			public int EvolutionNeedGold;
			public int EvolutionRideID;
			public int Hide;
			public string IconName;
			public int ID;
			public int LabelHeight;
			public int MaterialItemAmount;
			public int MoveSpeed;
			/// <summary>
			/// Name is an int here and holds the raw cell, while IconName and PrefabName are
			/// resource text.
			/// </summary>
			public int Name;
			public int Order;
			public int PossessionStat_1;
			public int PossessionStat_2;
			public int PossessionStatValue_1;
			public int PossessionStatValue_2;
			public string PrefabName;
			public int RideStar;
			public string SpawnSoundName;
			public int StartEssenceID1;
			public int StartEssenceID2;
			public int StartEssenceID3;
		}
		public Data_RideInfo GetData_RideInfo(int id) { return _Row(GetAllData_RideInfo(), id); }
		public Dictionary<int, Data_RideInfo> GetAllData_RideInfo() { return _Table<Data_RideInfo>(); }

		public class Data_SecondClass
		{
			public int Bonus_Costume;
			public string Comment;
			public int CostItemAmount;
			public int CostItemID;
			public string Desc;
			public int HeroID;
			public string IconPortrait;
			public int ID;
			public string Name;
			public int SubNumber;
			public string TexImage_HallOfHero;
			public string TexImage_Select;
		}
		public Data_SecondClass GetData_SecondClass(int id) { return _Row(GetAllData_SecondClass(), id); }
		public Dictionary<int, Data_SecondClass> GetAllData_SecondClass() { return _Table<Data_SecondClass>(); }

		public class Data_SemiRegularAttendReward
		{
			public string Desc;
			public int RewardAmount;
			public int RewardParam;
			public int RewardType;
		}
		public Data_SemiRegularAttendReward GetData_SemiRegularAttendReward(int id) { return _Row(GetAllData_SemiRegularAttendReward(), id); }
		public Dictionary<int, Data_SemiRegularAttendReward> GetAllData_SemiRegularAttendReward() { return _Table<Data_SemiRegularAttendReward>(); }

		public class Data_ServerListInfo
		{
			public int Index;
			public string Name;
			public string RegionStrList;
			public int ServerID;
		}
		public Data_ServerListInfo GetData_ServerListInfo(int id) { return _Row(GetAllData_ServerListInfo(), id); }
		public Dictionary<int, Data_ServerListInfo> GetAllData_ServerListInfo() { return _Table<Data_ServerListInfo>(); }

		public class Data_SetItemInfo
		{
			public int BindHero;
			public string Name;
			public int SetBoots;
			public int SetChest;
			public int SetGlove;
			public int SetHead;
		}
		public Data_SetItemInfo GetData_SetItemInfo(int id) { return _Row(GetAllData_SetItemInfo(), id); }
		public Dictionary<int, Data_SetItemInfo> GetAllData_SetItemInfo() { return _Table<Data_SetItemInfo>(); }

		public class Data_ShareConstant
		{
			/// <summary>
			/// StringValue is the resource text named by its own cell, and Value is that column's
			/// raw cell; the two are separate columns.
			/// </summary>
			public string StringValue;
			public int Value;
		}
		public Data_ShareConstant GetData_ShareConstant(int id) { return _Row(GetAllData_ShareConstant(), id); }
		public Dictionary<int, Data_ShareConstant> GetAllData_ShareConstant() { return _Table<Data_ShareConstant>(); }

		public class Data_ShopADBase
		{
			public int ID;
			public string Image;
			public string Name;
			public int ShopBase;
			public int TabNum;
		}
		public Data_ShopADBase GetData_ShopADBase(int id) { return _Row(GetAllData_ShopADBase(), id); }
		public Dictionary<int, Data_ShopADBase> GetAllData_ShopADBase() { return _Table<Data_ShopADBase>(); }

		public class Data_ShopBase
		{
			public string Desc;
			public int ID;
			public string Image;
			public int IsTabSort;
			public string ShopName;
			/// <summary>
			/// TabIDs is a string, so its cell is read as resource text rather than as a list of
			/// numbers.
			/// </summary>
			public string TabIDs;
		}
		public Data_ShopBase GetData_ShopBase(int id) { return _Row(GetAllData_ShopBase(), id); }
		public Dictionary<int, Data_ShopBase> GetAllData_ShopBase() { return _Table<Data_ShopBase>(); }

		public class Data_ShopGoods
		{
			public int AppearanceTime;
			public int BuyLimitType;
			public int BuyLimitValue1;
			public string Desc;
			public int EventCollaboIndex;
			public string GoodsAccount;
			public int GoodsAmount;
			public string GoodsBackgroundImage;
			public string GoodsCustomizeImagePrefab;
			public string GoodsImage;
			public int GoodsLabel;
			public int GoodsParam;
			public int GoodsType;
			public int GroupIndex;
			public int ID_AD;
			public int Index;
			public int IsDisplay;
			/// <summary>
			/// The lower-case name binds only to a column spelled isOfferwall.
			/// </summary>
			public int isOfferwall;
			public int PriceAmount;
			public int PriceParam;
			public int PriceType;
			public int SalePriceAmount;
			public int ShowBadge;
			public int TabIndex;
			public int TabOrder;
		}
		public Data_ShopGoods GetData_ShopGoods(int id) { return _Row(GetAllData_ShopGoods(), id); }
		public Dictionary<int, Data_ShopGoods> GetAllData_ShopGoods() { return _Table<Data_ShopGoods>(); }

		public class Data_ShopGroup
		{
			public int Advice;
			public int DeliveryValue;
			public int DisplayCostParam1;
			public int DisplayCostParam2;
			public int DisplayCostParam3;
			public int DisplayCostParam4;
			public int DisplayCostType1;
			public int DisplayCostType2;
			public int DisplayCostType3;
			public int DisplayCostType4;
			public string GroupName;
			public int Index;
			public int Link_1;
			public int Link_2;
			public int Link_3;
			public int Link_4;
			public int Link_5;
			public int Link_6;
			public int Link_7;
			public int Link_8;
		}
		public Data_ShopGroup GetData_ShopGroup(int id) { return _Row(GetAllData_ShopGroup(), id); }
		public Dictionary<int, Data_ShopGroup> GetAllData_ShopGroup() { return _Table<Data_ShopGroup>(); }

		public class Data_ShopTab
		{
			public int ContentsControllID;
			public int DisplayCostParam1;
			public int DisplayCostParam2;
			public int DisplayCostParam3;
			public int DisplayCostParam4;
			public int DisplayCostType1;
			public int DisplayCostType2;
			public int DisplayCostType3;
			public int DisplayCostType4;
			public int GuildActiveLevelDesc;
			public string Image;
			public int Index;
			public int IsCash;
			public int IsCashMarket;
			public int IsRateInfo;
			public int IsShopDesc;
			public string Name;
			public int TabType;
		}
		public Data_ShopTab GetData_ShopTab(int id) { return _Row(GetAllData_ShopTab(), id); }
		public Dictionary<int, Data_ShopTab> GetAllData_ShopTab() { return _Table<Data_ShopTab>(); }

		public class Data_ShopTabGroup
		{
			/// <summary>
			/// BelongID is a string, so its cell is read as resource text.
			/// </summary>
			public string BelongID;
			public int GroupID;
			public string GroupName;
		}
		public Data_ShopTabGroup GetData_ShopTabGroup(int id) { return _Row(GetAllData_ShopTabGroup(), id); }
		public Dictionary<int, Data_ShopTabGroup> GetAllData_ShopTabGroup() { return _Table<Data_ShopTabGroup>(); }

		public class Data_ShortcutInfo
		{
			public int Param_1;
			public int Param_2;
		}
		public Data_ShortcutInfo GetData_ShortcutInfo(int id) { return _Row(GetAllData_ShortcutInfo(), id); }
		public Dictionary<int, Data_ShortcutInfo> GetAllData_ShortcutInfo() { return _Table<Data_ShortcutInfo>(); }

		public class Data_Skill
		{
			public int AlwaysRotateToTarget;
			public string AniMoveFile_1;
			public string AniMoveFile_2;
			public string AniMoveFile_3;
			public string AniMoveFile_4;
			public string AniMoveFile_5;
			public string AniName_1;
			public string AniName_2;
			public string AniName_3;
			public string AniName_4;
			public string AniName_5;
			public int AttackMaxDist;
			public int AttackMinDist;
			public int AttackType;
			public int AutoAttackDist;
			public int AvoidanceDelay;
			public int AvoidanceMethod;
			public int AvoidanceProbability;
			public int BattlePowerAdd;
			public int BattlePowerBase;
			public int BoneEffectStrength;
			public int BuffStore_Death;
			public int BuffStore_LogOut;
			public int BuffStore_Movement;
			public int CastingTime;
			public int ChannelingInterval;
			public int ChannelingTime;
			public int Cooltime;
			public int CoolTimeGroup;
			public int CustomParam_1;
			public int CustomParam_2;
			public int CustomParam_3;
			public int CustomParam_4;
			public string CustomStringParam_1;
			public int DamageTooltipAdd;
			public int DamageTooltipBase;
			public string DamageTooltipFormat;
			public int Dash;
			public string DashAniName;
			public string Desc;
			public int DisarmWeapon;
			public int Effect_1_1;
			public int Effect_1_1_P;
			public int Effect_1_2;
			public int Effect_1_2_P;
			public int Effect_2_1;
			public int Effect_2_1_P;
			public int Effect_2_2;
			public int Effect_2_2_P;
			public int Effect_3_1;
			public int Effect_3_1_P;
			public int Effect_3_2;
			public int Effect_3_2_P;
			public string Icon;
			public int ID;
			public int IsNoBlendIdleOnFinished;
			public int IsRangeSkill;
			public int MaxChargeTime;
			public string Name;
			public int NoAniMoveCollision_1;
			public int NoAniMoveCollision_2;
			public int NoAniMoveCollision_3;
			public int NoAniMoveCollision_4;
			public int NoAniMoveCollision_5;
			public int NoBlend_1;
			public int NoBlend_2;
			public int NoBlend_3;
			public int NoBlend_4;
			public int NoBlend_5;
			public int NoImmediatelyRotate;
			public int NoStartRotateToTarget;
			public int OwnerHero;
			public int Revocable;
			public int StackCnt;
			public int StartCooltimeOnFinished;
			public int Type;
		}
		public Data_Skill GetData_Skill(int id) { return _Row(GetAllData_Skill(), id); }
		public Dictionary<int, Data_Skill> GetAllData_Skill() { return _Table<Data_Skill>(); }

		public class Data_SkillCost
		{
			public int EnchantStep;
			public int Gold;
			public int GroupType;
			public int ItemCount;
			public int ItemID;
			public int SkillPoint;
		}
		public Data_SkillCost GetData_SkillCost(int id) { return _Row(GetAllData_SkillCost(), id); }
		public Dictionary<int, Data_SkillCost> GetAllData_SkillCost() { return _Table<Data_SkillCost>(); }

		public class Data_SkillEffect
		{
			public int AdditionBuff_ApplyID;
			public int AdditionBuff_ConditionID;
			public int AmplifierBuffID;
			public int AmplifierDamageType;
			public int AmplifierValue;
			public int ApplyMaxCount;
			public int ApplyScope;
			public int ApplyScopeParam_1;
			public int ApplyScopeParam_2;
			public int ApplyScopeParam_3;
			public int ApplyScopeParam_4;
			public int ApplyScopeParam_5;
			public int ApplyType;
			public int DeadType;
			public int DeadTypeElement;
			public int EffectAddParam_1;
			public int EffectAddParam_2;
			public int EffectAddParam_3;
			public int EffectAddParam_4;
			public int EffectAddParam_5;
			public int EffectAddParam_6;
			public int EffectParam_1;
			public int EffectParam_2;
			public int EffectParam_2_2;
			public int EffectParam_3;
			public int EffectParam_4;
			public int EffectParam_5;
			public int EffectParam_5_2;
			public int EffectParam_6;
			public int EffectType;
			public string HitFX;
			public int HitFXHasParent;
			public int HitFXPosType;
			public int HitFXRandomMaxAngle;
			public int HitFXRandomMinAngle;
			public string HitSFX_GasSkin;
			public string HitSFX_Hero;
			public string HitSFX_LeatherSkin;
			public string HitSFX_MetalSkin;
			public string HitSFX_RockSkin;
			public int ID;
			public int NextEffectDelayTime;
			public int NextEffectID;
		}
		public Data_SkillEffect GetData_SkillEffect(int id) { return _Row(GetAllData_SkillEffect(), id); }
		public Dictionary<int, Data_SkillEffect> GetAllData_SkillEffect() { return _Table<Data_SkillEffect>(); }

		public class Data_SkillLearnData
		{
			public int BattlePowerCoefficient;
			public int LearnLevel;
			public int MaxLevelup;
			public int RequireChargeCount;
			public int SkillCostID;
			public int SkillID;
			public int Type;
		}
		public Data_SkillLearnData GetData_SkillLearnData(int id) { return _Row(GetAllData_SkillLearnData(), id); }
		public Dictionary<int, Data_SkillLearnData> GetAllData_SkillLearnData() { return _Table<Data_SkillLearnData>(); }

		public class Data_SocialActionInfo
		{
			public string AniName;
			public string FxName;
			public string IconName;
			public int ID;
			public int Order;
			public int OwnerHero;
			public int Type;
		}
		public Data_SocialActionInfo GetData_SocialActionInfo(int id) { return _Row(GetAllData_SocialActionInfo(), id); }
		public Dictionary<int, Data_SocialActionInfo> GetAllData_SocialActionInfo() { return _Table<Data_SocialActionInfo>(); }

		public class Data_SocketInfo
		{
			public int CommissionGoldValue;
			public int ConditionItem;
			public int ConditionItemValue;
			public int ItemGrade;
			public int ItemMiddleCategory;
			public int SocketNumber;
		}
		public Data_SocketInfo GetData_SocketInfo(int id) { return _Row(GetAllData_SocketInfo(), id); }
		public Dictionary<int, Data_SocketInfo> GetAllData_SocketInfo() { return _Table<Data_SocketInfo>(); }

		public class Data_SpecialAttendReward
		{
			public string BackImage;
			public int CopyRight;
			public string Desc;
			public string EventDesc;
			public int EventID;
			public string EventTitle;
			public int EventType;
			public string GoodsImage;
			public int Index;
			public string ItemNameColor;
			public int RewardParam;
			public int RewardType;
		}
		public Data_SpecialAttendReward GetData_SpecialAttendReward(int id) { return _Row(GetAllData_SpecialAttendReward(), id); }
		public Dictionary<int, Data_SpecialAttendReward> GetAllData_SpecialAttendReward() { return _Table<Data_SpecialAttendReward>(); }

		public class Data_SpellPattern
		{
			public string FX;
			public int Grade;
			public string Icon;
			public int ID;
			public string Name;
			public int StatID_01;
			public int StatID_02;
			public int StatID_03;
			public int StatValue_01;
			public int StatValue_02;
			public int StatValue_03;
		}
		public Data_SpellPattern GetData_SpellPattern(int id) { return _Row(GetAllData_SpellPattern(), id); }
		public Dictionary<int, Data_SpellPattern> GetAllData_SpellPattern() { return _Table<Data_SpellPattern>(); }

		public class Data_SpellPatternEXP
		{
			public int AccEXP;
			public int Index;
			public int Level;
			public int OpenSlot;
			public int Page;
		}
		public Data_SpellPatternEXP GetData_SpellPatternEXP(int id) { return _Row(GetAllData_SpellPatternEXP(), id); }
		public Dictionary<int, Data_SpellPatternEXP> GetAllData_SpellPatternEXP() { return _Table<Data_SpellPatternEXP>(); }

		public class Data_SpellPatternGradeSum
		{
			public int GradeSum;
			public int StatID_01;
			public int StatID_02;
			public int StatID_03;
			public int StatValue_01;
			public int StatValue_02;
			public int StatValue_03;
		}
		public Data_SpellPatternGradeSum GetData_SpellPatternGradeSum(int id) { return _Row(GetAllData_SpellPatternGradeSum(), id); }
		public Dictionary<int, Data_SpellPatternGradeSum> GetAllData_SpellPatternGradeSum() { return _Table<Data_SpellPatternGradeSum>(); }

		public class Data_SpellPatternPage
		{
			public int Dia;
			public int Dia_Fixed;
			public int Dia_Fixed_Add;
			public int Dia_Level;
			public int Gold;
			public int Gold_Fixed;
			public int Gold_Fixed_Add;
			public int Gold_Level;
			public int Item_Fixed;
			public int Item_Fixed_Add;
			public int Item_Level;
			public int ItemAmount;
			public int ItemID;
			public int Ruby;
			public int Ruby_Fixed;
			public int Ruby_Fixed_Add;
			public int Ruby_Level;
		}
		public Data_SpellPatternPage GetData_SpellPatternPage(int id) { return _Row(GetAllData_SpellPatternPage(), id); }
		public Dictionary<int, Data_SpellPatternPage> GetAllData_SpellPatternPage() { return _Table<Data_SpellPatternPage>(); }

		public class Data_StatCorrection
		{
			public int CorrectionValue;
			public int Group;
			public int SourceStatID;
			public int TargetStatID;
		}
		public Data_StatCorrection GetData_StatCorrection(int id) { return _Row(GetAllData_StatCorrection(), id); }
		public Dictionary<int, Data_StatCorrection> GetAllData_StatCorrection() { return _Table<Data_StatCorrection>(); }

		public class Data_StatCorrectionByAncientPower
		{
			public int Group;
			public int MinValue;
			public int StatID;
		}
		public Data_StatCorrectionByAncientPower GetData_StatCorrectionByAncientPower(int id) { return _Row(GetAllData_StatCorrectionByAncientPower(), id); }
		public Dictionary<int, Data_StatCorrectionByAncientPower> GetAllData_StatCorrectionByAncientPower() { return _Table<Data_StatCorrectionByAncientPower>(); }

		public class Data_StatCorrectionPerMode
		{
			public int Group;
			public int MinValue;
			public int Mode;
			public int StatID;
			public int TargetMapID;
		}
		public Data_StatCorrectionPerMode GetData_StatCorrectionPerMode(int id) { return _Row(GetAllData_StatCorrectionPerMode(), id); }
		public Dictionary<int, Data_StatCorrectionPerMode> GetAllData_StatCorrectionPerMode() { return _Table<Data_StatCorrectionPerMode>(); }

		public class Data_StatInfo
		{
			public int ID;
			public int Index;
			public int LimitValue;
			public int MinValue;
			/// <summary>
			/// Name is an int and holds the raw cell.
			/// </summary>
			public int Name;
			public int ResultStatID;
			public int ViewType;
		}
		public Data_StatInfo GetData_StatInfo(int id) { return _Row(GetAllData_StatInfo(), id); }
		public Dictionary<int, Data_StatInfo> GetAllData_StatInfo() { return _Table<Data_StatInfo>(); }

		public class Data_StatRewardMarkOrder
		{
			public int StatReward;
		}
		public Data_StatRewardMarkOrder GetData_StatRewardMarkOrder(int id) { return _Row(GetAllData_StatRewardMarkOrder(), id); }
		public Dictionary<int, Data_StatRewardMarkOrder> GetAllData_StatRewardMarkOrder() { return _Table<Data_StatRewardMarkOrder>(); }

		public class Data_StochasticSkill
		{
			public int CasterFXAttachType;
			public string CasterFXName;
			/// <summary>
			/// This field is set through Enum.ToObject, so a cell outside FXPosType's defined
			/// members is stored as it is.
			/// </summary>
			public FXPosType CasterFXPosType;
			public int ProbabilityMax;
			public int ShowHeroFX;
			public int SkillID;
			public int StochasticTriggerType;
			public int TargetFXAttachType;
			public string TargetFXName;
			/// <summary>
			/// Set the same way as CasterFXPosType, with no check against the defined members.
			/// </summary>
			public FXPosType TargetFXPosType;
		}
		public Data_StochasticSkill GetData_StochasticSkill(int id) { return _Row(GetAllData_StochasticSkill(), id); }
		public Dictionary<int, Data_StochasticSkill> GetAllData_StochasticSkill() { return _Table<Data_StochasticSkill>(); }

		public class Data_StoryDungeonList
		{
			public int Hell;
			public int Index;
			/// <summary>
			/// Name is an int and holds the raw cell, not resource text.
			/// </summary>
			public int Name;
			public int Nightmare;
			public int Normal;
		}
		public Data_StoryDungeonList GetData_StoryDungeonList(int id) { return _Row(GetAllData_StoryDungeonList(), id); }
		public Dictionary<int, Data_StoryDungeonList> GetAllData_StoryDungeonList() { return _Table<Data_StoryDungeonList>(); }

		public class Data_SubMenuUIControll
		{
			public int Enabled;
			public int MapType;
			public int Msg;
			public int SubMenuType;
			public int TargetMapID;
		}
		public Data_SubMenuUIControll GetData_SubMenuUIControll(int id) { return _Row(GetAllData_SubMenuUIControll(), id); }
		public Dictionary<int, Data_SubMenuUIControll> GetAllData_SubMenuUIControll() { return _Table<Data_SubMenuUIControll>(); }

		public class Data_SuccessionProbUpInfo
		{
			public int ItemID;
			public int Prob;
		}
		public Data_SuccessionProbUpInfo GetData_SuccessionProbUpInfo(int id) { return _Row(GetAllData_SuccessionProbUpInfo(), id); }
		public Dictionary<int, Data_SuccessionProbUpInfo> GetAllData_SuccessionProbUpInfo() { return _Table<Data_SuccessionProbUpInfo>(); }

		public class Data_SupportLanguage
		{
			public string BadWordDataFileName;
			public string BadWordNameDataFileName;
			public string FontName;
			public int IsDefault;
			public string Language;
			public string LanguageDataFileName;
			public string Name;
			public string SoundCodeCutscene;
			public string SoundCodeTalkBox;
			public string SoundCodeTimeline;
			public string TitlePrefab;
			public int Type;
		}
		public Data_SupportLanguage GetData_SupportLanguage(int id) { return _Row(GetAllData_SupportLanguage(), id); }
		public Dictionary<int, Data_SupportLanguage> GetAllData_SupportLanguage() { return _Table<Data_SupportLanguage>(); }

		public class Data_SystemMessage
		{
			public string ServerFormat;
		}
		public Data_SystemMessage GetData_SystemMessage(int id) { return _Row(GetAllData_SystemMessage(), id); }
		public Dictionary<int, Data_SystemMessage> GetAllData_SystemMessage() { return _Table<Data_SystemMessage>(); }

		public class Data_SystemMsgInfo
		{
			public int OutputChat;
			public int RepeatLimit;
			public string Sound;
			public int UI_Location;
		}
		public Data_SystemMsgInfo GetData_SystemMsgInfo(int id) { return _Row(GetAllData_SystemMsgInfo(), id); }
		public Dictionary<int, Data_SystemMsgInfo> GetAllData_SystemMsgInfo() { return _Table<Data_SystemMsgInfo>(); }

		public class Data_TalismanBase
		{
			public int TalismanHeight;
			public int TalismanItemID;
			/// <summary>
			/// TalismanPrefeb is an int and holds the raw cell, not resource text.
			/// </summary>
			public int TalismanPrefeb;
			public int TalismanWidth;
		}
		public Data_TalismanBase GetData_TalismanBase(int id) { return _Row(GetAllData_TalismanBase(), id); }
		public Dictionary<int, Data_TalismanBase> GetAllData_TalismanBase() { return _Table<Data_TalismanBase>(); }

		public class Data_TalismanEnchantInfo
		{
			public int EnchantLevel;
			public int EnchantProb;
			public int EventEnchantProb_01;
			public int EventEnchantProb_02;
			public int MarterialTalismanValue;
			public int TalismanEnchantCostType_01;
			public int TalismanEnchantValue_01;
			public int TalismanEnchantValue_02;
			public int TalismanLvGroup;
		}
		public Data_TalismanEnchantInfo GetData_TalismanEnchantInfo(int id) { return _Row(GetAllData_TalismanEnchantInfo(), id); }
		public Dictionary<int, Data_TalismanEnchantInfo> GetAllData_TalismanEnchantInfo() { return _Table<Data_TalismanEnchantInfo>(); }

		public class Data_TalismanStatBase
		{
			public int StatBase;
			public int StatBaseValue;
		}
		public Data_TalismanStatBase GetData_TalismanStatBase(int id) { return _Row(GetAllData_TalismanStatBase(), id); }
		public Dictionary<int, Data_TalismanStatBase> GetAllData_TalismanStatBase() { return _Table<Data_TalismanStatBase>(); }

		public class Data_TalismanStatEnchant
		{
			public int EnchantValue_01;
			public int EnchantValue_02;
			public int EnchantValue_03;
			public int EnchantValue_04;
			public int EnchantValue_05;
			public int EnchantValue_06;
			public int EnchantValue_07;
			public int EnchantValue_08;
			public int EnchantValue_09;
			public int EnchantValue_10;
			public int StatID;
		}
		public Data_TalismanStatEnchant GetData_TalismanStatEnchant(int id) { return _Row(GetAllData_TalismanStatEnchant(), id); }
		public Dictionary<int, Data_TalismanStatEnchant> GetAllData_TalismanStatEnchant() { return _Table<Data_TalismanStatEnchant>(); }

		public class Data_TalismanSuccessionInfo
		{
			public int EventSuccessionProb_01;
			public int EventSuccessionProb_02;
			public int SuccessionProb;
			public int TalismanLvGroup;
			public int TalismanSuccessionCostType_01;
			public int TalismanSuccessionValue_01;
			public int TalismanSuccessionValue_02;
			public int TargetTalismanLvGroup;
		}
		public Data_TalismanSuccessionInfo GetData_TalismanSuccessionInfo(int id) { return _Row(GetAllData_TalismanSuccessionInfo(), id); }
		public Dictionary<int, Data_TalismanSuccessionInfo> GetAllData_TalismanSuccessionInfo() { return _Table<Data_TalismanSuccessionInfo>(); }

		public class Data_Talk
		{
			public string BgPrefabPath;
			public string CutSceneName;
			public string Desc;
			public int ID;
			public string ModelAni1;
			public string ModelAni2;
			public int NextTalkID;
			public string RandomDesc1;
			public string RandomDesc2;
			public string RandomDesc3;
			public string RandomDesc4;
			public string SoundName;
			public string SoundName1;
			public string SoundName2;
			public string SoundName3;
			public string SoundName4;
			public int SpeakerActive1;
			public int SpeakerActive2;
			public string SpeakerName1;
			public string SpeakerName2;
			public int TalkBoxType;
			public string TalkerName;
			public string TalkerName2;
		}
		public Data_Talk GetData_Talk(int id) { return _Row(GetAllData_Talk(), id); }
		public Dictionary<int, Data_Talk> GetAllData_Talk() { return _Table<Data_Talk>(); }

		public class Data_TermGoods
		{
			public string Desc;
		}
		public Data_TermGoods GetData_TermGoods(int id) { return _Row(GetAllData_TermGoods(), id); }
		public Dictionary<int, Data_TermGoods> GetAllData_TermGoods() { return _Table<Data_TermGoods>(); }

		public class Data_TextCutScene
		{
			public string Desc;
		}
		public Data_TextCutScene GetData_TextCutScene(int id) { return _Row(GetAllData_TextCutScene(), id); }
		public Dictionary<int, Data_TextCutScene> GetAllData_TextCutScene() { return _Table<Data_TextCutScene>(); }

		public class Data_TextTable
		{
			public string Desc;
		}
		public Data_TextTable GetData_TextTable(int id) { return _Row(GetAllData_TextTable(), id); }
		public Dictionary<int, Data_TextTable> GetAllData_TextTable() { return _Table<Data_TextTable>(); }

		public class Data_TitleBonus
		{
			public int Bonus;
			public int Category;
			public string CategoryName;
			public string Icon;
			public int Index;
			public int StatType;
			public int Step;
			public int Terms;
		}
		public Data_TitleBonus GetData_TitleBonus(int id) { return _Row(GetAllData_TitleBonus(), id); }
		public Dictionary<int, Data_TitleBonus> GetAllData_TitleBonus() { return _Table<Data_TitleBonus>(); }

		public class Data_TitleData
		{
			public string Desc;
			public int ID;
			public int TitleAllianceType;
			public int TitleGroupType;
			public string TitleName;
		}
		public Data_TitleData GetData_TitleData(int id) { return _Row(GetAllData_TitleData(), id); }
		public Dictionary<int, Data_TitleData> GetAllData_TitleData() { return _Table<Data_TitleData>(); }

		public class Data_TownControlPad
		{
			public int Alliance;
			public string Area_Name;
			public int ContentsControllID;
			public int Control_Pad;
			public string Icon;
			/// <summary>
			/// Icon_Text is an int and holds the raw cell, while Icon and Area_Name are resource
			/// text.
			/// </summary>
			public int Icon_Text;
			public int NPC_ID;
		}
		public Data_TownControlPad GetData_TownControlPad(int id) { return _Row(GetAllData_TownControlPad(), id); }
		public Dictionary<int, Data_TownControlPad> GetAllData_TownControlPad() { return _Table<Data_TownControlPad>(); }

		public class Data_TributePoint
		{
			public int DailyLimit;
			public int TributePointValue;
			public int Value;
		}
		public Data_TributePoint GetData_TributePoint(int id) { return _Row(GetAllData_TributePoint(), id); }
		public Dictionary<int, Data_TributePoint> GetAllData_TributePoint() { return _Table<Data_TributePoint>(); }

		public class Data_UnidentifiedItemInfo
		{
			public int Group1;
			public int IsBagOpenType;
			public int IsChoiceReward;
			public int IsMailOpenType;
			public int ItemID;
			public int StartGrade;
		}
		public Data_UnidentifiedItemInfo GetData_UnidentifiedItemInfo(int id) { return _Row(GetAllData_UnidentifiedItemInfo(), id); }
		public Dictionary<int, Data_UnidentifiedItemInfo> GetAllData_UnidentifiedItemInfo() { return _Table<Data_UnidentifiedItemInfo>(); }

		public class Data_UniqueEnchantBase
		{
			public int Grade;
			public int UniqueConditionLv;
			public int UniqueCostGold;
			public int UniqueCostItem01;
			public int UniqueCostItem02;
			public int UniqueCostItem03;
			public int UniqueCostItemValue01;
			public int UniqueCostItemValue02;
			public int UniqueCostItemValue03;
		}
		public Data_UniqueEnchantBase GetData_UniqueEnchantBase(int id) { return _Row(GetAllData_UniqueEnchantBase(), id); }
		public Dictionary<int, Data_UniqueEnchantBase> GetAllData_UniqueEnchantBase() { return _Table<Data_UniqueEnchantBase>(); }

		public class Data_WarPointByClass
		{
			public int DonationWarPoint_Dia;
			public int DonationWarPoint_Gold;
		}
		public Data_WarPointByClass GetData_WarPointByClass(int id) { return _Row(GetAllData_WarPointByClass(), id); }
		public Dictionary<int, Data_WarPointByClass> GetAllData_WarPointByClass() { return _Table<Data_WarPointByClass>(); }

		public class Data_WingBonus
		{
			public int BonusOption_1;
			public int BonusOption_1Value;
			public int BonusOption_2;
			public int BonusOption_2Value;
			public int BonusOption_3;
			public int BonusOption_3Value;
			public int WingPossession;
		}
		public Data_WingBonus GetData_WingBonus(int id) { return _Row(GetAllData_WingBonus(), id); }
		public Dictionary<int, Data_WingBonus> GetAllData_WingBonus() { return _Table<Data_WingBonus>(); }

		public class Data_WingInfo
		{
			public int AssassinScale;
			public int BasicOption;
			public int BasicOptionValue;
			public int BasicOptionValueAdd;
			public string Desc;
			public int Grade;
			public int GunSlingerScale;
			public int Hide;
			public string IconName;
			public int ID;
			public string Link_Data_File;
			public int ListGroup;
			public int MageScale;
			public int MaxLevel;
			public string Name;
			public int Order;
			public string PrefabName;
			public int SubOption_1;
			public int SubOption_2;
			public int SubOptionValue_1;
			public int SubOptionValue_2;
			public int SubOptionValueAdd_1;
			public int SubOptionValueAdd_2;
			public int TranscendenceResultID;
			public int WarriorScale;
		}
		public Data_WingInfo GetData_WingInfo(int id) { return _Row(GetAllData_WingInfo(), id); }
		public Dictionary<int, Data_WingInfo> GetAllData_WingInfo() { return _Table<Data_WingInfo>(); }

		public class Data_WingLevel
		{
			public int Ether;
			public int Level;
		}
		public Data_WingLevel GetData_WingLevel(int id) { return _Row(GetAllData_WingLevel(), id); }
		public Dictionary<int, Data_WingLevel> GetAllData_WingLevel() { return _Table<Data_WingLevel>(); }

		public class Data_WingPromotion
		{
			public int NeedGold;
			public int NeedItemAmount_1;
			public int NeedItemAmount_2;
			public int NeedItemAmount_3;
			public int NeedItemAmount_4;
			public int NeedItemID_1;
			public int NeedItemID_2;
			public int NeedItemID_3;
			public int NeedItemID_4;
			public int TranscendenceResultID;
		}
		public Data_WingPromotion GetData_WingPromotion(int id) { return _Row(GetAllData_WingPromotion(), id); }
		public Dictionary<int, Data_WingPromotion> GetAllData_WingPromotion() { return _Table<Data_WingPromotion>(); }

		public class Data_WingStatEffect
		{
			public int EffectStat_1;
			public int EffectStat_2;
			public int EffectStatValue_1;
			public int EffectStatValue_2;
			public int LevelEffectStep;
			public int MaxEther;
			public int MaxLevelSum;
			public int MinLevelSum;
		}
		public Data_WingStatEffect GetData_WingStatEffect(int id) { return _Row(GetAllData_WingStatEffect(), id); }
		public Dictionary<int, Data_WingStatEffect> GetAllData_WingStatEffect() { return _Table<Data_WingStatEffect>(); }

		public class Data_WorldSingleEventCaseTable
		{
			public int AllianceType;
			public int EndConditionValue1;
		}
		public Data_WorldSingleEventCaseTable GetData_WorldSingleEventCaseTable(int id) { return _Row(GetAllData_WorldSingleEventCaseTable(), id); }
		public Dictionary<int, Data_WorldSingleEventCaseTable> GetAllData_WorldSingleEventCaseTable() { return _Table<Data_WorldSingleEventCaseTable>(); }
	}
}
