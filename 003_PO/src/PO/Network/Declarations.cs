/*
 * Gathers shared declarations for the program: the contracts, callbacks and value sets that other
 * types implement or switch on. The declarations span several namespaces: network sender and
 * receiver contracts, the synchronizer's data types, UI enums, and declarations in the video,
 * lipsync and debugger namespaces. A sender and a receiver are linked through setReceiver and
 * setSender, and each is initialised with an RMI proxy or stub (or, for a sender, an arbitrary
 * service object) plus logging and connection callbacks. Nothing here holds state or runs logic;
 * all behaviour comes from the implementing types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PO.Network;
using PO.Skill;
using PO.UI;
using RenderHeads.Media.AVProVideo;
using RogoDigital.Lipsync;
using SRDebugger;
using SRDebugger.Services;
using SRDebugger.UI.Controls;
using SRDebugger.UI.Other;

namespace PO.Network
{
    /// <summary>
    /// Extends ISender, so every login implementation must also provide the init, setReceiver and
    /// setTimeoutCallback members. Each request reports its result through its own delegate type
    /// declared on LoginWebService rather than through a return value.
    /// </summary>
    public interface ILoginSender : ISender
    {
        void ReqLogin(SharedWeb.LoginType login_type, string auth_key, int serviceGroupId, LoginWebService.ReqLoginCallback callback);
        void ReqLoginWebman(string webmanUserId, string webmanToken, string webmanDeviceId, int serviceGroupId, LoginWebService.ReqLoginCallback callback);
        void ReqLoginByHive(string authorization_token, string appid, string did, long player_id, int serviceGroupId, SharedWeb.DeviceInfo userDeviceInfo, LoginWebService.ReqLoginByHIVECallback callback);
        /// <summary>
        /// The player id here is a string, while most other requests in this interface take a long,
        /// so callers must pass its string form.
        /// </summary>
        void ReqGetServerGroupInfos(string nPlayerID, LoginWebService.ReqGetServerGroupInfosCallback callback);
        void ReqGetServerGroupInfosByHive(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetServerGroupInfosByHiveCallback callback);
        void ReqMyAccountInfo(long nPlayerID, LoginWebService.ReqMyAccountInfoCallback callback);
        void ReqGetAccountFlag(string token, string appID, string dID, long nPlayerID, LoginWebService.ReqGetAccountFlagCallback callback);
        /// <summary>
        /// The flags value is one byte, so only 0–255 can be sent.
        /// </summary>
        void ReqWriteAccountFlag(string token, string appID, string dID, long nPlayerID, byte flags, LoginWebService.ReqWriteAccountFlagCallback callback);
        void ReqMercuryEventInfo(string token, string appID, string dID, int serviceGroupID, long playerID, LoginWebService.ReqMercuryEventInfoCallback callback);
        void ReqCNMyHeroServerInfos(string PlayerID, LoginWebService.ReqCNMyHeroServerInfosCallback callback);
    }

    /// <summary>
    /// The init call supplies two logging callbacks, one for normal messages and one for errors, so
    /// a receiver can route them separately.
    /// </summary>
    public interface IReceiver
    {
        void init(Nettention.Proud.RmiStub stub, LoggingCallback logging_callback, LoggingCallback logging_error_callback);
        void setSender(ISender sender);
    }

    public interface ISender
    {
        /// <summary>
        /// There are two overloads: one binds to a Nettention RMI proxy, and the other accepts any
        /// object as the service. Either way, the IsConnected callback lets the sender query the
        /// link state when it needs it rather than caching it.
        /// </summary>
        void init(Nettention.Proud.RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback);
        void init(object service, IsConnected connected_callback, LoggingCallback logging_callback);
        void setReceiver(IReceiver receiver);
        /// <summary>
        /// The timeout handler receives an int together with an Action, so the handler decides
        /// whether and when to invoke that Action.
        /// </summary>
        void setTimeoutCallback(Action<int, Action> callback);
    }

    /// <summary>
    /// Returns true or false on demand, so connection state is polled through this delegate instead
    /// of being pushed.
    /// </summary>
    public delegate bool IsConnected();

    /// <summary>
    /// Because args is params, callers may pass only a message and no further arguments.
    /// </summary>
    public delegate void LoggingCallback(string msg, params object[] args);

    public enum Mode
    {
        None,
        Single,
        Multi,
    }

    /// <summary>
    /// The warp direction is a byte, so it holds 0–255.
    /// </summary>
    public delegate void MoveHeroPortalCallback(Shared.Error_MoveZone error_result, Shared.PortalType portal_type, UnityEngine.Vector3 warp_postion, byte warpDirection, int zone_pparam_id);

    /// <summary>
    /// None is first, so it has the value 0 and is the value of default(PacketCheckType) and of any
    /// unset field of this type.
    /// </summary>
    public enum PacketCheckType
    {
        None,
        Friend_ConnectData_Friend,
        Friend_ConnectData_Recommand,
        Friend_ConnectData_Request,
        Friend_ConnectData_Search,
        Friend_UserList_Recommand,
        Arena_Mission,
        Mail,
        Party_Recommend_Hero,
        Party_Recommend_Party,
        Agent,
        Event_Attend,
        Event_ConnectedTime,
        Event_MissionType,
        Event_Offline,
        Event_PurchaseGoods,
        DeathMAtch_RankList,
        AllianceInfo,
        AllianceRank,
        AllianceRankList,
        AllianceResetTime,
        FieldBossInfo,
        FieldBossShop,
        FieldRaidInfo,
        Ranking,
        GuildWarMemberCount,
        GuildWarInfo,
        GuildWarApply,
        GuildWarApplyCancel,
        HallOfHero_BonusExp,
        GuildRaidBoss,
        SyncArena,
        MoveZone,
        MoveHeroPortal,
    }
}

namespace PO.Network.Synchronizer
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly, unlike the public
    /// DataType below.
    /// </summary>
    enum DataCategory
    {
        None,
        HeroMove,
        HeroSkill,
        Monster,
        RaidBoss
    }

    /// <summary>
    /// Values are grouped in blocks of 100. Hero starts at 0, Monster at 100, RaidBoss at 200 and
    /// Skill at 300, and each block is bracketed by its own _None and _Max members. For example,
    /// Hero_Max works out to 18 and Monster_EscapePoint to 106, so a value lies in a category when
    /// it is above that category's _None and below its _Max. Members added to a block shift only
    /// that block's _Max and leave the other blocks' values unchanged, while there is room below
    /// the next hundred.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// -1 sits outside every block, so it cannot be confused with any category's members.
        /// </summary>
        None = -1,

        Hero_None = 0,
        Hero_Prepare,
        Hero_MoveStart,
        Hero_Move,
        Hero_MoveStop,
        Hero_JumpStart,
        Hero_JumpStop,
        Hero_ApproachStart,
        Hero_ApproachConvertDash,
        Hero_ApproachStop,
        Hero_ChangedStance_BattleToNormal,
        Hero_SpecialMoveStart,
        Hero_SpecialMoveStop,
        Hero_SpecialMoveStopAndMove,
        Hero_Research_Normal,
        Hero_Research_Destroy,
        Hero_Research_Mount,
        Hero_Research_Finish,
        Hero_Max,

        Monster_None = 100,
        Monster_PatrolPointChanged,
        Monster_StateChanged,
        Monster_TargetChanged,
        Monster_EngagePosition,
        Monster_EngageSkillStart,
        Monster_EscapePoint,
        Monster_Max,

        /// <summary>
        /// This block holds one real member: PhaseChanged is 201 and RaidBoss_Max is 202.
        /// </summary>
        RaidBoss_None = 200,
        RaidBoss_PhaseChanged,
        RaidBoss_Max,

        /// <summary>
        /// Skill_Start is 301 and Skill_Max is 312. The variants in between each carry their own
        /// number, so a receiver can tell which fields accompany a start from the DataType alone.
        /// </summary>
        Skill_None = 300,
        Skill_Start,
        Skill_Start_Full,
        Skill_Start_AniIndex,
        Skill_Start_Direction,
        Skill_Start_StackCnt,
        Skill_Start_AniIndex_Direction,
        Skill_Start_AniIndex_StackCnt,
        Skill_Start_Direction_StackCnt,
        Skill_Start_Simple,
        Skill_Start_Stochastic,
        Skill_Finish,
        Skill_Max,
    }

    /// <summary>
    /// Inside this namespace, unqualified Object resolves to this interface rather than
    /// System.Object; the lowercase object keyword used in the params arrays is unaffected.
    /// </summary>
    public interface Object
    {
        void update(float elapsed_time);
        /// <summary>
        /// The payload is an untyped params object[]. Sender and receiver must therefore agree on
        /// the order and types of the arguments for each DataType, and a mismatch only shows up
        /// when the receiver casts the values at run time.
        /// </summary>
        void send(DataType data_type, params object[] args);
        void receive(DataType data_type, params object[] args);
        void dead();
        void clear();
    }
}

namespace PO.Skill
{
    /// <summary>
    /// Each member has an explicit value, so its integer stays fixed even if members are reordered.
    /// </summary>
    public enum SyncDataType
    {
        None = 0,
        ActionPositionList = 1,
        ActionTargetUnitList = 2,
        Dragon_HowlingDamageData = 3
    }
}

namespace PO.UI
{
    public enum BadgeState
    {
        Hide,
        New,
        Always
    }

    public enum BadgeType
    {
        Contents,
        Dungeon_Story,
        Dungeon_Gold,
        Dungeon_Cave,
        Dungeon_Daily,
        NewSkill,
        EnchantSkill,
        PassiveSkill,
        Title,
        Costume,
        Ride,
        Wing,
        Fairy,
        FriendList,
        FriendRequest,
        GuildList,
        GuildRequest
    }

    public enum BuffTooltipType
    {
        None,
        noraml,
        rankerBuff
    }

    public enum ChannelState
    {
        SMOOTH,
        NORMAL,
        CONGESTION,
        SATURATION
    }

    public enum CompareMark
    {
        High,
        Low,
        Equal,
    }

    public interface HeroDieAndReviveUIGuide
    {
        bool CheckCondition();

        string GetIconName();

        /// <summary>
        /// Returns a text-table id instead of a string, so the caller resolves the displayed text
        /// itself.
        /// </summary>
        PParam3.PParamData_One._ID_TextTable GetTextID();
    }

    /// <summary>
    /// IsAdded and IsRemoved are settable flags on the object itself, letting whoever drives the
    /// updates mark registration state. The three update methods follow Unity's FixedUpdate, Update
    /// and LateUpdate phases, and each takes the elapsed time.
    /// </summary>
    public interface IUpdatable
    {
        bool IsRemoved
        {
            get;
            set;
        }

        bool IsAdded
        {
            get;
            set;
        }

        void fixedUpdate(float elapsed_time);
        void update(float elapsed_time);
        void lateUpdate(float elapsed_time);
    }

    public enum IconType
    {
        Guild,
        Alliance,
        RVRRole,
        RVRLeader
    }

    public enum ItemSortType
    {
        Grade,
        Name,
        Stat,
        Set,
        Basic,
        Jewelry,
        JewelryEnchant,
        JewelryShape,
        JewelryStat,
        Weapon,
        Armor,
        OptionCount,
        TalismanSize,
    }

    public enum JewelleryBoxSortType
    {
        None,
        Baisc,
        Shape,
        Stat,
    }

    public enum LabelType
    {
        Guild,
        Title,
        Name
    }

    public enum MessageBoxChargeSlotType
    {
        None,
        Normal,
        Talisman,
        JewelleryBox,
    }

    public enum Occypy_State
    {
        Neutral,
        Allied_Unoccupied,
        Allied_Occupied,
        Enemy_Unoccupied,
        Enemy_Occupied,
        Show_At_Result_Window
    }

    public enum PassiveState
    {
        None,
        NeedLevel,
        Selecting,
        Upgrade
    }

    public enum PingCondition
    {
        None,
        Sended,
        Received
    }

    public enum QuestMarkType
    {
        Hide,
        YellowQuestion,
        YellowExclamation,
        GrayExclamation,
        GreenExclamation,
        BlueQuestion,
        BlueExclamation,
        GreenQuestion,
        GrayQuestion
    }

    public enum RaidCategory
    {
        FieldRaid,
        MultiDungeon
    }

    /// <summary>
    /// Values run consecutively from NONE at 0, so MAX works out to 91, one past DevCheat_New at
    /// 90. MAX can therefore serve as the count of windows, for example to size an array indexed by
    /// WinID.
    /// </summary>
    public enum WinID
    {
        NONE,
        Bag,
        WareHouse,
        Alliance,
        ItemWork,
        ItemGradeSelector,
        QuestInfo,
        NpcQuestList,
        QuestMenu,
        AutoProgressDailyQuest,
        HallOfHero,
        Skill,
        Map,
        Chatting,
        OtherHeroInfo,
        Friend,
        Wing,
        AmountSelector,
        ShopAmountSelector,
        PartyQuickMessage,
        PartyFind,
        PartySetting,
        Achievement,
        OnedayMission,
        DungeonSelectAdventure,
        DungeonSelectChallenge,
        Story,
        ChallengeTower,
        GoldMine,
        Daily,
        OrdealCave,
        Elite,
        Mail,
        Costume,
        Ride,
        RideEssenceItem,
        RideEvolution,
        Relic,
        Guild,
        GuildActive,
        GuildRaidBoss,
        Deathmatch, //< 데스매치 리스트
        DeathmatchReward, //< 데스메치 보상
        RVROccupy,
        RVROccupyEntry,
        Title,
        Event,
        EventSpecial,
        FieldBoss,
        FieldRaidInfo,
        FieldRaidResult,
        Options,
        OptionChat,
        CityFlight,
        Advice,
        Guide,
        Agent,
        RelayShop,
        Shop,
        PopupShop,
        ShopPreview3DModel,
        SuppressionResult,
        MultiMatchingList,
        Fairy,
        FairyUpgrade,
        Arena,
        ArenaResult,
        Credit, //< 크레딧 윈도우
        PowerSave,
        Ranking,
        Exchange, //< 재화 교환창
        DevCheat,
        SpellPattern,
        HeadBattle,
        HeadBattleState,
        Jewellery,
        EventDungeon,
        InfinityTower,
        GuildDungeon,
        ContentsNavi,
        DamageMeter,
        Channel,
        ClassChange,
        RestoreBeyondExp,
        Collection,
        Collection_Detail,
        Talisman,
        EquipGrowth,
        AdReward,
        Dev_Balance,
        DevCheat_New, // 개선된 InGame 치트 메뉴
        MAX,
    }

    /// <summary>
    /// MyHero is pinned to 7, leaving 5 and 6 unnamed; casting either of those integers to this
    /// enum still succeeds but matches no member.
    /// </summary>
    public enum eMapObjectType
    {
        None,
        Npc,
        Monster,
        Portal,
        Party,
        MyHero = 7,
    };

    /// <summary>
    /// Each member has an explicit value from 0 to 43 with no gaps, so inserting a new member
    /// requires renumbering by hand.
    /// </summary>
    public enum eMessageBox
    {
        OK = 0,
        YesNo = 1,
        Text = 2,
        UseCost = 3,
        UseCost2 = 4,
        ItemConfirm = 5,
        ItemList = 6,
        ItemSlot = 7,
        ItemListAndCost = 8,
        ChargeSlot = 9,
        GameModeTimer = 10,
        MatchingComplete = 11,
        ConfirmString = 12,
        PurchasePassivePoint = 13,
        ChatChannelSelect = 14,
        EvolutionRideResult = 15,
        EnchantRideEssenceResult = 16,
        EnchantFariyResult = 17,
        EvolutionFariyResult = 18,
        ErrorLogOK = 19,
        CheckProvider = 20,
        IAPGoodsMissionRewardResult = 21,
        ShopPurchaseConfirm = 22,
        ShopPurchaseComplete = 23,
        EventShopExchangeConfirm = 24,
        EventShopExchangeComplete = 25,
        EventSpecial = 26,
        SpellPatternSeal = 27,
        SpellPatternInfo = 28,
        SpellPatternTGradeUp = 29,
        PassiveCardInfo = 30,
        JewellerySocketOpen = 31,
        JewelleryExtract = 32,
        RecommandAllianceReward = 33,
        ScrollList = 34,
        ExchangeItemScrollList = 35,
        CollectionRegistResult = 36,
        TalismanChargeSlot = 37,
        MaterialSelect = 38,
        Counter = 39,
        CollectionProgress = 40,
        ItemListYesNo = 41,
        ItemGrowthResult = 42,
        AgeLimitGuide = 43,
    };

    public enum eTalkBoxType
    {
        Bubble,
        MiniPortrait,
        Portrait,
        Quest,
        CutScene,
        Model,
        TutorialMiniPortrait,
        Simple
    }
}

namespace RenderHeads.Media.AVProVideo
{
    public enum AlphaPacking
    {
        None,
        TopBottom,
        LeftRight
    }

    /// <summary>
    /// A static class is used only as a container, so the enum is referenced as Android.VideoApi.
    /// </summary>
    public static class Android
    {
        public enum VideoApi
        {
            /// <summary>
            /// Numbering starts at 1, so default(VideoApi), which is 0, matches no named member.
            /// </summary>
            MediaPlayer = 1,
            ExoPlayer
        }
    }

    /// <summary>
    /// None is 0 and the failure codes are 100 and 200, so any nonzero value means an error.
    /// </summary>
    public enum ErrorCode
    {
        None,
        LoadFailed = 100,
        DecodeFailed = 200
    }

    public enum FileFormat
    {
        Unknown,
        HLS,
        DASH,
        SmoothStreaming
    }

    public interface IMediaPlayer
    {
        void OnEnable();
        void Update();
        void Render();
    }

    public interface IMediaProducer
    {
        int GetTextureCount();

        /// <summary>
        /// The default index of 0 is taken from the declaration on the static type used at the call
        /// site. A call made through IMediaProducer therefore gets this interface's default,
        /// whatever the implementing class declares.
        /// </summary>
        Texture GetTexture(int index = 0);

        int GetTextureFrameCount();

        /// <summary>
        /// Pairs with GetTextureFrameCount, so a caller can check support before relying on the
        /// frame count.
        /// </summary>
        bool SupportsTextureFrameCount();

        long GetTextureTimeStamp();

        bool RequiresVerticalFlip();
    }

    public interface IMediaSubtitles
    {
        bool LoadSubtitlesSRT(string data);

        int GetSubtitleIndex();

        string GetSubtitleText();
    }

    public enum Orientation
    {
        Landscape,
        LandscapeFlipped,
        Portrait,
        PortraitFlipped
    }

    public enum StereoEye
    {
        Both,
        Left,
        Right
    }

    public enum StereoPacking
    {
        None,
        TopBottom,
        LeftRight,
        CustomUV
    }

    /// <summary>
    /// The end of a range is startTime plus duration; for example, a start of 5 and a duration of
    /// 2.5 ends at 7.5.
    /// </summary>
    public struct TimeRange
    {
        public float startTime;
        public float duration;
    }

    public enum VideoMapping
    {
        Unknown,
        Normal,
        EquiRectangular360,
        EquiRectangular180,
        CubeMap3x2
    }

    /// <summary>
    /// Like Android above, this class serves only as a namespace-style wrapper for its enum.
    /// </summary>
    public static class WebGL
    {
        public enum ExternalLibrary
        {
            None,
            DashJs,
            HlsJs,
            Custom
        }
    }
}

namespace RogoDigital.Lipsync
{
    /// <summary>
    /// Rest is last, so the ten members take the values 0 through 9.
    /// </summary>
    public enum Phoneme
    {
        AI,
        E,
        U,
        O,
        CDGKNRSThYZ,
        FV,
        L,
        MBP,
        WQ,
        Rest
    }
}

namespace SRDebugger
{
    public delegate void ActionCompleteCallback(bool success);

    public enum ConsoleAlignment
    {
        Top,
        Bottom,
    }

    public enum DefaultTabs
    {
        SystemInformation,
        Options,
        Console,
        Profiler,
        BugReporter,
    }

    public static class VersionInfo
    {
        /// <summary>
        /// A const string is copied into every assembly that references it at compile time, so
        /// those assemblies keep the old text until they are rebuilt.
        /// </summary>
        public const string Version = "1.6.2";
    }

    public delegate void VisibilityChangedDelegate(bool isVisible);
}

namespace SRDebugger.Services
{
    /// <summary>
    /// The callback receives a success flag together with a message string in one call.
    /// </summary>
    public delegate void BugReportCompleteCallback(bool didSucceed, string errorMessage);

    public delegate void BugReportProgressCallback(float progress);

    public delegate void ConsoleUpdatedEventHandler(IConsoleService console);

    public interface IBugReportService
    {
        void SendBugReport(BugReport report, BugReportCompleteCallback completeHandler, BugReportProgressCallback progressCallback = null);
    }

    public interface IDebugCameraService
    {
        Camera Camera { get; }
    }

    /// <summary>
    /// ActiveTab is nullable, so it can report that no DefaultTabs value is active. Listeners to
    /// VisibilityChanged receive the service instance along with the new visibility.
    /// </summary>
    public interface IDebugPanelService
    {
        bool IsLoaded { get; }
        bool IsVisible { get; set; }
        DefaultTabs? ActiveTab { get; }
        event Action<IDebugPanelService, bool> VisibilityChanged;

        void Unload();

        void OpenTab(DefaultTabs tab);
    }

    public interface IDebugTriggerService
    {
        bool IsEnabled { get; set; }
        PinAlignment Position { get; set; }
    }

    public interface IDockConsoleService
    {
        bool IsVisible { get; set; }
        bool IsExpanded { get; set; }
        ConsoleAlignment Alignment { get; set; }
    }

    public interface IPinEntryService
    {
        bool IsShowingKeypad { get; }

        /// <summary>
        /// Because allowCancel has a default, a call with four arguments binds to this overload.
        /// Only a call that passes two bools after the callback reaches the obsolete overload
        /// below, which makes the compiler raise an obsolete warning.
        /// </summary>
        void ShowPinEntry(IList<int> requiredPin, string message, PinEntryCompleteCallback callback, bool allowCancel = true);

        [Obsolete("blockInput param is deprecated (and ignored), please use overload without it.")]
        void ShowPinEntry(IList<int> requiredPin, string message, PinEntryCompleteCallback callback, bool blockInput, bool allowCancel);
    }

    public interface IPinnedUIService
    {
        event Action<SRDebugger.Internal.OptionDefinition, bool> OptionPinStateChanged;

        bool IsProfilerPinned { get; set; }

        /// <summary>
        /// The order argument defaults to -1 when the caller leaves it out.
        /// </summary>
        void Pin(SRDebugger.Internal.OptionDefinition option, int order = -1);

        void Unpin(SRDebugger.Internal.OptionDefinition option);

        void UnpinAll();

        bool HasPinned(SRDebugger.Internal.OptionDefinition option);
    }

    /// <summary>
    /// The frame history is kept in a CircularBuffer, so its capacity is bounded and new frames
    /// overwrite the oldest ones.
    /// </summary>
    public interface IProfilerService
    {
        float AverageFrameTime { get; }
        float LastFrameTime { get; }
        CircularBuffer<ProfilerFrame> FrameBuffer { get; }
    }

    public interface ISystemInformationService
    {
        IEnumerable<string> GetCategories();

        IList<InfoEntry> GetInfo(string category);

        /// <summary>
        /// Entries added without a category are filed under the literal category name "Default".
        /// </summary>
        void Add(InfoEntry info, string category = "Default");

        /// <summary>
        /// By default, includePrivate is false when the caller omits it.
        /// </summary>
        Dictionary<string, Dictionary<string, object>> CreateReport(bool includePrivate = false);
    }

    public delegate void PinEntryCompleteCallback(bool validPinEntered);

    /// <summary>
    /// Each frame's timings are stored as doubles: the total frame time plus separate update,
    /// render and other times.
    /// </summary>
    public struct ProfilerFrame
    {
        public double FrameTime;
        public double OtherTime;
        public double RenderTime;
        public double UpdateTime;
    }
}

namespace SRDebugger.UI.Controls
{
    /// <summary>
    /// The entered digits and the cancel flag arrive together, so a receiver should check didCancel
    /// before using the result.
    /// </summary>
    public delegate void PinEntryControlCallback(IList<int> result, bool didCancel);
}

namespace SRDebugger.UI.Other
{
    public interface IEnableTab
    {
        bool IsEnabled { get; }
    }
}
