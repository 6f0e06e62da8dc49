/*
 * Chat hub for the client, kept as a singleton. It connects to the chat service through either the
 * socket chat client or a websocket messenger, chosen by UseWebsocket. Outgoing chat, links and
 * boasts are written as pipe-separated key:value strings. Incoming records become ChatData entries
 * stored per ChatMsgType. Received data passes through a Received* method, then
 * ParseUserChatMessage or ConvertProudContentsToSystemMessage, then AddNewChatData, and finally
 * Notification, which calls the listeners registered for that type and for ALL. Init must run
 * first, because most members index the per-type dictionaries directly, and ResetData removes
 * those keys again. Macro chat lists, favorite order kept in PlayerPrefs, and paged guild history
 * requests share the same instance state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UnityEngine;
using DG.Tweening;

using PO.Network;
using PO.UI;
using Shared;
using PO;
using PO.Logic;
using ChatS2C;
using SharedWeb;
using ZENMERO;

namespace PO
{
    /// <summary>
    /// Singleton&lt;ChatManager&gt; supplies the Instance that IsEnableChat and the megaphone reply
    /// callbacks go through, so those paths reach this same shared state.
    /// </summary>
    public class ChatManager : Singleton<ChatManager>
    {
        /// <summary>
        /// Each value is the n written in the leading T:n field of a user message.
        /// ParseUserChatMessage switches on it. GetUserChatMessageType reads only the last
        /// character of that field, so values must stay single digits.
        /// </summary>
        public enum UserChatMessageType
        {
            Noraml = 0,
            ItemLink = 1,
            PositionLink = 2,
            SpellPatternLink = 3, 
            PassiveCardLink = 4,
            TalismanLink = 5
        }

        /// <summary>
        /// Item whose inventory count must be above zero before a megaphone link is offered. It is
        /// also the shortcut target shown when the count is zero.
        /// </summary>
        public static PParam3.PParamData_One._ID_Item megaphoneTicketItemID = PParam3.PParamData_One._ID_Item.Item_Chat_ticket;
        /// <summary>
        /// The keys from here through the jewel block label boast (proud) payloads. Most already
        /// end with a colon, so builders write the key and the value with nothing between them, and
        /// ConvertProudContentsToSystemMessage strips the same text to get the value back.
        /// </summary>
        public static string heroIDXKey = "hero_idx:";
        public static string heroNameKey = "hero_name:";
        public static string itemPParmIDKey = "item_pparam_id:";
        public static string itemIdxKey = "item_idx:";
        public static string itemEnchatnLevelKey = "ilv:";
        public static string itemBreakCountKey = "ibc:";
        public static string itemOptionPParamIDKey_1 = "iopid1:";
        public static string itemOptionRatioKey_1 = "ior1:";
        public static string itemOptionPParamIDKey_2 = "iopid2:";
        public static string itemOptionRatioKey_2 = "ior2:";
        public static string itemOptionPParamIDKey_3 = "iopid3:";
        public static string itemOptionRatioKey_3 = "ior3:";
        public static string itemOptionPParamIDKey_4 = "iopid4:";
        public static string itemOptionRatioKey_4 = "ior4:";
        public static string itemOptionPParamIDKey_5 = "iopid5:";
        public static string itemOptionRatioKey_5 = "ior5:";
        public static string itemOptionPParamIDKey_6 = "iopid6:";
        public static string itemOptionRatioKey_6 = "ior6:";
        public static string itemOptionPParamIDKey_7 = "iopid7:";
        public static string itemOptionRatioKey_7 = "ior7:";
        /// <summary>
        /// The receiver reads this field at fixed position 60 and uses it as the event type that
        /// picks the announcement text.
        /// </summary>
        public static string fromContentsKey = "from_contents:"; // 컨텐츠 구분 패킷 (프로드 -> 메신저)로 보낼 때 사용
        public static string spellPatternPParmIDKey = "spell_pattern_pparam_id:";
        public static string passiveCardPParmIDKey = "passive_card_pparam_id:";
        public static string guildDonationPParamIDKey = "guild_donation_pparam_id:";
        public static string growthAttributePParamCountKey = "growth_attribute_count:";
        public static string growthAttributePParamIDKey = "growth_attribute_pparam_id:";
        public static string growthAttributePParamLevelKey = "growth_attribute_level:";
        public static string growthAttributePParamExpKey = "growth_attribute_exp:";
        public static string itemSubGrade = "isgk:";
        public static string itemAcquireType = "iatk:";
        public static string itemExtraLevel = "ielk";
        public static string itemExtraSocketCount = "iesck:";
        public static string itemUniqueOptionPParamIDKey_1 = "uopid1:";
        public static string itemUniqueOptionRatioKey_1 = "uor1:";
        public static string itemUniqueOptionPParamIDKey_2 = "uopid2:";
        public static string itemUniqueOptionRatioKey_2 = "uor2:";
        public static string itemUniqueOptionPParamIDKey_3 = "uopid3:";
        public static string itemUniqueOptionRatioKey_3 = "uor3:";
        public static string itemUniqueOptionPParamIDKey_4 = "uopid4:";
        public static string itemUniqueOptionRatioKey_4 = "uor4:";
        public static string itemUniqueOptionPParamIDKey_5 = "uopid5:";
        public static string itemUniqueOptionRatioKey_5 = "uor5:";
        public static string itemUniqueOptionPParamIDKey_6 = "uopid6:";
        public static string itemUniqueOptionRatioKey_6 = "uor6:";
        public static string itemUniqueSkillPParmIDKey = "item_skill_pparam_id:";
        public static string itemUniqueSkillProb = "item_skill_prob:";
        public static string itemUniqueSkillLevel = "item_skill_lv:";
        public static string itemUniqueSkillElemental = "item_skill_elemental:";
        public static string itemUniqueSkillValue_1 = "item_skill_value1:";
        public static string itemUniqueSkillValue_2 = "item_skill_value2:";
        public static string itemUniqueSkillValue_3 = "item_skill_value3:";
        public static string itemUniqueSkillValue_4 = "item_skill_value4:";
        /// <summary>
        /// These four unnumbered keys are used by ChatMessageProud with a slot number and a colon
        /// appended. For example, itemJewelSocketKey with slot 2 gives item_jewel_socket2:, which
        /// is the same text as the numbered key the parser matches.
        /// </summary>
        public static string itemJewelSocketKey = "item_jewel_socket";
        public static string itemJewelPParamIDKey = "item_jewel_pparm_id";
        public static string itemJewelSocketTypeKey = "item_jewel_socket_type";
        public static string itemJewelEnchantLevelKey = "item_jewel_enchant_level";
        public static string itemJewelSocketKey_1 = "item_jewel_socket1:";
        public static string itemJewelPParamIDKey_1 = "item_jewel_pparm_id1:";
        public static string itemJewelSocketTypeKey_1 = "item_jewel_socket_type1:";
        public static string itemJewelEnchantLevelKey_1 = "item_jewel_enchant_level1:";
        public static string itemJewelSocketKey_2 = "item_jewel_socket2:";
        public static string itemJewelPParamIDKey_2 = "item_jewel_pparm_id2:";
        public static string itemJewelSocketTypeKey_2 = "item_jewel_socket_type2:";
        public static string itemJewelEnchantLevelKey_2 = "item_jewel_enchant_level2:";
        public static string itemJewelSocketKey_3 = "item_jewel_socket3:";
        public static string itemJewelPParamIDKey_3 = "item_jewel_pparm_id3:";
        public static string itemJewelSocketTypeKey_3 = "item_jewel_socket_type3:";
        public static string itemJewelEnchantLevelKey_3 = "item_jewel_enchant_level3:";
        public static string itemJewelSocketKey_4 = "item_jewel_socket4:";
        public static string itemJewelPParamIDKey_4 = "item_jewel_pparm_id4:";
        public static string itemJewelSocketTypeKey_4 = "item_jewel_socket_type4:";
        public static string itemJewelEnchantLevelKey_4 = "item_jewel_enchant_level4:";

        /// <summary>
        /// Listeners per message type. Init creates one list for every type from 1 up to Max-1.
        /// Lookups use the indexer, so a type with no entry throws KeyNotFoundException.
        /// </summary>
        private Dictionary<ChatMsgType, List<Action<ChatData>>> _recvMsgCallbackDict = new Dictionary<ChatMsgType, List<Action<ChatData>>>(Comparer.ChatMsgTypeComparer.Instance);
        /// <summary>
        /// Stored chat entries per type, each trimmed by AddNewChatData. The ALL list also receives
        /// every non-history entry, whatever its own type.
        /// </summary>
        private Dictionary<ChatMsgType, List<ChatData>> _recvChatDataDict = new Dictionary<ChatMsgType, List<ChatData>>(Comparer.ChatMsgTypeComparer.Instance);
		/// <summary>
		/// Last outgoing payload. Each send closure overwrites it, and the websocket megaphone path
		/// reads it again inside the game server reply.
		/// </summary>
		private string _sendedMessage = string.Empty;

        /// <summary>
        /// Chat server address, used by both the socket connect in TryConnectChatServer and the
        /// websocket connect. It must be set before either runs.
        /// </summary>
        public static string serverIP;
        public static int serverPort;

        /// <summary>
        /// Number of user macro slots, indices 0 to 9. GetUserMacroTexts fills empty slots up to
        /// this count, and ApplyUserFavoriteOrder reads at most this many favorite prefs.
        /// </summary>
        private const int USER_MACRO_LIMIT = 10;
        private const int DIGIT_START_VALUE = '0';
        private const int DIGIT_END_VALUE = '9';

        #region Define

        /// <summary>
        /// Keys in this region are written with an explicit colon by the link and normal-message
        /// builders, for example T:1 for an item link. ParseUserChatMessage removes key plus colon
        /// to read each value.
        /// </summary>
        public static string userChatMessageTypeKey = "T";
        public static string languageTypeKey = "L";
        public static string generalChatMacroKey = "C";
        public static string normalMessageKey = "M";
        public static string itemLinkPParmKey = "ID";
        public static string itemLinkEnchantLVKey = "Enchant";
        public static string itemLinkBreakLimitCountKey = "BreakLimit";
        public static string itemLinkOptionCountKey = "OptionCount";
        public static string itemLinkOptionLinkIDKey = "OptionLinkID";
        public static string itemLinkOptionRatioKey = "OptionRatio";
        public static string itemLinkUniqueOptionCountKey = "UniqueOptionCount";
        public static string itemLinkUniqueOptionIDKey = "UniqueOptionLinkID";
        public static string itemLinkUniqueOptionRatioKey = "UniqueOptionRatio";
        public static string itemLinkUniqueSkillCountKey = "UniqueSkillCount";
        public static string itemLinkUniqueSkillIDKey = "UniqueSkillID";
        public static string itemLinkUniqueSkillProbKey = "UniqueSkillProb";
        public static string itemLinkUniqueSkillLevelKey = "UniqueSkillLv";
        public static string itemLinkUniqueSkillValueCountKey = "UniqueSkillValueCount";
        public static string itemLinkUniqueSkillValueKey = "UniqueSkillValue";
        public static string itemLinkUniqueSkillElementalKey = "UniqueSkillElemental";
        public static string itemLinkUniqueSkillCoolTimeKey = "UniqueSkillCoolTime";
        public static string itemLinkExtraSocketCountKey = "ExtraSocketCount";
        public static string itemLinkJewelCountKey = "JewelCount";
        public static string itemLinkJewelSocketKey = "JewelSocket";
        public static string itemLinkJewelPParamIDKey = "JewelPParmID";
        public static string itemLinkJewelSocketTypeKey = "JewelSocketType";
        public static string itemLinkJewelEnchantLevelKey = "JewelEnchantLevel";
        public static string itemLinkSubgradeKey = "SubGrade";
        public static string itemLinkAcquireTypeKey = "AcquireType";
        public static string itemLinkExtraLevelKey = "ExtraLevel";
        public static string positionLinkChannelKey = "Ch";
        public static string positionLinkMapIDKey = "MapID";
        public static string positionLinkXKey = "x";
        public static string positionLinkYKey  = "y";
        public static string positionLinkZKey = "z";
        public static string itemLinkGrowthAttributeCountKey = "GrowthAttributeCount";
        public static string itemLinkGrowthAttributeIDKey = "GrowthAttributeID";
        public static string itemLinkGrowthAttributeLevelKey = "GrowthAttributeLevel";
        public static string itemLinkGrowthAttributeExpKey = "GrowthAttributeExp";
        public static string passiveCardPercentage = "grade_percentage:";
        public static string passiveStatValue1 = "stat_value_1:";
        public static string passiveStatValue2 = "stat_value_2:";
        /// <summary>
        /// Case labels in _GetMacroText: 0 compares the map condition of each macro and 1 compares
        /// the dungeon condition.
        /// </summary>
        private const int MAP_TYPE = 0;
        private const int DUNGEON_TYPE = 1;

        /// <summary>
        /// NGUI hex colour used around sender names and position links.
        /// ConvertProudContentsToSystemMessage also passes it into the announcement format strings
        /// as the name colour.
        /// </summary>
        private const string nameColorCode = "92D050";
        private const string postionLinkColorCode = "92D050";
        private const string passiveCardSuperiorColorCode = "E2260C";
        private const int PASSIVECARD_PERCENTAGE_CORRECTION = 100;

        #endregion

        /// <summary>
        /// One bit per ChatMsgType, all set by Init. IsShowChatType reads a bit and
        /// ToggleShowChatType flips it.
        /// </summary>
        System.Collections.BitArray showChatType;
        /// <summary>
        /// Single-slot UI callbacks set through the Register and Unregister pairs below. The
        /// simple-option, window-option and refresh callbacks keep only the first registration
        /// until it is cleared. The repose callback is overwritten by each registration.
        /// </summary>
        private System.Action _simple_chat_option_callback;
        private System.Action _win_chat_option_callback;
        private System.Action _chat_list_repose_callback;
        private System.Action _refreshSimpleChatCallback;
        public static bool OpenedChatUI { get; set; }
        /// <summary>
        /// Whisper target. An index of 0 means no target: ChatMessageWhisper refuses to send, and
        /// the receive paths fill it with the first sender who whispers while the name is empty.
        /// </summary>
        public string destWhisperHeroName = string.Empty;
        public long destWhisperHeroIdx = 0;
        private ChatMsgType _sendedMsgType;

        /// <summary>
        /// Favorite macro indices in display order. They are rebuilt from PlayerPrefs by the
        /// Apply*FavoriteOrder methods and edited by SaveFavoritePreference, which then writes them
        /// back slot by slot.
        /// </summary>
        private List<int> _general_favorite_list;
        private List<int> _user_favorite_list;

        /// <summary>
        /// Null until PrepareUnitHeadupDisplayManager runs, and null again after
        /// CleanUnitHeadupDisplayManager. Callers of the property must handle null.
        /// </summary>
        public PO.UI.UnitChatBubbleManager BubbleManager { get { return _unitChatBubbleManager; } }
        private PO.UI.UnitChatBubbleManager _unitChatBubbleManager;

        /// <summary>
        /// ResetData runs first so that a second Init does not call Dictionary.Add on keys that
        /// already exist, which would throw ArgumentException. The loop starts at 1, so the type
        /// with value 0 gets no list and no listener list.
        /// </summary>
        public void Init() {
            ResetData();
            for (int i = 1; i < (int)ChatMsgType.Max; i++)
            {
                _recvMsgCallbackDict.Add((ChatMsgType)i, new List<Action<ChatData>>());
                _recvChatDataDict.Add((ChatMsgType)i, new List<ChatData>());
            }
            banTime = System.DateTime.Now;
            SetWhisperHero(0, string.Empty);
            // Sized to Max with every bit true, so every type starts out shown.
            showChatType = new System.Collections.BitArray((int)ChatMsgType.Max, true);
            _general_favorite_list = new List<int>();
            _user_favorite_list = new List<int>();
        }

        #region Connector

        /// <summary>
        /// Passes true only after a successful join request. False means the connect failed, the
        /// join failed, or the client was already logged in, so false does not by itself mean
        /// disconnected.
        /// </summary>
        public void TryConnectChatServer(System.Action<bool> callback) {
            // connected, and callback.
            // connecting. wait, and callback.
            // disconnected. try connect, and callback.

            for (int i = 0; i < ChatS2C.Common.RmiIDList.Length; i++)
            {
                // Clears the response lock on every chat RMI id first, so that a lock left from an
                // earlier session does not hold back the join or later requests.
                ResponseLock.Unlock(ChatS2C.Common.RmiIDList[i]);
            }

            // The join carries server group, account, hero, alliance, party, guild, current map
            // and language. A null hero, or missing party or guild data, falls back to an empty
            // name and zero indices.
            System.Action tryLogin = () =>
            {
                var hero = Account.Instance.CurrentHeroData;
                var partyData = hero == null ? null : Account.Instance.PartyDataContainer.GetMemberData(hero.HIDX);
                var guildData = Account.Instance.GuildContainer.MyGuildData;

                Interface.sender<IChatSender>().ReqJoin(
                    SelectServerID, Account.Instance.AccountIDX, Account.Instance.ConnectedHeroIdx, hero == null ? "" : hero.HeroName,
                  (AllianceType)(hero == null ? 0 : hero.AllianceType), partyData == null ? 0 : partyData.partyIDX, guildData == null? 0 : guildData.GIDX, 
                    SingletonMB<World>.Instance.CurrentMapResourceID, (byte)Options.GetLanguageType(),
                (errorResult, chatConfigData) => {
                // On failure the client is marked logged out and disconnected, so the next call
                // goes through the connect branch again instead of only retrying the join.
                if (errorResult != ErrorResult.SUCCESS) {
                    Interface.client<IChat>().IsLogin = false;
                    Interface.client<IChat>().logging("채팅 서버 로그인 실패!!");
                    Interface.client<IChat>().disconnect();
                    // Clearing the history-waiting flag lets TrySendGuildChatHistroy start a new
                    // request later. Without it, the guard in that method would block every
                    // further history request.
                    IsGuildChatHistoryWatting = false;
                    if(callback != null)
                    callback(false);
                }
                else {
                    // The size of the chat server's guild log cache sets the lower bound of the
                    // index range that _sendGuildChatHistroy asks the chat server for.
                    _guildChatLogCachingCount = chatConfigData.GuildChatLogCachingCount;
                    Interface.client<IChat>().IsLogin = true;
                    Interface.client<IChat>().logging("채팅 서버 로그인 성공!!");
                    if(callback != null)
                    callback(true);
                }
                });
            };

            // Not connected: connect first, and log in only from the connect callback, so the join
            // request is issued only after the connection reports success.
            if (!Interface.client<IChat>().isConnected())
            {
                Interface.client<IChat>().connect(serverIP, serverPort, (connected) => {
                    if (connected)
                        tryLogin();
                    else {
                        IsGuildChatHistoryWatting = false;
                        if(callback != null)
                        callback(false);
                    }
                });
            }
            else
            {
                // Connected but not logged in, for example after a failed join that did not
                // disconnect. Only the join is retried.
                if (!Interface.client<IChat>().IsLogin)
                {
                    tryLogin();
                }
                else
                {
                    // Already logged in: nothing is sent, and the callback receives false.
                    IsGuildChatHistoryWatting = false;
                    Interface.client<IChat>().logging("채팅 서버에 이미 접속되어 있다!!");
                    if(callback != null)
                    callback(false);
                }
            }
            
        }

        #endregion Connector

        #region ban
        /// <summary>
        /// Moment until which chatting is blocked. IsBan compares it with the current local time,
        /// and the link senders refuse to send before it.
        /// </summary>
        private System.DateTime banTime; //Ban 정보 
        public System.DateTime GetBadTime() { return banTime; }

        #endregion ban

        /// <summary>
        /// Creates the speech-bubble manager once. Repeated calls keep the existing instance and do
        /// not call Init again.
        /// </summary>
        public void PrepareUnitHeadupDisplayManager()
        {
            if(_unitChatBubbleManager == null)
            {
                _unitChatBubbleManager = new PO.UI.UnitChatBubbleManager();
                _unitChatBubbleManager.Init();
            }
        }

        /// <summary>
        /// Clears and drops the manager. lateUpdate does nothing until
        /// PrepareUnitHeadupDisplayManager creates it again.
        /// </summary>
        public void CleanUnitHeadupDisplayManager()
        {
            if(_unitChatBubbleManager != null)
            {
                _unitChatBubbleManager.Clear();
            }
            _unitChatBubbleManager = null;
        }

        /// <summary>
        /// Per-frame forward of the elapsed time to the bubble manager, skipped while it does not
        /// exist.
        /// </summary>
        public void lateUpdate(float delta_time)
        {
            if(_unitChatBubbleManager != null) {
                _unitChatBubbleManager.lateUpdate(delta_time);
            }
        }

        #region Send Messages

        /// <summary>
        /// True while the current time has not passed banTime. Right after SetBan this holds for
        /// the whole ban window.
        /// </summary>
        public bool IsBan()
        {
            return (banTime >= System.DateTime.Now);
        }

        /// <summary>
        /// With isNormal the raw text is wrapped as
        /// T:0|L:&lt;code&gt;|C:&lt;index&gt;|M:&lt;text&gt;; with index -1 and text hi that gives
        /// T:0|L:&lt;code&gt;|C:-1|M:hi. Link senders pass false because their text is already a
        /// complete payload. An index above -1 makes receivers show the macro text instead of M.
        /// </summary>
        public void ChatMessageMegaphone(string msg, bool isNormal = true, int index = -1, System.Action<string> sendMessageCallback = null) {
            // Built as a closure so the same send can run either right away or later, from the
            // reconnect callback.
            Action sendMessage = () => {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml), 
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }
                // Megaphone messages go through sendMegaphoneMessage, which asks the game server
                // to spend the megaphone rather than posting straight to a chat channel.
                _sendedMsgType = ChatMsgType.MEGAPHONE;
                sendMegaphoneMessage(_sendedMessage, sendMessageCallback);
            };

            // Disconnected: try one connect and send only if it succeeds. On failure the notice
            // box shows the chat-ban text.
            if(!IsEnableChat())
            {
                TryConnectServer((isConnected) => {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                    }
                });
                // Return here because the send, if it happens at all, runs from the connect
                // callback.
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Same wrapping as the megaphone variant. The text goes to the alliance channel given by
        /// the current hero's alliance type.
        /// </summary>
        public void ChatMessageNormal(string msg, bool isNormal = true, int index = -1, System.Action<string> sendMessageCallback = null)
        {
            Action sendMessage = () => {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml),
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }

                _sendedMsgType = ChatMsgType.ALLIANCE;
                // Requires a loaded current hero, whose AllianceType is read when the closure
                // runs.
                Interface.sender<IChatSender>().ReqAlliance(SelectServerID, Singleton<Account>.Instance.CurrentHeroData.AllianceType, _sendedMessage, sendMessageCallback);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                });
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Same wrapping and reconnect handling. Field chat is addressed by the resource ID of the
        /// current map info.
        /// </summary>
        public void ChatMessageField(string msg, bool isNormal = true, int index = -1, System.Action<string> sendMessageCallback = null)
        {
            Action sendMessage = () => {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml),
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }

                _sendedMsgType = ChatMsgType.FIELD;

                // The map resource ID is read when the closure runs, so a send delayed by a
                // reconnect uses the map current at that moment.
                Interface.sender<IChatSender>().ReqArea(SelectServerID, SingletonMB<World>.Instance.CurrentMapInfo.ResourceID, _sendedMessage, sendMessageCallback);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                });
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Returns false only when the player has no guild data, a guild index of zero or less, or
        /// is still an applicant. True means the send was started or queued behind a reconnect, not
        /// that it arrived. Link senders switch the chat tab only on true.
        /// </summary>
        public bool ChatMessageGuild(string msg, bool isNormal = true, int index = -1, System.Action<string> sendMessageCallback = null)
        {
            var guildData = Account.Instance.GuildContainer.MyGuildData;
            if (guildData == null || guildData.GIDX <= 0 || Account.Instance.GuildContainer.IsApplicant) // 길드원이 아 님
            {
                // MB_ErrorMessage + 가입 오류
                var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_JOIN_GUILD);
                MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return false;
            }

            // The guild index is captured before the closure, so a send delayed by a reconnect
            // still uses it.
            long guildidx = guildData.GIDX;

            Action sendMessage = () => {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage =_sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml),
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }
                _sendedMsgType = ChatMsgType.GUILD;
                Interface.sender<IChatSender>().ReqGuild(SelectServerID, guildidx, _sendedMessage, sendMessageCallback);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                });
                return true;
            }

            sendMessage();
            return true;
        }

        /// <summary>
        /// Like the guild variant, false means the hero is not a party member and callers do not
        /// switch chat tabs. True does not confirm delivery.
        /// </summary>
        public bool ChatMessageParty(string msg, bool isNormal = true, int index = -1, System.Action<string> sendMessageCallback = null)
        {
            var heroIdx = Account.Instance.CurrentHeroData.HIDX;
            if (!Account.Instance.PartyDataContainer.IsPartyMember(heroIdx)) // 파티원이 아 님
            {
                // MB_ErrorMessage + 가입 오류
                var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_JOIN_PARTY);
                MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return false;
            }

            Shared.HeroData hero = Account.Instance.CurrentHeroData;
		    // A party index of 0 is sent when no member data exists for the hero.
		    PartyData partyData = hero == null ? null : Account.Instance.PartyDataContainer.GetMemberData(hero.HIDX);
            int partyIdx = partyData == null ? 0 : partyData.partyIDX;

            Action sendMessage = () => {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml),
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }
                _sendedMsgType = ChatMsgType.PARTY;

                Interface.sender<IChatSender>().ReqParty(SelectServerID, partyIdx, _sendedMessage, sendMessageCallback);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                });
                return true;
            }

            sendMessage();
            return true;
        }

        /// <summary>
        /// Needs a target set through SetWhisperHero. With index 0 the no-target notice is shown
        /// and nothing is sent, before any connection check.
        /// </summary>
        public void ChatMessageWhisper(string msg, bool isNormal = true, int index=-1, System.Action<string> sendMessageCallback = null)
        {
            if (destWhisperHeroIdx == 0)
            {
                var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_EXIST_DEST_WHISPER_USER);
                MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }


            Action sendMessage = () =>
            {
                _sendedMessage = msg;
                if (isNormal)
                {
                    _sendedMessage = string.Format("{0}:{1}|{2}:{3}|{4}:{5}|{6}:{7}",
                        userChatMessageTypeKey, (int)(UserChatMessageType.Noraml),
                        languageTypeKey, Utility.CheckLanguageCode(TalionUtilPlugin.GetLanguageCode()),
                        generalChatMacroKey, index,
                        normalMessageKey, msg);
                }

                _sendedMsgType = ChatMsgType.WHISPER;
                // The target index is read when the closure runs, so changing the target while a
                // reconnect is pending changes the recipient.
                Interface.sender<IChatSender>().ReqWhisper(SelectServerID, destWhisperHeroIdx, _sendedMessage, sendMessageCallback);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                    else
                    {
                        // MB_ErrorMessage + 채팅 금지 문구
                        var title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                        var content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CHAT_BAN);
                        MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                });
                return;
            }

            sendMessage();
        }

        #endregion Send Messages
        
        #region Proud Messages

        /// <summary>
        /// Builds a fixed-layout boast for an item: message_id, hero index and name, item id,
        /// enchant and break count, then exactly 7 option pairs, subgrade, acquire type, extra
        /// level, extra socket count, 6 unique option pairs, one unique skill with 4 values, 4
        /// jewel slots and the contents value, followed by a variable growth block. Missing entries
        /// are written as zero so every field keeps its position. The receiver reads fields by
        /// index, so this order must match its pattern list.
        /// </summary>
        public void ChatMessageProud(Item item, int contents)
        {
            Action sendMessage = () =>
            {
                Shared.HeroData hero = Singleton<Account>.Instance.CurrentHeroData;
                int optionLength = item.OptionList.Count;
                // The first five fields end with a pipe and the sixth has none. From the option
                // loop on, each field starts with a pipe, so splitting on pipes gives one segment
                // per field, for example
                // message_id:<id>|hero_idx:<hidx>|...|ibc:<count>|iopid1:...
                string proudMessage = string.Format("{0}:{1}|", "message_id", (int)(PParam3.PParamData_One._ID_SystemMessage.SystemMessage_ItemAnnounces));
                proudMessage += string.Format("{0}{1}|", ChatManager.heroIDXKey, hero.HIDX);
                proudMessage += string.Format("{0}{1}|", ChatManager.heroNameKey, hero.HeroName);
                proudMessage += string.Format("{0}{1}|", ChatManager.itemPParmIDKey, item.PParamID);
                proudMessage += string.Format("{0}{1}|", ChatManager.itemEnchatnLevelKey, item.EnchantLV);
                proudMessage += string.Format("{0}{1}",  ChatManager.itemBreakCountKey, item.BreakLimitCount);
                // Seven option slots take indices 6 to 19 after splitting. An item with 3 options
                // writes zeros into slots 4 to 7.
                for (int i = 0; i < 7; ++i)
                {
                    int pParamID = 0;
                    int ratio = 0;

                    if (i < optionLength)
                    {
                        pParamID = item.OptionList[i].PParamID;
                        ratio = item.OptionList[i].Ratio;
                    }

                    // iopid plus the slot number plus a colon gives iopid1: to iopid7:, the same
                    // text as itemOptionPParamIDKey_1 and its siblings in the receiver's pattern
                    // list.
                    proudMessage += string.Format("|{0}{1}:{2}", "iopid", i + 1, pParamID);
                    proudMessage += string.Format("|{0}{1}:{2}", "ior", i + 1, ratio);
                }
                // Indices 20 to 23 on the receiving side. The receiver narrows 20 and 21 to a
                // byte.
                proudMessage += string.Format("|{0}{1}", ChatManager.itemSubGrade, item.SubGrade);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemAcquireType, item.AcquireType);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemExtraLevel, item.ExtraLevel);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemExtraSocketCount, item.DBData.ExtraSocketCount);

                int uniqueOptionLength = item.UniqueOptionList.Count;
                // Six unique option slots, indices 24 to 35, padded with zeros like the normal
                // options.
                for (int i = 0; i < 6; ++i)
                {
                    int pParamID = 0;
                    int ratio = 0;

                    if (i < uniqueOptionLength)
                    {
                        pParamID = item.UniqueOptionList[i].PParamID;
                        ratio = item.UniqueOptionList[i].Ratio;
                    }

                    proudMessage += string.Format("|{0}{1}:{2}", "uopid", i + 1, pParamID);
                    proudMessage += string.Format("|{0}{1}:{2}", "uor", i + 1, ratio);
                }

                // Only the first unique option skill is announced. Its effect values are copied,
                // or padded with zeros, to exactly four, so the four value fields below always
                // exist and EffectValues[3] can be indexed.
                Shared.OptionSkillData optionSkillData = new Shared.OptionSkillData();
                if (item.UniqueOptionSkillList.Count > 0)
                {
				    Shared.OptionSkillData skillData = item.UniqueOptionSkillList.GetFirst<Shared.OptionSkillData>();
                    optionSkillData.PParamID = skillData.PParamID;
                    optionSkillData.Prop = skillData.Prop;
                    optionSkillData.Level = skillData.Level;
                    optionSkillData.elememtal = skillData.elememtal;

                    for (int i = 0; i < 4; i++)
                    {
                        if (skillData.EffectValues.Count > i) optionSkillData.EffectValues.Add(skillData.EffectValues[i]);
                        else optionSkillData.EffectValues.Add(0);
                    }
                }
                else
                {
                    optionSkillData.EffectValues = new List<int>();
                    for (int i = 0; i < 4; i++)
                        optionSkillData.EffectValues.Add(0);
                }
                // Indices 36 to 43: skill id, prob, level, elemental, then the four effect values.
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillPParmIDKey, optionSkillData.PParamID);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillProb, optionSkillData.Prop);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillLevel, optionSkillData.Level);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillElemental, optionSkillData.elememtal);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillValue_1, optionSkillData.EffectValues[0]);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillValue_2, optionSkillData.EffectValues[1]);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillValue_3, optionSkillData.EffectValues[2]);
                proudMessage += string.Format("|{0}{1}", ChatManager.itemUniqueSkillValue_4, optionSkillData.EffectValues[3]);

                // Four jewel slots of four fields each take indices 44 to 59. A missing slot
                // writes zeros for all four fields.
                int jewelCount = item.DBData.JewelLinkList.Count;
                for (int i = 0; i < 4; ++i)
                {
                    int socketNumber = 0;
                    int itemPParamID = 0;
                    int socketType = 0;
                    int enchantLv = 0;
                    if (i < jewelCount)
                    {
                        socketNumber = item.DBData.JewelLinkList[i].Socket;
                        socketType = item.DBData.JewelLinkList[i].SocketType;
                        // A socketed jewel's id and enchant are looked up in the player's own
                        // inventory by item index, so the jewel must be present in ItemContainer.
                        if(item.DBData.JewelLinkList[i].ItemIdx != Constants.INVALID_ITEM_IDX) {
                            var jewel = Account.Instance.ItemContainer.GetItemByIdx(item.DBData.JewelLinkList[i].ItemIdx);
                            itemPParamID = jewel.PParamID;
                            enchantLv = jewel.EnchantLV;
                        }
                    }

                    proudMessage += string.Format("|{0}{1}:{2}", itemJewelSocketKey, i + 1, socketNumber);
                    proudMessage += string.Format("|{0}{1}:{2}", itemJewelPParamIDKey, i + 1, itemPParamID);
                    proudMessage += string.Format("|{0}{1}:{2}", itemJewelSocketTypeKey, i + 1, socketType);
                    proudMessage += string.Format("|{0}{1}:{2}", itemJewelEnchantLevelKey, i + 1, enchantLv);

                }

                // Index 60 holds the contents value, which the receiver uses as the event type
                // that selects the announcement text.
                proudMessage += string.Format("|{0}{1}", ChatManager.fromContentsKey, contents);
                // Index 61 holds the growth attribute count. Each attribute then adds id, level
                // and exp at 62, 63, 64, then 65, 66, 67, and so on. The receiver maps these back
                // onto the three growth keys by cycling.
                int growthAttributeDataCount = item.GrowthAttributeDataList.Count;
                proudMessage += string.Format($"|{growthAttributePParamCountKey}{growthAttributeDataCount}");
                for (int growthAttributeIndex = 0; growthAttributeIndex < growthAttributeDataCount; growthAttributeIndex++)
                {
                    proudMessage += string.Format($"|{growthAttributePParamIDKey}{item.GrowthAttributeDataList[growthAttributeIndex].AttrPParamID}");
                    proudMessage += string.Format($"|{growthAttributePParamLevelKey}{item.GrowthAttributeDataList[growthAttributeIndex].GrowthLevel}");
                    proudMessage += string.Format($"|{growthAttributePParamExpKey}{item.GrowthAttributeDataList[growthAttributeIndex].GrowthExp}");
                }

                // 1 is passed as the system message type, which only the socket path forwards. The
                // hero's alliance type selects where the boast goes.
                sendBoastingMessage(1, Singleton<Account>.Instance.CurrentHeroData.AllianceType, proudMessage);
            };

            // Boasts are sent only when already connected or after a successful reconnect. A
            // failed reconnect is silent and shows no notice box.
            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                });
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Only four fields are written. The receiver reads the spell pattern id at index 3 and the
        /// hero index and name at 1 and 2.
        /// </summary>
        public void ChatMessageProudSpellPattern(int pparamID)
        {
            Action sendMessage = () =>
            {
                Shared.HeroData hero = Singleton<Account>.Instance.CurrentHeroData;
                // Each field ends with a pipe, so the split on the receiving side also yields a
                // trailing empty segment, which is not read.
                string proudMessage = string.Format("{0}:{1}|", "message_id", (int)(PParam3.PParamData_One._ID_SystemMessage.SystemMessage_SpellPattern));
                proudMessage += string.Format("{0}{1}|", ChatManager.heroIDXKey, hero.HIDX);
                proudMessage += string.Format("{0}{1}|", ChatManager.heroNameKey, hero.HeroName);
                proudMessage += string.Format("{0}{1}|", ChatManager.spellPatternPParmIDKey, pparamID);

                sendBoastingMessage(1, Singleton<Account>.Instance.CurrentHeroData.AllianceType, proudMessage);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                });
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Writes card id, percentage and two stat values at indices 3 to 6.
        /// ConvertProudContentsToSystemMessage relabels those slots with the passive card keys
        /// before formatting.
        /// </summary>
        public void ChatMessageProudPassiveCard(int pparamID, float percentage, int stat_value1, int stat_value2)
        {
            Action sendMessage = () =>
            {
                Shared.HeroData hero = Singleton<Account>.Instance.CurrentHeroData;
                string proudMessage = string.Format("{0}:{1}|", "message_id", (int)(PParam3.PParamData_One._ID_SystemMessage.SystemMessage_PassiveCard));
                proudMessage += string.Format("{0}{1}|", ChatManager.heroIDXKey, hero.HIDX);
                proudMessage += string.Format("{0}{1}|", ChatManager.heroNameKey, hero.HeroName);
                proudMessage += string.Format("{0}{1}|", ChatManager.passiveCardPParmIDKey, pparamID);
                // The percentage keeps one decimal and is truncated, not rounded: 0.12345 times
                // 1000 is 123.45, truncated to 123, divided by 10 gives 12.3.
                proudMessage += string.Format("{0}{1}|", ChatManager.passiveCardPercentage, System.Math.Truncate(percentage * 1000) / 10);
                proudMessage += string.Format("{0}{1}|", ChatManager.passiveStatValue1, stat_value1);
                proudMessage += string.Format("{0}{1}|", ChatManager.passiveStatValue2, stat_value2);

                sendBoastingMessage(1, Singleton<Account>.Instance.CurrentHeroData.AllianceType, proudMessage);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) =>
                {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                });
                return;
            }

            sendMessage();
        }

        /// <summary>
        /// Sent with 3 as the system message type and with the guild index cast to byte in the
        /// alliance argument. The receiver recognises two donation ids and files those entries
        /// under guild chat.
        /// </summary>
        public void ChatMessageGuildDonationProud(int guildDonationId)
        {
            Action sendMessage = () =>
            {
                Shared.HeroData hero = Singleton<Account>.Instance.CurrentHeroData;
                string proudMessage = string.Format("{0}:{1}|", "message_id", (int)(PParam3.PParamData_One._ID_SystemMessage.SystemMessage_GuildDiaDonation));
                proudMessage += string.Format("{0}{1}|", ChatManager.heroIDXKey, hero.HIDX);
                proudMessage += string.Format("{0}{1}|", ChatManager.heroNameKey, hero.HeroName);
                proudMessage += string.Format("{0}{1}|", ChatManager.guildDonationPParamIDKey, guildDonationId);

                // Requires guild data when the closure runs, since MyGuildData is dereferenced
                // without a check here.
                sendBoastingMessage(3, (byte)Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX, proudMessage);
            };

            if (!IsEnableChat())
            {
                TryConnectServer((isConnected) => {
                    if (isConnected)
                    {
                        sendMessage();
                    }
                });
                return;
            }

            sendMessage();
        }

        #endregion Proud Messages

        #region Chat Response
        /// <summary>
        /// The shared constant's value is divided by 1000 and added to the current time as seconds.
        /// For example, 30000 gives a 30 second window. The remaining time is then pushed as system
        /// message 247469.
        /// </summary>
        public void SetBan()
        {
            var banData = PParam.Instance.GetData_ShareConstant(85695);
            banTime = System.DateTime.Now.AddSeconds(banData.Value / 1000);
            var rBanTime = banTime.Subtract(System.DateTime.Now).Seconds;

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(247469, rBanTime);
        }

        /// <summary>
        /// Acts only on failures. A ban result sets banTime the same way as SetBan. A missing
        /// whisper target clears the target and refreshes the chat window's name field. A blocked
        /// target shows a notice. Other error codes are ignored.
        /// </summary>
        public void ReceivedSendResult(ErrorResult result)
        {
            if (result != ErrorResult.SUCCESS)
            {
                if (result == ErrorResult.FAILED_CHAT_BAN)
                {
                    var banData = PParam.Instance.GetData_ShareConstant(85695);
                    banTime = System.DateTime.Now.AddSeconds(banData.Value / 1000);
                    var rBanTime = banTime.Subtract(System.DateTime.Now).Seconds;

                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(247469, rBanTime);
                }
                else if (result == ErrorResult.FAILED_NOT_EXIST_CHAT_USER)
                {
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    string content = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_EXIST_DEST_WHISPER_USER);
                    MessageBoxManager.Instance.Show(title, content, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    // Clearing the target makes the next whisper show the no-target notice until a
                    // new target is chosen.
                    SetWhisperHero(0, string.Empty);
                    var chattingWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
                    chattingWindow.RefreshWhisperDestName(this.destWhisperHeroName);
                }
                else if (result == ErrorResult.FAILED_BLOCKED_HERO)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_WHISPER2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                }
                return;
            }
        }

        /// <summary>
        /// Turns a server chat record into a ChatData. It is dropped if the sender is blocked, the
        /// whisper option check says so, or the payload fails to parse; otherwise it is stored and
        /// announced.
        /// </summary>
        public void ReceivedMessageNormal(long chatIndex, bool isHistory, Shared.ChatData recvChatData)
        {
            if (Account.Instance.FriendContainer.GetBlockDataByIdx(recvChatData.FromHIDX) != null)
                return;

            // Own messages and history are marked as already read, so they do not count in
            // GetNotReadCount.
            bool isMine = (recvChatData.FromHIDX == Account.Instance.CurrentHeroData.HIDX);

            ChatData chatData = new ChatData();
            chatData.chatIndex = chatIndex;
            chatData.isMine = isMine;
            chatData.alreadyRead = (isMine || isHistory);
            chatData.senderName = recvChatData.FromHeroName;
            chatData.srcMessage = recvChatData.Content;
            chatData.refHeroIdx = recvChatData.FromHIDX;
            chatData.recvServerTime = System.DateTime.Now;
            chatData.recvClientTime = System.DateTime.UtcNow;
            chatData.isHistory = isHistory;
            // Defaults to the player's own language. ParseUserChatMessage replaces it with the
            // sender's L field for normal messages.
            chatData.languageType = Options.TransCurLanguageTypeToISO639Code();

            // Normal chats map by channel. Any channel other than alliance, party or guild is
            // stored as field chat.
            if (recvChatData.ChatType == ChatType.Normal)
            {
                if (recvChatData.ChannelType == ChannelType.Alliance)
                {
                    chatData.messageType = ChatMsgType.ALLIANCE;
                }
                else if (recvChatData.ChannelType == ChannelType.Party)
                {
                    chatData.messageType = ChatMsgType.PARTY;
                }
                else if (recvChatData.ChannelType == ChannelType.Guild)
                {
                    chatData.messageType = ChatMsgType.GUILD;
                }
                else
                {
                    chatData.messageType = ChatMsgType.FIELD;
                }
            }
            else if (recvChatData.ChatType == ChatType.Whisper)
            {
                // Whispers are dropped when Heroes.CheckGameOptionType returns true for the sender
                // and the whisper game option.
                if (PO.Logic.Heroes.CheckGameOptionType(recvChatData.FromHIDX, PParam3.PParamData_One.GameOptionType.Option_Game_Whisper))
                    return;

                chatData.messageType = ChatMsgType.WHISPER;
                // With no target name yet, the first incoming whisper sender becomes the reply
                // target.
                if (string.IsNullOrEmpty(destWhisperHeroName))
                {
                    SetWhisperHero(recvChatData.FromHIDX, recvChatData.FromHeroName);
                }
            }
            else if (recvChatData.ChatType == ChatType.Megaphone)
            {
                chatData.messageType = ChatMsgType.MEGAPHONE;
            }
            
            // Payloads without a pipe after the T field, or with too few fields for their type,
            // are dropped here before anything is stored.
            if (!ParseUserChatMessage(chatData))
                return;

            AddNewChatData(chatData);

            // notify added message
            // go WinChatting
            Notification(chatData.messageType, chatData);
        }

        /// <summary>
        /// Tracks the highest guild chat index seen, which _sendGuildChatHistroy treats as the top
        /// of the chat server's cached range. History replies also pass through here and can raise
        /// it.
        /// </summary>
        public void ReceivedMessageGuild(long chatIndex, bool isHistory, Shared.ChatData recvChatData)
        {
            _chatSeverGuildChatHistoryMaxIndex = System.Math.Max(chatIndex, _chatSeverGuildChatHistoryMaxIndex);
            ReceivedMessageNormal(chatIndex, isHistory, recvChatData);
        }

        /// <summary>
        /// Whisper entry point that takes sender fields instead of a ChatData. No chat index is set
        /// and the entry is not marked as history. The same block, option and parse checks apply as
        /// in ReceivedMessageNormal.
        /// </summary>
        public void ReceivedMessageWhisper(string from_hero_name, long from_hero_idx, string content)
        {
            if (Account.Instance.FriendContainer.GetBlockDataByIdx(from_hero_idx) != null)
                return;

            if (PO.Logic.Heroes.CheckGameOptionType(from_hero_idx, PParam3.PParamData_One.GameOptionType.Option_Game_Whisper))
                return;

            UnityEngine.Debug.Log(string.Format("recv whisper:{0} {1} {2}", from_hero_name, from_hero_idx, content));

            ChatData chatData = new ChatData();
            chatData.isMine = false;
            chatData.alreadyRead = false;
            chatData.senderName = from_hero_name;
            chatData.srcMessage = content;
            chatData.refHeroIdx = from_hero_idx;
            chatData.messageType = ChatMsgType.WHISPER;
            chatData.recvServerTime = System.DateTime.Now;
            chatData.recvClientTime = System.DateTime.UtcNow;
            chatData.languageType = Options.TransCurLanguageTypeToISO639Code();

            // Same rule as the normal path: the first whisperer becomes the reply target only
            // while no target name is set.
            if( string.IsNullOrEmpty(destWhisperHeroName))
            {
                SetWhisperHero(from_hero_idx, from_hero_name);
            }

            if (!ParseUserChatMessage(chatData))
                return;

            AddNewChatData(chatData);

            // notify added message
            // go WinChatting
            Notification(ChatMsgType.WHISPER, chatData);
        }

        /// <summary>
        /// NOTICE content is treated as a boast payload, converted to display text, and also
        /// returned through convertedProudMessage. Other types pass through unchanged. Nothing is
        /// stored or announced when the result is empty, which is how a boast with an unknown item
        /// id is discarded.
        /// </summary>
        public void ReceivedMessageSystem(string content, ChatMsgType chatMsgType, out string convertedProudMessage, int uiDepth = 580)
        {
            ChatData chatData = new ChatData();
            chatData.isMine = false;
            chatData.alreadyRead = false;
            chatData.senderName = "";
            chatData.srcMessage = content;
            chatData.recvServerTime = System.DateTime.Now;
            chatData.recvClientTime = System.DateTime.UtcNow;
            chatData.UIDepth = uiDepth;
            chatData.messageType = chatMsgType;
            chatData.languageType = Options.TransCurLanguageTypeToISO639Code();
            
            // The conversion can also change messageType, as guild donations do, so storage and
            // notification use the converted entry's type.
            if (chatMsgType == ChatMsgType.NOTICE)
            {
                ConvertProudContentsToSystemMessage(ref chatData);
                convertedProudMessage = chatData.srcMessage;
            }
            else
            {
                convertedProudMessage = content;
            }

            // Storage and listeners follow chatData.messageType, not the chatMsgType argument.
            if (!string.IsNullOrEmpty(convertedProudMessage))
            {
                AddNewChatData(chatData);
                Notification(chatData.messageType, chatData);
            }
        }

        
        #endregion Chat Response

        /// <summary>
        /// Adding the same delegate twice is ignored. The type must have a list created by Init, or
        /// the indexer throws.
        /// </summary>
        public void RegisterCallbackMessageReceived(ChatMsgType type, Action<ChatData> callback)
        {
            if (!_recvMsgCallbackDict[type].Contains(callback))
            {
                _recvMsgCallbackDict[type].Add(callback);
            }
        }

        public void UnregisterCallbackMessageReceived(ChatMsgType type, Action<ChatData> callback)
        {
            if (_recvMsgCallbackDict[type].Contains(callback))
            {
                _recvMsgCallbackDict[type].Remove(callback);
            }
        }

        /// <summary>
        /// Keeps only the first registration. A second window must unregister the first before its
        /// own callback takes effect.
        /// </summary>
        public void RegisterCallbackApplySimpleChatOption( System.Action callback) {
            if (_simple_chat_option_callback == null)
                _simple_chat_option_callback = callback;
        }

        public void UnregisterCallbackApplySimpleChatOption() {
            _simple_chat_option_callback = null;
        }

        public void RegisterCallbackApplyWinChatOption( System.Action callback) {
            if (_win_chat_option_callback == null)
                _win_chat_option_callback = callback;
        }

        public void UnregisterCallbackApplyWinChatOption() {
            _win_chat_option_callback = null;
        }

        /// <summary>
        /// Unlike the other single callbacks, this one overwrites any earlier registration.
        /// </summary>
        public void RegisterCallbackChatListRepose(System.Action callback) {
            _chat_list_repose_callback = callback;
        }

        public void UnregisterCallbackChatListRepose() {
            _chat_list_repose_callback = null;
        }

        /// <summary>
        /// Triggers the list re-layout. Guild history replies call it with IsChatHistoryMode set to
        /// true.
        /// </summary>
        public void ChatListRepose() {
            if(_chat_list_repose_callback != null)
                _chat_list_repose_callback();
        }

        public void ApplySimpleChatOption() {
            if( _simple_chat_option_callback != null)
                _simple_chat_option_callback();
        }

        public void ApplyWinChatOption() {
            if (_win_chat_option_callback != null)
                _win_chat_option_callback();
        }

        public void RegisterCallbackRefreshSimpleChat(System.Action callback) {
            if (_refreshSimpleChatCallback == null)
                _refreshSimpleChatCallback = callback;
        }

        public void UnregisterCallbackRefreshSimpleChat() {
            _refreshSimpleChatCallback = null;
        }

        /// <summary>
        /// Invokes the field without a null check, so a callback must be registered before this is
        /// called.
        /// </summary>
        public void RefreshSimpleChat() {
            _refreshSimpleChatCallback();
        }

        /// <summary>
        /// Returns the stored list itself, so callers that modify it change the manager's data.
        /// NONE and Max return null; any other type without a list throws.
        /// </summary>
        public List<ChatData> GetListChatDataInfo(ChatMsgType type)
        {
            if( (type == ChatMsgType.NONE)|| (type == ChatMsgType.Max))
            {
                return null;
            }

            return _recvChatDataDict[type];
        }

        /// <summary>
        /// Returns a new list of the live entries only, so changing it does not affect storage.
        /// </summary>
        public List<ChatData> GetListChatDataInfoWithOutHistroy(ChatMsgType type)
        {
            if ((type == ChatMsgType.NONE) || (type == ChatMsgType.Max))
            {
                return null;
            }

            return _recvChatDataDict[type].FindAll(x => { return x.isHistory == false; });
        }

        /// <summary>
        /// Returns the first stored entry of the type whose sender index matches, or null when the
        /// type has no list or no entry matches.
        /// </summary>
        public ChatData GetChatDataFromHeroIdx(ChatMsgType type, long heroIdx)
        {
            List<ChatData> chatDatas;
            if (!_recvChatDataDict.TryGetValue(type, out chatDatas))
            {
                return null;
            }

            return chatDatas.Find(v => { return v.refHeroIdx == heroIdx; });
        }

        /// <summary>
        /// Empties every list and then removes all keys. Until Init runs again, any member that
        /// indexes by type throws KeyNotFoundException, and listeners held by other objects are
        /// lost.
        /// </summary>
        public void ResetData()
        {
            for (int i = 1; i < (int)ChatMsgType.Max; i++)
            {
                List<Action<ChatData>> callbackList;
                if (_recvMsgCallbackDict.TryGetValue((ChatMsgType)i, out callbackList))
                {
                    callbackList.Clear();
                }

                List<ChatData> chatList;
                if (_recvChatDataDict.TryGetValue((ChatMsgType)i, out chatList))
                {
                    chatList.Clear();
                }
            }

            // Removing the keys is why Init can add them again without a duplicate-key error.
            _recvMsgCallbackDict.Clear();
            _recvChatDataDict.Clear();
            _sendedMessage = "";
            _sendedMsgType = ChatMsgType.NONE;
        }

        /// <summary>
        /// Drops listeners only. Stored messages and the dictionary keys stay, so lookups keep
        /// working and history survives a map change.
        /// </summary>
        public void ResetMap()
        {
            for (int i = 1; i < (int)ChatMsgType.Max; i++)
            {
                ChatMsgType chatType = (ChatMsgType)i;                
                List<Action<ChatData>> callbackList;
                if (_recvMsgCallbackDict.TryGetValue(chatType, out callbackList))
                {
                    callbackList.Clear();
                }
            }
        }

        /// <summary>
        /// For SYSTEM, counts unread SYSTEM and NOTICE entries together. Other types count unread
        /// entries that pass the language filter bitmask from Options.
        /// </summary>
        public int GetNotReadCount(ChatMsgType type)
        {
            int notReadCount = 0;
            // NOTICE boasts have no filter of their own here and are counted under SYSTEM.
            if( type == ChatMsgType.SYSTEM)
            {
                List<ChatData> tempList = _recvChatDataDict[ChatMsgType.SYSTEM];
                List<ChatData> tempList2 = _recvChatDataDict[ChatMsgType.NOTICE];
                for (int index = 0; index < tempList.Count; index++)
                {
                    if (tempList[index].alreadyRead == false)
                    {
                        notReadCount++;
                    }
                }

                for (int index = 0; index < tempList2.Count; index++)
                {
                    if (tempList2[index].alreadyRead == false)
                    {
                        notReadCount++;
                    }
                }
            }
            else
            {
                // A language that translates to a LanguageType needs its bit set: type value 3
                // gives mask 1<<3, which is 8, and the entry counts only if the filter ANDed with
                // 8 equals 8.
                int languageFilter = -1;
                int languageFilterArray = Options.GetLanguageFilter();
                List<ChatData> tempList = _recvChatDataDict[type];
                for (int index = 0; index < tempList.Count; index++)
                {
                    PParam3.PParamData_One.LanguageType languageType = PParam3.PParamData_One.LanguageType.LT_English;
                    if ( Options.TranslateLanguageType( tempList[index].languageType, out languageType))
                    {
                        languageFilter = (1 << (int)(languageType));
                        if ( tempList[index].alreadyRead == false && ((languageFilterArray & languageFilter) == languageFilter))
                        {
                            notReadCount++;
                        }
                    } else if( Options.GetMyLanguageCode() == tempList[index].languageType)
                    {
                        // Reached when the code does not translate but equals the player's own
                        // code. Such entries count whenever unread, with no filter bit checked.
                        if (tempList[index].alreadyRead == false)
                        {
                            notReadCount++;
                        }
                    }
                    else
                    {
                        // Any other untranslatable code falls under the LT_ETC bit.
                        languageFilter = (1 << (int)(PParam3.PParamData_One.LanguageType.LT_ETC));
                        if (tempList[index].alreadyRead == false && ((languageFilterArray & languageFilter) == languageFilter))
                        {
                            notReadCount++;
                        }
                    }
                }
            }

            return notReadCount;
        }

        /// <summary>
        /// Index 0 with an empty name clears the target. Both receive paths test the name, while
        /// the send paths test the index.
        /// </summary>
        public void SetWhisperHero(long heroIdx, string name)
        {
            destWhisperHeroIdx = heroIdx;
            destWhisperHeroName = name;
        }

        /// <summary>
        /// SYSTEM and NOTICE share one label. Types not listed return an empty string.
        /// </summary>
        public static string GetChannelString(ChatMsgType type)
        {
            switch (type)
            {
                case ChatMsgType.MEGAPHONE:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE);
                case ChatMsgType.ALLIANCE:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_ALLIANCE);
                case ChatMsgType.FIELD:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_FIELD);
                case ChatMsgType.WHISPER:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER);
                case ChatMsgType.PARTY:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_PARTY);
                case ChatMsgType.GUILD:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_GUILD);
                case ChatMsgType.SYSTEM:
                case ChatMsgType.NOTICE:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_SYSTEM);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Entries are normally appended. An entry whose chatIndex is below the first stored
        /// entry's, as with history fetched backwards, is inserted at the front so the list stays
        /// ordered by index.
        /// </summary>
        private void AddNewChatData(ChatData newChatData)
        {
            ChatData topChatData = null;
            if (_recvChatDataDict[newChatData.messageType].Count > 0)
            {
                topChatData = _recvChatDataDict[newChatData.messageType][0];
            }

            bool checkReverseAddOrder = false;
            // Compares only with the first entry, so a history batch fed from newest to oldest
            // keeps prepending.
            if(topChatData != null && topChatData.chatIndex > newChatData.chatIndex)
            {
                checkReverseAddOrder = true;
            }

            if (checkReverseAddOrder)
            {
                _recvChatDataDict[newChatData.messageType].Insert(0, newChatData);
            }
            else
            {
                _recvChatDataDict[newChatData.messageType].Add(newChatData);
            }

            // The oldest entry at index 0 is dropped once the count after adding reaches
            // Config.ChatDisplayCount. With a limit of 100, the list holds 99.
            if (Config.ChatDisplayCount <= _recvChatDataDict[newChatData.messageType].Count)
            {
                _recvChatDataDict[newChatData.messageType].RemoveAt(0);
            }

            // History entries stay out of ALL. Live entries are appended there after trimming, so
            // ALL holds up to ChatDisplayCount.
            if (newChatData.isHistory == false)
            {
                if (Config.ChatDisplayCount <= _recvChatDataDict[ChatMsgType.ALL].Count)
                {
                    _recvChatDataDict[ChatMsgType.ALL].RemoveAt(0);
                }

                _recvChatDataDict[ChatMsgType.ALL].Add(newChatData);
            }
        }

        /// <summary>
        /// Runs the type's listeners, plays the megaphone sound for megaphone messages, then runs
        /// the ALL listeners unless the type itself is ALL, so ALL listeners are not called twice
        /// for one entry.
        /// </summary>
        private void Notification(ChatMsgType type, ChatData info)
        {
            List<Action<ChatData>> callbackList = _recvMsgCallbackDict[type];
            for (int i = 0; i < callbackList.Count; i++)
            {
                callbackList[i](info);
            }

            // The sound plays after the type's listeners have run, whether or not any are
            // registered.
            if (type == ChatMsgType.MEGAPHONE)
            {
                SoundHelper.startSound("SndUI_Megaphone_Message");
            }

            // Without this return, ALL listeners would run a second time for an ALL entry.
            if (type == ChatMsgType.ALL)
            {
                return;
            }

            List<Action<ChatData>> allRecvMsgCallbackList = _recvMsgCallbackDict[ChatMsgType.ALL];
            for (int i = 0; i < allRecvMsgCallbackList.Count; i++)
            {
                if (allRecvMsgCallbackList[i] != null)
                {
                    allRecvMsgCallbackList[i](info);
                }
            }
        }

        /// <summary>
        /// Blocked while banned. Builds T:2|MapID:m|x:..|y:..|z:.. and routes it by channel.
        /// Megaphone and whisper ask for confirmation first; guild and party switch the chat tab
        /// only when the send was accepted.
        /// </summary>
        public void SendPositionLink(int mapID, Vector3 position, ChatMsgType chatMsgType)
        {
            if (IsBan())
            {
                var restBanTime = banTime.Subtract(System.DateTime.Now).Seconds;
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(247469, restBanTime);
                return;
            }

            // The receiver splits the part after T into exactly four fields, so no field may be
            // added without changing ParseUserChatMessage.
            string msg = string.Format("{0}:{1}|", userChatMessageTypeKey, (int)(UserChatMessageType.PositionLink));
            msg = msg + string.Format("{0}:{1}|", positionLinkMapIDKey, mapID);
            msg = msg + string.Format("{0}:{1}|", positionLinkXKey, position.x);
            msg = msg + string.Format("{0}:{1}|", positionLinkYKey, position.y);
            msg = msg + string.Format("{0}:{1}", positionLinkZKey, position.z);

            // A megaphone needs at least one ticket. Without one, the dialog offers to close the
            // chat window and run the item shortcut for the ticket.
            if (chatMsgType == ChatMsgType.MEGAPHONE)
            {
                if (Account.Instance.ItemContainer.GetItemTotalCount(ChatManager.megaphoneTicketItemID) > 0)
                {
                    var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE_POSITION_LINK_DESC),
                        ChatManager.ConvertPositionLinkString(mapID, position));
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE), desc, eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        ChatMessageMegaphone(msg, false);
                        ChangeChatTypeAfterPositionLink(ChatMsgType.MEGAPHONE);
                    });
                }
                else
                {
                    // Confirming runs Shortcut.Execute for the ticket item after closing the chat
                    // window if it is open.
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_ENOUGH_MEGAPHONE_TICKET), eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        WinChatting winChatting = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
                        if (winChatting != null && winChatting.IsActive())
                        {
                            winChatting.Close(false);
                        }
                        Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, new object[] { megaphoneTicketItemID });
                    });
                }
                // Megaphone handling ends here whether or not a ticket was available.
                return;
            } 

            // Alliance and field sends have no membership check, so the tab is switched right
            // after the call.
            if (chatMsgType == ChatMsgType.ALLIANCE)
            {
                ChatMessageNormal(msg, false);
                ChangeChatTypeAfterPositionLink(ChatMsgType.ALLIANCE);
                return;
            } else if (chatMsgType == ChatMsgType.FIELD)
            {
                ChatMessageField(msg, false);
                ChangeChatTypeAfterPositionLink(ChatMsgType.FIELD);
                return;
            } else if (chatMsgType == ChatMsgType.GUILD)
            {
                // Guild and party tabs are switched only when the membership check inside the send
                // passed.
                if( ChatMessageGuild(msg, false))
                    ChangeChatTypeAfterPositionLink(ChatMsgType.GUILD);
                return;
            } else if (chatMsgType == ChatMsgType.PARTY)
            {
                if( ChatMessageParty(msg, false))
                    ChangeChatTypeAfterPositionLink(ChatMsgType.PARTY);
                return;
            } else if (chatMsgType == ChatMsgType.WHISPER)
            {
                // With no target, the whisper call only shows the no-target notice.
                if (destWhisperHeroIdx == 0)
                {
                    ChatMessageWhisper(msg, false);
                    return;
                }

                // NGUI colour markup: the name appears bracketed inside the colour tag, for
                // example [92D050][name][-].
                var destHeroName = string.Format("[{0}][{1}][-]", ChatManager.nameColorCode, destWhisperHeroName);

                var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER_POSITION_LINK_DESC), destHeroName,
                    ChatManager.ConvertPositionLinkString(mapID, position)); ;
                MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER), desc , eMessageBox.YesNo,
                    "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () => 
                    {
                        ChatMessageWhisper(msg, false);
                        ChangeChatTypeAfterPositionLink(ChatMsgType.WHISPER);
                    });
                return;
            }
         
        }

        /// <summary>
        /// Forces the chat window to the channel just used. The window is fetched from the main UI
        /// and used without a null check.
        /// </summary>
        private void ChangeChatTypeAfterPositionLink(ChatMsgType chatMsgType)
        {
            var chattingWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
            chattingWindow.ChangeChatTypeForce(chatMsgType);
        }

        /// <summary>
        /// Payload: T:1, ID, Enchant, BreakLimit and OptionCount, then indexed entries for options,
        /// unique options and unique skills (each skill with its value count), extra sockets,
        /// jewels, growth attributes, subgrade, acquire type and extra level. The receiver builds
        /// the label from the leading fields and keeps the whole string as the link target.
        /// </summary>
        public void SendItemLink(Item item, ChatMsgType chatMsgType)
        {
            if (IsBan())
            {
                var restBanTime = banTime.Subtract(System.DateTime.Now).Seconds;
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(247469, restBanTime);
                return;
            }

            int optionLength = item.OptionList.Count;
            string msg = string.Format("{0}:{1}|", userChatMessageTypeKey, (int)(UserChatMessageType.ItemLink));
            msg = msg + string.Format("{0}:{1}|", itemLinkPParmKey, item.PParamID);
            msg = msg + string.Format("{0}:{1}|", itemLinkEnchantLVKey, item.EnchantLV);
            msg = msg + string.Format("{0}:{1}|", itemLinkBreakLimitCountKey, item.BreakLimitCount);
            msg = msg + string.Format("{0}:{1}", itemLinkOptionCountKey, optionLength);
            // The index after each key is zero-based: two options give OptionLinkID0,
            // OptionRatio0, OptionLinkID1, OptionRatio1.
            for (int i = 0; i < optionLength; ++i)
            {
                msg += string.Format("|{0}{1}:{2}", itemLinkOptionLinkIDKey, i, item.OptionList[i].PParamID);
                msg += string.Format("|{0}{1}:{2}", itemLinkOptionRatioKey, i, item.OptionList[i].Ratio);
            }

            int uniqueOptionLength = item.UniqueOptionList.Count;
            msg += string.Format("|{0}:{1}", itemLinkUniqueOptionCountKey, uniqueOptionLength);
            for (int i = 0; i < uniqueOptionLength; ++i)
            {
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueOptionIDKey, i, item.UniqueOptionList[i].PParamID);
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueOptionRatioKey, i, item.UniqueOptionList[i].Ratio);
            }

            // Unlike the boast, every unique skill is written, each with its own cool time.
            int uniqueOptionSkillListCount = item.UniqueOptionSkillList.Count;
            msg += string.Format("|{0}:{1}", itemLinkUniqueSkillCountKey, uniqueOptionSkillListCount);
            for (int i = 0; i < uniqueOptionSkillListCount; ++i)
            {
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillIDKey, i, item.UniqueOptionSkillList[i].PParamID);
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillProbKey, i, item.UniqueOptionSkillList[i].Prop);
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillLevelKey, i, item.UniqueOptionSkillList[i].Level);
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillValueCountKey, i, item.UniqueOptionSkillList[i].EffectValues.Count);
                // Values are keyed by skill and value index, for example UniqueSkillValue0_2 for
                // skill 0, value 2.
                for (int j = 0; j < item.UniqueOptionSkillList[i].EffectValues.Count; ++j)
                {
                    msg += string.Format("|{0}{1}_{2}:{3}", itemLinkUniqueSkillValueKey, i, j, item.UniqueOptionSkillList[i].EffectValues[j]);
                }
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillElementalKey, i, item.UniqueOptionSkillList[i].elememtal);
                msg += string.Format("|{0}{1}:{2}", itemLinkUniqueSkillCoolTimeKey, i, item.UniqueOptionSkillList[i].CoolTime);
            }

            // Extra socket count and jewels come from the item's DB data, not from the Item
            // wrapper.
            msg += string.Format("|{0}:{1}", itemLinkExtraSocketCountKey, item.DBData.ExtraSocketCount);
            int jewelLinkListCount = item.DBData.JewelLinkList.Count;
            msg += string.Format($"|{itemLinkJewelCountKey}:{jewelLinkListCount}");
            for (int i = 0; i < jewelLinkListCount; ++i)
            {
                // Filled sockets take id and enchant from the socketed jewel in the inventory.
                // Empty sockets write zeros but keep socket and type.
                if (item.DBData.JewelLinkList[i].ItemIdx != Constants.INVALID_ITEM_IDX)
                {
                    var jewel = Account.Instance.ItemContainer.GetItemByIdx(item.DBData.JewelLinkList[i].ItemIdx);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelSocketKey, i, item.DBData.JewelLinkList[i].Socket);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelPParamIDKey, i, jewel.PParamID);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelSocketTypeKey, i, item.DBData.JewelLinkList[i].SocketType);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelEnchantLevelKey, i, jewel.EnchantLV);
                }
                else
                {
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelSocketKey, i, item.DBData.JewelLinkList[i].Socket);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelPParamIDKey, i, 0);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelSocketTypeKey, i, item.DBData.JewelLinkList[i].SocketType);
                    msg += string.Format("|{0}{1}:{2}", itemLinkJewelEnchantLevelKey, i, 0);
                }

            }

            int growthAttributeDataCount = item.GrowthAttributeDataList.Count;
            msg += string.Format($"|{itemLinkGrowthAttributeCountKey}:{growthAttributeDataCount}");
            for (int growthAttributeIndex = 0; growthAttributeIndex < growthAttributeDataCount; growthAttributeIndex++)
            {
                msg += string.Format($"|{itemLinkGrowthAttributeIDKey}{growthAttributeIndex}:{item.GrowthAttributeDataList[growthAttributeIndex].AttrPParamID}");
                msg += string.Format($"|{itemLinkGrowthAttributeLevelKey}{growthAttributeIndex}:{item.GrowthAttributeDataList[growthAttributeIndex].GrowthLevel}");
                msg += string.Format($"|{itemLinkGrowthAttributeExpKey}{growthAttributeIndex}:{item.GrowthAttributeDataList[growthAttributeIndex].GrowthExp}");
            }

            msg += string.Format("|{0}:{1}", itemLinkSubgradeKey, item.SubGrade);
            msg += string.Format("|{0}:{1}", itemLinkAcquireTypeKey, item.AcquireType);
            msg += string.Format("|{0}:{1}", itemLinkExtraLevelKey, item.ExtraLevel);

            // Same confirm-or-shortcut flow as position links, except that the shortcut closes the
            // item detail popups instead of the chat window.
            if (chatMsgType == ChatMsgType.MEGAPHONE)
            {
                if (Account.Instance.ItemContainer.GetItemTotalCount(ChatManager.megaphoneTicketItemID) > 0)
                {
                    var linkString = ConvertItemLinkString(PParam.Instance.GetData_Item(item.Data.ID), item.EnchantLV);
                    var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE_ITEM_LINK_DESC), linkString);
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE), desc, eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            ChatMessageMegaphone(msg, false);
                            ChangeChatTypeAfterItemLink(ChatMsgType.MEGAPHONE);
                        });
                }
                else
                {
                    // Confirming destroys both item detail popups before jumping to the ticket
                    // item.
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_ENOUGH_MEGAPHONE_TICKET), eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            WorldMainUI worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
                            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
                            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

                            Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, new object[] { megaphoneTicketItemID });
                        });
                }
                return;
            }
            else if (chatMsgType == ChatMsgType.ALLIANCE)
            {
                ChatMessageNormal(msg, false);
                ChangeChatTypeAfterItemLink(ChatMsgType.ALLIANCE);
                return;
            }
            else if (chatMsgType == ChatMsgType.FIELD)
            {
                ChatMessageField(msg, false);
                ChangeChatTypeAfterItemLink(ChatMsgType.FIELD);
                return;
            }
            else if (chatMsgType == ChatMsgType.GUILD)
            {
                if (ChatMessageGuild(msg, false))
                    ChangeChatTypeAfterItemLink(ChatMsgType.GUILD);
                return;
            }
            else if (chatMsgType == ChatMsgType.PARTY)
            {
                if (ChatMessageParty(msg, false))
                    ChangeChatTypeAfterItemLink(ChatMsgType.PARTY);
                return;
            }
            else if (chatMsgType == ChatMsgType.WHISPER)
            {
                if (destWhisperHeroIdx == 0)
                {
                    ChatMessageWhisper(msg, false);
                    return;
                }

                var destHeroName = string.Format("[{0}][{1}][-]", ChatManager.nameColorCode, destWhisperHeroName);
                var linkString = ChatManager.ConvertItemLinkString(PParam.Instance.GetData_Item(item.Data.ID), item.EnchantLV);
                var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER_ITEM_LINK_DESC), destHeroName, linkString);
                MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER), desc, eMessageBox.YesNo,
                    "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        ChatMessageWhisper(msg, false);
                        ChangeChatTypeAfterItemLink(ChatMsgType.WHISPER);
                    });
                return;
            }
        }

        /// <summary>
        /// Payload: T:5|ID|Enchant|SubGrade|item_idx|OptionCount, followed by unindexed option
        /// pairs and BreakLimit:0. The receiver reads the first four fields after T and colours the
        /// name by SubGrade.
        /// </summary>
        public void SendTalismanLink(Shared.TalismanData talismanData, ChatMsgType chatMsgType)
        {
            if (IsBan())
            {
                var restBanTime = banTime.Subtract(System.DateTime.Now).Seconds;
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(247469, restBanTime);
                return;
            }

            int optionLength = talismanData.TalismanOptionDataList.Count;
            string msg = string.Format("{0}:{1}|", userChatMessageTypeKey, (int)(UserChatMessageType.TalismanLink));
            msg = msg + string.Format("{0}:{1}|", itemLinkPParmKey, talismanData.PParamID);
            msg = msg + string.Format("{0}:{1}|", itemLinkEnchantLVKey, talismanData.EnchantLevel);
            msg = msg + string.Format("{0}:{1}|", itemLinkSubgradeKey, talismanData.TalismanLvGroup);
            // itemIdxKey already ends with a colon, so no colon is added here, unlike the fields
            // around it.
            msg = msg + string.Format("{0}{1}|", itemIdxKey, talismanData.TalismanIndex);
            msg = msg + string.Format("{0}:{1}|", itemLinkOptionCountKey, optionLength);
            for (int i = 0; i < optionLength; ++i)
            {
                // Option keys carry no index here, and each field ends with a pipe.
                msg += string.Format("{0}:{1}|", itemLinkOptionLinkIDKey, talismanData.TalismanOptionDataList[i].OptionIndex);
                msg += string.Format("{0}:{1}|", itemLinkOptionRatioKey, talismanData.TalismanOptionDataList[i].Ratio);
            }
            // Break limit is always 0 for talismans.
            msg = msg + string.Format("{0}:{1}|", itemLinkBreakLimitCountKey, 0);

            if (chatMsgType == ChatMsgType.MEGAPHONE)
            {
                if (Account.Instance.ItemContainer.GetItemTotalCount(ChatManager.megaphoneTicketItemID) > 0)
                {
                    // The dialog shows the plain item name from item data, without grade colour.
                    var item = PParam.Instance.GetData_Item(talismanData.PParamID).Name;
                    var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE_ITEM_LINK_DESC), item);
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_MEGAPHONE), desc, eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            ChatMessageMegaphone(msg, false);
                            ChangeChatTypeAfterItemLink(ChatMsgType.MEGAPHONE);
                        });
                }
                else
                {
                    MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_NOT_ENOUGH_MEGAPHONE_TICKET), eMessageBox.YesNo,
                        "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            WorldMainUI worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
                            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
                            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

                            Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, new object[] { megaphoneTicketItemID });
                        });
                }
                return;
            }
            else if (chatMsgType == ChatMsgType.ALLIANCE)
            {
                ChatMessageNormal(msg, false);
                ChangeChatTypeAfterItemLink(ChatMsgType.ALLIANCE);
                return;
            }
            else if (chatMsgType == ChatMsgType.FIELD)
            {
                ChatMessageField(msg, false);
                ChangeChatTypeAfterItemLink(ChatMsgType.FIELD);
                return;
            }
            else if (chatMsgType == ChatMsgType.GUILD)
            {
                if (ChatMessageGuild(msg, false))
                    ChangeChatTypeAfterItemLink(ChatMsgType.GUILD);
                return;
            }
            else if (chatMsgType == ChatMsgType.PARTY)
            {
                if (ChatMessageParty(msg, false))
                    ChangeChatTypeAfterItemLink(ChatMsgType.PARTY);
                return;
            }
            else if (chatMsgType == ChatMsgType.WHISPER)
            {
                if (destWhisperHeroIdx == 0)
                {
                    ChatMessageWhisper(msg, false);
                    return;
                }

                var destHeroName = string.Format("[{0}][{1}][-]", ChatManager.nameColorCode, destWhisperHeroName);
                var item = PParam.Instance.GetData_Item(talismanData.PParamID).Name;
                var desc = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER_ITEM_LINK_DESC), destHeroName, item);
                MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_WHISPER), desc, eMessageBox.YesNo,
                    "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        ChatMessageWhisper(msg, false);
                        ChangeChatTypeAfterItemLink(ChatMsgType.WHISPER);
                    });
                return;
            }
        }

        /// <summary>
        /// Destroys the item popups and closes the bag and relic windows if they are open, then
        /// opens the chat window if needed and switches it to the channel just used.
        /// </summary>
        private void ChangeChatTypeAfterItemLink(ChatMsgType chatMsgType)
        {
            var worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
            worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

            // Bag and relic windows are used without a null check, so both must exist in the main
            // UI.
            WindowBase bagWin = worldMainUI.GetWindow(WinID.Bag);
            if (bagWin.IsActive())
            {
                bagWin.Close(false);
            }

            WindowBase relicWin = worldMainUI.GetWindow(WinID.Relic);
            if (relicWin.IsActive())
            {
                relicWin.Close(false);
            }

            var chattingWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
            if (!chattingWindow.IsActive()) {
                chattingWindow.Open();
            }
            chattingWindow.ChangeChatTypeForce(chatMsgType);
        }

        /// <summary>
        /// Replaces srcMessage with display text. The first pipe separates T:n from the body.
        /// Unknown type numbers keep the raw text and still return true.
        /// </summary>
        private bool ParseUserChatMessage(ChatData destChatData)
        {
            string[] splitMessage = destChatData.srcMessage.Split(new char[] { '|' }, 2);
            // No pipe at all means the payload is rejected and the caller drops the message.
            if (splitMessage.Length != 2)
                return false;

            int patternID;
            // A missing or non-numeric type leaves patternID at 0, which is then handled as a
            // normal message.
            int.TryParse(splitMessage[0].Replace(ChatManager.userChatMessageTypeKey+":", ""), out patternID);
            string messageResult = destChatData.srcMessage;
            string srcMessage = destChatData.srcMessage;
            string proceedMessage = splitMessage[1];
            var userType = (UserChatMessageType)patternID;
            
            switch (userType)
            {
                case UserChatMessageType.Noraml:
                    {
                        // A limit of 3 keeps pipes inside the text: T:0|L:<code>|C:-1|M:a|b gives
                        // L:<code>, C:-1 and M:a|b.
                        splitMessage = proceedMessage.Split(new char[] { '|' }, 3);
                        if (splitMessage.Length != 3)
                            return false;
                        var languageType = splitMessage[0].Replace(ChatManager.languageTypeKey + ":", "");
                        destChatData.languageType = languageType;
                        // An unparsable C field counts as -1, so the M text is used.
                        int macroIndex = -1;
                        if (!int.TryParse(splitMessage[1].Replace(ChatManager.generalChatMacroKey + ":", ""), out macroIndex))
                        {
                            macroIndex = -1;
                        }
                        // A macro index replaces the text with the macro string from the MacroChat
                        // table, and the M field is not read.
                        if (macroIndex > -1)
                        {
                            messageResult = StringTable.GetString((int)PParam._Table_ID.MacroChat, 0, macroIndex);
                        }
                        else
                        {
                            // EscapeSymbols stops user-typed NGUI markup from being rendered as
                            // markup.
                            messageResult = NGUIText.EscapeSymbols(splitMessage[2].Replace(ChatManager.normalMessageKey + ":", ""));
                        }
                    }
                    break;
                case UserChatMessageType.ItemLink:
                    {
                        // Only ID and the next segment are separated; everything after the ID
                        // field stays together in the second part.
                        splitMessage = proceedMessage.Split(new char[] { '|' }, 2);
                        if (splitMessage.Length != 2)
                            return false;
                        int itemIndex;
                        int.TryParse(splitMessage[0].Replace(ChatManager.itemLinkPParmKey + ":", ""), out itemIndex);
                        int enChatnLV;
                        int.TryParse(splitMessage[1].Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out enChatnLV);
                        var itemData = PParam.Instance.GetData_Item(itemIndex);
                        var linkText = ConvertItemLinkString(itemData, enChatnLV);
                        // The whole raw payload becomes the [url=] target, and the label is the
                        // coloured item link text.
                        messageResult = string.Format("[url={0}]{1}[-]", srcMessage, linkText);
                    }
                    break;
                case UserChatMessageType.PositionLink:
                    {
                        // Exactly four fields: MapID, x, y, z.
                        splitMessage = proceedMessage.Split(new char[] { '|' }, 4);
                        if (splitMessage.Length != 4)
                            return false;
                        int mapID;
                        int.TryParse(splitMessage[0].Replace(ChatManager.positionLinkMapIDKey + ":", ""), out mapID);
                        Vector3 pos = new Vector3();
                        float.TryParse(splitMessage[1].Replace(ChatManager.positionLinkXKey + ":", ""), out pos.x);
                        float.TryParse(splitMessage[2].Replace(ChatManager.positionLinkYKey + ":", ""), out pos.y);
                        float.TryParse(splitMessage[3].Replace(ChatManager.positionLinkZKey + ":", ""), out pos.z);
                        var linkText = ConvertPositionLinkString(mapID, pos);
                        messageResult = string.Format("[url={0}]{1}[-]", srcMessage, linkText);
                    }
                    break;
                case UserChatMessageType.SpellPatternLink:
                    {
                        int spellPatternID;
                        // The body after T has no pipe for this type, so the whole remainder is
                        // the id once the key is removed.
                        int.TryParse(proceedMessage.Replace(ChatManager.spellPatternPParmIDKey + ":", ""), out spellPatternID);
                        var spellPattenData = PParam.Instance.GetData_SpellPattern(spellPatternID);
                        var linkText = ConvertSpellPatternLinkString(spellPattenData);
                        messageResult = string.Format("[url={0}]{1}[-]", srcMessage, linkText);
                    }
                    break;
                case UserChatMessageType.PassiveCardLink:
                    {
                        int passiveCardID;
                        int.TryParse(proceedMessage.Replace(ChatManager.passiveCardPParmIDKey + ":", ""), out passiveCardID);
                        var iconNamePparamData = PParam.Instance.GetData_PassiveCardInfo(passiveCardID);
                        var linkText = ConvertPassiveCardLinkString(iconNamePparamData);
                        messageResult = string.Format("[url={0}]{1}[-]", srcMessage, linkText);
                    }
                    break;
                case UserChatMessageType.TalismanLink:
                    {
                        // Exactly four fields are required; options and the rest stay joined in
                        // the fourth.
                        splitMessage = proceedMessage.Split(new char[] { '|' }, 4);
                        if (splitMessage.Length != 4)
                            return false;
                        int itemIndex;
                        int.TryParse(splitMessage[0].Replace(ChatManager.itemLinkPParmKey + ":", ""), out itemIndex);
                        int enChatnLV;
                        int.TryParse(splitMessage[1].Replace(ChatManager.itemLinkEnchantLVKey + ":", ""), out enChatnLV);
                        int grade;
                        int.TryParse(splitMessage[2].Replace(ChatManager.itemLinkSubgradeKey + ":", ""), out grade);
                        var itemData = PParam.Instance.GetData_Item(itemIndex);
                        // Talisman names are coloured by SubGrade through ItemHelper, not by item
                        // grade.
                        string linkName = string.Format("[{0}]{1}[-]", ItemHelper.GetItemGradeToColorHex(grade), itemData.Name);
                        messageResult = string.Format("[url={0}]{1}[-]", srcMessage, linkName);
                    }
                    break;
            }
            
            // Reached for every type that passed its field check, including unknown types, which
            // keep the raw text.
            destChatData.srcMessage = messageResult;
            return true;
        }

        /// <summary>
        /// Splits a boast on every pipe and rebuilds srcMessage from a text-table format chosen by
        /// the message_id at index 0. tempPatternList holds the key expected at each index, in the
        /// order ChatMessageProud writes them, and valueList receives the value at the same index.
        /// </summary>
        public void ConvertProudContentsToSystemMessage(ref ChatData destChatData)
        {
            string[] messageArray = destChatData.srcMessage.Split('|');
            // A message without any pipe keeps its text and only has its sender data cleared.
            if (messageArray.Length == 1)
            {
                destChatData.senderName = "";
                destChatData.refHeroIdx = 0;
                return;
            }

            // Its order must match the field order of ChatMessageProud: index 0 message_id, 6 to
            // 19 options, 44 to 59 jewels, 60 contents, 61 growth count, 62 to 64 the growth keys.
            List<string> tempPatternList = new List<string>()
            { "message_id:", heroIDXKey, "hero_name:", itemPParmIDKey, itemEnchatnLevelKey, itemBreakCountKey,
            itemOptionPParamIDKey_1, itemOptionRatioKey_1, itemOptionPParamIDKey_2, itemOptionRatioKey_2, itemOptionPParamIDKey_3, itemOptionRatioKey_3,
            itemOptionPParamIDKey_4, itemOptionRatioKey_4, itemOptionPParamIDKey_5, itemOptionRatioKey_5, itemOptionPParamIDKey_6, itemOptionRatioKey_6, itemOptionPParamIDKey_7, itemOptionRatioKey_7,
            itemSubGrade, itemAcquireType, itemExtraLevel, itemExtraSocketCount,
            itemUniqueOptionPParamIDKey_1, itemUniqueOptionRatioKey_1, itemUniqueOptionPParamIDKey_2, itemUniqueOptionRatioKey_2, itemUniqueOptionPParamIDKey_3, itemUniqueOptionRatioKey_3,
            itemUniqueOptionPParamIDKey_4, itemUniqueOptionRatioKey_4, itemUniqueOptionPParamIDKey_5, itemUniqueOptionRatioKey_5, itemUniqueOptionPParamIDKey_6, itemUniqueOptionRatioKey_6,
            itemUniqueSkillPParmIDKey, itemUniqueSkillProb, itemUniqueSkillLevel, itemUniqueSkillElemental, itemUniqueSkillValue_1, itemUniqueSkillValue_2, itemUniqueSkillValue_3, itemUniqueSkillValue_4,
            itemJewelSocketKey_1, itemJewelPParamIDKey_1, itemJewelSocketTypeKey_1, itemJewelEnchantLevelKey_1, itemJewelSocketKey_2, itemJewelPParamIDKey_2, itemJewelSocketTypeKey_2, itemJewelEnchantLevelKey_2,
            itemJewelSocketKey_3, itemJewelPParamIDKey_3, itemJewelSocketTypeKey_3, itemJewelEnchantLevelKey_3, itemJewelSocketKey_4, itemJewelPParamIDKey_4, itemJewelSocketTypeKey_4, itemJewelEnchantLevelKey_4,
            fromContentsKey, growthAttributePParamCountKey, growthAttributePParamIDKey, growthAttributePParamLevelKey, growthAttributePParamExpKey};
            int messageIDValue = 0;

            // 61 fixed slots, indices 0 to 60. Growth attribute values beyond these are appended
            // to valueList later.
            int valueArrayCount = 61;
            List<string> valueList = new List<string>(new string[valueArrayCount]);

            // Indices 0 to 2 are common to every boast: message id, hero index and hero name.
            for (int i = 0; i < 3; ++i)
            {
                if (i > 0)
                {
                    // Regex.Replace acts as a plain strip, because the keys contain only letters,
                    // digits, underscores and colons.
                    var value = System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], "");

                    if (i == 1 && messageArray[i].Contains(tempPatternList[i]))
                    {
                        // Convert.ToInt64 throws FormatException if the text after hero_idx: is
                        // not a number.
                        destChatData.refHeroIdx = System.Convert.ToInt64(value);
                        valueList[i] = destChatData.refHeroIdx.ToString();
                    }
                    else if (i == 2 && messageArray[i].Contains(tempPatternList[i]))
                    {
                        destChatData.senderName = value;
                        valueList[i] = destChatData.senderName;
                    }
                    continue;
                }

                // Index 0 is parsed with TryParse, so a bad message id becomes 0.
                int.TryParse(System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], ""), out messageIDValue);
                valueList[i] = messageIDValue.ToString();
            }
            
            // The parsed id picks the branch. Ids without a case leave srcMessage as the raw
            // payload.
            PParam3.PParamData_One._ID_SystemMessage systemMessageType = (PParam3.PParamData_One._ID_SystemMessage)messageIDValue;
            switch (systemMessageType)
            {
                // Management notices carry their text in field 1, after notice_msg:.
                case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_ManagementTool:
                    {
                        string noticeMessage = System.Text.RegularExpressions.Regex.Replace(messageArray[1], "notice_msg:", "");
                        destChatData.srcMessage = noticeMessage;
                    }
                    break;
                // Item-get messages reuse slots 1 to 3 for item id, enchant and amount. The
                // patterns are replaced so the format receives the matching keys.
                case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_GetItem_For_Client:
                    {
                        int itemPParamID = 0;
                        string temp = "";
                        for (int i = 1; i < 4; ++i)
                        {
                            if (i == 1)
                            {
                                tempPatternList[i] = itemPParmIDKey;

                                temp = System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], "");
                                valueList[i] = temp;
                                // Convert.ToInt32 throws on a non-numeric item id.
                                itemPParamID = System.Convert.ToInt32(temp);
                                continue;
                            }
                            else if (i == 2)
                            {
                                tempPatternList[i] = itemEnchatnLevelKey;

                                temp = System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], "");
                                valueList[i] = temp;
                            }
                            else if (i == 3)
                            {
                                tempPatternList[i] = "item_amount:";                                

                                temp = System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], "");
                                int itemAount;
                                int.TryParse(temp, out itemAount);
                                valueList[i] = itemAount.ToString();
                            }

                        }

                        // The grade colour comes from the item's grade via
                        // GetItemGradeNumberZeroBase, the same lookup ConvertItemLinkString uses.
                        int gradeIndex = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)PParam.Instance.GetData_Item(itemPParamID).Grade);
                        int itemPParamID_2 = 0;
                        int.TryParse(valueList[1], out itemPParamID_2);
                        string itemPParamName = StringTable.GetString((int)PParam._Table_ID.Item, 0, itemPParamID_2);
                        destChatData.srcMessage = string.Format(
                            StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CLIENT_GETITEM),
                            tempPatternList[1], valueList[1], tempPatternList[2], valueList[2], 
                            Config.TxtGradeColors[gradeIndex], itemPParamName, valueList[3]);
                    }
                    break;

                    case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_ItemAnnounces :
                        {
                            int pparmID = 0;
                            int eventType = 0;
                            // Fields 3 to 60 are parsed as ints. Field 3 is the item id and field
                            // 60 the event type.
                            for (int i=3; i < valueArrayCount; ++i)
                            {                                
                                int value;
                                int.TryParse(System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], ""), out value);
                                // Subgrade and acquire type (20 and 21) are narrowed to byte,
                                // which keeps the low 8 bits, so 300 would read as 44.
                                valueList[i] = ((i == 20) || (i == 21)) ? ((byte)value).ToString() : value.ToString();
                                if (i == 3)
                                    pparmID = value;
                                else if (i == 60)
                                    eventType = value;
                            }

                            // Fields past 60: index 61 uses its own pattern, and later fields
                            // cycle through patterns 62 to 64 using ((i - 62) % 3) + 62, so 65
                            // maps to 62 and 67 to 64. For i = 61 the C# remainder of -1 is -1,
                            // which also gives 61.
                            for (int i=valueArrayCount; i<messageArray.Length; ++i)
                            {
                                
                                int add_index = ((i-62)% 3) + 62;
                                int totemValue;
                                int.TryParse( i > valueArrayCount ? System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[add_index], "") :
                                              System.Text.RegularExpressions.Regex.Replace(messageArray[i], tempPatternList[i], ""),
                                              out totemValue);
                                valueList.Add(totemValue.ToString());
                            }

                            PParam3.PParamData_One.Data_Item itemPParamData = new PParam3.PParamData_One.Data_Item();
                            itemPParamData = PParam.Instance.GetData_Item(pparmID);
                            // An unknown item id empties srcMessage, which makes
                            // ReceivedMessageSystem skip storing the entry.
                            if (itemPParamData == null)
                            {
                                Logger.error("ConvertProudContentsToSystemMessage::잘못된 itemID : {0}", pparmID);
                                destChatData.srcMessage = string.Empty;
                                return;
                            }

                            int gradeIndex = 0;
                            if (itemPParamData != null)
                            {
                                gradeIndex = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)itemPParamData.Grade);
                            }
                            string itemPParamName = StringTable.GetString((int)PParam._Table_ID.Item, 0, pparmID);                            
                            // Event type and grade select the text entry. Combinations not listed
                            // keep the value 0.
                            PParam3.PParamData_One._ID_TextTable messageId = (PParam3.PParamData_One._ID_TextTable)0;
                            if (eventType == 1) //prodcut_balance
                            {
                                if( itemPParamData.Grade == 7)// Star 7
                                    messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_SHOP_STAR7;
                                else if (itemPParamData.Grade == 8)// Star 8
                                    messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_SHOP_STAR8;
                            } else if (eventType == 2)  // upgrade_balance
                            {
                                if (itemPParamData.Grade == 7)// Star 7
                                    messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_UPGRADE_STAR7;
                                else if (itemPParamData.Grade == 8)// Star 8
                                {
                                    // valueList[20] is the subgrade parsed above.
                                    if (System.Convert.ToInt32(valueList[20]) == 6) // Unique
                                        messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_UPGRADE_STAR8_UNIQUE;
                                    else
                                        messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_UPGRADE_STAR8;
                                }  
                            }  else if (eventType == 4)  // 조합
                            {
                                messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_MAKE_STAR6_UNIQUE;
                            } else if (eventType == 5) // 조합 7
                            {
                                messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_MAKE_STAR7_UNIQUE;
                            } else if (eventType == 9) // 조합 8
                            {
                                messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_MAKE_STAR8_UNIQUE;
                            } else if (eventType == 6) // recycle gacha
                            {
                                if (itemPParamData.Grade == 7)// Star 7
                                    messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_SHOP_STAR7;                                
                            } else if (eventType == 7)  // 상자 
                            {
                                messageId = PParam3.PParamData_One._ID_TextTable.T_SM_ITEM_GET_EXCHANGE_STAR6_PLUS;
                            } else if (eventType == 8)  // 보석강화
                            {
                                messageId = PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_SERVER_JEWELL_ENCHANT_SUCCESS;
                            }

                            // Grade 7 and above also receive the text for index 61 (jewelText) and
                            // the pipe-joined growth fields (totemText) before the colour and
                            // name.
                            if (itemPParamData.Grade >= 7)
                            {
                                string jewelText= string.Empty;
                                string totemText= string.Empty;
                                for ( int i = valueArrayCount; i < messageArray.Length; ++i)
                                {
                                    int add_index = ((i - 62) % 3) + 62;
                                    if (i > valueArrayCount)
                                       totemText +=  ( i < messageArray.Length - 1) ? string.Format(tempPatternList[add_index] + valueList[i] + "|") :
                                                                                      string.Format(tempPatternList[add_index] + valueList[i]);
                                    else
                                        jewelText = string.Format(tempPatternList[add_index] + valueList[i]);
                                }

                                // The arguments are positional. 0 to 3 are hero key, hero index,
                                // name colour and sender name. 4 to 117 are key-value pairs for
                                // indices 3 to 59. 118 is jewelText, 119 totemText, 120 the grade
                                // colour and 121 the item name. The text entry's placeholders must
                                // follow this order.
                                destChatData.srcMessage = string.Format(
                                    StringTable.GetString(messageId),
                                    heroIDXKey, destChatData.refHeroIdx.ToString(), nameColorCode, destChatData.senderName,
                                    tempPatternList[3], valueList[3], tempPatternList[4], valueList[4], tempPatternList[5], valueList[5], tempPatternList[6], valueList[6], tempPatternList[7], valueList[7], 
                                    tempPatternList[8], valueList[8], tempPatternList[9], valueList[9], tempPatternList[10], valueList[10], tempPatternList[11], valueList[11], tempPatternList[12], valueList[12], tempPatternList[13], valueList[13],
                                    tempPatternList[14], valueList[14], tempPatternList[15], valueList[15], tempPatternList[16], valueList[16], tempPatternList[17], valueList[17], tempPatternList[18], valueList[18], tempPatternList[19], valueList[19],
                                    tempPatternList[20], valueList[20], tempPatternList[21], valueList[21], tempPatternList[22], valueList[22], tempPatternList[23], valueList[23], tempPatternList[24], valueList[24], tempPatternList[25], valueList[25],
                                    tempPatternList[26], valueList[26], tempPatternList[27], valueList[27], tempPatternList[28], valueList[28], tempPatternList[29], valueList[29], tempPatternList[30], valueList[30], tempPatternList[31], valueList[31],
                                    tempPatternList[32], valueList[32], tempPatternList[33], valueList[33], tempPatternList[34], valueList[34], tempPatternList[35], valueList[35], tempPatternList[36], valueList[36], tempPatternList[37], valueList[37],
                                    tempPatternList[38], valueList[38], tempPatternList[39], valueList[39], tempPatternList[40], valueList[40], tempPatternList[41], valueList[41], tempPatternList[42], valueList[42], tempPatternList[43], valueList[43],
                                    tempPatternList[44], valueList[44], tempPatternList[45], valueList[45], tempPatternList[46], valueList[46], tempPatternList[47], valueList[47], tempPatternList[48], valueList[48], tempPatternList[49], valueList[49],
                                    tempPatternList[50], valueList[50], tempPatternList[51], valueList[51], tempPatternList[52], valueList[52], tempPatternList[53], valueList[53], tempPatternList[54], valueList[54], tempPatternList[55], valueList[55],
                                    tempPatternList[56], valueList[56], tempPatternList[57], valueList[57], tempPatternList[58], valueList[58], tempPatternList[59], valueList[59], 
                                    jewelText, totemText,
                                    Config.TxtGradeColors[gradeIndex], itemPParamName);
                            }
                            else
                            {
                                // Without the two extra texts, the grade colour and item name move
                                // to 118 and 119.
                                destChatData.srcMessage = string.Format(
                                    StringTable.GetString(messageId),
                                    heroIDXKey, destChatData.refHeroIdx.ToString(), nameColorCode, destChatData.senderName,
                                    tempPatternList[3], valueList[3], tempPatternList[4], valueList[4], tempPatternList[5], valueList[5], tempPatternList[6], valueList[6], tempPatternList[7], valueList[7],
                                    tempPatternList[8], valueList[8], tempPatternList[9], valueList[9], tempPatternList[10], valueList[10], tempPatternList[11], valueList[11], tempPatternList[12], valueList[12], tempPatternList[13], valueList[13],
                                    tempPatternList[14], valueList[14], tempPatternList[15], valueList[15], tempPatternList[16], valueList[16], tempPatternList[17], valueList[17], tempPatternList[18], valueList[18], tempPatternList[19], valueList[19],
                                    tempPatternList[20], valueList[20], tempPatternList[21], valueList[21], tempPatternList[22], valueList[22], tempPatternList[23], valueList[23], tempPatternList[24], valueList[24], tempPatternList[25], valueList[25],
                                    tempPatternList[26], valueList[26], tempPatternList[27], valueList[27], tempPatternList[28], valueList[28], tempPatternList[29], valueList[29], tempPatternList[30], valueList[30], tempPatternList[31], valueList[31],
                                    tempPatternList[32], valueList[32], tempPatternList[33], valueList[33], tempPatternList[34], valueList[34], tempPatternList[35], valueList[35], tempPatternList[36], valueList[36], tempPatternList[37], valueList[37],
                                    tempPatternList[38], valueList[38], tempPatternList[39], valueList[39], tempPatternList[40], valueList[40], tempPatternList[41], valueList[41], tempPatternList[42], valueList[42], tempPatternList[43], valueList[43],
                                    tempPatternList[44], valueList[44], tempPatternList[45], valueList[45], tempPatternList[46], valueList[46], tempPatternList[47], valueList[47], tempPatternList[48], valueList[48], tempPatternList[49], valueList[49],
                                    tempPatternList[50], valueList[50], tempPatternList[51], valueList[51], tempPatternList[52], valueList[52], tempPatternList[53], valueList[53], tempPatternList[54], valueList[54], tempPatternList[55], valueList[55],
                                    tempPatternList[56], valueList[56], tempPatternList[57], valueList[57], tempPatternList[58], valueList[58], tempPatternList[59], valueList[59],
                                    Config.TxtGradeColors[gradeIndex], itemPParamName);
                            }
                        }
                        break;

                case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_SpellPattern :
                    {
                        // The spell pattern id sits at field 3, as ChatMessageProudSpellPattern
                        // writes it.
                        string spellPatternIndex = System.Text.RegularExpressions.Regex.Replace(messageArray[3], spellPatternPParmIDKey, "");
                        int spellPatternPParamIndex = 0;
                        int.TryParse(spellPatternIndex, out spellPatternPParamIndex);
                        var spellPatternInfo = PParam.Instance.GetData_SpellPattern(spellPatternPParamIndex);
                        if (spellPatternInfo == null)
                        {
                            Logger.error("ConvertProudContentsToSystemMessage::잘못된 SpellPatternID : {0}", spellPatternPParamIndex);
                        }

                        int gradeIndex = 0;
                        if( spellPatternInfo != null)
                        {
                            gradeIndex = (spellPatternInfo.Grade/2); // SpellPattern Grade Setting 과 Index를 맞춰주기 위한 작업..
                        }
                        string spellPatternName = StringTable.GetString((int)PParam._Table_ID.SpellPattern, 0, spellPatternPParamIndex);
                        destChatData.srcMessage = string.Format(
                            StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SM_SPELLPATTERN_GET_GRADE),
                            tempPatternList[1], valueList[1], nameColorCode, destChatData.senderName,
                            spellPatternPParmIDKey, spellPatternIndex, 
                            Config.TxtGradeColors[gradeIndex], spellPatternName);
                    }
                    break;

                case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_PassiveCard:
                    {
                        // Slots 3 to 6 are relabelled with the passive card keys, so the format
                        // receives the keys ChatMessageProudPassiveCard wrote.
                        tempPatternList[3] = passiveCardPParmIDKey;
                        tempPatternList[4] = passiveCardPercentage;
                        tempPatternList[5] = passiveStatValue1;
                        tempPatternList[6] = passiveStatValue2;
                        var passiveCardIndex = valueList[3] = System.Text.RegularExpressions.Regex.Replace(messageArray[3], tempPatternList[3], "");
                        var percentage = valueList[4] = System.Text.RegularExpressions.Regex.Replace(messageArray[4], tempPatternList[4], "");
                        var stat_value1 = valueList[5] = System.Text.RegularExpressions.Regex.Replace(messageArray[5], tempPatternList[5], "");
                        var stat_value2 = valueList[6] = System.Text.RegularExpressions.Regex.Replace(messageArray[6], tempPatternList[6], "");

                        int passiveCardPParamIndex = 0;
                        int.TryParse(passiveCardIndex, out passiveCardPParamIndex);

                        // A missing card only logs; the name lookup and format still run.
                        var pParamData = PParam.Instance.GetData_PassiveCardInfo(passiveCardPParamIndex);
                        if (pParamData == null)
                        {
                            Logger.error("ConvertProudContentsToSystemMessage::잘못된 PassiveCardID : {0}", passiveCardPParamIndex);
                        }
                        // Builds the inner notice text first; it is then passed as the last
                        // argument of the outer format.
                        var noticeText = string.Format(
                            StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SM_PASSIVE_CARD_NOTICE_SPEC_FORMAT),
                            SharedConstants.PASSIVE_CARD_SET_LEVEL,
                            StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_PASSIVE_CARD_SUPERIOR_NAME), // 최상급 이라는 텍스트 색상처리만 하지 않고 텍스트만 넘겨주고 있던것을 그대로 적용
                            percentage,
                            StringTable.GetString((int)PParam._Table_ID.PassiveCardInfo, 0, passiveCardPParamIndex)
                        );

                        // Uses field 2, the hero name, straight from valueList; senderName was set
                        // from the same field above.
                        destChatData.srcMessage = string.Format(
                           StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_PASSIVECARD_GET_BEST),
                            tempPatternList[1], valueList[1], nameColorCode, valueList[2],
                            tempPatternList[3], passiveCardIndex,
                            tempPatternList[4], percentage,
                            tempPatternList[5], stat_value1,
                            tempPatternList[6], stat_value2, passiveCardSuperiorColorCode, noticeText);
                    }
                    break;
                case PParam3.PParamData_One._ID_SystemMessage.SystemMessage_GuildDiaDonation:
                    {
                        tempPatternList[3] = guildDonationPParamIDKey;
                        int guildPParamID = 0;
                        int.TryParse(System.Text.RegularExpressions.Regex.Replace(messageArray[3], tempPatternList[3], ""), out guildPParamID);
                        // Only two donation ids produce text. Both move the entry to the GUILD
                        // type, so ReceivedMessageSystem stores and announces it under guild chat.
                        // Other ids leave the raw text and type.
                        switch (guildPParamID)
                        {
                            case 122908:
                                destChatData.messageType = ChatMsgType.GUILD;
                                destChatData.srcMessage = string.Format(
                               StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GUILD_DONATION1),
                                tempPatternList[1], valueList[1], nameColorCode, valueList[2]);
                                break;
                            case 869038:
                                destChatData.messageType = ChatMsgType.GUILD;
                                destChatData.srcMessage = string.Format(
                               StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_GUILD_DONATION2),
                                tempPatternList[1], valueList[1], nameColorCode, valueList[2]);
                                break;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns the converted text from Utility.CheckBadWords. The boolean result of the check
        /// is not used here.
        /// </summary>
        public string ConvertValidContents(string contents)
        {
            string convertedString = null;
            bool isValid = Utility.CheckBadWords(contents, false, out convertedString);

            return convertedString;
        }

        /// <summary>
        /// Colour indices 0 to 6 follow the same channel order as GetChannelString. Types not
        /// listed get white.
        /// </summary>
        public static string GetMessageColor(ChatMsgType type)
        {
            switch (type)
            {
                case ChatMsgType.MEGAPHONE:
                    return Config.ChatTypeColors[0];
                case ChatMsgType.ALLIANCE:
                    return Config.ChatTypeColors[1];
                case ChatMsgType.FIELD:
                    return Config.ChatTypeColors[2];
                case ChatMsgType.WHISPER:
                    return Config.ChatTypeColors[3];
                case ChatMsgType.PARTY:
                    return Config.ChatTypeColors[4];
                case ChatMsgType.GUILD:
                    return Config.ChatTypeColors[5];
                case ChatMsgType.SYSTEM:
                case ChatMsgType.NOTICE:
                    return Config.ChatTypeColors[6];
                default:
                    return "FFFFFF";
            }
        }

        /// <summary>
        /// Wraps the mini-chat text in the grade colour: enchant 3 and name Sword give
        /// [&lt;colour&gt;][+3 Sword][-].
        /// </summary>
        public static string ConvertItemLinkString(PParam3.PParamData_One.Data_Item itemData, int enchantLV)
        {
            int gradeIndex = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)itemData.Grade);
            return string.Format("[{0}]{1}[-]", Config.TxtGradeColors[gradeIndex], ConvertItemLinkString_MiniChat(itemData, enchantLV));
        }

        /// <summary>
        /// An enchant level of 0 or below shows just the bracketed name.
        /// </summary>
        public static string ConvertItemLinkString_MiniChat(PParam3.PParamData_One.Data_Item itemData, int enchantLV)
        {
            string name = string.Empty;

            string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, itemData.ID);
            if (enchantLV > 0)
            {
                name = "+" + enchantLV + " " + itemName;
            }
            else
            {
                name = itemName;
            }
            return string.Format("[{0}]", name);
        }

        /// <summary>
        /// Grade is halved to get the colour index, so grade 4 uses colour index 2, the same
        /// mapping the boast converter uses.
        /// </summary>
        public static string ConvertSpellPatternLinkString(PParam3.PParamData_One.Data_SpellPattern patternData)
        {
            int gradeIndex = patternData.Grade / 2; // SpellPattern Grade Setting 과 Index를 맞춰주기 위한 작업..
            return string.Format("[{0}]{1}[-]", Config.TxtGradeColors[gradeIndex], ConvertSpellPatternLinkString_MiniChat(patternData));
        }

        /// <summary>
        /// Returns the spell pattern name in square brackets, without colour.
        /// </summary>
        public static string ConvertSpellPatternLinkString_MiniChat(PParam3.PParamData_One.Data_SpellPattern patternData)
        {
            string spellPatternName = StringTable.GetString((int)PParam._Table_ID.SpellPattern, 0, patternData.ID);
            return string.Format("[{0}]", spellPatternName);
        }       
        public static string ConvertPassiveCardLinkString(PParam3.PParamData_One.Data_PassiveCardInfo passiveCardData)
        {
            return string.Format("[{0}]{1}[-]", passiveCardSuperiorColorCode, ConvertPassiveCardLinkString_MiniChat(passiveCardData));
        }
        public static string ConvertPassiveCardLinkString_MiniChat(PParam3.PParamData_One.Data_PassiveCardInfo passiveCardData)
        {
            string passiveCardName = StringTable.GetString((int)PParam._Table_ID.PassiveCardInfo, 0, passiveCardData.Index);
            return string.Format("[{0}]", passiveCardName);
        }
        /// <summary>
        /// The position is not used in the label; only the map name appears, in the name colour.
        /// </summary>
        public static string ConvertPositionLinkString(int mapID, Vector3 position)
        {
            return string.Format("[{0}]{1}[-]", nameColorCode, ConvertPositionLinkString_MiniChat(mapID, position));
        }

        public static string ConvertPositionLinkString_MiniChat(int mapID, Vector3 position)
        {
            string mapName = StringTable.GetString((int)PParam._Table_ID.Map, 0, mapID);
            return string.Format("[{0}]", mapName);
        }

        /// <summary>
        /// Reads only the last character of the first segment, so T:3 gives 3 and only single-digit
        /// values can be represented.
        /// </summary>
        public static UserChatMessageType GetUserChatMessageType(ref ChatData chatData)
        {
            string[] messageArray = chatData.srcMessage.Split('|');
            int patternID = 0;
            // A first segment that is empty or has no T leaves the result as Noraml.
            if (string.IsNullOrEmpty(messageArray[0]) == false && messageArray[0].Contains(ChatManager.userChatMessageTypeKey))
                int.TryParse(messageArray[0].Substring(messageArray[0].Length - 1), out patternID);
            return (UserChatMessageType)patternID;
        }

        /// <summary>
        /// Index is the enum value; the bit array has Max entries.
        /// </summary>
        public bool IsShowChatType(ChatMsgType type) {
            return showChatType.Get((int)type);
        }

        /// <summary>
        /// Each listed type is flipped, so a type listed twice ends up unchanged. The simple chat
        /// option callback runs afterwards.
        /// </summary>
        public void ToggleShowChatType(ChatMsgType[] types)
        {
            foreach (var type in types)
            {
                showChatType.Set((int)type, !IsShowChatType(type));
            }

            ApplySimpleChatOption();
        }

        /// <summary>
        /// Field maps use the Map table type and other map kinds the DungeonInfo type. The result
        /// is ordered with favorites first.
        /// </summary>
        public List<MacroChatNode> GetGeneralMacroText()
        {
            List<MacroChatNode> sorted_list = new List<MacroChatNode>();
            List<MacroChatNode> source_list = new List<MacroChatNode>();

            // Anything other than MapType.Field takes the dungeon path.
            if (SingletonMB<World>.Instance.MapType == MapType.Field)
            {
                _GetMacroTextFromMapType(ref source_list);
            }
            else
            {
                _GetMacroTextFromDungeonType(ref source_list);
            }

            ApplyGeneralFavoriteOrder(ref source_list, ref sorted_list);

            return sorted_list;
        }

        /// <summary>
        /// Asynchronous: the callback receives the list after the server reply. Slots 0 to 9
        /// missing from the reply get empty nodes, so with saved slots 2 and 5 eight empty nodes
        /// are added and ten result.
        /// </summary>
        public void GetUserMacroTexts(System.Action<List<UserMacroChatNode>> callback)
        {

            UserMacroChatNode tmp_user_macro_chat_node = null;
            List<UserMacroChatNode> user_macro_data_list = new List<UserMacroChatNode>();
            List<UserMacroChatNode> tmp_user_macro_data_list = new List<UserMacroChatNode>();
            
            // The reply is a list of index and text pairs, copied into nodes before the empty
            // slots are filled.
            Interface.sender<IGameSender>().Req_GetSaveChatList((int_string_pair_list) => {
                int list_count = int_string_pair_list.Count;
                for (int i = 0; i < list_count; i++)
                {
                    tmp_user_macro_chat_node = new UserMacroChatNode();
                    tmp_user_macro_chat_node.Index = int_string_pair_list[i].First;
                    tmp_user_macro_chat_node.MacroText = int_string_pair_list[i].Second;
                    tmp_user_macro_data_list.Add(tmp_user_macro_chat_node);
                }

                int user_macro_index = 0;
                for (int i = 0; i < USER_MACRO_LIMIT; i++)
                {
                    tmp_user_macro_chat_node = new UserMacroChatNode();
                    // Each slot is looked up in the server list by Index; existing slots are left
                    // as received.
                    UserMacroChatNode tmp_server_node = tmp_user_macro_data_list.Find(w => w.Index == user_macro_index);
                    if (tmp_server_node != null)
                    {
                        user_macro_index++;
                    }
                    else
                    {
                        tmp_user_macro_chat_node.Index = user_macro_index++;
                        tmp_user_macro_data_list.Add(tmp_user_macro_chat_node);
                    }
                }
                // Favorites are moved to the front and the rest sorted by slot before the callback
                // runs.
                ApplyUserFavoriteOrder(ref tmp_user_macro_data_list, ref user_macro_data_list);

                if (callback != null)
                    callback.Invoke(user_macro_data_list);
            });
        }

        public void SaveUserMacro(int index, string text)
        {
            Interface.sender<IGameSender>().Req_SendSaveSaveChat(index, text);
        }

        /// <summary>
        /// Adds or removes target_index in the in-memory favorites, then rewrites PlayerPrefs: slot
        /// i gets the i-th favorite, and slots from the favorite count up to data_length get -1.
        /// Readers stop at the first -1, so favorites must stay contiguous from slot 0.
        /// </summary>
        public void SaveFavoritePreference(bool favorite_state, bool is_user_macro, int data_length, int target_index)
        {
            if (is_user_macro)
            {
                if (favorite_state == true)
                {
                    // Out-of-range indices are logged and nothing is saved.
                    if (target_index < 0 || target_index >= data_length)
                    {
                        Logger.error("유저 매크로에서 추가할 수 없는 즐겨찾기 index");
                        return;
                    }
                    _user_favorite_list.Add(target_index);
                }
                else
                {
                    int find_index = _user_favorite_list.Find(w => w == target_index);
                    if (find_index > -1)
                    {
                        _user_favorite_list.Remove(target_index);
                    }
                    else
                    {
                        Logger.error("유저 매크로에서 제거할 수 없는 즐겨찾기 index");
                        return;
                    }
                }

                if (Singleton<Account>.Instance == null)
                {
                    Logger.error("Account.Instance가 null 입니다!");
                    return;
                }

                int update_data_length = _user_favorite_list.Count;
                for (int i = 0; i < update_data_length; i++)
                {
                    // User favorite keys include the account index, so each account keeps its own
                    // order.
                    PlayerPrefs.SetInt("PLAYER_PREFS__USER_CHAT_MACRO_TYPE_" + Singleton<Account>.Instance.AccountIDX + "_" + i, _user_favorite_list[i]);
                }

                for (int i = update_data_length; i < data_length; i++)
                {
                    PlayerPrefs.SetInt("PLAYER_PREFS__USER_CHAT_MACRO_TYPE_" + Singleton<Account>.Instance.AccountIDX + "_" + i, -1);
                }
            }
            else
            {
                if (favorite_state == true)
                {
                    if (target_index < 0 || target_index >= data_length)
                    {
                        Logger.error("일반 상용 매크로에서 추가할 수 없는 즐겨찾기 index");
                        return;
                    }
                    _general_favorite_list.Add(target_index);
                }
                else
                {
                    int find_index = _general_favorite_list.Find(w => w == target_index);
                    if (find_index > -1)
                    {
                        _general_favorite_list.Remove(target_index);
                    }
                    else
                    {
                        Logger.error("일반 상용 매크로에서 제거할 수 없는 즐겨찾기 index");
                        return;
                    }
                }

                int update_data_length = _general_favorite_list.Count;
                for (int i = 0; i < update_data_length; i++)
                {
                    // General favorite keys have no account part and are shared by every account
                    // on the device.
                    PlayerPrefs.SetInt("PLAYER_PREFS__GENERAL_CHAT_MACRO_TYPE" + i, _general_favorite_list[i]);
                }

                for (int i = update_data_length; i < data_length; i++)
                {
                    PlayerPrefs.SetInt("PLAYER_PREFS__GENERAL_CHAT_MACRO_TYPE" + i, -1);
                }
            }
        }

        /// <summary>
        /// Fills sort_target_list with favorites in saved order, then general macros by ChatOrder,
        /// then map or dungeon macros by ChatOrder, setting IsFavorite on each. source_list is
        /// emptied on return.
        /// </summary>
        public void ApplyGeneralFavoriteOrder(ref List<MacroChatNode> source_list, ref List<MacroChatNode> sort_target_list)
        {
            List<MacroChatNode> rest_list = new List<MacroChatNode>();

            int source_length = 0;
            if (source_list != null)
            {
                source_length = source_list.Count;
            }

            _general_favorite_list.Clear();

            int pref_favorite_index = -1;
            for (int i = 0; i < source_length; i++)
            {
                // Reading stops at the first slot that is -1 or absent, because GetInt returns the
                // default -1 for a missing key.
                pref_favorite_index = PlayerPrefs.GetInt("PLAYER_PREFS__GENERAL_CHAT_MACRO_TYPE" + i, -1);
                if (pref_favorite_index <= -1)
                    break;
                _general_favorite_list.Add(pref_favorite_index);
            }

            int find_index = -1;
            int pref_favorite_length = _general_favorite_list.Count;
            for (int i = 0; i < pref_favorite_length; i++)
            {
                // Saved values that are not below the source count are skipped.
                if (_general_favorite_list[i] >= source_length)
                {
                    continue;
                }
                // Favorites are matched by node Index and moved out of source_list so they are not
                // added twice.
                find_index = source_list.FindIndex(w => w.Index == _general_favorite_list[i]);
                if (-1 < find_index && find_index < source_length)
                {
                    source_list[find_index].IsFavorite = true;
                    sort_target_list.Add(source_list[find_index]);
                    source_list.RemoveAt(find_index);
                }
            }

            // Everything left is not a favorite; general macros are split off so they come before
            // map or dungeon macros.
            for (int i = 0; i < source_list.Count; i++)
            {
                source_list[i].IsFavorite = false;

                if (source_list[i].IsGeneralTypeMacro)
                {
                    rest_list.Add(source_list[i]);
                    // The decrement compensates for the removal so the next element is not
                    // skipped.
                    source_list.RemoveAt(i--);
                }
            }

            // Both groups are sorted by ChatOrder independently.
            rest_list.Sort(_ChatOrderComparer);
            source_list.Sort(_ChatOrderComparer);

            int rest_length = rest_list.Count;
            for (int i = 0; i < rest_length; i++)
            {
                sort_target_list.Add(rest_list[i]);
            }

            source_length = source_list.Count;
            for (int i = 0; i < source_length; i++)
            {
                sort_target_list.Add(source_list[i]);
            }
            rest_list.Clear();
            source_list.Clear();
        }

        /// <summary>
        /// Same scheme for user macros over the 10 slots, using the account-specific keys.
        /// Remaining nodes are sorted by slot Index.
        /// </summary>
        public void ApplyUserFavoriteOrder(ref List<UserMacroChatNode> source_list, ref List<UserMacroChatNode> sort_target_list)
        {
            _user_favorite_list.Clear();

            int pref_favorite_index = -1;
            for (int i = 0; i < USER_MACRO_LIMIT; i++)
            {
                // Requires the account singleton here, since AccountIDX is part of each key.
                pref_favorite_index = PlayerPrefs.GetInt("PLAYER_PREFS__USER_CHAT_MACRO_TYPE_" + Singleton<Account>.Instance.AccountIDX + "_" + i, -1);
                if (pref_favorite_index <= -1)
                    break;
                _user_favorite_list.Add(pref_favorite_index);
            }

            int find_index = -1;
            int pref_favorite_length = _user_favorite_list.Count;
            for (int i = 0; i < pref_favorite_length; i++)
            {
                // Only values 0 to 9 are matched; others are logged.
                if (-1 < _user_favorite_list[i] && _user_favorite_list[i] < USER_MACRO_LIMIT)
                {
                    find_index = source_list.FindIndex(w => w.Index == _user_favorite_list[i]);
                    if (-1 < find_index && find_index < USER_MACRO_LIMIT)
                    {
                        source_list[find_index].IsFavorite = true;
                        sort_target_list.Add(source_list[find_index]);
                        source_list.RemoveAt(find_index);
                    }
                }
                else
                {
                    Logger.error("잘못된 사용자 매크로 즐겨찾기 Index : {0}", find_index);
                }
            }

            int source_length = source_list.Count;
            for (int i = 0; i < source_length; i++)
            {
                source_list[i].IsFavorite = false;
            }

            // Sorting is skipped for zero or one remaining node.
            if (source_list.Count > 1)
            {
                source_list.Sort(_ChatOrderComparer2);
            }

            for (int i = 0; i < source_list.Count; i++)
            {
                sort_target_list.Add(source_list[i]);
            }
            source_list.Clear();
        }        

        /// <summary>
        /// Strips NGUI markup from the macro text before handing it to the chat window. Nothing
        /// happens if the window is missing.
        /// </summary>
        public void SendMessageCallbackFromMacro(int index, string contents)
        {
            WinChatting chattingWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
            if (chattingWindow != null)
            {
                string strippedContents = NGUIText.StripSymbols(contents);
                chattingWindow.OnContentSubmitFromMacro(index, strippedContents);
            }
        }

        /// <summary>
        /// Uses the current map's Type as the condition value. A missing map entry is logged and
        /// the list stays empty.
        /// </summary>
        void _GetMacroTextFromMapType(ref List<MacroChatNode> macro_text_list)
        {
            PParam3.PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
            if (map_data != null)
            {
                _GetMacroText(map_data.Type, false, ref macro_text_list);
                return;
            }

            Logger.error("Map 데이터 얻어오기 실패! DungeonInfo 엑셀 파일 또는 One.bytes 파일 확인 필요");
        }

        void _GetMacroTextFromDungeonType(ref List<MacroChatNode> macro_text_list)
        {
            PParam3.PParamData_One.Data_DungeonInfo dungeon_data = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapResourceID);
            if (dungeon_data != null)
            {
                _GetMacroText(dungeon_data.Type, true, ref macro_text_list);
                return;
            }

            Logger.error("DungeonInfo 데이터 얻어오기 실패! DungeonInfo 엑셀 파일 또는 One.bytes 파일 확인 필요");
        }

        /// <summary>
        /// Adds every macro whose map and dungeon conditions are both 0 as a general macro. Then it
        /// adds those whose map condition, or dungeon condition when is_dungeon is set, equals
        /// map_dungeon_type.
        /// </summary>
        void _GetMacroText(int map_dungeon_type, bool is_dungeon, ref List<MacroChatNode> macro_text_list)
        {
            Dictionary<int, PParam3.PParamData_One.Data_MacroChat> macro_chat_data_dic = PParam.Instance.GetAllData_MacroChat();
            if (macro_chat_data_dic != null)
            {
                MacroChatNode tmp_macro_chat_node = null;
                int is_dungeon_value = 0;

                if (is_dungeon)
                {
                    is_dungeon_value = 1;
                }

                #region 매크로 채팅                                            
                // Enumerates the dictionary directly; the final order comes later from the
                // ChatOrder sort.
                Dictionary<int, PParam3.PParamData_One.Data_MacroChat>.Enumerator pparam_data_macro_chat_pair = macro_chat_data_dic.GetEnumerator();
                while (pparam_data_macro_chat_pair.MoveNext())
                {
                    // 맵/던전 모두 보임
                    if (pparam_data_macro_chat_pair.Current.Value.MapChatCondition == 0 &&
                        pparam_data_macro_chat_pair.Current.Value.DungeonChatCondition == 0)
                    {
                        // Only these nodes set IsGeneralTypeMacro, which ApplyGeneralFavoriteOrder
                        // uses to order them before the map-specific ones.
                        tmp_macro_chat_node = new MacroChatNode();
                        tmp_macro_chat_node.IsGeneralTypeMacro = true;
                        tmp_macro_chat_node.Index = pparam_data_macro_chat_pair.Current.Value.Index;
                        tmp_macro_chat_node.ChatOrder = pparam_data_macro_chat_pair.Current.Value.ChatOrder;
                        tmp_macro_chat_node.MacroText = StringTable.GetString((int)PParam._Table_ID.MacroChat, 0, pparam_data_macro_chat_pair.Current.Value.Index);
                        macro_text_list.Add(tmp_macro_chat_node);
                    }

                    // 0 and 1 here correspond to MAP_TYPE and DUNGEON_TYPE.
                    switch (is_dungeon_value)
                    {
                        case MAP_TYPE:
                            {
                                if (pparam_data_macro_chat_pair.Current.Value.MapChatCondition == map_dungeon_type)
                                {
                                    tmp_macro_chat_node = new MacroChatNode();
                                    tmp_macro_chat_node.Index = pparam_data_macro_chat_pair.Current.Value.Index;
                                    tmp_macro_chat_node.ChatOrder = pparam_data_macro_chat_pair.Current.Value.ChatOrder;
                                    tmp_macro_chat_node.MacroText = StringTable.GetString((int)PParam._Table_ID.MacroChat, 0, pparam_data_macro_chat_pair.Current.Value.Index);
                                    macro_text_list.Add(tmp_macro_chat_node);
                                }
                            }
                            break;
                        case DUNGEON_TYPE:
                            {
                                if (pparam_data_macro_chat_pair.Current.Value.DungeonChatCondition == map_dungeon_type)
                                {
                                    tmp_macro_chat_node = new MacroChatNode();
                                    tmp_macro_chat_node.Index = pparam_data_macro_chat_pair.Current.Value.Index;
                                    tmp_macro_chat_node.ChatOrder = pparam_data_macro_chat_pair.Current.Value.ChatOrder;
                                    tmp_macro_chat_node.MacroText = StringTable.GetString((int)PParam._Table_ID.MacroChat, 0, pparam_data_macro_chat_pair.Current.Value.Index);
                                    macro_text_list.Add(tmp_macro_chat_node);
                                }
                            }
                            break;
                    }
                }
                #endregion
                return;
            }
            Logger.error("Macro Chat Data 얻어오기 실패! ChatMacro 엑셀 파일 또는 One.bytes 파일 확인 필요 ");
        }

        /// <summary>
        /// Ascending by ChatOrder via subtraction.
        /// </summary>
        int _ChatOrderComparer(MacroChatNode node1, MacroChatNode node2)
        {
            return (node1.ChatOrder - node2.ChatOrder);
        }
        /// <summary>
        /// Ascending by slot Index.
        /// </summary>
        int _ChatOrderComparer2(UserMacroChatNode node1, UserMacroChatNode node2)
        {
            return (node1.Index - node2.Index);
        }

        #region 웹소켓

        /// <summary>
        /// Off in serverless play; otherwise on only when Config.EnableWebSocketChatSever equals 1.
        /// This decides which transport the connect, disconnect and send helpers use.
        /// </summary>
        public bool UseWebsocket {
            get {
                if (Main.PlayWithoutServer)
                {
                    return false;
                }

                return Config.EnableWebSocketChatSever == 1;
            }
        }

        /// <summary>
        /// Already connected: openCallback runs immediately. Otherwise it connects with the same
        /// hero, party, guild and language data as the socket join.
        /// </summary>
        private void tryConnectWebsocketServer(System.Action openCallback, System.Action closeCallback, System.Action errorCallback) {

            if (SingletonMB<WebSocketMessenger>.Instance.IsConnected)
            {
                openCallback();
            }
            else
            {
                var hero = Account.Instance.CurrentHeroData;
                var partyData = hero == null ? null : Account.Instance.PartyDataContainer.GetMemberData(hero.HIDX);
                long guildIdx = 0;
                // Applicants are sent guild 0, so they are not placed in the guild channel.
                if (Account.Instance.GuildContainer.IsApplicant)
                {
                    guildIdx = 0;
                }
                else
                {
                    var guildData = Account.Instance.GuildContainer.MyGuildData;
                    guildIdx = guildData == null ? 0 : guildData.GIDX;
                }

                // Unlike the socket join, the zone sent is Account.LastZonePParamID rather than
                // the current map resource ID.
                SingletonMB<WebSocketMessenger>.Instance.ConnectToServer(ChatManager.serverIP, ChatManager.serverPort,
                    Account.Instance.AccountIDX, Account.Instance.ConnectedHeroIdx, hero == null ? "" : hero.HeroName,
                    (AllianceType)(hero == null ? 0 : hero.AllianceType), partyData == null ? 0 : partyData.partyIDX, guildIdx,
                    Account.Instance.LastZonePParamID, (byte)Options.GetLanguageType(),
                    openCallback, closeCallback, errorCallback);
            }
            
        }

        #endregion 웹소켓

        /// <summary>
        /// On the websocket path, open maps to true and error to false, and no close handler is
        /// passed. The socket path hands the callback to ReserveTryConnect.
        /// </summary>
        public void TryConnectServer(System.Action<bool> callback) {

            if(UseWebsocket)
            {
                tryConnectWebsocketServer(() => {
                    callback(true);
                }, null, () => {
                    callback(false);
                });
            }
            else
            {
                Interface.client<IChat>().ReserveTryConnect(callback);
            }
        }

        /// <summary>
        /// isLeaveWorld additionally calls GameStateLeave on the socket client.
        /// </summary>
        public void DisconnectServer(bool isLeaveWorld = false)
        {
            if(UseWebsocket)
            {
                SingletonMB<WebSocketMessenger>.Instance.DisconnectServer();
            }
            else
            {
                // Checks that the interface is registered and non-null before disconnecting.
                if (Interface.containsKey<IChat>() && Interface.client<IChat>() != null)
                {
                    Interface.client<IChat>().disconnect();

                    if (isLeaveWorld)
                        Interface.client<IChat>().GameStateLeave();
                }
            }
        }

        /// <summary>
        /// Sends a channel message through the websocket messenger or the socket ReqChat, depending
        /// on UseWebsocket.
        /// </summary>
        private void sendChannelMessage(Shared.ChatType chat_type, Shared.ChannelType channel_type, string content) {
            if(UseWebsocket)
            {
                SingletonMB<WebSocketMessenger>.Instance.sendChannelMessage(chat_type, channel_type, content);
            }
            else
            {
                Interface.sender<IChatSender>().ReqChat(chat_type, channel_type, content);
            }
        }

        /// <summary>
        /// Direct-message counterpart, using the websocket messenger or ReqWhisperChat.
        /// </summary>
        private void sendDirectMessage(string to_hero_name, long to_hero_idx,  string content)
        {
            if (UseWebsocket)
            {
                SingletonMB<WebSocketMessenger>.Instance.sendDirectMessage(to_hero_name, to_hero_idx, content);
            }
            else
            {
                Interface.sender<IChatSender>().ReqWhisperChat(to_hero_name, to_hero_idx, content);
            }
        }

        /// <summary>
        /// systemMessageType is forwarded only on the socket path; the websocket call takes just
        /// the alliance byte and the content.
        /// </summary>
        private void sendBoastingMessage(byte systemMessageType, byte allianceType, string proudContent)
        {
            if (UseWebsocket)
            {
                SingletonMB<WebSocketMessenger>.Instance.sendBoastingMessage(allianceType, proudContent);
            }
            else
            {
                Interface.sender<IChatSender>().SendProud(SelectServerID, systemMessageType, allianceType, proudContent);
            }
        }

        /// <summary>
        /// Both paths ask the game server to spend the megaphone, apply the returned item and
        /// currency changes, and report the result through ReceivedSendResult. The callback gets an
        /// empty string only on success.
        /// </summary>
        private void sendMegaphoneMessage(string content, System.Action<string> sendMessageCallback)
        {
            if (UseWebsocket)
            {
                Interface.sender<IGameSender>().ReqMegaphone(content, (errorResult, itemDatas, costDatas) => {
                    // Skipped when no ChatManager instance exists when the reply arrives.
                    if (Singleton<ChatManager>.Instance != null)
                        Singleton<ChatManager>.Instance.ReceivedSendResult(errorResult);

                    Logic.Items.updateItems(itemDatas, false);
                    Logic.Items.updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_MEGAPHONE);

                    // 여기에서 웹 소켓으로 보내준다.
                    if (errorResult == ErrorResult.SUCCESS)
                        SingletonMB<WebSocketMessenger>.Instance.sendChannelMessage(Shared.ChatType.Megaphone, ChannelType.Alliance, _sendedMessage);
                    // On success the websocket path relays _sendedMessage as a megaphone. This
                    // relies on that field still holding this text when the reply arrives.
                    if (errorResult == ErrorResult.SUCCESS && sendMessageCallback != null)
                        sendMessageCallback(string.Empty);
                });
            }
            else
            {
                Interface.sender<IGameSender>().ReqMegaphone(content, (errorResult, itemDatas, costDatas) => {
                    if (Singleton<ChatManager>.Instance != null)
                        Singleton<ChatManager>.Instance.ReceivedSendResult(errorResult);

                    Logic.Items.updateItems(itemDatas, false);
                    Logic.Items.updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_MEGAPHONE);
                    if (errorResult == ErrorResult.SUCCESS && sendMessageCallback != null)
                        sendMessageCallback(string.Empty);
                });
            }           
        }

        /// <summary>
        /// Join and leave notices always go through the socket chat sender, whatever UseWebsocket
        /// says.
        /// </summary>
        public void SendJoinParty(int partyIdx)
        {
            Network.Interface.sender<IChatSender>().SendJoinParty(SelectServerID, partyIdx);
        }

        public void SendLeftParty()
        {
            Network.Interface.sender<IChatSender>().SendLeftParty(SelectServerID);
        }

        public void SendJoinGuild(long guildIdx)
        {
            Network.Interface.sender<IChatSender>().SendJoinGuild(SelectServerID, guildIdx);
        }

        public void SendLeftGuild()
        {
            // Resetting the start index to 0 stops further guild history paging until a sync sets
            // it again.
            _guildChatHistoryStartIndex = 0;
            Network.Interface.sender<IChatSender>().SendLeftGuild(SelectServerID);
        }

        /// <summary>
        /// Area join carries the current map resource ID and the account's Mode_GUID.
        /// </summary>
        public void SendJoinArea()
        {
            Network.Interface.sender<IChatSender>().SendJoinArea(SelectServerID, SingletonMB<World>.Instance.CurrentMapResourceID, Singleton<Account>.Instance.Mode_GUID);
        }

        /// <summary>
        /// Returns 0 when no server group has been chosen, otherwise that group's ID. It is passed
        /// with the join, channel, boast and membership requests.
        /// </summary>
        public int SelectServerID
        {
            get
            {
                if (WigCharacterSelectAlliance.SelectSererGroupData == null)
                    return 0;
                return WigCharacterSelectAlliance.SelectSererGroupData.ID;
            }
        }

        /// <summary>
        /// Websocket: being connected is enough. Socket client: both a connection and a completed
        /// join are needed.
        /// </summary>
        public bool IsEnableChat() {

            if (Singleton<ChatManager>.Instance.UseWebsocket) {
                return SingletonMB<WebSocketMessenger>.Instance.IsConnected;
            }
            else {
                return Interface.client<IChat>().isConnected() && Interface.client<IChat>().IsLogin;
            }
        }

        /// <summary>
        /// A party index of 0 leaves party chat; any other value joins it.
        /// </summary>
        public void UpdateParty()
        {
            Shared.HeroData hero = Account.Instance.CurrentHeroData;
            PartyData partyData = hero == null ? null : Account.Instance.PartyDataContainer.GetMemberData(hero.HIDX);
            int partyIdx = partyData == null ? 0 : partyData.partyIDX;

            if (partyIdx == 0)
                SendLeftParty();
            else
                SendJoinParty(partyData.partyIDX);
        }
        /// <summary>
        /// True while a guild history request is outstanding. New requests are refused until a
        /// reply, a connection or join failure, or a zero start index clears it.
        /// </summary>
        public bool IsGuildChatHistoryWatting = false;
        /// <summary>
        /// Acts only while a request is pending. It restarts from chatIndex, which also becomes the
        /// highest known index, and requests again.
        /// </summary>
        public void TryGuildChatHistorySync(long chatIndex)
        {
            if (!IsGuildChatHistoryWatting)
                return;

            _guildChatHistoryStartIndex = chatIndex;
            _chatSeverGuildChatHistoryMaxIndex = chatIndex;
            _sendGuildChatHistroy();

        }

        /// <summary>
        /// Next history index to ask for. It is lowered by one for each entry received, and 0 or
        /// below stops further requests.
        /// </summary>
        long _guildChatHistoryStartIndex = 0;
        /// <summary>
        /// Highest guild chat index seen, from live messages or a sync.
        /// </summary>
        long _chatSeverGuildChatHistoryMaxIndex = 0;

        /// <summary>
        /// Size of the chat server's guild log cache, set when the join succeeds.
        /// </summary>
        int _guildChatLogCachingCount = 0;
        /// <summary>
        /// Sets the pending flag and sends. A call made while a request is pending is ignored.
        /// </summary>
        public void TrySendGuildChatHistroy()
        {
            if (IsGuildChatHistoryWatting)
                return;
            IsGuildChatHistoryWatting = true;
            _sendGuildChatHistroy();

        }

        /// <summary>
        /// Set only around ChatListRepose after a history batch, so the repose callback can tell
        /// history loading from live chat.
        /// </summary>
        public bool IsChatHistoryMode = false;
        
        /// <summary>
        /// Chooses where to request history from. The chat server holds indices from max minus
        /// cache plus 1 up to max. The wanted range runs from start down to start minus 101.
        /// </summary>
        void _sendGuildChatHistroy()
        {
            if (!IsGuildChatHistoryWatting)
                return;
            // Nothing left to fetch; the pending flag is cleared so later requests are not
            // blocked.
            if (_guildChatHistoryStartIndex <= 0)
            {
                IsGuildChatHistoryWatting = false;
                return;
            }

            // Example: with max 500 and cache 200, the cache covers 301 to 500.
            long begin = _chatSeverGuildChatHistoryMaxIndex - _guildChatLogCachingCount  +1;
            begin = System.Math.Max(0, begin);
            // With start 450 the end is 349, inside the cache, so the chat server is used; with
            // start 350 the end is 249, so the contents server is used.
            long end = _guildChatHistoryStartIndex - 100 - 1;
            end = System.Math.Max(0, end);

            // Both ends of the wanted range must lie inside the cached range for the chat server
            // to be asked.
            if (_chatSeverGuildChatHistoryMaxIndex >= _guildChatHistoryStartIndex && begin <= _guildChatHistoryStartIndex
                && _chatSeverGuildChatHistoryMaxIndex >= end && begin <= end)
            {
                //채팅 서버에 요청
                Network.Interface.sender<IChatSender>().ReqGuildChatLog(
                    SelectServerID,
                    Account.Instance.GuildContainer.MyGuildData.GIDX,
                     _guildChatHistoryStartIndex,
                    chatLogDataList =>
                    {
                        IsGuildChatHistoryWatting = false;
                        // Entries are fed from last to first with isHistory set, so AddNewChatData
                        // places each one by comparing it with the first stored index.
                        for (int i = chatLogDataList.Count - 1; i >= 0; i--)
                        {
                            var info = chatLogDataList[i];
                            Shared.ChatData recvData = new Shared.ChatData();
                            recvData.FromHIDX = info.HIDX;
                            recvData.FromHeroName = info.Name;
                            recvData.Content = info.Data;
                            recvData.ChatType = Shared.ChatType.Normal;
                            recvData.ChannelType = Shared.ChannelType.Guild;

                            ReceivedMessageGuild(info.Index, true, recvData);

                            // One decrement per entry moves the next request's start below what
                            // was just received.
                            _guildChatHistoryStartIndex--;
                        }
                        // Re-layout runs only when something arrived.
                        if (chatLogDataList.Count > 0)
                        {
                            IsChatHistoryMode = true;
                            ChatListRepose();
                            IsChatHistoryMode = false;
                        }
                    });
            }
            else
            {
 
                // Fallback source for ranges outside the chat server cache, identified by player
                // id text and login key.
                Network.Interface.sender<IContentsSender>().ReqGuildChatLog(
                        HiveMain.PlayerInfo.playerIDText,
                        Singleton<Account>.Instance.LoginKey,
                        Account.Instance.GuildContainer.MyGuildData.GIDX,
                        _guildChatHistoryStartIndex,
                        chatLogDataInfo =>
                        {
                            IsGuildChatHistoryWatting = false;
                            // A contents server error ends the request with no entries; the
                            // pending flag is already cleared.
                            if (chatLogDataInfo.ErrorResult != SharedWeb.Error_ContetntsServer.SUCCESS)
                                return;
                            if (chatLogDataInfo.List != null)
                            {
                                for (int i = chatLogDataInfo.List.Count - 1; i >= 0; i--)
                                {
                                    var info = chatLogDataInfo.List[i];
                                    Shared.ChatData recvData = new Shared.ChatData();
                                    recvData.FromHIDX = info.HIDX;
                                    recvData.FromHeroName = info.Name;
                                    recvData.Content = info.Message;
                                    recvData.ChatType = Shared.ChatType.Normal;
                                    recvData.ChannelType = Shared.ChannelType.Guild;

                                    ReceivedMessageGuild(info.Index, true, recvData);

                                    _guildChatHistoryStartIndex--;
                                }


                                if (chatLogDataInfo.List.Count > 0)
                                {
                                    IsChatHistoryMode = true;
                                    ChatListRepose();
                                    IsChatHistoryMode = false;
                                }
                            }



                        });
            }


        }
    }
}
