namespace Shared
{
    // 업적 상태
    // 0 == None
    // 1 == New
    // 2 == Proceeding
    // 3 == Completed
    // 4 == Received
    public enum AchievementState
    {
        None = 0,
        New,
        Proceeding,
        Completed,
        Received
    }

    // 광고 선택 타입
    public enum AdvertiseChoiceType
    {
        CAT_Base = 0,   // 일반 선택지(보상, 쿨타임, 보상즉시 지급 X)
        CAT_Choice = 1, // 선택지 광고(보상, 쿨타임, 보상 선택 즉시 지급)
        /// <summary>
        /// Set to 100 so it stays clear of any choice types added later between 1 and 99.
        /// </summary>
        None = 100,
    }

    /// <summary>
    /// Numeric values are the wire codes from the server, so keep every existing number as it is
    /// when adding members.
    /// </summary>
    public enum AdvertiseMessage
    {
        AD_SUCCESS = 0,
        AD_FAILED = 1,

        AD_FAILED_NOT_EXIST_ADTYPE = 2,
        AD_FAILED_NOT_MATCH_KEY = 3,
        AD_ALREADY_WATCHED = 4,
        AD_OVER_WATCH_COUNT = 5,

        /// <summary>
        /// The misspelled member names stay as they are, because other code refers to them by name.
        /// </summary>
        AD_FAIED_COLLTIME = 6,

        AD_FAIED_WATCHED_TIME = 7,
        AD_FAIED_HERO_DEATH = 8,
    }

    /// <summary>
    /// Result of a request to skip an ad; values 0 and 1 share numbers with AdvertiseMessage but
    /// belong to a separate type.
    /// </summary>
    public enum AdvertiseSkipMessage
    {
        AD_SUCCESS = 0,
        AD_FAILED = 1,

        AD_FAILED_TIME = 2,
    }

    // 광고 타입
    public enum AdvertiseType
    {
        // 우편함
        AT_MailBox = 0,

        // 선택지
        AT_Choice = 1,

        // 일반 팝업
        AT_Popup = 2,

        // 광고 UI 리뉴얼로 새롭게 생긴 타입
        AT_ExpRecovery = 3,

        // 포인트 상점
        AT_Shop = 4,
        /// <summary>
        /// Set to 100, well past the real ad types, so new types can take 5 and up without moving
        /// it.
        /// </summary>
        None = 100,
    }

    /// <summary>
    /// Declared in the order a match goes through; the values are implicit, so inserting a member
    /// renumbers every state after it.
    /// </summary>
    public enum Arena_ModeState
    {
        None,
        EnterWaiting,
        PlanReadying,
        StartGameing,
        GameEnding,
        GameEnd
    }

    public enum BPRankerBuffMessage
    {
        BP_RANKER_BUFF_MSG_SUCCESS = 0,
        BP_RANKER_BUFF_MSG_FAILED = 1,
        BP_RANKER_BUFF_MSG_ONLY_RANKER_CAN_DEPLOY_BUFFER = 2, // 랭커만 시민들에게 보상을 지원할 수 있습니다.
        BP_RANKER_BUFF_MSG_COOLTIME = 3, // 보상 지급 쿨타임이 남았습니다. 쿨타임이 끝난 뒤 보상 지급이 가능합니다.
        BP_RANKER_BUFF_MSG_RECEIVE_BUFF_NOT_EXIST = 4, // 보상 조건을 만족하는 유저가 없습니다.

        /// <summary>
        /// Value 5 has no comment of its own; it is still a distinct server result and must keep
        /// its number.
        /// </summary>
        BP_RANKER_BUFF_MSG_NOT_FILED_CANNOT_DEPLOY_BP_BUFF = 5
    }

    public enum BossEventState
    {
        None,
        Open,
        Close
    }

    /// <summary>
    /// Values run from 0 in declaration order, so reordering members changes what the server's
    /// numbers mean.
    /// </summary>
    public enum Capture_ModeState
    {
        None,
        Readying,
        StartGameing,
        GameEnding,
        GameEnd
    }

    public enum ChannelInfoResult
    {
        CI_SUCCESS = 0,
        CI_FAILED_ZONE = 1, // 해당 위치에서는 변경 불가처리
    }

    public enum ChannelMoveResult
    {
        CM_SUCCESS = 0,
        CM_FAILED_ZONE = 1, // 해당 위치에서는 변경 불가처리
        CM_FAILED_FULL = 2, // 채널에 빈자리 없음
        CM_FAILED_SAME = 3, // 같은 채널
        CM_FAILED_INVALIDINDEX = 4,
        CM_FAILED_UNKNOWN = 5, // 알수 없는 이유로 실패
    }

    /// <summary>
    /// Max is one past the last real type, so it works as a count or array size for the types below
    /// it; new types go before Max.
    /// </summary>
    public enum ChannelType
    {
        None = 0,
        Alliance,
        Field,
        Guild,
        Party,
        Max,
    }

    /// <summary>
    /// Value 0 means both the level and the cash checks failed; the normal chat-allowed state is 3,
    /// not 0.
    /// </summary>
    public enum ChatState
    {
        //동맹도 제한레벨, 캐쉬 체크
        CHAT_STATE_NOT_ENOUGH_LEVEL_N_CASH = 0,
        CHAT_STATE_NOT_ENOUGH_LEVEL = 1, // 일반 : 레벨 제한
        CHAT_STATE_NOT_ENOUGH_CASH = 2, // 귓말 : 캐시 제한
        CHAT_STATE_NORMAL = 3, // 채팅 가능
    }

    /// <summary>
    /// Max marks the end of the list and can serve as a count; add new chat types before it.
    /// </summary>
    public enum ChatType
    {
        System = 0,
        Notify,
        Normal,
        Whisper,
        Megaphone
        , Max
    }

    /// <summary>
    /// Values are sent by the server when it disconnects the client, so the numbers here must match
    /// the server's.
    /// </summary>
    public enum ClientExpelReason
    {
        /// <summary>
        /// 요청이 없는 Idle 상태
        /// </summary>
        None = 0,
        AbNormalNetworkCondition = 1,
        DuplicateLogin = 2,
        Pakcet_Lock_Failed = 3,
        Packet_DDOS = 4,
        Exceeded_Distance_Can_Move = 5,
        /// <summary>
        /// The misspelled names Unkown and Pakcet_Lock_Failed are used as written; renaming them
        /// breaks references.
        /// </summary>
        Unkown = 6,

        ManagerTool_Session_Kick =7,
        NotMatchServerNClientTime = 8,

        AttackHack_Detected = 9,

        LeaveGuildAtTerritory = 10,

        S2SBroken = 11,
    }

    /// <summary>
    /// Values are implicit, starting at 0 for None, so the declaration order decides each number.
    /// </summary>
    public enum ClosingContentsType
    {
        None, Alliance, DeathMatch, TOC, GuildOccupy
    }

    public enum ConnectState
    {
        Connect = 0,
        Ghost,
        DisConnect,
    }

    /// <summary>
    /// Max equals the number of reward types, 3, and can size per-type arrays.
    /// </summary>
    public enum ContentsRVRRewardType
    {
        Win = 0,
        Join,
        Mvp,
        Max
    }

    public enum ContentsType
    {
        None = 0
        , Raid
        , EliteDungeon
        , RVR
        , DeathMatch
    }

    /// <summary>
    /// Bit flags that can be combined; for example Critical | FairyAttack is 1 + 16 = 17. Test a
    /// flag with (value &amp; flag) != 0, not ==.
    /// </summary>
    public enum DamageDataFlag
    {
        /// <summary>
        /// None is 0 and has no bits, so HasFlag(None) is always true; compare against None for "no
        /// flags".
        /// </summary>
        None            = 0,
        Critical        = 1 << 0,    // 치명타
        Evade           = 1 << 1,    // 회피
        LiftStal        = 1 << 2, // 생명력 흡수
        MagicStone      = 1 << 3, // 마력의 돌
        FairyAttack     = 1 << 4,    // 요정 공격
        StochasticSkill = 1 << 5,    // 확률형 스킬
    }

    public enum DeathMatch_ModeState
    {
        None,
        EnterWaiting,
        Readying,
        StartGameing,
        GameEnding,
        GameEnd
    }

    /// <summary>
    /// Explicit values start at 0, with None meaning a safe area where nothing is lost.
    /// </summary>
    public enum DecreasedBeyondExpType
    {
        None = 0,                           // 안전 지역
        Protect = 1,                      // 보호됨
        Exp = 2,                          // 일정 경험치(구 : 정화된 유물*)
        Level = 3,                                // 유물 보호 레벨 내에 있음(구 : 유물)
    }

    public enum EliteDungeon_AcceptType
    {
        None = 0,
        Accept = 1,	// 수락
        Refuse = 2, // 거절
    }

    /// <summary>
    /// Direct is 0, so a default or uninitialized value reads as a direct re-entry rather than
    /// matching.
    /// </summary>
    public enum EliteDungeon_EnterType
    {
        Direct = 0,   // 재입장
        Matching = 1, // 매칭 입장
    }

    public enum EliteDungeon_ModeState
    {
        None,
        Readying,
        StartGameing,
        GameEnding,
        GameEnd
    }

    /// <summary>
    /// A wave goes STAY, DELAY, START, END in that order; the numbers are implicit, so keep the
    /// order.
    /// </summary>
    public enum EliteDungeon_WaveState
    {
        STAY,    //진행 실행 전,
        DELAY,   //몬스터 출현 실행 딜레이 타임, 연출 시간
        START,    //몬스터 출현
        END,      //몬스터 전멸
    }

    /// <summary>
    /// General server result codes; values must match the server exactly, so add new codes at the
    /// end with the next number.
    /// </summary>
    public enum ErrorResult
    {
        SUCCESS = 0,
        FAILED = 1,

        FAILED_DUPLICATE_NAME = 2,              // 이름 중복
        FAILED_NOT_CONNECTED_INSIDER_SERVER = 3,  // 연결된 서버 없음
        FAILED_ALSO_THE_PHASE_ERROR_PACKETS = 4,        // 지금 사용할 수 없는 시점에 사용한 패킷
        FAILED_ROCK_OR_TWICE_SENT_PACKETS = 5,          // 락 에러 또는 중복 패킷(받아들이지 않음)
        FAILED_NOT_EXIST_DATA = 6,              // 데이터가 없음
        FAILED_INCORRECT_DATA = 7,              // 잘못된 데이터
        FAILED_CHEAT_DISABLED = 8,                      // 치트를 사용할 수 없음
        FAILED_INCORRECT_CHEAT_COMMAND = 9,     // 치트 입력이 잘못된 경우
        /// <summary>
        /// Use this only when none of the other codes fits.
        /// </summary>
        ETC_FAILED = 10,                         //위에 해당사항이 없을 때만 쓸 것
        FAILED_INCORRECT_REMOTE = 11,           // 잘못된 리모트

        FAILED_LOGIN_ANOTHER_TERMINAL = 12,     // 로그인, 다른 단말기
        FAILED_DISCORD_USER_STATE = 13,
        FAILED_DISCORD_ACCOUNT_IDX = 14,
        FAILED_NOT_IN_THE_DATA_TABLE = 15,        		//"RewardType"에 해당하는 보상타입이 데이터테이블에 없음
        FAILED_LACK_COST_USE_CONTENTS = 16,     // 사용할 수 있는 재화 부족
        FAILED_LACK_COST_USE_CONTENTS_PARTY = 17,// 파티원 사용할 수 있는 재화부족
        FAILED_INVALID_CHARACTERS = 18,         // 욕설, 금칙어, 허용되지 않는 문자가 있을 경우
        FAILED_TOO_MANY_HERO_PER_ACCOUNT = 19,  // 계정 별 캐릭터 최대 생성 초과
        FAILED_ALREADY_EXISTS_HERO_TYPE = 20,    // 이미 해당 클래스의 영웅이 있을 때
        FAILED_NOT_EXIST_HERO_PER_ACCOUNT = 21,  // 영웅이 속한 계정 정보와 요청한 계정 정보가 다른 경우

        FAILED_INCORRECT_ITEM = 22,   // 아이템 잘못된 경우
        FAILED_INCORRECT_SKILL = 23,   // 스킬 잘못된 경우
        FAILED_ITEM_STORAGE_SHORTAGE = 24, // 아이템 저장 공간 부족

        FAILED_USE_BAD_WORD = 25,    // 금칙어 사용 시

        FAILED_NOT_EXIST_ZONE = 26, // 존 존재X
        FAILED_NOT_EXIST_HERO = 27, // 닉네임 정보 요청 시 닉네임 정보 없음
        FAILED_NOT_EXIST_ITEM = 28, // 아이템 존재X
        FAILED_NOT_EXIST_SKILL = 29, // 스킬 존재X

        // 데이터 처리 초과
        FAILED_DATA_PROCESSING_BEYOND = 30, // 데이터 처리 초과

        // 채팅 user 상태
        FAILED_INCORRECT_CHAT_INFO = 31,        			// 채팅 유저의 정보가 Missmatch또는 없음
        FAILED_ALREADY_EXISTS_CHAT_USER = 32,   			// Enter할때 이미 채팅유저 정보가가있음
        FAILED_NOT_EXIST_CHAT_USER = 33,        			// 채팅유저가 없음

        //컨텐츠
        FAILED_CONTENT_ALREADY_IN_USE = 34,     		//클라가사용중인 동일컨텐츠를 또 사용하는 경우
        FAILED_CONTENT_IS_NOT_IN_USE = 35,       		//사용중이지 않는 컨텐츠를 out하려하는경우
        FAILED_NOT_CONTENT_USAGE_CONDITIONS = 36, 	//컨텐츠 사용 조건 부합하지 않음(현재 길드 미참가)
        FAILED_NOT_TIME_UNMET = 37, 								//시간조건 안됨(기획요청)

        //친구관련 에러
        FAILED_NUMBER_OF_FRIENDS_OVER = 38, //친구 최대수 오버
        FAILED_DAILY_DELETE_FRIEND_BEYOND = 39, //일일 친구 삭제 초과 오버
        FAILED_ALREADY_FRIEND_HERO = 40, //이미 친구인 경우
        FAILED_FRIEND_BLOCK_HERO = 41, //상대가 나를 차단함
        FAILED_NOT_A_FRIEND = 42, //친구가 아닌경우
        FAILED_DATA_EXPIRED = 43,					  // 서비스 기간 만료(기획요청)

        FAILED_DISCORD_ALLIANCE_TYPE = 44,

        FAILED_EVENT_OFF = 45,

        FAILED_NOT_EXIST_QUEST = 46,

        FAILED_ALREADY_EXISTS_RANK_PLAYER = 47,
        FAILED_NOT_EXIST_RANK_PLAYER = 48,

        //공통[RVR 시즌]
        FAILED_CONTENTS_SEASON_CLOSED = 49,             // 컨텐츠 종료

        //길드관련
        FAILED_ALREADY_GUILD_MEMBER = 50,               //이미 길드 멤버일 떄 발생
        FAILED_NUMBER_OF_MEMBER_OVER = 51,              //최대 길드원 초과
        FAILED_ALREADY_FLAG_CLICK = 52,
        FAILED_MAIL_RECEVIED = 53, 										// 이미 수령한 아이템
        FAILED_NOT_SEARCH_AIOPPONENET = 54, 					//AI상대를 찾지못함.
        FAILED_CITY_FLIGHT = 55, 											// 비행중일시 스킬 사용불가

        FAILED_CHAT_BAN = 56, 												// 채팅밴 유저
        /// <summary>
        /// The comment on this member counts 16 occupation roles; this code is returned once all of
        /// them are taken.
        /// </summary>
        FAILED_OCCUPY_ROLE_MAX = 57, 									// 점령 역할 16개 모두 해결된 상태
        FAILED_OCCUPY_ROLE_HAVE = 58, 								// 이미 점령 역할 있음
        FAILED_OCCUPY_NOT_LEADER = 59, 								// 리더가 아님
        FAILED_OCCUPY_NOT_JOIN = 60, 										// 참여 조건 불만족
        FAILED_OCCUPY_LEADER_REQUIRING = 61, 			// 이미 요청중인 리더가 있음
        FAILED_OCCUPY_REQUIRING_TIMEOVER = 62, 		// 리더 요청 가능 시간이 아님
        FAILED_UNSAFE_HEROSTATE = 63, 						// 영웅 상태값 세이프 값이 아님

        FAILED_OCCUPY_NOT_EXIST_ROLE = 64,
        FAILED_SAME_ACCOUNT = 65,
        FAILED_PORTAL_UNAVAILABLE_STATE = 66, // 길드영지포탈 사용불가 상태 (경쟁중)

        FAILED_DUPLICATE_GUILD_NAME = 67,                   //중복된 길드 이름

        FAILED_NOT_EXIST_GIMMICK = 68,


        FAILED_HANDING_OTHERCHAR_USEING = 69, //  무기가방 시전중인경우
        FAILED_NOT_HANDING_POSITION = 70, // 정해진 무기가방 위치에서 시전하지 않은 경우

        FAILED_NO_NEED_REPAIR = 71, // 수리가 필요하지 않은 경우
        FAILED_NO_NEED_DESTRUCTION = 72, // 파괴가 필요하지 않은 경우

        FAILED_ALLIENCETYPE_NOT_MATCH = 73, // 아군공성을 모드에서 enemy에게 공격했거나 아군이 사망한 경우


        FAILED_OCCUPY_NOT_SUPPLYING = 74,
        FAILED_NOT_BOARD_CATAPULT = 75,

        FAILED_CANCEL_BOMATTACKING = 76,
        FAILED_END_RESPONSE = 77,

        FAILED_MODE_NOT_STARTING = 78,
        FAILED_LIMIT_LEVEL = 79,

        FAILED_OCCUPY_ROLE_SAME = 80,

        FAILED_NOT_APPLICATION = 81, // 신청화면 진입불가

        FAILED_BLOCKED_HERO = 82, // 상대차단중 (1:1 대화 에러 코드)
        FAILED_OFF_RECEIVE_CONTENTS = 83, // 상대방 1:1 대화거부중 (1:1 대화에러 코드)

        FAILED_NOT_PARTY_OWNER = 84,
        FAILED_HIGHGRADE_INUSE = 85,

        FAILED_NOT_USE_INMODE = 86,
        
        
        FAILED_OCCUPY_FAIL_TO_ROLE = 87, // 점령전 영토주에게 실패함.

        
        FAILED_DUPLICATE_LOGIN = 88, // 중복로그인으로 접속실패

        FAILED_AUTOPLAY_TARGET_NOT_REACHABLE = 89,
        FAILED_AUTOPLAY_TARGET_LOGOUT = 90,

        FAILED_HANDING_DEAD_OBJ = 91, // 이미 사망한 살아있지 못하는 녀석이라 패킷을 처리 불가

        FAILED_MAINTAINANCE_NOTICE = 92, // 점검공지에 의한 실패이다

        FAILED_ALREADY_HERO_NONPVP_STATE = 93, // 대전 비활성화에 실패했다. 이미 대전 비활성화 상태이다.
    }

    /// <summary>
    /// Each Error_ enum is its own code space: FAILED_ETC is 1 here but a different number in other
    /// enums, so never convert one error type into another by number.
    /// </summary>
    public enum Error_AllianceMove
    {
        SUCCESS = 0,
        FAILED_ETC = 1, //기타에러
        FAILED_EVENT_OFF = 2, //전직 가능 시간이 아님.
        FAILED_DISCARD_ALLIANCE = 3, //전직전인 동맹타입.
        FAILED_NOT_EXIST_HERO= 4, //해당 영웅/스킬트리정보 없음.
        FAILED_GUILD_MEMBER= 5, //해당 영웅/길드 소속 중임
        FAILED_LACK_OF_LEVEL= 6, //레벨 부족임
        FAILED_OVERSIZED= 7, //해당 동맹 인구 제한 수치를 넘음.
    }

    public enum Error_ChangeSecondClass
    {
        SUCCESS = 0,
        FAILED_ETC = 1, //기타에러
        FAILED_LACK_COST_USE_CONTENTS = 2, //재료부족
        FAILED_NOT_POSSIBLE_CONTENTS_LEVEL = 3, //전직 불가능한 레벨
        FAILED_NOT_POSSIBLE_CONTENTS_CLASS = 4, //전직불가능한 클래스
    }

    public enum Error_Collection
    {
        SUCCESS = 0,
        FAILED_ENOUGH_COST = 1,
        FAILED_COMPLETE = 2,
        FAILED_NONEAPPLYTIME = 3,
        FAILED_MAIN_UNUSED_DIA = 4,
        FAILED_APPLY = 5,
        FAILED_ETC = 6,
    }

    public enum Error_DragonBlood
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1, //재료부족
        FAILED_ITEM_STORAGE_SHORTAGE = 2, //저장공간부족
        FAILED_NOT_DISCARD_MIDDLE_TYPE = 3, //중분류 타입 비활성화됨
        FAILED_NOT_ENOUGH_BLOOD_ENUM = 4, //흡혈Enum 부족.
        FAILED_ETC = 5, //기타에러
        FAILED_INVALID_ITEM = 6,
        FAILED_CANT_FUSION = 7,
        FAILED_MAX_FUSION = 8,
    }

    public enum Error_Event
    {
        SUCCESS = 0,
        FAILED_EVENT_OFF = 1, //이벤트 상태 이상
        FAILED_DATA_EXPIRED = 2, //이벤트 기간 아님
        FAILED_ALREADY_RECEIVED = 3, //이미 받음
        FAILED_ETC = 4,
    }

    public enum Error_Exchange
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1,
        FAILED_ITEM_STORAGE_SHORTAGE = 2,
        FAILED_ITEM_EXCHANGE_COUNT = 3,
        FAILED_ETC = 4, //기타에러
    }

    public enum Error_Extra
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1, //재료부족
        FAILED_NOT_POSSIBLE_CONTENTS = 2, //+10이상
        FAILED_ENCHANT = 3, //강화 실패
        FAILED_BROKEN_ENCHANT = 4, //강화 파괴
        FAILED_ETC = 5, //기타에러
    }

    public enum Error_ForceSpawnGuildRaid
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1,
        FAILED_SHORT_RESET_CLOSE_TIME = 2,
        FAILED_ALIVE_BOSS = 3,
        FAILED_ETC = 4
    }

    public enum Error_Friend
    {
        SUCCESS = 0,

        FAILED_ALREADY_ACCEPTED = 1,
        FAILED_ALREADY_APPLICANT = 2,
        FAILED_NUMBER_OF_FRIENDS_OVER = 3,
        FAILED_FRIEND_BLOCK_HERO = 4,
        FAILED_BLOCKED_HERO = 5,
        FAILED_SAME_ACCOUNT = 6,
        FAILED_OFF_RECEIVE_CONTENTS = 7,
        FAILED_DAILY_DELETE_FRIEND_BEYOND = 8,
        FAILED_NOT_EXIST_HERO = 9,
        FAILED_SEND_FRIEND_POINT = 10,
        FAILED_RECEIVE_FRIEND_POINT = 11,
        FAILED_INVALID_CHARACTERS = 12, // 욕설, 금칙어, 허용되지 않는 문자가 있을 경우

        FAILED_ETC = 13
    }

    public enum Error_GroupMatching
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_NOT_ALL_APPROVAL = 2,	// 전원 수락이 떨어지지 않았다.
        FAILED_ONLY_LEADER_CAN_REQUEST_GROUP_MATCH = 3,	//파티 리더만 파티 매칭을 요청할 수 있다.
        FAILED_FULL_BAG = 4,	//가방에 아이템을 받을 수 있는 공간이 없다.
        FAILED_FULL_GOLD = 5,	//더 이상 털 수 있는 돈이 없다.
        FAILED_HAVE_NOT_ENOUGH_TICKET = 6,	//매칭 입장 티켓이 부족하다.
        FAILED_NOT_ENOUGH_LEVEL = 7,	// 입장 가능한 레벨이 아니다.
        FAILED_NOT_IN_FIELD = 8,	// 필드가 아닌 곳에서 매칭 입장 시도
        FAIELD_SAME_MATCING_ALREADY = 9,	// 이미 해당 던전 매칭 입장 중
        /// <summary>
        /// The comment on this member sets the party limit at eight members; more than eight yields
        /// this code.
        /// </summary>
        FAILED_MEMBER_COUNT_OVER = 10,	// 파티원 수가 8명 초과다
        FAILED_NOT_ENABLE_MATCHING_TIME = 11,	// 매칭 가능 시간이 아니다.
        FAILED_MATCH_CANCEL_PARTY_JOIN = 12,	// 파티 가입 시 매칭 취소되었다.
        FAILED_MATCH_CANCEL_PARTY_LEAVE = 13,	// 파티 탈퇴 시 매칭 취소되었다.
        FAILED_MATCH_CANCEL_PARTY_HERO_GAME_LEAVE = 14,	// 파티원이 게임 이탈해서 매칭 취소되었다.
        FAILED_MATCH_NOT_ALL_ACCEPT_START_GAME = 15,	// 전원 수락해서 퀘스트 수주 상태이다.
        FAILED_MATCH_MOVE_ZONE_FAILED = 16,	//던전으로 이동에 실패했다.
    }

    public enum Error_Guild
    {
        SUCCESS = 0,
        FAILED_NOT_EXIST_HERO = 1,
        FAILED_NUMBER_OF_MEMBER_OVER = 2, //최대 길드원 초과
        FAILED_ALREADY_GUILD_MEMBER = 3, //이미 종족/길드 소속 중
        FAILED_DUPLICATE_NAME = 4, //중복된 길드 이름
        FAILED_NOT_GUILD_APPLICANT = 5, //길드에 가입 신청하지 않음
        FAILED_NOT_CONTENT_USAGE_CONDITIONS = 6, //컨텐츠 사용 조건 부합하지 않음(현재 길드 미참가)
        FAILED_NOT_TIME_UNMET = 7, //영웅 길드 가입 탈퇴 시간제한
        FAILED_NOT_ADMIN = 8,
        FAILED_ETC = 9, //기타에러
    }

    public enum Error_GuildRaidDungeon
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1, //비용부족
        FAILED_OPEN_ANOTHER_DUNGEON = 2, //이미 다른 던전이 열린 경우 에러 코드를 던져준다.
        FAILED_NOT_EXIST_DUNGEON = 3, //잘못된 던전 타입이 요청왔을 경우의 에러코드.
        FAILED_ENTER_DUNGEON_COUNT_OVER = 4, //입장할 수 있는 횟수를 초과했을 경우 에러코드.
        FAILED_OPEN_NOT_ENOUGH_ADMIN = 5, // 던전을 개방하는 캐릭이 관리자가 아니다.
        FAILED_ETC = 6, //기타에러
    }

    public enum Error_GuildRaidInfo
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_NOT_EXIST_GUILD = 2, //해당 존에 길드가 없음
    }

    public enum Error_GuildRename
    {
        SUCCESS = 0,
        FAILED_WRONG_GUILD_NAME = 1,
        FAILED_DUPLICATE_GUILD_NAME = 2,
        FAILED_NOT_GUILD_MASTER = 3,
        FAILED_ETC = 4, //기타에러
    }

    public enum Error_GuildWar
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_NOT_ENABLE_ENTER_TIME = 2,	// 구영지전 입장 가능 시간이 아니다.
        FAILED_MEMBER_IS_FULL = 3,	// 구영지전 입장 시도 수가 다 찼다.
        FAILED_ENTER_NOT_IN_FIELD = 4,	// 구영지전은 필드 내에서 시도하라.
        FAILED_NOT_GUILD_ADMIN = 5,   // 길드영토 점령전 입찰은 길드 관리만 할 수 있다.
        FAILED_NOT_EXIST_GUILD = 6,   // 길드영토 점령전 현재 보유하고 있지 않다.
        FAILED_NOT_ENOUGH_GUILD_MEMBER = 7,   // 길드원 인원이 부족하다.
        FAILED_NOT_TIME_GUILD_OCCUPY = 8,   // 점령 입찰 시간이 아니다.
        FAILED_NOT_CONTENT_USAGE_CONDITIONS = 9,   // 플레이어가 길드에 속해있지 않다. (미사용 0822)
        FAILED_ALREDY_APPLIED_STATE = 10,   // 이미 점령전 신청완료 상태이다.
        FAILED_NOT_EQUAL_GUILD_OCCUPY_STATE = 11,   // 해당 길드는 이미 점령 중이다. (경쟁 하지 않은 곳)
        FAILED_ALREADY_CALCELED = 12, // 이미 취소한 상태이다.
    }

    public enum Error_HeroDuel
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_CANCEL_DUEL = 2,
        FAILED_CANNOT_START_DUEL_DISTANCE = 3,
        FAILED_MY_HERO_ALREADY_IN_DUEL = 4,
        FAILED_MY_HERO_ALREADY_REQUEST_DUEL = 5,
        FAILED_MY_HERO_CANNOT_REQUEST_DUEL_STATE = 6,
        FAILED_MY_HERO_CANNOT_REQUEST_DUEL_NOT_IN_FIELD = 7,
        FAILED_TARGET_HERO_ALREADY_IN_DUEL = 8,
        FAILED_TARGET_HERO_ALREADY_REQUEST_DUEL = 9,
        FAILED_TARGET_HERO_CANNOT_REQUEST_DUEL_STATE = 10,
        FAILED_TARGET_HERO_NOT_EXIST = 11,
        FAILED_TARGET_HERO_REJECT_DUEL = 12,
        FAILED_TARGET_HERO_REJECT_DUEL_OPTION = 13,
    }

    public enum Error_HollOfHeros
    {
        SUCCESS = 0,
        FAILED_UNKOWN = 1,
        FAILED_LACK_COST_USE_CONTENTS = 2, //재료부족
        FAILED_ITEM_STORAGE_SHORTAGE = 3, 				//저장공간부족
    }

    public enum Error_Jewel
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1, //재료부족
        FAILED_ITEM_STORAGE_SHORTAGE = 2, //저장공간부족
        FAILED_NOT_ENOUGH_SOCKET = 3, //소켓 공간 부족
        FAILED_NOT_DISCARD_SOCKET_TYPE = 4, //비활성화된 소켓 타입
        FAILED_NOT_POSSIBLE_ENCHANT = 5, //강화 불가
        FAILED_USE_EQUIP_JEWEL = 6, //장비에 사용된 보석
        FAILED_NOT_ENOUGH_JEWEL_ENUM = 7, //보석enum 부족
        FAILED_NOT_ENOUGH_STUFF = 8, //재료 부족
        FAILED_ENCHANT_JEWEL = 9, //강화 실패
        FAILED_BROKEN_ENCHANT_JEWEL = 10, //강화 파괴
        FAILED_ETC = 11, //기타에러
    }

    public enum Error_MoveZone
    {
        SUCCESS = 0,
        FAILED_NOT_READY_ZONE = 1, // 존 등록이 문제가 있거나 존이 처리 상태가 아님
        FAILED_NOT_EXIST_HERO = 2, // 실제 해당 영웅이 없음
        FAILED_NOT_EXIST_ZONE = 3, // 잘못된 목적지 입니다.(서버없음 및 서버인덱스 정상범위 벗어남 등)
        FAILED_DISCORD_USER_STATE = 4, // 유저상태가 잘못됨
        FAILED_MOVEZONE_SAMEZONE = 5, // 현재 존에서 존 이동처리 시도
        FAILED_UNKOWN = 6, // 알수 없는 이유로 실패
        FAILED_BELONG_ZONE = 7, // 현재 존의 데이터가 아님 -> 처리에 문제 발생 예상
        FAILED_NOT_ENOUGH_ENTER_REMAIN_TIME = 8, // 60분 제한 남은시간이 있지 못함. 존이동이 살수 없는 경우.
    }

    /// <summary>
    /// Unlike the other result enums, SUCCESS here is 1 and 0 is not defined, so a zero or default
    /// value is not success.
    /// </summary>
    public enum Error_Navigation
    {
        None = 0,
        SUCCESS = 1,
        FAILED_ALREADY_RECEIVED = 2, //이미 수령한 보상
        FAILED_RECEIVE_POSSIBLE = 3, //수령 가능상태
        FAILED_ETC = 4, //기타에러
    }

    /// <summary>
    /// Sucess is misspelled in the name, and checks must use this member, not a member named
    /// SUCCESS.
    /// </summary>
    public enum Error_Party
    {
        Sucess = 0,
        /// <summary>
        /// A party search needs at least two characters; a shorter search word returns this code.
        /// </summary>
        SearchWordsMoreTwo = 1, //검색 단어가 2글자 이상이어야함.
        RecommendHeroSearchNotFound = 2, //추천하는 영웅 찾기 실패
        RecommendHeroListIsEmpty = 3, //추천하는 영웅 없음
        RecommendPartySearchNotFound = 4, //추천하는 파티 찾기 실패
        RecommendPartyListIsEmpty = 5, //추천하는 파티 없음
        AlreadyJoinedParty = 6, //이미 가입된 파티에서 시도
        OnlyPartyLeaderEnableInvite = 7, //파티 리더만 초대 가능.
        CanNotInviteInEliteDungeon = 8, //파티원이 정예 던전에 들어가서는 초대를 불가능 함
        CanNotAcceptInviteInEliteDungeon = 9, //초대받는 사람이 정예 던전에 있으면 초대 수락 불가능 함.
        NotOnlinePlayer = 10, //오프 라인 플레이어임(서버에 없음)
        NotExistPlayer = 11, //데이터 베이스에 존재하지 않음.
        RefuseJoinPartyPlayer = 12, //파티 초대 거부 중.
        PartyMemberIsFull = 13, //파티 인원이 꽉 참.
        NotExistPartyInviteMe = 14, //나에게 파티 요청이 들어온게 아님.
        CanNotJoinPartyMemberIsFull = 15, //파티 인원이 꽉 찼을 때 던전 입장시 발생.
        CanNotJoinPartyInEliteDungeon = 16, //정예 던전에 있는 파티에 들어가려 했을 때 발생.
        NotExistParty = 17, //파티가 존재 하지 않음.
        NotEnableJoinMemberIsFull = 18, //파티 입장 요청 시 파티 인원이 꽉 찼을 때.
        NotEnableJoinLevelIsLow = 19, //파티 입장 요청 시 레벨이 부족할 때.
        CanNotMatchMemberIsNotOnline = 20, //던전 입장 시 오프라인 사용자 있을 때.
        CanNotMatchMemberIsInEliteDungeon = 21, //던전 입장 시 정예 던전 사용자 있을 때.
        CanNotMatchMemberIsDead = 22, //던전 입장 시 정예 던전 입장 시 죽은 사용자 있을 때
        CanNotApplyPartyRejectJoin = 23, //파티 가입 승인 시 조인을 거부하고 있을 때.
        CanNotApplyPartyInsufficientLevel = 24, //파티 가입 승인 시 레벨 부족일 때.
        CanNotApplyEliteDungeonNotInParty = 25, //정예 던전 입장 시 파티에 가입 되있지 않을 때
        Failed = 26,
        BlockedHero = 27, // 대전차단중
        OffReceiveContents = 28, // 대전거부중
        AlreadyDisbanedParty = 29, // 이미 해산한 파티
        AlreadyExistParty = 30, // 이미 존재하는 파티
        NotPartyOwner = 31, // 파티장 아님
        PartyMemberOver = 32, //파티원 수가 초과
        NotPartyMember = 33, //파티에 나는 참여중이지 않음
        JoinToParty = 34, // 이미 다른 파티에 가입함
    }

    public enum Error_Quest
    {
        SUCCESS = 0,
        FAILED_EVENT_OFF = 1, //이벤트 export 아님
        FAILED_ITEM_STORAGE_SHORTAGE = 2, //보상 공간 없음
        FAILED_QUICK_CLEAR_ITEM_SHORTAGE = 3,
        FAILED_ETC = 4, //기타에러
    }

    public enum Error_Remote
    {
        SUCCESS = 0,
        FAILED_NOT_EXIST_HERO = 1, // 상대가 존재하지 않음.
        FAILED_AUTOPLAY_TARGET_NOT_REACHABLE = 2, // autoplay시 대상 도달실패
        FAILED_AUTOPLAY_TARGET_LOGOUT = 3, // autoplay시에 대상이 로그아웃
        FAILED_ETC = 4, //기타에러
    }

    public enum Error_ReserveGuildTerritoryEnter
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_NOT_EXIST_GUILD = 2,
        FAILED_NOT_ENOUGH_GUILD_LEVEL = 3,
    }

    /// <summary>
    /// Success is also named Sucess here.
    /// </summary>
    public enum Error_Revival
    {
        Sucess = 0,										//성공
        FAILED_NOT_EXIST_DATA = 1,						//비용테이블이 없음
        FAILED_LACK_COST_USE_CONTENTS = 2,				//재료부족
        FAILED_UNSATE_ZONESTATE = 3,					//부활할 수 없는 존상태
        FAILED_UNSAFE_DUNGEONSTATE = 4,					//부활 할 수 없는 던전상태
        FAILED_NOT_EXIST_MAXHP = 5,						//최대 HP가 없음(보통 정보의 부재)
        FAILED_ESCAPE_COOLTIME = 6,						//탈출쿨타임(탈출 제한시간)
    }

    public enum Error_Shop
    {
        SUCCESS = 0,
        FAILED_DATA_EXPIRED = 1, // 서비스 기간만료
        FAILED_NEED_BILLING = 2, // 빌링 전용상품인데 빌링없이 구매시도
        FAILED_LACK_COST_USE_CONTENTS = 3, // 재화 부족
        FAILED_NOT_TIME_UNMET = 4, // 시간제한
        FAILED_EVENT_OFF = 5,  // 이벤트가 OFF상태인데 시도
        FAILED_NOT_SELL_ITEM = 6, // 판매중인 상품이 아님.
        FAILED_MERCHANT_NPC_DISTANCE_OVER = 7, //상인 NPC 거리 초과
        FAILED_INVALID_SHOP_GOODS_LIST_REQUEST = 8, // 구매 리스트가 올바르지 않을 시 발생
        FAILED_ETC = 9, // 기타에러
    }

    public enum Error_SpellPattern
    {
        SUCCESS = 0,
        FAILED_FAIL = 1,
        FAILED_LACK_OF_PIN = 2, // 핀 부족
        FAILED_NOT_EXIST = 3, // 존재하지 않음.
    }

    public enum Error_TributeResult
    {
        SUCCESS = 0,
        FAILED_LACK_COST_USE_CONTENTS = 1, //재료부족
        FAILED_FULL_TRIBUTEPOINT = 2, //충분한 공훈치 소지상태
        FAILED_DONATION_COUNT_OVER = 3, //1일 1회만 가능
        FAILED_JOIN_TIME = 4, //길드 가입 제한시간
        FAILED_ETC = 5, //기타에러
    }

    public enum EventDungeon_ModeState
    {
        None,
        Readying,
        StartGameing,
        GameEnding,
        GameEnd
    }

    public enum EventDungeon_WaveState
    {
        STAY,    //진행 실행 전,
        DELAY,   //몬스터 출현 실행 딜레이 타임, 연출 시간
        START,    //몬스터 출현
        END,      //몬스터 전멸
    }

    /// <summary>
    /// Server event types the client checks by name beside the event table's EventType; the guild
    /// war's code is not known from the code, so it is one the event table does not use.
    /// </summary>
    public enum EventType
    {
        EVENTTYPE_GUILDWAR = 100,
    }

    public enum ExtraAcquireType
    {
        DROP,
        MAKE,
    }

    /// <summary>
    /// Starts at 0 with a failure, so this enum has no success member and the default value means a
    /// cooldown failure.
    /// </summary>
    public enum FAILED_Skill
    {
        FAILED_SKILL_COOLTIME = 0,
        FAILED_SKILL_STACKCNT,
        FAILED_SKILL_ISVALIDGAMEPLAY,
        FAILED_SKILL_CITYFLIGHT,
        FAILED_SKILL_PPARAM,
        FAILED_SKILL_ZONE,  // 스킬사용가능한 존이 아님
        FAILED_SKILL_PARTYSKILL_ZONE  // [파티스킬] 파티스킬 불가능한 존
    }



    /// <summary>
    /// None is 0, so a default value means no friend relation.
    /// </summary>
    public enum FriendState
    {
        None,
        Accepted,
        Requested,
    }

    //5자리(0b00000)
    public enum GameOptionCheckFlag
    {
        None = 0b00000,

        /// <summary>
        /// The misspelled name Noraml is used as written.
        /// </summary>
        Noraml = 1 << 0, //0b00001  일반채팅
        Friend = 1 << 1, //0b00010  친구추가
        Guild = 1 << 2, //0b00100  길드가입
    }

    /// <summary>
    /// Values are given explicitly, so reordering members does not change their numbers.
    /// </summary>
    public enum GreatBattle_ModeState
    {
        None = 0,	//없음
        Ready = 1,	//입장 대기
        Start = 2,	//진행
        Stop = 3,	//일시정지
        End = 4,	//해제(결과처리)
    }

    public enum GrowthItemMessage
    {
        GROWTH_ITEM_SUCCESS = 0,	// 성공

        GROWTH_ITEM_FAILED = 1,		// 실패

        /// <summary>
        /// The target and source items come from the request's targetindex and sourceindex.
        /// </summary>
        GROWTH_ITEM_NOT_EXIST_TARGET_ITEM = 2,	// targetindex에 해당하는 아이템 없음			
        GROWTH_ITEM_NOT_EXIST_SOURCE_ITEM = 3,	// sourceindex에 해당하는 아이템 없음			

        GROWTH_ITEM_INSUFFICIENT_COST = 4,	// 성장 비용 부족
        GROWTH_ITEM_ALREADY_MAX_LEVEL = 5,	// 이미 성장 최대 단계 도달
        GROWTH_ITEM_NOT_ENOUGH_GRADE = 6,	// 원재료의 등급이 낮아서 성장 불가능	
        GROWTH_ITEM_FAILED_SOURCE_ITEM_ATTACH_JEWEL = 7,	// 보석 장착 상태로 재료 아이템 소모 불가능
    };

    public enum GuildActiveEnchantMessage
    {
        GUILD_ACTIVE_ENCHANT_SUCCESS = 0,
        GUILD_ACTIVE_ENCHANT_FAILED = 1,
        GUILD_ACTIVE_ENCHANT_FAILED_NOT_GUILD_MEMBER = 2,		// 길드에 소속중이지 않음
        GUILD_ACTIVE_ENCHANT_FAILED_INSUFFICIENT_POINT = 3,	// 포인트 부족
        GUILD_ACTIVE_ENCHANT_FAILED_STORE_MAX_ENCHANTED = 4,	// 이미 최대 강화 상태
        GUILD_ACTIVE_ENCHANT_FAILED_ONLY_GUILD_MASTER_ENCHANT = 5	// 길드등급이 길드마스터가 아님
    }

    /// <summary>
    /// A higher number means a higher rank: Normal 0, Admin 1, Master 2.
    /// </summary>
    public enum GuildAdminType
    {
        Normal = 0,
        
        /// <summary>
        /// 소모 공훈적으나 낮은 권한
        /// </summary>
        Admin = 1,

        /// <summary>
        /// 길드관리자, 길드프로필 열람시에 해당 캐릭 관련 소모 공훈치가 마이너스 된다.
        /// </summary>
        Master = 2, 
    }
}
