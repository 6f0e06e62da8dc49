namespace GameS2C {
    using Nettention.Proud;
    using global::System;
    using global::GameS2C;

    // S2C
    // Common
    public class Common
    {
        // 결제해 주세요
        public const RmiID Res_CH_PayRoleInfo = (RmiID)27001;

        // 상점/상품 설명
        public const RmiID Send_PC_PurchaseShopGoods_Cash = (RmiID)27002;

        // 사용 안함
        public const RmiID Send_CH_ChatState = (RmiID)27003;

        // 사용 안함
        public const RmiID Res_CH_Use_Item_Coupon = (RmiID)27004;

        // 사용 안함
        public const RmiID Res_CH_EventCouponInfo = (RmiID)27005;

        // 퀘스트 - 진행중인 퀘스트 리스트 및 완료된 퀘스트 리스트 요청처리
        public const RmiID Res_QuestList = (RmiID)27006;

        // 퀘스트 - 퀘스트 시작
        public const RmiID Res_QuestStart = (RmiID)27007;

        // 퀘스트 - 퀘스트 완료 처리
        public const RmiID Res_QuestComplete = (RmiID)27008;

        // 퀘스트 - 퀘스트 포기 처리
        public const RmiID Res_QuestGiveUp = (RmiID)27009;

        // 퀘스트 - 새퀘스트 리스트를 보냅니다.
        public const RmiID Send_QuestList = (RmiID)27010;

        // 맵이동 - 지역 이동 처리
        public const RmiID Res_QuestMoveZone = (RmiID)27011;

        // 맵이동 - 마을로 가기
        public const RmiID Res_QuestReturnZone = (RmiID)27012;

        // 기믹 - 기믹 처리
        public const RmiID Res_Gimmick = (RmiID)27013;

        // 퀘스트 - NPC 대화 아젠다 처리
        public const RmiID Res_QuestNPCTalk = (RmiID)27014;

        // 퀘스트 - 튜토리얼 퀘스트 특수 처리
        public const RmiID Res_QuestTutorial = (RmiID)27015;

        // 게임 관련 - 캐릭터가 게임에 들어 온다.
        public const RmiID Res_EnterGame = (RmiID)27016;

        // 맵이동 - 지역에서 게임끝으로 나간다.
        public const RmiID Res_LeaveZone = (RmiID)27017;

        // 주변 캐릭터 리스트 - 주변 캐릭터가 들어옴
        public const RmiID Send_EnterSector_HeroList = (RmiID)27018;

        // 주변 캐릭터 리스트 - 주변 캐릭터가 나감
        public const RmiID Send_LeaveSector_HeroList = (RmiID)27019;

        // 주변 몬스터 리스트 - 주변 몬스터가 리스폰됨
        public const RmiID Send_Respawn_MonsterList = (RmiID)27020;

        // 주변 몬스터 리스트 - 주변 몬스터가 섹션에 진입함
        public const RmiID Send_EnterSector_MonsterList = (RmiID)27021;

        // 주변 몬스터 리스트 - 주변 몬스터가 섹션을 나감
        public const RmiID Send_LeaveSector_MonsterList = (RmiID)27022;

        // 주변 몬스터 리스트 - 섹션을 나가는 몬스터와 섹션 진입시 남은 몬스터의 정보
        public const RmiID Send_Enter_Leave_Remain_Sector_MonsterList = (RmiID)27023;

        // 영웅 스킬 - 스킬 종료 처리
        public const RmiID Sync_HeroSkillFinishData = (RmiID)27024;

        // 영웅 스킬 - 특수 스킬에 쿨타임 시간 보정치 처리
        public const RmiID Sync_HeroSkillCoolTime = (RmiID)27025;

        // 몬스터 상태
        public const RmiID Send_Monster_State = (RmiID)27026;

        // 몬스터 움직임
        public const RmiID Send_Monster_Move = (RmiID)27027;

        // 몬스터의 타겟이 교체 되었을 경우 바뀐 타겟ID를 보내줍니다.
        public const RmiID Send_Monster_ChangeTarget = (RmiID)27028;

        // 몬스터가 어그로를 잃고 복귀지점으로 이동할 때 복귀정보를 보냅니다.
        public const RmiID Send_Monster_Escape = (RmiID)27029;

        // 몬스터의 targetMonsterID 과 engagePosition 정보. 전투상태로 바뀌는 메시지이다.
        public const RmiID Send_Monster_Engage_Position_Server = (RmiID)27030;

        // 몬스터 스킬 시작
        public const RmiID Send_Monster_StartSkill_Server = (RmiID)27031;

        // 몬스터 스킬 - 여러 타겟의 위치 정보 갱신
        public const RmiID Send_Monster_UpdatePositionsSkill_Server = (RmiID)27032;

        // 몬스터 스킬 - 여러 타겟 정보 갱신
        public const RmiID Send_Monster_UpdateTargetsSkill_Server = (RmiID)27033;

        // 유닛의 비정상 상태 정보
        public const RmiID Send_Unit_Abnormal_State_Server = (RmiID)27034;

        // 유닛의 사망 정보
        public const RmiID Send_Unit_Dead_Server = (RmiID)27035;

        // 유닛에 버프 시작을 알림
        public const RmiID Send_Unit_Buff_Start = (RmiID)27036;

        // 유닛에 버프 종료를 알림
        public const RmiID Send_Unit_Buff_End = (RmiID)27037;

        // 서버 로딩 완료를 알림용
        public const RmiID Send_ServerLoadComplete = (RmiID)27038;

        // 게임 비용 데이터를 요청했을 때
        public const RmiID Res_CostDatas = (RmiID)27039;

        // 인벤토리의 아이템 리스트가 내려옴
        public const RmiID Res_ItemListInInventory = (RmiID)27040;

        // 인벤토리의 아이템 리스트 추가 정보가 내려옴
        public const RmiID Send_ItemListInInventorySlice = (RmiID)27041;

        // 파티원의 정보가 내려옴
        public const RmiID Res_GetPartyInfo = (RmiID)27042;

        // 업적 목록이 내려옴
        public const RmiID Res_GetAchievementList = (RmiID)27043;

        // 업적 데이터 동기화
        public const RmiID Send_UpdateAchievementList = (RmiID)27044;

        // 친구 목록이 내려옴
        public const RmiID Res_GetFriendInfo = (RmiID)27045;

        // 던전 클리어 정보를 요청했을 때
        public const RmiID Res_DungeonClearInfos = (RmiID)27046;

        // 메일 리스트를 요청했을 때
        public const RmiID Res_GetMailInfoList = (RmiID)27047;

        // 탈것 리스트를 요청했을 때
        public const RmiID Res_RideList = (RmiID)27048;

        // 탈것 리스트 갱신
        public const RmiID Send_UpdateRideList = (RmiID)27049;

        // 모드 시작
        public const RmiID Send_ModeStart = (RmiID)27050;

        // 모드 종료
        public const RmiID Send_ModeEnd = (RmiID)27051;

        // 모드 현재 상태
        public const RmiID Send_ModeCurrentState = (RmiID)27052;

        // 모드 마을로 돌아가기
        public const RmiID Send_ModeReturnToZone = (RmiID)27053;

        // 진지 전쟁
        public const RmiID Res_RVR = (RmiID)27054;

        // 진지 전쟁 취소 요청
        public const RmiID Res_CancelRVR = (RmiID)27055;

        // 점령전 입장처리
        public const RmiID Send_EnterOccupy = (RmiID)27056;

        // 점령전 매칭처리
        public const RmiID Send_MatchingState = (RmiID)27057;

        // 점령전 타워카운트 전송
        public const RmiID Send_OccupyReqCnt = (RmiID)27058;

        // 점령전의 진지 관문 정보, 현재 진행도 정보
        public const RmiID Send_DragonBloodPoint = (RmiID)27059;

        // 점령전 결과 보고
        public const RmiID Res_RVR_PlayingResult = (RmiID)27060;

        // 어시스트 정보 보고
        public const RmiID Send_KillAssistInfo = (RmiID)27061;

        // 점령전 폭탄 공격
        public const RmiID Res_Occupy_BombAttack = (RmiID)27062;

        // 점령전 폭탄 공격
        public const RmiID Send_Occupy_BombAttack = (RmiID)27063;

        // 치트 명령어 후 정보 받기
        public const RmiID Cheat_ResCheatCommand = (RmiID)27064;

        // 코스트 데이터 갱신
        public const RmiID Send_UpdateCostDataList = (RmiID)27065;

        // 아이템 데이터 갱신
        public const RmiID Send_UpdateItemDataList = (RmiID)27066;

        // 아이템 장착
        public const RmiID Res_EquipItem = (RmiID)27067;

        // 아이템 장착해제
        public const RmiID Res_UnEquipItem = (RmiID)27068;

        // 아이템 장착슬롯 교체
        public const RmiID Res_ChangeItemQuickSlot = (RmiID)27069;

        // 아이템 판매
        public const RmiID Res_SellItem = (RmiID)27070;

        // 다중 아이템 판매 요청에 대한 처리
        public const RmiID Res_MultiSellItem = (RmiID)27071;

        // 아이템 강화
        public const RmiID Res_EnchantItem = (RmiID)27072;

        // 아이템 분해
        public const RmiID Res_DecomposeItem = (RmiID)27073;

        // 아이템 한계 돌파
        public const RmiID Res_BreakItemlimit = (RmiID)27074;

        // 아이템 진화
        public const RmiID Res_PromotionItem = (RmiID)27075;

        // 아이템 감정
        public const RmiID Res_IdentifyItem = (RmiID)27076;

        // 창고 아이템 잠금 설정
        public const RmiID Res_LockItemsInInventory = (RmiID)27077;

        // 창고의 아이템 리스트가 내려옴
        public const RmiID Res_ItemListInWarehouse = (RmiID)27078;

        // 아이템 이동
        public const RmiID Res_MoveItem = (RmiID)27079;

        // 소모품 이동 및 교체
        public const RmiID Res_MoveItem_Stackable = (RmiID)27080;

        // 다중 이동 - 장착<->가방<->창고
        public const RmiID Res_MultiMoveItem = (RmiID)27081;

        // 아이템 슬롯 확장
        public const RmiID Res_ExtandItemStorage = (RmiID)27082;

        // 일반 아이템 Unique 아이템화
        public const RmiID Res_MakeUniqueItem = (RmiID)27083;

        // Unique 아이템 능력치 변경
        public const RmiID Res_ChangeUniqueItemOption = (RmiID)27084;

        // 아이템 강화+
        public const RmiID Res_EnchantPlusItem = (RmiID)27085;

        // 단일 던전 입장 허가
        public const RmiID Res_EnterSingleGame = (RmiID)27086;

        // 단일 던전에 입장했음을 알림
        public const RmiID Send_EnterSingleGame = (RmiID)27087;

        // 단일 던전을 시작했음을 알림
        public const RmiID Send_StartSingleGame = (RmiID)27088;

        // 단일 던전 완료 처리
        public const RmiID Res_FinishSingleGame = (RmiID)27089;

        // 단일 던전 클리어
        public const RmiID Res_ClearSingleGame = (RmiID)27090;

        // 단일 던전 포기
        public const RmiID Res_GiveUpSingleGame = (RmiID)27091;

        // 단일 던전 퀵 클리어
        public const RmiID Res_QuickClearSingleGame = (RmiID)27092;

        // 단일 던전 시작 횟차 리셋
        public const RmiID Res_ResetSingleGameLimitStartCount = (RmiID)27093;

        // 던전 공략 리스트 받기
        public const RmiID Res_DungeonRecodInfo = (RmiID)27094;

        // 던전 클리어 정보 갱신
        public const RmiID Send_DungeonClearInfos = (RmiID)27095;

        // 탈것 장착
        public const RmiID Res_EquipRide = (RmiID)27096;

        // 탈것 장착 해제
        public const RmiID Res_UnEquipRide = (RmiID)27097;

        // 탈것 탑승
        public const RmiID Res_LoadRide = (RmiID)27098;

        // 탈것 탑승 해제
        public const RmiID Res_UnLoadRide = (RmiID)27099;

        // 탈것 개방
        public const RmiID Res_ActiveRide = (RmiID)27100;

        // 탈것 진화
        public const RmiID Res_EvolutionRide = (RmiID)27101;

        // 탈것 강화
        public const RmiID Res_EnchantRide = (RmiID)27102;

        // 탈것 정수 등급 상승
        public const RmiID Res_GradeUpRideEssence = (RmiID)27103;

        // 탈것 속성 변화
        public const RmiID Res_GradeUpRideElement = (RmiID)27104;

        // 업적 달성 보상
        public const RmiID Res_GetAchievementReward = (RmiID)27105;

        // 아이템 사용 처리
        public const RmiID Res_UseItem = (RmiID)27106;

        // 스킬 슬롯 교체
        public const RmiID Res_ChangeSkillQuickSlot = (RmiID)27107;

        // 스킬 레벨 업
        public const RmiID Res_SkillLevelUp = (RmiID)27108;

        // 스킬 레벨 리셋
        public const RmiID Res_ResetSkillLevel = (RmiID)27109;

        // 스킬 퀵슬롯 전체 동기화
        public const RmiID Send_SkillQuickSlots = (RmiID)27110;

        // 장착 상태 변경
        public const RmiID Send_ChangeEquipped = (RmiID)27111;

        // 탈것 장착 상태 변경
        public const RmiID Send_EquippedRide = (RmiID)27112;

        // 경험치 업데이트
        public const RmiID Send_UpdateExpAndLevel = (RmiID)27113;

        // 몬스터 처치후 드랍 아이템 생성 전송
        public const RmiID Send_DropItemDatasFromMonsterKill_ToMe = (RmiID)27114;

        // 몬스터 처치후 드랍 아이템 생성 전송
        public const RmiID Send_DropItemDatasFromMonsterKill_ToArea = (RmiID)27115;

        // 데스 매치 입장에 관한 처리
        public const RmiID Send_EnterDeathMatch = (RmiID)27116;

        // 데스 매치 입장에 관한 처리
        public const RmiID Send_EnterDeathMatch_AI = (RmiID)27117;

        // 경기가 종료됨
        public const RmiID Send_DeathMatch_Result = (RmiID)27118;

        // 간단한 인공지능 정보(이름과 전투력 정보)
        public const RmiID Res_DeathMatchAIInfo = (RmiID)27119;

        // 진행 상태
        public const RmiID Send_DeathMatch_Progress_State = (RmiID)27120;

        // 충전된 재화를 UI로 보낸다
        public const RmiID Res_UpdateChargedCosts = (RmiID)27121;

        // 파티원의 데이터를 갱신
        public const RmiID Send_UpdatePartyMemberDatas = (RmiID)27122;

        // 파티 초대 정보
        public const RmiID Res_InviteToParty = (RmiID)27123;

        // 파티 초대 요청
        public const RmiID Send_InviteToParty = (RmiID)27124;

        // 파티 참여 요청 정보
        public const RmiID Res_JoinToParty = (RmiID)27125;

        // 파티 참여 요청
        public const RmiID Send_JoinToParty = (RmiID)27126;

        // 파티 참여 요청 거절
        public const RmiID Res_RefuseToParty = (RmiID)27127;

        // 파티 참여 요청 거절
        public const RmiID Send_RefuseToParty = (RmiID)27128;

        // 파티 참여 요청 수락
        public const RmiID Res_AcceptToParty = (RmiID)27129;

        // 파티 탈퇴
        public const RmiID Res_LeaveFromParty = (RmiID)27130;

        // 파티장 승계
        public const RmiID Res_TurnOverPartyOwner = (RmiID)27131;

        // 파티원 강퇴
        public const RmiID Res_ExpelFromParty = (RmiID)27132;

        // 파티 추천 캐릭터 목록 요청
        public const RmiID Res_GetRecommendPartyHero = (RmiID)27133;

        // 캐릭터 명으로 캐릭터 검색
        public const RmiID Res_FindPartyHeroByName = (RmiID)27134;

        // 추천 파티 목록 요청
        public const RmiID Res_GetRecommendParty = (RmiID)27135;

        // 코멘트으로 파티 검색
        public const RmiID Res_GetRecommendPartyByComment = (RmiID)27136;

        // 파티 설정 변경에 대한 처리
        public const RmiID Res_PartySetting = (RmiID)27137;

        // 파티 설정 변경 데이터를 보낸다
        public const RmiID Send_PartySettingData = (RmiID)27138;

        // 파티 맴버들과의 정보를 동기화 한다
        public const RmiID Send_SyncPartyMember = (RmiID)27139;

        // 엘리트 던전 입장 요청
        public const RmiID Send_EliteDungeonEnterAsk = (RmiID)27140;

        // 엘리트 던전 입장 답변
        public const RmiID Send_EliteDungeonAnswer = (RmiID)27141;

        // 엘리트 던전 입장 취소
        public const RmiID Send_EliteDungeonCancel = (RmiID)27142;

        // 엘리트 던전 입장
        public const RmiID Send_EnterEliteDungeon = (RmiID)27143;

        // 엘리트 던전 종료
        public const RmiID Send_EliteDungeonResult = (RmiID)27144;

        // 엘리트 던전 매칭 취소
        public const RmiID Send_EliteDungeonMatchingCancel = (RmiID)27145;

        // 진행 상태
        public const RmiID Send_EliteDungeon_Progress_State = (RmiID)27146;

        // 엘리트 던전 웨이브 정보
        public const RmiID Send_EliteDungeon_WaveInfo = (RmiID)27147;

        // 이벤트 던전 입장 : 싱글
        public const RmiID Send_EnterEventDungeon = (RmiID)27148;

        // 이벤트 던전 종료
        public const RmiID Send_EventDungeonResult = (RmiID)27149;

        // 진행 상태
        public const RmiID Send_EventDungeon_Progress_State = (RmiID)27150;

        // 이벤트 던전 웨이브 정보
        public const RmiID Send_EventDungeon_WaveInfo = (RmiID)27151;

        // 영웅 칭호 목록을 요청했을 때
        public const RmiID Res_GetHeroTitleList = (RmiID)27152;

        // 영웅 칭호 목록 갱신
        public const RmiID Send_HeroTitleList = (RmiID)27153;

        // 영웅 칭호 갱신
        public const RmiID Res_SelectTitle = (RmiID)27154;

        // 영웅 칭호 선택 상태 갱신
        public const RmiID Send_SelectTitle = (RmiID)27155;

        // 추천 친구 정보 받기
        public const RmiID Res_GetRecommendFriendInfo = (RmiID)27156;

        // 친구 요청 하기
        public const RmiID Res_SendFriendRequest = (RmiID)27157;

        // 친구 요청 수락 하기
        public const RmiID Res_AcceptFriendRequest = (RmiID)27158;

        // 친구 요청 거부 하기
        public const RmiID Res_DeclineFriendRequest = (RmiID)27159;

        // 친구 삭제 요청
        public const RmiID Res_DeleteFriend = (RmiID)27160;

        // 친구 NEW 확인
        public const RmiID Res_ClearIsNewFromFriend = (RmiID)27161;

        // 친구 포인트 보내기
        public const RmiID Res_SendFriendPoint = (RmiID)27162;

        // 모든 친구에게 포인트 보내기
        public const RmiID Res_SendAllFriendPoint = (RmiID)27163;

        // 친구의 포인트 수신 가능 갯수
        public const RmiID Send_ReceiveAbleFriendPoint = (RmiID)27164;

        // 이름으로 친구 검색
        public const RmiID Res_FindFriendByName = (RmiID)27165;

        // 친구 포인트 받기
        public const RmiID Res_ReceiveFriendPoint = (RmiID)27166;

        // 친구 포인트 모두 받기
        public const RmiID Res_ReceiveAllFriendPoint = (RmiID)27167;

        // 새로운 친구 요청 알림
        public const RmiID Send_NewFriendInfo = (RmiID)27168;

        // 다른 사람으로 부터 친구 삭제 요청이 옴
        public const RmiID Send_DeleteFriend = (RmiID)27169;

        // 도전 던전 데이터를 요청했을 때
        public const RmiID Res_ChallengeDungeonClearInfo = (RmiID)27170;

        // 레이드 보스 특정 페이즈 진입
        public const RmiID Send_RaidBoss_ChangePhase = (RmiID)27171;

        // 드래곤 슬레이어 보스 Phase2 하울링
        public const RmiID Send_RaidBoss_Dragon_Howling = (RmiID)27172;

        // 영웅-포탈 이동 요청
        public const RmiID Res_MoveHeroPortal = (RmiID)27173;

        // 패시브 스킬 장착
        public const RmiID Res_SetPassiveSkills = (RmiID)27174;

        // 패시브 스킬 퀵슬롯에 대한 정보
        public const RmiID Send_UpdatePassiveSkills = (RmiID)27175;

        // 패시브 스킬 리셋
        public const RmiID Res_ResetPassiveSkills = (RmiID)27176;

        // 패시브 스킬 레벨 업
        public const RmiID Res_PassiveSkillLevelUp = (RmiID)27177;

        // 패시브 스킬 포인트 구매
        public const RmiID Res_PurchasePassiveSkillPoint = (RmiID)27178;

        // 버프 데이터 - 대상에게 진입함
        public const RmiID Send_BuffList_ToME = (RmiID)27179;

        // 버프 데이터 - 대상을 주변에 진입함
        public const RmiID Send_BuffList_ToAREA = (RmiID)27180;

        // 버프 데이터 - 대상에게 버프정보를 넘김
        public const RmiID Send_AddBuff_ToME = (RmiID)27181;

        // 버프 데이터 - 대상을 주변에 버프정보를 넘김
        public const RmiID Send_AddBuff_ToAREA = (RmiID)27182;

        // 버프 데이터 - 대상에게 버프 삭제를 알림
        public const RmiID Send_RemoveBuff_ToME = (RmiID)27183;

        // 버프 데이터 - 대상을 주변에 버프 삭제를 알림
        public const RmiID Send_RemoveBuff_ToAREA = (RmiID)27184;

        // 버프 데이터 - 대상에게 버프정보를 갱신하게 함
        public const RmiID Send_UpdateBuff_ToME = (RmiID)27185;

        // 버프 데이터 - 대상을 주변에게 버프정보를 갱신하게 함
        public const RmiID Send_UpdateBuff_ToAREA = (RmiID)27186;

        // 버프 데이터 - 디버프를 시전자에게 보냄(디버프방어 알림용)
        public const RmiID Send_ResistBuff_ToCaster = (RmiID)27187;

        // 피해 처리 패킷 - 나에게 전달
        public const RmiID Send_Damage_ToME = (RmiID)27188;

        // 피해 처리 패킷 - 주변에 전달(딜, 생존, 데미지)
        public const RmiID Send_Damage_ToAREA = (RmiID)27189;

        // 회복 처리 패킷 - 나에게 전달
        public const RmiID Send_Heal_ToME = (RmiID)27190;

        // 회복 처리 패킷 - 주변에 전달
        public const RmiID Send_Heal_ToAREA = (RmiID)27191;

        // 신체 부위에 특정이펙트를 발생 시킵니다.
        public const RmiID Send_Unit_Feature = (RmiID)27192;

        // 밀어내기
        public const RmiID Send_Unit_KnockBack = (RmiID)27193;

        // 밀어낸후 공중에 띄움
        public const RmiID Send_Unit_KnockBackDown = (RmiID)27194;

        // 끌어오기
        public const RmiID Send_Unit_Pull = (RmiID)27195;

        // 버프들에 의한 스탯증가 - 나에게
        public const RmiID Send_Buff_Stat_Inc_ToMe = (RmiID)27196;

        // 버프들에 의한 스탯증가 - 주변
        public const RmiID Send_Buff_Stat_Inc_ToArea = (RmiID)27197;

        // 버프들에 의한 스탯감소 - 나에게
        public const RmiID Send_Buff_Stat_Dec_ToMe = (RmiID)27198;

        // 버프들에 의한 스탯감소 - 주변
        public const RmiID Send_Buff_Stat_Dec_ToArea = (RmiID)27199;

        // 스탯 변화 동기화 - 주변
        public const RmiID Send_Stat_Sync_ToArea = (RmiID)27200;

        // 스탯 변화 동기화 - 나에게
        public const RmiID Send_Stat_Sync_ToMe = (RmiID)27201;

        // 점령전 종료시 레드팀 갯수 리스트
        public const RmiID Send_Occupy_Update_Red_Unit = (RmiID)27202;

        // 점령전 접속시 시스템에서 이미 선택된 정보
        public const RmiID Send_Occupy_Sys_Role_Info = (RmiID)27203;

        // 점령전 직업별 셋팅 결과
        public const RmiID Res_Occupy_Role_Select = (RmiID)27204;

        // 점령전 직업별 선택
        public const RmiID Send_Occupy_Role_Select = (RmiID)27205;

        // 점령전 진행 상태
        public const RmiID Send_Occupy_Progress_State = (RmiID)27206;

        // 점령전 각길드 대표 정보 알림
        public const RmiID Send_Occupy_Leader_Set = (RmiID)27207;

        // 점령전 길드장 변경 요청
        public const RmiID Res_Occupy_Leader_Change = (RmiID)27208;

        // 점령전 명령 권한 허가 요청
        public const RmiID Res_Occupy_Leader_Require = (RmiID)27209;

        // 점령전 명령 권한 허가 요청 알림
        public const RmiID Send_Occupy_Leader_Require_ToLeader = (RmiID)27210;

        // 점령전 명령 권한 허가 응답
        public const RmiID Res_Occupy_Leader_Require_Ans = (RmiID)27211;

        // 점령전 명령 권한 허가 응답 알림
        public const RmiID Send_Occupy_Leader_Require_ToUser = (RmiID)27212;

        // 점령전 명령서 요청
        public const RmiID Res_Occupy_Order = (RmiID)27213;

        // 점령전 명령서 알림
        public const RmiID Send_Occupy_Order = (RmiID)27214;

        // 기믹 - 타격 정보를 초기화
        public const RmiID Send_Gimmick_HitUpdate = (RmiID)27215;

        // 점령전 - 기믹 초기화함
        public const RmiID Send_State_GimmickList = (RmiID)27216;

        // 기믹 - 정보 업데이트 처리
        public const RmiID Send_Obj_StateUpdate = (RmiID)27217;

        // 오브젝트 핸들링 시작
        public const RmiID Res_Obj_Handling_Action = (RmiID)27218;

        // 오브젝트 핸들링 시작 알림, Interaction.Command 참조
        public const RmiID Send_Obj_Handling_Action = (RmiID)27219;

        // 점령전 - 결과 정보
        public const RmiID Send_Occupy_Result = (RmiID)27220;

        // 점령전 진행 정보
        public const RmiID Send_Occupy_PlayingInfo = (RmiID)27221;

        // 점령전 포인트 요청
        public const RmiID Res_Occupy_PlayPoint = (RmiID)27222;

        // 점령전 킬로그(사망카운트)
        public const RmiID Send_Occupy_KillLog = (RmiID)27223;

        // 마력석 사용
        public const RmiID Res_UseItem_MagicStone = (RmiID)27224;

        // 마력석 사용
        public const RmiID Send_UseItem_MagicStone_ToAREA = (RmiID)27225;

        // PVP발생시 시스템메시지 발생
        public const RmiID Send_SystemMessage_PVP = (RmiID)27226;

        // 랭커킬시 시스템 메시지 출력
        public const RmiID Send_SystemMessage_RankerKill = (RmiID)27227;

        // 비행 시작을 요청함(이동UI 로딩시)
        public const RmiID Res_CityFlightStart = (RmiID)27228;

        // 어쎈트건(하수인)사용
        public const RmiID Send_CityFlightStart = (RmiID)27229;

        // 어쎈트건(하수인) 도착
        public const RmiID Send_CityFlightFinished = (RmiID)27230;

        // 상점/상품 리스트 받기
        public const RmiID Res_GetShopGoodsList = (RmiID)27231;

        // 상점/상품 구매하기
        public const RmiID Res_PurchasShopGoods = (RmiID)27232;

        // 상점/상품 구매하기(현금 5종, 월정액 2종)
        public const RmiID Res_PurchasShopGoods_Cash = (RmiID)27233;

        // 상점/활력 미션 리스트 받기
        public const RmiID Res_GetShopMissionList = (RmiID)27234;

        // 상점/활력 미션 수행
        public const RmiID Res_ShopMissionAttend = (RmiID)27235;

        // 업데이트 활력 미션 리스트 전송
        public const RmiID Send_UpdateShopMissionList = (RmiID)27236;

        // 이벤트 리스트 받기
        public const RmiID Res_OpenedEvents = (RmiID)27237;

        // 이벤트 오픈시
        public const RmiID Send_OpenEvent = (RmiID)27238;

        // 상점/상품 리스트 받기 전체 리스트 중 일부만 보내주는 구문
        public const RmiID Res_GetShopGoodsListByIndex = (RmiID)27239;

        // 아이템 사용 처리 - 마력석, 어쎈트건
        public const RmiID Res_UseItem_QuickSlot = (RmiID)27240;

        // 맵이동 - 버스를 타고 지역 이동 처리
        public const RmiID Res_MoveZone = (RmiID)27241;

        // 메일 리스트를 요청했을 때
        public const RmiID Res_GetMailList = (RmiID)27242;

        // 메일 받기 요청에 (1개 메일)
        public const RmiID Res_ReceiveMail = (RmiID)27243;

        // 메일 받기 요청에 (전체 메일)
        public const RmiID Res_ReceiveMail_All = (RmiID)27244;

        // 새로운 메일 알림
        public const RmiID Send_NewMailInfo = (RmiID)27245;

        // 서버메일 리스트를 요청했을 때
        public const RmiID Res_GetServerMailList = (RmiID)27246;

        // 서버메일 받기 요청에 (1개 메일)
        public const RmiID Res_ReceiveServerMail = (RmiID)27247;

        // 서버메일 받기 요청에 (전체 메일)
        public const RmiID Res_ReceiveServerMail_All = (RmiID)27248;

        // 새로운 서버메일 알림
        public const RmiID Send_NewServerMailInfo = (RmiID)27249;

        // 용병 부활 마력석 사용 결과
        public const RmiID Res_RevivalHero = (RmiID)27250;

        // 부활 마력석 동기화
        public const RmiID Sync_RevivalHero = (RmiID)27251;

        // 원 그리기
        public const RmiID Draw_Circle = (RmiID)27252;

        // 호 그리기
        public const RmiID Draw_Arc = (RmiID)27253;

        // 사각형 그리기
        public const RmiID Draw_Rectangle = (RmiID)27254;

        // 연맹 정보
        public const RmiID Res_AllianceInfo = (RmiID)27255;

        // 연맹 랭킹 정보
        public const RmiID Res_GetAllianceRankDataList = (RmiID)27256;

        // 내 연맹 랭킹 정보
        public const RmiID Res_GetMyAllianceRankData = (RmiID)27257;

        // 영웅 궁극기 게이지 사용시 - 서버로
        public const RmiID Sync_UseSecondSkillGauge = (RmiID)27258;

        // PVP 시스템메시지 정보
        public const RmiID Send_SystemMsgInfo = (RmiID)27259;

        // 현재 HP 동기화 - 주변
        public const RmiID Send_CurHP_Sync_ToArea = (RmiID)27260;

        // 레이드 보스 입장 시 몬스터 정보
        public const RmiID Send_RaidBossInfo = (RmiID)27261;

        // 레이드 보스 클리어 정보
        public const RmiID Send_RaidBossClearInfo = (RmiID)27262;

        // 연합 레이드 보스 클리어 정보(연합보스 레이드 : 최대 20명 맴버)
        public const RmiID Send_RaidBossClearInfo_UnionRaidType = (RmiID)27263;

        // 연합 레이드 보스 클리어 정보
        public const RmiID Send_UnionRaidBossClearInfo = (RmiID)27264;

        // 점 그리기
        public const RmiID Draw_Point = (RmiID)27265;

        // 날개 리스트를 요청했을 때
        public const RmiID Res_WingList = (RmiID)27266;

        // 날개 리스트 갱신
        public const RmiID Send_WingList = (RmiID)27267;

        // 날개 강화
        public const RmiID Res_EnchantWing = (RmiID)27268;

        // 날개 진화
        public const RmiID Res_PromotionWing = (RmiID)27269;

        // 날개 장착
        public const RmiID Res_EquipWing = (RmiID)27270;

        // 날개 장착해제
        public const RmiID Res_UnEquipWing = (RmiID)27271;

        // 날개 동기화
        public const RmiID Send_SyncEquippedWing = (RmiID)27272;

        // 타임슬롯 정보를 요청했을 때
        public const RmiID Res_GetTimeSlotDatas = (RmiID)27273;

        // 타임슬롯에 아이템 설정
        public const RmiID Res_SetItemInTimeSlot = (RmiID)27274;

        // 타임슬롯 개방
        public const RmiID Res_OpenTimeSlot = (RmiID)27275;

        // 타임슬롯 확장
        public const RmiID Res_ExtandTimeSlot = (RmiID)27276;

        // 코스튬 리스트를 요청했을 때
        public const RmiID Res_GetCostumeList = (RmiID)27277;

        // 코스튬 리스트 갱신
        public const RmiID Send_CostumeList = (RmiID)27278;

        // 코스튬 개방
        public const RmiID Res_ActiveCostume = (RmiID)27279;

        // 코스튬 강화
        public const RmiID Res_EnchantCostume = (RmiID)27280;

        // 코스튬 장착
        public const RmiID Res_EquipCostume = (RmiID)27281;

        // 코스튬 장착해제
        public const RmiID Res_UnEquipCostume = (RmiID)27282;

        // 코스튬 장착 상태 변경
        public const RmiID Send_EquippedCostume = (RmiID)27283;

        // 재화와 아이템 변화 알림
        public const RmiID Send_UpdateCostNItemDatas = (RmiID)27284;

        // 전체 차단 목록
        public const RmiID Res_BlockedHeroes = (RmiID)27285;

        // 상대방 차단
        public const RmiID Res_BlockHero = (RmiID)27286;

        // 상대방 목록에서 제외
        public const RmiID Send_BlockHero = (RmiID)27287;

        // 친구포인트, 어센트건 충전, 정액제 등의 카운트 정보 리턴
        public const RmiID Res_GetConnectDatas = (RmiID)27288;

        // 요정 리스트를 요청했을 때
        public const RmiID Res_GetFairyList = (RmiID)27289;

        // 요정 개방
        public const RmiID Res_ActiveFairy = (RmiID)27290;

        // 요정 장착
        public const RmiID Res_EquipFairy = (RmiID)27291;

        // 요정 장착해제
        public const RmiID Res_UnEquipFairy = (RmiID)27292;

        // 요정 먹이주기
        public const RmiID Res_FeedFairy = (RmiID)27293;

        // 요정 강화
        public const RmiID Res_EnchantFairy = (RmiID)27294;

        // 요정 변태
        public const RmiID Res_EvolutionFairy = (RmiID)27295;

        // 요정 장착 상태 변경
        public const RmiID Send_EquippedFairy = (RmiID)27296;

        // 요정 스킬 시작 정보 보고
        public const RmiID Send_Fairy_StartSkill = (RmiID)27297;

        // 요정 강화/진화 정보 갱신
        public const RmiID Send_SyncEnchantEvolutionFairy = (RmiID)27298;

        // 몬스터 방향값
        public const RmiID Send_Mob_SetDirection = (RmiID)27299;

        // 아레나 에이젼트 요청을 했을 때
        public const RmiID Res_AgentDatas = (RmiID)27300;

        // 아레나 에이젼트 시작 요청을 했을 때
        public const RmiID Res_StartAgent = (RmiID)27301;

        // 아레나 에이젼트 보상을 했을 때
        public const RmiID Res_RewardAgent = (RmiID)27302;

        // 아레나 입장처리
        public const RmiID Send_EnterArena = (RmiID)27303;

        // 아레나 진행 상태
        public const RmiID Send_Arena_Progress_State = (RmiID)27304;

        // 아레나 점수
        public const RmiID Send_ArenaScore = (RmiID)27305;

        // 아레나 종료
        public const RmiID Send_Arena_Result = (RmiID)27306;

        // 아레나 기록 및 부가정보
        public const RmiID Send_Arena_PlayingInfo = (RmiID)27307;

        // 아레나 시 접속 정보
        public const RmiID Send_Arena_ConnectState = (RmiID)27308;

        // 전승인장
        public const RmiID Res_SuccessionItem = (RmiID)27309;

        // 추가 전승
        public const RmiID Res_SuccessionExtraItem = (RmiID)27310;

        // BOSS 시스템
        public const RmiID Res_BossEvents = (RmiID)27311;

        // BOSS 시스템
        public const RmiID Send_BossEvent = (RmiID)27312;

        // 보스들에 대한 리스폰 정보 알림
        public const RmiID Send_BossEventMsgNotify = (RmiID)27313;

        // 서버에서 클라이언트 재접속 완료 알림
        public const RmiID Send_ReConnectionSuccessful = (RmiID)27314;

        // 동적채널 시스템 안내좌표 설정
        public const RmiID Send_InfoOfDynamicChannelZones = (RmiID)27315;

        // 영웅 동기화 데이터 - 동기화 데이터 준비
        public const RmiID Sync_HeroSyncData_Prepare = (RmiID)27316;

        // 영웅 동기화 데이터 - 이동 시작
        public const RmiID Sync_HeroSyncData_MoveStart = (RmiID)27317;

        // 영웅 동기화 데이터 - 이동
        public const RmiID Sync_HeroSyncData_Move = (RmiID)27318;

        // 영웅 동기화 데이터 - 이동 멈춤
        public const RmiID Sync_HeroSyncData_MoveStop = (RmiID)27319;

        // 영웅 동기화 데이터 - 점프 시작
        public const RmiID Sync_HeroSyncData_JumpStart = (RmiID)27320;

        // 영웅 동기화 데이터 - 점프한 것을 멈춤
        public const RmiID Sync_HeroSyncData_JumpStop = (RmiID)27321;

        // 영웅 동기화 데이터 - 접근공격 시작
        public const RmiID Sync_HeroSyncData_ApproachStart = (RmiID)27322;

        // 영웅 동기화 데이터 - 접근공격 대쉬로 변환
        public const RmiID Sync_HeroSyncData_ApproachConvertDash = (RmiID)27323;

        // 영웅 동기화 데이터 - 접근공격 한 것을 멈춤
        public const RmiID Sync_HeroSyncData_ApproachStop = (RmiID)27324;

        // 영웅 동기화 데이터 - 전투대기 복귀
        public const RmiID Sync_HeroSyncData_ChangedStance_BattleToNormal = (RmiID)27325;

        // 영웅 동기화 데이터 - 특수 이동 시작
        public const RmiID Sync_HeroSyncData_SpecialMoveStart = (RmiID)27326;

        // 영웅 동기화 데이터 - 특수 이동 멈춤
        public const RmiID Sync_HeroSyncData_SpecialMoveStop = (RmiID)27327;

        // 영웅 동기화 데이터 - 특수 이동 한 것을 멈추고 이동함
        public const RmiID Sync_HeroSyncData_SpecialMoveStopAndMove = (RmiID)27328;

        // 영웅 상호작용 - 조사 시작
        public const RmiID Sync_HeroSyncData_InteractionResearch = (RmiID)27329;

        // 영웅 상호작용 - 파괴
        public const RmiID Sync_HeroSyncData_InteractionDestroy = (RmiID)27330;

        // 영웅 상호작용 - 탑승
        public const RmiID Sync_HeroSyncData_InteractionMount = (RmiID)27331;

        // 영웅 상호작용 - 상호작용 종료
        public const RmiID Sync_HeroSyncData_InteractionFinish = (RmiID)27332;

        // 메가폰 사용
        public const RmiID Res_Megaphone = (RmiID)27333;

        // 레이드 사용 후 본인의 누적 딜량 정보
        public const RmiID Res_RaidBossMyHeroDamage = (RmiID)27334;

        // 매칭 규칙 갱신
        public const RmiID Send_UpdateMatchingRule = (RmiID)27335;

        // 매칭 입장 실패
        public const RmiID Send_MatchingEnterFail = (RmiID)27336;

        // 원격상세보기 타입 결과 패킷
        public const RmiID Res_RemoteHeroInfo = (RmiID)27337;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_Full = (RmiID)27338;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_AniIndex = (RmiID)27339;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_Direction = (RmiID)27340;

        // 영웅 스킬 시작 네트워크 동기화(차지 스킬)
        public const RmiID Sync_HeroSkillStartData_StackCnt = (RmiID)27341;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_AniIndex_Direction = (RmiID)27342;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_AniIndex_StackCnt = (RmiID)27343;

        // 영웅 스킬 시작 네트워크 동기화
        public const RmiID Sync_HeroSkillStartData_Direction_StackCnt = (RmiID)27344;

        // 영웅 스킬 시작 네트워크 동기화 (간단한 버전)
        public const RmiID Sync_HeroSkillStartData_Simple = (RmiID)27345;

        // 영웅 스킬 시작 네트워크 동기화(실패)
        public const RmiID Sync_HeroSkillStart_Failed = (RmiID)27346;

        // 공격으로 인한 피해 처리(기본형)
        public const RmiID Send_Unit_DamagedData_Base = (RmiID)27347;

        // 공격으로 인한 피해 처리(Attack ID 데이터)
        public const RmiID Send_Unit_DamagedData_AttackID = (RmiID)27348;

        // 공격으로 인한 피해 처리(버프 데이터)
        public const RmiID Send_Unit_DamagedData_Buff = (RmiID)27349;

        // 공격으로 인한 피해 처리
        public const RmiID Send_Unit_DamagedData_Full = (RmiID)27350;

        // 주변 영웅의 위치정보를 요청
        public const RmiID Send_ResOtherCharacterLocationInfo = (RmiID)27351;

        // 길드 - 나의 길드 정보를 요청했을 때
        public const RmiID Res_GetMyGuildInfo = (RmiID)27352;

        // 길드 - 추천 길드 리스트
        public const RmiID Res_GetRecommendGuildList = (RmiID)27353;

        // 길드 - 길드 검색
        public const RmiID Res_SearchGuild = (RmiID)27354;

        // 길드 - 나의 길드 멤버리스트를 요청했을 때
        public const RmiID Res_GetMyGuildMemberList = (RmiID)27355;

        // 길드 - 나의 길드 신청자 리스트를 요청했을 때
        public const RmiID Res_GetMyGuildApplicantList = (RmiID)27356;

        // 길드 - 길드 생성
        public const RmiID Res_CreateGuild = (RmiID)27357;

        // 길드 - 길드 가입 신청
        public const RmiID Res_JoinToGuild = (RmiID)27358;

        // 길드 - 길드 가입 신청 취소
        public const RmiID Res_CancelGuildApply = (RmiID)27359;

        // 길드 - 길드 가입 신청 수락
        public const RmiID Res_AcceptGuildApplication = (RmiID)27360;

        // 길드 - 길드 가입 신청 거절
        public const RmiID Res_DeclineGuildApplication = (RmiID)27361;

        // 길드 - 신청목록 전체 거절
        public const RmiID Res_AllDeclineGuildApplication = (RmiID)27362;

        // 길드 - 길드 탈퇴
        public const RmiID Res_LeaveGuild = (RmiID)27363;

        // 길드 - 길드 강퇴
        public const RmiID Res_ExpelGuildMember = (RmiID)27364;

        // 길드 - 길드 해산
        public const RmiID Res_DisbandGuild = (RmiID)27365;

        // 길드 - 길드 공지사항 변경
        public const RmiID Res_ChangeGuildNotice = (RmiID)27366;

        // 길드 - 길드 정보 변경
        public const RmiID Res_ChangeGuildInfomation = (RmiID)27367;

        // 길드 - 길드마스터 권유 요청
        public const RmiID Res_TurnOverGuildMaster = (RmiID)27368;

        // 길드 - 길드 임원 변경 요청
        public const RmiID Res_ChangeGuildAdmin = (RmiID)27369;

        // 길드 - 길드 정보 갱신
        public const RmiID Send_UpdateGuildData = (RmiID)27370;

        // 길드 - 나의 길드 뉴스(소식) 리스트를 요청했을 때
        public const RmiID Res_GetMyGuildNewsList = (RmiID)27371;

        // 길드 - 길드 스킬 리스트를 요청했을 때
        public const RmiID Res_GetActivedGuildSkill = (RmiID)27372;

        // 길드 - 길드 스킬 개방을 할 때
        public const RmiID Res_ActiveGuildSkill = (RmiID)27373;

        // 길드 - 내 캐릭터 기부 정보 요청 했을 때
        public const RmiID Res_GetMyGuildDonateInfo = (RmiID)27374;

        // 길드 - 길드 기부
        public const RmiID Res_DonateGuild = (RmiID)27375;

        // 길드 - 길드 레벨업 신청
        public const RmiID Res_LevelUpGuild = (RmiID)27376;

        // 길드 - 길드 엠블럼 변경
        public const RmiID Res_ChangeGuildEmblem = (RmiID)27377;

        // 길드 - 길드 맵에서 진입 동기화 할 때
        public const RmiID Sync_GuildSimpleData = (RmiID)27378;

        // 연맹원 관계 설정
        public const RmiID Send_ChangeAllianceClasses = (RmiID)27379;

        // 보스들에 대한 전체 메시지
        public const RmiID Send_BossEventEndMsg = (RmiID)27380;

        // 게임 환경설정 옵션
        public const RmiID Send_SyncGameOption = (RmiID)27381;

        // 이벤트 온오프 기능
        public const RmiID Send_OnOffEvent = (RmiID)27382;

        // 이벤트 미션 요청 시
        public const RmiID Res_GetEventMissionInfo = (RmiID)27383;

        // 이벤트 미션 보상 수령 시
        public const RmiID Res_GetEventMissionReward = (RmiID)27384;

        // 이벤트 미션 정보 동기화
        public const RmiID Send_UpdateEventMissionSyncDataList = (RmiID)27385;

        // 이벤트 핫타임 버프 시
        public const RmiID Res_GetEventHotTimeBuffInfo = (RmiID)27386;

        // 이벤트 오프라인 정보 시
        public const RmiID Res_GetEventOfflineReward = (RmiID)27387;

        // 이벤트 오프라인 보상 수령 시
        public const RmiID Res_ReceiveEventOfflineReward = (RmiID)27388;

        // 변신물약 사용시 전용
        public const RmiID Res_UseChangeCustomizingItem = (RmiID)27389;

        // 데일리 출석 - 데이터 요청
        public const RmiID Res_GetEventAttendInfos = (RmiID)27390;

        // 데일리 출석 - 보상받기
        public const RmiID Res_ReceiveEventAttendReward = (RmiID)27391;

        // 접속 보상 - 데이터 요청
        public const RmiID Res_GetEventConnectedTimeInfo = (RmiID)27392;

        // 접속 보상 - 보상받기
        public const RmiID Res_ReceiveConnectedTimeReward = (RmiID)27393;

        // 모드 일시 정지에 대한 처리
        public const RmiID Send_ModePauseState = (RmiID)27394;

        // 데스매치 - 내 대결정보
        public const RmiID Res_DeathMatch_MyInfo = (RmiID)27395;

        // 데스매치 - 조회단계 선택 시
        public const RmiID Res_DeathMatch_RankPage = (RmiID)27396;

        // 데스매치 - 원하는 단계 조회
        public const RmiID Res_DeathMatch_SearchStep = (RmiID)27397;

        // 팀 대 팀 - 내 대결정보
        public const RmiID Res_TOC_MyInfo = (RmiID)27398;

        // 팀 대 팀 - 조회단계 선택 시
        public const RmiID Res_TOC_RankPage = (RmiID)27399;

        // 치트 명령어 Stat 변경
        public const RmiID Cheat_ResChangeStats = (RmiID)27400;

        // 컨텐츠 상태 변경 로직
        public const RmiID Res_ClosiongContentsDatas = (RmiID)27401;

        // 차단 패킷 에러 코드 전송
        public const RmiID Send_ExpelErrorCode = (RmiID)27402;

        // 업적 일일목록 요청을 했을 때
        public const RmiID Res_GetAchievementList_OneDay = (RmiID)27403;

        // 매칭 - 그룹 방 생성 요청
        public const RmiID Res_MatchingGroup_Create = (RmiID)27404;

        // 매칭 - 그룹 방 생성 요청
        public const RmiID Send_MatchingGroup_Create = (RmiID)27405;

        // 매칭 - 그룹 방 정보 알림
        public const RmiID Send_MatchingGroup_CreateInfo = (RmiID)27406;

        // 매칭 - 그룹 방 생성 요청
        public const RmiID Res_MatchingGroup_Create_Inquire = (RmiID)27407;

        // 매칭 - 그룹 방 정보 알림
        public const RmiID Send_MatchingGroup_Info = (RmiID)27408;

        // 매칭-매칭이 시작 됨 - 참여 요청
        public const RmiID Send_MatchedGame_Start_Inquire = (RmiID)27409;

        // 매칭-매칭이 시작 됨 - 수락/비수락 처리
        public const RmiID Res_MatchedGame_Start_Accept = (RmiID)27410;

        // 매칭 - 취소 요청
        public const RmiID Res_Matching_Cancel = (RmiID)27411;

        // 매칭 - 방 리스트 요청
        public const RmiID Send_MatchingRoomList = (RmiID)27412;

        // 매칭 - 방 리스트 요청
        public const RmiID Res_MatchingRoomList = (RmiID)27413;

        // 매칭 - 취소 요청
        public const RmiID Send_Matching_Cancel = (RmiID)27414;

        // 매칭 - 삭제된 방 알림
        public const RmiID Send_MatchingRemovedRoom = (RmiID)27415;

        // 매칭 - 그룹 방 정보 알림
        public const RmiID Res_MatchingGroup_Info = (RmiID)27416;

        // 매칭 - 모든 방 취소 요청
        public const RmiID Res_AllMatching_Cancel = (RmiID)27417;

        // 매칭 - 모든 방 취소 요청
        public const RmiID Send_AllMatching_Cancel = (RmiID)27418;

        // 매칭 - 취소 요청
        public const RmiID Send_Matching_Cancel_InMatchingRoom = (RmiID)27419;

        // 일일 리셋시간 남은 시간 요청
        public const RmiID Res_GetRemainTimeFromDailyResetTime = (RmiID)27420;

        // 상점/활력 미션 보상 여부 체크
        public const RmiID Res_CheckShopMissionRewardable = (RmiID)27421;

        // 컨텐츠 매칭 규칙
        public const RmiID Res_MatchingRule = (RmiID)27422;

        // 최초 플레이 당시 확인할 이벤트 체크
        public const RmiID Send_CheckConnEvent = (RmiID)27423;

        // 타임키 충전된 횟수 넘겨주기
        public const RmiID Res_TimeKey = (RmiID)27424;

        // 미지급 된 보상 재화/아이템 리스트 요청
        public const RmiID Res_UnPaidRankRewards = (RmiID)27425;

        // 조회 보상 받을 경우
        public const RmiID Res_GetViewRankDatas = (RmiID)27426;

        // 길드점령전 정보를 요청했을 때
        public const RmiID Res_Guild_Occupy_Info = (RmiID)27427;

        // [길드 점령전 컨텐츠] - 내 순위 확인
        public const RmiID Res_Guild_Occupy_MyRank = (RmiID)27428;

        // [길드 점령전 컨텐츠] - 순위 조회
        public const RmiID Res_Guild_Occupy_RankPage = (RmiID)27429;

        // 챗 저장 목록 요청
        public const RmiID Res_GetSaveChatList = (RmiID)27430;

        // 길드 컨텐츠 - 정보
        public const RmiID Res_Guild_ContentsInfo = (RmiID)27431;

        // 길드 컨텐츠 - 참여 신청
        public const RmiID Res_Apply_Guild_Contents = (RmiID)27432;

        // 길드 컨텐츠 - 참여 신청
        public const RmiID Send_Apply_Guild_Contents = (RmiID)27433;

        // 차단 - 긴급 탈출
        public const RmiID Res_EscapeEmergency = (RmiID)27434;

        // 길드 대항 - [대항 가능횟수 확인] 이 요청을 했을 때
        public const RmiID Res_GuildWar_MatchCount = (RmiID)27435;

        // 길드 대항 - [컨텐츠 입장] 이 요청을 했을 때
        public const RmiID Res_GuildWar_Enter = (RmiID)27436;

        // 길드 랭킹 리스트를 요청했을 때
        public const RmiID Res_GuildRankDatas = (RmiID)27437;

        // 길드 전투력 랭킹 리스트를 요청했을 때
        public const RmiID Res_GuildRankBattlePowerData = (RmiID)27438;

        // 매칭 - 도전 요청
        public const RmiID Send_Matching_Guild_Contents = (RmiID)27439;

        // 이벤트 상점 정보를 요청했을 때
        public const RmiID Res_GetEventShopInfo = (RmiID)27440;

        // 이벤트 상점 구매했을 때
        public const RmiID Res_PurchasEventShopGoods = (RmiID)27441;

        // 영광의 전당
        public const RmiID Res_HollOfHeros = (RmiID)27442;

        // 천명 - 보상을 수령했을 때
        public const RmiID Res_ReceiveAwakenReward = (RmiID)27443;

        // 천명 - 보정 경험치, 코스트 이용했을 때
        public const RmiID Res_UseAwakenBonusExp = (RmiID)27444;

        // 천명 - 정보 받았을 때
        public const RmiID Send_AwakenInfo = (RmiID)27445;

        // 길드 레이드 입장 시 컨텐츠 정보
        public const RmiID Res_GuildRaidInfo = (RmiID)27446;

        // 길드 레이드 입장 시 컨텐츠 정보
        public const RmiID Send_GuildRaidInfo = (RmiID)27447;

        // 길드 레이드 - 영지 탈출
        public const RmiID Res_EscapeGuildTerritory = (RmiID)27448;

        // 길드 레이드 - 길마 탈취
        public const RmiID Res_UsurpTheGuildMaster = (RmiID)27449;

        // 레이드 관련 메시지 정보
        public const RmiID Send_GuildRaidMessage = (RmiID)27450;

        // 스페셜 이벤트 데이터 요청
        public const RmiID Res_GetEventSpecial = (RmiID)27451;

        // 스페셜 이벤트 데이터 응모합니다
        public const RmiID Res_AttendEventSpecial = (RmiID)27452;

        // 영지 점령 시작 입장 처리
        public const RmiID Res_ReserveGuildTerritoryEnter = (RmiID)27453;

        // 영지 점령 서버간 동기화
        public const RmiID Send_ReservedTerritoryEnter = (RmiID)27454;

        // 상점 가이드 팝업 노출
        public const RmiID Send_ShowGuidePopup = (RmiID)27455;

        // 영웅 이름 변경 아이템 사용
        public const RmiID Res_UseChangeHeroNameItem = (RmiID)27456;

        // 진법 정보 가져오기
        public const RmiID Res_GetSpellPatterns = (RmiID)27457;

        // 진법 잠금
        public const RmiID Res_LockSpellPattern = (RmiID)27458;

        // 진법 갱신
        public const RmiID Res_TurnSpellPatterns = (RmiID)27459;

        // 진법 데이터
        public const RmiID Send_SpellPatternData = (RmiID)27460;

        // 강화석 교환하기
        public const RmiID Res_ExchangedPieceItem = (RmiID)27461;

        // 길드 레이드 보스 입장 시
        public const RmiID Res_GuildRaidBossInfo = (RmiID)27462;

        // 길드 레이드 보스 강제 소환
        public const RmiID Res_ForceSpawnGuildRaidBoss = (RmiID)27463;

        // 그레이트 배틀 입장
        public const RmiID Send_EnterGreatBattle = (RmiID)27464;

        // 그레이트 배틀
        public const RmiID Sync_ModeState = (RmiID)27465;

        // 보석 - 보석 소켓 개방
        public const RmiID Res_Jewel_Socket_Open = (RmiID)27466;

        // 보석 - 보석 삽입
        public const RmiID Res_Jewel_Insert_Socket = (RmiID)27467;

        // 보석 - 보석 추출
        public const RmiID Res_Jewel_Item_extract = (RmiID)27468;

        // 보석 - 보석 강화
        public const RmiID Res_Enchant_Jewel = (RmiID)27469;

        // 보석 - 보석 합성
        public const RmiID Res_Jewel_Synthesis = (RmiID)27470;

        // 서버에서 유닛의 진영이 바뀌었음을 알려줌
        public const RmiID Send_Unit_FactionChanged = (RmiID)27471;

        // 그레이트 베틀 습득 포인트
        public const RmiID Res_GreatBattle_Board = (RmiID)27472;

        // 그레이트 배틀 보상
        public const RmiID Res_GreatBattle_Result = (RmiID)27473;

        // 그레이트 베틀 타겟 처리
        public const RmiID Sync_GreateBattle_TargetKill = (RmiID)27474;

        // 그레이트 베틀 보스 피해량
        public const RmiID Sync_GreateBattle_BossDamage = (RmiID)27475;

        // 그레이트 배틀 완료됨
        public const RmiID Sync_ModeEnterCompleted = (RmiID)27476;

        // 프론트 - 공지 메시지 요청
        public const RmiID Send_MngNotice = (RmiID)27477;

        // 컨텐츠 승리 수 랭킹리스트를 요청했을 때
        public const RmiID Res_GetRankPerModeWinCountList = (RmiID)27478;

        // 점령전 대기에 대한 처리
        public const RmiID Res_Occupy_Board = (RmiID)27479;

        // 콜라보 이벤트 정보
        public const RmiID Res_CollaboEvents = (RmiID)27480;

        // 변신 아이템 정보를 요청했을 때
        public const RmiID Res_DisplayItemInfo = (RmiID)27481;

        // 변신아이템 설정
        public const RmiID Res_ChangeDisplayItem = (RmiID)27482;

        // 변신아이템 동기화
        public const RmiID Send_SyncChangeDisplayItem = (RmiID)27483;

        // 맵 버프 알림
        public const RmiID Send_MapBuffNoticeMessage = (RmiID)27484;

        // 보조영웅 목록을 요청했을 때
        public const RmiID Res_SubHeroDatas = (RmiID)27485;

        // 보조영웅 부활에 대한 처리
        public const RmiID Res_RevivalSubHero = (RmiID)27486;

        // 무한의 탑에 대한 정보 가져오기
        public const RmiID Res_InfinityDungeonInfo = (RmiID)27487;

        // 무한의 탑 - 순위 조회
        public const RmiID Res_Infinity_RankPage = (RmiID)27488;

        // 무한의 비밀창고 요정스킬 사용
        public const RmiID Res_Infinity_UseFairySkill = (RmiID)27489;

        // 무한의 비밀창고 입장 결과 RMI
        public const RmiID Res_EnterSingleGame_Infinity = (RmiID)27490;

        // 길드 정보 수정
        public const RmiID Res_GuildReName = (RmiID)27491;

        // 길드 정보 수정 결과 정보 갱신
        public const RmiID Send_RefreshGuildinfo = (RmiID)27492;

        // 점령전 - 스킬 사용시 이모션
        public const RmiID Res_UseEmotion = (RmiID)27493;

        // 영웅 - 점령전 스킬 사용시 이모션
        public const RmiID Send_UsedEmotion = (RmiID)27494;

        // 아레나 동기화
        public const RmiID Res_SyncArena = (RmiID)27495;

        // 영웅 동기화 데이터 - 확률 스킬 새 타겟
        public const RmiID Sync_StochasticSkills_NewTarget = (RmiID)27496;

        // 영웅 상태 동기화 데이터
        public const RmiID Sync_HeroSkillNPassiveDatas = (RmiID)27497;

        // 아이템 사용 처리 - 에테르 발생장치
        public const RmiID Res_UseItem_Ether = (RmiID)27498;

        // 컨텐츠 네비게이션 상태 정보 요청
        public const RmiID Res_ContentNavigationInfo = (RmiID)27499;

        // 컨텐츠네비게이션 보상 수령
        public const RmiID Res_Receive_ContentNavigation = (RmiID)27500;

        // 트리거 커멘드 - 텔레포트 타입 처리
        public const RmiID Send_TriggerCommand_Teleport = (RmiID)27501;

        // 트리거 커멘드 - 문 처리
        public const RmiID Send_TriggerCommand_Door = (RmiID)27502;

        // 트리거 커멘드 - 문 정보 리스트
        public const RmiID Send_State_DoorList = (RmiID)27503;

        // 영웅 스킬 네트워크 동기화
        public const RmiID Sync_StochasticSkillStart = (RmiID)27504;

        // 특정 객체의 위치정보 동기화
        public const RmiID Sync_ObjectPosData = (RmiID)27505;

        // 영지 내 맵 이동
        public const RmiID Res_MapTeleport = (RmiID)27506;

        // 파티 레이드 결과 정보
        public const RmiID Send_PartyRaidResult = (RmiID)27507;

        // 파티 레이드 결과 정보
        public const RmiID Send_PartyRaid_CharBelong = (RmiID)27508;

        // 부활 비용 증가
        public const RmiID Send_CostRevialCount = (RmiID)27509;

        // 아이템 사용 처리 - 스킬초기화
        public const RmiID Res_UseItem_ResetSkillLevel = (RmiID)27510;

        // 데스매치 - 마지막 단계 조회
        public const RmiID Send_DeathMatch_Last_Match_Step_Inquire = (RmiID)27511;

        // 매칭 관전 관련
        public const RmiID Res_Observer_GameRoomList = (RmiID)27512;

        // 매칭 관전 관련
        public const RmiID Res_Observer_EnterZone = (RmiID)27513;

        // PParam 버전 정보
        public const RmiID Res_GetPParamVersion = (RmiID)27514;

        // 유니티 원격 명령 결과 테스트
        public const RmiID Res_Unity_SkipPacketRecvTime = (RmiID)27515;

        // 매칭 - 모집 초대
        public const RmiID Send_MatchingRecruitInviteHero = (RmiID)27516;

        // 매칭 - 모집 초대 요청
        public const RmiID Res_MatchingRecruitInviteHero = (RmiID)27517;

        // 컨텐츠 - 고대의 힘 사용(스킨, 스킬홀)
        public const RmiID Send_ActiveAncientPower = (RmiID)27518;

        // 플러스 아이템 교환
        public const RmiID Res_ExchangedPlusItem = (RmiID)27519;

        // 무한의 비밀창고 퀵 클리어
        public const RmiID Res_QuickClearSingleGame_Infinity = (RmiID)27520;

        // 채널 정보 갱신
        public const RmiID Send_UpdateChannelInfo = (RmiID)27521;

        // 채널 이동 결과 정보
        public const RmiID Res_ChannelMove = (RmiID)27522;

        // 동적채널 시스템 정보보기
        public const RmiID Res_ChannelInfo = (RmiID)27523;

        // 오브젝트 HP 동기화
        public const RmiID Sync_ObjectHP = (RmiID)27524;

        // 영웅 듀얼 초대
        public const RmiID Res_HeroDuelInvite = (RmiID)27525;

        // 영웅 듀얼 초대
        public const RmiID Send_HeroDuelInvite = (RmiID)27526;

        // 영웅 듀얼 초대 수락
        public const RmiID Res_HeroDuelInviteAccept = (RmiID)27527;

        // 영웅 듀얼 시작
        public const RmiID Send_HeroDuelStart = (RmiID)27528;

        // 영웅 듀얼 종료
        public const RmiID Send_HeroDuelEnd = (RmiID)27529;

        // 영웅 듀얼 관련 메시지
        public const RmiID Send_HeroDuel_Message = (RmiID)27530;

        // 연맹원 관계 - 이동 이벤트 조회
        public const RmiID Res_GetAllianceMoveEvent = (RmiID)27531;

        // 연맹원 관계 - 이동 이벤트
        public const RmiID Send_AllianceMoveEvent = (RmiID)27532;

        // 연맹원 관계 - 이동 결과
        public const RmiID Res_AllianceMove = (RmiID)27533;

        // 준비 및 도전 정보 획득
        public const RmiID Res_GetEventProbControlInfo = (RmiID)27534;

        // 2차 전직 변경
        public const RmiID Send_ChangeSecondClass = (RmiID)27535;

        // 2차 전직 변경
        public const RmiID Res_ChangeSecondClass = (RmiID)27536;

        // 패시브 카드 - 보유정보 요청
        public const RmiID Res_PassiveCardInfo = (RmiID)27537;

        // 패시브 카드 - 개방요청
        public const RmiID Res_PassiveCardActivation = (RmiID)27538;

        // 패시브 카드 - 강화요청
        public const RmiID Res_PassiveCardEnchant = (RmiID)27539;

        // 패시브 카드 - 초기화요청
        public const RmiID Res_PassiveCardReset = (RmiID)27540;

        // 패시브 카드 - 장착요청
        public const RmiID Res_PassiveCardChange = (RmiID)27541;

        // 넘치는 경험치 복구 - 리스트
        public const RmiID Res_RestoreBeyondExpList = (RmiID)27542;

        // 넘치는 경험치 복구 - 수령
        public const RmiID Res_RestoreBeyondExp = (RmiID)27543;

        // 도전의 탑 - 순위 조회
        public const RmiID Res_Beyond_Level_RankPage = (RmiID)27544;

        // 길드전 순위 요청
        public const RmiID Res_GuildWarRankDatas = (RmiID)27545;

        // 길드전 MVP 정보 요청
        public const RmiID Res_WarMVPDatas = (RmiID)27546;

        // 용의 피 - 아이템 합성
        public const RmiID Res_DragonBlood_Synthesis = (RmiID)27547;

        // 길드 - 공물
        public const RmiID Res_GuildTributeInfo = (RmiID)27548;

        // 길드 - 기부 포인트
        public const RmiID Res_GuildTributeDonationPoint = (RmiID)27549;

        // 길드레이드 - 던전 정보 요청 RMI
        public const RmiID Res_GuildRaidDungeonInfo = (RmiID)27550;

        // 길드레이드 - 컨텐츠 오픈 요청 RMI
        public const RmiID Res_GuildRaidDungeonOpen = (RmiID)27551;

        // 길드레이드 - 개방 정보 전달
        public const RmiID Send_GuildRaidOpenInfo = (RmiID)27552;

        // 길드레이드 - 결과 정보 전달
        public const RmiID Send_GuildDungeonRaidResult = (RmiID)27553;

        // 길드레이드 - 던전 진입 가능 체크 RMI
        public const RmiID Res_GuildRaidDungeonEnterEnableCheck = (RmiID)27554;

        // 엑스트라 교환 아이템
        public const RmiID Res_ExtraExchangedItem = (RmiID)27555;

        // 도감 정보 요청했을 때
        public const RmiID Res_CollectionInfo = (RmiID)27556;

        // 도감 등록했을 때
        public const RmiID Res_ApplyCollection = (RmiID)27557;

        // 도감 정보 보냈을 때
        public const RmiID Send_CollectionInfo = (RmiID)27558;

        // 엑스트라 재화 교환 품목 데이터
        public const RmiID Res_ExtraExchangePurchaseInfo = (RmiID)27559;

        // 퀘스트 - 퀘스트 퀵 완료 처리
        public const RmiID Res_QuickClearQuest = (RmiID)27560;

        // 무법자의 땅 - 우수교환 품목 첫 구매시 기존 포인트 필요 팝업
        public const RmiID Res_OutlawField_Latest_Exchange_Point = (RmiID)27561;

        // 무법자의 땅 - 무법자의 땅 위치에 따른 웨이브 온오프 시간 확인
        public const RmiID Res_OutlawField_Time = (RmiID)27562;

        // 무법자의 땅 - 무법자의 땅 웨이브 온오프 시간 확인 전용
        public const RmiID Send_OutlawField_Time = (RmiID)27563;

        // 무법자의 땅 - 무법자의 땅 확인
        public const RmiID Res_OutlawField_StayRemainTime = (RmiID)27564;

        // 무법자의 땅 - 무법자의 땅 전용
        public const RmiID Send_OutlawField_StayRemainTime = (RmiID)27565;

        // 무법자의 땅 - 무법자의 땅 외부이동시 전용
        public const RmiID Send_OutlawField_LeaveZone = (RmiID)27566;

        // 무법자의 땅 - 무법자 포인트 확인
        public const RmiID Res_OutlawField_OutlawPoint = (RmiID)27567;

        // 무법자의 땅 - 무법자 포인트 알림
        public const RmiID Send_OutlawField_OutlawPoint = (RmiID)27568;

        // 무법자의 땅 - 메시지
        public const RmiID Send_Outlaw_Message = (RmiID)27569;

        // 상점/상품 리스트 받기
        public const RmiID Res_GetShopGoodsListOutlaw = (RmiID)27570;

        // 상점/상품 구매하기
        public const RmiID Res_PurchasShopGoodsOutlaw = (RmiID)27571;

        // 무법자의 땅 - 우수등급 교환 품목 확인
        public const RmiID Res_OutlawField_Point_Exchanged_Item_Info = (RmiID)27572;

        // 부적창 목록을 요청했을 때
        public const RmiID Res_TalismanListInStorage = (RmiID)27573;

        // 부적창 - 부적 이동
        public const RmiID Res_TalismanMoveItem = (RmiID)27574;

        // 부적 강화
        public const RmiID Res_TalismanEnchant = (RmiID)27575;

        // 부적 계승
        public const RmiID Res_TalismanSuccession = (RmiID)27576;

        // 부적 분해
        public const RmiID Res_TalismanDecompose = (RmiID)27577;

        // 부적 판매
        public const RmiID Res_TalismanSell = (RmiID)27578;

        // 부적 슬롯 확장
        public const RmiID Res_TalismanExtendStorage = (RmiID)27579;

        // 부적 데이터 갱신
        public const RmiID Send_UpdateTalismanDataList = (RmiID)27580;

        // 부적 잠금 설정
        public const RmiID Res_TalismanLock = (RmiID)27581;

        // 이벤트 누적 구매 정보
        public const RmiID Res_GetEventPurchaseGoodsCumulate = (RmiID)27582;

        // 이벤트 누적 구매 정보
        public const RmiID Send_EventPurchaseGoodsCumulate = (RmiID)27583;

        // 길드 퀘스트 - 보유의뢰 정보
        public const RmiID Res_GuildQuestList = (RmiID)27584;

        // 길드 퀘스트 - 보유의뢰 정보
        public const RmiID Send_GuildQuestList = (RmiID)27585;

        // 길드 퀘스트 - 의뢰 개시
        public const RmiID Res_GuildQuestRegist = (RmiID)27586;

        // 길드 퀘스트 - 보상 회수
        public const RmiID Res_GuildQuestRetrieve = (RmiID)27587;

        // 길드 퀘스트 - 작업 취소
        public const RmiID Res_GuildQuestCancel = (RmiID)27588;

        // 길드 퀘스트 - 길드원 퀘스트 일부 수정에 대한 처리
        public const RmiID Send_GuildQuest_Message = (RmiID)27589;

        // 길드 퀘스트 - 재화와 아이템 변화 알림
        public const RmiID Send_GuildQuest_UpdateCostNItemDatas = (RmiID)27590;

        // 길드 퀘스트 - 보상 분배 방식 변경
        public const RmiID Res_GuildQuestPointDistributeChange = (RmiID)27591;

        // 월드 이벤트 보상
        public const RmiID Res_JumpingEvent = (RmiID)27592;

        // 월드 이벤트 보상 정보
        public const RmiID Res_GetEventJumpingInfo = (RmiID)27593;

        // 길드 강화
        public const RmiID Res_GuildActiveEnchantDatas = (RmiID)27594;

        // 길드 강화
        public const RmiID Res_GuildActiveEnchant = (RmiID)27595;

        // 성장형아이템 - 경험치 비율
        public const RmiID Res_GrowthItem = (RmiID)27596;

        // 2차 전직 초기화
        public const RmiID Send_SecondClassReset = (RmiID)27597;

        // 광고 - 광고 정보 반환
        public const RmiID Res_GetAdvertiseInfo = (RmiID)27598;

        // 광고 - 유저 선택에 의한 초대권 및 독식 정보 반환
        public const RmiID Res_GetAdvertiseChoiceInfo = (RmiID)27599;

        // 광고 - 광고창에서 [적용]버튼 눌러 광고시작
        public const RmiID Res_StartAdvertise = (RmiID)27600;

        // 광고 - 광고 보상 계산
        public const RmiID Res_EndAdvertise = (RmiID)27601;

        // 광고 - 넘치는 경험치 복구 보상 계산
        public const RmiID Res_EndRestoreBeyondExpAdvertise = (RmiID)27602;

        // 보상 광고(스킵 처리)
        public const RmiID Res_AdvertiseSkipData = (RmiID)27603;

        // 클라 스킵 처리 결과
        public const RmiID Send_AdvertiseSkipData = (RmiID)27604;

        // (등급/속성) 변화
        public const RmiID Res_ItemRandomOptionAllChange = (RmiID)27605;

        // (등급/속성) 선택
        public const RmiID Res_ItemRandomOptionSelectChange = (RmiID)27606;

        // 전투력 보너스 리스트 인덱스
        public const RmiID Res_BPBonusAbilityIndex = (RmiID)27607;

        // 조회의 시련 보상 수령
        public const RmiID Res_GetViewRankReward = (RmiID)27608;

        // 비PVP 정보 보기
        public const RmiID Send_NonPVP_Info = (RmiID)27609;

        // 비PVP 끝 번호 정보보기
        public const RmiID Send_NonPVP_End_Postion_Info = (RmiID)27610;

        // BP Rank에 영입된 영웅 칭호가 생성되었을 때
        public const RmiID Send_BPRankHeroEnterMsgNotify = (RmiID)27611;

        // BP Rank 칭호를 가진 영웅이 죽었을 때
        public const RmiID Send_BPRankHeroKilledMsgNotify = (RmiID)27612;

        // 버프가 전개되었을 때
        public const RmiID Send_BPRankHeroBuffDeployMsgNotify = (RmiID)27613;

        // UI에서 보유 버프 아이템 리스트를 요청했을 때
        public const RmiID Res_RankerBuffList = (RmiID)27614;

        // 전체 활성화된 명장 아이템 리스트를 요청했을 때
        public const RmiID Res_GetAllActiveRankerBuff = (RmiID)27615;

        // 명장 버프 전개
        public const RmiID Res_DeployRankerBuff = (RmiID)27616;

        // 보석함 정보
        public const RmiID Res_JewelleryBoxData = (RmiID)27617;

        // 보석함 - 보석 넣기
        public const RmiID Res_JewelleryInsertBox = (RmiID)27618;

        // 보석함 - 보석 빼기
        public const RmiID Res_JewelleryExtractBox = (RmiID)27619;

        // 보석함 확장
        public const RmiID Res_JewelleryBoxSizeUp = (RmiID)27620;

        // 보석 강화 확정
        public const RmiID Res_Confirmed_Enchant_Jewel = (RmiID)27621;

        // 전체 RMI ID 목록
        public static RmiID[] RmiIDList = new RmiID[] {
            Res_CH_PayRoleInfo, Send_PC_PurchaseShopGoods_Cash, Send_CH_ChatState, Res_CH_Use_Item_Coupon, Res_CH_EventCouponInfo,
            Res_QuestList, Res_QuestStart, Res_QuestComplete, Res_QuestGiveUp, Send_QuestList,
            Res_QuestMoveZone, Res_QuestReturnZone, Res_Gimmick, Res_QuestNPCTalk, Res_QuestTutorial,
            Res_EnterGame, Res_LeaveZone, Send_EnterSector_HeroList, Send_LeaveSector_HeroList, Send_Respawn_MonsterList,
            Send_EnterSector_MonsterList, Send_LeaveSector_MonsterList, Send_Enter_Leave_Remain_Sector_MonsterList, Sync_HeroSkillFinishData, Sync_HeroSkillCoolTime,
            Send_Monster_State, Send_Monster_Move, Send_Monster_ChangeTarget, Send_Monster_Escape, Send_Monster_Engage_Position_Server,
            Send_Monster_StartSkill_Server, Send_Monster_UpdatePositionsSkill_Server, Send_Monster_UpdateTargetsSkill_Server, Send_Unit_Abnormal_State_Server, Send_Unit_Dead_Server,
            Send_Unit_Buff_Start, Send_Unit_Buff_End, Send_ServerLoadComplete, Res_CostDatas, Res_ItemListInInventory,
            Send_ItemListInInventorySlice, Res_GetPartyInfo, Res_GetAchievementList, Send_UpdateAchievementList, Res_GetFriendInfo,
            Res_DungeonClearInfos, Res_GetMailInfoList, Res_RideList, Send_UpdateRideList, Send_ModeStart,
            Send_ModeEnd, Send_ModeCurrentState, Send_ModeReturnToZone, Res_RVR, Res_CancelRVR,
            Send_EnterOccupy, Send_MatchingState, Send_OccupyReqCnt, Send_DragonBloodPoint, Res_RVR_PlayingResult,
            Send_KillAssistInfo, Res_Occupy_BombAttack, Send_Occupy_BombAttack, Cheat_ResCheatCommand, Send_UpdateCostDataList,
            Send_UpdateItemDataList, Res_EquipItem, Res_UnEquipItem, Res_ChangeItemQuickSlot, Res_SellItem,
            Res_MultiSellItem, Res_EnchantItem, Res_DecomposeItem, Res_BreakItemlimit, Res_PromotionItem,
            Res_IdentifyItem, Res_LockItemsInInventory, Res_ItemListInWarehouse, Res_MoveItem, Res_MoveItem_Stackable,
            Res_MultiMoveItem, Res_ExtandItemStorage, Res_MakeUniqueItem, Res_ChangeUniqueItemOption, Res_EnchantPlusItem,
            Res_EnterSingleGame, Send_EnterSingleGame, Send_StartSingleGame, Res_FinishSingleGame, Res_ClearSingleGame,
            Res_GiveUpSingleGame, Res_QuickClearSingleGame, Res_ResetSingleGameLimitStartCount, Res_DungeonRecodInfo, Send_DungeonClearInfos,
            Res_EquipRide, Res_UnEquipRide, Res_LoadRide, Res_UnLoadRide, Res_ActiveRide,
            Res_EvolutionRide, Res_EnchantRide, Res_GradeUpRideEssence, Res_GradeUpRideElement, Res_GetAchievementReward,
            Res_UseItem, Res_ChangeSkillQuickSlot, Res_SkillLevelUp, Res_ResetSkillLevel, Send_SkillQuickSlots,
            Send_ChangeEquipped, Send_EquippedRide, Send_UpdateExpAndLevel, Send_DropItemDatasFromMonsterKill_ToMe, Send_DropItemDatasFromMonsterKill_ToArea,
            Send_EnterDeathMatch, Send_EnterDeathMatch_AI, Send_DeathMatch_Result, Res_DeathMatchAIInfo, Send_DeathMatch_Progress_State,
            Res_UpdateChargedCosts, Send_UpdatePartyMemberDatas, Res_InviteToParty, Send_InviteToParty, Res_JoinToParty,
            Send_JoinToParty, Res_RefuseToParty, Send_RefuseToParty, Res_AcceptToParty, Res_LeaveFromParty,
            Res_TurnOverPartyOwner, Res_ExpelFromParty, Res_GetRecommendPartyHero, Res_FindPartyHeroByName, Res_GetRecommendParty,
            Res_GetRecommendPartyByComment, Res_PartySetting, Send_PartySettingData, Send_SyncPartyMember, Send_EliteDungeonEnterAsk,
            Send_EliteDungeonAnswer, Send_EliteDungeonCancel, Send_EnterEliteDungeon, Send_EliteDungeonResult, Send_EliteDungeonMatchingCancel,
            Send_EliteDungeon_Progress_State, Send_EliteDungeon_WaveInfo, Send_EnterEventDungeon, Send_EventDungeonResult, Send_EventDungeon_Progress_State,
            Send_EventDungeon_WaveInfo, Res_GetHeroTitleList, Send_HeroTitleList, Res_SelectTitle, Send_SelectTitle,
            Res_GetRecommendFriendInfo, Res_SendFriendRequest, Res_AcceptFriendRequest, Res_DeclineFriendRequest, Res_DeleteFriend,
            Res_ClearIsNewFromFriend, Res_SendFriendPoint, Res_SendAllFriendPoint, Send_ReceiveAbleFriendPoint, Res_FindFriendByName,
            Res_ReceiveFriendPoint, Res_ReceiveAllFriendPoint, Send_NewFriendInfo, Send_DeleteFriend, Res_ChallengeDungeonClearInfo,
            Send_RaidBoss_ChangePhase, Send_RaidBoss_Dragon_Howling, Res_MoveHeroPortal, Res_SetPassiveSkills, Send_UpdatePassiveSkills,
            Res_ResetPassiveSkills, Res_PassiveSkillLevelUp, Res_PurchasePassiveSkillPoint, Send_BuffList_ToME, Send_BuffList_ToAREA,
            Send_AddBuff_ToME, Send_AddBuff_ToAREA, Send_RemoveBuff_ToME, Send_RemoveBuff_ToAREA, Send_UpdateBuff_ToME,
            Send_UpdateBuff_ToAREA, Send_ResistBuff_ToCaster, Send_Damage_ToME, Send_Damage_ToAREA, Send_Heal_ToME,
            Send_Heal_ToAREA, Send_Unit_Feature, Send_Unit_KnockBack, Send_Unit_KnockBackDown, Send_Unit_Pull,
            Send_Buff_Stat_Inc_ToMe, Send_Buff_Stat_Inc_ToArea, Send_Buff_Stat_Dec_ToMe, Send_Buff_Stat_Dec_ToArea, Send_Stat_Sync_ToArea,
            Send_Stat_Sync_ToMe, Send_Occupy_Update_Red_Unit, Send_Occupy_Sys_Role_Info, Res_Occupy_Role_Select, Send_Occupy_Role_Select,
            Send_Occupy_Progress_State, Send_Occupy_Leader_Set, Res_Occupy_Leader_Change, Res_Occupy_Leader_Require, Send_Occupy_Leader_Require_ToLeader,
            Res_Occupy_Leader_Require_Ans, Send_Occupy_Leader_Require_ToUser, Res_Occupy_Order, Send_Occupy_Order, Send_Gimmick_HitUpdate,
            Send_State_GimmickList, Send_Obj_StateUpdate, Res_Obj_Handling_Action, Send_Obj_Handling_Action, Send_Occupy_Result,
            Send_Occupy_PlayingInfo, Res_Occupy_PlayPoint, Send_Occupy_KillLog, Res_UseItem_MagicStone, Send_UseItem_MagicStone_ToAREA,
            Send_SystemMessage_PVP, Send_SystemMessage_RankerKill, Res_CityFlightStart, Send_CityFlightStart, Send_CityFlightFinished,
            Res_GetShopGoodsList, Res_PurchasShopGoods, Res_PurchasShopGoods_Cash, Res_GetShopMissionList, Res_ShopMissionAttend,
            Send_UpdateShopMissionList, Res_OpenedEvents, Send_OpenEvent, Res_GetShopGoodsListByIndex, Res_UseItem_QuickSlot,
            Res_MoveZone, Res_GetMailList, Res_ReceiveMail, Res_ReceiveMail_All, Send_NewMailInfo,
            Res_GetServerMailList, Res_ReceiveServerMail, Res_ReceiveServerMail_All, Send_NewServerMailInfo, Res_RevivalHero,
            Sync_RevivalHero, Draw_Circle, Draw_Arc, Draw_Rectangle, Res_AllianceInfo,
            Res_GetAllianceRankDataList, Res_GetMyAllianceRankData, Sync_UseSecondSkillGauge, Send_SystemMsgInfo, Send_CurHP_Sync_ToArea,
            Send_RaidBossInfo, Send_RaidBossClearInfo, Send_RaidBossClearInfo_UnionRaidType, Send_UnionRaidBossClearInfo, Draw_Point,
            Res_WingList, Send_WingList, Res_EnchantWing, Res_PromotionWing, Res_EquipWing,
            Res_UnEquipWing, Send_SyncEquippedWing, Res_GetTimeSlotDatas, Res_SetItemInTimeSlot, Res_OpenTimeSlot,
            Res_ExtandTimeSlot, Res_GetCostumeList, Send_CostumeList, Res_ActiveCostume, Res_EnchantCostume,
            Res_EquipCostume, Res_UnEquipCostume, Send_EquippedCostume, Send_UpdateCostNItemDatas, Res_BlockedHeroes,
            Res_BlockHero, Send_BlockHero, Res_GetConnectDatas, Res_GetFairyList, Res_ActiveFairy,
            Res_EquipFairy, Res_UnEquipFairy, Res_FeedFairy, Res_EnchantFairy, Res_EvolutionFairy,
            Send_EquippedFairy, Send_Fairy_StartSkill, Send_SyncEnchantEvolutionFairy, Send_Mob_SetDirection, Res_AgentDatas,
            Res_StartAgent, Res_RewardAgent, Send_EnterArena, Send_Arena_Progress_State, Send_ArenaScore,
            Send_Arena_Result, Send_Arena_PlayingInfo, Send_Arena_ConnectState, Res_SuccessionItem, Res_SuccessionExtraItem,
            Res_BossEvents, Send_BossEvent, Send_BossEventMsgNotify, Send_ReConnectionSuccessful, Send_InfoOfDynamicChannelZones,
            Sync_HeroSyncData_Prepare, Sync_HeroSyncData_MoveStart, Sync_HeroSyncData_Move, Sync_HeroSyncData_MoveStop, Sync_HeroSyncData_JumpStart,
            Sync_HeroSyncData_JumpStop, Sync_HeroSyncData_ApproachStart, Sync_HeroSyncData_ApproachConvertDash, Sync_HeroSyncData_ApproachStop, Sync_HeroSyncData_ChangedStance_BattleToNormal,
            Sync_HeroSyncData_SpecialMoveStart, Sync_HeroSyncData_SpecialMoveStop, Sync_HeroSyncData_SpecialMoveStopAndMove, Sync_HeroSyncData_InteractionResearch, Sync_HeroSyncData_InteractionDestroy,
            Sync_HeroSyncData_InteractionMount, Sync_HeroSyncData_InteractionFinish, Res_Megaphone, Res_RaidBossMyHeroDamage, Send_UpdateMatchingRule,
            Send_MatchingEnterFail, Res_RemoteHeroInfo, Sync_HeroSkillStartData_Full, Sync_HeroSkillStartData_AniIndex, Sync_HeroSkillStartData_Direction,
            Sync_HeroSkillStartData_StackCnt, Sync_HeroSkillStartData_AniIndex_Direction, Sync_HeroSkillStartData_AniIndex_StackCnt, Sync_HeroSkillStartData_Direction_StackCnt, Sync_HeroSkillStartData_Simple,
            Sync_HeroSkillStart_Failed, Send_Unit_DamagedData_Base, Send_Unit_DamagedData_AttackID, Send_Unit_DamagedData_Buff, Send_Unit_DamagedData_Full,
            Send_ResOtherCharacterLocationInfo, Res_GetMyGuildInfo, Res_GetRecommendGuildList, Res_SearchGuild, Res_GetMyGuildMemberList,
            Res_GetMyGuildApplicantList, Res_CreateGuild, Res_JoinToGuild, Res_CancelGuildApply, Res_AcceptGuildApplication,
            Res_DeclineGuildApplication, Res_AllDeclineGuildApplication, Res_LeaveGuild, Res_ExpelGuildMember, Res_DisbandGuild,
            Res_ChangeGuildNotice, Res_ChangeGuildInfomation, Res_TurnOverGuildMaster, Res_ChangeGuildAdmin, Send_UpdateGuildData,
            Res_GetMyGuildNewsList, Res_GetActivedGuildSkill, Res_ActiveGuildSkill, Res_GetMyGuildDonateInfo, Res_DonateGuild,
            Res_LevelUpGuild, Res_ChangeGuildEmblem, Sync_GuildSimpleData, Send_ChangeAllianceClasses, Send_BossEventEndMsg,
            Send_SyncGameOption, Send_OnOffEvent, Res_GetEventMissionInfo, Res_GetEventMissionReward, Send_UpdateEventMissionSyncDataList,
            Res_GetEventHotTimeBuffInfo, Res_GetEventOfflineReward, Res_ReceiveEventOfflineReward, Res_UseChangeCustomizingItem, Res_GetEventAttendInfos,
            Res_ReceiveEventAttendReward, Res_GetEventConnectedTimeInfo, Res_ReceiveConnectedTimeReward, Send_ModePauseState, Res_DeathMatch_MyInfo,
            Res_DeathMatch_RankPage, Res_DeathMatch_SearchStep, Res_TOC_MyInfo, Res_TOC_RankPage, Cheat_ResChangeStats,
            Res_ClosiongContentsDatas, Send_ExpelErrorCode, Res_GetAchievementList_OneDay, Res_MatchingGroup_Create, Send_MatchingGroup_Create,
            Send_MatchingGroup_CreateInfo, Res_MatchingGroup_Create_Inquire, Send_MatchingGroup_Info, Send_MatchedGame_Start_Inquire, Res_MatchedGame_Start_Accept,
            Res_Matching_Cancel, Send_MatchingRoomList, Res_MatchingRoomList, Send_Matching_Cancel, Send_MatchingRemovedRoom,
            Res_MatchingGroup_Info, Res_AllMatching_Cancel, Send_AllMatching_Cancel, Send_Matching_Cancel_InMatchingRoom, Res_GetRemainTimeFromDailyResetTime,
            Res_CheckShopMissionRewardable, Res_MatchingRule, Send_CheckConnEvent, Res_TimeKey, Res_UnPaidRankRewards,
            Res_GetViewRankDatas, Res_Guild_Occupy_Info, Res_Guild_Occupy_MyRank, Res_Guild_Occupy_RankPage, Res_GetSaveChatList,
            Res_Guild_ContentsInfo, Res_Apply_Guild_Contents, Send_Apply_Guild_Contents, Res_EscapeEmergency, Res_GuildWar_MatchCount,
            Res_GuildWar_Enter, Res_GuildRankDatas, Res_GuildRankBattlePowerData, Send_Matching_Guild_Contents, Res_GetEventShopInfo,
            Res_PurchasEventShopGoods, Res_HollOfHeros, Res_ReceiveAwakenReward, Res_UseAwakenBonusExp, Send_AwakenInfo,
            Res_GuildRaidInfo, Send_GuildRaidInfo, Res_EscapeGuildTerritory, Res_UsurpTheGuildMaster, Send_GuildRaidMessage,
            Res_GetEventSpecial, Res_AttendEventSpecial, Res_ReserveGuildTerritoryEnter, Send_ReservedTerritoryEnter, Send_ShowGuidePopup,
            Res_UseChangeHeroNameItem, Res_GetSpellPatterns, Res_LockSpellPattern, Res_TurnSpellPatterns, Send_SpellPatternData,
            Res_ExchangedPieceItem, Res_GuildRaidBossInfo, Res_ForceSpawnGuildRaidBoss, Send_EnterGreatBattle, Sync_ModeState,
            Res_Jewel_Socket_Open, Res_Jewel_Insert_Socket, Res_Jewel_Item_extract, Res_Enchant_Jewel, Res_Jewel_Synthesis,
            Send_Unit_FactionChanged, Res_GreatBattle_Board, Res_GreatBattle_Result, Sync_GreateBattle_TargetKill, Sync_GreateBattle_BossDamage,
            Sync_ModeEnterCompleted, Send_MngNotice, Res_GetRankPerModeWinCountList, Res_Occupy_Board, Res_CollaboEvents,
            Res_DisplayItemInfo, Res_ChangeDisplayItem, Send_SyncChangeDisplayItem, Send_MapBuffNoticeMessage, Res_SubHeroDatas,
            Res_RevivalSubHero, Res_InfinityDungeonInfo, Res_Infinity_RankPage, Res_Infinity_UseFairySkill, Res_EnterSingleGame_Infinity,
            Res_GuildReName, Send_RefreshGuildinfo, Res_UseEmotion, Send_UsedEmotion, Res_SyncArena,
            Sync_StochasticSkills_NewTarget, Sync_HeroSkillNPassiveDatas, Res_UseItem_Ether, Res_ContentNavigationInfo, Res_Receive_ContentNavigation,
            Send_TriggerCommand_Teleport, Send_TriggerCommand_Door, Send_State_DoorList, Sync_StochasticSkillStart, Sync_ObjectPosData,
            Res_MapTeleport, Send_PartyRaidResult, Send_PartyRaid_CharBelong, Send_CostRevialCount, Res_UseItem_ResetSkillLevel,
            Send_DeathMatch_Last_Match_Step_Inquire, Res_Observer_GameRoomList, Res_Observer_EnterZone, Res_GetPParamVersion, Res_Unity_SkipPacketRecvTime,
            Send_MatchingRecruitInviteHero, Res_MatchingRecruitInviteHero, Send_ActiveAncientPower, Res_ExchangedPlusItem, Res_QuickClearSingleGame_Infinity,
            Send_UpdateChannelInfo, Res_ChannelMove, Res_ChannelInfo, Sync_ObjectHP, Res_HeroDuelInvite,
            Send_HeroDuelInvite, Res_HeroDuelInviteAccept, Send_HeroDuelStart, Send_HeroDuelEnd, Send_HeroDuel_Message,
            Res_GetAllianceMoveEvent, Send_AllianceMoveEvent, Res_AllianceMove, Res_GetEventProbControlInfo, Send_ChangeSecondClass,
            Res_ChangeSecondClass, Res_PassiveCardInfo, Res_PassiveCardActivation, Res_PassiveCardEnchant, Res_PassiveCardReset,
            Res_PassiveCardChange, Res_RestoreBeyondExpList, Res_RestoreBeyondExp, Res_Beyond_Level_RankPage, Res_GuildWarRankDatas,
            Res_WarMVPDatas, Res_DragonBlood_Synthesis, Res_GuildTributeInfo, Res_GuildTributeDonationPoint, Res_GuildRaidDungeonInfo,
            Res_GuildRaidDungeonOpen, Send_GuildRaidOpenInfo, Send_GuildDungeonRaidResult, Res_GuildRaidDungeonEnterEnableCheck, Res_ExtraExchangedItem,
            Res_CollectionInfo, Res_ApplyCollection, Send_CollectionInfo, Res_ExtraExchangePurchaseInfo, Res_QuickClearQuest,
            Res_OutlawField_Latest_Exchange_Point, Res_OutlawField_Time, Send_OutlawField_Time, Res_OutlawField_StayRemainTime, Send_OutlawField_StayRemainTime,
            Send_OutlawField_LeaveZone, Res_OutlawField_OutlawPoint, Send_OutlawField_OutlawPoint, Send_Outlaw_Message, Res_GetShopGoodsListOutlaw,
            Res_PurchasShopGoodsOutlaw, Res_OutlawField_Point_Exchanged_Item_Info, Res_TalismanListInStorage, Res_TalismanMoveItem, Res_TalismanEnchant,
            Res_TalismanSuccession, Res_TalismanDecompose, Res_TalismanSell, Res_TalismanExtendStorage, Send_UpdateTalismanDataList,
            Res_TalismanLock, Res_GetEventPurchaseGoodsCumulate, Send_EventPurchaseGoodsCumulate, Res_GuildQuestList, Send_GuildQuestList,
            Res_GuildQuestRegist, Res_GuildQuestRetrieve, Res_GuildQuestCancel, Send_GuildQuest_Message, Send_GuildQuest_UpdateCostNItemDatas,
            Res_GuildQuestPointDistributeChange, Res_JumpingEvent, Res_GetEventJumpingInfo, Res_GuildActiveEnchantDatas, Res_GuildActiveEnchant,
            Res_GrowthItem, Send_SecondClassReset, Res_GetAdvertiseInfo, Res_GetAdvertiseChoiceInfo, Res_StartAdvertise,
            Res_EndAdvertise, Res_EndRestoreBeyondExpAdvertise, Res_AdvertiseSkipData, Send_AdvertiseSkipData, Res_ItemRandomOptionAllChange,
            Res_ItemRandomOptionSelectChange, Res_BPBonusAbilityIndex, Res_GetViewRankReward, Send_NonPVP_Info, Send_NonPVP_End_Postion_Info,
            Send_BPRankHeroEnterMsgNotify, Send_BPRankHeroKilledMsgNotify, Send_BPRankHeroBuffDeployMsgNotify, Res_RankerBuffList, Res_GetAllActiveRankerBuff,
            Res_DeployRankerBuff, Res_JewelleryBoxData, Res_JewelleryInsertBox, Res_JewelleryExtractBox, Res_JewelleryBoxSizeUp,
            Res_Confirmed_Enchant_Jewel
        };
    }
}
