/*
 * Runs the client side of hero-versus-hero field duels: sending and answering invites, starting
 * and ending a duel, and warning the player who leaves the duel area. Server results come in
 * through the public Send* methods, and requests go out through the game sender that prepare
 * stores. A successful start sets _isDuel, spawns a flag monster with a ground decal, and runs a
 * four-step countdown; when it completes, the opponent is made hostile and the controls switch to
 * duel mode. Ending the duel clears _isDuel and undoes that state, using the opponent's faction
 * and layer saved when the countdown completed. Update must be ticked every frame to drive the
 * area-leave countdown messages.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Shared;
using PParamHero = PParam3.PParamData_One._ID_Hero;
using FactionGroupType = PParam3.PParamData_One.FactionGroupType;
using GameOptionType = PParam3.PParamData_One.GameOptionType;

namespace PO.Logic
{
    public static class DuelPVP
    {
        /// <summary>
        /// Stays null until prepare runs, so prepare must be called before ReqHeroDuelInvite or
        /// ReqHeroDuelInviteAccept.
        /// </summary>
        private static PO.Network.IGameSender _game_sender = null;

        /// <summary>
        /// Opponent's faction from before the duel, saved so _RevertEnenmyFactionAndLayer can put
        /// it back; reset to FGT_None after each restore.
        /// </summary>
        private static PParam3.PParamData_One.FactionGroupType _enemyFactionGroupType = PParam3.PParamData_One.FactionGroupType.FGT_None;
        /// <summary>
        /// Opponent whose faction and layer were changed for the duel; null when no change is
        /// pending restore.
        /// </summary>
        private static HeroRef _enemyHeroRef = null;

        /// <summary>
        /// Set by the area-break-away message, and cleared by the comeback message or by Update
        /// once fewer than one second remains; while set, Update counts down and pushes messages.
        /// </summary>
        private static bool isDuelAreaAway = false;
        /// <summary>
        /// Seconds left in the area-leave countdown; Update lowers it by the frame time each tick.
        /// </summary>
        private static float _currRemainTime = 0.0f;
        /// <summary>
        /// Value of _currRemainTime when the last countdown message was pushed; Update compares
        /// whole-second parts against it so each second is announced once.
        /// </summary>
        private static float _prevRemainTime = 0.0f;

        // flag object
        private static MonsterRef _flagObject = null;
        /// <summary>
        /// Ground decal placed beside _flagObject; created and removed together with it.
        /// </summary>
        private static Decal _decalFlag = null;
        /// <summary>
        /// Set on a successful duel start and cleared on duel end; the countdown completion
        /// callback checks it so a duel that ended during the countdown does not go on to make the
        /// opponent hostile.
        /// </summary>
        private static bool _isDuel = false;

        /// <summary>
        /// Opponent's render or physics layer from before it was set to "Enemy", restored when the
        /// duel ends.
        /// </summary>
        private static int _oldOpponentLayer = 0;

        /// <summary>
        /// Caches the network sender; later requests go through this reference.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
        }

        /// <summary>
        /// Hides the duel timer widget; does nothing if the main UI or the widget is missing.
        /// </summary>
        public static void TryHideTimer()
        {
            UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
            if (uiDuelPVP != null)
            {
                UI.WigDuelPVP wigDuelPVP = uiDuelPVP.GetWidget<UI.WigDuelPVP>();
                if (wigDuelPVP != null)
                {
                    wigDuelPVP.TryHideTimer();
                }
            }
        }

        /// <summary>
        /// Shows the duel timer widget again; does nothing if the main UI or the widget is missing.
        /// </summary>
        public static void TryShowTimer()
        {
            UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
            if (uiDuelPVP != null)
            {
                UI.WigDuelPVP wigDuelPVP = uiDuelPVP.GetWidget<UI.WigDuelPVP>();
                if (wigDuelPVP != null)
                {
                    wigDuelPVP.TryShowTimer();
                }
            }
        }

        /// <summary>
        /// Drives the area-leave countdown. Example: break-away sets current and previous to 6.0;
        /// next frame current is 5.98, whole parts 5 and 6 differ, so a message is pushed and
        /// previous becomes 5.98; no more until current falls below 5.0.
        /// </summary>
        public static void Update(float elapsed_time)
        {
            if (isDuelAreaAway == true)
            {
                // Below one second the countdown ends here, so no message with zero whole seconds
                // is ever pushed.
                if (_currRemainTime >= 1)
                {
                    if ((int)_currRemainTime != (int)_prevRemainTime)
                    {
                        _prevRemainTime = _currRemainTime;
                        //연출때문에 소수점 끝 잘라줌..
                        float remainTime = _currRemainTime - 0.0005f;
                        // Pushes the countdown message with the formatted remaining time as its
                        // argument.
                        World.Instance.SystemMsgDeliverer.PushMessage(55396, Utility.GetRemainTime(remainTime));
                    }
                }
                else
                {
                    // Ends the countdown; the decrement below still runs this frame, which has no
                    // effect because the flag is now false.
                    isDuelAreaAway = false;
                }

                // Subtracted after the check, so the first frame after break-away compares equal
                // values and pushes nothing.
                _currRemainTime -= elapsed_time;
            }
        }

        //PVP_Area_Break_Away     : 842270 듀얼 구역 이탈    //55396 구역 밖으로 {0}게 되면 패배합니다.
        public static void ReqHeroDuelInvite(long hIdx)
        {
            // A pending multi-match blocks sending an invite; the player gets a notice popup and
            // no request is sent.
            List<MultiMatchInfo> matchingList = Singleton<PO.Account>.Instance.MultiMatchContainer.GetMatchingList();
            if (matchingList != null && matchingList.Count > 0)
            {
                SingletonMB<UI.MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CANT_DUEL_DURING_MATCHING),
                    UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }

            // Shows the network wait indicator; the response callback hides it again for success
            // and failure alike.
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.Req_HeroDuelInvite(hIdx, delegate (Error_HeroDuel errorResult)
            {
                UI.Manager.Instance.HideNetworkResponse();

                // Only failures produce feedback here; a successful invite shows nothing until the
                // server later reports the duel start result.
                if (errorResult != Error_HeroDuel.SUCCESS)
                {
                    _ShowSystemMessageFromErrorResult(errorResult);
                }
            });
        }

        /// <summary>
        /// Sends the player's answer to an incoming duel invite; used by the invite card buttons,
        /// its timeout, and automatic refusal.
        /// </summary>
        public static void ReqHeroDuelInviteAccept(bool isAccept)
        {
            if (isAccept == true)
            {
                List<MultiMatchInfo> matchingList = Singleton<PO.Account>.Instance.MultiMatchContainer.GetMatchingList();
                // Accepting while matchmaking is pending is turned into a refusal, so the server
                // still receives an answer but the duel cannot begin.
                if (matchingList != null && matchingList.Count > 0)
                {
                    SingletonMB<UI.MessageBoxManager>.Instance.Show(
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CANT_DUEL_DURING_MATCHING),
                        UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    // The callback below captures this updated value, so the cancel message also
                    // appears for a refusal forced by matchmaking.
                    isAccept = false;
                }

            }

            // Unlike the invite request, no network wait indicator is shown for this request.
            _game_sender.Req_HeroDuelInviteAccept(isAccept, delegate (Error_HeroDuel errorResult)
            {
                if (errorResult != Error_HeroDuel.SUCCESS)
                {
                    _ShowSystemMessageFromErrorResult(errorResult);
                    return;
                }

                // A successful refusal tells the player the duel was cancelled; a successful
                // accept shows nothing here and waits for the duel start result.
                if (isAccept == false)
                {
                    string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANCEL);
                    World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                }
            });
        }

        /// <summary>
        /// Handles an incoming duel invite. When the receive-invite option is 1 a helper card asks
        /// the player; any other value refuses at once.
        /// </summary>
        public static void SendHeroDuelInvite(long inviteHIDX)
        {
            if (Options.GetOptionValue(GameOptionType.Option_Game_ReceiveDuelInvite) == 1)
            {
                // If the helper card manager is missing, no card appears and no answer is sent
                // from here.
                UI.HelperCardManager helperCardMgr = World.Instance.getMainUI().GetHelperCardManager();
                if (helperCardMgr != null)
                {
                    UI.HelperCard_AskIntention helperNoticeInvite = helperCardMgr.CreateHelperCard<UI.HelperCard_AskIntention>(
                        UI.HelperCard.Type.PartyNoticeInvite, UI.HelperCardManager.HelperAttachLine.Top, true);

                    helperNoticeInvite.SetDescription(_GetInviteMessage(inviteHIDX), string.Empty);
                    // The card shows this many seconds as both its starting and full duration.
                    float Timer = SharedConstants.FIELD_DUEL_REQUEST_WAIT_TIME * Constants.DIVIDE_VALUE;
                    helperNoticeInvite.SetRemainTime(Timer, Timer);

                    // The card's alarm icon mirrors whether party quick messages are waiting.
                    bool bIsQuickMessageExisted = Singleton<PO.Account>.Instance.PartyDataContainer.RemainQuickMsg();
                    helperNoticeInvite.SetAlarmIcon(bIsQuickMessageExisted);

                    // Accept, refuse and timeout each send one answer and then remove the card, so
                    // a card can answer the invite only once.
                    helperNoticeInvite.ActionAccept = delegate ()
                    {
                        ReqHeroDuelInviteAccept(true);

                        if (helperCardMgr != null)
                        {
                            helperCardMgr.DeleteHelperCard(helperNoticeInvite, true);
                        }
                    };
                    helperNoticeInvite.ActionRefuse = delegate ()
                    {
                        ReqHeroDuelInviteAccept(false);

                        if (helperCardMgr != null)
                        {
                            helperCardMgr.DeleteHelperCard(helperNoticeInvite, true);
                        }
                    };
                    // Letting the card time out counts as a refusal.
                    helperNoticeInvite.ActionDisplaytimeOver = delegate ()
                    {
                        ReqHeroDuelInviteAccept(false);

                        if (helperCardMgr != null)
                        {
                            helperCardMgr.DeleteHelperCard(helperNoticeInvite, true);
                        }
                    };
                }
            }
            else
            {
                ReqHeroDuelInviteAccept(false);
            }
        }

        /// <summary>
        /// Builds the invite text with the inviter's name in a colour tag: green for the same
        /// alliance, red otherwise.
        /// </summary>
        private static string _GetInviteMessage(long inviteHIDX)
        {
            // Starts true, so an inviter not loaded locally gets the green colour and an empty
            // name inside the tags.
            bool bIsCheckedSameAlliance = true;
            string strHeroName = string.Empty;
            if (UnitManager.Instance != null)
            {

                HeroRef hero = UnitManager.Instance.getHero(inviteHIDX);
                if (Ref.check(hero))
                {
                    bIsCheckedSameAlliance = (Singleton<PO.Account>.Instance.CurrentAlliance == hero.get().GetAllianceType());
                    strHeroName = hero.get().Name;
                }
            }

            string color = bIsCheckedSameAlliance == true ? "41B98F" : "FE5D5D";
            // Wraps the name as [RRGGBB]name[-], colour markup that the string table entry
            // receives as its argument.
            string message = string.Format("[{0}]{1}[-]", color, strHeroName);
            return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_DUEL_INVITE, message);
        }

        /// <summary>
        /// Handles the server's duel start result. Success begins the duel; each listed failure
        /// pushes its own system message, and any other code, such as FAILED_FAIL, shows nothing
        /// here.
        /// </summary>
        public static void SendHeroDuelStart(Error_HeroDuel result, float DuelPosX, float DuelPosZ, int remainSecond, long FirstHIDX, long SecondHIDX)
        {
            switch (result)
            {
                case Error_HeroDuel.SUCCESS:
                    // Must be set before _SetStartTimer, because the countdown completion checks
                    // it and does nothing while it is false.
                    _isDuel = true;
                    HeroRef mainHero = World.Instance.getMainHero();
                    if (Ref.check(mainHero))
                    {
                        // The player's hero is put into battle stance as soon as the duel is
                        // confirmed, before the countdown ends.
                        mainHero.get().setBattleStance(BattleStance.Battle, false);
                    }

                    // Everything in this callback runs only after the four-step countdown finishes
                    // and only if the duel has not ended in the meantime.
                    _SetStartTimer(remainSecond, delegate ()
                    {
                        UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
                        if (uiDuelPVP != null && uiDuelPVP.WigMainController != null)
                        {
                            UI.WigBattleController wigBattleController = uiDuelPVP.WigBattleController;
                            if (wigBattleController != null)
                            {
                                wigBattleController.SetPVPButton(true);
                            }
                        }

                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_START);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);

                        // The opponent becomes hostile only now, so no attack can land during the
                        // countdown.
                        _ChangEnemyFactionAndLayer(FirstHIDX, SecondHIDX);

                        _SetMainControllerDuelMode(true);
                    });

                    // The flag is spawned right away at the server-given duel position, while the
                    // countdown is still running.
                    _SpawnFlagObject(DuelPosX, DuelPosZ, remainSecond);


                    break;
                case Error_HeroDuel.FAILED_MY_HERO_ALREADY_IN_DUEL:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE_ME_02);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_MY_HERO_ALREADY_REQUEST_DUEL:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE_ME_01);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_ALREADY_IN_DUEL:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE_TARGET_02);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_ALREADY_REQUEST_DUEL:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE_TARGET_01);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_CANNOT_REQUEST_DUEL_STATE:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                // Distance failures and a missing target share the generic cannot-start message.
                case Error_HeroDuel.FAILED_CANNOT_START_DUEL_DISTANCE:
                case Error_HeroDuel.FAILED_TARGET_HERO_NOT_EXIST:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_START);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_REJECT_DUEL:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_REJECTION);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_REJECT_DUEL_OPTION:
                    {
                        string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_DUEL_CANT_INVITE_BLOCK);
                        World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles a duel-end notice. The result message is shown for any duel whose heroes are
        /// known locally; the cleanup below runs only when the connected hero is the winner or the
        /// loser.
        /// </summary>
        public static void SendHeroDuelEnd(bool isDraw, long WinHIDX, long LoseHIDX)
        {
            _ShowDuelEndMessage(isDraw, _GetHeroName(WinHIDX), _GetHeroName(LoseHIDX));

            if (Singleton<PO.Account>.Instance.ConnectedHeroIdx == WinHIDX || Singleton<PO.Account>.Instance.ConnectedHeroIdx == LoseHIDX)
            {
                // Cleared first so a countdown still running from the start does not apply duel
                // state after the duel is over.
                _isDuel = false;

                _SetStopTimer();

                // Runs before leaving duel mode so the opponent is no longer treated as hostile.
                _RevertEnenmyFactionAndLayer();

                _SetMainControllerDuelMode(false);

                _ShowResultEffect(isDraw, WinHIDX, LoseHIDX);

                // Plays the player's own win, lose or draw social action.
                _SetEndEmotion(isDraw, WinHIDX, LoseHIDX);

                // 기존에 등록되어 있는 스킬 모두 중단
                World.Instance.AutoPlayManager.StopAll(false);
                // Queued auto-play actions are stopped and cleared so no skill carries on after
                // the duel.
                World.Instance.AutoPlayManager.Clear();

                // Clears the player's touch target; the last two arguments are passed unchanged to
                // Targeting.
                Targeting.SetTouchTarget_Null(World.Instance.getMainHero(), true, 0.3f);

                // The flag and its decal are removed together and both references cleared, so a
                // later duel spawns new ones.
                if (Ref.check(_flagObject))
                {
                    Singleton<MonsterManager>.Instance.reserveDisappear(_flagObject.get().UnitIdx, 0f);

                    Singleton<DecalManager>.Instance.Remove(_decalFlag);

                    _flagObject = null;
                    _decalFlag = null;
                }
            }
        }

        /// <summary>
        /// Chooses the player's own hero: winner when the current hero id matches WinHIDX,
        /// otherwise loser. In a draw the draw emote is chosen whatever hero is picked.
        /// </summary>
        private static void _SetEndEmotion(bool isDraw, long WinHIDX, long LoseHIDX)
        {
            bool isWin = false;
            HeroRef winHero = Singleton<UnitManager>.Instance.getHero(WinHIDX);
            HeroRef loseHero = Singleton<UnitManager>.Instance.getHero(LoseHIDX);
            HeroRef targetHero = null;

            if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == WinHIDX)
            {
                isWin = true;
                targetHero = winHero;
            }
            else
            {
                targetHero = loseHero;
            }

            // Passes the hero reference without checking it; _ExcuteEndEmotion calls get() on it
            // directly.
            _ExcuteEndEmotion(targetHero, isWin, isDraw);
        }

        /// <summary>
        /// Handles area messages during a duel: break-away starts the countdown Update runs, and
        /// comeback stops it.
        /// </summary>
        public static void SendHeroDuelMessage(HeroDuel_Message messageType, int Value)
        {
            switch (messageType)
            {
                case HeroDuel_Message.DUEL_AREA_BREAK_AWAY:
                    isDuelAreaAway = true;
                    // Value is scaled by the constant, then one second is added so Update's first
                    // message shows the full original time and it stops once below one second.
                    _currRemainTime = (Value * Constants.DIVIDE_VALUE_THOUSAND);
                    _currRemainTime += 1;
                    // Matching the previous value makes Update wait for the first whole-second
                    // drop before pushing a countdown message.
                    _prevRemainTime = _currRemainTime;
                    // The break-away notice itself is pushed once here; Update handles the
                    // per-second messages.
                    World.Instance.SystemMsgDeliverer.PushMessage(842270);
                    break;
                case HeroDuel_Message.DUEL_AREA_COMBACK:
                    // Only the flag is cleared; the stored times stay and are overwritten by the
                    // next break-away.
                    isDuelAreaAway = false;
                    break;
            }
        }

        public static bool IsDuel()
        {
            return _isDuel;
        }

        /// <summary>
        /// Stops the hero controller, then requests the social action for this hero's id whose
        /// Order is 2 for a draw, 3 for a win, or 4 for a loss.
        /// </summary>
        private static void _ExcuteEndEmotion(HeroRef heroRef, bool isWin, bool isDraw = false)
        {
            Singleton<HeroController>.Instance.ForceStop();

            PParamHero heroID = heroRef.get().HeroID;
            // Draw takes priority: isDraw true gives 2 whatever isWin is; otherwise win gives 3
            // and loss gives 4.
            int order = isDraw == true ? 2 : isWin == true ? 3 : 4;

            PParam3.PParamData_One.Data_SocialActionInfo actionData = PParam.FindData<int, PParam3.PParamData_One.Data_SocialActionInfo>(PParam.Instance.GetAllData_SocialActionInfo(), x =>
            {
                return x.OwnerHero == (int)heroID && x.Order == order;
            });

            // If the table has no entry for this hero and order, no emote is played.
            if (actionData != null)
            {
                SocialAction.ReqUseSocialAction(actionData.ID);
            }
        }

        /// <summary>
        /// Runs the four-step countdown widget, then starts the duel timer with remainSecond and
        /// invokes completeCallback. If the main UI or the countdown widget is missing, the
        /// callback never runs.
        /// </summary>
        private static void _SetStartTimer(int remainSecond, Action completeCallback)
        {
            UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
            if (uiDuelPVP != null)
            {
                UI.WigCountDown wigCountDown = uiDuelPVP.GetWidget<UI.WigCountDown>();
                if (wigCountDown != null)
                {
                    // Clears the countdown title before counting.
                    wigCountDown.SetTitle(string.Empty, -1);
                    wigCountDown.StartCount(4, 4, delegate ()
                    {
                        // The duel may have ended during the countdown; in that case neither the
                        // duel timer nor the callback runs.
                        if (_isDuel == false)
                        {
                            return;
                        }

                        UI.WigDuelPVP wigDuelPVP = uiDuelPVP.GetWidget<UI.WigDuelPVP>();
                        if (wigDuelPVP != null)
                        {
                            wigDuelPVP.StartTimer(remainSecond);
                        }

                        if (completeCallback != null)
                        {
                            completeCallback.Invoke();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Stops the duel timer widget; does nothing if the main UI or the widget is missing.
        /// </summary>
        private static void _SetStopTimer()
        {
            UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
            if (uiDuelPVP != null)
            {
                UI.WigDuelPVP wigDuelPVP = uiDuelPVP.GetWidget<UI.WigDuelPVP>();
                if (wigDuelPVP != null)
                {
                    wigDuelPVP.StopTimer();
                }
            }
        }

        /// <summary>
        /// Picks the win, lose or draw effect for the current hero; draw takes priority over the
        /// win check.
        /// </summary>
        private static void _ShowResultEffect(bool isDraw, long WinHIDX, long LoseHIDX)
        {
            //true일 경우 내가 이긴거 , false일 경우 내가 진거
            bool isWin = false;
            // A hero that is not the winner is shown the lose effect unless the duel was a draw.
            if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == WinHIDX)
            {
                isWin = true;
            }

            UI.WorldMainUI uiDuelPVP = World.Instance.getMainUI();
            if (uiDuelPVP != null)
            {
                UI.WigDuelPVP wigDuelPVP = uiDuelPVP.GetWidget<UI.WigDuelPVP>();
                if (wigDuelPVP != null)
                {
                    wigDuelPVP.ShowResultEffect(isDraw == true ? UI.WigDuelPVP.ResultType.Draw : isWin == true ? UI.WigDuelPVP.ResultType.Win : UI.WigDuelPVP.ResultType.Lose);
                }
            }
        }

        /// <summary>
        /// Spawns the duel flag monster at the given X and Z with Y set to 0, then places a decal
        /// next to it; remainSecond is not used here.
        /// </summary>
        private static void _SpawnFlagObject(float DuelPosX, float DuelPosZ, int remainSecond)
        {
            MonsterRef flagObject = Singleton<MonsterManager>.Instance.spawn(
                PParam3.PParamData_One._ID_Monster.M_BattleSystem_Battle_Flag,
                UnitCreator.GET_INSTANT_HANDLE,
                new Vector3(DuelPosX, 0f, DuelPosZ),
                Vector3.zero,
                true, PParam3.PParamData_One.FactionGroupType.FGT_NPC_1, null, 0, -1);

            // If the spawn fails, no decal is made and _flagObject keeps its earlier value,
            // normally null.
            if (Ref.check(flagObject))
            {
                _flagObject = flagObject;
                flagObject.get().MoveOrWait(false);
                // Excludes the flag from unit searching under the EnemyInSafeZone key.
                flagObject.get().excludeSearching(UnitExcludeKey.EnemyInSafeZone, true);

                _decalFlag = Singleton<DecalManager>.Instance.Create("FX_DC_Battle_Flag");
                if (_decalFlag != null)
                {
                    // The decal sits at the flag position plus (1,1,1) rotated by the flag's
                    // rotation; with no rotation it is offset by one unit on each axis.
                    Vector3 DecalPosition = flagObject.get().getPosition() + (flagObject.get().getRotation() * Vector3.one);
                    _decalFlag.SetPosition(DecalPosition);
                }
            }
        }

        /// <summary>
        /// Finds the opponent as whichever id is not the current hero: with ids 10 and 20 and the
        /// player as 10 the enemy is 20, and with the player as 20 it is 10.
        /// </summary>
        private static void _ChangEnemyFactionAndLayer(long FirstHIDX, long SecondHIDX)
        {
            long EnemyHIDX = FirstHIDX;
            if (FirstHIDX == Singleton<PO.Account>.Instance.CurrentHeroData.HIDX)
            {
                EnemyHIDX = SecondHIDX;
            }

            HeroRef targetHero = Singleton<UnitManager>.Instance.getHero(EnemyHIDX);
            // If the opponent is not loaded locally, nothing is saved or changed and the revert at
            // duel end has nothing to undo.
            if (Ref.check(targetHero))
            {
                _enemyHeroRef = targetHero;
                _enemyFactionGroupType = targetHero.get().getFaction();
                // The original faction is saved before being changed to FGT_MOB_1 so combat treats
                // the opponent as hostile.
                Combat.factionChanged(targetHero.asUnit(), FactionGroupType.FGT_MOB_1);

                _oldOpponentLayer = targetHero.get().getLayer();
                // The previous layer is saved first so the revert can restore it.
                targetHero.get().setLayer("Enemy");

                // Makes the opponent the main hero's manual target so the duel can start without
                // selecting it.
                Targeting.SetMenualTarget(World.Instance.getMainHero().asUnit(), targetHero.asUnit());
            }
        }

        /// <summary>
        /// Restores the saved faction and layer if the opponent is still valid; the saved reference
        /// and faction are cleared in every case, so a second call does nothing.
        /// </summary>
        private static void _RevertEnenmyFactionAndLayer()
        {
            if (Ref.check(_enemyHeroRef))
            {
                Combat.factionChanged(_enemyHeroRef.asUnit(), _enemyFactionGroupType);
                // _oldOpponentLayer is not reset and is overwritten by the next duel's change.
                _enemyHeroRef.get().setLayer(_oldOpponentLayer);
            }

            _enemyHeroRef = null;
            _enemyFactionGroupType = FactionGroupType.FGT_None;
        }

        /// <summary>
        /// Switches the main controller into or out of duel mode; does nothing if the main UI or
        /// the controller widget is missing.
        /// </summary>
        private static void _SetMainControllerDuelMode(bool enable)
        {
            UI.WorldMainUI uiMainController = World.Instance.getMainUI();
            if (uiMainController != null)
            {
                UI.WigMainController wigMainController = uiMainController.WigMainController;
                if (wigMainController != null)
                {
                    if (enable)
                    {
                        wigMainController.EnterDuelMode();
                    }
                    else
                    {
                        wigMainController.ExitDuelMode();
                    }
                }
            }
        }

        /// <summary>
        /// Turns auto battle on when enabled; when disabled, only the auto-battle button is
        /// switched off through the battle controller.
        /// </summary>
        private static void _SetActiveAutoBattle(bool bEnable)
        {
            PO.UI.WorldMainUI uiMainController = World.Instance.getMainUI();
            if (uiMainController != null && uiMainController.WigMainController != null)
            {
                UI.WigBattleController wigBattleController = uiMainController.WigBattleController;
                if (wigBattleController != null)
                {
                    if (bEnable)
                    {
                        wigBattleController.SetAutoBattle();
                    }
                    else
                    {
                        wigBattleController.DisableAutoBattleButton();
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the win or draw result text only when both names were found locally; an empty
        /// name, from a hero not loaded, skips the message.
        /// </summary>
        private static void _ShowDuelEndMessage(bool isDraw, string winHeroName, string loseHeroName)
        {
            if (string.IsNullOrEmpty(winHeroName) || string.IsNullOrEmpty(loseHeroName))
            {
                return;
            }

            // Template 842272 is used for a draw and 842271 otherwise, with the winner's name as
            // argument 0 and the loser's as argument 1.
            string message = string.Format(isDraw == true ? StringTable.GetString(842272) : StringTable.GetString(842271), winHeroName, loseHeroName);
            World.Instance.SystemMsgDeliverer.PushSystemMessage(message, "", true);
        }

        /// <summary>
        /// Turns a failed duel request into a system message id. Several codes share 842267, both
        /// rejection codes share 842265, and SUCCESS or any unlisted code pushes nothing.
        /// </summary>
        private static void _ShowSystemMessageFromErrorResult(Error_HeroDuel errorResult)
        {
            switch (errorResult)
            {
                case Error_HeroDuel.FAILED_FAIL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842267);
                    break;
                case Error_HeroDuel.FAILED_CANCEL_DUEL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842269);
                    break;
                case Error_HeroDuel.FAILED_MY_HERO_ALREADY_IN_DUEL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842262);
                    break;
                case Error_HeroDuel.FAILED_MY_HERO_ALREADY_REQUEST_DUEL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842261);
                    break;
                case Error_HeroDuel.FAILED_MY_HERO_CANNOT_REQUEST_DUEL_STATE:
                    World.Instance.SystemMsgDeliverer.PushMessage(842267);
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_ALREADY_IN_DUEL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842264);
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_ALREADY_REQUEST_DUEL:
                    World.Instance.SystemMsgDeliverer.PushMessage(842263);
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_CANNOT_REQUEST_DUEL_STATE:
                case Error_HeroDuel.FAILED_CANNOT_START_DUEL_DISTANCE:
                case Error_HeroDuel.FAILED_TARGET_HERO_NOT_EXIST:
                    World.Instance.SystemMsgDeliverer.PushMessage(842267);
                    break;
                case Error_HeroDuel.FAILED_TARGET_HERO_REJECT_DUEL:
                case Error_HeroDuel.FAILED_TARGET_HERO_REJECT_DUEL_OPTION:
                    World.Instance.SystemMsgDeliverer.PushMessage(842265);
                    break;
            }
        }

        /// <summary>
        /// Returns the hero's name, or an empty string when the unit manager or the hero is
        /// missing, which _ShowDuelEndMessage treats as unknown.
        /// </summary>
        private static string _GetHeroName(long hIDX)
        {
            if (UnitManager.Instance != null)
            {
                HeroRef hero = UnitManager.Instance.getHero(hIDX);
                if (Ref.check(hero))
                {
                    return hero.get().Name;
                }
            }

            return string.Empty;
        }
    }
}
