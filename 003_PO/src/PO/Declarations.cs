/*
 * Declares a large set of shared enums and a handful of small interfaces, spread over PO and the
 * nested AI event, auto, buff, event, game mode and logic namespaces. Nothing here runs code; the
 * interfaces are contracts for login, analytics, per-frame update listeners, reconnect and
 * escape-key listeners, pooled objects and time-interval callees. Most enums count up from an
 * implicit zero, but several pin explicit values such as bit masks, a trailing Max count, -1 or
 * int.MinValue sentinels, or gaps in the numbering, and those values decide what a zero-filled
 * field reads as.
 */
using System;
using PO.Network;
using Shared;

namespace PO
{

	// PO.LoginModule

	public interface LoginModule
	{
		/// <summary>
		/// completed_callback is required while listener is optional and defaults to null, so
		/// one-argument calls compile and an implementation has to handle a null listener.
		/// </summary>
		void setup(Action completed_callback, ReLoginListener listener = null);
		
		void refreshServerList();
		void ConnectToContentsServer();
	}

	//! キー入力のロック種別
	public enum LockEscapeKeyType : int
	{
		//! UI操作不可にするためのシーン用画面フェード
		UIFadingCover = 0,
		//! シングルダンジョン
		SingleDungeon,
		//! カットシーン再生のためにキー無効区間
		CutscenePlaying,
		//! カットシーン表示中
		CutsceneInGameMode,
		//! クエストチャプターエリア表示中
		QuestChapter,
		//! チュートリアル中
		QuestTutorial,
		//! 平原の覇者演出中
		FieldBossEvent,
		//! コスチュームの強化表示中
		CostumeEnchant
	}

	//! 更新タイプ
	[Flags]
	public enum UpdateType
	{
		/// <summary>
		/// Bits 1, 2 and 4 line up by name with IUpdateListener's update, lateUpdate and
		/// fixedUpdate; with [Flags] they combine by OR, so Update | FixUpdate is 5, and a test
		/// reads (value &amp; Update) != 0.
		/// </summary>
		None = 0,
		Update = 1,
		LateUpdate = 2,
		FixUpdate = 4,

		WithAlwaysUpdate = 8,

		/// <summary>
		/// State bits the Updater keeps on a listener: in its lists, started, removal reserved.
		/// </summary>
		AddedFlagBit = 16,
		/// <summary>
		/// Phase bits and state bits share one value, so clear a state bit with &amp; ~ on that bit
		/// alone: 1 | 16 | 32 is 49, and 49 &amp; ~32 is 17, which keeps Update and AddedFlagBit.
		/// </summary>
		StartedFlagBit = 32,
		ReserveRemoveFlagBit = 64,
	}

	public interface IUpdateListener
	{
		/// <summary>
		/// Has a setter because the state bits are kept in this same value on the listener, mixed
		/// with the phase bits the listener asked for.
		/// </summary>
		UpdateType UpdateType {
			get;
			set;
		}
		
		void update(float elapsed_time);
		
		void lateUpdate(float elapsed_time);
		
		void fixedUpdate(float elapsed_time);
	}

	//
	// PO.EventDayRewardState
	//

	enum EventDayRewardState : int
	{
		/// <summary>
		/// Not marked [Flags], yet each member is a single bit, with Day_n equal to 1 &lt;&lt; n;
		/// MAX 255 is Bonus plus all seven days, 1 + 2 + 4 + ... + 128. With no access modifier the
		/// enum is internal.
		/// </summary>
		None = 0,
		Bonus = 1,
		Day_1 = 2,
		Day_2 = 4,
		Day_3 = 8,
		
		Day_4 = 16,
		Day_5 = 32,
		Day_6 = 64,
		Day_7 = 128,
		
		MAX = 255,
	}

	//! アイテムFXタイプ
	public enum ItemFXType : int
	{
		/// <summary>
		/// None is -1, so default(ItemFXType) is Type_01, not None; a field meant to start empty
		/// needs None assigned.
		/// </summary>
		None = -1,
		Type_01 = 0,
		Type_02 = 1
	}

	public enum ShapeType
	{
		Line = 0,
		Rectangle,
		Cube,
		Circle,
		Sphere,
		Arc
	}

//! イベントFX種別
	public enum EventFXType : int
	{
		None = 0,
		Single,
		Multiple,
	}

	public enum EventFXState : int
	{
		None = 0,
		Play,
		Clear,
		Pause,
		Resume,
	}
	
	//! ステップパーティクルタイプ
	public enum StepFxType : int
	{
		/// <summary>
		/// NONE is -1 and Circle is 0, so a zero-filled field reads as Circle; the last member,
		/// PortalArrow_Y180, is 8.
		/// </summary>
		NONE = -1,
		Circle = 0,
		Rectangle_1,
		Rectangle_2,
		Rectangle_3,
		
		NonTarget,
		Arrow,
		WaterMelon,
		PortalArrow,
		PortalArrow_Y180,
	}
	
	//! ShadowMesh各軸のスケール反映方法
	public enum SCALE_XYZ
	{
		XY = 0,
		XZ,
		YZ,
		XYZ
	}

	public enum AllianceType : int
	{
		None = 0,
		Arkand,
		Belzabue,
		/// <summary>
		/// All is 3, the same number as Arkand | Belzabue, but without [Flags] this is plain
		/// counting, not a combined mask.
		/// </summary>
		All,
	}

	public interface AnalyticsModule
	{
		void Init();
		void SetUserID(string userID);
		void SendEvent(string key, string value, string name);
	}

	public enum AniTime : int
	{
		None = 0,
		Last = 43200,
	}

	public enum AreaType : int
	{
		/// <summary>
		/// Battle is 0, so an unset AreaType reads as Battle rather than Town or Safety.
		/// </summary>
		Battle = 0,
		Town,
		Safety,
		Raid,
	}

	public enum AutoButtonState : int
	{
		Off = 0,
		UseSkill,
		WithoutSkill,
		Max,
	}

	public enum BETA_FLAG : int
	{
		NONE = 0,
		RVR,
	}

	public enum BGMCalmDownType : int
	{
		None = 0,
		CutscenePlay,
		Random,
	}

	public enum BattleStance : int
	{
		Normal = 0,
		Battle,
	}

	public enum CI_State : int
	{
		/// <summary>
		/// As with ItemFXType, None is -1 and the first real state is 0, so a zero-filled field
		/// already names FenteMex_CI.
		/// </summary>
		None = -1,
		FenteMex_CI = 0,
		QuadaTo_CI,
	}

	public enum CONTENTS_BLOCK_TYPE : int
	{
		NONE = 0,
		ACCOUNT_WAREHOUSE,
	}

	public enum CameraCollisionMode : int
	{
		None = 0,
		Sphere,
		OneLine,
	}

	public enum CameraMode : int
	{
		None = 0,
		Character,
		Field,
		FixedTarget,
		Raid,
		Deathmatch,
		Npc,
		DungeonFinish,
		ArtilleryFire,
		Manual,
		QuarterView,
		ReturnToPreMode,
		Customzing,
		Dungeon,
		PVP,
		/// <summary>
		/// Default is the last member at 15, while default(CameraMode) is None at 0; the two are
		/// different values.
		/// </summary>
		Default,
	}

	public enum CameraType : int
	{
		MainCamera = 0,
		NpcCamera,
	}

	public enum CheckValidString : int
	{
		/// <summary>
		/// Each check is one bit and checks combine by OR, e.g. CHECK_EMPTY | CHECK_SPACE is 3;
		/// without [Flags], ToString on such a mix prints the number. Bit 9 (512) has no member,
		/// and EXCEPTION 0 means no bit is set.
		/// </summary>
		EXCEPTION = 0,
		CHECK_EMPTY = 1 << 0,
		CHECK_SPACE = 1 << 1,
		CHECK_NUMBER_ON_FIRST = 1 << 2,
		CHECK_GUILDNAME_MINIMUM_LENGTH = 1 << 3,
		CHECK_MAXIMUM_NICKNAME_LENGTH = 1 << 4,
		CHECK_MAXIMUM_GUILDNAME_LENGTH = 1 << 5,
		CHECK_BAD_WORD = 1 << 6,
		CHECK_NAME_BAD_WORD = 1 << 7,
		CHECK_VALID_LANGUAGE = 1 << 8,
		CHECK_SPECIAL_CHARACTER = 1 << 10,
		CHECK_HAS_WHITE_SPACE_CHARACTER = 1 << 11,
		CHECK_COMPLETION_TYPE = 1 << 12,
		CHECK_EM_SIZE_CHARACTER = 1 << 13,
		CHECK_VALID_RANGE = 1 << 14,
		CLEAR = 1 << 15,
	}

	public enum CurrencyType : int
	{
		None = 0,
		/// <summary>
		/// Values are hex codes listed out of numeric order and grouped by high byte: every member
		/// named Ticket lies in 0x402 to 0x40D and every Size member in 0x602 to 0x608, so value
		/// &gt;&gt; 8 gives the high byte, e.g. 0x40B &gt;&gt; 8 is 4.
		/// </summary>
		Item = 0x800,
		Cash = 0x100,
		Gold = 0x300,
		Wing = 0xA00,
		Ride = 0x900,
		Fairy = 0xC00,
		Costume = 0xB00,
		Mileage = 0xD00,
		Dia = 0x201,
		Ruby = 0x202,
		FriendPoint = 0x501,
		GuildCoin = 0x502,
		AllianceCoin = 0x503,
		Ether = 0x504,
		FieldBossCoin = 0x505,
		OutLawPoint = 0x506,
		InventorySize = 0x602,
		WarehouseSize = 0x603,
		FriendMember = 0x601,
		JewelBoxSize = 0x604,
		WarehouseJewelBoxSize = 0x605,
		AccountWarehouseBoxSize = 0x606,
		AccountJewelBoxSize = 0x607,
		TalismanWarehouseSize = 0x608,
		PassiveSkillPoint = 0x701,
		FirstSkillPoint = 0x702,
		SecondSkillPoint = 0x703,
		BloodWing = 0x401,
		ChallengeTicket = 0x405,
		GoldTicket = 0x402,
		ExpTicket = 0x403,
		GolemTicket = 0x404,
		EliteTickets = 0x406,
		RaidTicket = 0x407,
		DeathMatchAITicket = 0x408,
		DeathMatchPVPTicket = 0x409,
		MeleeTicket = 0x40A,
		AllianceWarTicket = 0x40B,
		EventTicket = 0x40C,
		InfinityTicket = 0x40D,
	}

	public enum DBFlagPerAccount : int
	{
		/// <summary>
		/// Eight single bits with no zero member, so default(DBFlagPerAccount) is an unnamed 0; a
		/// value holding FLAG_FirstCharacterCreation and FLAG_Level20 is 1 + 64 = 65.
		/// </summary>
		FLAG_FirstCharacterCreation = 1 << 0,
		FLAG_SD_CK_Complete = 1 << 1,
		FLAG_FirstRvRPlaying = 1 << 2,
		FLAG_First_Purchase = 1 << 3,
		FLAG_First_Fail = 1 << 4,
		FLAG_First_Death = 1 << 5,
		FLAG_Level20 = 1 << 6,
		FLAG_Level40 = 1 << 7,
	}

	public enum DUMMY_NORNEREL_BONE : int
	{
		NONE = 0,
		ROOT,
		FOOT_LEFT,
		FOOT_RIGHT,
		ANCHOR,
	}

	public enum DisplayEquipType : int
	{
		None = 0,
		Head,
		Face,
		Neck,
		Chest,
		Boots,
		Gloves,
		Weapon,
		Accessory,
	}

	public enum EnemyPriority : int
	{
		None = 0,
		Player,
		Monster,
	}

	public enum FirstTextIdentifier : int
	{
		T_DOWNLOAD_TITLE = 0,
		T_DOWNLOAD_DESC,
		T_DOWNLOAD_VOLUME,
		T_DOWNLOAD_WIFI,
		T_DOWNLOAD_CONFIRM,
		T_DOWNLOAD_CANCEL,
		T_DOWNLOAD_FAIL,
		T_LIMIT_VOLUME_IOS_TITLE,
		T_LIMIT_VOLUME_IOS_DESC,
		T_LIMIT_VOLUME_IOS_CONFIRM,
		T_LIMIT_VOLUME_IOS_SETTING,
		T_STREAMING_BUNDLE_USE_IOS,
		T_LIMIT_VOLUME_ANDROID_TITLE,
		T_LIMIT_VOLUME_ANDROID_DESC,
		T_LIMIT_VOLUME_ANDROID_DONE,
		T_INFORM,
		T_CANNOT_INIT_HIVESYSTEM,
		T_DOWNLOAD_STOP_BY_MOBILE,
		T_DOWNLOAD_VIDEO_TAB_1,
		T_DOWNLOAD_VIDEO_TAB_3,
		T_DOWNLOAD_VIDEO_TAB_2,
		T_DOWNLOAD_VIDEO_TAB_4,
		T_DOWNLOAD_VIDEO_DESC_1,
		T_DOWNLOAD_VIDEO_DESC_2,
		T_DOWNLOAD_VIDEO_DESC_3,
		T_COMMON_VERSION_CHECK_1,
		T_COMMON_VERSION_CHECK_2,
		T_COMMON_VERSION_CHECK_3,
		T_COMMON_VERSION_CHECK_4,
		T_CI_WEB_ERROR,
		T_MAINTENANCING,
		APP_VERSION_OUTDATED,
	}

	public enum FriendState : int
	{
		Friend = 0,
		Recommend,
		Request,
		Search,
		Max,
	}

	public enum GimmickType : int
	{
		None = 0,
		Collection,
		Waypoint,
		BasePoint,
		Alter,
		AncientPower,
		Catapult,
		CatapultSupply,
		Stable,
		Crown,
		/// <summary>
		/// The explicit 13 leaves 10 to 12 unnamed after Crown at 9; ExcuteSkill follows as 14.
		/// </summary>
		RaidSpawnPoint = 13,
		ExcuteSkill,
	}

	public enum GimmickUnionType : int
	{
		None = 0,
		Neutral,
		Ours,
		Enemys,
	}

	public interface IConnectListner
	{
		void OnReconnectedGameServer();
		void OnDisconnectedGameServer();
	}

	public interface IEscapeKeyListener
	{
		void OnTouchEscapeKey();
	}

	public interface IPoolObject
	{
		string PoolKey { get; set; }
		void Activate();
		void Recycle();
	}

	public interface ITimeIntervalCallee
	{
		int GetID();
		void OnTimeIntervalChanged();
	}

	interface ITitleButtonCommand
	{
		void Command();
	}

	public enum InitialServerDataType : int
	{
		/// <summary>
		/// Values run from 0 to 39 and Max is 40, the count of real entries, so Max can size a
		/// per-type array; new types go just above Max to keep existing numbers.
		/// </summary>
		Currency = 0,
		Item,
		Achievement,
		Alliance,
		AllianceRank,
		RankReward,
		Friend,
		Wing,
		Costume,
		Mail,
		ServerMail,
		Ride,
		AttendEvent,
		ConnectingTimeEvent,
		OfflineEvent,
		MissionEvent,
		ShopEvent,
		Title,
		Relic,
		Block,
		Fairy,
		Agent,
		Guild,
		OnedayMission,
		Shop,
		EventSpecial,
		HallOfHero,
		SpellPattern,
		AllianceMoveEvent,
		HeroDisplayItemInfo,
		ContentNavigationInfo,
		PassiveCard,
		RestoreBeyondExpInfo,
		Collection,
		Talisman,
		PurchaseGoodsCumulate,
		JumpingEvent,
		GuildActiveEnchant,
		JewelleryBox,
		CouponEvent,
		Max,
	}

	public enum ItemAnnounceType : int
	{
		/// <summary>
		/// Starts at 1, so 0 has no name and default(ItemAnnounceType) matches no member.
		/// </summary>
		HighGrade_Shop = 1,
		HighGrade_Promotion,
		Unique_Shop,
		Unique_Craft,
		Immortal_Unique_Craft,
		Plus_Shop,
		Plus_exchange,
		HighLevel_Jewellery,
		Celestial_Unique_Craft,
	}

	public enum LandType : int
	{
		Soil = 0,
		Stone,
		Water,
		Wood,
	}

	public enum Line : int
	{
		/// <summary>
		/// Names run one ahead of values: _1 is 0 and _9 is 8, so Max at 9 is the count;
		/// PO.Event.ParamIdx instead starts _1 at 1.
		/// </summary>
		_1 = 0,
		_2,
		_3,
		_4,
		_5,
		_6,
		_7,
		_8,
		_9,
		Max,
	}

	public enum LoginModuleType : int
	{
		Normal = 0,
		FastPass,
	}

	public enum MailRemoveReason : int
	{
		None = 0,
		Receive,
		TimeOver,
	}

	public enum MailType : int
	{
		Hero = 0,
		Account,
		Server,
	}

	public enum MapType : int
	{
		None = 0,
		Field,
		Dungeon,
	}

	public enum MatchState : int
	{
		None = 0,
		CreateGroup_Joined,
		CreateGroup_Ask,
		Group_RoomSearch,
		Group_Room,
	}

	public enum MsgType : int
	{
		NONE = 0,
		ITEM_GET,
		ITEMS_GET,
	}

	public enum PassiveType : int
	{
		Stat = 0,
		Skill,
	}

	public enum QuestAcceptType : int
	{
		None = 0,
		Auto,
		FromNpc,
		UserManual,
	}

	public enum QuestMoveType : int
	{
		None = 0,
		Dungeon,
		UIPortal,
		Flight,
		InstantMoveMap,
		CantMoveMap,
	}

	public enum QuestState : int
	{
		None = 0,
		Ready,
		Progress,
		Achieve,
		Completed,
		/// <summary>
		/// MainRegister jumps to 10, leaving 5 to 9 unnamed after Completed at 4.
		/// </summary>
		MainRegister = 10,
	}

	public enum QuestTargetType : int
	{
		None = 0,
		Talk,
		MoveToGimmick,
		MonsterKill,
		MonsterKillCollect,
		GimmickTouch,
		DungeonBossKill,
		ItemDecompose,
		ItemEnchant,
		ItemBreakLimit,
		ItemPromotion,
		ItemSell,
		ModeClear,
		ModeEnter,
		EnemyAllianceKill,
		DailyQuestClear,
		PortalMove,
		SkillUse,
		ItemUse,
		Tutorial,
	}

	public enum QuestType : int
	{
		None = 0,
		Main,
		Sub,
		Daily,
		Repeat,
		Event,
		Guild,
		/// <summary>
		/// DungeonAuto is set to 10, leaving 7 to 9 unused after Guild at 6.
		/// </summary>
		DungeonAuto = 10,
	}

	public enum ResettableServerDataType : int
	{
		Quest = 0,
		Party,
		OpenEvent,
		DailyResetTime,
		ChattiingServer,
		ShopMission,
		TimeKey,
		CollaboEvent,
		InfinityTowerClearInfo,
		DungeonClear,
		EventProb,
		GuildQuest,
		/// <summary>
		/// Max is 12, one past GuildQuest at 11, and equals the number of real entries.
		/// </summary>
		Max,
	}

	public enum TimeIntervalType : int
	{
		Orientation = 0,
	}

	public enum TimelineEventType : int
	{
		/// <summary>
		/// All values are implicit, running from 0 to 26, so inserting a member in the middle
		/// renumbers every later one; append new members at the end to keep existing numbers.
		/// </summary>
		None = 0,
		SkillCustomPoint,
		SkillEffectPoint,
		NextSkillPoint,
		NextSkillComboPoint,
		EnableMovePoint,
		SkillDashStop,
		FX,
		ChangeFXByItem,
		ManagedFX,
		Shake,
		ShakeByPrefab,
		LightEffectByPrefab,
		Sound,
		LocalizedSound,
		LocalizedRandomSound,
		RandomSound,
		LaunchProjectileForSkill,
		FootstepSound,
		RemoveManagedFX,
		DecalByPrefab,
		ShowSubMesh,
		HideSubMesh,
		DodgeStartPoint,
		DodgeEndPoint,
		FOVZoomByPrefab,
		ChangeTimeScaleByPrefab,
	}

	public enum UnitExcludeKey : int
	{
		/// <summary>
		/// None is int.MinValue and the rest count upward from it, GameModeEnd being int.MinValue +
		/// 1; all twenty members are negative, so default(UnitExcludeKey), which is 0, is none of
		/// them.
		/// </summary>
		None = int.MinValue,
		GameModeEnd,
		EnemyInSafeZone,
		HighState_Spawn,
		HighState_Deactivate_Remote,
		SpecialMove,
		SKILL_Meruem_TeleportAttack,
		SKILL_Beast_RampageAttack,
		SKILL_Beast_RockAttack,
		SKILL_SoulAbyss_RushAttack,
		SKILL_SoulAbyss_AmbushAttack,
		SKILL_SoulAbyss_PhantomStrike,
		SKILL_SoulAbyss_Teleport,
		SKILL_FleshGolem_Summon,
		SKILL_GodScrap_Guillotine,
		SKILL_IronJaw_JumpAttack,
		SKILL_IronJaw_MoveTo,
		SKILL_IronJaw_MultiRush,
		SKILL_Brand,
		RTT_Unit,
	}

	public enum UnitTagVisibleKey : int
	{
		None = 0,
		TestKeyProc,
		ItemViewer,
		UnitTopRoot,
		/// <summary>
		/// Counts 0, 1, 2 rather than using bits, so names shared with UnitVisibleKey differ in
		/// value: SKILL_Brand is 4 here but 16 there, and casting this 4 across gives UnitTopRoot.
		/// </summary>
		SKILL_Brand,
		BlackMerchant,
		Event_Action,
		CityFlight,
		Beast_Jump,
		GodScrap_SpawnDown,
	}

	public enum UnitType : int
	{
		None = 0,
		Hero,
		Monster,
		Npc,
		Pet,
		Trap,
		Boss,
	}

	/// <summary>
	/// Each key is a separate bit, so several can be held at once, e.g. ItemViewer | RenderLimit is
	/// 2 + 8 = 10; Effection, the highest, is 8192.
	/// </summary>
	[Flags]
	public enum UnitVisibleKey : int
	{
		None = 0,
		TestKeyProc = 1 << 0,
		ItemViewer = 1 << 1,
		UnitTopRoot = 1 << 2,
		RenderLimit = 1 << 3,
		SKILL_Brand = 1 << 4,
		BlackMerchant = 1 << 5,
		Event_Action = 1 << 6,
		SpecialMove_Teleport = 1 << 7,
		SKILL_Meruem_TeleportAttack = 1 << 8,
		SKILL_SoulAbyss_AmbushAttack = 1 << 9,
		SKILL_SoulAbyss_PhantomStrike = 1 << 10,
		SKILL_SoulAbyss_Teleport = 1 << 11,
		HighState_Deactivate_Remote = 1 << 12,
		Effection = 1 << 13,
	}

	enum UseCouponFailedType : int
	{
		NONE = 0,
		FAILED,
		INCORRECT,
		ALREADY_USED,
		ALREADY_USED_GROUP,
	}

	public enum VolumeFogType : int
	{
		None = 0,
		FollowHero,
		FollowCamera,
	}

	public enum eAdResponState : int
	{
		/// <summary>
		/// unloaded is 0, so a freshly zeroed field starts as unloaded.
		/// </summary>
		unloaded = 0,
		load_fail,
		play_success,
		play_fail,
		playing_stop,
	}

	public enum eAdType : int
	{
		None = 0,
		MailBox,
		Choice_Base,
		Choice_AddChoice,
		ExpRecovery,
		Shop,
	}

	public enum eBundleOption : int
	{
		NORMAL = 0,
		INTEGRATION,
	}

	public enum eSoundType : int
	{
		None = 0,
		BGM,
		Ambient,
		SFX,
	}
}

namespace PO.AI.Event
{
	public enum Keyword : int
	{
		None = 0,
		Random,
		RandomGimmick,
		FarGimmick,
		Custom,
		IgnoreCooltime,
		Force,
	}

	public enum OperatorType : int
	{
		/// <summary>
		/// OverEqual is 0, so an unset operator is OverEqual rather than Equal, which comes last at
		/// 4.
		/// </summary>
		OverEqual = 0,
		LessEqual,
		Over,
		Less,
		Equal,
	}

	public enum ParameterType : int
	{
		None = 0,
		HpRatio,
		Once,
		SkillID,
		BuffID,
		Name,
		Value,
		Time,
		Operator,
		Dist,
		Angle,
		Place,
		Relation,
		AreaName,
		Keywords,
	}

	public enum PlaceType : int
	{
		Front = 0,
		Rear,
		Left,
		Right,
	}
}

namespace PO.Auto
{
	public enum BattleType : int
	{
		None = 0,
		Quest,
		PVP,
		Camp,
		Dungeon,
		Arena,
		SubHero,
	}

	public enum Category : int
	{
		Battle = 0,
		CounterAttack,
		Quest,
		NavMove,
		TouchNpc,
		SubHero,
	}
}

namespace PO.Buff
{
	public enum DeactivateStuation : int
	{
		Corpsed = 0,
		ChangedMap,
		Logout,
	}

	public enum Message : int
	{
		None = 0,
		Hit,
		Attack,
		WakeUp,
		BeforeAttack,
		AfterAttack,
	}

	public enum SelfProcessBuffType : int
	{
		Awaken = 0,
		BossChoice,
	}
}

namespace PO.Buff.Feature
{
	/// <summary>
	/// Inside PO.Buff.Feature the bare name Message finds this enum before PO.Buff.Message;
	/// elsewhere, qualify which one is meant.
	/// </summary>
	public enum Message : int
	{
		Fear_Point = 0,
	}
}

namespace PO.Event
{
	public enum ActionType : int
	{
		None = 0,
		ChangeMap,
		SpawnNpc,
		SpawnMonster,
		PlayCutScene,
		OpenDoor,
		CloseDoor,
		SetVariable,
		SingleDungeonPlayOver,
		ChangeBGM,
		SpawnTrap,
		ActivateTrap,
		DeactivateTrap,
		Warp,
		OpenTalkBoxPortrait,
		OpenTalkBoxBubble,
		SelectDungeon,
		DungeonWaypoint,
		ChangeLandType,
		SetEventArea,
		StartPlay,
		AttachNameTag,
		DettachNameTag,
		ShowMessage,
		ChangeCameraMode,
		ChangeCameraFixedTarget,
		ChangeAIState,
		AllKillMonster,
		RemoveMonsterAll,
		StopEventSystem,
		FinishMonsterSkill,
		OperationVariable,
		BossPhaseIncrease,
		NPCFocusOnHero,
		ChangeSingleEventFX,
		ChangeMultipleEventFX,
		RideOn,
		RideOff,
		ExecuteSkill,
		FinishSkill,
		HideNpc,
		ShowNpc,
		WarpNpc,
		PlayAnimation,
		PlaySound,
		ShowProb,
		HideProb,
		GuildRaidDoorNoty,
		ShowBackground,
		HideBackground,
		EquipCostume,
		BosskillCheck,
		SpawnMonsterRandom,
		/// <summary>
		/// Max is 53, one past SpawnMonsterRandom, and counts every member before it, None
		/// included.
		/// </summary>
		Max,
	}

	public enum ConditionType : int
	{
		None = 0,
		AND,
		OR,
		LoadCompleted,
		EnterArea,
		ExitArea,
		MonsterKill,
		CompareVariable,
		CheckCallback,
		DungeonTimeOver,
		ModeStart,
		ModeEnd,
		NoTagMonster,
		GroupMonsterClear,
		CheckMainQuest,
		CheckGuildLevel,
		HeroLoadCompleted,
		HideLoading,
		/// <summary>
		/// Max is 18 and, like ActionType's, counts every member before it, None included.
		/// </summary>
		Max,
	}

	public enum ParamIdx : int
	{
		/// <summary>
		/// Starts at 1, so _n equals n and 0 has no member.
		/// </summary>
		_1 = 1,
		_2,
		_3,
		_4,
		_5,
		_6,
		_7,
		_8,
		_9,
	}

	public enum UnitFilter : int
	{
		None = 0,
		MyHero,
		AllHero,
		Monster,
		Npc,
	}
}

namespace PO.GameMode
{
	public enum EnvironmentType : int
	{
		None = 0,
		Afternoon,
		Night,
	}

	/// <summary>
	/// Named Type, so within PO.GameMode the bare name resolves to this enum and not to
	/// System.Type; write System.Type in full there.
	/// </summary>
	public enum Type : int
	{
		None = 0,
		Field,
		Dungeon_Elite,
		Dungeon_Single,
		Dungeon_Guild,
		RVROccupyTutorial,
		RVROccupy,
		PVP_Single,
		PVP_Multi,
		Arena,
		GuildTerritory,
		HeadBattle,
		MultiRaid,
		OutLawField,
	}
}

namespace PO.Logic
{
	public enum RemoteUnitState : int
	{
		/// <summary>
		/// Dead is 0, so an unset RemoteUnitState reads as Dead.
		/// </summary>
		Dead = 0,
		Alive,
		Move,
		CityFlight,
	}
}
