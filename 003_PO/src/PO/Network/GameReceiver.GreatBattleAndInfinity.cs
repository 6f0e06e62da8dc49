/*
 * Handles incoming server-to-client RMI messages for great battle, the infinity tower, duels,
 * channels, talismans and other features by forwarding each payload to a game-logic class or to a
 * pending callback. Most Res_ handlers answer a client request: they release the ResponseLock
 * entry for that message, call the one-shot callback field that the requesting code set on this
 * receiver, then clear that field. Send_ and Sync_ handlers are server pushes that only forward
 * data to static logic classes such as HeadBattle, DuelPVP or Channel, without touching
 * ResponseLock. Nearly every handler returns true; two talisman handlers return false on an empty
 * list.
 */
using Nettention.Proud;
using Shared;
using static PParam3.PParamData_One;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;
using PO.UI;
using Collection = PO.Logic.Collection;

namespace PO.Network
{
    public sealed partial class GameReceiver: IReceiver
    {
        /// <summary>
        /// Maps a server guide type either to a popup text or to a guild raid notice. Only the two
        /// guild-entry types fill guideMsg. The three raid boss death types pass index 1, 2 or 3
        /// with GuildRaidState.Dead to GuildTerritory and leave guideMsg empty. Any other type
        /// matches no case, changes nothing and still returns true.
        /// </summary>
        public bool Send_ShowGuidePopup(HostID remote, RmiContext rmiContext, ServerGuidePopupType type)
        {
            string guideMsg = string.Empty;
            switch (type)
            {
                case ServerGuidePopupType.GUILD_LEVEL_SHORTAGE:
                    guideMsg = StringTable.GetString(755266/*STR_MSG_600101*/);
                    break;
                case ServerGuidePopupType.CANNOT_INTO_GUILDTERRITORY_IS_NOT_GUILDMEMBER:
                    guideMsg = StringTable.GetString(740609/*STR_MSG_501208*/);
                    break;
                // For example, GUILD_RAID_BOSS_DEATH_MESSAGE_2 sends (2, Dead) to GuildTerritory.
                // guideMsg stays empty, so the check below skips the message box.
                case ServerGuidePopupType.GUILD_RAID_BOSS_DEATH_MESSAGE_1:
                    GuildTerritory.Receive_GuildRaidMessage(1, Shared.GuildRaidState.Dead);
                    break;
                case ServerGuidePopupType.GUILD_RAID_BOSS_DEATH_MESSAGE_2:
                    GuildTerritory.Receive_GuildRaidMessage(2, Shared.GuildRaidState.Dead);
                    break;
                case ServerGuidePopupType.GUILD_RAID_BOSS_DEATH_MESSAGE_3:
                    GuildTerritory.Receive_GuildRaidMessage(3, Shared.GuildRaidState.Dead);
                    break;
            }
            // This is the single test for whether a case chose popup text. It covers both the raid
            // cases and unlisted types.
            if (string.IsNullOrEmpty(guideMsg) == false)
            {
                // The box has one OK button and a string-table title. The other arguments are
                // fixed values passed through to MessageBoxManager as they are.
                MessageBoxManager.Instance.Show(StringTable.GetString(14835), guideMsg, eMessageBox.OK, "SndUI_Popup_01", MessageBoxType.OK, true, 980);
            }

            return true;
        }

        /// <summary>
        /// Releases the request lock, then replaces the account's collaboration event list with
        /// eventIDs, then runs the optional callback.
        /// </summary>
        public bool Res_CollaboEvents(HostID remote, RmiContext rmiContext, List<int> eventIDs)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CollaboEvents);

            Account.Instance.CollaboEventContainer.SetCollaboEventList(eventIDs);

            // This callback is optional. As in most handlers here, it runs after the event list is
            // stored, so inside the callback the container holds the new list.
            if (ResCollaboEventCallback != null)
            {
                ResCollaboEventCallback.Invoke();

                // Clearing the field makes the callback one-shot. A later response with no new
                // registration only updates the stored list.
                ResCollaboEventCallback = null;
            }

            return true;
        }

        // 대전에서 서버가 계산하여 보내줍니다.
        public bool Send_EnterHeadBattle(HostID remote, RmiContext rmiContext, string ip, Int32 port, Int32 zone_idx, byte mapType, Int64 HIDX, Int32 unit_idx)
        {
            // Of the received values, only mapType, HIDX and unit_idx are forwarded to HeadBattle.
            HeadBattle.Received_EnterHeadBattle(mapType, HIDX, unit_idx);
            return true;
        }

        public bool Sync_ModeState(HostID remote, RmiContext rmiContext, byte mapType, byte state, int remainSec)
        {
            // The state and remaining seconds are forwarded only when mapType equals 10. A sync
            // for any other map type is accepted, ignored and still returns true.
            if(mapType == 10)
                HeadBattle.Received_Sync_ModeState(state, remainSec);
            return true;
        }

        public bool Res_GreatBattle_Board(HostID remote, RmiContext rmiContext, GreatBattle_ModeState state, int remainTime, List<IntLongPair> bossHPs, long bossMaxHP, List<GreatBattle_Board_Rank> ranks)
        {
            // The packet carries one bossMaxHP, while HeadBattle takes a list of maximums, so the
            // same value fills two entries. For example, bossMaxHP 5000 becomes [5000, 5000].
            // bossHPs is forwarded as received.
            List<long> bossMaxHPs = new List<long> { bossMaxHP , bossMaxHP };
            HeadBattle.Received_GreatBattle_Board(state, remainTime, bossHPs, bossMaxHPs, ranks);
            return true;
        }

        public bool Sync_GreatBattle_TargetKill(HostID remote, RmiContext rmiContext, int deathUnitIDX, int killUnitIDX, List<GreatBattle_Board_Point> updatePointList)
        {
            // Forwards the dead unit index, the killing unit index and updatePointList unchanged.
            // Applying the points is left to HeadBattle.
            HeadBattle.Received_Sync_GreatBattle_TargetKill(deathUnitIDX, killUnitIDX, updatePointList);
            return true;
        }

        public bool Res_GreatBattle_Result(HostID remote, RmiContext rmiContext, string modeGuid, byte gameClearType, int playTimeSec, List<IntLongPair> bossHPs, GreatBattle_Board_Point myPoint, List<GreatBattle_Board_Rank> ranks, int RewardExp, int RewardBeyondExp, List<Shared.CostSet> Rewards, int mvpRewardCoin, Shared.CostSet mvpReward, bool isRecruitInvited)
        {
            // Passes the whole result to HeadBattle in the received order, including rewards, MVP
            // data and the recruit-invite flag. No field is checked or changed here.
            HeadBattle.Received_GreatBattle_Result(modeGuid, gameClearType, playTimeSec, bossHPs, myPoint, ranks, RewardExp, RewardBeyondExp, Rewards, mvpRewardCoin, mvpReward, isRecruitInvited);
            return true;
        }

        public bool Sync_GreateBattle_BossDamage(HostID remote, RmiContext rmiContext, int AttackUnitIDX, long TotalDamage)
        {
            // A server push with no lock. It forwards the attacker unit index and TotalDamage to
            // HeadBattle.
            HeadBattle.Sync_GreateBattle_BossDamage(AttackUnitIDX, TotalDamage);
            return true;
        }


        #region 유료 유물/마스코트 외형 설정

        /// <summary>
        /// Releases the lock, hands the list of byte/long display pairs to the pending callback,
        /// then clears it so it serves only this response.
        /// </summary>
        public bool Res_DisplayItemInfo(HostID remote, RmiContext rmiContext, List<ByteLongPair> DisplayItemInfos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DisplayItemInfo);

            Res_DisplayItemInfoCallback(DisplayItemInfos);
            Res_DisplayItemInfoCallback = null;

            return true;
        }

        public bool Res_ChangeDisplayItem(HostID remote, RmiContext rmiContext, bool success)
        {
            // Follows the same one-shot order as the handler above. The callback receives only the
            // success flag.
            ResponseLock.Unlock(GameS2C.Common.Res_ChangeDisplayItem);

            Res_ChangeDisplayItemCallback(success);
            Res_ChangeDisplayItemCallback = null;
            return true;
        }

        public bool Send_SyncChangeDisplayItem(HostID remote, RmiContext rmiContext, int actorUnitIdx, Shared.ItemType ItemType, Shared.IntShortPair DisplayInfo)
        {
            // Routes the appearance sync by item type. Wing gets DisplayInfo.First cast to
            // _ID_WingInfo plus Second; Ride gets only First. Any other type is logged as an
            // error, and all three paths return true.
            if (ItemType == ItemType.Wing)
                Wing.Receive_SyncDisplayWingInfo(actorUnitIdx, (_ID_WingInfo)DisplayInfo.First, DisplayInfo.Second);
            else if (ItemType == ItemType.Ride)
                Ride.Receive_SyncDisplayRideInfo(actorUnitIdx, DisplayInfo.First);
            else
                Logger.error("외형설정 패킷이 왔는데 Wing,Ride 타입이 아닌 {0}타입이 왔다.", ItemType);

            return true;
        }

        #endregion 유료 유물/마스코트 외형 설정

        public bool Sync_ModeEnterCompleted(HostID remote, RmiContext rmiContext, Byte mapType)
        {
            // When no World instance exists, the completion message is dropped without error.
            if (SingletonMB<World>.Instance != null)
            {
                SingletonMB<World>.Instance.getGameMode().ModeEnterCompleted(mapType);
            }

            return true;
        }

        #region 영웅 부활

        public bool Res_SubHeroDatas(HostID remote, RmiContext rmiContext, List<SubHeroData> subHeroInfos)
        {
            // Unlocks first. If the callback throws, the lock for this message has already been
            // released.
            ResponseLock.Unlock(GameS2C.Common.Res_SubHeroDatas);

            // The callback receives the sub-hero list and is then cleared. A callback that
            // registers a new one in this same field would have it wiped by the next line.
            Res_SubHeroDatas_Callback(subHeroInfos);
            Res_SubHeroDatas_Callback = null;
            return true;
        }

        public bool Res_RevivalSubHero(HostID remote, RmiContext rmiContext, Error_Revival revivalResult)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RevivalSubHero);

            // There is no callback here. The revival result goes straight to Heroes once the lock
            // is released.
            Heroes.Received_RevivalSubHero(revivalResult);

            return true;
        }

        #endregion 영웅 부활

        #region 무한의 첨탑

        public bool Res_InfinityDungeonInfo(HostID remote, RmiContext rmiContext, Int32 clearStage, Int32 battlePower)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_InfinityDungeonInfo);

            // The clear stage and battle power are passed to Heroes before the callback runs. Any
            // state Heroes keeps from them is therefore in place when the callback executes.
            Heroes.Received_InfinityDungeonInfo(clearStage, battlePower);

            Res_InfinityDungeonnfo_Callback();
            Res_InfinityDungeonnfo_Callback = null;

            return true;
        }

        public bool Res_Infinity_RankPage(HostID remote, RmiContext rmiContext, List<InfinityRankData> datas, int myRank, int myStage)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Infinity_RankPage);

            return true;
        }

        public bool Res_EnterSingleGame_Infinity(HostID remote, RmiContext rmiContext, ErrorResult error_result, List<CostData> cost_datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EnterSingleGame_Infinity);

            // The callback gets the error result and the cost list together, so it decides how to
            // treat a failed entry. This handler does no check of its own.
            ResEnterSingleGameInfinity_Callback(error_result, cost_datas);
            ResEnterSingleGameInfinity_Callback = null;
            return true;
        }

        public bool Res_Infinity_UseFairySkill(HostID remote, RmiContext rmiContext, ErrorResult error_result, Int32 energy)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Infinity_UseFairySkill);

            // Forwards the error result and the remaining energy value to Fairy after unlocking.
            // No callback is used.
            Fairy.Received_Infinity_UseFairySkill(error_result, energy);

            return true;
        }

        public bool Res_QuickClearSingleGame_Infinity(HostID remote, RmiContext rmiContext, GameResult game_result, List<QuickClearReward> uiRewards)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_QuickClearSingleGame_Infinity);

            // The quick-clear game result and its UI reward list go to Map. Map, not a callback,
            // handles this response.
            Map.Received_QuickClearSingleGame_Infinity(game_result, uiRewards);

            return true;
        }
        #endregion 무한의 첨탑

        #region 이모션

        public bool Res_UseEmotion(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UseEmotion);

            // The callback takes no arguments, because the response carries no payload beyond its
            // arrival.
            ResUseEmotionCallback();
            ResUseEmotionCallback = null;

            return true;
        }

        public bool Send_UsedEmotion(HostID remote, RmiContext rmiContext, int emotionID, int actorUnitIdx)
        {
            // This is the broadcast of an emotion used by some actor. The emotion ID comes first
            // and the actor unit index second, matching SocialAction's parameter order.
            SocialAction.SendUsedSocialAction(emotionID, actorUnitIdx);

            return true;
        }

        #endregion

        #region UI혜택미리받기

        public bool Res_ContentNavigationInfo(HostID remote, RmiContext rmiContext, List<NavigationRewardInfo> RewardInfos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ContentNavigationInfo);

            // Passes the reward info list to the pending callback, which is then cleared.
            Res_ContentNavigationInfoCallback(RewardInfos);
            Res_ContentNavigationInfoCallback = null;

            return true;
        }

        public bool Res_Receive_ContentNavigation(HostID remote, RmiContext rmiContext, Error_Navigation error)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Receive_ContentNavigation);

            // The callback receives only the Error_Navigation value, so success or failure is
            // decided there.
            Res_Receive_ContentNavigationCallback(error);
            Res_Receive_ContentNavigationCallback = null;

            return true;
        }

        #endregion UI혜택미리받기

       
        #region 유니크 아이템 제작

        public bool Res_MakeUniqueItem(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MakeUniqueItem);
            // The new item list and the spent cost list are passed together for the callback to
            // apply.
            Res_MakeUniqueItemCallback(itemDatas, costDatas);
            Res_MakeUniqueItemCallback = null;
            return true;
        }

        public bool Res_ChangeUniqueItemOption(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChangeUniqueItemOption);
            // Same shape as Res_MakeUniqueItem: item and cost lists go to the callback, then it is
            // cleared.
            Res_ChangeUniqueItemOptionCallback(itemDatas, costDatas);
            Res_ChangeUniqueItemOptionCallback = null;
            return true;
        }

        #endregion 유니크 아이템 제작

        #region 관전(옵저브)

        public bool Res_Observer_GameRoomList(HostID remote, RmiContext rmiContext, Byte modeType, Int32 zonePParamID, 
            List<Int32> roomIndexList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Observer_GameRoomList);

            // The callback receives modeType and roomIndexList; zonePParamID is not among its
            // arguments.
            Res_Observer_GameRoomListCallback(modeType, roomIndexList);
            Res_Observer_GameRoomListCallback = null;
            return true;
        }

        public bool Res_Observer_EnterZone(HostID remote, RmiContext rmiContext, Byte modeType, Int32 zonePParamID, 
            Vector3 spawnPos, Error_MoveZone result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Observer_EnterZone);

            // The callback receives modeType, spawnPos and the Error_MoveZone result. Whether to
            // move the player is decided there.
            Res_Observer_EnterZoneCallback(modeType, spawnPos, result);
            Res_Observer_EnterZoneCallback = null;
            return true;
        }

        #endregion

        #region 파람 버전

        public bool Res_GetPParamVersion(HostID remote, RmiContext rmiContext, int major, int minor, int patch)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetPParamVersion);

            // The three version parts are passed separately, in major, minor, patch order.
            Res_PParamVersion_Callback(major, minor, patch);
            Res_PParamVersion_Callback = null;
            return true;
        }
        #endregion 파람 버전

        #region 그룹매칭->영웅모집으로 초대
        public bool Send_MatchingRecruitInviteHero(HostID remote, RmiContext rmiContext, Byte modeType, Int32 zonePParamID, Int32 rvrRewardID)
        {
            // A server push: forwards the mode type, zone PParam ID and reward ID to MultiMatch
            // with no lock involved.
            MultiMatch.SendMatchingRecruitInviteHero(modeType, zonePParamID, rvrRewardID);
            return true;
        }

        public bool Res_MatchingRecruitInviteHero(HostID remote, RmiContext rmiContext, Shared.Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingRecruitInviteHero);
            // The group matching error result is the callback's only argument.
            Res_MatchingRecruitInviteHeroCallback(error_result);
            Res_MatchingRecruitInviteHeroCallback = null;
            return true;
        }
        #endregion 그룹매칭->영웅모집으로 초대

        #region 강화하기

        public bool Res_EnchantPlusItem(HostID remote, RmiContext rmiContext, Shared.Error_Extra results, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EnchantPlusItem);
            // The Error_Extra result and the item and cost lists are passed unfiltered. The
            // callback has to check results itself before applying the lists.
            Res_EnchantPlusItemCallback(results, itemDatas, costDatas);
            Res_EnchantPlusItemCallback = null;
            return true;
        }

        public bool Res_ExchangedPlusItem(HostID remote, RmiContext rmiContext, Shared.Error_Extra results, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ExchangedPlusItem);
            // Same flow as enchanting. Result, items and costs go to the exchange callback, which
            // is then cleared.
            Res_ExchangedPlusItemCallback(results, itemDatas, costDatas);
            Res_ExchangedPlusItemCallback = null;
            return true;
        }

        #endregion 강화하기


        public bool Res_DragonBlood_Synthesis(HostID remote, RmiContext rmiContext, Error_DragonBlood results, List<ItemData> itemDatas, List<CostData> costDatas, List<ItemData> resultItemDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_DragonBlood_Synthesis);
            // The callback gets four values: the result code, changed items, spent costs and the
            // separate list of result items.
            Res_DragonBlood_SynthesisCallback(results, itemDatas, costDatas, resultItemDatas);
            Res_DragonBlood_SynthesisCallback = null;
            return true;
        }

        public bool Sync_ObjectHP(HostID remote, RmiContext rmiContext, Int32 objectIDX, Int64 hp, Int64 maxHp)
        {
            // Forwards the object index with its current and maximum HP to HeadBattle. It is a
            // push, so no lock is released.
            HeadBattle.Received_Sync_ObjectHP(objectIDX, hp, maxHp);
            return true;
        }

        /// <summary>
        ///  영웅 대결 초대
        /// </summary>
        public bool Res_HeroDuelInvite(HostID remote, RmiContext rmiContext, Error_HeroDuel result)
        {
            // Unlocks the invite request, then reports the Error_HeroDuel result through the
            // one-shot callback.
            ResponseLock.Unlock(GameS2C.Common.Res_HeroDuelInvite);
            Res_HeroDuelInviteCallback(result);
            Res_HeroDuelInviteCallback = null;
            return true;
        }

        /// <summary>
        ///  영웅 대결 초대를 받았다.
        ///  inviteHIDX 는 초대한 대상영웅 HIDX
        /// </summary>
        public bool Send_HeroDuelInvite(HostID remote, RmiContext rmiContext, Int64 inviteHIDX)
        {
            // A push from the server with no lock or callback. DuelPVP receives the inviting
            // hero's HIDX.
            DuelPVP.SendHeroDuelInvite(inviteHIDX);
            return true;
        }

        /// <summary>
        ///  영웅 대결 초대 수락 응답
        /// </summary>
        public bool Res_HeroDuelInviteAccept(HostID remote, RmiContext rmiContext, Error_HeroDuel result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_HeroDuelInviteAccept);
            // The accept response uses its own lock key and callback field, separate from the
            // invite request above.
            Res_HeroDuelInviteAcceptCallback(result);
            Res_HeroDuelInviteAcceptCallback = null;
            return true;
        }

        /// <summary>
        ///  영웅 대결 시작
        /// </summary>
        public bool Send_HeroDuelStart(HostID remote, RmiContext rmiContext, Error_HeroDuel result, float DuelPosX, float DuelkPosZ, Int32 remainSecond, Int64 FirstHIDX, Int64 SecondHIDX)
        {
            // Forwards the result code, the X and Z duel position, the remaining seconds and both
            // hero HIDXs. DuelPVP decides what a non-success result means.
            DuelPVP.SendHeroDuelStart(result, DuelPosX, DuelkPosZ, remainSecond, FirstHIDX, SecondHIDX);
            return true;
        }


        /// <summary>
        ///  영웅 대결 종료 메시지
        ///  서버로 부터 일정 거리 이상 떨어지면 대결 종료 메시지를 전해준다.
        /// </summary>
        public bool Send_HeroDuelEnd(HostID remote, RmiContext rmiContext, bool isDraw, Int64 WinHIDX, Int64 LoseHIDX)
        {
            // Passes the draw flag with winner and loser HIDXs. On a draw the two HIDX values are
            // still forwarded as received.
            DuelPVP.SendHeroDuelEnd(isDraw, WinHIDX, LoseHIDX);
            return true;
        }


        /// <summary>
        ///  영웅 대결 특수 메시지 (내가 맞는다, 상대방을 때린다)
        /// </summary>
        public bool Send_HeroDuel_Message(HostID remote, RmiContext rmiContext, HeroDuel_Message messageType, int Value)
        {
            // Forwards the message type and its integer value. Their meaning is left to DuelPVP.
            DuelPVP.SendHeroDuelMessage(messageType, Value);
            return true;
        }
       

        /// <summary>
        /// 채널 이동 승인 여부
        /// </summary>
        public bool Res_ChannelMove(HostID remote, RmiContext rmiContext, ChannelMoveResult result, UInt16 channelIndex)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChannelMove);

            // The callback receives the move result and the channel index. The index is forwarded
            // whatever the result is.
            Res_ChannelMoveCallback(result, channelIndex);
            Res_ChannelMoveCallback = null;
            return true;
        }

        public bool Res_ChannelInfo(HostID remote, RmiContext rmiContext, ChannelInfoResult result, int zoneID, List<ChannelInfo> channelInfoList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChannelInfo);

            // The callback gets the result, the zone ID and the channel list for that zone.
            Res_ChannelInfoCallback(result, zoneID, channelInfoList);
            Res_ChannelInfoCallback = null;

            return true;
        }

        public bool Send_UpdateChannelInfo(HostID remote, RmiContext rmiContext, int zoneID, UInt16 currentChannelIndex, List<ChannelInfo> channelInfoList)
        {
            // A server push of channel list updates. Unlike Res_ChannelInfo it has no lock or
            // callback, so it reaches Channel whether or not a request is pending.
            Channel.ReceiveUpdateChannelInfo(zoneID, currentChannelIndex, channelInfoList);

            return true;
        }

        public bool Res_GetEventProbControlInfo(HostID remote, RmiContext rmiContext, List<int> activeEventIDs)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetEventProbControlInfo);

            // The active event IDs are handed to Events before the argument-less callback runs.
            // Events therefore has the list by the time the callback executes.
            Events.Received_GetEventProbControlInfo(activeEventIDs);

            Res_GetEventProbControlInfo_Callback();
            Res_GetEventProbControlInfo_Callback = null;
            return true;
        }

        //for : 연합이벤트
        public bool Res_GetAllianceMoveEvent(HostID remote, RmiContext rmiContext, EventAllianceMove info)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetAllianceMoveEvent);

            // The alliance move event info goes to the pending callback, which is then cleared.
            Res_GetAllianceMoveEventCallback(info);
            Res_GetAllianceMoveEventCallback = null;
            return true;
        }

        //for : 연합이벤트
        public bool Res_AllianceMove(HostID remote, RmiContext rmiContext, Error_AllianceMove result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AllianceMove);

            // The callback receives only the Error_AllianceMove result.
            Res_AllianceMoveCallback(result);
            Res_AllianceMoveCallback = null;
            return true;
        }

        //for : 연합이벤트
        // 이벤트 일시와 서버일시차 이내
        public bool Send_AllianceMoveEvent(HostID remote, RmiContext rmiContext, EventAllianceMove info)
        {
            // A push with no lock: the event info goes straight to Events.
            Events.SendAllianceMoveEvent(info);
            return true;
        }

        #region 이형전직
        public bool Res_ChangeSecondClass(HostID remote, RmiContext rmiContext, Error_ChangeSecondClass errInfo, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ChangeSecondClass);

            // There is no callback. ChangeClass receives the error info together with the changed
            // items and costs after the lock is released.
            ChangeClass.Received_ChangeSecondClass(errInfo, itemDatas, costDatas);

            return true;
        }
        public bool Send_ChangeSecondClass(HostID remote, RmiContext rmiContext, int actorUnitIdx, int secondClassID)
        {
            // A push reporting that an actor changed second class. It carries the actor unit index
            // and the class ID.
            ChangeClass.Received_Send_ChangeSecondClass(actorUnitIdx, secondClassID);

            return true;
        }
        public bool Res_PassiveCardInfo(HostID remote, RmiContext rmiContext, List<Shared.PassiveCard> passiveCardList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PassiveCardInfo);
            // The passive card handlers below all follow one order: unlock, call the feature's
            // callback, clear it.
            Res_PassiveCardInfoCallback(passiveCardList);
            Res_PassiveCardInfoCallback = null;
            return true;
        }
        public bool Res_PassiveCardActivation(HostID remote, RmiContext rmiContext, List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PassiveCardActivation);
            Res_PassiveCardActivationCallback(passiveCardList, itemDataList, costDataList);
            Res_PassiveCardActivationCallback = null;
            return true;
        }
        public bool Res_PassiveCardEnchant(HostID remote, RmiContext rmiContext, List<Shared.IntPair> resultList, List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PassiveCardEnchant);
            // resultList of IntPair comes first, then cards, items and costs, so the callback gets
            // per-card results alongside the new state.
            Res_PassiveCardEnchantCallback(resultList, passiveCardList, itemDataList, costDataList);
            Res_PassiveCardEnchantCallback = null;
            return true;
        }
        public bool Res_PassiveCardReset(HostID remote, RmiContext rmiContext, List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PassiveCardReset);
            Res_PassiveCardResetCallback(passiveCardList, itemDataList, costDataList);
            Res_PassiveCardResetCallback = null;
            return true;
        }
        public bool Res_PassiveCardChange(HostID remote, RmiContext rmiContext, List<Shared.PassiveCard> passiveCardList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_PassiveCardChange);
            Res_PassiveCardChangeCallback(passiveCardList);
            Res_PassiveCardChangeCallback = null;
            return true;
        }
        #endregion

        #region 초월 경험치 2배사용하기
        public bool Res_RestoreBeyondExpList(HostID remote, RmiContext rmiContext, Shared.ErrorResult errorResult, List<Shared.RestoreBeyondExpData> restoreBeyondExpList, List<Shared.AdvertiseData> advertiseDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RestoreBeyondExpList);
            // The error result and both lists are passed together. The callback has to check
            // errorResult before using the lists.
            Res_RestoreBeyondExpListCallback(errorResult, restoreBeyondExpList, advertiseDataList);
            Res_RestoreBeyondExpListCallback = null;
            return true;
        }
        #endregion
        #region 컬렉션

        private bool Res_CollectionInfo(HostID remote, RmiContext rmiContext, List<Shared.Collection> datas, Int32 NextUpdateUnixTime)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_CollectionInfo);
            // The callback receives the collection list and NextUpdateUnixTime, an Int32 Unix
            // timestamp passed on unchanged.
            Res_CollectionInfoCallback(datas, NextUpdateUnixTime);
            Res_CollectionInfoCallback = null;
            return true;
        }
        public bool Res_ApplyCollection(HostID remote, RmiContext rmiContext, Error_Collection Error, List<CostData> costDatas, List<ItemData> itemDatas, List<TalismanData> talismanDatas, List<Shared.Collection> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ApplyCollection);

            // The callback runs only on SUCCESS; other results are logged. The field is cleared on
            // both paths, so after a failure the registered callback is dropped without ever
            // running.
            if (Error == Error_Collection.SUCCESS)
            {
                Req_ApplyCollectionCallback(costDatas, itemDatas, talismanDatas, datas);
            }
            else
            {
                Logger.error("Res_ApplyCollection 오류 : {0}", Error);
            }
            Req_ApplyCollectionCallback = null;
            return true;
        }

        public bool Send_CollectionInfo(HostID remote, RmiContext rmiContext, List<Shared.Collection> datas)
        {

            // Collection here is the PO.Logic.Collection alias, while the datas elements are
            // Shared.Collection. The push is forwarded without a lock.
            Collection.Send_CollectionInfo(datas);

            return true;
        }
        #endregion

        #region 주문서

        private bool Res_TalismanListInStorage(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> equipTalismandatas, List<TalismanData> invenTalismandatas, Int16 equipInvenSize, Int16 invenSize)
        {
            // The callback runs only when the message is TALISMAN_SUCCESS and a callback is
            // registered. A success with no callback also reaches the error log, and the log text
            // names the message value.
            if (message == TalismanMessage.TALISMAN_SUCCESS && Res_TalismanListInStorageCallback != null)
            {
               Res_TalismanListInStorageCallback(message, equipTalismandatas, invenTalismandatas,equipInvenSize,invenSize);
            }
            else
            {
                Logger.error($"Res_TalismanListInStorage 패킷에서 서버 오류 : {message}");
            }
            return true;
        }

        public bool Res_TalismanMoveItem(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> talismandatas)
        {
            // The lock is released before the list check, so the early return below still frees
            // it.
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanMoveItem);
            // A null or empty talisman list returns false without calling the callback or logging
            // anything.
            if (talismandatas == null || talismandatas.Count == 0)
            {
                return false;
            }
            if (message == TalismanMessage.TALISMAN_SUCCESS && Res_TalismanMoveItemCallback != null)
            {
                Res_TalismanMoveItemCallback(message, talismandatas);
            }
            else
            {
                Logger.error($"Res_TalismanMoveItem 패킷에서 서버 오류 : {message}");
            }
            return true;
        }

        public bool Res_TalismanEnchant(HostID remote, RmiContext rmiContext, TalismanMessage message, List<Byte> results, List<TalismanData> talismandatas, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanEnchant);
            // Forwards the message, per-enchant byte results, talismans, items and costs in one
            // call. Success is checked in the callback.
            Res_TalismanEnchantCallback(message, results, talismandatas, itemDatas, costDatas);
            return true;
        }

        public bool Res_TalismanSuccession(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanSuccessionResult> talismanSuccessionResults, List<TalismanData> talismandatas, List<ItemData> itemdatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanSuccession);
            // The succession results and the changed talisman, item and cost lists go to the
            // callback together with the message.
            Res_TalismanSuccessionCallback(message, talismanSuccessionResults, talismandatas, itemdatas, costDatas);
            return true;
        }

        public bool Res_TalismanExtendStorage(HostID remote, RmiContext rmiContext, TalismanMessage message, Int16 equipInvenSize, Int16 invenSize, List<CostData> cost_datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanExtendStorage);
            // A null or empty cost list returns false after unlocking, without calling the
            // callback or logging.
            if (cost_datas == null || cost_datas.Count == 0)
            {
                return false;
            }
            if (message == TalismanMessage.TALISMAN_SUCCESS && Res_TalismanExtendStorageCallback != null)
            {
                // The argument order differs from the packet: cost_datas comes before the two
                // storage sizes in the callback.
                Res_TalismanExtendStorageCallback(message, cost_datas, equipInvenSize, invenSize);
            }
            else
            {
                Logger.error($"Res_TalismanExtendStorage 패킷에서 서버 오류 : {message}");
            }
            return true;
        }

        public bool Res_TalismanDecompose(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> equipInvenSize, List<ItemData> invenSize, List<CostData> cost_datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanDecompose);
            // Passes the talisman list, the item list and the cost list in that order. The
            // parameters named equipInvenSize and invenSize hold lists here, not sizes.
            Res_TalismanDecomposeCallback(message, equipInvenSize, invenSize, cost_datas);

            return true;
        }

        public bool Res_TalismanSell(HostID remote, RmiContext rmiContext, TalismanMessage message, Int32 gold, List<TalismanData> equipInvenSize)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanSell);
            // The callback receives the message, the gold amount and the talisman list.
            Res_TalismanSellCallback(message, gold, equipInvenSize);

            return true;
        }

        public bool Res_TalismanLock(HostID remote, RmiContext rmiContext, TalismanMessage message, List<TalismanData> TalismanLockList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TalismanLock);
            // The message and the talisman list go to the lock callback, and success is checked
            // there.
            Res_TalismanLockCallback(message, TalismanLockList);
            return true;
        }
        #endregion
    }
}
