/*
 * Declares plain enumerations shared across game logic: guild, quest, item, party, PvP,
 * occupation, skill, movement and zone states, plus result and message codes for several
 * operations. There are no methods or shared state; each enum only gives names to integer values.
 * Most enums are numbered implicitly from zero in declaration order, so inserting or reordering a
 * member renumbers every member after it. Enums with explicit values keep their numbers when
 * moved.
 */
using System;

namespace Shared
{
    /// <summary>
    /// Values are pinned explicitly from None (0) to Close (3), so None is also what an unassigned
    /// field of this type holds.
    /// </summary>
    public enum GuildDungeonOpenType
    {
        None = 0,
        Open = 1,
        Challenge = 2,
        Close = 3,
    }
    /// <summary>
    /// There is no None member, so numbering starts at GuildDungeon_Wait (0) and a
    /// default-initialised value reads as the wait state; PartyRaid_ModeState below has the same
    /// 0-to-2 layout.
    /// </summary>
    public enum GuildDungeon_ModeState
    {
        GuildDungeon_Wait,
        GuildDungeon_Progress,
        GuildDungeon_End
    }
    public enum GuildMatchType
    {
        None,
        Apply,
        Playing,
        Finish,
        Failed
    }
    public enum GuildMemberState
    {
        None,
        Applicant,
        Accepted
    }
    /// <summary>
    /// Implicitly numbered, so Create is 1 and GuildDungeonOpen is 13; a news kind added at the end
    /// keeps earlier numbers, while one inserted in the middle shifts all that follow.
    /// </summary>
    public enum GuildNewsType
    {
        None,               //알수없는 로그
        Create,             //길드 생성
        Accepted,           //가입 승인
        Leave,              //길드 탈퇴
        Expel,              //길드원 추방
        TurnOverMaster,     //길드장 위양
        Advance,            //승급
        Demotion,           //강등
        ActiveSkill,        //길드 스킬 (Full Chg, Repair)
        UsurpTheMaster,     //길드장 탈환
        ChangedStageStep,   //차원의 집 단계 변화
        DiaWarPointDonate,  //다이어 기여
        DiabuffDonate,      //다이어 기여로 인한 차원의 집 레벨 상승
        GuildDungeonOpen,   //길드 던전 개장
    }
    /// <summary>
    /// Success is 0, failures run from 1 to 11, and the three notification codes take 12 to 14;
    /// because SUCCESS is zero, an unassigned value of this type reads as success.
    /// </summary>
    public enum GuildQuestMessage
    {
        GUILD_QUEST_SUCCESS,
        GUILD_QUEST_FAILED,
        GUILD_QUEST_FAILED_ALREADY_PROGRESS_QUEST,
        GUILD_QUEST_FAILED_ALREADY_CLEARED_QUEST,
        GUILD_QUEST_FAILED_CAN_NOT_GET_MORE_QUEST,
        GUILD_QUEST_FAILED_CAN_NOT_NEWBIE_GUILD_MEMBER,
        GUILD_QUEST_FAILED_CAN_NOT_UNDER_HUNDRED_LEVEL,
        GUILD_QUEST_FAILED_NOT_GUILD_MEMBER,
        GUILD_QUEST_FAILED_GUILD_MASTER_CAN_RETRIEVE,
        GUILD_QUEST_FAILED_SEASON_MISMATCH,
        GUILD_QUEST_FAILED_MASTER_CAN_CHANGE_POINT_DISTRIBUTE,
        GUILD_QUEST_FAILED_DISTRIBUTE_RANGE_INVALID,
        GUILD_QUEST_MESSAGE_COMPLETE_QUEST,
        GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST,
        GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET,
    }
    /// <summary>
    /// Completed is 3 here but 4 in QuestState, which inserts Achieve before it, so the two enums
    /// cannot be converted into each other by number.
    /// </summary>
    public enum GuildQuestState
    {
        None,
        Ready,
        Progress,
        Completed,
    }
    public enum GuildRaidState
    {
        None,
        Normal,
        Battle,
        Dead,
    }
    public enum Guild_Contents
    {
        None                = 0,
        Occupy              = 1,
    }
    public enum HeroDuel_Message
    {
        DUEL_AREA_BREAK_AWAY = 0,
        DUEL_AREA_COMBACK = 1,
    }
    /// <summary>
    /// No member is 0, so default(IAPV4Type) names no store; ETC is set apart from the others at
    /// 100.
    /// </summary>
    public enum IAPV4Type
    {
        APPLE_APPSTORE      = 1,
        GOOGLE_PLAYSTORE    = 2,
        HIVE_LEBI           = 3,
        ONESTORE            = 4,
        ETC                 = 100
    }
    public enum IMS_Character_ID
    {
        NONE,
        Warrior,
        Assassin,
        Mage,
        Gunslinger,
    }
    /// <summary>
    /// Implicit numbering follows declaration order rather than difficulty: BELZABUB_PLAY is 6,
    /// NORMAL2 is 7 and ABYSS2 is 18, with the two attended grades at 19 and 20.
    /// </summary>
    public enum IMS_Grade_ID
    {
        NONE,
        NORMAL,
        HARD,
        NIGHTMARE,
        HELL,
        AKNAD_PLAY,
        BELZABUB_PLAY,
        NORMAL2, NORMAL3, NORMAL4, EXPERT, EXPERT2, EXPERT3, HARD2, HARD3, HELL2, HELL3, ABYSS, ABYSS2,
        ALLIANCE_ATTENDED, FEDERATED_ATTENDED,
    }
    /// <summary>
    /// The explicit values are not contiguous, so a number such as 51 or 2 is not a defined member
    /// even though it falls between members; reordering the list leaves every value intact.
    /// </summary>
    public enum IMS_Mode_ID
    {
        NONE                = 0,
        STORY               = 1,
        GOLDMINE            = 11,
        ORDEALCAVE          = 21,
        GOLEM               = 31,
        CHALLENGETOWER      = 41,
        ELITEDUNGEON        = 61,
        DEATHMATCH          = 201,
        COLOSSEUM           = 211,
        BATTLEZONE          = 221,
        RVROccupy           = 231,
        WorldBoss           = 241,
        GUILDWAR            = 251,
        GREATBATTLE         = 261,
        EVENTDUNGEON        = 271,
        INFINITY_TOWER      = 281,
        OCCUPAION           = 291,
    }
    /// <summary>
    /// Ranks rise from FAIL (0) to RANK_S (4), and the special outcomes start at 10, so a plain
    /// numeric comparison puts DRAW (11) above RANK_S.
    /// </summary>
    public enum IMS_Score
    {
        FAIL,
        RANK_C,
        RANK_B,
        RANK_A,
        RANK_S,

        SUPPRESSION = 10,
        DRAW = 11,
        NOGAME = 12,
    }
    public enum ItemGetContents
    {
        Cheat,
        Shop,
        MonsterKill,
        Dungeon,
        Promotion,
        Compose,
    }
    /// <summary>
    /// Codes are explicit 0 to 6, with success at zero.
    /// </summary>
    public enum ItemOptionChangeMessage
    {
        OPTION_CHANGE_SUCCESS = 0,
        OPTION_CHANGE_FAILED = 1,
        OPTION_CHANGE_NOT_EXIST_TARGET_ITEM = 2,
        OPTION_CHANGE_NOT_EXIST_SOURCE_ITEM = 3,
        OPTION_CHANGE_INSUFFICIENT_COST = 4,
        OPTION_CHANGE_ALREADY_MAX_CCOUNT = 5,
        OPTION_CHANGE_NOT_ENOUGH_GRADE = 6,
    }
    public enum ItemState
    {
        None,
        Inven,           //인벤토리
        Warehouse,       //일반창고
        JewelBox,        //보석함
        JewelWarehouse,  //보석창고
        AcountWarehouse, //계정창고
        AcountJewelWarehouse,  //계정 보석창고
    }
    public enum ItemType
    {
        None,
        Inven,
        Wing,
        Ride,
        Costume,
        Fairy,
    }
    public enum ItemUpdateType
    {
        None,
        Drop,
        Shop,
        Mail,
        Quest,
        EventShop,
        DirectMonsterCaptureFairyFood,
    }
    public enum JewelleryBoxMessage
    {
        JEWELLERY_BOX_SUCCESS = 0,
        JEWELLERY_BOX_FAILED = 1,
        NOT_DISCARD_SOCKET_TYPE_FAILED = 2,
        STORAGE_SHORTAGE_FAILED = 3,
        SLOT_EQUIP_JEWELLERY_FAILED = 4,
        SLOT_ADD_NOT_FAILED = 5,
        JEWELLERY_NOT_INFO_FAILED = 6,
    }
    public enum JumpingEventMessage
    {
        JUMPING_EVENT_SUCCESS,
        JUMPING_EVENT_FAILED,
        JUMPING_EVENT_FAILED_ALREADY_CLEARED_JUMPING,
        JUMPING_EVENT_FAILED_CAN_NOT_HERO_LV_OVER,
        JUMPING_EVENT_FAILED_EVENT_IS_OFF,
        JUMPING_EVENT_FAILED_CAN_NOT_HERO_LV_UNDER,
    }
    public enum MapPoint
    {
        None,
        Start,
        Revive,
        Spawn,
        MonsterSpawn,
        PVP1,
        PVP2,
        Invision,
        Teleport,
    }
    public enum MonsterAIType
    {
        None,
        Melee,
        Range,
        RaidBoss,
    }
    /// <summary>
    /// Members are numbered 0 to 17 in order, ending with InteractionFinish at 17; movement kinds
    /// appended after it leave the existing numbers unchanged.
    /// </summary>
    public enum MoveSyncDataType
    {
        None,
        Prepare,
        MoveStart,
        Move,
        MoveStop,
        JumpStart,
        JumpStop,
        ApproachStart,
        ApproachConvertDash,
        ApproachStop,
        ChangedStance_BattleToNormal,
        SpecialMoveStart,
        SpecialMoveStop,
        SpecialMoveStopAndMove,
        InteractionResearch,
        InteractionDestroy,
        InteractionMount,
        InteractionFinish,
    }
    public enum MoveZoneType
    {
        None,            //없음
        Normal,          //일반
        Portal,          //포탈
        Quest,           //퀘스트
        Item,            //아이템
        GuildTerritory,  //길드 영역
    }
    public enum Obj_Handing_Action
    {
        NONE = 0,
        START = 1,
        CANCEL = 2,
        COMPLATE = 3,
    }
    public enum Obj_Handing_State
    {
        NONE = 0,
        OCCUPY = 1,     // 점령
        CARRY = 2,      // 메테우스 수호석 상자
        SUPPLY = 3,     // 물자 수송
        BOARD = 4,      // 성벽 등반(일퀘)
        REPAIR = 5,     // 성벽 수리
        DESTRUCTION = 6,// 파괴(일퀘)
        RESPONSE = 7,   // 공성 대응
    }
    /// <summary>
    /// The explicit values 0 to 5 follow declaration order, so later phases have larger numbers.
    /// </summary>
    public enum Occupy_ModeState
    {
        None = 0,
        SetLeaderDelay = 1,
        PlanReadying = 2,
        StartGameing = 3,
        GameEnding = 4,
        GameEnd = 5,
    }
    /// <summary>
    /// Each object kind takes a block of three values in Neutral, Allied, Enemy order, so a member
    /// equals three times its block index plus its side. For example, the Alter block is index 2,
    /// giving OO_Alter_Enemy = 3 × 2 + 2 = 8. OO_AncientPower stands alone at 15 with no sides.
    /// </summary>
    public enum Occupy_Order
    {
        OO_NBase_Neutral = 0,
        OO_NBase_Allied = 1,
        OO_NBase_Enemy = 2,

        OO_CBase_Neutral = 3,
        OO_CBase_Allied = 4,
        OO_CBase_Enemy = 5,

        OO_Alter_Neutral = 6,
        OO_Alter_Allied = 7,
        OO_Alter_Enemy = 8,

        OO_Stable_Neutral = 9,
        OO_Stable_Allied = 10,
        OO_Stable_Enemy = 11,

        OO_Catapult_Neutral = 12,
        OO_Catapult_Allied = 13,
        OO_Catapult_Enemy = 14,

        OO_AncientPower = 15,
    }
    /// <summary>
    /// The real roles occupy 1 to 4, with OR_NONE at 0; OR_MAX sits one past OR_Support at 5, which
    /// equals the count of members declared before it.
    /// </summary>
    public enum Occupy_Role
    {
        OR_NONE     = 0,
        OR_Defend   = 1,        // 수비수
        OR_Attack   = 2,        // 공격수
        OR_Medic    = 3,        // 치료사
        OR_Support  = 4,        // 보조수
        OR_MAX      = 5,
    }
    public enum OpenEventState
    {
        None,
        Comming,
        Open,
        Close,
    }
    public enum Outlaw_Message
    {
        OUTLAW_SUCCESS,
        OUTLAW_TIME_CHARGE_ALERT_COMPLETE,
        OUTLAW_TIME_CHARGE_ALERT_LIMIT_OVER,
        OUTLAW_IN_HERO_EXIST_ENTER_OUTLAW_IMPOSSIBLE,	// 영웅을 접속중인 서버에서만 발생하는 메시지
        OUTLAW_IN_HERO_EXIST_TIME_ITEM_NOT_USE,		// 영웅을 접속중인 서버에서만 발생하는 메시지
    }
    /// <summary>
    /// There is no None member, so Kill is 0 and is therefore the default value.
    /// </summary>
    public enum PVP_KillType
    {
        Kill,
        Assist,
        Dead,
    }
    public enum PartyRaid_ModeState
    {
        PartyRaid_Wait,
        PartyRaid_Progress,
        PartyRaid_End
    }
    public enum PartyType
    {
        None,
        Normal,
        EliteDungeon,
    }
    public enum PartyUpdateType
    {
        Join,
        TurnOverOwner,
        Expel,
        Leave,
        TimeOver,
        Enter,
        LeaveAll,
        StateUpdate,
    }
    public enum PassiveCardResetType
    {
        None,
        Gold,
        Dia,
        Ruby,
        Item,
    }
    public enum PayRoleInfoMessage
    {
        SUCCESS,
        FAILED_FAILED
    }
    public enum PortalType
    {
        None,
        Portal,
        DungeonGate,
        Warp,
        GuildTerritory,
    }
    /// <summary>
    /// NotEnoughPoint is 3 here but 2 in PvP_WarPointType, so the two reasons share a name without
    /// sharing a number.
    /// </summary>
    public enum PvP_LossPointType
    {
        None,
        MaxDailyLossPoint,  // PvP 손실포인트 최대량 초과
        SameUserDeath,      // 계정이 같은 영웅에게 죽은 경우
        NotEnoughPoint      // 보유포인트 부족
    }
    public enum PvP_WarPointType
    {
        None,
        InactiveMapType,    // 비활성화된 맵 타입
        NotEnoughPoint      // 보유포인트 부족
    }
    public enum QuestState
    {
        None,
        Ready,
        Progress,
        Achieve,
        Completed,
    }
    public enum RestoreBeyondExpCostType
    {
        None,
        Gold,
        Dia,
        Elixir,
        Advertise,
    }
    public enum ServerGroupCategory
    {
        Normal,
        Recommend,
        New,
    }
    public enum ServerGroupState
    {
        White,
        Bule,
        Yellow,
        Red
    }
    /// <summary>
    /// The three boss death lines take the consecutive values 3, 4 and 5, so the first line plus an
    /// offset of 0 to 2 reaches each of them.
    /// </summary>
    public enum ServerGuidePopupType
    {
        NONE = 0,
        CANNOT_INTO_GUILDTERRITORY_IS_NOT_GUILDMEMBER = 1,     // 자신의 길드가 없는데 길드 영토로 들어가려고 하면,
        GUILD_LEVEL_SHORTAGE = 2,     // 보유 길드 가 영토 입장 레벨에 미달되는 런칭 당일에는 카라치 화상 경고
        GUILD_RAID_BOSS_DEATH_MESSAGE_1 = 3,     // 길드보스 몬스터가 죽었을 기본 대사
        GUILD_RAID_BOSS_DEATH_MESSAGE_2 = 4,     // 길드보스 몬스터가 죽었을 기본 대사
        GUILD_RAID_BOSS_DEATH_MESSAGE_3 = 5,     // 길드보스 몬스터가 죽었을 기본 대사
    }
    public enum SkillActionType
    {
        None,
        Animation,
        FX,
        SkillEffect,
        Shake,
        FinishFX,
        StopShake,
        ActionEnd,
        CasterMove,
        TargetMove,
        ChangeTarget,
        Collision,
        RestoreCollision,
        UpdatePositions,
        UpdateTargets,
    }
    public enum SkillPositionType
    {
        None,
        FixedPosition,
        RandomPosition,
        TargetUnitPosition
    }
    public enum SkillTargetingType
    {
        None,
        Farthest,
        Closest,
        Random,
        HighestHP,
        LowestHP
    }
    public enum SpawnType
    {
        None,
        OneTime,
        Cyclic,
        Boss,
        ServerTrigger,
    }
    public enum SpellPatternCost
    {
        None,
        Dia,
        Gold,
        Ruby,
        Item,
    }
    public enum SubError_MoveZone
    {
        FAILED_NONE,
        FAILED_NOT_ENOUGH_GUILD_LEVEL,                  // 길드레벨 부족
        FAILED_NOT_JOIN_GUILD,                          // 길드원이 아님
        FAILED_CAN_NOT_FIND_GUILD_TERRITORY,            // 길드 영역을 찾을 수 없음 (테이블 데이터 이상)
        FAILED_ALREADY_GUILD_TERRITORY_ZONE             // 이미 길드 영역에 있음
    }
    /// <summary>
    /// Max is 4, one past the last real type and equal to the number of members before it.
    /// </summary>
    public enum SystemMessageType
    {
        None,
        Alliance,
        Area,
        Guild,
        Max,
    }
    /// <summary>
    /// Implicitly numbered 0 to 2 with success at zero, separating an ordinary failure (1) from a
    /// big failure (2).
    /// </summary>
    public enum TalismanEnchantResult
    {
        TALISMAN_ENCAHNT_SUCCESS,
        TALISMAN_ENCAHNT_FAILED,
        TALISMAN_ENCAHNT_BIG_FAILED
    }
    /// <summary>
    /// Twenty-two codes are numbered 0 to 21 in the order listed, with TALISMAN_SUCCESS at 0; each
    /// failure's number depends on its position, so new codes belong at the end.
    /// </summary>
    public enum TalismanMessage
    {
        TALISMAN_SUCCESS,
        TALISMAN_FAILED_INVALID_DATA,
        TALISMAN_FAILED_EQUIP_INVENTORY_EXTEND_FAIL,
        TALISMAN_FAILED_INVENTORY_EXTEND_FAIL,
        TALISMAN_FAILED_INVENTORY_EXTEND_COST_NOT_ENOUGH,
        TALISMAN_FAILED_MOVE_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_TO_MOVE_TALISMAN_ALREADY_EXIST,
        TALISMAN_FAILED_TO_MOVE_EQUIP_SPACE_NOT_VALID,
        TALISMAN_FAILED_ENCHANT_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_ENCHANT_MATERIAL_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_ENCHANT_EQUIP_TALISMAN_CANNOT_BE_MATERIAL,
        TALISMAN_FAILED_ENCHANT_COST_NOT_ENOUGH,
        TALISMAN_FAILED_SELL_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_SELL,
        TALISMAN_FAILED_DECOMPOSE_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_DECOMPOSE,
        TALISMAN_FAILED_LOCK_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_SUCCESSION_TALISMAN_NOT_FOUND,
        TALISMAN_FAILED_SUCCESSION_RESOURCE_TALISMAN_LEVEL_OVER,
        TALISMAN_FAILED_SUCCESSION_COST_NOT_ENOUGH,
        TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_BE_SUCCESSION_RESOURCE,
        TALISMAN_FAILED_SUCCESSION_OPTION_GROUP_DUPLICATE,
    }
    public enum TalismanStorageType
    {
        None,
        Equip,
        Inven
    }
    /// <summary>
    /// The teams are _A (1) and _B (2); None is 0 and is the default.
    /// </summary>
    public enum TeamCode
    {
        None,
        _A,
        _B,
    }
    public enum TributeCostType
    {
        none,               //지원하지 않는 타입.
        Dia,                //다이아
        Gold,               //골드
        Item,               //아이템
    }
    public enum UnitAIState
    {
        None,
        Spawn,
        Patrol,
        Engage,
        Escape,
        Corpse,
        Deactivate,
        Sickness,
        Rest,
    }
    /// <summary>
    /// UCR_SUCCESS is 0 and UCR_FAILED is 1; the specific coupon rejections follow at 2 to 4.
    /// </summary>
    public enum UseCouponResult
    {
        UCR_SUCCESS,
        UCR_FAILED,
        UCR_INCORRECT_COUPON,           // 잘못된 쿠폰
        UCR_ALREADY_USED_COUPON,        // 이미 사용한 쿠폰
        UCR_ALREADY_USED_GROUP_COUPON,  // 이미 사용한 그룹 쿠폰
    }
    /// <summary>
    /// Battle power ranks count up implicitly from 1 to 7, then AwakenLevel_All jumps to 30, so the
    /// awaken ranks take 30 to 32 and the range from 8 to 29 holds no members.
    /// </summary>
    public enum ViewRankType
    {
        None = 0,
        BattlePower_All,
        BattlePower_Ark,
        BattlePower_Bel,
        BattlePower_Warrior,
        BattlePower_Assasin,
        BattlePower_Mage,
        BattlePower_Gunslinger,
        AwakenLevel_All = 30,
        AwakenLevel_Ark,
        AwakenLevel_Bel,

    }
    /// <summary>
    /// Names and numbers match WarPointType member for member (Warbringer 1, Slayer 2, SuperNewbie
    /// 3), so a numeric cast between the two keeps the name only while both lists stay in this
    /// order.
    /// </summary>
    public enum WarMvpType
    {
        None,
        Warbringer,
        Slayer,
        SuperNewbie,
    }
    public enum WarPointType
    {
        None,
        Warbringer,
        Slayer,
        SuperNewbie,
    }
    /// <summary>
    /// Numbered 0 to 7 in the order listed, with ReturnToZone last at 7.
    /// </summary>
    public enum ZoneState
    {
        None,
        Empty,
        Ready,
        Start,
        Playing,
        End,
        Stop,
        ReturnToZone,
    }

}
