/*
 * Drives the client side of guilds as one static class: it checks input locally, sends guild
 * requests through an IGameSender, writes each reply into Account.Instance.GuildContainer and
 * related hero, quest and ranking data, then refreshes labels, badges and windows. prepare must
 * run first, because it fetches the sender and hooks three server-pushed messages from
 * GameReceiver into this class. Update is driven every frame; it counts down the apply, buff and
 * donate timers, expires join-button delays, and releases queued requests one at a time, each
 * queued request reopening the gate when its reply arrives. Windows learn of changes through the
 * public static callback fields, which stay null until something assigns them.
 */
using System;
using System.Collections.Generic;
using PO.Network;

using PParam3;
using PO.UI;
using static PParam3.PParamData_One._ID_TextTable;

namespace PO.Logic
{
    public static class Guild
    {
        #region Callbacks

        /// <summary>
        /// Hooks that windows assign to hear about changes. Each is checked for null before it is
        /// called, so leaving one unassigned just skips that notification.
        /// GuildMemberRefreshCallback fires after the member list is reloaded following an expel, a
        /// master turnover or an admin change.
        /// </summary>
        public static Action GuildMemberRefreshCallback = null;
        /// <summary>
        /// Invoked on every one-second buff tick in Update and again after ReqGetActivedGuildSkill
        /// stores a fresh list. InitCallback resets only this hook.
        /// </summary>
        public static Action GuildSkillTreeRefreshCallback = null;
        /// <summary>
        /// Receives the list from an enchant reply: the full stored list after
        /// Req_GetGuildActiveEnchantDatas, or the changed entries after Req_GuildActiveEnchant.
        /// </summary>
        public static Action<List<Shared.GuildActiveEnchantData>> GuildActiveEnchantTreeRefreshCallback = null;
        public static Action ActivatedBuffRefreshCallback = null;
        public static Action NewsRefreshCallback = null;
        public static Action MemberRefreshCallback = null;
        /// <summary>
        /// Given true when an expel, master turnover or admin change succeeded. Expel and turnover
        /// also call it with false on failure, while the admin change calls it only on success.
        /// </summary>
        public static Action<bool> ResultCallback = null;
        /// <summary>
        /// While non-null it enables the donate countdown in Update. On each tick it receives
        /// whether DonateRemainTime has reached zero or below.
        /// </summary>
        public static Action<bool> GuildDonateRefreshCallback = null;

        #endregion

        /// <summary>
        /// Set by prepare. Every request method calls through it, so none may run before prepare.
        /// </summary>
        private static IGameSender _game_Sender = null;

        #region Request Statement

        /// <summary>
        /// Must run before any request or Update. It binds the sender, routes three server-pushed
        /// messages to this class, clears the skill-tree hook and restarts the remain-time and buff
        /// tick accumulators.
        /// </summary>
        public static void prepare()
        {
            _game_Sender = Network.Interface.sender<IGameSender>();

            GameReceiver.Send_UpdateGuildDataCallback = Send_UpdateGuildData;
            GameReceiver.Send_GuildListCallback = Send_GuildList;
            GameReceiver.Send_GuildActiveSkillListCallback = Send_GuildActiveSkillList;
            InitCallback();

            _guildRemainRefrashTime = 0f;
            _guildBuffRefrashTime = 0f;
        }

        /// <summary>
        /// Each interval pairs with a float accumulator that Update grows by frame time. Once the
        /// accumulator reaches the interval, the whole seconds are applied and only the fraction is
        /// kept. For example, 0.4 + 0.4 + 0.4 = 1.2 takes 1 second off and leaves 0.2, and a single
        /// 2.5 second frame takes 2 off and leaves 0.5.
        /// </summary>
        private static readonly float GUILD_REMAIN_TIME_REFRESH_INTERVAL = 1f;
        private static float _guildRemainRefrashTime = 0f;

        private static readonly float GUILD_BUFF_REFRESH_INTERVAL = 1f;
        private static float _guildBuffRefrashTime = 0f;

        /// <summary>
        /// The donate accumulator advances only while GuildDonateRefreshCallback is set.
        /// ReqGetMyGuildDonateInfo zeroes it when it stores a fresh remaining time.
        /// </summary>
        private static readonly float GUILD_DONATE_REFRESH_INTERVAL = 1f;
        private static float _guildDonateTime = 0f;

        /// <summary>
        /// Seconds that a join-button delay entry lives in JoinButtonDelayInfoDictionary before
        /// Update removes it.
        /// </summary>
        private static readonly float GUILD_JOIN_BUTTON_DEALY = 5f;

        /// <summary>
        /// Set by a successful ReqCreateGuild and consumed by _InitTab, which plays the creation
        /// effect once on the guild window and clears the flag. If that window is not found, the
        /// flag stays set for the next _InitTab call.
        /// </summary>
        private static bool _showCreateSuccessFX = false;

        /// <summary>
        /// Gate for reserveRequestQueue. Update clears it when it starts a queued action, and only
        /// that action's reply handler sets it back, so at most one queued request is in flight. A
        /// queued action whose reply never arrives keeps every later entry waiting.
        /// </summary>
        private static bool _requestExecutable = true;

        /// <summary>
        /// Filled by Send_UpdateGuildData with the member-list request and the active-skill
        /// request, so that they run one after another rather than together.
        /// </summary>
        private static Queue<Action> reserveRequestQueue = new Queue<Action>();

        public static void Update(float elapsed_time)
        {
            // Starts at most one queued request per frame, and only once the previously started
            // queued request has reported back.
            if (reserveRequestQueue.Count != 0 && _requestExecutable)
            {
                _requestExecutable = false;
                reserveRequestQueue.Dequeue().Invoke();
            }

            // Counts ApplyRemainTime down in whole seconds. Nothing here clamps it, so it can go
            // below zero; ReqCreateGuild blocks creation only while it is above zero.
            _guildRemainRefrashTime += elapsed_time;
            if (_guildRemainRefrashTime >= GUILD_REMAIN_TIME_REFRESH_INTERVAL)
            {
                // ApplyRemainTime loses the whole seconds accumulated. The accumulator keeps only
                // its fraction, so no time is lost between ticks.
                Account.Instance.GuildContainer.ApplyRemainTime -= (int)_guildRemainRefrashTime;
                _guildRemainRefrashTime -= (int)_guildRemainRefrashTime;
            }

            // Once per second, each active buff's ElapsedTime grows by the whole seconds passed
            // and is checked against its skill's KeepTimeMinute. Example: KeepTimeMinute 30 gives
            // 1800 seconds. When ElapsedTime reaches 1800, 1800 - 1800 <= 0 holds and ElapsedTime
            // is set back to 0.
            _guildBuffRefrashTime += elapsed_time;
            if (_guildBuffRefrashTime >= GUILD_BUFF_REFRESH_INTERVAL)
            {
                var listActiveBuff = Account.Instance.GuildContainer.GetActiveBuffDataInfo();
                var allGuildSkillInfo = PParam.Instance.GetAllData_GuildSkillInfo();
                for (var i = 0; i < listActiveBuff.Count; ++i)
                {
                    listActiveBuff[i].ElapsedTime += (int)_guildBuffRefrashTime;

                    // The skill row is looked up by SkillID in the full skill table. A buff whose
                    // SkillID has no table row keeps counting and is never reset.
                    var guildSkillInfo = PParam.FindData<int, PParamData_One.Data_GuildSkillInfo>(allGuildSkillInfo, x =>
                    {
                        if (x.ID == listActiveBuff[i].SkillID)
                            return true;

                        return false;
                    });

                    if (guildSkillInfo != null &&
                        guildSkillInfo.KeepTimeMinute * 60 - listActiveBuff[i].ElapsedTime <= 0)
                    {
                        listActiveBuff[i].ElapsedTime = 0;
                    }
                }

                // The skill tree is notified on every tick, whether or not any buff was reset.
                if (GuildSkillTreeRefreshCallback != null)
                    GuildSkillTreeRefreshCallback();
                
                _guildBuffRefrashTime -= (int)_guildBuffRefrashTime;
            }

            // Each pending join-button delay ages by frame time and is removed after
            // GUILD_JOIN_BUTTON_DEALY seconds. Only the entry for the currently selected
            // recommended guild clears isDelay and runs its callback; delays for other guilds
            // expire without either.
            var tmpDelayInfoDic = Account.Instance.GuildContainer.JoinButtonDelayInfoDictionary;
            if (tmpDelayInfoDic.Count > 0)
            {
                // Keys are collected first and removed after the loop, because removing from a
                // Dictionary while enumerating it throws InvalidOperationException.
                var deleteList = new List<long>();                
                foreach(var item in tmpDelayInfoDic)
                {
                    item.Value.delay += elapsed_time;
                    if(item.Value.delay >= GUILD_JOIN_BUTTON_DEALY)
                    {
                        deleteList.Add(item.Key);

                        if (Account.Instance.GuildContainer.SelectedRecommendGuildIdx == item.Key)
                        {
                            item.Value.isDelay = false;

                            if (item.Value.callback != null)
                                item.Value.callback();
                        }
                    }
                }

                for (int i = 0; i < deleteList.Count; i++)
                {
                    tmpDelayInfoDic.Remove(deleteList[i]);
                }
            }

            // Donate countdown. With 3 seconds left and a tick of 1 whole second, DonateRemainTime
            // becomes 2 and the callback gets false. Once the value is 0 or below, the callback
            // gets true.
            if (GuildDonateRefreshCallback != null)
            {
                _guildDonateTime += elapsed_time;

                if (_guildDonateTime >= GUILD_DONATE_REFRESH_INTERVAL)
                {
                    Account.Instance.GuildContainer.DonateRemainTime -= (int)_guildDonateTime;
                    GuildDonateRefreshCallback(Account.Instance.GuildContainer.DonateRemainTime <= 0);

                    _guildDonateTime -= (int)_guildDonateTime;
                }
            }
        }

        /// <summary>
        /// Loads the player's own guild. On SUCCESS, GIDX == 0 marks the player as having no guild
        /// (IsApplicant true); otherwise admin state, the hero's GuildSimpleData and the guild
        /// badge are refreshed. The main hero's label then shows the guild name, or none when GIDX
        /// is 0. On failure the error is shown and logged. A given callback receives the result
        /// code in every case.
        /// </summary>
        public static void ReqGetMyGuildInfo(Action<Shared.Error_Guild> callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGetMyGuildInfo((errorResult, guild_data, apply_remain_sec) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    Account.Instance.GuildContainer.MyGuildData = guild_data;
                    Account.Instance.GuildContainer.ApplyRemainTime = apply_remain_sec;
                    Account.Instance.GuildContainer.IsApplicant = guild_data.GIDX == 0;

                    // Stays null when the player has no guild, and the label update below passes
                    // it on as is.
                    Shared.GuildSimpleData guildSimpleData = null;
                    if (guild_data.GIDX != 0)
                    {
                        Account.Instance.GuildContainer.SetIsAdministrator();

                        {
                            guildSimpleData = new Shared.GuildSimpleData();
                            guildSimpleData.GIDX = guild_data.GIDX;
                            guildSimpleData.GuildName = guild_data.GuildName;
                            guildSimpleData.EmblemSymbol = guild_data.EmblemSymbol;
                            guildSimpleData.EmblemBackground = guild_data.EmblemBackground;
                            // WarMvpType and WarRanking are copied from the hero's current
                            // GuildSimpleData, not from guild_data, so they survive this rebuild.
                            // The hero's GuildSimpleData must therefore already exist when this
                            // runs.
                            guildSimpleData.WarMvpType = Account.Instance.CurrentHeroData.GuildSimpleData.WarMvpType;
                            guildSimpleData.WarRanking = Account.Instance.CurrentHeroData.GuildSimpleData.WarRanking;

                            Account.Instance.CurrentHeroData.GuildSimpleData = guildSimpleData;
                        }

                        RefreshGuildBadge();
                    }

                    // Label updates need the world and a live main hero. Without them, the
                    // container is still updated and the callback still runs.
                    if (World.Instance != null)
                    {
                        HeroRef lh = World.Instance.getMainHero();
                        if (Ref.check(lh))
                        {
                            int uTag = lh.get().GetUnitTagIdx();

                            UI.Manager.Instance.UnitLabelManager.UpdateLabel(uTag, UI.LabelType.Guild,
                                guild_data.GIDX == 0
                                ? null
                                : guild_data.GuildName,
                                guildSimpleData);

                            // The player's own label color is set with 0, the same value
                            // _UpdateLabelColorRemote gives heroes outside the guild.
                            UI.Manager.Instance.UnitLabelManager.UpdateLabelColor(uTag, 0);

                            RefreshUI.RefreshUnittagIcon(uTag, Account.Instance.CurrentHeroAllianceData.ClassesPParamID, Account.Instance.CurrentHeroData.GuildSimpleData);
                        }
                    }
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                    Logger.error("ReqGetMyGuildInfo error, errorResult:{0}", errorResult);
                }

                if (callback != null)
                    callback(errorResult);
            });
        }

        /// <summary>
        /// Replaces the stored news with the server's list. The old list is cleared first and then
        /// set, so the reply is taken as the whole list.
        /// </summary>
        public static void ReqGetMyGuildNewsList(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGetMyGuildNewsList(newsList =>
            {
                UI.Manager.Instance.HideNetworkResponse();
                Account.Instance.GuildContainer.ClearGuildNewsList();
                Account.Instance.GuildContainer.SetGuildNewsList(newsList);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Clears the recommended list and sets the selection to 0 before sending. Until the reply
        /// arrives, the list is empty and nothing is selected.
        /// </summary>
        public static void ReqGetRecommendGuildList(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            Account.Instance.GuildContainer.ClearRecommendGuildList();
            Account.Instance.GuildContainer.SelectedRecommendGuildIdx = 0;
            _game_Sender.ReqGetRecommendGuildList(guildList =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                for (int i = 0; i < guildList.Count; ++i)
                    Account.Instance.GuildContainer.AddRecommendGuildList(guildList[i]);

                // Order: higher GuildLevel first, then larger MemberCount, then auto-accepting
                // guilds before others, then GuildName ascending by string.CompareTo, which is
                // culture-sensitive. Example: A (level 3, 20 members) and B (level 3, 25 members)
                // tie on level. A has fewer members, so the comparer returns 1 and B comes first.
                Account.Instance.GuildContainer.GetRecommendGuildList().Sort((x, y) =>
                {
                    if (x.GuildLevel != y.GuildLevel)  return x.GuildLevel < y.GuildLevel ? 1 : -1;
                    if (x.MemberCount != y.MemberCount) return x.MemberCount < y.MemberCount ? 1 : -1;
                    if (x.IsAutoAccepted != y.IsAutoAccepted) return x.IsAutoAccepted == false ? 1 : -1;
                    return x.GuildName.CompareTo(y.GuildName);
                });

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Searches guilds by name after local checks. A check result listed in the switch shows
        /// its message and returns without a request; EXCEPTION returns silently. Any other result
        /// lets the search proceed.
        /// </summary>
        public static void ReqSearchGuild(string like_guild_name, Action callback)
        {
            // The initial CHECK_EMPTY is overwritten at once by CheckString. The flags passed
            // select the special-character and leading-number tests in addition to whatever
            // CheckString always applies.
            var result = CheckValidString.CHECK_EMPTY;
            result = Utility.CheckString(like_guild_name, CheckValidString.CHECK_SPECIAL_CHARACTER | CheckValidString.CHECK_NUMBER_ON_FIRST);
                        
            string strTitle = string.Empty;
            string strMessage = string.Empty;

            switch (result)
            {
                case CheckValidString.CHECK_EMPTY:
                    {
                        World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_NAME);
                        return;
                    }

                case CheckValidString.CHECK_NUMBER_ON_FIRST:
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_NAME_ERROR);
                    return;

                case CheckValidString.CHECK_GUILDNAME_MINIMUM_LENGTH:
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_MSG_NEED_NAME);
                    return;

                case CheckValidString.CHECK_HAS_WHITE_SPACE_CHARACTER:
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_NAME);
                    return;

                case CheckValidString.CHECK_VALID_LANGUAGE:
                case CheckValidString.CHECK_COMPLETION_TYPE:
                    {
                        MessageBoxManager.Instance.Show(StringTable.GetString(T_MB_TITLE_NOTICE), StringTable.GetString(T_MB_GUILD_SEARCH_ERROR));
                    }
                    return;
                // The numbers passed here are fixed string table ids for the title and message;
                // they are used as they stand.
                case CheckValidString.CHECK_SPECIAL_CHARACTER:
                    {
                        strTitle = StringTable.GetString(14835);
                        strMessage = StringTable.GetString(112266);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                    }
                    return;

                case CheckValidString.CHECK_VALID_RANGE:
                    {
                        strTitle = StringTable.GetString(14835);
                        strMessage = StringTable.GetString(317095);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                    }
                    return;

                case CheckValidString.EXCEPTION:
                    return;
            }

            // The recommended list is cleared, and the search hits take its place. ReqJoinToGuild
            // and ReqCancelGuildApply later look up the selected GIDX in this same list.
            UI.Manager.Instance.ShowNetworkResponse();

            Account.Instance.GuildContainer.ClearRecommendGuildList();
            _game_Sender.ReqSearchGuild(like_guild_name, guildList =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                for (int i = 0; i < guildList.Count; ++i)
                    Account.Instance.GuildContainer.AddRecommendGuildList(guildList[i]);

                var recommendGuildList = Account.Instance.GuildContainer.GetRecommendGuildList();
                // An empty result shows a notice, but the sort and the callback still run.
                if (recommendGuildList.Count == 0)
                {
                    MessageBoxManager.Instance.Show(StringTable.GetString(T_MB_TITLE_NOTICE), StringTable.GetString(T_MB_MESSAGE_GUILDNAME_SEARCH_ERROR));
                }

                // Same order as in ReqGetRecommendGuildList.
                recommendGuildList.Sort((x, y) =>
                {
                    if (x.GuildLevel != y.GuildLevel) return x.GuildLevel < y.GuildLevel ? 1 : -1;
                    if (x.MemberCount != y.MemberCount) return x.MemberCount < y.MemberCount ? 1 : -1;
                    if (x.IsAutoAccepted != y.IsAutoAccepted) return x.IsAutoAccepted == false ? 1 : -1;
                    return x.GuildName.CompareTo(y.GuildName);
                });

                if (callback != null)
                    callback();
            });
        }

        #endregion

        #region Response Statement
        /// <summary>
        /// Server push of the player's guild data, wired in prepare. With a guild, the member list
        /// and the active skills are loaded through the request queue. Admin state, badge, labels
        /// and guild chat are updated only after the member list arrives. Without a guild, guild
        /// chat is left, the member list is cleared and the labels are reset at once.
        /// </summary>
        public static void Send_UpdateGuildData(Shared.GuildData update_guild_data)
        {
            Account.Instance.GuildContainer.MyGuildData = update_guild_data;

            Ranking.ClearGuildRelatedRanking();

            // The main hero is fetched now and captured, so the queued callback updates this hero
            // even if it runs several frames later.
            var chHero = World.Instance.getMainHero();

            bool hasGuild = update_guild_data.GIDX != 0;

            Account.Instance.GuildContainer.IsApplicant = !hasGuild;

            if (hasGuild)
            {
                // Both queued actions end by setting _requestExecutable to true in their reply
                // handler. That is what lets Update start the next entry; without that line the
                // queue stalls.
                reserveRequestQueue.Enqueue(() =>
                {
                    ReqGetMyGuildMemberList(() =>
                    {
                        Account.Instance.GuildContainer.SetIsAdministrator();

                        RefreshGuildBadge();

                        _UpdataLabelHero(chHero, update_guild_data);
                        _UpdateLabelColorRemote();
                        Singleton<ChatManager>.Instance.SendJoinGuild(update_guild_data.GIDX);

                        _requestExecutable = true;
                    });
                });
                reserveRequestQueue.Enqueue(() =>
                {
                    ReqGetActivedGuildSkill(() =>
                    {
                        _requestExecutable = true;
                    });
                });                
            }
            else
            {
                Singleton<ChatManager>.Instance.SendLeftGuild();

                Account.Instance.GuildContainer.ClearGuildMemberList();

                _UpdataLabelHero(chHero, update_guild_data);
                _UpdateLabelColorRemote();
            }
        }

        /// <summary>
        /// Server push that may arrive in several chunks. Each chunk is appended, and the list is
        /// sorted once, when last is true, in the same order as ReqGetRecommendGuildList. Nothing
        /// here clears the list; ReqGetRecommendGuildList and ReqSearchGuild do that.
        /// </summary>
        public static void Send_GuildList(List<Shared.GuildData> listGuildData, bool last)
        {
            for (int i = 0; i < listGuildData.Count; ++i)
                Account.Instance.GuildContainer.AddRecommendGuildList(listGuildData[i]);

            if (last)
            {
                Account.Instance.GuildContainer.GetRecommendGuildList().Sort((x, y) =>
                {
                    if (x.GuildLevel != y.GuildLevel) return x.GuildLevel < y.GuildLevel ? 1 : -1;
                    if (x.MemberCount != y.MemberCount) return x.MemberCount < y.MemberCount ? 1 : -1;
                    if (x.IsAutoAccepted != y.IsAutoAccepted) return x.IsAutoAccepted == false ? 1 : -1;
                    return x.GuildName.CompareTo(y.GuildName);
                });
            }
        }

        /// <summary>
        /// Server push that merges active skills by SkillID. Only skills not already stored are
        /// added, and existing entries keep their ElapsedTime untouched. The search runs against
        /// the growing list, so a SkillID repeated within one push is added only once.
        /// </summary>
        public static void Send_GuildActiveSkillList(List<Shared.ActiveBuffData> activedSkills)
        {
            var GuildActiveSkillInfos = Account.Instance.GuildContainer.GetActiveBuffDataInfo();
            for (int i = 0; i < activedSkills.Count; ++i)
            {
                var activeBuffData = GuildActiveSkillInfos.Find(x =>
                {
                    if (x.SkillID == activedSkills[i].SkillID)
                        return true;

                    return false;
                });
                if (activeBuffData == null)
                {
                    GuildActiveSkillInfos.Add(activedSkills[i]);
                }
            }
        }

        #endregion

        /// <summary>
        /// Reinitialises the guild window's tabs if that window exists, and plays the one-time
        /// creation effect when ReqCreateGuild has set the flag.
        /// </summary>
        private static void _InitTab()
        {
            WinGuild guild = (WinGuild)World.Instance.getMainUI().GetWindow(WinID.Guild);

            if (guild != null)
            {
                guild.InitTab();

                if (_showCreateSuccessFX)
                {
                    _showCreateSuccessFX = false;
                    guild.ShowCreateSuccessFX();
                }
            }
        }

        /// <summary>
        /// Creates a guild after four local checks, in this order: enough currency for the creation
        /// cost, a valid name from _CheckGuildName, ReqGuildLv 0 for both emblem parts, and
        /// ApplyRemainTime not above zero. A failed check shows its message and sends nothing.
        /// </summary>
        public static void ReqCreateGuild(string guild_name, PParamData_One._ID_GuildEmblemInfo emblem_symbol, PParamData_One._ID_GuildEmblemInfo emblem_background)
        {            
            var paramData = PParam.Instance.GetData_ContentsCostInfo((int)PParamData_One._ID_ContentsCostInfo.CostCreateGuild);
            var currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)paramData.CostType, paramData.CostParam);
            if (Account.Instance.getCurrency(currencyType) < paramData.CostAmount)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_MESSAGE_CREATE_GUILD_FAIL_01);
                return;
            }

            if(_CheckGuildName(guild_name) == false)
            {
                return;
            }

            var emblemData = PParam.Instance.GetData_GuildEmblemInfo((int)emblem_symbol);
            var emblemBackData = PParam.Instance.GetData_GuildEmblemInfo((int)emblem_background);
            if(emblemData.ReqGuildLv != 0 || emblemBackData.ReqGuildLv != 0)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_MESSAGE_CREATE_GUILD_FAIL_02);
                return;
            }

            // A positive ApplyRemainTime, which Update counts down each second, blocks creation.
            // The message includes the remaining time from GetRemainTime.
            if ( Account.Instance.GuildContainer.ApplyRemainTime > 0 )
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_MESSAGE_CREATE_GUILD_FAIL_03, Account.Instance.GuildContainer.GetRemainTime());
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();

            _game_Sender.ReqCreateGuild(guild_name, (int)emblem_symbol, (int)emblem_background, (errorResult, newGuildIdx, costData) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    // On success the cost data from the server is applied to currencies and guild
                    // rankings are dropped. The name and emblem parts are then written into the
                    // existing MyGuildData object, which must not be null at this point.
                    Items.updateCurrency(costData, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_GUILD_CREATE);

                    Ranking.ClearGuildRelatedRanking();

                    Account.Instance.GuildContainer.IsApplicant = false;
                    _showCreateSuccessFX = true;

                    Account.Instance.GuildContainer.MyGuildData.GuildName = guild_name;
                    Account.Instance.GuildContainer.MyGuildData.EmblemSymbol = (int)emblem_symbol;
                    Account.Instance.GuildContainer.MyGuildData.EmblemBackground = (int)emblem_background;

                    _InitTab();
                    ChatManager.Instance.SendJoinGuild(newGuildIdx);
                }
                else if (errorResult == Shared.Error_Guild.FAILED_DUPLICATE_NAME)
                {
                    string strTitle = StringTable.GetString(T_COMMON_NOTICE);
                    string strMessage = StringTable.GetString(T_MB_MESSAGE_USED_GUILD_NAME_ERROR);
                    MessageBoxManager.Instance.Show(strTitle, strMessage);
                }
                else
                {
                    Logger.error("ReqCreateGuild error, errorResult:{0}", errorResult);
                }

                // The unit tag icon is refreshed for every result, not only on success, using the
                // hero's current GuildSimpleData.
                if (World.Instance != null)
                {
                    var chHero = World.Instance.getMainHero();
                    if (Ref.check(chHero))
                    {
                        RefreshUI.RefreshUnittagIcon(chHero.get().GetUnitTagIdx(), Account.Instance.CurrentHeroAllianceData.ClassesPParamID, Account.Instance.CurrentHeroData.GuildSimpleData);
                    }
                }
            });
        }

        /// <summary>
        /// Joins, or applies to, the selected recommended guild; a selection of 0 means nothing is
        /// chosen. An auto-accepting guild makes the player a member at once; otherwise the entry
        /// is marked as applied and callback runs. Every failure shows the error. Already-member
        /// and member-over also clear the applied mark and run callback, while other failures are
        /// logged instead. The auto-accept path does not call callback.
        /// </summary>
        public static void ReqJoinToGuild(Action callback)
        {
            if (Account.Instance.GuildContainer.SelectedRecommendGuildIdx == 0)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_SELECT);
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();

            _game_Sender.ReqJoinToGuild(Account.Instance.GuildContainer.SelectedRecommendGuildIdx, (errorResult_join, guildData) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                // searchData can be null if the recommend list changed while the request was in
                // flight. The branches below that write IsApplicant check for null first.
                var searchData = Account.Instance.GuildContainer.GetRecommendGuildList()
                    .Find(x => x.GIDX == Account.Instance.GuildContainer.SelectedRecommendGuildIdx);

                if (errorResult_join == Shared.Error_Guild.SUCCESS)
                {
                    if (guildData.IsAutoAccepted)
                    {
                        Account.Instance.GuildContainer.MyGuildData = guildData;

                        Ranking.ClearGuildRelatedRanking();

                        Account.Instance.GuildContainer.IsApplicant = false;

                        _InitTab();

                        // The member list is reloaded before label colors and guild chat are
                        // updated, because _UpdateLabelColorRemote colors heroes by membership in
                        // that list.
                        ReqGetMyGuildMemberList(() =>
                        {
                            _UpdateLabelColorRemote();
                            ChatManager.Instance.SendJoinGuild(guildData.GIDX);
                        });

                        // Active skills are requested right away, alongside the member-list
                        // request, rather than through reserveRequestQueue.
                        ReqGetActivedGuildSkill(null);
                    }
                    else
                    {
                        if (searchData != null)
                            searchData.IsApplicant = true;

                        MessageBoxManager.Instance.Show(StringTable.GetString(14835),
                            StringTable.GetString(313898));

                        if (callback != null)
                            callback();
                    }
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult_join);

                    if (errorResult_join == Shared.Error_Guild.FAILED_ALREADY_GUILD_MEMBER)
                    {
                        if (searchData != null)
                            searchData.IsApplicant = false;

                        if (callback != null)
                            callback();
                    }
                    else if (errorResult_join == Shared.Error_Guild.FAILED_NUMBER_OF_MEMBER_OVER)
                    {
                        if (searchData != null)
                            searchData.IsApplicant = false;

                        if (callback != null)
                            callback();
                    }
                    else
                    {
                        Logger.error("ReqJoinToGuild error, errorResult:{0}", errorResult_join);
                    }
                }
            });
        }

        /// <summary>
        /// Reloads the member list. The stored list is cleared before sending, so it stays empty
        /// until the reply arrives. LastRefreshMemberInfoTime marks when the data arrived;
        /// ReqExpelGuildMember and ReqTurnOverGuildMaster measure BelongingRemainTime from it. The
        /// callback runs before the badge refresh.
        /// </summary>
        public static void ReqGetMyGuildMemberList(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();          
            Account.Instance.GuildContainer.ClearGuildMemberList();
            _game_Sender.ReqGetMyGuildMemberList(guildMemberList =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.GuildContainer.LastRefreshMemberInfoTime = DateTime.UtcNow;

                for (int i = 0; i < guildMemberList.Count; ++i)
                    Account.Instance.GuildContainer.AddGuildMemberList(guildMemberList[i]);

                if (callback != null)
                    callback();

                RefreshGuildBadge();
            });
        }

        /// <summary>
        /// Reloads applicants. It clears the applicant list first, adds each reply entry through
        /// AddGuildMemberList and also resets LastRefreshMemberInfoTime. For the player's own
        /// entry, BattlePower is replaced by the main hero's current value cast to int.
        /// </summary>
        public static void ReqGetMyGuildApplicantList(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();           
            Account.Instance.GuildContainer.ClearGuildApplicantList();
            _game_Sender.ReqGetMyGuildApplicantList(guildMemberList =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.GuildContainer.LastRefreshMemberInfoTime = DateTime.UtcNow;

                for (int i = 0; i < guildMemberList.Count; ++i)
                {
                    if (guildMemberList[i].HeroDisplayData.HIDX == Account.Instance.ConnectedHeroIdx)
                    {
                        var hero = World.Instance.getMainHero();
                        guildMemberList[i].BattlePower = (int)hero.get().GetBattlePower();
                    }

                    Account.Instance.GuildContainer.AddGuildMemberList(guildMemberList[i]);
                }

                if (callback != null)
                    callback();

                RefreshGuildBadge();
            });
        }

        /// <summary>
        /// Accepts an applicant unless the player has no guild or the guild is full. Example:
        /// MaxGuildMember 30 and MemberCount 30 give 30 &lt;= 30, so the full notice shows and
        /// nothing is sent. On success the applicant is removed and MemberCount rises by one
        /// locally. If the applicant no longer exists or already joined a guild, the entry is
        /// removed with a notice. callback runs for every result.
        /// </summary>
        public static void ReqAcceptGuildApplication(long applicant_idx, Action callback)
        {
            var myGuildData = Account.Instance.GuildContainer.MyGuildData;
            if (myGuildData == null || myGuildData.GIDX == 0)
                return;

            var guildLevelData = PParam.Instance.GetData_GuildLevelInfo(myGuildData.GuildLevel);
            if (guildLevelData.MaxGuildMember <= myGuildData.MemberCount)
            {
                MessageBoxManager.Instance.Show(T_MB_TITLE_NOTICE, T_WINDOW_GUILD_MSG_MEMBER_FULL);
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqAcceptGuildApplication(applicant_idx, errorResult =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    Account.Instance.GuildContainer.RemoveGuildApplicant(applicant_idx);
                    Account.Instance.GuildContainer.MyGuildData.MemberCount += 1;
                }
                else if (errorResult == Shared.Error_Guild.FAILED_NOT_EXIST_HERO)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_CANCEL_APPLICATION);
                    Account.Instance.GuildContainer.RemoveGuildApplicant(applicant_idx);
                }
                else if (errorResult == Shared.Error_Guild.FAILED_ALREADY_GUILD_MEMBER)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_DECLINE_APPLICATION);
                    Account.Instance.GuildContainer.RemoveGuildApplicant(applicant_idx);
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Declines one applicant. The entry is removed only on SUCCESS, other results are logged,
        /// and callback runs either way.
        /// </summary>
        public static void ReqDeclineGuildApplication(long applicant_idx, Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqDeclineGuildApplication(applicant_idx, errorResult =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                    Account.Instance.GuildContainer.RemoveGuildApplicant(applicant_idx);
                else
                    Logger.error("ReqDeclineGuildApplication error, errorResult:{0}", errorResult);

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Declines every applicant; the local applicant list is cleared only on SUCCESS. callback
        /// gets the result code in every case, and ReqChangeGuildInfomation relies on that to
        /// continue with its own request.
        /// </summary>
        public static void ReqAllDeclineGuildApplication(Action<Shared.Error_Guild> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqAllDeclineGuildApplication(errorResult =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    Account.Instance.GuildContainer.ClearGuildApplicantList();
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                    Logger.error("ReqAllDeclineGuildApplication error, errorResult:{0}", errorResult);
                }

                if (callback != null)
                    callback(errorResult);
            });
        }

        /// <summary>
        /// On success the player leaves guild chat, rankings are dropped, the player becomes an
        /// applicant with an empty member list, and the guild window tabs are rebuilt. MyGuildData
        /// itself is not touched here.
        /// </summary>
        public static void ReqLeaveGuild()
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqLeaveGuild(errorResult =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    ChatManager.Instance.SendLeftGuild();

                    Ranking.ClearGuildRelatedRanking();
                    
                    Account.Instance.GuildContainer.IsApplicant = true;
                    Account.Instance.GuildContainer.ClearGuildMemberList();

                    _InitTab();
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                    Logger.error("ReqLeaveGuild error, errorResult:{0}", errorResult);
                }
            });
        }

        /// <summary>
        /// The reply carries no result code, so the handler always treats disbanding as done. It
        /// drops rankings, marks the player an applicant and gives the hero a fresh, empty
        /// GuildSimpleData.
        /// </summary>
        public static void ReqDisbandGuild()
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqDisbandGuild(() =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Ranking.ClearGuildRelatedRanking();

                Account.Instance.GuildContainer.IsApplicant = true;
                Account.Instance.CurrentHeroData.GuildSimpleData = new Shared.GuildSimpleData();

                _InitTab();
            });
        }

        /// <summary>
        /// Sends the settings already stored in MyGuildData (auto-accept, level limit,
        /// introduction), so the window must write them there before calling. Turning auto-accept
        /// on while applicants are pending is refused. If any applicant's HeroLevel is below
        /// GuildLimitLevel, for example 45 under a limit of 50, a Yes/No box offers to decline all
        /// applicants first. Yes declines them and then sends the change whatever the decline
        /// result; No sends nothing.
        /// </summary>
        public static void ReqChangeGuildInfomation(Action changeInfoCallback = null)
        {
            var myGuildData = Account.Instance.GuildContainer.MyGuildData;
            var applicantList = Account.Instance.GuildContainer.GetGuildApplicantList();

            if (myGuildData.IsAutoAccepted && applicantList.Count > 0)
            {
                MessageBoxManager.Instance.Show(StringTable.GetString(14835), StringTable.GetString(308061));
                return;
            }

            bool isNeedDeclineApplication = false;
            for (int i = 0; i < applicantList.Count; i++)
            {
                if (myGuildData.GuildLimitLevel > applicantList[i].HeroDisplayData.HeroLevel)
                {
                    isNeedDeclineApplication = true;
                    break;
                }
            }

            if (isNeedDeclineApplication)
            {
                var messageBox = MessageBoxManager.Instance.Show(StringTable.GetString(107316),
                    StringTable.GetString(107315), eMessageBox.YesNo);

                messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(T_COMMON_YES), () => 
                {
                    ReqAllDeclineGuildApplication(errorResult => 
                    {
                        _ReqChangeGuildInfomation(myGuildData.IsAutoAccepted, myGuildData.GuildLimitLevel, myGuildData.Introduction, changeInfoCallback);
                    });
                });

                messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(T_COMMON_CANCEL));
            }
            else
            {
                _ReqChangeGuildInfomation(myGuildData.IsAutoAccepted, myGuildData.GuildLimitLevel, myGuildData.Introduction, changeInfoCallback);
            }
        }

        /// <summary>
        /// The three values are written back into MyGuildData only after the server replies,
        /// followed by a confirmation box and the callback. The reply carries no result code.
        /// </summary>
        private static void _ReqChangeGuildInfomation(bool auto_accept, int limit_level, string introduction, Action changeInfoCallback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqChangeGuildInfomation(auto_accept, limit_level, introduction, () =>
            {
                UI.Manager.Instance.HideNetworkResponse();
                Account.Instance.GuildContainer.MyGuildData.IsAutoAccepted = auto_accept;
                Account.Instance.GuildContainer.MyGuildData.GuildLimitLevel = limit_level;
                Account.Instance.GuildContainer.MyGuildData.Introduction = introduction;

                MessageBoxManager.Instance.Show(StringTable.GetString(29885), StringTable.GetString(317411));

                if (changeInfoCallback != null)
                    changeInfoCallback();
            });
        }

        /// <summary>
        /// Expels SelectMemberData after three local checks: the daily ExpelCount is below the
        /// limit, GuildPower is sufficient, and the member's BelongingRemainTime has passed since
        /// the last member refresh. It then fetches guild-war occupy info, and a Yes/No box asks
        /// for confirmation before anything is sent.
        /// </summary>
        public static void ReqExpelGuildMember()
        {
            if (Account.Instance.GuildContainer.MyGuildData.ExpelCount >= SharedConstants.LIMIT_DAILY_EXPEL_GUILD_MEMBER)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_NO_EXPEL_COUNT);
                return;
            }

            if (Account.Instance.GuildContainer.MyGuildData.GuildPower < SharedConstants.NEED_GUILD_POWER_FOR_EXPEL_GUILD_MEMBER)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_MASTER_POWER);
                return;
            }

			// BelongingRemainTime is counted in seconds as of LastRefreshMemberInfoTime, so the
			// time since that refresh is subtracted. Example: 600 remaining at refresh and 120
			// seconds passed since then. 120 < 600 blocks the expel, and the message shows 600 -
			// 120 = 480 seconds.
			var lastRefreshTime = Account.Instance.GuildContainer.LastRefreshMemberInfoTime;
			var secondsElapsedSinceRefreshed = ( DateTime.UtcNow - lastRefreshTime ).TotalSeconds;         
			if ( secondsElapsedSinceRefreshed < Account.Instance.GuildContainer.SelectMemberData.BelongingRemainTime )
			{
				int remainTime = Account.Instance.GuildContainer.SelectMemberData.BelongingRemainTime - (int)secondsElapsedSinceRefreshed;
				World.Instance.SystemMsgDeliverer.PushMessage( PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_EXILE_GROUP_TIME, Utility.GetRemainTime( remainTime ) );
				return;
			}

            GuildWar.Req_Guild_Occupy_Info(() => {
                if (Account.Instance.GuildWarContainer.GuildWarOccupyData != null)
                {
                    bool _isMatchingTime = Account.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
                    bool _isApplyTime = Account.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                    Shared.GuildMatchType _curGuildPhase = Account.Instance.GuildWarContainer.GuildWarOccupyData.State;

                    // Exile is refused while the notice window is open during the Apply phase, or
                    // while the matching window is open during the Playing phase. Missing occupy
                    // data is only logged and does not block.
                    if ((_isApplyTime && _curGuildPhase == Shared.GuildMatchType.Apply) || (_isMatchingTime && _curGuildPhase == Shared.GuildMatchType.Playing))
                    {
                        World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_GUILD_OCCUPY_CANT_EXILE);
                        return;
                    }
                }
                else
                {
                    Logger.error("PO.Account.Instance.GuildWarContainer.GuildWarOccupyData is null");
                }

                var messageBox = MessageBoxManager.Instance.Show(StringTable.GetString(T_GUILD_EXILE),
                    StringTable.GetString(55282, Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HeroName), eMessageBox.YesNo);

                messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(T_COMMON_YES), () =>
                {
                    UI.Manager.Instance.ShowNetworkResponse();

                    // The reply supplies the new GuildPower, and ExpelCount is raised locally by
                    // one. The member list is then reloaded, and GuildMemberRefreshCallback is
                    // notified once it arrives. ResultCallback gets the success flag in every
                    // case.
                    _game_Sender.ReqExpelGuildMember(Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX, (errorResult, guild_power, remain_expel_count) =>
                    {
                        UI.Manager.Instance.HideNetworkResponse();

                        if (errorResult == Shared.Error_Guild.SUCCESS)
                        {
                            Account.Instance.GuildContainer.MyGuildData.GuildPower = guild_power;
                            Account.Instance.GuildContainer.MyGuildData.ExpelCount += 1;

							ReqGetMyGuildMemberList( () =>
							{
								if ( GuildMemberRefreshCallback != null )
									GuildMemberRefreshCallback();
							} );
                        }
                        else
                        {
                            PacketResult.ShowErrorResult(errorResult);
                            Logger.error("ReqExpelGuildMember error, errorResult:{0}", errorResult);
                        }

                        if (ResultCallback != null)
                            ResultCallback(errorResult == Shared.Error_Guild.SUCCESS);
                    });
                });

                messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(T_COMMON_NO));
            });
        }

        /// <summary>
        /// Hands the master role to SelectMemberData. It is blocked while the member's
        /// BelongingRemainTime has not yet passed since the last member refresh. It is also blocked
        /// when the member's UnixTime is non-zero and lies LONG_TERM_UNUSED_DATE or more whole days
        /// back. The confirmation box requires the player to type the confirm string before the
        /// request goes out.
        /// </summary>
        public static void ReqTurnOverGuildMaster()
        {
            var lastRefreshTime = Account.Instance.GuildContainer.LastRefreshMemberInfoTime;
            var secondsElapsedSinceRefreshed = (DateTime.UtcNow - lastRefreshTime).TotalSeconds;

            if (secondsElapsedSinceRefreshed < Account.Instance.GuildContainer.SelectMemberData.BelongingRemainTime)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_MASTER_DELEGATE_TIME);
                return;
            }

            if (Account.Instance.GuildContainer.SelectMemberData.UnixTime != 0)
            {
                var joinDate = Utility.UnixTimeStampToDateTime(Account.Instance.GuildContainer.SelectMemberData.UnixTime);
                // TimeSpan.Days counts whole days only, so a gap of 6 days 23 hours counts as 6.
                if ((DateTime.UtcNow - joinDate).Days >= SharedConstants.LONG_TERM_UNUSED_DATE)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_MASTER_ABSENCE);
                    return;
                }
            }

            var messageBox = MessageBoxManager.Instance.Show<MessageBoxConfirmString>(StringTable.GetString(55304),
                StringTable.GetString(55305, Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HeroName, StringTable.GetString(55306)), eMessageBox.ConfirmString);

            messageBox.SetConfirmString(StringTable.GetString(55306));

            messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(T_COMMON_YES), () =>
            {
                // When the typed text does not equal the confirm string, a message asks for the
                // word and no request is sent.
                if (messageBox.EqualsConfirmString())
                {
                    UI.Manager.Instance.ShowNetworkResponse();

                    _game_Sender.ReqTurnOverGuildMaster(SharedConstants.TURNOVER_GUILD_MASTER_PREFIX, Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX, errorResult =>
                    {
                        UI.Manager.Instance.HideNetworkResponse();

                        if (errorResult == Shared.Error_Guild.SUCCESS)
                        {
                            // After success the guild info is reloaded first. The member-list
                            // request is sent only from that reply, and GuildMemberRefreshCallback
                            // runs after the member list arrives.
                            Guild.ReqGetMyGuildInfo(result =>
                            {
                                Guild.ReqGetMyGuildMemberList(() =>
                                {
                                    if (GuildMemberRefreshCallback != null)
                                        GuildMemberRefreshCallback();
                                });
                            });
                        }
                        else
                        {
                            PacketResult.ShowErrorResult(errorResult);
                            Logger.error("ReqTurnOverGuildMaster error, errorResult:{0}", errorResult);
                        }

                        if (ResultCallback != null)
                            ResultCallback(errorResult == Shared.Error_Guild.SUCCESS);
                    });
                }
                else
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_INPUT_CONFIRM_WORD);
                }
            });

            messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(T_COMMON_NO));
        }

        /// <summary>
        /// Toggles admin rights for SelectMemberData. isAdmin is decided when the box opens and
        /// picks between the remove text and the grant text. Granting is refused on Yes when
        /// AdminHIDXs already holds MAX_GUILD_ADMIN entries; removing has no cap check. On success
        /// AdminHIDXs is updated locally, then guild info and the member list are reloaded.
        /// ResultCallback is called only on success.
        /// </summary>
        public static void ReqChangeGuildAdmin()
        {
            var isAdmin = Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Exists(x =>
            {
                if (x == Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX)
                    return true;

                return false;
            });

            var strMessage = "";
            if (isAdmin)
                strMessage = StringTable.GetString(55309);
            else
                strMessage = StringTable.GetString(55310);

            // string.Format places the hero name into the table text at its {0} placeholder.
            strMessage = string.Format(strMessage, Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HeroName);

            var messageBox = MessageBoxManager.Instance.Show(StringTable.GetString(55311),
                strMessage, eMessageBox.YesNo);

            messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(T_COMMON_YES), () =>
            {
                // The admin cap is checked when Yes is pressed, not when the box opens, and uses
                // the isAdmin value captured at opening.
                if (isAdmin == false &&
                    Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Count >= SharedConstants.MAX_GUILD_ADMIN)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_ADMIN_MAX);
                    return;
                }

                UI.Manager.Instance.ShowNetworkResponse();
                _game_Sender.ReqChangeGuildAdmin(Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX, errorResult =>
                {
                    UI.Manager.Instance.HideNetworkResponse();

                    if (errorResult == Shared.Error_Guild.SUCCESS)
                    {
                        // AdminHIDXs is changed locally before the reloads, so it shows the change
                        // even before ReqGetMyGuildInfo replies and replaces MyGuildData.
                        if (isAdmin)
                            Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Remove(Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX);
                        else
                            Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Add(Account.Instance.GuildContainer.SelectMemberData.HeroDisplayData.HIDX);

                        Guild.ReqGetMyGuildInfo();
                        Guild.ReqGetMyGuildMemberList(() =>
                        {
                            if (GuildMemberRefreshCallback != null)
                                GuildMemberRefreshCallback();
                        });

                        if (ResultCallback != null)
                            ResultCallback(errorResult == Shared.Error_Guild.SUCCESS);
                    }
                    else
                    {
                        PacketResult.ShowErrorResult(errorResult);
                        Logger.error("ReqChangeGuildAdmin error, errorResult:{0}", errorResult);
                    }
                });
            });

            messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(T_COMMON_NO));
        }

        /// <summary>
        /// Sends the notice text without storing it locally. callback gets the result code for
        /// every result.
        /// </summary>
        public static void ReqChangeGuildNotice(string notice, Action<Shared.Error_Guild> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            
            _game_Sender.ReqChangeGuildNotice(notice, errorResult =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult != Shared.Error_Guild.SUCCESS)
                {
                    PacketResult.ShowErrorResult(errorResult);
                    Logger.error("ReqChangeGuildNotice error, errorResult:{0}", errorResult);
                }

                if (callback != null)
                    callback(errorResult);
            });
        }

        /// <summary>
        /// Replaces the stored active buffs with the server list and zeroes the buff tick
        /// accumulator, so Update's next ElapsedTime step is measured from this reply.
        /// </summary>
        public static void ReqGetActivedGuildSkill(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGetActivedGuildSkill((activedSkills) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                _guildBuffRefrashTime = 0f;
                Account.Instance.GuildContainer.SetActiveBuffDataInfo(activedSkills);

                if (GuildSkillTreeRefreshCallback != null)
                    GuildSkillTreeRefreshCallback();

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Activates SelectedGuildSkillInfo when its CostGuildPower does not exceed GuildPower; a
        /// cost equal to the power is allowed. On success the guild power from the reply replaces
        /// the local value and the new buff is added. callback runs for every result.
        /// </summary>
        public static void ReqActiveGuildSkill(Action callback = null)
        {
            if(Account.Instance.GuildContainer.SelectedGuildSkillInfo.CostGuildPower > Account.Instance.GuildContainer.MyGuildData.GuildPower)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_MASTER_POWER);
                return;
            }
            
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqActiveGuildSkill(Account.Instance.GuildContainer.SelectedGuildSkillInfo.ID, (errorResult, guildPower, activeBuffData) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    Account.Instance.GuildContainer.MyGuildData.GuildPower = guildPower;
                    Account.Instance.GuildContainer.AddActiveBuffDataInfo(activeBuffData);
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                    Logger.error("ReqActiveGuildSkill error, errorResult:{0}", errorResult);
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Stores the donation list and DonateRemainTime, and zeroes the donate accumulator so that
        /// Update's countdown starts from this reply.
        /// </summary>
        public static void ReqGetMyGuildDonateInfo(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGetMyGuildDonateInfo((donationlist, remainTime) => 
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.GuildContainer.GuildDonationInfo = donationlist;
                Account.Instance.GuildContainer.DonateRemainTime = remainTime;
                _guildDonateTime = 0f;

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Donates by table id after two checks: enough of the cost currency, and guild coins not
        /// already full. In the reply, the cost is applied to currencies. The matching donation
        /// entry gets ChainCount + 1 and possible false; if no entry matches, a new one with
        /// ChainCount 0 is added.
        /// </summary>
        public static void ReqDonateGuild(PParamData_One._ID_GuildDonationInfo pparamID, Action callback)
        {
            var paramData = PParam.Instance.GetData_GuildDonationInfo((int)pparamID);
            var currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)paramData.DonationCostType, paramData.DonationCostParam);
            // Funds are compared with DonationCostAmount before guild-coin capacity is checked, so
            // insufficient funds is the message reported first.
            if (Account.Instance.CurrencyContainer.GetCurrency(currencyType) < paramData.DonationCostAmount)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParamData_One._ID_TextTable.TFQ_INSUFFICIENT_FUNDS);

                return;
            }
            else
            {
                if (Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.GuildCoin))
                {
                    MessageBoxManager.Instance.Show(StringTable.GetString(14835), StringTable.GetString(752227));

                    return;
                }
            }

            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqDonateGuild(paramData.ID, (costDatas, guildPower) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Items.updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_GUILD_DONATION);

                var donationInfo = Account.Instance.GuildContainer.GuildDonationInfo.Find(v => v.DonationID == paramData.ID);
                if (donationInfo != null)
                {
                    donationInfo.ChainCount++;
                    donationInfo.possible = false;
                }
                else
                {
                    Account.Instance.GuildContainer.GuildDonationInfo.Add(new Shared.GuildDonationInfo
                        { DonationID = paramData.ID, ChainCount = 0, possible = false });
                }

                // Only the two chest ids listed here post the donation chat message.
                if (paramData.ID == (int)PParamData_One._ID_GuildDonationInfo.CreatureChest2 || paramData.ID == (int)PParamData_One._ID_GuildDonationInfo.CreatureChest3)
                {
                    ChatManager.Instance.ChatMessageGuildDonationProud(paramData.ID);
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// The level-up reply carries no data. Only the callback runs; no guild data is changed
        /// here.
        /// </summary>
        public static void ReqLevelUpGuild(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqLevelUpGuild(()=>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Changes the emblem to the Emblem and EmblemBack already chosen in the container.
        /// GuildPower must be at least CHANGE_EMBLEM_GUILD_POWER, and neither part may need a
        /// higher level than the guild's GuildLevel. The reply's guild power and the two emblem
        /// parts are written into both MyGuildData and the hero's GuildSimpleData before the
        /// callback and the unit tag icon refresh.
        /// </summary>
        public static void ReqChangeGuildEmblem(Action callback = null)
        {
            if (SharedConstants.CHANGE_EMBLEM_GUILD_POWER > Account.Instance.GuildContainer.MyGuildData.GuildPower)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_MASTER_POWER);
                return;
            }

            var selectedEmblemData = PParam.Instance.GetData_GuildEmblemInfo((int)Account.Instance.GuildContainer.Emblem);
            var selectedBackData = PParam.Instance.GetData_GuildEmblemInfo((int)Account.Instance.GuildContainer.EmblemBack);
            if (selectedEmblemData.ReqGuildLv > Account.Instance.GuildContainer.MyGuildData.GuildLevel ||
                selectedBackData.ReqGuildLv > Account.Instance.GuildContainer.MyGuildData.GuildLevel)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_MESSAGE_CREATE_GUILD_FAIL_02);
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqChangeGuildEmblem((int)Account.Instance.GuildContainer.Emblem, (int)Account.Instance.GuildContainer.EmblemBack, (guildPower) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.GuildContainer.MyGuildData.GuildPower = guildPower;
                Account.Instance.GuildContainer.MyGuildData.EmblemSymbol = (int)Account.Instance.GuildContainer.Emblem;
                Account.Instance.GuildContainer.MyGuildData.EmblemBackground = (int)Account.Instance.GuildContainer.EmblemBack;

                Account.Instance.CurrentHeroData.GuildSimpleData.EmblemSymbol = (int)Account.Instance.GuildContainer.Emblem;
                Account.Instance.CurrentHeroData.GuildSimpleData.EmblemBackground = (int)Account.Instance.GuildContainer.EmblemBack;

                if (callback != null)
                    callback();

                if (World.Instance != null)
                {
                    var chHero = World.Instance.getMainHero();
                    if (Ref.check(chHero))
                    {
                        RefreshUI.RefreshUnittagIcon(chHero.get().GetUnitTagIdx(), Account.Instance.CurrentHeroAllianceData.ClassesPParamID, Account.Instance.CurrentHeroData.GuildSimpleData);
                    }
                }
            });
        }

        /// <summary>
        /// Cancels the application to the selected recommended guild. SUCCESS or
        /// FAILED_NOT_GUILD_APPLICANT clears the entry's applied mark, and
        /// FAILED_ALREADY_GUILD_MEMBER rebuilds the guild window tabs. callback runs for every
        /// result.
        /// </summary>
        public static void ReqCancelGuildApply(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqCancelGuildApply(Account.Instance.GuildContainer.SelectedRecommendGuildIdx, (errorResult) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                var searchData = Account.Instance.GuildContainer.GetRecommendGuildList()
                    .Find(x => x.GIDX == Account.Instance.GuildContainer.SelectedRecommendGuildIdx);

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    if (searchData != null)
                        searchData.IsApplicant = false;

                    MessageBoxManager.Instance.Show(StringTable.GetString(14835),
                        StringTable.GetString(313899));
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);

                    if (errorResult == Shared.Error_Guild.FAILED_NOT_GUILD_APPLICANT)
                    {
                        if (searchData != null)
                            searchData.IsApplicant = false;
                    }
                    else if (errorResult == Shared.Error_Guild.FAILED_ALREADY_GUILD_MEMBER)
                    {
                        _InitTab();
                    }
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Replaces MyGuildData with the reply and runs callback only on success. Failures just
        /// show the error.
        /// </summary>
        public static void ReqUsurpTheGuildMaster(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_UsurpTheGuildMaster((errorResult, guildData) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (errorResult == Shared.Error_Guild.SUCCESS)
                {
                    Account.Instance.GuildContainer.MyGuildData = guildData;

                    if (callback != null)
                        callback();
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                }
            });
        }

        /// <summary>
        /// Stores the player's guild battle-power ranking as a pair, with rank in First and battle
        /// power in Second.
        /// </summary>
        public static void ReqGuildRankBattlePowerData(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGuildRankBattlePowerData((rank, battlePower) => 
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.RankContainer.SetMyGuildBattlePowerRankData(new Shared.IntPair { First = rank, Second = battlePower });

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Renames the guild after the same local name checks used for creation. Only SUCCESS runs
        /// callback, and the new name is not written into MyGuildData here.
        /// </summary>
        public static void ReqChangeGuildName(string newGuildName, Action callback)
        {
            if(_CheckGuildName(newGuildName) == false)
            {
                return;
            }

            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqGuildRename(newGuildName, (result) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if(result == Shared.Error_GuildRename.SUCCESS)
                {
                    if (callback != null)
                        callback();
                }
                else if(result == Shared.Error_GuildRename.FAILED_DUPLICATE_GUILD_NAME)
                {
                    string strTitle = StringTable.GetString(T_COMMON_NOTICE);
                    string strMessage = StringTable.GetString(T_MB_MESSAGE_USED_GUILD_NAME_ERROR);
                    MessageBoxManager.Instance.Show(strTitle, strMessage);
                }
                else
                {
                    PacketResult.ShowErrorResult(result);
                }
            });
        }

        /// <summary>
        /// Stores the tribute total and both lists from the reply as given, without checking any
        /// result.
        /// </summary>
        public static void Req_GuildTributeInfo(Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildTributeInfo((tributeTotalPoint, tributeDonationCountList, tributeHeroInfoList) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                Account.Instance.GuildContainer.GuildTributePoint = tributeTotalPoint;
                Account.Instance.GuildContainer.GuildTributeDonationCountList = tributeDonationCountList;
                Account.Instance.GuildContainer.GuildTributeDonationInfo = tributeHeroInfoList;

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Donates tribute items. SUCCESS applies currency costs and the received items; join-time
        /// and full-point failures show a box. Each of these then runs callback. Any other result
        /// runs callback and is logged, so callback runs exactly once on every path.
        /// </summary>
        public static void Req_GuildTributeDonationPoint(Shared.TributeCostType costType, List<Shared.TributeItemData> tributeItemDataList, Action callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildTributeDonationPoint(costType, tributeItemDataList, (result, costDataList, itemDataList) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (result == Shared.Error_TributeResult.SUCCESS)
                {
                    Items.updateCurrency(costDataList, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_GUILD_DONATION);
                    Items.ReceiveTributeItem(itemDataList);
                }
                else if (result == Shared.Error_TributeResult.FAILED_JOIN_TIME)
                {
                    string strTitle = StringTable.GetString(14835);
                    string strMessage = StringTable.GetString(873439);

                    MessageBoxManager.Instance.Show(strTitle, strMessage);
                }
                else if (result == Shared.Error_TributeResult.FAILED_FULL_TRIBUTEPOINT)
                {
                    string strTitle = StringTable.GetString(15292);
                    string strMessage = StringTable.GetString(874186);

                    MessageBoxManager.Instance.Show(strTitle, strMessage);
                }
                else
                {
                    if (callback != null)
                        callback();

                    Logger.error("[Req_GuildTributeDonationPoint] 길드 공물 기부 요청 실패!! Error Code : {0}", result);
                    return;
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Does nothing unless the guild active window is open and the guild quest widget exists.
        /// When both hold, it rebuilds the widget's menu from Quest.Create_GuildQuestMenuList.
        /// </summary>
        public static void RefreshGuildQuestWidget()
        {
            var winMng = World.Instance.getMainUI();
            if (winMng.IsActiveWindow(WinID.GuildActive) == false) return;

            var guildActiveUI = World.Instance.getMainUI().GetWindow<WinGuildActive>(WinID.GuildActive);

            if (guildActiveUI != null)
            {
                var guildQuestWidger = World.Instance.getMainUI().GetWidget<WigGuildQuest>();
                if (guildQuestWidger == null) return;

                var simpleInfoList = Quest.Create_GuildQuestMenuList();
                guildQuestWidger.Refresh(simpleInfoList);
            }
        }

        /// <summary>
        /// Requests the full guild quest list. Unlike Receive_GuildQuestList, it does not first
        /// remove guild quests from the quest container, and isInit decides whether each quest is
        /// also added as server data. The expiry is now plus resetRemainTimeSec in UTC, so 3600
        /// gives one hour from now. A seasonIDX of 0 or less closes the guild active window and
        /// sets its tab to GuildWar.
        /// </summary>
        public static void Req_GuildQuestList(bool isInit = false, Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildQuestList((guildQuestDataList, resetRemainTimeSec, rewardRemainCount, seasonIDX, guildPointDistribute) =>
            {
                Account.Instance.GuildContainer.Clear(); // 전체 데이터 세팅으로 인한 초기화
                Account.Instance.GuildContainer.SetGuildQuestList(guildQuestDataList); // 받은 데이터 길드 데이터 컨테이너에 저장
                _Set_GuildQuestData_to_HeroQuestData(Account.Instance.GuildContainer.GetGuildQuestList(), isInit: isInit); // 받은 데이터 퀘스트 컨테이너에 저장
                System.DateTime currDateTime = System.DateTime.UtcNow; // 만료 시간(UTC) 갱신
                currDateTime = currDateTime.AddSeconds(resetRemainTimeSec);
                Account.Instance.GuildContainer.ExpireTime_GuildQuest = currDateTime;
                Account.Instance.GuildContainer.SetGuildQuestRewardRemainCount(rewardRemainCount);

                // 시즌 데이터 처리
                if (seasonIDX > 0)
                {
                    Account.Instance.GuildContainer.SetGuildQuestSeasonIDX(seasonIDX);
                }                
                else
                {
                    // 데이터 세팅 에러시 길드 액티브타임 창 재시작
                    var mainWindow = World.Instance.getMainUI();
                    if (mainWindow != null)
                    {
                        var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                        if (guildActiveWindow != null)
                        {
                            guildActiveWindow.Close();
                            guildActiveWindow.CurrTab = WinGuildActive.GuildActiveTabType.GuildWar;
                        }
                    }
                }

                if (callback != null)
                    callback();

                // The network indicator is hidden last, after the callback has run.
                UI.Manager.Instance.HideNetworkResponse();
            });
        }

        /// <summary>
        /// Server push of the full guild quest list. Guild quests are removed from the quest
        /// container and rebuilt with showMessage true, so each quest goes through its own
        /// transition methods rather than a plain state assignment. Afterwards the quest widget and
        /// the helper card are refreshed.
        /// </summary>
        public static void Receive_GuildQuestList(List<Shared.GuildQuestData> guildQuestDatas, int resetRemainTimeSec, byte rewardRemainCount, int seasonIDX, byte guildPointDistribute)
        {
            Account.Instance.GuildContainer.Clear(); // 전체 데이터 세팅으로 인한 초기화
            Account.Instance.GuildContainer.SetGuildQuestList(guildQuestDatas); // 받은 데이터 길드 데이터 컨테이너에 저장
            _Clear_GuildQuest_In_QuestList();
            _Set_GuildQuestData_to_HeroQuestData(Account.Instance.GuildContainer.GetGuildQuestList(), showMessage: true); // 받은 데이터 퀘스트 컨테이너에 저장
            System.DateTime currDateTime = System.DateTime.UtcNow; // 만료 시간(UTC) 갱신
            currDateTime = currDateTime.AddSeconds(resetRemainTimeSec);
            Account.Instance.GuildContainer.ExpireTime_GuildQuest = currDateTime;
            Account.Instance.GuildContainer.SetGuildQuestRewardRemainCount(rewardRemainCount);

            // 시즌 데이터 처리
            if (seasonIDX > 0)
            {
                Account.Instance.GuildContainer.SetGuildQuestSeasonIDX(seasonIDX);
            }
            else
            {
                // 데이터 세팅 에러시 길드 액티브타임 창 재시작
                var mainWindow = World.Instance.getMainUI();
                if (mainWindow != null)
                {
                    var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                    if (guildActiveWindow != null)
                    {
                        guildActiveWindow.Close();
                        guildActiveWindow.CurrTab = WinGuildActive.GuildActiveTabType.GuildWar;
                    }
                }
            }

            RefreshGuildQuestWidget();
            Quest.RefreshHelperCard();
        }

        /// <summary>
        /// Handles guild quest notices, with value used as a quest table id. COMPLETE finds the
        /// player's quest with that id and completes it through the UI. RETRIEVEED shows the quest
        /// title, plus the target map name in brackets when TargetMapID &gt; 0, read from the table
        /// for the player's alliance. For an alliance other than the two listed, both strings stay
        /// empty. RETRIEVEED_QUEST_RESET shows a notice and closes the guild active window. Other
        /// messages are ignored.
        /// </summary>
        public static void Receive_GuildQuest_Message(Shared.GuildQuestMessage message, int value)
        {
            var nation = Account.Instance.CurrentAlliance;

            switch (message)
            {
                case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_COMPLETE_QUEST:
                    Quest.QuestCompleteByUI(Account.Instance.QuestContainer.GetQuestList().Find(x => x.GetQuestPParamID() == value));
                    break;
                case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST:
                    {
                        string strReward = string.Empty;
                        string strTargetMap = string.Empty;

                        if (nation == AllianceType.Arkand)
                        {
                            var temp_PParam = PParam.Instance.GetData_GuildQuest_Arkand(value);
                            strReward = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Arkand, (int)PParam_GuildQuest_Arkand._Column.Title, value);
                            strTargetMap = temp_PParam.TargetMapID > 0 ? "[" + StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, temp_PParam.TargetMapID) + "]" : string.Empty;
                        }
                        else if (nation == AllianceType.Belzabue)
                        {
                            var temp_PParam = PParam.Instance.GetData_GuildQuest_Belzebue(value);
                            strReward = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Belzebue, (int)PParam_GuildQuest_Belzebue._Column.Title, value);
                            strTargetMap = temp_PParam.TargetMapID > 0 ? "[" + StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, temp_PParam.TargetMapID) + "]" : string.Empty;
                        }

                        string strDescTitle = string.Format(strReward + strTargetMap);
                        string strTitle2 = StringTable.GetString(T_COMMON_GUILD_QUEST);
                        string strMessage = StringTable.GetString(T_POPUP_DESC_GUILD_QUEST_RECALL_02, strDescTitle);
                        MessageBoxManager.Instance.Show(strTitle2, strMessage);
                    }
                    break;
                case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET:
                    {
                        string strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        string strMessage = "";
                        string strReward = "";

                        if (nation == AllianceType.Arkand)
                        {
                            strReward = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Arkand, (int)PParam_GuildQuest_Arkand._Column.Title, value);
                        }
                        else if (nation == AllianceType.Belzabue)
                        {
                            strReward = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Belzebue, (int)PParam_GuildQuest_Belzebue._Column.Title, value);
                        }

                        strMessage = StringTable.GetString(T_POPUP_DESC_GUILD_QUEST_RECALL_03, strReward);
                        MessageBoxManager.Instance.Show(strTitle, strMessage);

                        var mainWindow = World.Instance.getMainUI();
                        if (mainWindow != null)
                        {
                            var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                            if (guildActiveWindow != null)
                            {
                                guildActiveWindow.Close();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Converts each guild quest into a HeroQuestData of type Guild and applies it to the quest
        /// returned by QuestContainer.Create. GuildQuestState maps one to one for Ready, Progress
        /// and Completed; None and unknown states map to None, which the chains below treat like
        /// Completed. With showMessage false only the simple info state is set; with true the
        /// quest's own Ready, ProgressStart/Progress, Achieve or Completed methods run.
        /// </summary>
        private static void _Set_GuildQuestData_to_HeroQuestData(List<Shared.GuildQuestData> guildQuestDataList, bool isInit = false, bool showMessage = false)
        {
            foreach (var guildQuestData in guildQuestDataList)
            {
                Shared.QuestState QuestData_State = Shared.QuestState.None;
                switch (guildQuestData.State)
                {
                    case Shared.GuildQuestState.Ready:
                        QuestData_State = Shared.QuestState.Ready;
                        break;
                    case Shared.GuildQuestState.Progress:
                        QuestData_State = Shared.QuestState.Progress;
                        break;
                    case Shared.GuildQuestState.Completed:
                        QuestData_State = Shared.QuestState.Completed;
                        break;
                    case Shared.GuildQuestState.None:
                        QuestData_State = Shared.QuestState.None;
                        break;
                    default:
                        QuestData_State = Shared.QuestState.None;
                        break;
                }

                var hQuestData = new Shared.HeroQuestData
                {
                    QuestCategory = (int)QuestType.Guild,
                    QuestPParamID = guildQuestData.GuildQuestPParamID,
                    ProgressCount = guildQuestData.ProgressCount,
                    State = QuestData_State
                };

                // With isInit, the data is also registered as server data before the quest object
                // is created.
                if (isInit)
                {
                    Account.Instance.QuestContainer.AddServerData(hQuestData);
                }

                if (hQuestData.QuestCategory == (int)QuestType.Guild)
                {
                    var quest = Account.Instance.QuestContainer.Create((QuestType)hQuestData.QuestCategory, hQuestData.QuestPParamID);
                    if (quest != null)
                    {
                        if (showMessage == false)
                        {
                            if (hQuestData.State == Shared.QuestState.Ready)
                                quest.GetSimpleInfo().QuestState = QuestState.Ready;
                            else if (hQuestData.State == Shared.QuestState.Progress)
                                quest.GetSimpleInfo().QuestState = QuestState.Progress;
                            else if (hQuestData.State == Shared.QuestState.Achieve)
                                quest.GetSimpleInfo().QuestState = QuestState.Achieve;
                            else
                                quest.GetSimpleInfo().QuestState = QuestState.Completed;
                        }
                        else
                        {
                            if (hQuestData.State == Shared.QuestState.Ready)
                                quest.Ready(hQuestData);
                            else if (hQuestData.State == Shared.QuestState.Progress)
                            {
                                quest.ProgressStart();
                                quest.Progress(hQuestData.ProgressCount);
                            }
                            else if (hQuestData.State == Shared.QuestState.Achieve)
                                quest.Achieve(hQuestData.ProgressCount);
                            else
                                quest.Completed();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes on a guild quest. Only GUILD_QUEST_SUCCESS with seasonIDX &gt; 0 rebuilds the
        /// guild quest list and the container entries, sorts quests, refreshes widgets, stores the
        /// season and calls callback with the quest id. Every other combination, including success
        /// with seasonIDX &lt;= 0, shows the switch's message. Reset, season mismatch or a
        /// non-positive season also close the guild active window and set its tab to GuildWar.
        /// </summary>
        public static void Req_GuildQuestRegist(int guildQuestPParamID, int send_seasonIDX, Action<int> callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildQuestRegist(guildQuestPParamID, send_seasonIDX, (message, value, list, seasonIDX) =>
            {
                string strTitle = StringTable.GetString(T_COMMON_GUILD_QUEST);
                string strMessage = " ";

                switch (message)
                {
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_ALREADY_PROGRESS_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_04);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_ALREADY_CLEARED_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_02);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_CAN_NOT_GET_MORE_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_03);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_CAN_NOT_NEWBIE_GUILD_MEMBER:
                        // value is a number of seconds, shown as days, hours and minutes; 93780,
                        // for example, gives 1 day, 2 hours and 3 minutes.
                        System.TimeSpan date = System.TimeSpan.FromSeconds(value);
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_02, date.Days, date.Hours, date.Minutes);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_CAN_NOT_UNDER_HUNDRED_LEVEL:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_01);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_NOT_GUILD_MEMBER:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_05);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS:
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH:
                    case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET:
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_RESET_01);
                        break;
                }

                if (message == Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS && seasonIDX > 0)
                {
                    Account.Instance.GuildContainer.ClearGuildQuestList();
                    Account.Instance.GuildContainer.SetGuildQuestList(list);
                    _Clear_GuildQuest_In_QuestList();
                    _Set_GuildQuestData_to_HeroQuestData(list, showMessage: false);
                    Account.Instance.QuestContainer.Sort();

                    RefreshGuildQuestWidget();
                    Quest.RefreshHelperCard();

                    Account.Instance.GuildContainer.SetGuildQuestSeasonIDX(seasonIDX);

                    if (callback != null)
                        callback(guildQuestPParamID);
                }
                else
                {
                    MessageBoxManager.Instance.Show(strTitle, strMessage);

                    if (message == Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET
                        || message == Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH
                        || seasonIDX <= 0)
                    {
                        var mainWindow = World.Instance.getMainUI();
                        if (mainWindow != null)
                        {
                            var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                            if (guildActiveWindow != null)
                            {
                                guildActiveWindow.Close();
                                guildActiveWindow.CurrTab = WinGuildActive.GuildActiveTabType.GuildWar;
                            }
                        }
                    }
                }
            });
            UI.Manager.Instance.HideNetworkResponse();
        }

        /// <summary>
        /// Retrieves a guild quest with the same success and reset handling as
        /// Req_GuildQuestRegist, but with its own failure messages and no callback.
        /// </summary>
        public static void Req_GuildQuestRetrieve(int questPParamID, int send_seasonIDX)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildQuestRetrieve(questPParamID, send_seasonIDX, (message, list, seasonIDX) =>
            {
                string strTitle = StringTable.GetString(T_COMMON_GUILD_QUEST);
                string strMessage = " ";

                switch (message)
                {
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_GUILD_MASTER_CAN_RETRIEVE:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_RECALL_IMPOSSIBLE_01);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_ALREADY_CLEARED_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_02);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS:
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH:
                    case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET:
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_RESET_01);
                        break;
                }

                if (message == Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS && seasonIDX > 0)
                {
                    Account.Instance.GuildContainer.ClearGuildQuestList();
                    Account.Instance.GuildContainer.SetGuildQuestList(list);
                    _Clear_GuildQuest_In_QuestList();
                    _Set_GuildQuestData_to_HeroQuestData(list, showMessage: false);
                    Account.Instance.QuestContainer.Sort();

                    RefreshGuildQuestWidget();
                    Quest.RefreshHelperCard();

                    Account.Instance.GuildContainer.SetGuildQuestSeasonIDX(seasonIDX);
                }
                else
                {
                    MessageBoxManager.Instance.Show(strTitle, strMessage);

                    if (message == Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET
                        || message == Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH
                        || seasonIDX <= 0)
                    {
                        var mainWindow = World.Instance.getMainUI();
                        if (mainWindow != null)
                        {
                            var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                            if (guildActiveWindow != null)
                            {
                                guildActiveWindow.Close();
                                guildActiveWindow.CurrTab = WinGuildActive.GuildActiveTabType.GuildWar;
                            }
                        }
                    }
                }
            });
            UI.Manager.Instance.HideNetworkResponse();
        }

        /// <summary>
        /// Cancels a guild quest with the same success and reset handling as retrieval. No network
        /// indicator is shown for this request, and GUILD_QUEST_FAILED leaves the message as a
        /// single space.
        /// </summary>
        public static void Req_GuildQuestCancel(int questPParamID, int send_seasonIDX)
        {
            _game_Sender.Req_GuildQuestCancel(questPParamID, send_seasonIDX, (message, list, seasonIDX) =>
            {
                string strTitle = StringTable.GetString(T_COMMON_GUILD_QUEST);
                string strMessage = " ";

                switch (message)
                {
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_ALREADY_CLEARED_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_02);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_ALREADY_PROGRESS_QUEST:
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_04);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS:
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH:
                    case Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET:
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_DESC_GUILD_QUEST_RESET_01);
                        break;
                    case Shared.GuildQuestMessage.GUILD_QUEST_FAILED:
                        break;
                }

                if (message == Shared.GuildQuestMessage.GUILD_QUEST_SUCCESS && seasonIDX > 0)
                {
                    Account.Instance.GuildContainer.ClearGuildQuestList();
                    Account.Instance.GuildContainer.SetGuildQuestList(list);
                    _Clear_GuildQuest_In_QuestList();
                    _Set_GuildQuestData_to_HeroQuestData(list, showMessage: false);
                    Account.Instance.QuestContainer.Sort();

                    RefreshGuildQuestWidget();
                    Quest.RefreshHelperCard();

                    Account.Instance.GuildContainer.SetGuildQuestSeasonIDX(seasonIDX);
                }
                else
                {
                    MessageBoxManager.Instance.Show(strTitle, strMessage);

                    if (message == Shared.GuildQuestMessage.GUILD_QUEST_MESSAGE_RETRIEVEED_QUEST_RESET
                        || message == Shared.GuildQuestMessage.GUILD_QUEST_FAILED_SEASON_MISMATCH
                        || seasonIDX <= 0)
                    {
                        var mainWindow = World.Instance.getMainUI();
                        if (mainWindow != null)
                        {
                            var guildActiveWindow = mainWindow.GetWindow<WinGuildActive>(WinID.GuildActive);
                            if (guildActiveWindow != null)
                            {
                                guildActiveWindow.Close();
                                guildActiveWindow.CurrTab = WinGuildActive.GuildActiveTabType.GuildWar;
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Removes every quest of type Guild from the quest container. It walks from the end so
        /// that, if Remove shrinks this same list, the indexes still to be visited do not shift.
        /// </summary>
        private static void _Clear_GuildQuest_In_QuestList()
        {
            var questList = Account.Instance.QuestContainer.GetQuestList();
            for (int idx = questList.Count - 1; idx >= 0; idx--)
            {
                var quest = questList[idx];
                if (quest.GetQuestType() == QuestType.Guild)
                {
                    Account.Instance.QuestContainer.Remove(quest);
                }
            }
        }

        /// <summary>
        /// Loads enchant data. With no guild (GIDX 0), it hides the indicator, runs callback and
        /// sends nothing. On success the stored data is replaced, the tree hook gets the list and
        /// callback runs; callback is not run on failures. Insufficient point shows a system
        /// message. Every other failure shows a notice box, whose text is empty for message values
        /// the switch does not list.
        /// </summary>
        public static void Req_GetGuildActiveEnchantDatas(Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            if (Account.Instance.GuildContainer.MyGuildData.GIDX == 0)
            {
                UI.Manager.Instance.HideNetworkResponse();

                if (callback != null)
                    callback();

                return;
            }

            _game_Sender.Req_GuildActiveEnchantDatas((message, point, list) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                string strTitle = StringTable.GetString(T_COMMON_NOTICE);
                string strMessage = string.Empty;

                switch (message)
                {
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS:
                        Account.Instance.GuildContainer.SetGuildActiveEnchantDatas(list);

                        if (GuildActiveEnchantTreeRefreshCallback != null)
                            GuildActiveEnchantTreeRefreshCallback(list);

                        if (callback != null)
                            callback();
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED:
                        strMessage = StringTable.GetString(T_DESC_UNKNOWN_ERROR);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_NOT_GUILD_MEMBER:
                        strMessage = StringTable.GetString(T_DESC_UNATTACHED_GUILD_USER);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_INSUFFICIENT_POINT:
                        World.Instance.SystemMsgDeliverer.PushMessage(PParamData_One._ID_TextTable.TFI_ALERT_LACKING_GUILD_POWER);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_STORE_MAX_ENCHANTED:
                        strMessage = StringTable.GetString(T_DESC_GUILD_ACTIVE_ENCHANT_IMPOSSIBLE_03);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_ONLY_GUILD_MASTER_ENCHANT:
                        strMessage = StringTable.GetString(T_DESC_GUILD_ACTIVE_ENCHANT_IMPOSSIBLE_02);
                        break;
                }

                if (message != Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS &&
                    message != Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_INSUFFICIENT_POINT)
                {
                    MessageBoxManager.Instance.Show(strTitle, strMessage);
                }
            });
        }

        /// <summary>
        /// Raises one enchant type. On success, each returned entry updates the current and max ids
        /// of every stored entry with the same enchantType, or is added when none match. The tree
        /// hook and GuildActivePoint are set inside that loop, once per returned entry. Failures
        /// are reported as in Req_GetGuildActiveEnchantDatas.
        /// </summary>
        public static void Req_GuildActiveEnchant(int enchantType)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            string title = StringTable.GetString(T_COMMON_NOTICE);
            string desc = string.Empty;

            _game_Sender.Req_GuildActiveEnchant((byte)enchantType, (message, point, list) =>
            {
                UI.Manager.Instance.HideNetworkResponse();

                switch (message)
                {
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS:
                        foreach (var data in list)
                        {
                            var temp_list = Account.Instance.GuildContainer.GetGuildActiveEnchantDatas().FindAll(v => v.enchantType == data.enchantType);

                            if (temp_list != null && temp_list.Count > 0)
                            {
                                foreach (var temp_data in temp_list)
                                {
                                    temp_data.CurGAEnchantPParamID = data.CurGAEnchantPParamID;
                                    temp_data.MaxGAEnchantPParamID = data.MaxGAEnchantPParamID;
                                }
                            }
                            else
                            {
                                Account.Instance.GuildContainer.AddGuildActiveEnchantDatas(data);
                            }

                            if (GuildActiveEnchantTreeRefreshCallback != null)
                                GuildActiveEnchantTreeRefreshCallback(list);

                            Account.Instance.GuildContainer.MyGuildData.GuildActivePoint = point;
                        }
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED:
                        desc = StringTable.GetString(T_DESC_UNKNOWN_ERROR);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_NOT_GUILD_MEMBER:
                        desc = StringTable.GetString(T_DESC_UNATTACHED_GUILD_USER);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_INSUFFICIENT_POINT:
                        World.Instance.SystemMsgDeliverer.PushMessage(PParamData_One._ID_TextTable.TFI_ALERT_LACKING_GUILD_POWER);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_STORE_MAX_ENCHANTED:
                        desc = StringTable.GetString(T_DESC_GUILD_ACTIVE_ENCHANT_IMPOSSIBLE_03);
                        break;
                    case Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_ONLY_GUILD_MASTER_ENCHANT:
                        desc = StringTable.GetString(T_DESC_GUILD_ACTIVE_ENCHANT_IMPOSSIBLE_02);
                        break;
                }

                if (message != Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS &&
                    message != Shared.GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_FAILED_INSUFFICIENT_POINT)
                {
                    MessageBoxManager.Instance.Show(title, desc);
                }
            });
        }

        /// <summary>
        /// Reloads the player's guild info without a callback.
        /// </summary>
        public static void SendRefreshGuildinfo()
        {
            ReqGetMyGuildInfo();
        }

        /// <summary>
        /// Opens the other-hero menu for a guild member and stores it as SelectMemberData, which
        /// expel, turnover and admin changes act on. Clicking the player's own entry does nothing.
        /// </summary>
        public static void ShowSubMenu(Shared.GuildMemberData memberData)
        {
            if (Account.Instance.CurrentHeroData.HIDX == memberData.HeroDisplayData.HIDX)
                return;

            Account.Instance.GuildContainer.SelectMemberData = memberData;

            RefreshUI.OtherHeroMenu(memberData.HeroDisplayData.HIDX, memberData.HeroDisplayData.HeroName, OtherHeroMenu.Pivot.Center);
        }

        /// <summary>
        /// Sets the guild badges from local data; it does nothing without a guild, a world, a main
        /// UI or a main menu. Member badge: any member HIDX not yet seen under GuildList. Manager
        /// badge: admin status plus any unseen applicant. Info badge: admin status plus GuildPower
        /// equal to the level's MaxGuildPower. The main menu shows New for the member or manager
        /// badge, else Always for the info badge, else Hide. Example: an admin at max power with no
        /// new members or applicants gets Always.
        /// </summary>
        public static void RefreshGuildBadge()
        {
            var guildData = Account.Instance.GuildContainer.MyGuildData;
            if (guildData == null || guildData.GIDX == 0)
                return;

            if (World.Instance == null ||
                World.Instance.getMainUI() == null)
                return;

            bool isAdmin = Account.Instance.GuildContainer.IsAdministrator;
            bool hasQuest = (guildData.GuildPower == PParam.Instance.GetData_GuildLevelInfo(guildData.GuildLevel).MaxGuildPower);
            bool hasNewMember = Account.Instance.GuildContainer.GetGuildMemberList().Exists(v => BadgeManager.Contain(BadgeType.GuildList, v.HeroDisplayData.HIDX) == false);
            bool hasNewApplicant = Account.Instance.GuildContainer.GetGuildApplicantList().Exists(v => BadgeManager.Contain(BadgeType.GuildRequest, v.HeroDisplayData.HIDX) == false);

            bool hasAdminBadge = isAdmin && hasQuest;
            bool hasMemBadge = hasNewMember;
            bool hasMngBadge = isAdmin && hasNewApplicant;

            var mainMenu = World.Instance.getMainUI().WigMainMenu;
            if (mainMenu == null)
                return;

            var mainBadgeState = BadgeState.Hide;

            if (hasMemBadge || hasMngBadge)
                mainBadgeState = BadgeState.New;
            else if (hasAdminBadge)
                mainBadgeState = BadgeState.Always;

            mainMenu.SetGuildBadge(mainBadgeState);

            var winGuild = World.Instance.getMainUI().GetWindow<WinGuild>(WinID.Guild);
            // The per-tab badges are pushed only while the guild window is active; otherwise only
            // the main menu badge changes.
            if (winGuild != null && winGuild.IsActive() == true)
            {
                winGuild.SetBadgeGuildInfo(hasAdminBadge ? BadgeState.Always : BadgeState.Hide);

                winGuild.SetBadgeGuildMember(hasMemBadge ? BadgeState.New : BadgeState.Hide);
                winGuild.SetBadgeGuildManager(hasMngBadge ? BadgeState.New : BadgeState.Hide);
            }
        }
        
        /// <summary>
        /// Applies another unit's guild data to its label. When the unit is the current hero, its
        /// GuildSimpleData is also replaced with that data. A unit that has joined our guild is
        /// added to the member list.
        /// </summary>
        public static void SyncGuildSimpleData(int unitIdx, Shared.GuildSimpleData guildSimpleData)
        {
            // The unit is looked up twice. This first lookup only decides whether the unit is the
            // current hero, and it runs even when there is no label manager.
            var syncUnit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
            if (Ref.check(syncUnit) && syncUnit.asHero().get().HeroIdx == Account.Instance.CurrentHeroData.HIDX)
                Account.Instance.CurrentHeroData.GuildSimpleData = guildSimpleData;

            var unitLabelManager = Manager.Instance.UnitLabelManager;
            if (unitLabelManager != null)
            {
                var unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);
                if (!Ref.check(unit))
                {
                    Logger.error("SyncGuildSimpleData 해당 unitIdx에 유닛이 존재하지 않는다. unitIdx = {0}", unitIdx);
                    return;
                }
                HeroRef ch = unit.asHero();
                // The hero's GuildIDX is updated only when a label manager exists, because this
                // whole block depends on it.
                ch.get().GuildIDX = guildSimpleData.GIDX;

                // Membership bookkeeping applies only while the player has a guild. A unit showing
                // our GIDX is added as an Accepted member with just its HIDX and name. A known
                // member now showing another guild is passed to RefreshGuildMemberList with its id
                // and name.
                if (Account.Instance.GuildContainer.MyGuildData.GIDX != 0)
                {
                    if (guildSimpleData.GIDX == Account.Instance.GuildContainer.MyGuildData.GIDX)
                    {
                        var guildMemberData = new Shared.GuildMemberData
                        {
                            GuildMemberState = Shared.GuildMemberState.Accepted,
                            HeroDisplayData = new Shared.HeroDisplayData
                            {
                                HIDX = ch.get().HeroIdx,
                                HeroName = ch.get().Name
                            }
                        };

                        Account.Instance.GuildContainer.AddGuildMemberList(guildMemberData);
                    }
                    else if (Account.Instance.GuildContainer.IsGuildMember(ch.get().HeroIdx))
                    {
                        Account.Instance.GuildContainer.RefreshGuildMemberList(ch.get().HeroIdx, ch.get().Name);
                    }
                }

                int tag = ch.get().GetUnitTagIdx();
                unitLabelManager.UpdateLabel(tag, LabelType.Guild,
                    guildSimpleData.GIDX == 0
                        ? null
                        : guildSimpleData.GuildName,
                    guildSimpleData);

                // Other units' labels are colored with their GIDX, unlike the player's own label,
                // which gets 0.
                unitLabelManager.UpdateLabelColor(tag, guildSimpleData.GIDX);

                RefreshUI.RefreshUnittagIcon(tag, Account.Instance.CurrentHeroAllianceData.ClassesPParamID, guildSimpleData);
            }
        }

        /// <summary>
        /// Starts a join-button delay for the selected recommended guild. Dictionary.Add throws
        /// ArgumentException if that guild already has an entry; Update removes the entry after
        /// GUILD_JOIN_BUTTON_DEALY seconds.
        /// </summary>
        public static void RegisterJoinButtonDelay(Action callback)
        {
            var tmp_info = new JoinButtonDelayInfo { isDelay = true, delay = 0.0f, callback = callback };

            Account.Instance.GuildContainer.JoinButtonDelayInfoDictionary.Add(Account.Instance.GuildContainer.SelectedRecommendGuildIdx, tmp_info);
        }

        /// <summary>
        /// True only while the selected guild has an entry whose isDelay is still set; a missing
        /// entry means no delay.
        /// </summary>
        public static bool IsJoinButtonDelay()
        {
            if (!Account.Instance.GuildContainer.JoinButtonDelayInfoDictionary.ContainsKey(Account.Instance.GuildContainer.SelectedRecommendGuildIdx))
                return false;

            return Account.Instance.GuildContainer.JoinButtonDelayInfoDictionary[Account.Instance.GuildContainer.SelectedRecommendGuildIdx].isDelay;
        }

        #region Etc

        /// <summary>
        /// Clears only GuildSkillTreeRefreshCallback; the other hooks keep whatever was assigned to
        /// them.
        /// </summary>
        public static void InitCallback()
        {
            GuildSkillTreeRefreshCallback = null;
        }

        #endregion

        /// <summary>
        /// Recolors every hero's label: members of the player's guild get its GIDX, and everyone
        /// else gets 0. It reads the current member list, so it gives correct colors only after
        /// that list is loaded.
        /// </summary>
        private static void _UpdateLabelColorRemote()
        {
            var heroes = Singleton<UnitManager>.Instance.getAllHeroes();

            var unitLabelManager = Manager.Instance.UnitLabelManager;
            if (unitLabelManager != null)
            {
                for (int i = 0; i < heroes.Count; ++i)
                {
                    int idx = i;
                    long gidx = 0;
                    if (Account.Instance.GuildContainer.IsGuildMember(heroes[idx].get().HeroIdx))
                        gidx = Account.Instance.GuildContainer.MyGuildData.GIDX;

                    unitLabelManager.UpdateLabelColor(heroes[idx].get().GetUnitTagIdx(), gidx);
                }
            }
        }

        /// <summary>
        /// Updates one hero's guild label from full guild data. The GuildSimpleData built here
        /// carries only the id, name and emblem parts, and the label color is set with 0, as for
        /// the player's own label.
        /// </summary>
        private static void _UpdataLabelHero(HeroRef heroRef, Shared.GuildData update_guild_data)
        {
            var tag = heroRef.get().GetUnitTagIdx();

            var unitLabelManager = Manager.Instance.UnitLabelManager;
            if (unitLabelManager != null)
            {
                var guildSimpleData = new Shared.GuildSimpleData
                {
                    GIDX = update_guild_data.GIDX,
                    GuildName = update_guild_data.GuildName,
                    EmblemSymbol = update_guild_data.EmblemSymbol,
                    EmblemBackground = update_guild_data.EmblemBackground
                };
                unitLabelManager.UpdateLabel(tag, LabelType.Guild,
                    update_guild_data.GIDX == 0
                        ? null
                        : update_guild_data.GuildName,
                    guildSimpleData);

                unitLabelManager.UpdateLabelColor(tag, 0);
                RefreshUI.RefreshUnittagIcon(tag, Account.Instance.CurrentHeroAllianceData.ClassesPParamID, guildSimpleData);
            }
        }

        /// <summary>
        /// Shared name check for creating and renaming a guild. It adds the bad-word test to the
        /// flags and shows one message per listed result. It returns true only when CheckString's
        /// result matches no case in the switch.
        /// </summary>
        private static bool _CheckGuildName(string guildName)
        {
            var checkResult = CheckValidString.CHECK_EMPTY;
            checkResult = Utility.CheckString(guildName, CheckValidString.CHECK_SPECIAL_CHARACTER | CheckValidString.CHECK_NUMBER_ON_FIRST | CheckValidString.CHECK_BAD_WORD);

            string strTitle = string.Empty;
            string strMessage = string.Empty;

            switch (checkResult)
            {
                case CheckValidString.CHECK_EMPTY:
                    {
                        World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_ALERT_GUILD_NAME);
                        return false;
                    }

                case CheckValidString.CHECK_NUMBER_ON_FIRST:
                    {
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_MB_MESSAGE_NAME_FIRSTWORD_ERROR);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_GUILDNAME_MINIMUM_LENGTH:
                    {
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_WINDOW_GUILD_MSG_NEED_NAME);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_MAXIMUM_GUILDNAME_LENGTH:
                    {
                        World.Instance.SystemMsgDeliverer.PushMessage(PParam3.PParamData_One._ID_TextTable.T_COMMON_MESSAGE_MORE_GUILD_NAME);
                        return false;
                    }

                case CheckValidString.CHECK_BAD_WORD:
                    {
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_GUILD_CREATE_CONTAIN_BADWORD);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_NAME_BAD_WORD:
                    {
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_GUILD_CREATE_CONTAIN_BADWORD);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_VALID_LANGUAGE:
                    {
                        strTitle = StringTable.GetString(T_COMMON_NOTICE);
                        strMessage = StringTable.GetString(T_MB_MESSAGE_NAME_WORD_ERROR);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_VALID_RANGE:
                    {
                        strTitle = StringTable.GetString(14835);
                        strMessage = StringTable.GetString(317095);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_HAS_WHITE_SPACE_CHARACTER:
                    {
                        strTitle = StringTable.GetString(T_MB_TITLE_NOTICE);
                        strMessage = StringTable.GetString(T_GUILD_SEARCH_CONTAIN_BLANK);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }

                case CheckValidString.CHECK_COMPLETION_TYPE:
                    {
                        strTitle = StringTable.GetString(T_MB_TITLE_NOTICE);
                        strMessage = StringTable.GetString(T_MB_FRIEND_SEARCH_ERROR_SPECIALCHARACTERS);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);
                        return false;
                    }
            
                case CheckValidString.CHECK_SPECIAL_CHARACTER:
                    {
                        strTitle = StringTable.GetString(14835);
                        strMessage = StringTable.GetString(112266);

                        MessageBoxManager.Instance.Show(strTitle, strMessage);

                        return false;
                    }

                case CheckValidString.EXCEPTION:
                    return false;
            }

            return true;
        }
    }
}
