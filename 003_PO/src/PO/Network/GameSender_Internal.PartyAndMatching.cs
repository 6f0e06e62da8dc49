/*
 * Answers party, matching, friend, guild and passive-skill requests on the client itself. Each Req
 * method builds the reply from local sources such as the Account.Instance containers, PParam
 * tables or fixed values. It then calls the matching handler on _receiver directly, and nothing is
 * sent over the network. Methods that take a callback mostly store it in a static GameReceiver
 * field first and raise the response afterwards, so the handler runs with that callback already in
 * place. Many methods defer the work through nextFrame, while most party methods and a few others
 * raise their responses before returning. Every error code passed back is the success member of
 * its enum.
 */
namespace PO.Network
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    using PO;

    using Nettention.Proud;
    using UnityEngine;
    using Shared;
    using FriendState = PO.FriendState;
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// The callback is stored in GameReceiver before Res_GuildReName is raised, so the field
        /// already holds it when the handler runs with SUCCESS.
        /// </summary>
        public void ReqGuildRename(string newGuildName, System.Action<Shared.Error_GuildRename> callback)
        {
            GameReceiver.ResGuildRenameCallback = callback;


            // The response is handed to nextFrame rather than called inline, so Res_GuildReName
            // runs on a later frame and not inside this call.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // The sender is HostID_None here, while the guild enchant and friend replies
                // further down pass HostID_Server.
                _receiver.Res_GuildReName(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildRename.SUCCESS);
            });
        }
        // 길드 활성화 효과 보상 안내
        public void Req_GuildActiveEnchantDatas(System.Action<Shared.GuildActiveEnchantMessage, int, List<Shared.GuildActiveEnchantData>> callback)
        {
            // Builds a one-entry list on every call: enchantType 1, with the current and max
            // PParam IDs read from the same table row, so the two IDs are always equal. The
            // response carries the success message and the fixed number 10000.
            GameReceiver.ResGuildActiveEnchantDatasCallback = callback;


            // The list is built inside the nextFrame lambda, so PParam and the enum are read when
            // the lambda runs, not when this method is called.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // 길드 버프 파람에서 버프 가져와서 전달
                List<GuildActiveEnchantData> l_GuildActiveEnchantDataList = new List<GuildActiveEnchantData>();

                GuildActiveEnchantData l_GuildActiveEnchantData = new GuildActiveEnchantData();
                l_GuildActiveEnchantData.enchantType = (byte)1;

                // 모든 버프 리스트를 가져와서 그 버프 레벨 1 기준으로 하기
                PParam3.PParamData_One._ID_GuildActiveEnchant l_GuildActiveEnchant = Enum.GetValues(typeof(PParam3.PParamData_One._ID_GuildActiveEnchant)).Cast<PParam3.PParamData_One._ID_GuildActiveEnchant>().First();
                // Enum.GetValues returns the members sorted by their underlying value, so First()
                // picks the lowest one. An enum with no members would make First() throw. That
                // member, cast to int, is the key into the guild active enchant table.
                l_GuildActiveEnchantData.CurGAEnchantPParamID = PParam.Instance.GetData_GuildActiveEnchant((int)l_GuildActiveEnchant).Id;
                // Reads the same row a second time, so Cur and Max receive the same Id.
                l_GuildActiveEnchantData.MaxGAEnchantPParamID = PParam.Instance.GetData_GuildActiveEnchant((int)l_GuildActiveEnchant).Id;
                l_GuildActiveEnchantDataList.Add(l_GuildActiveEnchantData);

                _receiver.Res_GuildActiveEnchantDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS, 10000, l_GuildActiveEnchantDataList);

            });
        }

        /// <summary>
        /// Builds the same single-entry list as Req_GuildActiveEnchantDatas, with enchantType fixed
        /// at 1. It routes the list to Res_GuildActiveEnchant through its own callback field.
        /// </summary>
        public void Req_GuildActiveEnchant(byte enchantType, System.Action<Shared.GuildActiveEnchantMessage, int, List<Shared.GuildActiveEnchantData>> callback)
        {
            GameReceiver.ResGuildActiveEnchantCallback = callback;

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // 길드 버프 파람에서 버프 가져와서 전달
                List<GuildActiveEnchantData> l_GuildActiveEnchantDataList = new List<GuildActiveEnchantData>();
                GuildActiveEnchantData l_GuildActiveEnchantData = new GuildActiveEnchantData();
                l_GuildActiveEnchantData.enchantType = (byte)1;
                // 모든 버프 리스트를 가져와서 그 버프 레벨 1 기준으로 하기
                PParam3.PParamData_One._ID_GuildActiveEnchant l_GuildActiveEnchant = Enum.GetValues(typeof(PParam3.PParamData_One._ID_GuildActiveEnchant)).Cast<PParam3.PParamData_One._ID_GuildActiveEnchant>().First();
                l_GuildActiveEnchantData.CurGAEnchantPParamID = PParam.Instance.GetData_GuildActiveEnchant((int)l_GuildActiveEnchant).Id;
                l_GuildActiveEnchantData.MaxGAEnchantPParamID = PParam.Instance.GetData_GuildActiveEnchant((int)l_GuildActiveEnchant).Id;
                l_GuildActiveEnchantDataList.Add(l_GuildActiveEnchantData);

                // Same success message and fixed 10000 as the list request above.
                _receiver.Res_GuildActiveEnchant(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS, 10000, l_GuildActiveEnchantDataList);
            });
        }
        /// <summary>
        /// Runs inline. The member list from _CreateDummyPartyMember, party index 0 and the
        /// PartyInfoBase currently held by PartyDataContainer go straight to ResGetPartyInfo before
        /// this method returns.
        /// </summary>
        public void ReqGetPartyInfo()
        {
            List<Shared.PartyMemberData> party_member_data = _CreateDummyPartyMember();
            int party_idx = 0;

            Shared.PartyInfoBase p_Info_Base = Account.Instance.PartyDataContainer.GetPartyInfoBase();

            _receiver.ResGetPartyInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, party_member_data, party_idx, p_Info_Base);
        }

        /// <summary>
        /// Replies inline with success and party index 0.
        /// </summary>
        public void ReqInviteToParty(long target_hero_idx)
        {
            int party_idx = 0;
            _receiver.ResInviteToParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, party_idx);
        }

        public void ReqJoinToParty(int party_idx)
        {
            _receiver.ResJoinToParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess);
        }

        /// <summary>
        /// The recommend-list refresh flag is always true, and receiveType is passed back to the
        /// handler unchanged.
        /// </summary>
        public void ReqRefuseToParty(bool join, long target_hero_idx, byte receiveType)
        {
            bool update_recommend_list = true;

            _receiver.ResRefuseToParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, update_recommend_list, receiveType);

        }
        /// <summary>
        /// Makes two calls in order: first the accept response (recommend list refresh on, party
        /// not full), then a Join member update with party index 0. Listeners therefore see the
        /// acceptance before the new member list.
        /// </summary>
        public void ReqAcceptToParty(bool join, long target_hero_idx)
        {
            bool update_recommend_list = true;
            bool party_is_full = false;

            _receiver.ResAcceptToParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, update_recommend_list, party_is_full);


            List<Shared.PartyMemberData> party_member_data = _CreateDummyPartyMember();
            int party_idx = 0;
            _receiver.Send_UpdatePartyMemberDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, PartyUpdateType.Join, party_member_data, party_idx);
        }
        /// <summary>
        /// Deferred to nextFrame. Inside, the leave response comes before the Leave member update,
        /// the same order as in ReqAcceptToParty.
        /// </summary>
        public void ReqLeaveFromParty(int partyUIDX)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _receiver.ResLeaveFromParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                    Error_Party.Sucess);

                List<PartyMemberData> list_partyMemberData = new List<PartyMemberData>();
                // Rebuilds the member list from whatever PartyDataContainer holds when the lambda
                // runs, converting each entry with Logic.Party.PartyDataToPartyMemberData. An
                // empty container yields an empty list. The caller's partyUIDX is echoed as the
                // party index.
                var list_partyData = Account.Instance.PartyDataContainer.GetMemberDataList();
                for (int i = 0; i < list_partyData.Count; i++)
                {
                    list_partyMemberData.Add(Logic.Party.PartyDataToPartyMemberData(list_partyData[i]));
                }
                _receiver.Send_UpdatePartyMemberDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                    PartyUpdateType.Leave, list_partyMemberData, partyUIDX);
            });
        }

        /// <summary>
        /// Sends the response first, then a TurnOverOwner update carrying the list from
        /// _CreateDummyPartyMember and the caller's partyUIDX.
        /// </summary>
        public void ReqTurnOverPartyOwner(int partyUIDX, long target_hero_idx)
        {
            _receiver.ResTurnOverPartyOwner(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess);

            List<Shared.PartyMemberData> party_member_data = _CreateDummyPartyMember();
            _receiver.Send_UpdatePartyMemberDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, PartyUpdateType.TurnOverOwner, party_member_data, partyUIDX);
        }

        /// <summary>
        /// Same two-step order as ReqTurnOverPartyOwner, with PartyUpdateType.Expel as the update
        /// kind.
        /// </summary>
        public void ReqExpelFromParty(int partyUIDX, long target_hero_idx)
        {
            _receiver.ResExpelFromParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess);

            List<Shared.PartyMemberData> party_member_data = _CreateDummyPartyMember();
            _receiver.Send_UpdatePartyMemberDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, PartyUpdateType.Expel, party_member_data, partyUIDX);
        }

        /// <summary>
        /// Replies inline with success and an empty recommendation list.
        /// </summary>
        public void ReqGetRecommendPartyHero()
        {
            List<Shared.PartyHeroRecommendData> party_hero_recommned_data = new List<PartyHeroRecommendData>();
            _receiver.ResGetRecommendPartyHero(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, party_hero_recommned_data);


        }

        /// <summary>
        /// Returns success with an empty result list, so a name search produces no heroes.
        /// </summary>
        public void ReqFindPartyHeroByName(string target_hero_name)
        {
            List<Shared.PartyHeroRecommendData> party_hero_recommned_data = new List<PartyHeroRecommendData>();
            _receiver.ResFindPartyHeroByName(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, party_hero_recommned_data);
        }

        /// <summary>
        /// Returns success with an empty list of parties.
        /// </summary>
        public void ReqGetRecommendParty()
        {
            List<PartyInfoData> party_info_data = new List<PartyInfoData>();
            _receiver.ResGetRecommendParty(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Party.Sucess, party_info_data);
        }
        public void ReqGetRecommendPartyByComment(string find_comment)
        {

        }

        public void ReqPartySetting(int partyUIDX, PartyInfoBase Party_Info_Base)
        {

        }

        /// <summary>
        /// Unlike the other matching requests, this one does not store the callback in
        /// GameReceiver. The lambda raises the response and then calls callback directly with
        /// SUCCESS, so the handler runs before the caller's callback. A null callback would throw
        /// when the lambda runs.
        /// </summary>
        public void Req_MatchingGroup_Create(byte modeType, int zonePParamID, bool isImmediateStart, System.Action<Error_GroupMatching> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {

                _receiver.Res_MatchingGroup_Create(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, Error_GroupMatching.SUCCESS);


                callback(Error_GroupMatching.SUCCESS);
            });
        }

        /// <summary>
        /// The callback is assigned inside the lambda, right before the response. Until that frame,
        /// the GameReceiver field still holds whatever callback was set earlier.
        /// </summary>
        public void Req_MatchingGroup_Create_Inquire(byte modeType, int zonePParamID, int prepareGroupID, bool isAccept, System.Action<Error_GroupMatching> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_MatchingGroup_Create_InquireCallback = callback;


                _receiver.Res_MatchingGroup_Create_Inquire(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, Error_GroupMatching.SUCCESS);
            });
        }

        /// <summary>
        /// Answers with an empty member list for the given modeType; the callback is stored inside
        /// the lambda just before that.
        /// </summary>
        public void Req_MatchingGroup_Info(byte modeType, System.Action<List<MatchGroupMemberInfo>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Req_MatchingGroup_InfoCallback = callback;

                List<Shared.MatchGroupMemberInfo> matchGroupMemberInfos = new List<MatchGroupMemberInfo>();


                _receiver.Res_MatchingGroup_Info(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, modeType, matchGroupMemberInfos);
            });
        }

        /// <summary>
        /// Stores the callback on the deferred frame, then reports SUCCESS with no other payload.
        /// </summary>
        public void Req_MatchedGame_Start_Accept(byte modeType, int zonePParamID, int groupIndex, int roomIndex, bool isAccept, System.Action<Error_GroupMatching> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_MatchedGame_Start_AcceptCallback = callback;


                _receiver.Res_MatchedGame_Start_Accept(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GroupMatching.SUCCESS);
            });
        }

        /// <summary>
        /// Echoes modeType, zonePParamID and groupIndex back with SUCCESS, after storing the
        /// callback.
        /// </summary>
        public void Req_Matching_Cancel(byte modeType, int zonePParamID, int groupIndex, System.Action<Error_GroupMatching> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_Matching_CancelCallback = callback;


                _receiver.Res_Matching_Cancel(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, modeType, zonePParamID, groupIndex, Error_GroupMatching.SUCCESS);
            });
        }

        /// <summary>
        /// Produces one room entry per item in MultiMatchContainer's matching list, in list order.
        /// An empty matching list gives an empty room list.
        /// </summary>
        public void Req_MatchingRoomList(System.Action<int, List<MatchingRoomData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_MatchingRoomListCallback = callback;

                List<Shared.MatchingRoomData> matchingRoomDatasku = new List<Shared.MatchingRoomData>();
                // The current party size is read once and reused for every room entry.
                var l_memberCount = Account.Instance.PartyDataContainer.GetMemberDataList().Count;
                List<MultiMatchInfo> l_matchingList = Account.Instance.MultiMatchContainer.GetMatchingList();
                for (int i = 0; i < l_matchingList.Count; i++)
                {
                    MultiMatchInfo l_multiMatchInfo = l_matchingList[i];

                    // The party size goes into count_A when CurrentAlliance is Arkand and into
                    // count_B otherwise, with the other side set to 0. For example, 3 members
                    // under Arkand give count_A 3 and count_B 0. Both counts are cast to byte.
                    // isSearching is true only when the match state is Group_RoomSearch.
                    matchingRoomDatasku.Add(
                        new MatchingRoomData()
                        {
                            modeType = (byte)l_multiMatchInfo.MapType,
                            zonePParamID = l_multiMatchInfo.MapPParamID,
                            count_A = (byte)(Account.Instance.CurrentAlliance == AllianceType.Arkand ? l_memberCount : 0),
                            count_B = (byte)(Account.Instance.CurrentAlliance == AllianceType.Arkand ? 0 : l_memberCount),
                            isSearching = (l_multiMatchInfo.MatchState == MatchState.Group_RoomSearch),
                        });
                }
                // The int argument before the room list is the fixed value 0.
                _receiver.Res_MatchingRoomList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 0, matchingRoomDatasku);
            });
        }

        public void Req_AllMatching_Cancel(System.Action<Error_GroupMatching> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                // Stores the callback, then reports SUCCESS for cancelling all matching.
                GameReceiver.Res_AllMatching_CancelCallback = callback;


                _receiver.Res_AllMatching_Cancel(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GroupMatching.SUCCESS);
            });
        }

        /// <summary>
        /// Returns five fixed rules in this order: mode 12 max 4, mode 2 max 4, mode 4 max 1, mode
        /// 6 max 20, mode 9 max 5. None of them is open at all times.
        /// </summary>
        public void Req_MatchingRule(byte modeType, System.Action<List<MatchingRule>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.Res_MatchingRuleCallback = callback;

                List<Shared.MatchingRule> matchingRules = new List<MatchingRule>();

                Shared.MatchingRule matchingRule;

                // The single variable is reused, but each assignment creates a new object, so the
                // list holds five distinct entries.
                matchingRule = new MatchingRule()
                {
                    AllTimeOpen = false,
                    MaxValue = 4,
                    ModeType = 12
                };

                matchingRules.Add(matchingRule);
                matchingRule = new MatchingRule()
                {
                    AllTimeOpen = false,
                    MaxValue = 4,
                    ModeType = 2
                };

                matchingRules.Add(matchingRule);

                matchingRule = new MatchingRule()
                {
                    AllTimeOpen = false,
                    MaxValue = 1,
                    ModeType = 4
                };

                matchingRules.Add(matchingRule);

                matchingRule = new MatchingRule()
                {
                    AllTimeOpen = false,
                    MaxValue = 20,
                    ModeType = 6
                };

                matchingRules.Add(matchingRule);

                matchingRule = new MatchingRule()
                {
                    AllTimeOpen = false,
                    MaxValue = 5,
                    ModeType = 9
                };

                matchingRules.Add(matchingRule);


                _receiver.Res_MatchingRule(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, matchingRules);
            });


        }

        public void Send_GiveUpEliteDungeon()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {

            });
        }
        // [없어질 준)이벤트 던전 포기
        public void Send_GiveUpEventDungeon()
        {

        }

        // 엘리트 던전 매칭 취소
        public void ReqEliteDungeonMathingCancel(byte map_Type, int zone_link_id)
        {

        }

        /// <summary>
        /// Builds ten entries inline without nextFrame, so ResGetFriendInfo runs before this method
        /// returns. Each entry is marked new and Accepted, has no send wait and gets a numbered
        /// name. The callback is stored just before the response.
        /// </summary>
        public void ReqGetFriendInfo(System.Action getFriendInfoCallback)
        {
            List<FriendData> friend_data = new List<FriendData>();
            int length = 10;
            for (int i = 0; i < length; ++i)
            {
                Shared.FriendData friend_info = new Shared.FriendData();
                friend_info.HeroDisplayData = new Shared.HeroDisplayData();
                friend_info.HeroDisplayData.HIDX = i;
                friend_info.HeroDisplayData.HeroPParamID = 1918;
                friend_info.IsNew = true;
                friend_info.HeroDisplayData.HIDX = (short)(1 + i);
                friend_info.HeroDisplayData.HeroName = "친구목록" + i;
                friend_info.SendFriendPointRemainTime = 0;
                friend_info.FriendState = Shared.FriendState.Accepted;
                friend_data.Add(friend_info);
            }

            GameReceiver.ResGetFriendInfoCallback = getFriendInfoCallback;
            _receiver.ResGetFriendInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                friend_data);
        }


        /// <summary>
        /// Builds seventeen entries on a later frame: HIDX runs from 10 to 26, level from 1 to 17
        /// and name numbers from 1 to 17, all with FriendState.None. The fixed value 60 is sent
        /// alongside the list.
        /// </summary>
        public void ReqGetRecommendFriendInfo(System.Action<int> getRecommendFriendInfoCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                List<FriendData> friend_data = new List<FriendData>();

                int length = 17;
                for (int i = 0; i < length; ++i)
                {
                    Shared.FriendData friend_info = new Shared.FriendData();
                    friend_info.HeroDisplayData = new Shared.HeroDisplayData();
                    friend_info.HeroDisplayData.HIDX = i + 10;
                    friend_info.HeroDisplayData.HeroPParamID = 1918;
                    friend_info.IsNew = true;
                    friend_info.HeroDisplayData.HeroLevel = (short)(1 + i);
                    friend_info.HeroDisplayData.HeroName = "추천친구" + (i + 1).ToString();
                    friend_info.SendFriendPointRemainTime = 0;
                    friend_info.FriendState = Shared.FriendState.None;
                    friend_data.Add(friend_info);
                }
                // The callback is stored only after the list is built, immediately before the
                // response call.
                GameReceiver.ResGetRecommendFriendInfoCallback = getRecommendFriendInfoCallback;
                _receiver.ResGetRecommendFriendInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                friend_data, 60);
            });
        }

        /// <summary>
        /// This method and the next three follow one pattern: store the callback in its
        /// GameReceiver field, then raise the response with SUCCESS on a later frame.
        /// </summary>
        public void ReqSendFriendRequest(long target_hero_idx, System.Action<Error_Friend> sendFriendRequest)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResSendFriendRequestCallback = sendFriendRequest;
                _receiver.ResSendFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Friend.SUCCESS);
            });
        }

        public void ReqAcceptFriendRequest(long target_hero_idx, System.Action<Error_Friend> acceptFriendRequestCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResAcceptFriendRequestCallback = acceptFriendRequestCallback;
                _receiver.ResAcceptFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Friend.SUCCESS);
            });
        }

        public void ReqDeclineFriendRequest(long target_hero_idx, System.Action<Error_Friend> declineFriendRequestCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResDeclineFriendRequestCallback = declineFriendRequestCallback;
                _receiver.ResDeclineFriendRequest(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Friend.SUCCESS);
            });
        }

        public void ReqDeleteFriend(long target_hero_idx, System.Action<Error_Friend> deleteFriendCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResDeleteFriendCallback = deleteFriendCallback;
                _receiver.ResDeleteFriend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Friend.SUCCESS);
            });
        }

        /// <summary>
        /// Carries no payload; only the callback field is set before the empty response.
        /// </summary>
        public void ReqClearIsNewFromFriend(bool newFriend, bool newRequest, System.Action clearIsNewFromFriendCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResClearIsNewFromFriendCallback = clearIsNewFromFriendCallback;
                _receiver.ResClearIsNewFromFriend(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// The reported friend point total is the current FriendPoint balance plus one, so 40
        /// becomes 41. target_hero_idx is echoed, followed by the fixed value 120.
        /// </summary>
        public void ReqSendFriendPoint(long target_hero_idx, System.Action<Error_Friend, int, int, int> sendFriendPointCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResSendFriendPointCallback = sendFriendPointCallback;
                int currentFriendPoint = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendPoint) + 1;
                _receiver.ResSendFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Friend.SUCCESS, target_hero_idx, currentFriendPoint, 120);
            });
        }

        /// <summary>
        /// Same one-point increase as ReqSendFriendPoint, without the trailing fixed value.
        /// </summary>
        public void ReqReceiveFriendPoint(long target_hero_idx, System.Action<Error_Friend, int, int> receiveFriendPointCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResReceiveFriendPointCallback = receiveFriendPointCallback;
                int currentFriendPoint = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendPoint) + 1;
                _receiver.ResReceiveFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Friend.SUCCESS, target_hero_idx, currentFriendPoint);
            });
        }

        /// <summary>
        /// Counts friends in the Friend state whose SendFriendPointRemainTime is exactly 0 and adds
        /// that count to the balance. For example, 6 friends with 2 at zero and a balance of 40
        /// report 42. The 120 after the total is fixed.
        /// </summary>
        public void ReqSendAllFriendPoint(System.Action<Error_Friend, int, int> sendAllFriendPointCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResSendAllFriendPointCallback = sendAllFriendPointCallback;
                // FriendState here resolves to PO.FriendState through the alias at the top, not to
                // the Shared.FriendState used when building FriendData.
                var list_friend = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Friend);
                int sendFriendPointCount = 0;
                for (int i = 0; i < list_friend.Count; i++)
                {
                    if (list_friend[i].SendFriendPointRemainTime == 0)
                        sendFriendPointCount++;
                }
                int currentFriendPoint = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendPoint) + sendFriendPointCount;
                _receiver.ResSendAllFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Friend.SUCCESS, currentFriendPoint, 120);
            });
        }

        /// <summary>
        /// Adds one point per friend whose IsReceiveAbleFriendPoint is set, clearing that flag on
        /// each counted entry. For example, a balance of 40 with 3 flagged friends reports 43.
        /// </summary>
        public void ReqReceiveAllFriendPoint(System.Action<Error_Friend, int> receiveAllFriendPointCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResReceiveAllFriendPointCallback = receiveAllFriendPointCallback;
                int receiveFriendPointCount = 0;
                var list_friend = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Friend);
                for (int i = 0; i < list_friend.Count; i++)
                {
                    if (list_friend[i].IsReceiveAbleFriendPoint)
                    {
                        list_friend[i].IsReceiveAbleFriendPoint = false;
                        receiveFriendPointCount++;
                    }
                }
                int currentFriendPoint = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.FriendPoint) + receiveFriendPointCount;
                _receiver.ResReceiveAllFriendPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_Friend.SUCCESS, currentFriendPoint);
            });
        }

        /// <summary>
        /// Answers with one fixed entry: HIDX 10, level 77, state None and a
        /// SendFriendPointRemainTime of 10.
        /// </summary>
        public void ReqFindFriendByName(string target_hero_name, System.Action<Error_Friend, List<FriendData>> findFriendByNameCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResFindFriendByNameCallback = findFriendByNameCallback;

                List<FriendData> friend_data = new List<FriendData>();
                Shared.FriendData friend_info = new Shared.FriendData();
                friend_info.HeroDisplayData = new Shared.HeroDisplayData();
                friend_info.HeroDisplayData.HeroPParamID = 1918;
                friend_info.IsNew = true;
                friend_info.HeroDisplayData.HIDX = 10;
                friend_info.HeroDisplayData.HeroLevel = 77;
                friend_info.HeroDisplayData.HeroName = "검색더미";
                friend_info.SendFriendPointRemainTime = 10;
                friend_info.FriendState = Shared.FriendState.None;
                friend_data.Add(friend_info);

                _receiver.ResFindFriendByName(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend,
                Error_Friend.SUCCESS, friend_data);
            });
        }

        // 친구들의 최근 접속 일자 요청
        public void ReqGetConnectDatas(List<long> hero_idxs, System.Action<List<HeroConnectData>> updateFriendDatasCallback)
        {
            // Produces one HeroConnectData per requested index, in request order. HIDX and zone
            // are copied from the friend that FriendContainer returns for that index.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResGetConnectDatasCallback = updateFriendDatasCallback;
                var list_connectDatas = new List<HeroConnectData>();

                for (int i = 0; i < hero_idxs.Count; i++)
                {
                    var friendInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(hero_idxs[i]);
                    // LastPlayUnixTime is 0 at position 3 and otherwise the position times 10000.
                    // Positions 0, 1, 2 and 4 therefore get 0, 10000, 20000 and 40000.
                    var connectData = new HeroConnectData
                    {
                        HIDX = friendInfo.HeroIdx,
                        ZonePParamID = friendInfo.ZonePParamID,
                        LastPlayUnixTime = i == 3 ? 0 : i * 10000
                    };
                    list_connectDatas.Add(connectData);
                }
                _receiver.ResGetConnectDatas(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, list_connectDatas);
            });
        }

        /// <summary>
        /// Replies inline. The scalar fields get fixed values, and each list and nested object
        /// assigned here is created empty rather than left null.
        /// </summary>
        public void ReqRemoteHeroInfo(long hero_idx)
        {
            Shared.RemoteData remote_data = new Shared.RemoteData();
            remote_data.PParamID = 1918;
            remote_data.HeroName = "더미맨걸";
            remote_data.AllianceType = 1;
            remote_data.HeroLevel = 11;
            remote_data.BattlePower = 10;
            remote_data.HeroShapeData = new Shared._HeroShapeData();
            remote_data.Stats = new List<Shared.IntPair>();
            remote_data.EquippedItems = new List<Shared.RemoteItemData>();
            remote_data.EquippedWing = new Shared.IntShortPair();
            remote_data.EquippedCostumes = new List<Shared.IntShortPair>();
            remote_data.HeroVisibleData = new Shared.HeroVisibleData();
            _receiver.ResRemoteHeroInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Remote.SUCCESS,
                remote_data);
        }

        /// <summary>
        /// Logs how many IDs were requested, then on a later frame reports the PassiveSkillPoint
        /// balance minus 4 together with an empty PassiveData list. For example, 10 points leave 6.
        /// </summary>
        public void ReqSetPassiveSkills(List<int> linkIDList, System.Action<int, List<PassiveData>> callback)
        {
            _logger("패시브 스킬 확정 요청! - {0}개", linkIDList.Count);

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResSetPassiveSkillsCallback = callback;

                int leftPassiveSkillPoint = Account.Instance.getCurrency(CurrencyType.PassiveSkillPoint) - 4;
                _receiver.ResSetPassiveSkills(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, leftPassiveSkillPoint, new List<PassiveData>());
            });
        }

        /// <summary>
        /// The first reported value is gold minus 100, clamped so it never drops below 0: 250 gives
        /// 150, and 60 gives 0. The second value is 0 for heroes below level 30 and 4 at exactly
        /// level 30.
        /// </summary>
        public void ReqResetPassiveSkills(System.Action<int, int> callback)
        {
            _logger("패시브 스킬 리셋 요청!");

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResResetPassiveSkillsCallback = callback;
                int gold = Account.Instance.getCurrency(CurrencyType.Gold);
                _receiver.ResResetPassiveSkills(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                    Mathf.Clamp(gold - 100, 0, int.MaxValue),
                    Account.Instance.CurrentHeroData.Level < 30
                        ? 0
                        : 4 + (30 - Account.Instance.CurrentHeroData.Level) % 10 * 5);
            });
        }

        /// <summary>
        /// Replies with the level of the first PassiveDataList entry whose ID matches, plus one, so
        /// level 3 becomes 4. The lookup happens on the deferred frame, not at call time.
        /// </summary>
        public void ReqPassiveSkillLevelUp(int ID, System.Action<int> callback)
        {
            _logger("패시브 스킬( ID : {0} ) 레벨업 요청!", ID);

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResPassiveSkillLevelUpCallback = callback;

                var passivaData = Account.Instance.CurrentHeroData.PassiveDataList.Find(x => x.ID == ID);
                _receiver.ResPassiveSkillLevelUp(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                    passivaData.Level + 1);
            });
        }

        /// <summary>
        /// Adds the purchased points to the PassiveSkillPoint balance and takes a flat 10 from Dia.
        /// For example, a balance of 5 points plus 3 bought reports 8, and 100 Dia becomes 90.
        /// </summary>
        public void ReqPurchasePassiveSkillPoint(int point, System.Action<int, int> callback)
        {
            _logger("패시브 스킬포인트 구매( {0}Point ) 요청!", point);

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                GameReceiver.ResPurchasePassiveSkillPointCallback = callback;

                int leftPassiveSkillPoint = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.PassiveSkillPoint) + point;
                int leftDia = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia) - 10;
                _receiver.ResPurchasePassiveSkillPoint(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, leftPassiveSkillPoint, leftDia);
            });
        }
    }
}
