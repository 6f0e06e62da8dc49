/*
 * Connects the deathmatch screens, the network senders and the PVP game modes. prepare must run
 * first: it fetches the two senders and hooks the rank list's last-item callback. Ranking pages
 * are requested from the server, appended to Account.Instance.RankContainer and then pushed into
 * the WinDeathmatch window. Server state and pause messages are forwarded to the active PVP mode.
 * Both ReceiveEnterDeathmatch overloads only store a callback on GameReceiver; when the server
 * reports loading done, that callback builds the loading-screen data, sets the PVP hero indices
 * and enters a colosseum map. ReceiveDeathMatchResult shows the result screen once per mode.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;
using PO.UI;
using PO.Network;
using PO.GameMode;
using System.Text;
using PParam = PParam3.PParamData_One;
using static PParam3.PParamData_One;
using ZENMERO;


namespace PO.Logic
{
    public static class Deathmatch
    {
        /// <summary>
        /// Assigned only in prepare, so prepare must run before any method here that sends a
        /// request through these senders.
        /// </summary>
        static IGameSender _gameSender;
        static IContentsSender _contentSender;
        
        /// <summary>
        /// Call once before using the rest of the class. It also registers
        /// LastRankItemUpdateCallback so the rank list can ask for its next page when its last item
        /// comes into view.
        /// </summary>
        public static void prepare()
        {
            _gameSender = Interface.sender<IGameSender>();
            _contentSender = Interface.sender<IContentsSender>();

            DeathmatchRankItem.LastRankItemUpdateCallback = LastRankItemUpdateCallback;
        }

        /// <summary>
        /// Loads the next ranking page when the last rank item is reached. It does nothing if the
        /// list is full, still on its first page, or a page request is already in flight.
        /// </summary>
        public static void LastRankItemUpdateCallback()
        {
            if (Account.Instance.RankContainer.IsRankItemFull() == true)
                return;
            
            if(Account.Instance.RankContainer.IsFirstPage() == true)
                return;
                
            if (Account.Instance.RankContainer.IsRankItemUpdating == true)
                return;
            
            // Raised before the request so repeated last-item callbacks while scrolling do not
            // send duplicate page requests. The flag is cleared in the reply handler, and only
            // when the window is still active.
            Account.Instance.RankContainer.IsRankItemUpdating = true;

            WinDeathmatch deathmatchUI = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch);
            // Scrolling is stopped while the next page loads.
            if (deathmatchUI != null && deathmatchUI.IsActive() == true)
                deathmatchUI.StopRankItemScroll();

            ReqDeathMatchRankingList(data =>
            {
                if ( deathmatchUI != null && deathmatchUI.IsActive() == true)
                {
                    for(int i = 0; i < data.Count; i++)
                    {
                        // Only the last entry of the received page gets the button. For example,
                        // with 10 entries, index 9 gives 10 >= 10, so it is true; indices 0 to 8
                        // give false.
                        bool isShowBtn = (i + 1 >= data.Count) ? true : false;
                        deathmatchUI.AddRankData(data[i], isShowBtn);
                    }

                    Account.Instance.RankContainer.IsRankItemUpdating = false;
                }
            });
        }

        /// <summary>
        /// Looks up the deathmatch window by WinID.Deathmatch on the main UI and returns it, which
        /// may be null.
        /// </summary>
        static WinDeathmatch GetWinDeathMatchUI()
        {
            WinDeathmatch ui = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch);
            
            return ui;
        }

        
        /// <summary>
        /// Stores the player's own deathmatch record in RankContainer before invoking the optional
        /// callback, so the callback can read the updated record.
        /// </summary>
        public static void ReqDeathMatchRecord(Action callback)
        {
            _gameSender.ReqDeathMatchMyInfo((data) =>
            {
                Account.Instance.RankContainer.SetMyDeathMatchRecord(data);

                if(callback != null)
                    callback();
            });
        }


        /// <summary>
        /// Requests the page that follows the entries already held. The start index is one-based:
        /// with 20 entries loaded and a page size of 10, it asks for 10 entries from rank 21. The
        /// network indicator stays up until the reply arrives. The reply is appended to
        /// RankContainer before the callback gets it, so counts used by the next request already
        /// include this page.
        /// </summary>
        public static void ReqDeathMatchRankingList(Action<List<DeathMatchRankData>> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            
            _gameSender.Req_DeathMatch_RankPage(Account.Instance.RankContainer.GetRankListCount() + 1,
                Account.Instance.RankContainer.GetPageDataCount(), (datas) =>
                {
                    UI.Manager.Instance.HideNetworkResponse();

                    Account.Instance.RankContainer.AddDeathmatchRankInfo(datas);

                    if(callback != null)
                        callback(datas);
                });
        }



        #region 상태동기화
        /// <summary>
        /// Ignored unless the current game mode is PVP. Pausing freezes the mode timers with the
        /// left and wait times and disables hero input; resuming restarts with the left time and
        /// re-enables input.
        /// </summary>
        public static void Receive_ModePauseState(bool bPause, int nLeftTime_Sec, int nWaitTime_Sec)
        {
            PVP pvpMode = World.Instance.getGameMode<PVP>();
            if(pvpMode != null)
            {
                if (bPause == true)
                {
                    pvpMode.Puase(nLeftTime_Sec, nWaitTime_Sec);
                    HeroController.Instance.disable();
                }
                else
                {
                    pvpMode.Resume(nLeftTime_Sec);
                    HeroController.Instance.enable(false);
                }
            }
        }
        
        /// <summary>
        /// Forwards each server-sent deathmatch phase, with its remaining seconds, to the matching
        /// PVP method. It logs and returns when the current mode is not PVP, and logs any unknown
        /// state.
        /// </summary>
        public static void Reiceive_DeathMatch_Progress_State(DeathMatch_ModeState nState, int nRemainSec)
        {
            PVP pvpMode = World.Instance.getGameMode<PVP>();
            if (pvpMode == null)
            {
                Logger.error("데스매치 상태정보를 받았는데 현제 GameMode : {0}이고 받은 정보는 State : {1}, RemainSec : {2} 이다", World.Instance.getCurrentGameModeType(), nState, nRemainSec);
                return;
            }

            switch (nState)
            {
            case DeathMatch_ModeState.EnterWaiting :
                pvpMode.enterWaiting(nRemainSec);
                break;
            case DeathMatch_ModeState.Readying :
                pvpMode.readyGame(nRemainSec);
                break;
            case DeathMatch_ModeState.StartGameing :
                // The start message is posted before startGame runs, so its listeners see it
                // before the mode enters its started phase.
                Singleton<MessageCenter>.Instance.Post<Message_ModeStart>( SingletonMB<World>.Instance, new Message_ModeStart() );
                pvpMode.startGame(nRemainSec);
                break;
            case DeathMatch_ModeState.GameEnding :
                pvpMode.ending(nRemainSec);
                break;
            case DeathMatch_ModeState.GameEnd :
                pvpMode.endGame(nRemainSec);
                break;
            default :
                Logger.error("데스매치 상태정보를 받았는데 {0}인 상태가 날라왔다.",  nState);
                break;
            }
        }
        #endregion

        #region 라이브 매칭
        /// <summary>
        /// Creates a matching group for the given map type and map id, with the flag argument
        /// false. Only on SUCCESS is the main menu closed (when present) and the success callback
        /// invoked; any other result calls nothing.
        /// </summary>
        public static void Req_MatchingDeathMatch(PParam3.PParamData_One.MapType mapType, PParam3.PParamData_One._ID_Map mapId
            , Action sucessCallback)
        {
            MultiMatch.Req_MatchingGroup_Create(mapType, (int)mapId, false, (errorResult) =>
            {
                if (errorResult == Error_GroupMatching.SUCCESS)
                {
                    if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                    {
                        SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();
                    }

                    if(sucessCallback != null)
                        sucessCallback();
                }
            });
        }

        /// <summary>
        /// Nothing is entered here. The assignment replaces any earlier
        /// Send_ServerLoadCompleteCallback, and the stored closure keeps these arguments until
        /// GameReceiver invokes it with the hero data.
        /// </summary>
        public static void ReceiveEnterDeathmatch(string ip, int port, int zone_idx, MapPoint eMapPoint, List<HeroSimpleData2> datas, long hero_idx, int unit_idx)
        {
            GameReceiver.Send_ServerLoadCompleteCallback = (hero_data) =>
            {
                DeathMatchLoadingData loading_data = new DeathMatchLoadingData();
                // Slots follow the map point, not list order. The own hero goes to the slot of its
                // point and the other hero to the opposite one. For example, with PVP2 the own
                // hero fills playerData_2 and the opponent fills playerData_1.
                for (int i = 0; i < datas.Count; ++i)
                {
                    if (datas[i].HIDX == Account.Instance.CurrentHeroData.HIDX)
                    {
                        if (eMapPoint == MapPoint.PVP1)
                        {
                            loading_data.playerData_1 = datas[i];
                        }
                        else if (eMapPoint == MapPoint.PVP2)
                        {
                            loading_data.playerData_2 = datas[i];
                        }
                        else
                        {
                            Logger.error("데스매치 로딩 데이터 내 영웅 셋팅중 내 영웅의 위치가 mPoint : {0} 이다.", eMapPoint);
                        }
                    }
                    else
                    {
                        if (eMapPoint == MapPoint.PVP1)
                        {
                            loading_data.playerData_2 = datas[i];
                        }
                        else if (eMapPoint == MapPoint.PVP2)
                        {
                            loading_data.playerData_1 = datas[i];
                        }
                        else
                        {
                            Logger.error("데스매치 로딩 데이터 적 영웅 셋팅중 내 영웅의 위치가 mPoint : {0} 이다.", eMapPoint);
                        }
                    }
                }

                // 1. Loading 준비 시작
                SingletonMB<Loading>.Instance.Show(Loading.Type.DeathMatch, false, loading_data);
                // Progress labels paired with the common loading texts; these calls follow Show,
                // so the loading screen already exists when they run.
                SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_1));
                SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_2));
                SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_3));
                SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_4));
                SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_5));
                SingletonMB<Loading>.Instance.SetCameraRender(true);

                // The two-entry check runs after the loading screen is shown. With any other count
                // the closure returns here, so the hero indices are not set and no map is entered.
                if (datas.Count != 2)
                {
                    Logger.error("데스매치 로딩 데이터가 2개가 아니고 {0}개이다.", datas.Count);
                    return;
                }
                // The own hero's position in datas; the opponent takes the other of the two
                // positions.
                int nPlayerIdx = Account.Instance.CurrentHeroData.HIDX == datas[0].HIDX ? 0 : 1;
                int nEnemmyIdx = nPlayerIdx == 0 ? 1 : 0;

                // The static PVP hero indices follow the same map-point rule as the loading slots:
                // with PVP1 the own hero is Player1, with PVP2 it is Player2.
                if (eMapPoint == Shared.MapPoint.PVP1)
                {
                    PVP.Player1_HeroIdx = datas[nPlayerIdx].HIDX;
                    PVP.Player2_HeroIdx = datas[nEnemmyIdx].HIDX;
                }
                else if (eMapPoint == Shared.MapPoint.PVP2)
                {
                    PVP.Player2_HeroIdx = datas[nPlayerIdx].HIDX;
                    PVP.Player1_HeroIdx = datas[nEnemmyIdx].HIDX;
                }
                else
                {
                    Logger.error("실시간 데스매치 입장하라고 준 데이터에 MapPoint : {0}가 왔다.", eMapPoint);
                }

                // Enters colosseum 01 as PVP_Multi without a further server request. After
                // loading, each hero's battle power is set on the mode, provided the mode really
                // is PVP.
                Map.prepareEnterMultiMapWithoutRequest(_ID_Map.WM_Colosseum_01, GameMode.Type.PVP_Multi, hero_idx, unit_idx, hero_data, ()=>
                    {
                        PVP mode = World.Instance.getGameMode<PVP>();
                        if (mode == null)
                        {
                            Logger.error("데스매치 입장 후 로딩이 완료 되었는데 게임모드가 PVP가 아니고 {0}이다.", World.Instance.getCurrentGameModeType());
                            return;
                        }

                        for (int i = 0; i < datas.Count; ++i)
                        {
                            mode.SetBattlePower(datas[i].HIDX, datas[i].BattlePower);
                        }
                    });
            };
        }

       

       

       

        /// <summary>
        /// Rank points are (winPoint + games played) scaled by one plus the win ratio, truncated to
        /// int. For example, with 6 wins, 3 losses, 1 draw and winPoint 100: 10 games, ratio 0.6,
        /// 110 * 1.6 = 176. With no games or no wins the ratio is 0 and the result is winPoint +
        /// playCount.
        /// </summary>
        public static int CalcRankPoint(int win, int lose, int draw, int winPoint)
        {
            int playCount = win + lose + draw;
            float playWinPercent = (win == 0 || playCount == 0) ? 0 : (float)win / (float)playCount;

            return (int)((winPoint + playCount) * (1 + playWinPercent));
        }

        #endregion

        #region PVE 던전
        /// <summary>
        /// Overload for a match against an AI hero. It stores a load-complete callback like the PVP
        /// overload, but the opponent is built from AI_HeroData instead of a received hero list.
        /// </summary>
        public static void ReceiveEnterDeathmatch(string ip, int port, int zone_idx, AI_HeroData data, long hero_idx, int unit_idx)
        {
            GameReceiver.Send_ServerLoadCompleteCallback = (hero_data) =>
            {
                DeathMatchLoadingData loading_data = new DeathMatchLoadingData();

                // List.Find returns null when no hero in CurrentHeroList has the current hero's
                // PParamID, which leaves slot 1 empty.
                loading_data.playerData_1 = Account.Instance.CurrentHeroList.Find(x => x.PParamID == Account.Instance.CurrentHeroData.PParamID);

                loading_data.playerData_2 = new HeroSimpleData2();
                // The AI hero is copied field by field into a HeroSimpleData2 so the loading
                // screen can use the same type as in PVP.
                loading_data.playerData_2.PParamID = data.HeroPParmID;
                loading_data.playerData_2.HeroName = data.HeroName;
                loading_data.playerData_2.AllianceType = data.AllianceType;
                loading_data.playerData_2.Level = data.Level;
                loading_data.playerData_2.BattlePower = data.BattlePower;
                loading_data.playerData_2.EquippedItemList = data.EquippedItemList;
                loading_data.playerData_2.EquippedWingData = data.EquippedWingData;
                loading_data.playerData_2.EquippedCostumeList = data.EquippedCostumList;
                loading_data.playerData_2.HeroShapeData = data.HeroShapeData;

                // 1. Loading 준비 시작
                SingletonMB<Loading>.Instance.Show(Loading.Type.DeathMatch, false, loading_data);
                SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_1));
                SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_2));
                SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_3));
                SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_4));
                SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(_ID_TextTable.T_COMMON_LOADING_5));
                SingletonMB<Loading>.Instance.SetCameraRender(true);

                PVP.Player1_HeroIdx = Account.Instance.CurrentHeroData.HIDX;
                PVP.Player2_HeroIdx = -9999999L;

                // Enters colosseum 02 as PVP_Single. The enemy hero is created from the AI data
                // only if the mode after loading is PVP_Single.
                Map.prepareEnterMultiMapWithoutRequest(_ID_Map.WM_Colosseum_02, GameMode.Type.PVP_Single, hero_idx, unit_idx, hero_data, () =>
                {
                    if (World.Instance.getCurrentGameModeType() == GameMode.Type.PVP_Single)
                    {
                        World.Instance.getGameMode<PVP_Single>().CreateEnemyHero(data);
                    }
                });
            };
        }

      
        #endregion

        #region 여기서 결과처리
        //! Host의 데스매치 결과를 받을 때(PVE, PVP, PVP_AI)
        public static void ReceiveDeathMatchResult(string guid_matchid, Shared.DeathMatchResult result_deta)
        {
            // Results are handled only in a PVP mode. ReceiveGameResult returning false means a
            // result was already taken, so a repeated result is logged and dropped.
            PVP modePVP = World.Instance.getGameMode<PVP>();
            if (modePVP != null)
            {
                if (modePVP.ReceiveGameResult() == false)
                {
                    Logger.error("데스매치 결과를 이미 받았는데 또 결과가 왔다");
                    return;
                }
            }
            else
            {
                Logger.error("게임모드가 : {0}인데 데스매치 결과를 받았다", World.Instance.getCurrentGameModeType());
                return;
            }

            // ClearType 9 shows only a notice and returns without the result screen. Its text
            // depends on IsReadyGame. Both the OK button and an escape touch return to the last
            // field map.
            if (result_deta.ClearType == 9)
            {
                MessageBox msg_box = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                string x = string.Empty;
                if (modePVP.IsReadyGame == true)
                    x = StringTable.GetString(_ID_TextTable.T_MB_MODE_START_CANCEL);
                else
                    x = StringTable.GetString(_ID_TextTable.T_MB_MODE_START_CALCEL_TIMEOVER);

                msg_box.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                                        x);
                msg_box.setButtonInfo(MessageBox.ButtonType._1, delegate ()
                {
                    Map.prepareChangeField(World.Instance.LastestFieldMapInfo, null);
                });
                msg_box.SetCallbackTouchEscape(() => 
                {
                    Map.prepareChangeField(World.Instance.LastestFieldMapInfo, null);
                });

                return;
            }

            // Dungeon-end UI is hidden, auto play stopped and hero control stopped and disabled
            // before the result screen is built on the TOP layer.
            WorldMainUI worldMainUI = UI.Manager.Instance.GetUIBase<WorldMainUI>();

            if (worldMainUI != null)
            {
                worldMainUI.HideUIWhenDungeonEnd();
            }

            World.Instance.AutoPlayManager.StopAll(false);
            HeroController.Instance.stop();
            HeroController.Instance.disable();
            UI.DeathMatchResult deathMatchResultUI = UI.Manager.Instance.GetUIBase<WorldMainUI>().CreateUI<UI.DeathMatchResult>( "UIPrefab_DeathMatchResult"
                , Manager.Layer.TOP, 400, "" );
            if(deathMatchResultUI != null)
            {
                // Read before Items.updateCurrency runs, so it is the balance from before this
                // result.
                int beforeAllianceCoin = Account.Instance.getCurrency(CurrencyType.AllianceCoin);
                CostData allianceCoinData = null;
                if (result_deta.CostDatas != null)
                    allianceCoinData = result_deta.CostDatas.Find(x => x.CostSet.Type == 5);

                // The gain is the reported alliance-coin total minus the earlier balance, floored
                // at 0. For example, a balance of 500 and a reported amount of 530 give 30. With
                // no cost entry of type 5, the gain stays 0.
                int gainPoint = 0;
                if (allianceCoinData != null)
                    gainPoint = allianceCoinData.CostSet.Amount - beforeAllianceCoin;
                if (gainPoint < 0)
                    gainPoint = 0;

                deathMatchResultUI.SetGainGamePint(gainPoint);
                Items.updateCurrency(result_deta.CostDatas, _ID_IMS_Action_ID.IMS_ACTION_DEATHMATCH, 0);

                deathMatchResultUI.SetResult( result_deta, 
                    ()=>
                    {
                        // ClearType 7 only switches the camera to the clear-fail view. Every other
                        // type moves the camera to the finish view, focused left, and plays the
                        // animation for that clear type.
                        if (result_deta.ClearType != 7)
                        {
                            SingletonMB<CameraAnchor>.Instance.changeMode(Account.Instance.CurrentHeroID, 
                                CameraMode.DungeonFinish, World.Instance.getMainHero(), World.Instance.getMainHero().asUnit(), 0.0f, true);
                            SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);

                            Heroes.PlayDeathMatchAnimation((PParam3.PParamData_One.GameClearType)result_deta.ClearType);
                        }
                        else
                        {
                            SingletonMB<CameraAnchor>.Instance.SetGameClearFail();
                        }
                    });
            }
            else
                Logger.error("데스매치 결과를 받았는데 결과창UI프리펩을 로드하지 못했다 prefab_name : {0}", "UIPrefab_DeathMatchResult");
        }
        #endregion

        #region 보상
        /// <summary>
        /// Always returns false.
        /// </summary>
        public static bool IsFirstOpen_SeasonReward()
        {
            return false;
        }
        #endregion

        
        /// <summary>
        /// Checks, in this order, whether the hero is dead, gold is full, no item storage is left,
        /// or no entry ticket is held. The first failing check shows its notice with the match name
        /// and returns false. It returns true only when all checks pass.
        /// </summary>
        private static bool _checkCondition(PParam3.PParamData_One.MapType matchType)
        {
            string matchName = MultiMatch.GetMatchingName(matchType);

            // 사망체크
            if (World.Instance.getMainHero().get().isCorpse() == true)
            {
                // 죽었을때
                string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                string content = StringTable.GetString(182426, matchName);
                SingletonMB<MessageBoxManager>.Instance.Show(title, content,
                    UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return false;
            }

            if (Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold) == true)
            {
                // 골드가 가득 찼을때
                string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                string content = StringTable.GetString(182430, matchName);
                SingletonMB<MessageBoxManager>.Instance.Show(title, content,
                    UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return false;
            }

            if (Account.Instance.ItemContainer.GetRemainStorageCount(true) == 0)
            {
                // 아이템 저장 공간이 없을때
                string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                string content = StringTable.GetString(182429, matchName);
                SingletonMB<MessageBoxManager>.Instance.Show(title, content,
                    UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return false;
            }

            // 입장 티켓 확인
            CurrencyType deathMatchCurrency = CurrencyType.None;
            // The ticket currency depends on the map type; any other map type keeps
            // CurrencyType.None for the balance check.
            if (matchType == PParam3.PParamData_One.MapType.MT_DeathMatch)
                deathMatchCurrency = CurrencyType.DeathMatchPVPTicket;
            else if (matchType == PParam3.PParamData_One.MapType.MT_DeathMatchAI)
                deathMatchCurrency = CurrencyType.DeathMatchAITicket;

            if (Account.Instance.getCurrency(deathMatchCurrency) <= 0)
            {
                // 입장 티켓이 없을때
                var currencyInfo = CurrencyContainer.GetCostTypeInfo(deathMatchCurrency);

                string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                string content = StringTable.GetString(182428,
                    StringTable.GetString(currencyInfo.Name));
                SingletonMB<MessageBoxManager>.Instance.Show(title, content,
                    UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false with a system message when the party has any members or when deathmatch
        /// content is not open; otherwise returns true.
        /// </summary>
        public static bool Check_MatchingGroupCreate()
        {
            string matchName = MultiMatch.GetMatchingName(PParam3.PParamData_One.MapType.MT_DeathMatch);

            // 파티장인지 체크
            if (Account.Instance.PartyDataContainer.GetMemberDataList().Count > 0)
            {
                World.Instance.SystemMsgDeliverer.PushMessage(317583, matchName);
                return false;
            }

            // 컨텐츠 업데이트 상태
            if (Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.MT_DeathMatch, true) == false)
            {
                // 상용화 버전이라면
                // 추가 예정 컨텐츠 업데이트
                string messageContent = string.Empty;
                messageContent = StringTable.GetString(317323, matchName);
                World.Instance.SystemMsgDeliverer.PushSystemMessage(messageContent, "", true);
                return false;
            }

            return true;
        }

        #region 컨텐츠 입장 매칭 단계 변경
        /// <summary>
        /// 매칭 단계 변경 요청
        /// </summary>
        /// <param name="step">변경된 단계</param>
        public static void Req_DeathMatch_SearchStep(byte step)
        {
            // 네트워크 UI를 탸웁니다.
            UI.Manager.Instance.ShowNetworkResponse();

            // The reply result is not read; the reply only hides the network indicator shown
            // before the request.
            _gameSender.Req_DeathMatch_SearchStep(step, (result) =>
            {
                // 네트 UI를 끕니다.
                UI.Manager.Instance.HideNetworkResponse();
            });
        }
        #endregion
    }
}
