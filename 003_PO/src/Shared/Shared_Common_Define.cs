using System;
using System.Collections.Generic;

namespace Shared
{
    public class CostSet
    {
        /// <summary>
        /// Single byte, so at most 256 distinct cost kinds; Param and Amount are read according to
        /// this value.
        /// </summary>
        public byte Type;
        public int Param;
        public int Amount;
    }

    public class CostData
    {
        /// <summary>
        /// Null unless the record was filled with a cost; readers should check before using Type,
        /// Param or Amount.
        /// </summary>
        public CostSet CostSet;
        public int ChargedRemainTime;
    }

    public class ExpLevelData
	{
        public int HeroExp;
        public int HeroLevel;      
        public int AwakenLevel;     // 각성레벨
        /// <summary>
        /// Awaken and beyond experience are long while HeroExp is int, so do not copy them into
        /// HeroExp without a range check.
        /// </summary>
        public long AwakenExp;      // 각성경험치
        /// <summary>
        /// One field carries either a hero index or an account index, so the reader must know from
        /// context which one was sent.
        /// </summary>
        public int ObjectIdx;		// HIDX or AIDX

		public int BeyondLevel;     // 초월레벨
		public long BeyondExp;      // 초월경험치
    }

    public class _HeroShapeData
    {
        public long HIDX;
        /// <summary>
        /// Shape lists start empty, never null, so a record with no shape parts yields empty lists
        /// rather than a null dereference.
        /// </summary>
        public List<short> Face = new List<short>();    // 얼굴
        public List<short> Body = new List<short>();    // 바디
        public List<short> Makeup = new List<short>();  // 메이크업
    }

    public class GameResult
	{
		public byte ClearType;
		public int DungeonPParamID;
		public byte RankType;
		public int ClearTime;
        public int StartParam;
		public int AcquirePoint;
		public int AcquireGold;
		public int AcquireExp;
		public int AcquireBeyondExp; // 초월경험치
		public ExpLevelData ExpLevelData;
        /// <summary>
        /// Result lists are created empty here, so a result with no costs or items can be iterated
        /// without a null check.
        /// </summary>
        public List<CostData> CostDatas = new List<CostData>();
        public List<ItemData> UpdateItems = new List<ItemData>();
	}

    public class QuickClearReward
	{
        public int Round;
        /// <summary>
        /// Starts empty; a round with no rewards keeps an empty list rather than null.
        /// </summary>
        public List<CostSet> Rewards = new List<CostSet>();
	}

    public class ChatData
	{
		public ChatType ChatType;
		public ChannelType ChannelType;
		public string FromHeroName;
        public long FromHIDX;
		public string Content;
	}

    public class SkillData
    {
        public int PParamID;
        public byte Level;
        public byte AddLevel;
    }

    public class PassiveData
    {
        public int ID;
        public int Level;
        public byte AddLevel;
    }

    public class CostumeData
    {
        public long CostumeIdx;
        public int PParamID;
        public short EnchantLevel;
        public bool IsEquipped;
    }

    public class GuildSimpleData
	{
		public long GIDX;
		public string GuildName;
		public int EmblemSymbol;
        public int EmblemBackground;
        /// <summary>
        /// Ranking and MVP type repeat the guild war fields of GuildData, so both records must be
        /// updated together when the war result changes.
        /// </summary>
        public int WarRanking;          // 길드전 순위
        public byte WarMvpType;         // 길드전 Mvp 타입
    }

    public class HeroData
	{
        public long HIDX;
        public int PParamID;
        public string HeroName;
        public byte AllianceType;
        public short Level;
        public int Exp;
        public int BeyondLevel;
        public long BeyondExp;
        public int HP;
        public int LastZonePParamID;
        public float LastPosX;
        public float LastPosZ;
        /// <summary>
        /// Direction is held in one byte, so the angle is quantised to 256 steps and must be scaled
        /// back before use as degrees.
        /// </summary>
        public byte LastDirAngle;
        public int UltimateGaugeChargeItemRemainTime;
        public GuildSimpleData GuildSimpleData;
        public int BattlePower;
        public int BPBonusAbilityIndex;
        public _HeroShapeData HeroShapeData;
        /// <summary>
        /// These flags are bytes, not bool, so any nonzero value must be treated the same way as
        /// one.
        /// </summary>
        public byte IsChangeHeroShapDataAble;
        public byte IsChangeHeroNameAble;
        public byte Privilege;          // 관리자 권한 enum PlayerPrivilegeType
        public byte FactionGroupType;   // 그룹 구분
        public int SecondClassID;       // 서브직업
        /// <summary>
        /// Quick slot lists start empty; an unassigned hero has empty lists, not null ones.
        /// </summary>
        public List<int> ItemQuickSlotPParamIDs = new List<int>();
        public List<int> SkillQuickSlotPParamIDs = new List<int>();
        public List<SkillData> SkillDataList = new List<SkillData>();
        public List<ItemData> EquippedItemList = new List<ItemData>();
        public List<PassiveData> PassiveDataList = new List<PassiveData>();
        /// <summary>
        /// Stored as a byte, so the ChatState values must fit in 0 to 255.
        /// </summary>
        public byte ChatState;          // APP_SVRREP::enum ChatState
    }

    public class UnitSimpleStat
    {
        public byte StatTypeIndex;
        public byte StatValueIndex;
        public int Value;
    }

    public class HeroSkillSyncData
	{
		public float Time;
		public int SkillPParamID;
		public byte SkillSyncDataType;
		public float PosX;
		public float PosZ;
        /// <summary>
        /// A free-form string; null is possible when the sender sets nothing.
        /// </summary>
        public string Data_Str; // 개발중 컨텐츠 테스트용 문자열
    }	

    public class HeroSkillFinishData
	{
		public float Time;
		public int SkillPParamID;
	}

    public class RideData
    {
        public long Idx;
        public int PParamID;
        public byte EnchantLevel;
        public bool IsEquipped;
        public List<int> RideEssencePParamIDs = new List<int>();
        public bool IsLoad;
    }

    public class HeroVisibleData
    {
        public byte ShowHelmet;         // 투구
        public byte ShowWing;           // 날개
        public byte ShowSecondClassDress;// 클래스 의상
    }

    public class ZoneHeroData
    {
        public int UnitIdx;
        public byte AllianceType;
        public int PParamID;
        public string Name;
        public short Level;
        public float PosX;
        public float PosZ;
        /// <summary>
        /// Same one-byte direction encoding as LastDirAngle in HeroData.
        /// </summary>
        public byte Angle;
        public int AllianceClassesPParamID;
        public List<int> EquippedItems = new List<int>();
        /// <summary>
        /// Costumes pair an int with a short, while items are bare ints, so the two lists cannot
        /// share one handler.
        /// </summary>
        public List<IntShortPair> EquippedCostumes = new List<IntShortPair>();
        public int EquippedWing;
        public int DisplayWing;
        public int LoadRide;
        public int DisplayRide;
        public IntBytePair EquippedFairy;
        public byte EquippedWeaponBreakCount;
        public GuildSimpleData GuildSimpleData;
        public int SelectedTitlePParamID;
        public HeroVisibleData HeroVisibleData;
        public _HeroShapeData HeroShapeData;
        /// <summary>
        /// The lower-case name differs from BuffList in MonsterSpawnData; serializers keyed on
        /// field name must use the exact spelling.
        /// </summary>
        public List<BuffData> buffList = new List<BuffData>();
        public int HP;
        public byte state;
        /// <summary>
        /// Both a per-zone unit index and a persistent hero index exist; UnitIdx changes per zone,
        /// HeroIDX does not.
        /// </summary>
        public long HeroIDX;
        public byte FactionGroupType;   // 그룹 구분
        public int SecondClassID;       // 서브직업
    }

	public class HeroLeaveSectorData
	{
		public int ObjectIDX;
	}

    public class HeroAttackTagetData
    {
        public int TargetUnitIdx;
        public int Damage;
    }

    public class MonsterSpawnData
	{
		public int PParamID;
		public int UnitIdx;
		public byte State;
		/// <summary>
		/// HP here is long while ZoneHeroData.HP is int, so values above int range only fit on the
		/// monster side.
		/// </summary>
		public long CurrentHP;
		public int ExtDataIndexInDungeon;
		public UnityEngine.Vector3 Position;
		public UnityEngine.Vector3 Direction;
        public List<BuffData> BuffList = new List<BuffData>();
        public byte FactionGroupType;   // 그룹 구분
    }

    public class UnitMoveSyncData
    {
        public int UnitIdx;
        public byte State;
        /// <summary>
        /// Time is in milliseconds as an int, so about 24.8 days of elapsed time fit before
        /// overflow.
        /// </summary>
        public int TimeMS;
        public UnityEngine.Vector3 Position;
        /// <summary>
        /// Position and LastPosition together give the segment travelled since the previous sync.
        /// </summary>
        public UnityEngine.Vector3 LastPosition;
    }

	public class UnitDamagedData
	{
		public int AttackID;
		public int AttackUnitIdx;
		public int TargetUnitIdx;
		public bool IsCritical;
		public bool IsEvade;
		public bool IsLifeSteal;
		public bool IsMagicStone;
		/// <summary>
		/// Long HP beside int Damage: one hit is limited to int range, the remaining HP is not.
		/// </summary>
		public long CurrentHP;
		public int Damage;
		public int SkillPParamID;
		public int SkillEffectPParamID;
        public byte ElementalType;
        public int BuffPParamID;
        public bool IsFairyAttack;
        /// <summary>
        /// Lower-case start unlike the other flags; keep the spelling when matching serialized
        /// names.
        /// </summary>
        public bool byStochasticSkill;
    }

    public class MonsterEngagePositionData
	{
		public int MonsterUnitIdx;
		public UnityEngine.Vector3 Position;
        public int TimeMS;
	}

    public class MonsterEngageAttackData
    {
        public int MonsterUnitIdx;
        public int SkillPParamID;
        public UnityEngine.Vector3 Position;
        public UnityEngine.Vector3 Direction;
		/// <summary>
		/// The two lists are filled separately and need not be of equal length.
		/// </summary>
		public List<int> TargetUnitIdxLists = new List<int>();
		public List<UnityEngine.Vector3> SkillPosLists = new List<UnityEngine.Vector3>();
    }

	public class MonsterEngageAttackData_UpdatePositions
	{
		public int MonsterUnitIdx;
		public int SkillPParamID;
		/// <summary>
		/// Carries only positions, so the target list from the original attack stays as it was.
		/// </summary>
		public List<UnityEngine.Vector3> SkillPosLists = new List<UnityEngine.Vector3>();
	}

	public class MonsterEngageAttackData_UpdateTargets
	{
		public int MonsterUnitIdx;
		public int SkillPParamID;
		/// <summary>
		/// Carries only targets, so the skill positions from the original attack stay as they were.
		/// </summary>
		public List<int> TargetUnitIdxLists = new List<int>();
	}

    public class FairyAttackData
    {
        public int HeroObjectIdx;
        public int SkillPParamID;
        public int Energy;
        public UnityEngine.Vector3 Position;
        public UnityEngine.Vector3 Direction;
    }    

    public class HeroQuestData
    {
        public byte QuestCategory;
        public int QuestPParamID;
        public int ProgressCount;
        public QuestState State;
    }

    public class HeroZoneData
    {
        public long HIDX;
        public int HeroPParamID;
        public short Level;
        public string HeroName;
        public int ZonePParamID;
        /// <summary>
        /// Unlike most records this one carries Y as well as X and Z.
        /// </summary>
        public float fPosX;
        public float fPosY;
        public float fPosZ;
        public int SecondClassID;       // 서브직업
    }

	public class PartyHeroRecommendData
	{
		public HeroZoneData HeroZoneData;
		public int BattlePower;
	}

	public class PartyInfoBase
	{
		public byte EnableApply;
		public short AcceptableLevel;
		public string PartyComment;

		public byte MapType;
	}

	public class PartyInfoData
	{
		public PartyInfoBase PartyInfoBase;
		public int PartyIdx;
		/// <summary>
		/// A byte count caps the party at 255 members.
		/// </summary>
		public byte PartyMemberCount;
		public long OwnerHIDX;
		public int OwnerHeroPParamID;
        public short OwnerHeroLevel;
		public string OwnerHeroName;
        public int OwnerHeroSecondClassID;       // 서브직업
	}

    public class HeroDisplayData
    {
        public long HIDX;
        public int HeroPParamID;
        public short HeroLevel;
        public string HeroName;
        public int SecondClassID;       // 서브직업
    }

    public class HeroConnectData
    {
        public long HIDX;
        public int ZonePParamID;
        /// <summary>
        /// Unix time in seconds as a signed int, so it overflows in 2038.
        /// </summary>
        public int LastPlayUnixTime;
        public string HeroName;
    }

    public class FriendData
    {
        public HeroDisplayData HeroDisplayData;
        public FriendState FriendState;
        public bool IsNew;
        public int SendFriendPointRemainTime;
        public bool IsReceiveAbleFriendPoint;
    }

    public class DropItemData
	{
        public bool IsFull;
		public byte CostMainType;
		public byte CostSubType;
		public byte Category;
		public byte Grade;
    }

    public class PartyMemberData
    {
        public HeroZoneData HeroZoneData;
        public bool IsOwner;
        public int CurHP;
        public int MaxHP;
        public int BattlePower;
    }

    public class AchievementData
    {
        public int PParamID;
        public AchievementState State;
        public int ProgressCount;
    }

    public class AdvertiseData
    {
        public int pparamID;
        public byte advertiseMainType;
        public byte advertiseSubType;
        public byte advertiseChoiceType;
        public byte curCount;
        public byte maxCount;
        public bool BelongAccount;
        public int remainTime;
        public int adSerialKey;
    }

    public class AdvertiseMailData
    {
        public AdvertiseData advertiseData;
        public int PostInfoPParamID;
        public List<CostSet> Rewards = new List<CostSet>();
	}

    public class MailData
    {
        public long MailIdx;
        public bool BelongsToAccount;
        public int PostInfoPParamID;
        public int RemainTime;
        public string Title;
        public string Message;
        public List<CostSet> Rewards = new List<CostSet>();
    }

    public class ServerMailData
    {
        public long MailIdx;
        public int PostInfoPParamID;
        public int RemainTime;
        public string Title;
        public string Message;
        public List<CostSet> Rewards = new List<CostSet>();
	}

    public class DungeonRecodData
    {
        public int DungeonPParamID;
        public int HeroPParamID;
        public string HeroName;
        public short Level;
        public int ClearTime;
        public int SecondClassID;       // 서브직업
    }

    public class GuildData
    {
        public long GIDX;
        public string GuildName;
        public int EmblemSymbol;
        public int EmblemBackground;
        public long MasterHIDX;
        public string MasterName;
        public byte MasterAllianceType;
        public int GuildLevel;
        public int GuildPower;
        public string Introduction;
        public string Notices;
        public bool IsAutoAccepted;
        /// <summary>
        /// Unix time held as a signed int; same range limit as the other UnixTime fields.
        /// </summary>
        public int CreateUnixTime;
        public int MemberCount;
        public int GuildLimitLevel;
        public int ExpelCount;
        public bool IsApplicant;
        public int WarTotalPoint;   // 전체 점수
        public int WarRanking;      // 순위
        /// <summary>
        /// 0 is no MVP, 1 is Gold and 2 is Purple, per the field comment.
        /// </summary>
        public byte MvpType;        // 정복전 MVP 타입 ( 0: 없음 1: Gold  2: Purple)
        public int GuildActivePoint;// 길드 참여 점수
        /// <summary>
        /// Starts empty; a guild with no admins sends an empty list.
        /// </summary>
        public List<long> AdminHIDXs = new List<long>();
    }

    public class GuildMemberData
    {
        public GuildMemberState GuildMemberState;
        public HeroDisplayData HeroDisplayData;
        public int BattlePower;
        public int DonationWeekly;
        public int AccDonation;
        public int GuildDungeonRewardCount;
        public int UnixTime;
        public int BelongingRemainTime;
        public int WarPoint;
    }

    public class GuildNewsData
    {
        public GuildNewsType GuildNewsType;
        public long MemberHIDX;
        public string MemberName;
        public int UnixTime;
    }

    public class DeathMatchResult
    {
        public long HIDX;
        public byte ClearType;
        public int ClearPoint;
        public short Winningstreak;
        public ExpLevelData ExpLevelData;
        public List<CostData> CostDatas = new List<CostData>();
        public List<ItemData> ItemDatas = new List<ItemData>();
    }

    public class CaptureHeroResult
    {
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public int UnitIdx;
        
        public short FlagCount;
        public short KillCount;
        public short AssistCount;

        public short WinBonus;
        public short FlagBonus;
        public short TimeBonus;
        public short KillBonus;
        public short AssistBonus;
        /// <summary>
        /// Contribution total is short here but int in OccupyHeroResult, so values above 32767 only
        /// fit there.
        /// </summary>
        public short TotalContributiveness; // 기여도 총합 점수
        public bool bLeader;
        /// <summary>
        /// 0 or 1 marks attack or defence team per the field comment.
        /// </summary>
        public byte nRole;  // 공격팀인지 수비팀인지
    }
    
    public class RVRReward
    {
        /// <summary>
        /// Field name keeps its spelling; the same name appears in CaptureResult and OccupyResult.
        /// </summary>
        public byte RVRRewadType;
        public CostSet data;
    }

    public class CaptureResult
    {
        public byte AllianceType;
        public byte ClearType;
        public int TotalDragonBloodPoint;
        public byte RVRRewadType;
        public int RewardIdx;
        public List<CaptureHeroResult> CaptureHeroList = new List<CaptureHeroResult>();
    }

    public class MatchHeroData
    {
        public long HIDX;
        public byte MapType;
        public byte AllianceType;
        public int nLevel;
        public int nFightingPower;
    }
    
    public class OccupyHeroResult
    {
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public int UnitIdx;
        
        public short FlagCount;
        public short KillCount;
        public short AssistCount;

        public int battlePoint;
        public int occupyPoint;
        public int supportPoint;
        public int joinPoint;
        public int TotalContributiveness;   // 기여도 총합 점수
        public int allianceCoin;            // 최종 보급 총합
        public bool bLeader;
        public byte nRole;  // 공격팀인지 수비팀인지
        public int nRewardExp;      // 보상 경험치
        public int nRewardBeyondExp;      // 보상 초월 경험치
        public bool isRecruitInvited;   // 레이김프 초대권
        public int WarPoint;       // 길드전 사용
        /// <summary>
        /// Event rewards start empty, so heroes without event rewards send an empty list.
        /// </summary>
        public List<CostSet> costSetEvnetList = new List<CostSet>();    // 이벤트 보상
    }

    public class OccupyResult
    {
        public byte AllianceType;
        public byte ClearType;
        public int TotalDragonBloodPoint;
        public byte RVRRewadType;
        public int RewardIdx;
        public int GuildTotalScore;
        public int GuildAddScore;
        public List<OccupyHeroResult> OccupyHeroList = new List<OccupyHeroResult>();
    }

    public class GuildOccupyResult
	{
		public long GIDX;
		public string GuildName;
		public byte ClearType;
		public int ClearPoint;
		public short Winningstreak;
    }

    public class ServerGroupData
    {
        public short ID;
        public ServerGroupCategory Category;
        /// <summary>
        /// Current and maximum user counts can be compared to show load.
        /// </summary>
        public int MaxPossibleUser;
        public int CurrentUserCount;
        public string IP;
        public int Port;
        /// <summary>
        /// Treated as a count but documented as a yes or no flag; zero means no hero on this
        /// server.
        /// </summary>
        public int HasHeroCount;    // 해당서버에 계정생성 했는지 여부
        public byte AllianceType;   // 계정생성 했을때 저장된 

        public string RepresentationHeroName;   // 캐릭터 선택창에 표시될 이름
        public byte ServerState;    // 서버 상태 ( enum ServerState )
        public byte SelectableAlliance;
        public byte RecommendedAlliance;
    }

    public class HeroSimpleData2
	{
		public long HIDX;
		public int PParamID;
		public string HeroName;
		public byte AllianceType;
		public int Level;
		public int Exp;
        public int BeyondLevel;
        public long BeyondExp;
		public int LastZonePParamID;
		public WingData EquippedWingData;       // 장착 중인 날개
		public IntShortPair EquippedDisplayWing; // 외형 활성 중인 날개
        public int BattlePower;
		public _HeroShapeData HeroShapeData;    // 캐릭터 외형
		public HeroVisibleData HeroVisibleData; // 캐릭터 외형 설정 데이터
        public List<ItemData> EquippedItemList = new List<ItemData>();
        public List<CostumeData> EquippedCostumeList = new List<CostumeData>();
        public List<FairyData> EquippedFairyList = new List<FairyData>();
        public int SecondClassID;   // 서브직업
    }

    public class DisplayData
    {
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public int HeroLevel;
        public byte AllianceType;
    }

    public class ActiveBuffData
    {
        public int SkillID;
        public int ElapsedTime;
    }

    public class AI_HeroData
    {
        public int HeroPParmID;
        public string HeroName;
        public byte AllianceType;
        public int Level;
        public _HeroShapeData HeroShapeData;
        public WingData EquippedWingData;
        public int BattlePower;

        public List<int> SkillQuickSlotPParamIDs = new List<int>();
        public List<SkillData> SkillDataList = new List<SkillData>();
        public List<ItemData> EquippedItemList = new List<ItemData>();
        public List<CostumeData> EquippedCostumList = new List<CostumeData>();
    }

    public class GimmickSimpleData
    {
        public int GimmickIdx;
        public int PParamID;
        public byte OccupyAllianceType;
        public int handingObjIdx;
        public Obj_Handing_State handingState;
        public int remain;
        public int nHitPoint;
    }

    public class PartyRecruit
    {
        public byte PartyType;
        public int PartyUIdx;
        public int ZonePParamID;
        public string Title;
        public short MinLevel;
        public short MaxLevel;
        public byte MemberCount;
    }

    public class EliteDungeonResult
    {
        public int Ranking;
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public byte ClearType;
        public int TotalDamage;
        public int AddExp;
        public int AddBeyondExp;
        
        public int AddEther;
        public ExpLevelData ExpLevelData;
        public List<CostData> CostDatas = new List<CostData>();
        public List<ItemData> ItemDatas = new List<ItemData>();
    }

    public class EventDungeonResult
    {
        public int Ranking;
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public byte ClearType;
        public int TotalDamage;
        public int AddExp;
        public int AddBeyondExp;

        public int AddEther;
        public ExpLevelData ExpLevelData;
        public List<CostData> CostDatas = new List<CostData>();
        public List<ItemData> ItemDatas = new List<ItemData>();
    }

    public class BuffData
    {
        public int Level;
        public int BuffPParamID;
        public int LeftTime;
        public int SkillPParamID;
        public int SkillEffectPParamID;
        public byte StackCount;
        public int CasterObjIdx;
    }

    // 스킬이 걸어준 효과들의 키
    public class BuffIDSet
    {
        public int SkillPParamID;
        public int SkillEffectPParamID;
        public int BuffPParamID;
    }

    // 스탯 변환
    public class BuffList
    {        
        public List<BuffData> m_BuffList = new List<BuffData>();        
    }
    public class BuffCondition
    {
        public byte nFeatureID_1;
        public byte nFeatureID_2;
        public byte nFeatureID_3;
        public int nDuration_MS;
    }
    public class StatBase
    {
        public int StatType;
        public int StatValueType;
        public int Value;
    }
    public class Buff_StatData
    {
        public BuffIDSet kIDSet;
        public int nLeftTime;
        public StatBase kStatInfo;
    }

    // 점령전 관련 정보
    public class Occupy_Show_EnemyInfo
    {
        public long HIDX;
        public float kPosX;
        public float kPosZ;
    }
    
    public class Occupy_RoleInfo
    {
        public int unitIdx;
        public byte eRole;
    }

    public class Occupy_UnitInfo
    {
        public long HIDX;
        public byte allianceType;

        // 수비/공격
        public byte nRole;

        // 기여도 계산에 필요한 요소
        public int nKillCnt;
        public int nAssistCnt;
    }

    public class Occupy_UnitInfo_List
    {
        public List<Occupy_UnitInfo> m_UnitInfoList = new List<Occupy_UnitInfo>();
    }

    public class Occupy_PlayPoint
    {
        public int objIdx;
        public int battlePoint;
        public int occupyPoint;
        public int supportPoint;
        public int joinPoint;
    }

    public class ShopGoods
    {
        /// <summary>The values of BuyAbleHero: every hero, or the one hero class that may buy.</summary>
        public const int BUYABLE_ALL = 0, BUYABLE_WARRIOR = 1, BUYABLE_ASSASSIN = 2, BUYABLE_MAGE = 3;
        /// <summary>The values of BuyAttribution.</summary>
        public enum BuyAttributionType : byte { None = 0, Character = 1, Account = 2 }

        public string ProductID;    // 스토어에 등록되어 있는 스트링 ID
		/// <summary>
		/// A display string such as "80%", not a number, so it cannot be used in price arithmetic.
		/// </summary>
		public string DiscountRate;	// 패키지 할인율표기 예: 80%
        /// <summary>
        /// Zero means no tab grouping and decides whether the tab button is shown.
        /// </summary>
        public int TabIndex;        // 0 이면 탭구분 없음, 버튼으로 보일거 말거 정하기
        public int TabOrder;
        public bool IsOfferwall;    // 오퍼월인지 (순서라던지 얼마짜리인지는 보유중인 CostSet에서 판단)
		public byte Label;			// 레이블(후기+5추가 그그외ui를 표현하고싶으면 이쪽에다 추가) : 리니파일에 NewLabelType2 군요
        public CostSet GoodsInfo;           // 상품에 대한 정보
        public CostSet PriceInfo;           // 가격에 대한 정보

        public byte SellLimitType;  // 판매제한 타입 (기간제 / 횟수제)
        /// <summary>
        /// Meaning depends on SellLimitType: an end date for period sales or a count for count
        /// sales.
        /// </summary>
        public int SellLimitValue1; // 판매 종료일 또는 횟수
        public int SellLimitValue2; // 판매 시작일

        public byte BuyLimitType;   // 구입제한 타입 (개인/캐릭터/계정/서버)
        /// <summary>
        /// Meaning depends on BuyLimitType, either a period value or a count.
        /// </summary>
        public int BuyLimitValue1;  // 기간데이터 또는 횟수
        public int BuyLimitUserCount; // 특정 인원

        /// <summary>
        /// 0 is first come first served, 1 is a specific class and 2 is a specific alliance;
        /// BuyAbleHero and BuyAbleUnion only matter for 1 and 2.
        /// </summary>
        public byte BuyAttribution; // 구입자 타입 ( 0: 선착순구매 , 1: 특정 직업 , 2: 특정 동맹 )
        public byte BuyAbleUnion;   // 구입가능 동맹
        public int BuyAbleHero;     // 구입가능 직업

        public bool IsAutoOpen;     // 자동상자 사용여부

        public int Index;           // 상품들 고유인덱스
        public int MileageAmount;   // 추가로 지급받는 마일리지 갯수
        public byte Priority;       // (상점) 상품의 우선순위
        public int EventCollaboIndex;   // (상점) 연계되는 이벤트 고유 인덱스번호
        
        /// <summary>
        /// Seconds left in the sale period; shops that refresh at midnight use this value.
        /// </summary>
        public int TermsRemainSec;  // 판매 기간이 종료되는 남은 시간 ( 레이드 보스처럼 자정마다 갱신상점은 이거 이용 )
    }

    public class OpenEventData
	{
		public int EventID;
		public OpenEventState OpenEventState;
		public int RemainTime;
	}

    public class PVPActivity
    {
        public int KillCount;
        public int AssistCount;
        public int Param1;
    }

    public class AllianceRankData
    {        
        public HeroDisplayData HeroDisplayData;
        public int Rank;
        public int ClassesPParamID;
        public int LastWeekHonor;
    }

    public class AllianceData
    {
        public int ClassesPParamID;
        public int AccHonor;
        public PVPActivity ToDay;
        public PVPActivity Weekly;
    }

    public class RaidBosssRankData
	{
        public HeroDisplayData HeroDisplayData;
        public int Rank;
        public long Damage;
	}

    public class RaidBossResult
    {
        public int eventID;
        public int round;
        public string guid;
        public bool isClear;
        public byte winAlliance;
        public byte conquerorAlliance;
        /// <summary>
        /// The two totals are kept per side; with maxHP they give each side's share of the boss HP.
        /// </summary>
        public long arkandTotalDamage;
        public long belzabueTotalDamage;
        public long maxHP;
        
        /// <summary>
        /// Rank lists start empty and are kept separate for each side.
        /// </summary>
        public List<RaidBosssRankData> arkandRankDatas = new List<RaidBosssRankData>();
        public List<RaidBosssRankData> belzabueRankDatas = new List<RaidBosssRankData>();
    }

    public class RaidBossResult_UnionRaidType
    {
        public int eventID;
        public int round;
        public string guid;
        public bool isClear;
    }

    public class UnionRaidBossResult
    {
        public int eventID;
        public int round;
        public string guid;
        public bool bAttack;
        public bool bDefense;   // 방어권
        
    }

    public class TimeSlotData
    {
        public byte SlotIdx;
        public int ItemPParamID;
        public int RemainTime;
    }

	public class BlockedData
	{
		public HeroDisplayData HeroDisplayData;
		public int BlockedTime;
		public int LastPlayTime;
	}

	public class cMonSingleGame
	{
        public int ExtDataIndexInDungeon;
        public int monsterPParamID;        
        public UnityEngine.Vector3 pos;
    }

    public class cMonListSingleGame
    {
        public List<cMonSingleGame> listMonSingleGame = new List<cMonSingleGame>();
    }

    public class FairyData
    {
        public long FairyIdx;
        public int PParamID;
        public bool IsEquipped;
        public int energy;
        public short EnchantLevel;
        public byte grade;
    }

    public class FairyFeedItemData
    {
        public long ItemIdx;
        public int stack;
    }

    public class AgentData
    {
        public byte Type;
        public byte Level;
        public int Exp;
        public int RemainTime;
        public bool IsDone;
        public bool IsFree;
    }

    public class ArenaHeroResult
    {
        public long HIDX;
        public int HeroPParamID;
        public string HeroName;
        public int UnitIdx;

        public short KillCount;
        public short Score;
        /// <summary>
        /// Set for the top entry after sorting by Score.
        /// </summary>
        public bool bMvp;           // 스코어 기준 정렬해서 1등
        public int nRewardExp;      // 보상 경험치
        public int nRewardBeyondExp;// 보상 초월경험치        
        public bool isRecruitInvited;   // 레이김프 초대권
        public int WarPoint;        // 길드전 사용
        public List<CostSet> costSetEvnetList = new List<CostSet>();    // 이벤트 보상
    }

    public class ArenaResult
    {
        public byte AllianceType;
        public byte ClearType;
        public int Score;

        public List<ArenaHeroResult> ArenaHeroList = new List<ArenaHeroResult>();
    }

    public class ArenaMission
    {
        public int ID;
        public int value;
        public bool bSendReward;
    }

    public class BossEventData
    {
        public int BossEventID;
        public BossEventState BossEventState;
        public int RemainTime;
        /// <summary>
        /// True once the boss has already been defeated in this event.
        /// </summary>
        public bool bBossDead;		// 이미 토벌에 성공했는지
    }

	public class SyncPrepare
	{
		public float X;
		public float Z;
		/// <summary>
		/// Direction is one byte, the same quantised angle used by the other sync messages.
		/// </summary>
		public byte Direction;
	}

	public class SyncMoveStart
	{
		public float Time;
		public float X;
		public float Z;
	}

	public class SyncMove
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
		/// <summary>
		/// Only SyncMove carries a State byte; the start and stop messages do not.
		/// </summary>
		public byte State;
	}

	public class SyncMoveStop
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	public class SyncJumpStart
	{
		public float Time;
	}

	public class SyncJumpStop
	{
		public float Time;
	}

	public class SyncApproachStart
	{
		public float Time;
		public float Dest_X;
		public float Dest_Z;
	}

	public class SyncApproachConvertDash
	{
		public float Time;
	}

	public class SyncApproachStop
	{
        /// <summary>
        /// Spelled TIme, unlike the Time field of every other sync message; serializers matching
        /// names must keep it.
        /// </summary>
        public float TIme;
	}

	public class SyncChangedStance_BattleToNormal
	{
		public float Time;
	}

	public class SyncSpecialMoveStart
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	public class SyncSpecialMoveStop
	{
		public float Time;
	}

	public class SyncSpecialMoveStopAndMove
	{
		public float Time;
	}

	public class SyncInteractionResearch
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	public class SyncInteractionDestroy
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	public class SyncInteractionMount
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	public class SyncInteractionFinish
	{
		public float Time;
		public float X;
		public float Z;
		public byte Direction;
	}

	//====================================
	// 관전 정보
	public class AudienceData
	{
		public long AIDX;
		public long HIDX;
		public long GIDX;
		/// <summary>
		/// Party index is int while the hero, account and guild indexes are long.
		/// </summary>
		public int PIDX;
		public int AreaID;
		public string HeroName;
		public byte AllianceType;
        /// <summary>
        /// Stored as a byte, so language values must fit in 0 to 255.
        /// </summary>
        public byte LanguageType;
    }

    public class RemoteSocketInfo
    {
        public byte Socket;
        public int SocketType;
        public int JewelPParamID;
        public int EnchantLevel;
        /// <summary>
        /// Lower-case name, and int here while RemoteItemData.BreakCount is a byte.
        /// </summary>
        public int breakcount;
    }

    public class RemoteItemData
	{
		public int PParamID;
        public short EnchantLevel;
        public byte BreakCount;
        public int RemainTime;
        public byte BelongingType;
        public byte SubGrade;               // 서브 등급 
        public byte AcquireType;            // 획득방식
        /// <summary>
        /// Short, so the extension level fits in -32768 to 32767.
        /// </summary>
        public short ExtraLevel;              // 고대 장비 확장 레벨
        /// <summary>
        /// All option and socket lists start empty, so an item with none of them can be iterated
        /// without a null check.
        /// </summary>
        public List<RemoteSocketInfo> SocketInfosList = new List<RemoteSocketInfo>();
        public List<ItemOptionData> Options = new List<ItemOptionData>();
        public List<ItemOptionData> UniqueOptionDataList = new List<ItemOptionData>();
        public List<OptionSkillData> OptionSkillDataList = new List<OptionSkillData>();
        public List<GrowthAttributeData> GrowthAttributeDataList = new List<GrowthAttributeData>();
    }
}
