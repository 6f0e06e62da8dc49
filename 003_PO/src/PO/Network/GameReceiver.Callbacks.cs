/*
 * Declares the static callback slots through which GameReceiver hands server responses back to the
 * rest of the client, grouped by feature such as shop, arena, matching, ranking, talismans and
 * coupons. Almost every slot is a static property with a public setter and a private getter, so
 * outside code can register a handler but only code inside GameReceiver can read or call it.
 * Because the properties are static, each slot holds one handler shared by every GameReceiver
 * instance, and registering again replaces the earlier one. A slot that has never been assigned
 * reads as null. The outlaw shop goods list is the one exception: it is a queue that anyone can
 * read.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;

namespace PO.Network {
    public sealed partial class GameReceiver : IReceiver {
        /// <summary>
        /// Unlike the other slots, both accessors are public and the slot holds a Queue, so several
        /// handlers can wait in first-in, first-out order. The property starts out null, so a Queue
        /// must be assigned before anything is enqueued.
        /// </summary>
        public static Queue<Action<Error_Shop, List<ShopGoods>>> ResGetShopGoodsListOutlawCallback { get; set; }
        /// <summary>
        /// A parameterless Action: this handler receives no response data.
        /// </summary>
        public static Action ResRaidBossMyHeroDamageCallback { private get; set; }
        /// <summary>
        /// With a private getter, code outside GameReceiver cannot use += or -= on this property,
        /// because compound assignment needs the getter. Assigning with = replaces any earlier
        /// handler instead of adding to it, and the same holds for every slot declared this way.
        /// </summary>
        public static Action<List<BlockedData>> ResBlockedHeroesCallback { private get; set; }
        public static Action<Error_Remote, BlockedData> ResBlockHeroCallback { private get; set; }
        /// <summary>
        /// Int64 is the same type as long. This arena slot and the cancel slot below share their
        /// first three parameter types, and this one adds a trailing byte.
        /// </summary>
        public static Action<ErrorResult, Int64, int, byte> ResArenaCallback { private get; set; }
        public static Action<ErrorResult, Int64, int> ResCancelArenaCallback { private get; set; }
        /// <summary>
        /// The handler gets an Arena_ModeState followed by four ints, in this order.
        /// </summary>
        public static Action<Arena_ModeState, int, int, int, int> Res_SyncArenaCallback { private get; set; }
        public static Action ResQuestTutorialCallback { private get; set; }
        public static Action<List<IntStringPair>> ResGetSaveChatListCallback { private get; set; }
        public static Action ResCollaboEventCallback { private get; set; }

        /// <summary>
        /// These five slots use named delegate types instead of Action, so their parameter lists
        /// come from those delegate declarations. Access is the same as for the Action slots:
        /// public set, private get.
        /// </summary>
        public static ResPurchasShopGoodsCallbackDelegate ResPurchasShopGoodsCallback { private get; set; }
        public static ResPurchasShopGoodsCashCallbackDelegate ResPurchasShopGoodsCashCallback { private get; set; }
        public static ResGetShopMissionListCallbackDelegate ResGetShopMissionListCallback { private get; set; }
        public static ResGetShopGoodsListByIndexCallbackDelegate ResGetShopGoodsListByIndexCallback { private get; set; }
        public static ResPurchasShopGoodsOutlawCallbackDelegate ResPurchasShopGoodsOutlawCallback { private get; set; }
        /// <summary>
        /// Takes a single bool.
        /// </summary>
        public static Action<bool> Res_CheckShopMissionRewardableCallback { private get; set; }

        public static Action<List<OpenEventData>, int> ResOpenedEventsCallback { private get; set; }
        /// <summary>
        /// Vector3 is Unity's struct, which is why UnityEngine is imported.
        /// </summary>
        public static Action<Error_Remote, int, Vector3> ResOtherCharacterLocationInfoCallback { private get; set; }
        /// <summary>
        /// Named Send rather than Res, but declared and accessed exactly like the response slots
        /// around it.
        /// </summary>
        public static Action<ReConnectionSyncData> SendReconnectionSuccessCallback { private get; set; }
        public static Action<List<ItemData>> ResUseChangeCustomizingItemCallback { private get; set; }
        public static Action<List<ItemData>> ResUseChangeHeroNameItemCallback { private get; set; }

        //매칭그룹
        public static Action<Error_GroupMatching> Res_MatchingGroup_CreateCallback { private get; set; }
        /// <summary>
        /// Listing the setter first has no effect. Access is identical to the slots that list the
        /// private getter first.
        /// </summary>
        public static Action<Error_GroupMatching> Res_MatchingGroup_Create_InquireCallback { set; private get; }
        /// <summary>
        /// Even with the Req_ prefix, this is a handler slot like the others. The same holds for
        /// the other Req_ slots below.
        /// </summary>
        public static Action<List<MatchGroupMemberInfo>> Req_MatchingGroup_InfoCallback { private get; set; }
        public static Action<Error_GroupMatching> Res_MatchedGame_Start_AcceptCallback { private get; set; }
        public static Action<Error_GroupMatching> Res_Matching_CancelCallback { private get; set; }
        public static Action<int, List<MatchingRoomData>> Res_MatchingRoomListCallback { private get; set; }
        public static Action<Error_GroupMatching> Res_AllMatching_CancelCallback { private get; set; }
        public static Action<List<MatchingRule>> Res_MatchingRuleCallback { set; private get; }
        /// <summary>
        /// Four slots from here on pass a result code first and then lists of ItemData and
        /// CostData. The later Req_ExtraExchangedItemCallback also adds a list of
        /// ExtraExchangeHistory.
        /// </summary>
        public static Action<ErrorResult, List<ItemData>, List<CostData>> ResMegaphoneCallback { set; private get; }
        public static Action<Error_Exchange, List<ItemData>, List<CostData>> Res_ExchangedPieceItemCallback { set; private get; }
        public static Action<Error_Exchange, List<ItemData>, List<CostData>, List<ExtraExchangeHistory>> Req_ExtraExchangedItemCallback { set; private get; }
        public static Action<List<ExtraExchangeHistory>> Req_ExtraExchangePurchaseInfoCallback { set; private get; }
        //랭킹
        public static Action<List<ViewRankData>, int, long> Res_GetViewDatasCallback { private get; set; }
        /// <summary>
        /// This slot has no Callback suffix but is declared and accessed like its neighbours. Its
        /// third parameter is an int, where Res_GetViewDatasCallback passes a long.
        /// </summary>
        public static Action<List<ViewRankData>, int, int> Res_GetRankPerModeWin { private get; set; }
        public static Action<List<GuildRankData>, int, int> Res_GuildRankDatasCallback { private get; set; }
        public static Action<List<GuildWarRankData>, int, int> Res_GuildWarPointRankDatasCallback { private get; set; }
        /// <summary>
        /// Byte is System.Byte, the same type as byte, so this handler takes a byte in second
        /// position, ahead of two ints.
        /// </summary>
        public static Action<List<WarMvpData>, Byte, int, int> Res_GuildWarPointMvpRankDatasCallback { private get; set; }
        public static Action<int> Res_GetViewRankRewardCallback { private get; set; }
        public static Action<List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> Res_RankerBuffListCallback { private get; set; }
        public static Action<BPRankerBuffMessage> Res_GetAllActiveRankerBuffCallback { private get; set; }
        public static Action<BPRankerBuffMessage, List<BPRankHeroBuffData>, List<BPRankMyHeroBuffData>> Res_DeployRankerBuffCallback { private get; set; }

        //클라이언트시간 
        public static Action<TimeContainer.ServerTimeInfo> Res_GetRemainTimeFromDailyResetTimeCallback { private get; set; }
        /// <summary>
        /// Both parameters are unsigned, a uint followed by a ulong.
        /// </summary>
        public static Action<uint, ulong> ResTimeKeyCallback { private get; set; }

        //캐릭터외형
        public static Action<List<ByteLongPair>> Res_DisplayItemInfoCallback { private get; set; }
        public static Action<bool> Res_ChangeDisplayItemCallback { set; private get; }
        /// <summary>
        /// Another no-argument slot.
        /// </summary>
        public static Action ResUseEmotionCallback { set; private get; }

        //보조장비
        public static Action<List<SubHeroData>> Res_SubHeroDatas_Callback { private get; set; }
        //무한던전
        public static Action Res_InfinityDungeonnfo_Callback { private get; set; }
        /// <summary>
        /// Gets the result code and a list of CostData.
        /// </summary>
        public static Action<ErrorResult, List<CostData>> ResEnterSingleGameInfinity_Callback { private get; set; }

        //귀걸이
        public static Action<ErrorResult, int, List<ItemData>> ResUseEtherCallback { set; private get; }
        public static Action<List<ItemData>, int> ResUseItemResetSkillLevelCallback { set; private get; }//타나토스날개 스킬 초기화
        //컨텐츠 네비게이션
        public static Action<List<NavigationRewardInfo>> Res_ContentNavigationInfoCallback { private get; set; }
        public static Action<Error_Navigation> Res_Receive_ContentNavigationCallback { private get; set; }

        //유니크템 제작
        public static Action<List<ItemData>, List<CostData>> Res_MakeUniqueItemCallback { set; private get; } //유니크템 제작
        public static Action<List<ItemData>, List<CostData>> Res_ChangeUniqueItemOptionCallback { set; private get; } //유니크템흑염 제작

        public static Action<byte, List<int>> Res_Observer_GameRoomListCallback { set; private get; } //투기장 관전 게임룸 목록 받기
        public static Action<byte, Vector3, Error_MoveZone> Res_Observer_EnterZoneCallback { set; private get; } //투기장 관전 입장 구역 받기

        /// <summary>
        /// Three ints in sequence; the declaration alone does not tell which is which.
        /// </summary>
        public static Action<int, int, int> Res_PParamVersion_Callback { private get; set; }
        //    파티매칭
        public static Action<Error_GroupMatching> Res_MatchingRecruitInviteHeroCallback { private get; set; }

        //망령의샘
        public static Action<Error_Extra, List<ItemData>, List<CostData>> Res_EnchantPlusItemCallback { set; private get; } 
        /// <summary>
        /// Has the same signature as the enchant slot above it, so a single method could be
        /// assigned to both.
        /// </summary>
        public static Action<Error_Extra, List<ItemData>, List<CostData>> Res_ExchangedPlusItemCallback { set; private get; }
        //용의 피
        public static Action<Error_DragonBlood, List<ItemData>, List<CostData>, List<ItemData>> Res_DragonBlood_SynthesisCallback { set; private get; }

        //1:1 대전
        public static Action<Error_HeroDuel> Res_HeroDuelInviteCallback { set; private get; }
        public static Action<Error_HeroDuel> Res_HeroDuelInviteAcceptCallback { set; private get; }

        //채널
        public static Action<ChannelMoveResult, int> Res_ChannelMoveCallback { set; private get; }
        /// <summary>
        /// Both channel slots take a result enum and an int. The info slot also receives the list
        /// of ChannelInfo.
        /// </summary>
        public static Action<ChannelInfoResult, int, List<ChannelInfo>> Res_ChannelInfoCallback { set; private get; }

        //이벤트 확률 조정
        public static Action Res_GetEventProbControlInfo_Callback { set; private get; }

        //얼라이언스
        public static Action<EventAllianceMove> Res_GetAllianceMoveEventCallback { private get; set; }
        public static Action<Error_AllianceMove> Res_AllianceMoveCallback { private get; set; }
              
        // 패시브 카드
        public static Action<System.Collections.Generic.List<PassiveCard>> Res_PassiveCardInfoCallback { set; private get; }                  // 패시브 카드 정보 요청응답
        /// <summary>
        /// System.Collections.Generic.List is written out in full here. It names the same List type
        /// that the using directive imports, so these slots accept ordinary List values.
        /// </summary>
        public static Action<System.Collections.Generic.List<PassiveCard>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_PassiveCardActivationCallback { set; private get; }  // 패시브 카드 활성화 응답
        public static Action<System.Collections.Generic.List<IntPair>, System.Collections.Generic.List<PassiveCard>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_PassiveCardEnchantCallback { set; private get; }             // 패시브 카드 힘 증폭 응답
        public static Action<System.Collections.Generic.List<PassiveCard>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_PassiveCardResetCallback { set; private get; }           // 패시브 스킬 초기화 응답
        public static Action<System.Collections.Generic.List<PassiveCard>> Res_PassiveCardChangeCallback { set; private get; }           // 패시브 스킬 부여 응답

        //궁극의 2번 돌파
        public static Action<ErrorResult, System.Collections.Generic.List<RestoreBeyondExpData>, System.Collections.Generic.List<AdvertiseData>> Res_RestoreBeyondExpListCallback { set; private get; }
        /// <summary>
        /// The result code comes first, followed by lists of ItemData and CostData, as in several
        /// other slots.
        /// </summary>
        public static Action<ErrorResult, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_RestoreBeyondExpCallback{ set; private get; }        
        /// <summary>
        /// Takes an AdvertiseMessage and a single AdvertiseData rather than a list.
        /// </summary>
        public static Action<AdvertiseMessage, AdvertiseData> Res_EndRestoreBeyondExpAdvertiseCallback { set; private get; }
        //콜랙션
        public static Action<System.Collections.Generic.List<Collection>, int> Res_CollectionInfoCallback { set; private get; }          // 콜랙션 정보 받기
        /// <summary>
        /// Takes four lists, in this order: CostData, ItemData, TalismanData, Collection.
        /// </summary>
        public static Action<System.Collections.Generic.List<CostData>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<TalismanData>, System.Collections.Generic.List<Collection>> Req_ApplyCollectionCallback { set; private get; }         // 적용

        //부적
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<TalismanData>, System.Collections.Generic.List<TalismanData>, short, short> Res_TalismanListInStorageCallback { set; private get; }           // 보관함 부적 데이터 응답
        /// <summary>
        /// Shared.TalismanMessage and the unqualified TalismanMessage in the next slots are the
        /// same type, because namespace Shared is imported.
        /// </summary>
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<TalismanData>> Res_TalismanMoveItemCallback { set; private get; }           // 붙이기/떼기 응답
        /// <summary>
        /// Gets the talisman result, a list of bytes, and lists of TalismanData, ItemData and
        /// CostData, in this order.
        /// </summary>
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<byte>, System.Collections.Generic.List<TalismanData>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_TalismanEnchantCallback { set; private get; }             // 강화 응답
        /// <summary>
        /// Qualified and unqualified List are mixed in this signature but name the same generic
        /// type.
        /// </summary>
        public static Action<TalismanMessage, System.Collections.Generic.List<Shared.TalismanSuccessionResult>, System.Collections.Generic.List<TalismanData>, List<ItemData>, List<CostData>> Res_TalismanSuccessionCallback { set; private get; }           // 계승 응답
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<TalismanData>, System.Collections.Generic.List<ItemData>, System.Collections.Generic.List<CostData>> Res_TalismanDecomposeCallback { set; private get; }           // 분해 응답
        /// <summary>
        /// Puts an int between the message and the talisman list, unlike the lock slot.
        /// </summary>
        public static Action<Shared.TalismanMessage, int, System.Collections.Generic.List<TalismanData>> Res_TalismanSellCallback { set; private get; }           // 판매 응답
        /// <summary>
        /// Ends with two shorts, matching the two shorts at the end of
        /// Res_TalismanListInStorageCallback.
        /// </summary>
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<CostData>, short, short> Res_TalismanExtendStorageCallback { set; private get; }          // 보관함 확장 응답
        /// <summary>
        /// Has the same shape as Res_TalismanMoveItemCallback: a message and a TalismanData list.
        /// </summary>
        public static Action<Shared.TalismanMessage, System.Collections.Generic.List<TalismanData>> Res_TalismanLockCallback { set; private get; }           // 부적 잠금/잠금해제 응답

        // 바운티 패스 보너스 어빌리티
        public static Action<int> Res_BPBonusAbilityIndexCallback { private get; set; }  // 능력치 상승 인덱스 변경 응답

        // 구매 정보
        public static Action<PayRoleInfoMessage, CH_PayRoleInfo> Res_CH_PayRoleInfoCallback { set; private get; }

        //캐쉬상점
        public static Action<Error_Shop, ShopGoods> Send_PC_PurchaseShopGoods_CashCallback { set; private get; }

        //선납 쿠폰 지급
        public static Action<Error_Event> Res_CH_EventCouponInfoCallback { private get; set; }
        //선납 쿠폰 아이템 사용
        public static Action<UseCouponResult> Res_CH_Use_Item_CouponCallback { set; private get; }
    }
}
