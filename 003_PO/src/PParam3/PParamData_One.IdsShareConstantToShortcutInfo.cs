namespace PParam3
{

  // 대상 파일: 상점 기본 정보.csv, 상점 광고 기본 정보.csv
public partial class PParamData_One
{
  /// <summary>
  /// The numbers in this enum are lookup keys for shared constant entries, not the tuning values
  /// themselves. For example, MAX_HERO_PER_ACCOUNT = 56541 names the row that holds the hero limit;
  /// 56541 is not the limit.
  /// </summary>
  public enum _ID_ShareConstant : int
  {
    /// <summary>
    /// The keys ascend through the list but leave gaps, such as 56545 and 56547 to 56549. Changing
    /// an existing number makes code that uses the name read a different row. Adding a member whose
    /// number another row already uses makes the two collide.
    /// </summary>
    MAX_HERO_PER_ACCOUNT = 56541, // 최대 영웅수
    MAX_QUICK_SLOT = 56542, // 공유 퀵슬롯 최대 수
    MAX_FIRST_SKILL_QUICK_SLOT = 56543, // 1차 스킬 퀵슬롯 최대 수
    MAX_SECOND_SKILL_QUICK_SLOT = 56544, // 2차 스킬 퀵슬롯 최대 수
    MAX_ITEM_EXTRA_OPTION = 56546, // 추가효과 최대 개수
    MAX_ITEM_OPTION_RATIO = 56550, // 옵션 증감치 최대 퍼센트
    MAX_SKILL_EFFECT_VALUE = 56551, // 스킬 공식에 ?값, ?값
    MAX_POSSIBLE_DUNGEON_POINT = 56570, // 최대 던전 보유 개수
    MAX_ITEM_ENCHANT_LEVEL = 56595, // 장비 최대 강화 등급
    MAX_ITEM_WING_ENCHANT_LEVEL = 56596, // 장비 윙 최대 강화 등급
    MAX_CONTENTS_DATA_PROBABILITY = 56597, // 던전 및 레이드 보상 및 출현 확률 공통 최대값
    MAX_REWARD_DATA_PROBABILITY = 56598, // 선택형 보상 중 출현 확률 최대값
    /// <summary>
    /// The daily reset time is split across three separate rows: hour, minute and second. A caller
    /// has to fetch all three and combine them. Reading only the hour row would reset on the hour
    /// and ignore the minute and second offsets.
    /// </summary>
    DAILY_RESET_TIME_HOUR = 56599, // 일일 컨텐츠(던전, 토벌, 훈련소 등) 초기화 시간(시)
    DAILY_RESET_TIME_MIN = 56600, // 일일 컨텐츠(던전, 토벌, 훈련소 등) 초기화 시간(분)
    DAILY_RESET_TIME_SEC = 56601, // 일일 컨텐츠(던전, 토벌, 훈련소 등) 초기화 시간(초)
    LIMIT_DAY_DUNGEON = 56602,
    RECOMMENT_FRIEND_COOL_TIME = 56606, // 추천 친구 쿨 타임
    MAX_DIA_BY_REVIVE = 56609, // 부활 최대 가격
    APPLY_ACCOUNT_LEVEL = 56613, // 레벨 스탯 부여 가능 레벨
    MAX_ACCOUNT_STAT_CATEGORY = 56614, // 계정 능력치 종류 최대 수
    MAX_ACCOUNT_STAT_ORDER_PER_CATEGORY = 56615, // 한 계정 능력치 종류 등급 최대 수
    MAX_ACCOUNT_LEVEL = 56617, // 레벨 스탯 최대 수치
    ACCOUNT_LEVEL_DEFAULT_VALUE = 56618, // 레벨 스탯기본 수치
    ACCOUNT_LEVEL_PARAM_1 = 56619, // 레벨 스탯 수치 p1
    ACCOUNT_LEVEL_PARAM_2 = 56620, // 레벨 스탯 수치 p2
    RESET_ACCOUNT_STATE_POINT_DEFAULT_VALUE = 56621, // 재설정 트레이드오프 수치 기본값
    RESET_ACCOUNT_STATE_POINT_PARAM_1 = 56622, // 재설정 트레이드오프 수치 p1
    RESET_ACCOUNT_STATE_POINT_PARAM_2 = 56623, // 재설정 트레이드오프 수치 p2
    MIN_USE_GUILD_CONTENTS_LEVEL = 56624, // 길드 콘텐츠 이용 가능 레벨
    MAX_GUILD_ADMIN = 56625, // 길드장 2명이 길드 최대 정원
    MAX_APPLY_TO_GUILD = 56626, // 길드 신청 최대 수
    MAX_GUILD_NEWS = 56627, // 길드 소식 기록 최대 수
    NEED_GUILD_POWER_FOR_EXPEL_GUILD_MEMBER = 56628, // 길드원 탈퇴 시키기 최소 필요 길드 권한
    LIMIT_DAILY_EXPEL_GUILD_MEMBER = 56629, // 지정 시간동안 길드원 탈퇴 시키기 제한 수
    GUILD_JOIN_KEEP_TIME = 56630, // 길드 새로 가입 시 유지 시간
    MAX_DAILY_GUILD_NORMAL_DONATION = 56632, // 1일 길드 일반 기부 최대 횟수
    MAX_DAILY_GUILD_SPECAIL_DONATION = 56633, // 1일 길드 특별 기부 최대 횟수
    LEAVE_GUILD_PREFIX = 56634, // 길드 탈퇴 시 이전 소속 길드에 대한 오명 정보 문자열
    TURNOVER_GUILD_MASTER_PREFIX = 56635, // 길드 길드마스터 위임 시 위임 받은 사람에게 부여될 오명 정보 문자열
    MAX_HERO_NAME_LENGTH = 56638, // 최대 영웅 이름 길이
    DEFAULT_ATTACK_SPEED_STAT_VALUE = 56639, // 공격 속도 지정 기본 값
    ATTACK_DAMAGE_DEVIATION = 56640, // 공격력 오차율
    PASSIVE_SET_COUNT = 56642, // 특성 세트 갯수
    PASSIVE_RESET_DEFAULT_VALUE = 56643, // 특성 초기화 비용 기본 수치
    PASSIVE_RESET_PARAM_1 = 56644, // 특성 초기화 비용 수치 p1
    PASSIVE_RESET_PARAM_2 = 56645, // 특성 초기화 비용 수치 p2
    PASSIVE_USE_HERO_LEVEL = 56646, // 특성 사용 가능 레벨
    DECOMPOSE_ITEM_PARAM_1 = 56647, // 아이템 분해 수치 p1
    COMBO_INIT_TIME = 56648, // 콤보 초기화 시간
    /// <summary>
    /// DAMAGE_CONST1 to DAMAGE_CONST7 are consecutive keys, 56656 to 56662. The damage formula
    /// reads each constant by its own name. Any reordering therefore changes which value feeds
    /// which term.
    /// </summary>
    DAMAGE_CONST1 = 56656, // 최종 데미지 최소치 
    DAMAGE_CONST2 = 56657, // 최종 데미지 최소치 상수1(최종 데미지 공식에 사용)
    DAMAGE_CONST3 = 56658, // 최종 데미지 최소치 상수2(최종 데미지 공식에 사용)
    DAMAGE_CONST4 = 56659, // 스킬 데미지 상수2(스킬 데미지 공식에 사용)
    DAMAGE_CONST5 = 56660, // 최종 데미지 상수1
    DAMAGE_CONST6 = 56661, // 최종 데미지 상수2
    DAMAGE_CONST7 = 56662, // 최종 데미지 상수3
    CHAT_BAN_COUNT = 85693, // 채팅 금지 기준 횟수
    CHAT_BAN_TIME = 85694, // 채팅 금지 시간
    CHAT_BAN_KEEP_TIME = 85695, // 최초 채팅 금지 시간
    RVR_OCCUPY_ROLE_TANKER_MAX_COUNT = 94413, // 점령 탱커 역할 최대 인원
    RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT = 94414, // 점령 공격수 역할 최대 인원
    RVR_OCCUPY_ROLE_HEALER_MAX_COUNT = 94415, // 점령 힐러 역할 최대 인원
    RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT = 94416, // 점령 서포터 역할 최대 인원
    DM_AI_LEVEL_RANGE_MIN = 96169, // 데스매치 AI 최소 레벨 보정값
    DM_AI_LEVEL_RANGE_MAX = 96170, // 데스매치 AI 최대 레벨 보정값
    DM_AI_BATTLEPOWER_RANGE_MIN = 96171, // 데스매치 AI 전투력 최소 보정값
    DM_AI_BATTLEPOWER_RANGE_MAX = 96172, // 데스매치 AI 전투력 최대 보정값
    RVR_OCCUPY_MAX_ENTRY_NUMBER = 98129, // 영지 점령전 최대 신청 인원
    RVR_CAPTURE_MAX_ENTRY_NUMBER = 98130, // 요새 점령전 최대 신청 인원
    /// <summary>
    /// The leading numbers 1 to 5 in these comments give the phase order of the territory battle.
    /// The keys 98131 to 98135 happen to follow the same order. Code that walks phases should
    /// follow the names, not rely on key arithmetic.
    /// </summary>
    RVR_OCCUPY_TIME_LEADER_SELECT = 98131, // 1. 대표 선발 준비 시작
    RVR_OCCUPY_TIME_PREPARATION = 98132, // 2. 준비 시간, 10분간
    RVR_OCCUPY_TIME_BATTLE = 98133, // 3. 전투 시간, 10분간
    RVR_OCCUPY_TIME_TERMINATION = 98134, // 4. 종료시간 3분간
    RVR_OCCUPY_TIME_LEADER_REQUEST = 98135, // 5. 일반인 대표 신청 현황 표시 시간
    QUEST_SUBQUEST_MAX_START_COUNT = 100468, // 퀘스트 보조 퀘스트 동시 수주 제한
    RVR_OCCUPY_MAIN_BASE_POINT = 106569, // 주거점 점령 획득 점수
    RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME = 106570, // 주거점 기지 점령에 걸리는 시간
    RVR_OCCUPY_SUB_BASE_POINT = 106571, // 보조 거점 점령 획득 점수
    RVR_OCCUPY_SUB_BASE_CAPTURE_TIME = 106572, // 보조거점 기지 점령에 걸리는 시간
    RVR_OCCUPY_CATAPULT_SUPPLY_COUNT = 106573, // 투석기에 충전되는 탄의 개수
    RVR_OCCUPY_CATAPULT_SUPPLY_ANI_TIME = 106574, // 투석기가 회전 일정횟수 째 일 때 충전되는 시간
    RVR_OCCUPY_CATAPULT_DESTROY_ANI_TIME = 106575, // 투석기가 파괴될 때, 폭파 연출에 걸리는 시간
    RVR_OCCUPY_CATAPULTSUPPLY_CARRY_TIME = 106576, // 이동식 보급 지점이 파괴되기 직전에 이동할 수 있는 시간
    RVR_OCCUPY_ALTAR_MAX_DURATION = 106577, // 점령전 수호제단 내구도 초기값
    RVR_OCCUPY_ALTAR_REPAIR_CYCLE = 106578, // 점령전 수호제단 내구도 재생 사이클
    RVR_OCCUPY_STABLE_MAX_DURATION = 106579, // 점령전 비전의 마구간 내구도 초기값
    RVR_OCCUPY_STABLE_REPAIR_CYCLE = 106580, // 점령전 비전의 마구간 내구도 재생 사이클
    RVR_OCCUPY_ANCIENTPOWER_RES_TIME = 106581, // 고대의 힘 갯수 체크하는 Tick interval
    RVR_OCCUPY_SUPPLY_AMOUNT_SUPPORTER = 106664, // 점령전 서포터가 보급하는 탄의 갯수
    RVR_OCCUPY_SUPPLY_AMOUNT_OTHERS = 106665, // 점령전 서포터 외 역할이 보급하는 탄의 갯수
    RVR_OCCUPY_REPAIR_AMOUNT_SUPPORTER = 106666, // 점령전 서포터가 수리하는 양
    RVR_OCCUPY_REPAIR_AMOUNT_OTHERS = 106667, // 점령전 서포터 외 역할이 수리하는 양
    ELITE_DUNGEON_TIME_PREPARATION = 107563, // 엘리트던전 대기시간
    ELITE_DUNGEON_TIME_TERMINATION = 107564, // 엘리트던전 종료시간
    DEATHMATCH_SINGLE_WINNINGSTREAK_RETAIN_COST = 109404, // 데스매치 연승 유지 비용, 1인 팀
    DEATHMATCH_MULTI_WINNINGSTREAK_RETAIN_COST = 109405, // 데스매치 연승 유지 비용, 2인 팀 이상
    MAX_DUNGEON_QUICK_CLEAR = 109598, // 던전 최대 소탕 가능 횟수
    CHANGE_EMBLEM_GUILD_POWER = 112280, // 길드 문장 변경 최소 필요 길드 권한
    RVR_OCCUPY_ALTAR_FAST_REGEN = 113249, // 수호룬 보더 게이지 빠르게 재생 시작되는 값
    MAX_RIDE_ESSENCE_ENCHANT_LEVEL = 132076, // 라이딩 정수 최대 강화 수치
    MAX_TIME_SLOT = 132215, // 최대 슬롯 레벨
    AUTO_RIDE_TIME = 132229, // 라이딩 자동 시간
    INIT_TIME_SLOT = 146158, // 슬롯 초기화 시간
    DEBUFF_DIMINUTION_DELAY_TIME = 146207, // 보호제도삼 디버프 감소 딜레이 기준 시간
    MAX_BLOCKED_HERO = 147083, // 최대 부캐 차단 수
    MIN_DIA_BY_REVIVE = 152401, // 부활 최소 가격
    RVR_OCCUPY_ACTIVITY_POINT_KILL = 152766, // 영지 점령전 - 전공 - 처치
    RVR_OCCUPY_ACTIVITY_POINT_ASSIST = 152767, // 영지 점령전 - 전공 - 협공
    RVR_OCCUPY_ACTIVITY_POINT_MAIN_BASE_CAPTURE_NEUTRAL = 152768, // 영지 점령전 - 전공 - 주 거점 점령 중립
    RVR_OCCUPY_ACTIVITY_POINT_MAIN_BASE_CAPTURE_ENEMY = 152769, // 영지 점령전 - 전공 - 주 거점 점령 파괴
    RVR_OCCUPY_ACTIVITY_POINT_SUB_BASE_CAPTURE_NEUTRAL = 152770, // 영지 점령전 - 전공 - 보조 거점 점령 중립
    RVR_OCCUPY_ACTIVITY_POINT_SUB_BASE_CAPTURE_ENEMY = 152771, // 영지 점령전 - 전공 - 보조 거점 점령 파괴
    RVR_OCCUPY_ACTIVITY_POINT_STABLE_INTERACTION = 152772, // 영지 점령전 - 전공 - 비전의 마구간 상호작용
    RVR_OCCUPY_ACTIVITY_POINT_ALTAR_INTERACTION = 152773, // 영지 점령전 - 전공 - 수호룬 상호작용
    RVR_OCCUPY_ACTIVITY_POINT_CATAPULT_INTERACTION = 152774, // 영지 점령전 - 전공 - 공성 투석기 상호작용
    RVR_OCCUPY_ACTIVITY_POINT_TIME_BONUS = 152775, // 영지 점령전 - 전공 - 시간 보너스
    NORMAL_ATTACK_CHARGE_COUNT = 165527, // 일반공격 버튼 누적 기준량
    SKILL_ATTACK_CHARGE_COUNT = 165528, // 스킬공격 버튼 누적 기준량
    USE_SECOND_SKILL_COUNT_CHARGE = 165530, // 의뢰의 폭풍 스킬 사용 시 의뢰게이지 상승량
    AUTO_EQUIP_TIME = 165700, // 자동 장착 시간
    BAG_DECOMPOSE_SELL_SELECT_MAX = 165701, // 기타 가방 분해/판매 개별 선택 수
    RVR_ARENA_TIME_WAITING = 169262, // 요새 점령전 전투대기시간
    RVR_ARENA_TIME_BATTLE = 169263, // 요새 점령전 전투시간
    RVR_ARENA_TIME_REVIVE = 169264, // 요새 점령전 부활쿨타임
    RVR_ARENA_TIME_SPAWN_CROWN = 169265, // 요새 점령전 왕관 소환 주기
    RVR_ARENA_TIME_SPAWN_CROWN_ALARM = 169266, // 요새 점령전 왕관 티커 창 시간
    RVR_ARENA_TIME_CROWN_RESPONSE = 169267, // 요새 점령전 왕관 보상 대기 시간, 왕관 돌려줄 시간
    RVR_ARENA_VICTORY_POINT = 169268, // 요새 점령전 승리팀 미션 점수
    RVR_ARENA_CROWN_POINT_ADD_TERM = 169269, // 요새 점령전 왕관 점수 추가하는 시간 주기
    RVR_ARENA_CROWN_BASE_POINT = 169270, // 요새 점령전 차지형 기본 점수
    RVR_ARENA_CROWN_BONUS_POINT = 169271, // 요새 점령전 차지형 소유시간 추가 점수
    RVR_ARENA_TIME_STANDARD = 169272, // 요새 점령전 기준전투시간
    RVR_ARENA_ENEMY_KILL_POINT = 169273, // 요새 점령전 처치 기여도
    RVR_ARENA_TIME_CLOSE = 169484, // 요새 점령전 종료시간
    RVR_ARENA_MAX_ENTRY_NUMBER = 182354, // 요새 점령전 최대 등록 인원
    HIT_DODGE = 183987, // 명중/회피 보정 계수
    HIT_DODGE_CONST1 = 184272, // 명중/회피 보정 계수 조위포 최소값
    SUCCESSION_BASIC_RATE = 186397, // 계승 기본 보정율
    SUCCESSION_GRADE_PENALTY_RATE = 186398, // 계승 등급별 추가 보정율
    DEBUFF_DIMINUTION_KEEP_TIME = 188406, // 디버프 감소 지속 시간 (이동시에만 지속시간 초기화됨)
    HPRECOVERY_START_TIME = 188407, // HP N초 간격으로, M초동안 정비상태가 될 경우 보충 기회
    HPRECOVERY_INTERVAL_TIME = 188408, // HP 보충 시작이 되면 N초동안은 보충기회 반복되어짐
    PK_KILL_ADD_POINT = 189728, // 정의 포인트 증감 -처치-
    PK_ASSIST_ADD_POINT = 189729, // 정의 포인트 증감 -협공-
    PK_DEATH_ADD_POINT = 189730, // 정의 포인트 증감 -사망-
    REVIEWUI_OPEN_AEGIS01 = 194154, // 심사 UI 외부 공개 레벨 Aegis01
    REVIEWUI_OPEN_AEGIS02 = 194155, // 심사 UI 외부 공개 레벨 Aegis02
    REVIEWUI_OPEN_BIDENT01 = 194156, // 심사 UI 외부 공개 레벨 Bident01
    REVIEWUI_OPEN_BIDENT02 = 194157, // 심사 UI 외부 공개 레벨 Bident02
    DM_AI_RANKINGPOINT_RANGE_MIN = 194162, // 데스매치 랭킹 점수 최소 범위
    DM_AI_RANKINGPOINT_RANGE_MAX = 194163, // 데스매치 랭킹 점수 최대 범위
    PARTY_STANBY_KEEP_TIME_SEC = 204187, // 파티 깨우기 유지 시간
    FIELDRAID_CONQUEROR_COUNT = 206694, // 분쟁지 레이드 정복자 인원 수
    FIELDRAID_CONQUEROR_DAMAGE_RATE_CONDITION = 206695, // 정복자 판별 데미지 계산 초기화 조건
    RVR_OCCUPY_INTRUSION_LIMIT_TIME = 208086, // 장소 이동 관련 입장 제한 시간
    RVR_OCCUPY_CALIBRATE_LEVEL = 211468, // 영지 점령전 난이도 보정 레벨
    RVR_ARENA_CALIBRATE_LEVEL = 211469, // 요새 점령전 난이도 보정 레벨
    BANNER_OPEN_AEGIS01 = 213743, // 광고 출력 후 다시 출력 시까지 걸리는 시간 Aegis01
    BANNER_OPEN_BIDENT01 = 213744, // 광고 출력 후 다시 출력 시까지 걸리는 시간 Bident01
    MAX_DEATHMATCH_HERO = 214930, // 데스매치 채팅 최대 영웅수
    TRACKING_TUTORIAL_COMPLETED_QUEST_ID_AEGIS = 215701, // 튜토리얼 종료 직후 따라가기 시스템이 켜져있지 않을 경우 Aegis
    TRACKING_TUTORIAL_COMPLETED_QUEST_ID_BIDENT = 215702, // 튜토리얼 종료 직후 따라가기 시스템이 켜져있지 않을 경우 Bident
    DRAGON_RUNAWAY_UI = 248538, // 40분 이상에서 Uimsg92870
    DRAGON_DIE_UI = 248539, // 50분 이상에서 Uimsg92871
    MATCHING_MAX_TIME = 249587, // 매칭최대시간 (10분)
    MAX_RECEIVE_DAILY_QUEST = 250603, // 일별제한 대기중인 퀘스트 최대 개수
    LONG_TERM_UNUSED_DATE = 250606, // 장기 미사용자 기준일
    MATCHING_AUTO_ENTER_TIME = 250774, // 매칭 자동등록 시간 (10초)
    FIELDBOSS_ITEM_LEVEL_LIMIT = 262829, // 필드보스 아이템 요구량 분기 기준 레벨
    RVR_ARENA_TIME_DEATH_NOTICE = 262846, // 요새 점령전 보물 상자 소유권 공지
    REVIVE_COUNT_DEFAULT_VALUE = 298873, // 요새 점령전 부활 횟수 초기값
    REVIVE_COUNT_MAX_VALUE = 298874, // 요새 점령전 부활 횟수 최대값
    REVIVE_COUNT_RESET_TIME = 298875, // 요새 점령전 부활 횟수 초기화 주기
    /// <summary>
    /// This row holds another identifier, the id of an item, and not a count or a time. It has to
    /// be resolved through the item data.
    /// </summary>
    CHANGE_CUSTOMIZING_ITEM_PPARAM_ID = 298882, // 커스터마이징 변경 아이템 PPARAM ID
    LONG_TERM_UNCONNECTED_DATE = 300180, // 장기 미접속 기준일
    MAXIMUM_BATTLE_DAMAGE = 300434, // 최대 전투 데미지
    /// <summary>
    /// The correction stat keys run in one unbroken block from 300435 to 300455, which is 21 rows.
    /// CORRECTION_STAT_PVPDamageReduce sits outside the block at 851753. A loop over the contiguous
    /// range would miss it.
    /// </summary>
    CORRECTION_STAT_PenetrateAttack = 300435, // 비율 계수 스탯 관통 공격력 CDO1
    CORRECTION_STAT_IgnoreAttack = 300436, // 비율 계수 스탯 고정딜 공격력 CDO2
    CORRECTION_STAT_DrainBloodAttack = 300437, // 비율 계수 스탯 흡혈 공격력 CDO3
    CORRECTION_STAT_HPRecovery = 300438, // 비율 계수 스탯 체력회복 CD04
    CORRECTION_STAT_Critical = 300439, // 비율 계수 스탯 치명타 약점 CD05
    CORRECTION_STAT_Hit = 300440, // 비율 계수 스탯 명중도 CD06
    CORRECTION_STAT_CriticalAttack = 300441, // 비율 계수 스탯 치명타 공격력 CDO7
    CORRECTION_STAT_SkillAttack = 300442, // 비율 계수 스탯 스킬 공격력 CDO8
    CORRECTION_STAT_SkillCoolDown = 300443, // 비율 계수 스탯 스킬 재사용 대기 시간 CD09a
    CORRECTION_STAT_AttackSpeed = 300444, // 비율 계수 스탯 공격 속도 CD10
    CORRECTION_STAT_MoveSpeed = 300445, // 비율 계수 스탯 이동 속도 CD11
    CORRECTION_STAT_GoldBoost = 300446, // 비율 계수 스탯 금화 획득량 증가 CD12
    CORRECTION_STAT_CriticalDefence = 300447, // 비율 계수 스탯 치명타 방어 CD13
    CORRECTION_STAT_ExpBoost = 300448, // 비율 계수 스탯 전투경험치 획득량 증가 CD14
    CORRECTION_STAT_BossAttack = 300449, // 비율 계수 스탯 보스 공격력 CD15
    CORRECTION_STAT_BossDefence = 300450, // 비율 계수 스탯 보스 방어력 CD16
    CORRECTION_STAT_PvPAttack = 300451, // 비율 계수 스탯 PvP 공격력 CD17
    CORRECTION_STAT_PvPDefence = 300452, // 비율 계수 스탯 PvP 방어력 CD18
    CORRECTION_STAT_CriticalResist = 300453, // 비율 계수 스탯 크리티컬 내성 CD19
    CORRECTION_STAT_Dodge = 300454, // 비율 계수 스탯 회피 CD20
    CORRECTION_STAT_SkillAttackAdd = 300455, // 비율 계수 스탯 스킬 추가공격 CD21
    CORRECTION_Attribute_a = 301930, // 공식 계수 a
    CORRECTION_Attribute_b = 301931, // 공식 계수 b
    CORRECTION_DECREASE = 301982, // 피해 감소율 최대치
    CORRECTION_CriticalProb_A = 302007, // 크리티컬 확률 계수 A
    CORRECTION_CriticalProb_B = 302008, // 크리티컬 확률 계수 B
    CORRECTION_CriticalDamege_A = 302009, // 크리티컬 피해량 계수 A
    CORRECTION_CriticalDamege_B = 302010, // 크리티컬 피해량 계수 B
    GUILD_DISBAND_DELAY_TIME = 308481, // 길드 해체 시간
    DEATHMATCH_ABLE_CLOSING_PLAYED = 311969, // 데스매치 마무리 가능 재생시간
    TOC_ABLE_CLOSING_POINT = 312483, // 타워 오브 캐스케이드 마무리 가능 점수
    MAX_PK_TARGET_STORAGE = 313242, // PK 대상 보관함 최대 수
    APPROACH_DASH_COOLTIME = 313304, // 돌진 대쉬 쿨타임
    RANK_DEATHMATCH_CALCULATE_BEFORE_CLOSE = 313840, // 데스매치 마감 전 총 계산시간
    RANK_CHALLENGE_CALCULATE_BEFORE_CLOSE = 313841, // 빌드 도전 마감 전 총 계산시간
    RANK_DEATHMATCH_CALCULATE_AFTER_CLOSE = 313842, // 데스매치 마감 후 총 계산시간
    RANK_CHALLENGE_CALCULATE_AFTER_CLOSE = 313843, // 빌드 도전 마감 후 총 계산시간
    /// <summary>
    /// The ten revive count band keys are consecutive. Band N is found at 313851 + N, so band 1 is
    /// 313852 and band 10 is 313861. This holds only while none of the ten numbers is changed.
    /// </summary>
    REVIVE_COUNT_VALUE_1 = 313852, // 요새 점령전 부활 횟수 값1 구간
    REVIVE_COUNT_VALUE_2 = 313853, // 요새 점령전 부활 횟수 값2 구간
    REVIVE_COUNT_VALUE_3 = 313854, // 요새 점령전 부활 횟수 값3 구간
    REVIVE_COUNT_VALUE_4 = 313855, // 요새 점령전 부활 횟수 값4 구간
    REVIVE_COUNT_VALUE_5 = 313856, // 요새 점령전 부활 횟수 값5 구간
    REVIVE_COUNT_VALUE_6 = 313857, // 요새 점령전 부활 횟수 값6 구간
    REVIVE_COUNT_VALUE_7 = 313858, // 요새 점령전 부활 횟수 값7 구간
    REVIVE_COUNT_VALUE_8 = 313859, // 요새 점령전 부활 횟수 값8 구간
    REVIVE_COUNT_VALUE_9 = 313860, // 요새 점령전 부활 횟수 값9 구간
    REVIVE_COUNT_VALUE_10 = 313861, // 요새 점령전 부활 횟수 값10 구간
    RANK_DEATHMATCH_CALCULATE_CYCLE = 313884, // 데스매치 랭킹 계산 주기
    RANK_CHALLENGE_CALCULATE_CYCLE = 313885, // 빌드 도전 랭킹 계산 주기
    MINIMUM_NUMBER_OF_CHANNELING_IN_MAP = 319275, // 맵 안에서 채널링 필요 최소 인원수
    AUTO_REPLAY_TIME = 320580, // PvP 튜토리얼 결투 재경기 자동 시작 시간
    BM_CONNECT_OPEN_AEGIS = 320591, // 사전예약 이벤트 Aegis 오픈날짜
    BM_CONNECT_OPEN_BIDENT = 320592, // 사전예약 이벤트 Bident 오픈날짜
    OCCUPY_AFK_USER_KICK_TIME = 324867, // 장소 이동 관련 자동 추방 시간
    OCCUPY_AFK_USER_WARNING_TIME = 324872, // 장소 이동 관련 자동추방 경고 표시 시간
    OCCUPY_VICTORY_POINT = 531421, // 영지 점령전 승리시 획득 승리점수
    GUILDWAR_VICTORY_POINT = 531422, // 길드전 승점 #531422
    GUILDWAR_PLAYTIME = 531423, // 길드전 참여 시간
    GUILDWAR_TIME_PREPARATION = 734964, // 길드전 준비 시간
    RANKING_RESET_INTERVAL_HOUR = 735066, // 랭킹 점수 리셋 시간
    RANKING_EXCEPT_CONDITION_HOUR = 735067, // 랭킹 미검색 조건 제한 시간
    /// <summary>
    /// These four quick slot entries have no comment. What they hold is known only from the data
    /// row under each key.
    /// </summary>
    QUICKSLOT_POTION_1 = 735708,
    QUICKSLOT_POWERSTONE_1 = 735709,
    QUICKSLOT_SCROLL_1 = 735710,
    QUICKSLOT_SCROLL_2 = 735711,
    /// <summary>
    /// The four occupy calculation entries are consecutive, 736000 to 736003, and feed one scoring
    /// calculation together. Going by the existing comment on the fourth entry, with N2 = 3 and N3
    /// = 6, a holding of 2 days pays 3 * 2 / 6 = 1 per day. Once N2 equals N3, the payout repeats
    /// daily until the season ends.
    /// </summary>
    GUILD_OCCUPY_CALC_VALUE_1 = 736000, // 영지의 1레벨'각성의 권능'획득에 추가되는 스코어
    GUILD_OCCUPY_CALC_VALUE_2 = 736001, // 영지의 '보유 계수'에 곱해지는 값
    GUILD_OCCUPY_CALC_VALUE_3 = 736002, // 장기 점령 혜택 시 영지 스코어 계산 시 곱하는 값
    GUILD_OCCUPY_CALC_VALUE_4 = 736003, // 영지의 일자별 합계 스코어에서 다음 수식 계산에 사용됨. 일 보상되는 금액 = N2 * 보유일 / N3(N2=N3이 되면 시즌 종료시까지 매일 받음.)
    AWAKEN_REWARD_LOW_ITEM = 736700, // 각성 하사 한번만 획득할 각성재료
    AWAKEN_REWARD_LOW_INTERVAL_LEVEL = 736701, // 낮은 각성재료 보상 레벨 간격
    AWAKEN_REWARD_LOW_NUMBER = 736702, // 낮은 각성재료 증가량
    AWAKEN_REWARD_HIGH_ITEM = 736703, // 높은 단계 각성 하사 한번만 획득할 각성재료
    AWAKEN_REWARD_HIGH_INTERVAL_LEVEL = 736704, // 상위 각성재료 보상 레벨 간격
    AWAKEN_REWARD_HIGH_NUMBER = 736705, // 상위 각성재료 증가량
    GUILDPVP_WEEKRANKING_DAY = 736871, // 길드전 주간 랭킹 기준 요일
    GUILDPVP_WEEKRANKING_HOUR = 736872, // 길드전 주간 랭킹 기준 시간
    GUILDPVP_WEEKRANKING_MIN = 736873, // 길드전 주간 랭킹 기준 분
    GUILD_TERRITORY_DESTROY_TIME = 738313, // 길드 영지탈환 자원전 기지 파손 유지시간
    HOLLOFHEROS_ACTIVE_LEVEL = 739036, // 몰 오브 히어로즈 입장 조건 레벨
    GUILD_TERRITORY_OPEN_LEVEL = 739189, // 길드 영지 탈환 자원전 오픈 조건 레벨
    PARTY_ALARM_STACK_COUNT = 739677, // 파티알림 최대 적재 개수
    GUILD_LEADER_BANISH_TIME = 739794, // 길드마스터 경질 가능 유예 일자
    HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF = 740182, // 몰 오브 히어로즈 스탯 적용 레벨 차이
    RVR_GUILD_OCCUPY_TIME_LEADER_SELECT = 741249, // 길드 영지 점령전 선발대 선발 준비 시간
    MAX_AWAKEN_LEVEL = 741315, // 각성 최대 레벨
    CHANGE_HERONAME_ITEM_PPARAM_ID = 741465, // 영웅 닉네임 변경 아이템 PPARAM ID
    EXCHANGE_PIECE_RATE = 741812, // 밸런스 조정용 시즌 장비 조각 교환 비율
    MINIMUM_SKILL_COOLTIME = 752212, // 최소 스킬 쿨타임
    BonusExp_Max_Value = 753829, // 보너스 경험치 상한치
    RVR_GREATBATTLE_TIME_PREPARATION = 757767, // 월드 보스전 대기 시간
    RVR_GREATBATTLE_CALIBRATE_LEVEL = 757768, // 월드 보스전 난이도 보정 레벨
    SPELLPATTERN_MILEAGE_PER_DIA = 757770, // 스펠 패턴 핀 초기화 비용 : 다이아 1개당 변경되는 마일리지
    RVR_GREATBATTLE_INTRUSION_LIMIT_TIME = 760153, // 월드 보스 전장 이탈 시간
    RVR_GREATBATTLE_TIME_PLAY = 760393, // 월드 보스 전장 전투시간
    RVR_GREATBATTLE_ELITE_ASSIST_POINT = 760784, // 붉은 눈의 보스 협공 기여도
    RVR_GREATBATTLE_ELITE_KILL_POINT = 760785, // 붉은 눈의 보스 처치 기여도
    RVR_GREATBATTLE_TALION_ASSIST_POINT = 760786, // 증오의 타리온 협공 기여도
    RVR_GREATBATTLE_TALION_KILL_POINT = 760787, // 증오의 타리온 처치 기여도
    RVR_GREATBATTLE_MAX_ENTRY_NUMBER = 760825, // 월드 보스 전장 최대 등록 가능 인원수
    SOCKET_MAX_COUNT = 761238, // 장신구 보석 소켓 한계량
    RVR_GUILD_OCCUPY_MAX_ENTRY_NUMBER = 761274, // 길드 영지 점령전 최대 등록 인원
    SOCKET_COMPOSE_MAX_COUNT = 761337, // 장신구 보석 조합 한도
    RVR_GREATBATTLE_MVP_REWARD_MIN_SCORE = 762338, // 전장 기여도 1위 최소 보상 점수
    RVR_GREATBATTLE_TIME_TERMINATION = 763944, // 월드 보스 전장 유예시간
    GREATBATTLE_AFK_USER_WARNING_TIME = 763945, // 전장 잠수 유저 경고 - 시간 더미 사용
    GREATBATTLE_AFK_USER_KICK_TIME = 763946, // 전장 잠수 유저 추방 - 시간 더미 사용
    RVR_GREATBATTLE_TIME_REVIVE = 763947, // 월드 보스 전장 부활 대기시간
    JEWELLERY_ENCHANT_MATERIAL_MAX = 764275, // 장신구 초월 시도별 투입 가능한 최대 재료 량
    JEWELLERY_ENCHANT_UNCORRECTED_LEVEL = 764276, // 장신구 초월 무보령 듬뿍 구분 기준 레벨
    JEWELLERY_ENCHANT_SUCCESS_MESSAGE_LEVEL = 764346, // 장신구 초월 성공 전체메시지 기준 레벨
    EVENTDUNGEON_ULTRAMAN_SHOW_LEVEL = 768769, // 이벤트 던전 장비 접촉 시 영웅 표시 조건 기준 레벨
    CHAT_BEFORE_TEXT_REQUEST_COUNT = 768821, // 채팅 보낸 기록 출력 건수
    FAIRY_FEED_ITEM_MAX_COUNT = 772671, // 요정 패 먹이주기 최대 횟수
    EVENT_DUNGEON_TIME_PREPARATION = 777206, // 이벤트 던전 대기시간
    EVENT_DUNGEON_TIME_TERMINATION = 777207, // 이벤트 던전 종료시간
    EXPEDITION_REVIVECOST_RATECT = 777300, // 낙인 지역 원정대 부활 비용 상승률 계수
    SPELLPATTERN_ADD_COST_FIXED_PIN_COUNT = 797679, // 스펠 패턴 추가 비용 발생 고정핀 수치
    INTRUDER_REVIVAL_WEIGHT = 799170, // 난입 부활 가중치
    RVR_GREATBATTLE_BOSS_DAMAGE_POINT_RATE = 805641, // [월드 보스] 전장에 참여시, 월드보스에게 가할수 있는 데미지 비율
    STOCHASTICNAMEHOLD = 811745, // 네임홀더 UI 변경에 사용되는 스택형 확률 스킬 값
    STOCHASTICSKILLFX_UNIQUE = 811746, // 스택형 유니크 스킬 이펙트 변경에 적용될 최대 합 기준
    RAIDDUNGEON_START_GUIDE = 813213, // 레이드 던전 시작 가이드 팝업에 표시될 던전 ID
    RAIDDUNGEON_ANOTHER_INSTANCE = 813566, // 타 인스턴스 중복 입장 허용 조건
    UNIQUESKILL_BATTLEPOWER_FIRSTSKILL_ADD = 813802, // 유니크 스킬 추가 전투력
    UNIQUESKILL_BATTLEPOWER_SECONDSKILL_ADD = 813804, // 유니크 스킬에 적용될 2차 스킬 전투력
    UNIQUESKILL_BATTLEPOWER_BASE = 813852, // A - 1~5번째 슬롯 유니크 스킬이 공통으로 가지는 전투력 값
    UNIQUESKILL_BATTLEPOWER_RANDOMRATIO = 813853, // B - 유니크 스킬의 레벨당 기본 이펙트 효과
    UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_1 = 813854, // C1- "경직"을 제외한 8가지 이펙트에 공통으로 적용될 경우의 값
    UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_1_2 = 813855, // C2- "경직"을 제외한 8가지의 이편트에 따로 적용될 경우의 값
    UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_1 = 813856, // E1- "특수 발동 확률"에 영향을 주는 이펙트에 공통으로 적용될 경우의 값
    UNIQUESKILL_BATTLEPOWER_SKILLEFFECT_2_2 = 813857, // E2- "특수 발동 확률"에 영향을 주는 이펙트에 따로 적용될 경우의 값
    EVENT_ELITE_DUNGEON_LEVEL = 817101, // 시간에 따라 변경되는 엘리트 던전의 레벨
    RVR_MATCHING_FAIL_ADDITIONAL_POINT = 824395, // 매칭 실패시 부가적인 포인트
    RVR_OCCUPY_MAIN_BASE_CAPTURE_TIME_SUPPORTER = 824425, // 영지전 서포터 기지점령 점령에 걸리는 시간
    RVR_OCCUPY_SUB_BASE_CAPTURE_TIM_SUPPORTER = 824426, // 영지전 서포터 용도 보조거점 기지 점령에 걸리는 시간
    RVR_OCCUPY_STABLE_POINT = 824713, // 비전의 마구간(레이드용 오브젝트) 사용 시 추가되는 전공 점수
    RVR_OCCUPY_ALTAR_POINT = 824714, // 수호룬(레이드용 오브젝트) 사용 시 추가되는 전공 점수
    RVR_OCCUPY_ACTIVITY_POINT_CATAPULT = 824715, // 영지 점령전 - 전공 - 이동식 보급 지점 상호작용
    RVR_OCCUPY_POWEROFACIENT_NUM = 824716, // 몬스터 생성시에 고대의 힘 MaxCount에 대한 추가적인 비율 값
    RVR_OCCUPY_POWEROFACIENT_CONTINUE_TIME = 824733, // 고대의 버프가 파괴 시에도 유지 될 수 있는 시간
    RVR_OCCUPY_TEAM_POWEROFACIENT_SCORE = 824738, // 팀 점수에 더해지는 고대의 힘 보유시 실시간 제공되는 점수 비율값
    PLUS_ENCHANT_FAIL_POINT = 826139, // 장비 강화 실패 증가 보정값
    PLUS_ENCHANT_BIGFAIL_POINT = 826140, // 장비 강화 대실패 증가 보정값
    /// <summary>
    /// The four channel crowding thresholds use consecutive keys, 837603 to 837606, in order from
    /// smooth to saturated. Comparing a head count against them in this order gives the crowding
    /// level.
    /// </summary>
    CHANNEL_STATE_SMOOTH = 837603, // 원활 체감 기준 인원 수
    CHANNEL_STATE_NORMAL = 837604, // 보통 체감 기준 인원 수
    CHANNEL_STATE_CONGESTION = 837605, // 혼잡 체감 기준 인원 수
    CHANNEL_STATE_SATURATION = 837606, // 포화 체감 기준 인원 수
    FIELD_DUEL_REQUEST_WAIT_TIME = 837696, // 일대일대결 대기시간
    FIELD_DUEL_END_TIME = 837697, // 일대일대결 종료시간
    FIELD_DUEL_AREA_MAX_RANGE = 842231, // 일대일 대결 구역 최대 범위
    FIELD_DUEL_BREAK_AWAY_LIMIT_TIME = 842232, // 일대일 대결 이탈 시간
    CHANNEL_CHANGE_COOLDOWN_TIME = 842235, // 채널 입장 쿨타임
    PASSIVE_CARD_OPEN_LEVEL = 848209, // 패시브 카드 개방 조건 레벨
    SECOND_CLASS_POSSIBLE_LEVEL = 849992, // 2차 전직 개방 조건 레벨
    CORRECTION_STAT_PVPDamageReduce = 851753, // 비율 계수 스탯 PvP 피해 저항, 편중율값 CD22
    PASSIVE_CARD_SET_LEVEL = 858073, // 패시브 카드 세트 구성 수치
    BEYONDEXP_RESTORE_RECORD_TIME_LIMIT = 866502, // 초월경험치 - 복구기록보유 제한시간(일)
    BEYONDEXP_RESTORE_RECORD_SLOT_LIMIT = 866503, // 초월경험치 - 복구기록보유 슬롯 개수 제한
    BEYONDEXP_DROP_PROTECT_LIMIT = 866504, // 초월경험치 - 드롭레벨제한(드롭방지될 최소 레벨)
    MAX_BEYOND_LEVEL = 866505, // 초월경험치 - 최대레벨
    BEYONDEXP_UPDATE_DELAYTIME = 868110, // 초월경험치 - 시간별 획득량, 갱신주기(분)
    BEYONDEXP_UPDATE_CHARGECOUNT = 868111, // 초월경험치 - 시간별 획득량, 갱신주기(분)
    BASE_JEWEL_SOCKETCOUNT = 868545, // 보석 기본 슬롯 수치
    SOCKET_DEFAULT_COUNT = 868700, // 초기 보석 표시 소켓 개방 갯수
    WARPOINT_GAIN_KILL = 868767, // 점공 - 처치
    WARPOINT_GAIN_ASSIST = 868768, // 점공 - 협공
    WARPOINT_GAIN_MVP = 868769, // 점공 - MVP
    GUILDDONATION_WARPOINT_BONUS = 868770, // 군단 기부 기원 점공 보너스 효과 값
    GUILDDONATION_WARPOINT_BONUS_MAX = 868771, // 군단 기부 기원 점공 보너스 효과 최대 값
    GUILDDONATION_DIA_02_REMAINDER_BONUS = 868772, // 군단 기부 특별기부 잔여 일일 기부 보너스 값
    GUILD_ALLIANCE_BATTLE_RANKING_REWARD_WARPOINT_MIN = 868773, // 군단 연합전 순위 보상 점공 최소값
    GUILDDONATION_DIA_03_ACTIVE_CONTROL = 869300, // 군단 기부 장기 기부 보상 활성화 제어
    WARPOINT_KILLNOTICE_CONDITION_LASTRANK = 869938, // 살생부 조회 조건 괴멸전 꼴지 등급 순위 비율 선정
    IMMORTAL_UNIQUE_DRAGONBLOOD_COMPOSE_MATRIAL_COUNT = 870777, // 불멸의 - 고유 - 용의핏방울 - 조합 시 클레스 갯수 기준값
    UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV = 871141, // 불멸의 화신 장비 레벨 1 마다 증기되는 값
    UNIQUESKILL_BATTLEPOWER_BASE_IMMORTAL_LVADD = 871142, // 불멸의 화신 장비 추가시 적용될 일반+각성 스킬의 유니크 스킬 레벨 증가 값
    FORMULA_ELEMENTAL_DAMAGE_COMMON_CORRECTION = 871516, // 속성 약점 배율 분기기준 공통 보정 수치
    RAIDDUNGEON_COUNT_ACTIVE_CONTROL = 871915, // 레이드 컨텐츠 모두 클리어 시 원정대 점수 획득 활성화 제어
    GUILDDUNGEON_AND_TRIBUTE_OPEN_GUILDLEVEL = 872781, // 군단 보스 토벌전 UI에서 군단 제물 컨텐츠가 개방되는 군단 레벨
    GUILD_TRIBUTE_POINT_MAX = 872847, // 군단 제물 - 군단 제물 포인트 최대 수치
    GUILDDUNGEON_REWARD_LIMIT_WEEK = 873404, // 보스 토벌전 주차 클리어 보상 한계
    MAX_PATTERN_PIN_01 = 879143, // 최대 패턴 핀 01
    MAX_PATTERN_PIN_02 = 879144, // 최대 패턴 핀 02
    /// <summary>
    /// The unit differs between related rows here. The charge times are stored in hours, while the
    /// thresholds and penalties below are in minutes. Mixing the two when adding values gives
    /// results that are off by a factor of 60.
    /// </summary>
    OUTLAW_FIELD_CHARGE_TIME_FREE = 879824, // (무료충전+박쥐의 깃털 보상 충전) 시 충전되는 시간 (Hour)
    OUTLAW_FIELD_CHARGE_TIME_PAY = 879825, // (유료충전+박쥐의 깃털 유료충전) 시 충전되는 시간 (Hour)
    GET_OUTLAW_POINT_DAILY = 879826, // 일별 보상 획득에 필요한 잠행시간 임계치 (Min, (일 누적 값 초기화))
    LOSE_OUTLAW_POINT_DIE = 879829, // 잠행치 - 잠행 시간 페널티 조건 - 사망(Min)
    OUTLAW_POINT_RATIO_DAYTIME = 879830, // 주간 잠행 시간 획득치 배율(%)
    OUTLAW_POINT_RATIO_NIGHTIME = 879831, // 야간 잠행 시간 획득치 배율(%)
    /// <summary>
    /// Going by its comment, this row holds an hour of the 24-hour day and not a duration. It
    /// should be compared against the current hour.
    /// </summary>
    OUTLAW_FIELD_CHANGE_TIME_DAY_AND_NIGHT = 879917, // (주간_잠행치 획득 -> 야간_잠행치 획득 전환) 시간대(Integer type 24 base)
    OUTLAW_FIELD_WHEN_CHARGE_TIME_FREE = 879973, // 잠행치 - 충전소 이용 조건 경과 시간 - 무료 충전 (Min)
    OUTLAW_FIELD_TIME_MAX = 880186, // 잠행치 - 자동 획득 누적 최대 시간 (Min)
    OUTLAW_FIELD_CHARGE_POSSIBLE_TIME_UNDER = 880187, // 잠행치 - 충전소 이용 가능 잔여 시간 제한 (Min)
    /// <summary>
    /// Going by its comment, this row holds a percentage as a whole number, so 25 means 25 percent.
    /// It has to be divided by 100 before it is used as a multiplier.
    /// </summary>
    GET_OUTLAW_POINT_KILL_USER_PER = 880645, // 잠행치의 - 사용자 타격 - 처치시 획득되는 잠행시간 비율 값, (Ex.25 = 25%)
    TALISMAN_MAX_INVENTORY_SIZE = 882272, // 장신구 가방 최대 크기
    TALISMAN_MAX_EQUIP_INVENTORY_SIZE = 882273, // 장신구장착가방한도
    TALISMAN_EQUIP_INVENTORY_WIDTH_SIZE_PER_PAGE = 882282, // 장신구장착가방가로개방량
    TALISMAN_EQUIP_INVENTORY_HEIGHT_SIZE_PER_PAGE = 882283, // 장신구장착가방세로개방량
    TALISMAN_MAX_ENCHANT = 882288, // 장신구강화한계수치
    TALISMAN_ENCHANT_FAIL_POINT = 882335, // 장신구 강화 실패 증가 보정값
    TALISMAN_ENCHANT_BIGFAIL_POINT = 882336, // 장신구 강화 대실패 증가 보정값
    TALISMAN_EQUIP_INVENTORY_DEFAULT_SIZE = 882993, // 장신구장착가방기본가로
    TALISMAN_INVENTORY_DEFAULT_SIZE = 882994, // 장신구 가방 기본 크기
    TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX = 883172, // 장신구 가방 분해/판매 동시 선택 가능 수
    AUTOBATTLE_COOLTIME = 883856, // 자동전투 클라이언트 스킬 쿨타임
    PATTERN_PAGE_02_OPEN_LEVEL = 887278, // 두번째 패턴 개방 조건 레벨
    GUILD_ACTIVE_POINT_MAX = 887997, // 일일 퀘스트 최대 획득 가능 활동 포인트
    GUILD_QUEST_OBTAIN_COUNT_MAX = 887998, // 군단 퀘스트 보유 제한
    GUILD_QUEST_PROGRESS_COUNT_MAX = 887999, // 군단 퀘스트 진행 제한
    GUILD_ACTIVE_POINT_DIVISION_COUNT_MIN = 891552, // 활성 정도 기여도 군단원 분배 최소 인원 수
    GUILD_QUEST_LIST_COUNT_MAX = 891692, // 한번에 보여지는 군단 퀘스트 리스트 수량 제한
    MIN_USE_GUILD_QUEST_LEVEL = 892145, // 군단 퀘스트 개방 최소 레벨
    GUILD_ACTIVE_POINT_DIVISION_RATIO_MIN = 892206, // 활성 정도 기여도 군단원 분배 비율
    GUILD_ACTIVE_POINT_DIVISION_RATIO_MAX = 892207, // 활성 정도 기여도 군단장 분배 비율
    PLUS_ENCHANT_LV20_OVER_FAIL_POINT = 892471, // 장비 강화(+20 이상) 실패 증가 보정값
    PLUS_ENCHANT_LV20_OVER_BIGFAIL_POINT = 892472, // 장비 강화(+20 이상) 대실패 증가 보정값
    GROWTHATTRIBUTE_COUNT_MAX = 894365, // 성장 속성 최대 획득 개수
    GROWTHATTRIBUTE_NEGATIVE_COUNT_MAX = 894808, // 네거티브 성장 속성 최대 획득 개수
    QUEST_AUTOMOVE_WAITING_TIME = 911429, // 퀘스트 자동이동 대기 시간
    AD_MINIMUM_VIEWING_TIME_FOR_REWARDS = 914011, // 광고 보상을 받기 위한 광고 재생 최소 재생시간
    AD_VIEWING_COMPLETE_PACKET_DELAY_TIME = 914099, // 광고 보기 완료 패킷 전송 대기시간
    RANKER_ENTER_ALARM = 915313, // 현재 연승중인 유저의 전장 입장 메시지 출력 연승 (최소 횟수)
    RANKER_BATTLE_RESULT_ALARM = 915314, // 연승 중의 유저의 비무장 메시지 출력 연승 (최소 횟수)
    NON_PVP_FADEOUT_TIME = 915368, // 비무장구역 연출 - FadeOut 시간
    NON_PVP_FADEIN_TIME = 915371, // 비무장구역 연출 - FadeIn 시간
    RANKER_BUFF_LIST_MAX = 915403, // 유저 정보 확인 팝업 - 최대 버프 리스트 수
    PATTERN_PAGE_03_OPEN_LEVEL = 915456, // 세번째 패턴 개방 조건 레벨
    JEWELLERY_BOX_DEFAULT_OPEN_SLOT = 924733, // 장신구 보관함 기본 개방 슬롯 수량
    JEWELLERY_BOX_WIDTH_SIZE_PER_PAGE = 924736, // 장신구 보관함 가로 개방량
    JEWELLERY_BOX_HEIGHT_SIZE_PER_PAGE = 924737, // 장신구 보관함 세로 개방량
    JEWELLERY_BOX_SLOT_COUNT_PER_PAGE = 924738, // 장신구 보관함 1페이지당 슬롯 수량
    JEWELLERY_BOX_SLOT_COUNT_MAX = 925576, // 장신구 보관함 최대 슬롯 수량
    JEWELLERY_CONFIRMED_ENCHANT_POSSIBLE_MAX_LEVEL = 925640, // 확정 초월 가능 최대 레벨
    CHAT_CONDITION_HEROLV = 928885, // 채팅 조건 - 활성 영웅 레벨
    CHAT_CONDITION_BUYINGCASH = 928886, // 채팅 조건 - 누적 충전 금액 (원)
    /// <summary>
    /// These enums are int-backed, and the largest key here, 929991, fits well inside that range. A
    /// stored key wider than int would need the backing type changed for every user of these enums.
    /// </summary>
    BMPOPUP_DISABLE_TIME = 929991, // 비매너 팝업 비활성화 시간
    SPELL_PATTERN_CHARGE_COST_COUNT_VALUE,
    SPELL_PATTERN_LOCK_COUNT,
    SPELL_PATTERN_OPEN_PAGE_2_LV,
    SPELL_PATTERN_OPEN_PAGE_3_LV,
    SUB_SKILL_CHARGING_FACTOR,
    ONE_BOX_OPEN_CNT_001,
    ONE_BOX_OPEN_CNT_002,
    CONFIRMED_ENCHANT_POSSIBLE_ENCHANT_LEVEL_STANDARD,
    RELIC_STANDARD_OF_NUMBER_REGISTRATIONS,
  }


/// <summary>
/// Ad-based shop entries are numbered separately from the shop bases below. Its one member, 84784,
/// is not one of the shop base keys.
/// </summary>
public enum _ID_ShopADBase : int
{
  ShopADBase_Test1 = 84784, // 광고 보기 테스트 
}


/// <summary>
/// Shop base keys identify whole shop definitions. They share the int number space with the other
/// enums, so a raw number alone does not show which table it belongs to. Casting an int to this
/// enum gives no error even when no member has that value, so Enum.IsDefined is the way to confirm
/// a key.
/// </summary>
public enum _ID_ShopBase : int
{
  ShopBase_Village1 = 84774, // 마을 일반 상점 1
  ShopBase_Cash_Money_1 = 184658, // [상점기본]성물_성물_1
  ShopBase_Cash_Item_1 = 184660, // 성물_아이템_1
  ShopBase_Cash_Summon_1 = 184661, // 성물_소환_1
  ShopBase_Normal_Castle_2 = 184662, // 성 상점_일반_2
  ShopBase_Normal_Friend_1 = 184665, // 우정 상점_일반_1
  ShopBase_FieldBoss_01 = 188383, // 필드 보스 상점
  ShopBase_Normal_Alliance_1 = 294287, // 의뢰 점수 상점
  ShopBase_Normal_Guild_3 = 298905, // 군단 상점
  ShopBase_Cash_Ruby = 299177, // 루비 상점
  /// <summary>
  /// This key is separate from Shop_Premuim_1 in the shortcut enum. The shortcut uses 883838, not
  /// 300358, even though the names match.
  /// </summary>
  ShopBase_Premuim_1 = 300358, // 프리미엄 주간 보상 수령
  ShopBase_OutLawShop_01 = 880753, // 잠행치 아이템 상점_1
  ShopBase_OutLawShop_02 = 880754, // 잠행치 아이템 상점_2
  ShopBase_OutLawShop_03 = 880755, // 잠행치 주화 상점
  ShopBase_OutLawShop_04 = 880756, // 잠행치 잠입행위 상점
  ShopBase_BmPopup = 929582, // BM 패키지 - 비매너 이용자 한정 팝업
}


/// <summary>
/// Shortcut keys point at shortcut entries, not straight at shop bases. Passing one of these
/// numbers where a shop base key is expected would look up a row that is not a shop.
/// </summary>
public enum _ID_ShortcutInfo : int
{
  Shop_EnchantMaterial = 324444, // 강화재료상점바로가기
  Shop_Special = 324445, // 특별상점바로가기
  Shop_Mileage = 883837, // ACT3_리자드만_바로가기_삭제_마일리지 교환_마일리지
  Shop_Premuim_1 = 883838, // ACT3_리자드만_바로가기_삭제_프리미엄 가입_1
  Shop_Equip = 887631, // 장비 상점 바로가기
  Shop_Jewel = 887632, // 장신구 상점 바로가기
}

}
}
