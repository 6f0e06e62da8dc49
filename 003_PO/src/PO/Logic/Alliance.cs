/*
 * Keeps the client's alliance state in step with the server and shows it: the alliance window, its
 * menu badge, per-hero alliance class effects and PvP kill messages. `prepare` must run first,
 * because it stores the network sender that every request method uses. It also hooks tab changes
 * to the window refresh. Refreshing the window chains up to three requests in turn: alliance info
 * or the rank list, then the player's own rank, then the closing time. Each step is gated by a
 * `PacketChecker` lock, and the window redraws once the chain ends. Responses are written into
 * `Account.Instance`, its `RankContainer`, and per-hero `PlayerPrefs` keys that `RefreshBadge`
 * later compares.
 */
using CinemaDirector;
using Shared;
using UnityEngine;
using PO;
using PO.Network;
using PO.UI;
using UnityEngine.UI;
using PO.GameMode;

using PParam3;


namespace PO.Logic
{
    public static class Alliance
    {
        /// <summary>
        /// Stays null until `prepare` runs, so calling any request method earlier fails with a
        /// `NullReferenceException` on this field.
        /// </summary>
        private static IGameSender _game_sender;

        /// <summary>
        /// Call once before the window is used. Besides fetching the sender, it routes every tab
        /// switch in the alliance window through the same refresh as opening it.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            WinAlliance.ChangedTabCallback = _RefreshAllianceWindow;
        }

        public static void OpenAllianceWindow(WindowBase winbase)
        {
            // Both refresh chains set this lock with `ForceLock` and no duration. Clearing it here
            // lets each opening of the window fetch the closing time again; tab switches inside
            // one opening skip that step.
            PacketChecker.Instance.UnLock(PacketCheckType.AllianceResetTime);
            RefreshUI();
        }


        public static void RefreshUI()
        {
            // Calls made while the world UI is still loading are dropped, not queued, so a later
            // call has to redraw.
            if (!Manager.Instance.IsReadyWorldUI())
            {
                return;
            }
            _RefreshAllianceWindow();
        }

        private static void _RefreshAllianceWindow()
        {
            WinAlliance win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAlliance>(UI.WinID.Alliance);
            // An inactive window gets neither a request nor a redraw, so hidden windows cause no
            // network traffic.
            if (win.IsActive())
            {
                RankContainer rankContainer = Account.Instance.RankContainer;
                WinAlliance.eTabType tabType = win.GetCurrentTab();
                switch (tabType)
                {
                    // Info tab chain: alliance info, then the player's own rank, then closing
                    // data. Each step runs only if its lock is free, and otherwise falls back to
                    // redrawing with cached data. The 2-second locks throttle tab flipping: going
                    // Info, Rank, Info within 2 seconds finds `AllianceInfo` locked the second
                    // time and only redraws.
                    case WinAlliance.eTabType.Info:
                        if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceInfo))
                        {
                            PacketChecker.Instance.Lock(PacketCheckType.AllianceInfo, 2f);
                            Req_AllianceInfo(() =>
                            {
                                if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceRank))
                                {
                                    PacketChecker.Instance.Lock(PacketCheckType.AllianceRank, 2f);
                                    Req_GetMyAllianceRankData(() =>
                                    {
                                        if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceResetTime))
                                        {
                                            PacketChecker.Instance.ForceLock(PacketCheckType.AllianceResetTime);
                                            GameModeCommon.Req_ClosiongContentsData(ClosingContentsType.Alliance, (resetData) =>
                                            {
                                                // The closing data arrives through this callback's
                                                // parameter, but the key is built from the current
                                                // hero's `HIDX`, so each hero on the device keeps
                                                // its own value.
                                                HeroData heroData = Account.Instance.CurrentHeroData;

                                                // Closing moment = time the data was received plus
                                                // the remaining seconds, as Unix seconds cast to
                                                // int. For example, data received at 1,000,000 with
                                                // `RemainTime` 3600 gives 1,003,600.
                                                int allianceNextClosingTime = (int)Utility.DateTimeToUnixTimeStamp(resetData.ReceivedDataTime.AddSeconds(resetData.RemainTime));
                                                // Key is the hero's `HIDX` followed by the literal
                                                // text. `RefreshBadge` reads it back as its
                                                // baseline, so viewing the window effectively
                                                // records the closing time the player has already
                                                // seen.
                                                PlayerPrefs.SetInt($"{heroData.HIDX}{"AllianceRankNextClosingTime"}", allianceNextClosingTime);

                                                win.Refresh();
                                                // Run after the store above, so the badge is judged
                                                // against the baseline just written.
                                                RefreshBadge();
                                            });
                                        }
                                        else
                                        {
                                            win.Refresh();
                                        }
                                    });
                                }
                                else
                                {
                                    win.Refresh();
                                }
                            });
                        }
                        else
                        {
                            win.Refresh();
                        }
                        break;
                    // Rank tab chain: the same as the Info tab, except the first step fetches
                    // ranks 1 to 100. Because the start is 1, the stored rank list is cleared
                    // before the page arrives.
                    case WinAlliance.eTabType.Rank:
                        if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceRankList))
                        {
                            PacketChecker.Instance.Lock(PacketCheckType.AllianceRankList, 2f);
                            _Req_GetAllianceRankDataList(1, 100, () =>
                            {
                                if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceRank))
                                {
                                    PacketChecker.Instance.Lock(PacketCheckType.AllianceRank, 2f);
                                    Req_GetMyAllianceRankData(() =>
                                    {
                                        if (!PacketChecker.Instance.IsLock(PacketCheckType.AllianceResetTime))
                                        {
                                            PacketChecker.Instance.ForceLock(PacketCheckType.AllianceResetTime);
                                            GameModeCommon.Req_ClosiongContentsData(ClosingContentsType.Alliance, (resetData) =>
                                            {
                                                HeroData heroData = Account.Instance.CurrentHeroData;

                                                int allianceNextClosingTime = (int)Utility.DateTimeToUnixTimeStamp(resetData.ReceivedDataTime.AddSeconds(resetData.RemainTime));
                                                PlayerPrefs.SetInt($"{heroData.HIDX}{"AllianceRankNextClosingTime"}", allianceNextClosingTime);

                                                win.Refresh();
                                                RefreshBadge();
                                            });
                                        }
                                        else
                                        {
                                            win.Refresh();
                                        }
                                    });
                                }
                                else
                                {
                                    win.Refresh();
                                }
                            });
                        }
                        else
                        {
                            win.Refresh();
                        }
                        break;
                    // Reward tabs use data already held, so they only redraw and send nothing.
                    case WinAlliance.eTabType.RewardNoneRanker:
                    case WinAlliance.eTabType.RewardRanker:
                        win.Refresh();
                        break;
                }
            }
        }

        public static void Req_AllianceInfo(System.Action callback)
        {
            // The response replaces the stored alliance data wholesale. The callback runs last, so
            // the chained requests and redraws see the new data.
            _game_sender.ReqAllianceInfo(data =>
            {
                // The old class has to be compared before it is overwritten below. On the first
                // response, when nothing is stored yet, the unit tag icon is not refreshed here.
                if (Account.Instance.CurrentHeroAllianceData != null && Account.Instance.CurrentHeroAllianceData.ClassesPParamID != data.ClassesPParamID)
                {
                    if (SingletonMB<World>.Instance != null)
                    {
                        HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                        if (Ref.check(mainHero))
                        {
                            PO.Logic.RefreshUI.RefreshUnittagIcon(mainHero.get().GetUnitTagIdx(), data.ClassesPParamID, Account.Instance.CurrentHeroData.GuildSimpleData);
                        }
                    }
                }
                Account.Instance.CurrentHeroAllianceData = data;
                if (SingletonMB<World>.Instance != null)
                {
                    // The current map's table row decides whether alliance effects are shown at
                    // all. A missing row counts as disabled.
                    PParam3.PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
                    // 맵에 동맹이펙트 Enable인 경우만 처리
                    if (mapData != null && mapData.EnableAllianceFX == 1)
                    {
                        // Uses the class just stored, replacing any effect the main hero already
                        // carries.
                        Alliance.SetAllianceFX(SingletonMB<World>.Instance.getMainHero(), Account.Instance.CurrentHeroAllianceData.ClassesPParamID);
                    }
                }
                if(callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Handles a class change pushed by the server. Stored data and the main hero's tag icon
        /// change only when data already exists and the class differs. The class-up popup is queued
        /// in every case, even when the ID matches the stored one.
        /// </summary>
        public static void Received_ChangeAllianceClasses(int classesPParmaID)
        {
            // When no alliance data is stored yet, nothing is created here; the next
            // `Req_AllianceInfo` response supplies it.
            if (Account.Instance.CurrentHeroAllianceData != null && Account.Instance.CurrentHeroAllianceData.ClassesPParamID != classesPParmaID)
            {
                if (SingletonMB<World>.Instance != null)
                {
                    HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                    if (Ref.check(mainHero))
                    {
                        PO.Logic.RefreshUI.RefreshUnittagIcon(mainHero.get().GetUnitTagIdx(), classesPParmaID, Account.Instance.CurrentHeroData.GuildSimpleData);
                    }
                }
                Account.Instance.CurrentHeroAllianceData.ClassesPParamID = classesPParmaID;
            }

            // Reads the class from the pushed value, so it also works before alliance info was
            // received.
            PParamData_One.Data_AllianceClasses data = PParam.Instance.GetData_AllianceClasses(classesPParmaID);
            // Display name comes from the string table, looked up by table, Name column and the
            // class row's ID.
            string name = StringTable.GetString((int)PParam._Table_ID.AllianceClasses, (int)PParam_AllianceClasses._Column.Name, data.ID);
            Manager.Instance.AlarmPopupManager.AddAllianceClassUpAlaram(data.IconName, data.IconFrameName, name, false);
        }

        /// <summary>
        /// Requests one page of the alliance ranking. A start of 1 clears the stored list first, so
        /// a fresh first page replaces old entries. Any other start appends to what is already
        /// stored.
        /// </summary>
        private static void _Req_GetAllianceRankDataList(int start_num, int count, System.Action callback = null)
        {

            if (start_num == 1)
            {
                Account.Instance.RankContainer.ClearAllianceRankList();
            }
            // The wait indicator is hidden only inside the response callback.
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqGetAllianceRankDataList(start_num, count, dataList =>
            {
                Manager.Instance.HideNetworkResponse();
                // Entries are added in the order the server sent them.
                for (int i = 0; i < dataList.Count; ++i)
                {
                    AllianceRankData data = dataList[i];
                    Account.Instance.RankContainer.AddAllianceRankData(data);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Fetches the player's own rank. It turns the reply into an `AllianceRankData` for the
        /// current hero, using hero fields taken from the account rather than from the reply.
        /// </summary>
        public static void Req_GetMyAllianceRankData(System.Action callback)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqGetMyAllianceRankData((int rank, int classesPParmaID, int lastHonor, int totalRanker, int closingUnixTime) =>
            {
                Manager.Instance.HideNetworkResponse();
                HeroData heroData = Account.Instance.CurrentHeroData;

                // This key differs from the one `RefreshBadge` reads. The default of -1 makes any
                // closing time of 0 or more count as new on a hero's first reply.
                int preAllianceRankClosingTime = PlayerPrefs.GetInt($"{heroData.HIDX}{"preAllianceRankClosingTime"}", -1);
                // Example: stored 1000 and reply 2000, so the title flag may be set and 2000 is
                // stored. Another reply of 2000 is not greater, so the block is skipped. The flag
                // can therefore be raised at most once per closing time per hero on this device;
                // this file never clears it.
                if (closingUnixTime > preAllianceRankClosingTime)
                {
                    PParamData_One.Data_AllianceClasses classesData = PParam.Instance.GetData_AllianceClasses(classesPParmaID);
                    // Only classes marked with the peerage ranker type raise the title flag. A
                    // class ID missing from the table raises nothing, but the closing time is
                    // still stored.
                    if (classesData != null && classesData.IsRankerLevel == (int)PParamDefine.AllianceRankerType.PeeragePart)
                    {
                        Account.Instance.RankContainer.IsShowAlliancePeerageTitle = true;
                    }
                    PlayerPrefs.SetInt($"{heroData.HIDX}{"preAllianceRankClosingTime"}", closingUnixTime);
                }

                AllianceRankData myRankData = new AllianceRankData();
                myRankData.ClassesPParamID = classesPParmaID;
                myRankData.Rank = rank;
                myRankData.LastWeekHonor = lastHonor;

                myRankData.HeroDisplayData = new HeroDisplayData();
                myRankData.HeroDisplayData.HIDX = Account.Instance.CurrentHeroData.HIDX;
                myRankData.HeroDisplayData.HeroPParamID = Account.Instance.CurrentHeroData.PParamID;
                myRankData.HeroDisplayData.HeroLevel = Account.Instance.CurrentHeroData.Level;
                myRankData.HeroDisplayData.HeroName = Account.Instance.CurrentHeroData.HeroName;
                myRankData.HeroDisplayData.SecondClassID = Account.Instance.CurrentHeroData.SecondClassID;
                // `totalRanker` goes to the container with the entry. The reply's closing time is
                // used only for the title check above.
                Account.Instance.RankContainer.SetMyAllianceRankData(myRankData, totalRanker);
                // The badge is refreshed after every own-rank reply, before the caller's callback
                // continues the chain.
                RefreshBadge();
                if(callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Pushes PvP result messages, but only in `Field` or `GuildTerritory` modes; other modes
        /// drop them. The message choice depends only on whether `point` and `warPoint` are above
        /// zero, so negative values act like zero.
        /// </summary>
        public static void Received_SystemMessagePVP(PVP_KillType killType,
                                                        string heroName,
                                                        PvP_LossPointType lossPointType,
                                                        int point, PvP_WarPointType warPointType,
                                                        int warPoint)
        {
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != Type.GuildTerritory)
            {
                return;
            }

            switch (killType)
            {
                // Kill and Assist share one four-way structure and differ only in string IDs. For
                // example, point 5, warPoint 0 and `NotEnoughPoint` give
                // `Pvp_KillPoint_NoWarPoint` and then `Pvp_NotEnoughWarPoint`. Point 0 and
                // warPoint 3 give `Pvp_KillWarPoint` and then `Pvp_Notactive`.
                case Shared.PVP_KillType.Kill:
                    // point > 0 && warPoint > 0
                    if (point > 0 && warPoint > 0)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_KillPoint, heroName, point, warPoint);
                    }
                    // point > 0
                    else if (point > 0)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_KillPoint_NoWarPoint, heroName, point);
                        if (warPointType == Shared.PvP_WarPointType.NotEnoughPoint)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint, heroName);
                        }
                        else if (warPointType == Shared.PvP_WarPointType.InactiveMapType)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint_ActiveMapType);
                        }
                    }
                    else // warPoint > 0
                    {
                        // Reached whenever `point` is not above zero, whatever `warPoint` is.
                        if (warPoint > 0)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_KillWarPoint, heroName, warPoint);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_Notactive);
                        }
                        else // point == 0 && warPoint == 0
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_Notactive);
                            if (warPointType == Shared.PvP_WarPointType.NotEnoughPoint)
                            {
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint, heroName);
                            }
                            else if (warPointType == Shared.PvP_WarPointType.InactiveMapType)
                            {
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint_ActiveMapType);
                            }
                        }
                    }
                    break;
                case Shared.PVP_KillType.Assist:

                    // point > 0 && warPoint > 0
                    if (point > 0 && warPoint > 0)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_AssistPoint, heroName, point, warPoint);
                    }
                    // point > 0
                    else if (point > 0)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_AssistPoint_NoWarPoint, heroName, point);
                        if (warPointType == Shared.PvP_WarPointType.NotEnoughPoint)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint, heroName);
                        }
                        else if (warPointType == Shared.PvP_WarPointType.InactiveMapType)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint_ActiveMapType);
                        }
                    }
                    else // warPoint > 0
                    {
                        if (warPoint > 0)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_AssistWarPoint, heroName, warPoint);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_Notactive);
                        }
                        else // point == 0 && warPoint == 0
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_Notactive);
                            if (warPointType == Shared.PvP_WarPointType.NotEnoughPoint)
                            {
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint, heroName);
                            }
                            else if (warPointType == Shared.PvP_WarPointType.InactiveMapType)
                            {
                                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotEnoughWarPoint_ActiveMapType);
                            }
                        }
                    }
                    break;
                // For deaths only `lossPointType` matters. `point` is shown only in the `None`
                // case, and any value not listed pushes no message.
                case Shared.PVP_KillType.Dead:
                    if (lossPointType == Shared.PvP_LossPointType.None)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_DeadPoint, heroName, point);
                    }
                    else if (lossPointType == Shared.PvP_LossPointType.MaxDailyLossPoint)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_DeadMaxLosePoint);
                    }
                    else if (lossPointType == Shared.PvP_LossPointType.SameUserDeath)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_SameUserDeath, heroName);
                    }
                    else if (lossPointType == Shared.PvP_LossPointType.NotEnoughPoint)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Pvp_NotActive_Point);
                    }
                    break;
                default:
                    break;
            }
        }

        public static void Received_SystemMessageRankerKill(string killHeroName, string deathHeroName)
        {
            // Same mode filter as the PvP messages.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != Type.GuildTerritory)
            {
                return;
            }

            string alliance = string.Empty;
            // `Arkand` selects the `Alliance_Ruizerland_Name` text, and any other value of
            // `CurrentAlliance` selects `Alliance_Empire_Name`.
            if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                alliance = StringTable.GetString(PParamData_One._ID_TextTable.Alliance_Ruizerland_Name);
            }
            else
            {
                alliance = StringTable.GetString(PParamData_One._ID_TextTable.Alliance_Empire_Name);
            }

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)GameString.System.Alliance_KillComment, killHeroName, alliance, deathHeroName);
        }

        public static void ReqClosingData()
        {
            // Asks the server only when no closing data is cached. The badge is refreshed either
            // way, after the reply when a request is made.
            RankContainer.ResetData resetData = Account.Instance.RankContainer.GetResetData(ClosingContentsType.Alliance);
            if (resetData == null)
            {
                GameModeCommon.Req_ClosiongContentsData(ClosingContentsType.Alliance, (reset) =>
                {
                    RefreshBadge();
                });
            }
            else
            {
                RefreshBadge();
            }
        }

        public static void RefreshBadge()
        {
            // Computes the alliance badge: shown when the current closing time has moved past the
            // baseline written on the last window view.
            if (!Manager.Instance.IsReadyWorldUI())
            {
                return;
            }

            // 동맹기사단 랭킹 배지 갱신
            HeroData hireData = Account.Instance.CurrentHeroData;
            // Reads the baseline written by the window refresh chain, despite the local name. A
            // default of 0 means the window was never viewed for this hero.
            int preAllianceRankClosingTime = PlayerPrefs.GetInt($"{hireData.HIDX}{"AllianceRankNextClosingTime"}", 0);

            RankContainer.ResetData resetData = Account.Instance.RankContainer.GetResetData(ClosingContentsType.Alliance);
            int allianceNextClosingTime = 0;
            if (resetData != null)
            {
                // Without cached closing data the current time stays 0, so the badge is hidden.
                allianceNextClosingTime = (int)Utility.DateTimeToUnixTimeStamp(resetData.ReceivedDataTime.AddSeconds(resetData.RemainTime));
            }

            BadgeState pvpRankBadgeState = BadgeState.Hide;
            // Requires a positive baseline and a gap over 10 seconds. Baseline 1,003,600 with
            // current 1,608,400 shows the badge. Baseline 1,003,600 with current 1,003,605 stays
            // hidden, because recomputing from receive time plus remaining seconds can drift by a
            // few seconds.
            if (preAllianceRankClosingTime + 10 < allianceNextClosingTime && preAllianceRankClosingTime > 0)
            {
                pvpRankBadgeState = BadgeState.Always;
            }

            // Checked after the state is computed, so without a main UI the result is discarded
            // and the badge keeps its previous state.
            if (!SingletonMB<World>.Instance || !SingletonMB<World>.Instance.getMainUI())
            {
                return;
            }
            WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (wigMainMenu == null)
            {
                return;
            }
            wigMainMenu.SetAllianceBadge(pvpRankBadgeState);
        }

        /// <summary>
        ///  동맹 효과를 재생한다.
        /// </summary>
        public static void SetAllianceFX(HeroRef hero, int classesPParamID)
        {
            // The old effect is destroyed first, so a hero carries at most one alliance effect
            // from here. A class with no row or an empty `ClassFX` leaves the hero with none.
            if (!Ref.check(hero))
            {
                return;
            }
            hero.get().DestroyAllianceFX();
            PParamData_One.Data_AllianceClasses data = PParam.Instance.GetData_AllianceClasses(classesPParamID);
            if (data != null && data.ClassFX != string.Empty)
            {
                // The effect is parented to the hero root so it follows the hero. Even a null
                // result is handed to the hero, and the refresh below then returns early because
                // it finds no effect.
                FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(data.ClassFX, FXHelper.eFxLodLevel.High, true);
                if (fx != null)
                {
                    fx.setParent(hero.get().getRootGameObject());
                }
                hero.get().SetAllianceFX(fx);
                RefreshAliianceFX(hero);
            }
        }
        /// <summary>
        /// Recomputes the effect's offset and visibility. Call it whenever the option, cutscene
        /// state or ride mode changes, since nothing here reacts to them by itself.
        /// </summary>
        public static void RefreshAliianceFX(HeroRef hero)
        {
            if(false == Ref.check(hero))
            {
                return;
            }

            FXHelper fx = hero.get().GetAllianceFX();
            if(fx == null)
            {
                return;
            }
            UnitTag unitTag = Singleton<UnitTagManager>.Instance.GetUnitTagBase(hero.get().GetUnitTagIdx());
            // Without a unit tag the method returns before touching visibility, so the effect
            // keeps whatever active state it had.
            if (unitTag == null)
            {
                return;
            }
            // Lifts the effect above the hero root by the tag's `OffsetY`, so it sits at the same
            // height as the unit tag.
            fx.setOffset(Vector3.up * unitTag.OffsetY);

            bool isMyHero = SingletonMB<World>.Instance.isMyHero(hero);
            bool isOn = false;
            // Only the player's own hero obeys the option; other heroes' effects are on unless
            // overridden below.
            if (isMyHero == true)
            {
                isOn = Options.IsEnableAllianceFX();
            }
            else
            {
                isOn = true;
            }

            // Later checks only switch the effect off, so they win over the option. For example,
            // the own hero with the option on but flying ends up off. During a cutscene, every
            // hero refreshed here is hidden.
            CutsceneManager cutsceneManager = SingletonMB<World>.Instance.CutsceneManager;
            if (cutsceneManager != null && cutsceneManager.IsPlayingCutScene() == true)
            {
                isOn = false;
            }  
            if(isMyHero == true && hero.get().GetRideMode() == UnitState.RideMode.flying)
            {
                isOn = false;
            }
            fx.gameObject.SetActive(isOn);
        }
    }

}
