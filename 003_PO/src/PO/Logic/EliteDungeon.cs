/*
 * Runs the client side of the elite dungeon mode. It checks whether the player may enter, then
 * requests group matching, after a portal casting skill when an immediate start is asked for. When
 * the server sends the entry message it loads the paired map, passes server progress states to the
 * Dungeon_Elite game mode, and builds the result screen from the server's per-hero result rows.
 * Two static fields hold shared state: the network sender and CurrentPairIDInfo, which carries the
 * dungeon and map ids from matching through to the result. prepare must run first, because ReqExit
 * uses the sender and several paths write CurrentPairIDInfo.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PO;
using PO.GameMode;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using ZENMERO;

namespace PO.Logic
{
    public static class EliteDungeon
    {
        #region Fields
        
        /// <summary>
        /// Set only in prepare, so ReqExit depends on prepare having run.
        /// </summary>
        private static PO.Network.IGameSender _game_sender;

        /// <summary>
        /// Holds the dungeon and map ids of the current run. Check_MatchingGroupCreate, the
        /// matching success callback and the load-complete callback write it, and the result
        /// handler reads DungeonID to mark the dungeon cleared. It is rebuilt only when prepare
        /// runs outside an auto-reconnect.
        /// </summary>
        public static PairIDInfo CurrentPairIDInfo;

        #endregion

        /// <summary>
        /// Fetches the game sender, resets the id pair unless the world is reconnecting into a
        /// zone, and installs this mode's handlers on Party and Map.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();

            // During an auto-reconnect the existing pair info is kept, so the ids recorded before
            // the reconnect stay in place.
            if (SingletonMB<World>.Instance.AutoReconnEnterZone == false)
            {
                CurrentPairIDInfo = new PairIDInfo();
                _ClearData();
            }

            // These are plain assignments, so they replace whatever callbacks were installed on
            // Party and Map before.
            Party.CallbackPartyMemberChanged = _OnPartyMemberChanged;
            Map.CallbackTouchEnterSingleDungeon = _OnTouchEnterSingleDungeon;
        }

        #region 요청

        // 정예던전 진행 시작 요청
        // sucessCallback : optional
        public static void Req_MatchingEliteDungeon(PParamData_One._ID_DungeonInfo dungeonId, bool immediatelyStart, Action sucessCallback)
        {
            // The entry check runs first and fills result through its out parameter. On failure a
            // notice box shows the reason and the method returns without touching the portal
            // casting or matching.
            DungeonManager.ResultCantEnter result = DungeonManager.ResultCantEnter.None;

            if (!Account.Instance.DungeonManager.IsEnableEntrance(dungeonId, out result))
            {
                // The dungeon row is read only to build the message. Its EnterCost is used as the
                // mode-ticket cost parameter in one case and as an item id in another.
                PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonId);

                string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string subTitle = string.Empty;

                // Each known reason picks a message text. Any other reason leaves subTitle empty,
                // so the box shows only the title.
                switch (result)
                {
                    case DungeonManager.ResultCantEnter.NotOpen:
                        subTitle = StringTable.GetString(197142);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotCurrency:
                        // When currency is short, EnterCost is looked up as a CT_ModeTicket cost
                        // type, and that ticket's display name is inserted into the message.
                        PParamData_One.Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
                        subTitle = StringTable.GetString(182428, StringTable.GetString(costType.Name));
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotItem:
                        PParam.Instance.GetData_Item(dungeonInfo.EnterCost);
                        // The item name is read from the item table's Name column, using EnterCost
                        // as the row id.
                        string ItemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, dungeonInfo.EnterCost);
                        subTitle = StringTable.GetString(182428, ItemName);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:
                        subTitle = StringTable.GetString(182427);
                        break;

                    default:
                        break;
                }
                SingletonMB<UI.MessageBoxManager>.Instance.Show(title, subTitle, UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }

            // The three values are packed in a fixed order: dungeon id as int, start flag, then
            // callback. _Action_PortalSkill_End reads them back by index from World rather than
            // receiving parameters, so this order must match there.
            AfterAction_PortalCasting afterAction = new AfterAction_PortalCasting();
            afterAction.Arguments = new object[] { (int)dungeonId, immediatelyStart, sucessCallback };
            afterAction.EndAction = _Action_PortalSkill_End;

            // Stored on World so the end action can find it once casting finishes. It is cleared
            // only when matching succeeds.
            SingletonMB<World>.Instance.AfterAction_PortalCasting = afterAction;

            // With immediatelyStart, the portal casting skill plays first and the end action runs
            // as its EndAction. If the skill cannot start, the end action is called directly so
            // matching still happens. Without immediatelyStart, matching is requested right away.
            if (immediatelyStart)
            {
                bool isSkillAction = SingletonMB<World>.Instance.StartSkillAction_PortalCasting(afterAction);
                if (!isSkillAction) // 스킬 사용 못할때.
                {
                    _Action_PortalSkill_End();
                }
            }
            else
            {
                _Action_PortalSkill_End();
            }
        }

        private static void _Action_PortalSkill_End()
        {
            // Unpacks the arguments in the order Req_MatchingEliteDungeon stored them. This
            // requires World.AfterAction_PortalCasting to still hold that object when this runs.
            PParamData_One._ID_DungeonInfo dungeonId = (PParamData_One._ID_DungeonInfo)SingletonMB<World>.Instance.AfterAction_PortalCasting.Arguments[0];
            bool immediatelyStart = (bool)SingletonMB<World>.Instance.AfterAction_PortalCasting.Arguments[1];
            Action sucessCallback = (Action)SingletonMB<World>.Instance.AfterAction_PortalCasting.Arguments[2];

            // Asks for a matching group for the elite map type. The delegate receives the server's
            // error code, and only SUCCESS has any effect here. On any other code nothing is shown
            // and the stored after-action stays on World.
            MultiMatch.Req_MatchingGroup_Create(PParamData_One.MapType.MT_EliteDungeon, (int)dungeonId, immediatelyStart,
                delegate (Shared.Error_GroupMatching errorResult)
                {
                    if (errorResult == Error_GroupMatching.SUCCESS)
                    {
                        // The main menu widget may not exist, so it is closed only when present.
                        if (SingletonMB<World>.Instance.getMainUI().WigMainMenu != null)
                        {
                            SingletonMB<World>.Instance.getMainUI().WigMainMenu.CloseMainMenu();
                        }
                        // Records which dungeon was matched, so the result handler can later mark
                        // it cleared.
                        CurrentPairIDInfo.DungeonID = dungeonId;

                        // The success callback is optional; a null callback is skipped.
                        if (sucessCallback != null)
                        {
                            sucessCallback();
                        }

                        // The after-action is released only on success, after the callback has
                        // run.
                        SingletonMB<World>.Instance.AfterAction_PortalCasting = null;
                    }
                });
        }

        // 정예던전 진행 - 파티원이 진행제안 알림을 받았을 때 
        public static void Receive_SendEliteDungeonAsk(long hero_idx, byte map_Type, int zonePParamID, EliteDungeon_EnterType enterType)
        {
           
        }

        // 정예던전 진행 - 정예던전 진행 파티원의 응답을 서버로 보낸다.
        public static void Req_EliteDungeonAnswer(int hero_idx, int unit_idx, byte map_type, int zonePParamID, EliteDungeon_EnterType enterType, byte bAccept)
        {
           
        }

        // 정예던전 진행 - 정예던전 진행 파티원의 응답을 받았을 때 처리
        public static void Res_EliteDungeonAnswer(ErrorResult error_result, long hero_idx, EliteDungeon_EnterType enterType, EliteDungeon_AcceptType bAccept)
        {
            // Only hides the network wait indicator. The error, hero and answer arguments are not
            // read here.
            Singleton<UI.Manager>.Instance.HideNetworkResponse();
        }

        // 정예던전 진행 - 파티원이 진행제안 응답 알림을 받았을 때
        public static void Receive_SendEliteDungeonAnswer(long hero_idx, byte map_Type, int zonePParamID, EliteDungeon_EnterType enterType, EliteDungeon_AcceptType bAcceptType)
        {
        }

        // 정예던전 진행 - 정예던전 진행이 취소되었을 떄
        public static void Receive_SendEliteDungeon_Cancel(byte map_Type, int zone_pparam_id)
        {
        }

        #endregion 요청
        #region 응답

        // 정예던전 진행 - 서버로부터 진행할 정예던전 맵에 입장하도록 전송받았을 때
        public static void Receive_SendEnterEliteDungeon(string ip, int port, int zonePParamID, int zone_idx, long hero_idx, int unit_idx)
        {
            // 보상팝업등 안전하게 닫기.
            SingletonMB<UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();

            // 파티 초대수락 경우에도 오기에 한번 더 호출해줌.
            Party.AllCancelInviteRequest();

            // Shows the normal loading screen aimed at the destination map. Progress labels are
            // registered in ascending percentage order from 0% to 90%.
            UI.NormalLoadingData loadingData = new UI.NormalLoadingData();
            loadingData.DestinationMapID = zonePParamID;
            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, loadingData);
            SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
            SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
            SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
            SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
            SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_5));

            // Entering the map is deferred. This delegate runs only when the game receiver calls
            // it with hero data after the server load completes. Assigning it replaces any earlier
            // load-complete callback. The ip and port arguments are not used in this method.
            Network.GameReceiver.Send_ServerLoadCompleteCallback = delegate (Shared.HeroData hero_data)
            {
                // The map id is taken directly from the zone id. The dungeon id comes from
                // searching all dungeon rows for the one whose PairMapID equals that zone id. For
                // example, a zone id Z selects the row with PairMapID Z, and that row's ID becomes
                // DungeonID.
                CurrentPairIDInfo.MapID = (PParamData_One._ID_Map)zonePParamID;
                var dungeonInfo = PParam.FindData<int, PParamData_One.Data_DungeonInfo>(PParam.Instance.GetAllData_DungeonInfo(), v => v.PairMapID == zonePParamID);
                CurrentPairIDInfo.DungeonID = (PParamData_One._ID_DungeonInfo)dungeonInfo.ID;

                // Sets up the multi-player map in Dungeon_Elite mode from the hero data already
                // received, without sending another request. The completion delegate is empty.
                Map.prepareEnterMultiMapWithoutRequest((PParamData_One._ID_Map)zonePParamID, GameMode.Type.Dungeon_Elite, hero_idx, unit_idx, hero_data, () => {
                    
                });

                // Stores the last dungeon entered under the account and current hero, keyed by the
                // Elite dungeon type and the zone id.
                Map.SaveLastDungeonKey(Account.Instance.AccountIDX, Account.Instance.CurrentHeroID, PParamData_One.DungeonType.Elite, zonePParamID);
            };
        }

        // 존 돌아가기 애니메이션 끝난 후부터 호출.
        public static void SendModeReturnToZone()
        {
        }

        // 플레이 하던 모드 포기
        public static void ReqExit()
        {
            // The mode is flagged as exiting before the give-up is sent. The result handler checks
            // IsExit to replace the server play time with the local timer, so this flag must be
            // set before the result arrives. A missing game mode is skipped.
            Dungeon_Elite dungeonMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Dungeon_Elite>();
            if (dungeonMode != null)
            {
                dungeonMode.setExitStateTrue();
            }

            // Uses the sender obtained in prepare.
            _game_sender.Send_GiveUpEliteDungeon();

            // Exit runs on the next frame instead of immediately after the give-up is sent.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate ()
            {
                Exit();
            });
        }

        /// <summary>
        /// Stops local play once the mode ends. It ends the dungeon timer, halts every monster,
        /// hides the overhead display of every hero except the main hero, takes the main hero out
        /// of searching, and stops events, traps, auto play and player input.
        /// </summary>
        public static void Exit()
        {
            Account.Instance.DungeonManager.EndDungeonTimer();

            List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < monsters.Count; i++)
            {
                // Each monster is set to MoveOrWait(false) and has all buffs and skills finished,
                // so none keeps acting after the mode ends.
                monsters[i].get().MoveOrWait(false);
                monsters[i].get().finishAllBuff();
                monsters[i].get().finishAllSkill();
            }

            // Heroes are compared by handle, so only the main hero keeps its overhead display on
            // the player root.
            UnitTopRoot unitTopRoot = SingletonMB<World>.Instance.PlayerRootGO.GetComponent<UnitTopRoot>();

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            List<HeroRef> allHeroes = Singleton<UnitManager>.Instance.getAllHeroes();
            for (int i = 0; i < allHeroes.Count; i++)
            {
                if (allHeroes[i].get().getHandle() != mainHero.get().getHandle())
                {
                    unitTopRoot.Hide(allHeroes[i].asUnit());
                }
            }

            // The main hero is excluded from searching under the GameModeEnd key.
            SingletonMB<World>.Instance.getMainHero().get().excludeSearching(UnitExcludeKey.GameModeEnd, true);

            Singleton<PO.Event.Register>.Instance.StopEventSystem();

            Singleton<TrapManager>.Instance.SetPause(true);

            // Passing false to StopAll is the only stop option used here.
            SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);

            // Both the on-screen joypad and the hero controller are disabled, so no further
            // movement input reaches the hero.
            SingletonMB<World>.Instance.getMainUI().WigJoypad.disable();
            Singleton<HeroController>.Instance.stop();

            Account.Instance.DungeonManager.EndDungeonTimer();
        }

        // 정예던전 진행 - 정예던전 결과정보가 들어왔을 때
        public static void Receive_SendEliteDungeon_Result(string guid_matchid, byte clear_rank_type, int play_time, List<EliteDungeonResult> result_data)
        {
            for (int i = 0; i < result_data.Count; i++)
            {
            }

            // From here the method closes view mode, fills one DungeonResult.Data from the
            // server's rank and play time, and adds one rank entry per accepted row. It applies
            // rewards only from the local hero's row, caps the gained ether, and then opens the
            // result UI.
            Singleton<UI.Manager>.Instance.CloseViewMode();

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();

            UI.DungeonResult.Data eliteResultData = new UI.DungeonResult.Data();
            // Any rank above zero is shown as a clear, and zero as a fail. For example,
            // clear_rank_type 2 gives Clear, with Rank set to ClearRankType value 2.
            eliteResultData.DisplayType = (clear_rank_type > 0) ? UI.DungeonResult.DisplayType.Clear : UI.DungeonResult.DisplayType.Fail;
            eliteResultData.PlayTime = play_time;
            eliteResultData.Rank = (PParamData_One.ClearRankType)clear_rank_type;
            eliteResultData.GainRewardList = new List<CostSet>();

            // The game mode can be null, so every use below is guarded. When it is null, DungeonID
            // keeps whatever value the data object starts with.
            Dungeon_Elite gameMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Dungeon_Elite>();

            if (eliteResultData.Rank != PParamData_One.ClearRankType.NONE)
            {
                // Uses the dungeon id recorded during matching or loading, not the one in the
                // result data.
                EventDungeon.SetAllClearDungeon(CurrentPairIDInfo.DungeonID);
            }

            if (gameMode != null)
            {
                // The mode's end-of-game level and experience snapshots drive the experience
                // display. IsPreMaxLevel is true when the end level is at or above the hero
                // maximum level.
                eliteResultData.CurrentLv = gameMode.WhenEndGameLevel;
                eliteResultData.StartExp = gameMode.WhenEndGameStartExp;
                eliteResultData.BoundExp = gameMode.WhenEndGameBoundExp;
                eliteResultData.DungeonID = (int)gameMode.DungeonID;
                eliteResultData.CurrentAwakenLv = Account.Instance.AwakenData.AwakenLevel;

                eliteResultData.IsPreMaxLevel = gameMode.WhenEndGameLevel >= Account.GetHeroMaxLevel();

                // Hides the countdown and marks the mode's game as ended.
                gameMode.HideCountDown();
                gameMode.SetGameEnd();
            }

            // 던전 입장제 갯수 포인트. 제 1화폐
            // 던전 입장제 갯수의 현재화폐를 UI에 보여야 하므로 늘 리프레시 시킨다.
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(eliteResultData.DungeonID);

            // The dungeon's EnterCost is converted to a currency type, and the account's current
            // amount of it is shown on the result screen.
            CurrencyType costType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            eliteResultData.CurrentRemainCurrency = Account.Instance.CurrencyContainer.GetCurrency(costType);

            // The exit branch applies only while the elite game mode is still present.
            if (gameMode != null && gameMode.IsExit)
            {
                // This branch runs only when the player gave up through ReqExit. The play time
                // then becomes 0, or the local timer's elapsed time if the timer had started.
                DungeonManager dungeonMgr = Account.Instance.DungeonManager;
                PParamData_One.Data_DungeonInfo dungeionInfo = PParam.Instance.GetData_DungeonInfo(eliteResultData.DungeonID);

                // 던전 나가기 실패로, 시간가지 들어온거라면 시간을 0으로 표기.
                eliteResultData.PlayTime = 0;

                if (dungeonMgr.IsDungeonStarted)
                {
                    // Elapsed seconds are converted to milliseconds. For example, 83.5 seconds
                    // becomes 83500.
                    eliteResultData.PlayTime = (int)(dungeonMgr.TotalElapsedTime * 1000f);
                }
            }


            // Gets one entry per result row that passes the membership check below.
            List<UI.DungeonResult_Elite.RankInfo> rankInfoList = new List<UI.DungeonResult_Elite.RankInfo>();

            for (int i = 0; i < result_data.Count; i++)
            {
                // Compares the row with the connected hero index to find the local player's row.
                bool isMyInfo = (Account.Instance.ConnectedHeroIdx == result_data[i].HIDX);

                // With several rows, a row is logged and skipped only if the hero is in neither
                // the party container nor the mode's party list and is not the local hero. With
                // one row, a mismatch with the current hero is only logged, and the row is still
                // used.
                if (result_data.Count > 1)
                {
                    PartyData pData = Account.Instance.PartyDataContainer.GetMemberData(result_data[i].HIDX);
                    bool isGameMode = gameMode != null && gameMode.IsPartyMember(result_data[i].HIDX);

                    if (pData == null && isMyInfo == false && isGameMode == false)
                    {
                        Logger.error("파티멤버에 없는 결과? hIdx:{0}, Name:{1}", result_data[i].HIDX, result_data[i].HeroName);
                        continue;
                    }
                }
                else
                {
                    if (Account.Instance.CurrentHeroData.HIDX != result_data[i].HIDX)
                    {
                        Logger.error("나 혼자 했는데 결과정보에 내 hIdx가 아니다? Idx:{0}, Name:{1}", 
                            result_data[i].HIDX, result_data[i].HeroName);
                    }
                }

                // The shown level is HeroLevel plus BeyondLevel, so 60 and 5 display as 65.
                UI.DungeonResult_Elite.RankInfo rankInfo = new UI.DungeonResult_Elite.RankInfo();
                rankInfo.Rank = result_data[i].Ranking;
                rankInfo.Damage = result_data[i].TotalDamage;
                rankInfo.HeroName = result_data[i].HeroName;
                rankInfo.IsMyInfo = isMyInfo;
                rankInfo.Level = result_data[i].ExpLevelData.HeroLevel + result_data[i].ExpLevelData.BeyondLevel;
                rankInfoList.Add(rankInfo);

                // Rewards, experience and ether are taken only from the local hero's row. Other
                // rows feed only the ranking list.
                if (rankInfo.IsMyInfo)
                {
                    // A time-over row forces Fail and IsTimeOver even when clear_rank_type is
                    // above zero.
                    if (result_data[i].ClearType == (byte)PParamData_One.ClearRankType.FAILED_TIMEOVER)
                    {
                        eliteResultData.IsTimeOver = true;
                        eliteResultData.DisplayType = UI.DungeonResult.DisplayType.Fail; // 정예는 타임오버일 때만 Fail로 남겨둔다.
                    }

                    // 아이템을 먼저 등록하면서
                    List<CostData> costs = result_data[i].CostDatas;
                    // Item-type costs are skipped in this loop. For gold, the shown amount comes
                    // from the game mode's finish value rather than from the cost data. Dia and
                    // every other currency type are not shown from here.
                    for (int costIdx = 0; costIdx < costs.Count; costIdx++)
                    {
                        CostData costData = costs[costIdx];

                        CostSet costSet = costData.CostSet;
                        if (costSet.Type == (int)PParamData_One.CostType.CT_Item)
                        {
                            continue;
                        }

                        CostSet data = costSet;
                        CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data.Type, data.Param);
                        switch (type)
                        {
                            case CurrencyType.Gold:
                                if (gameMode != null)
                                    eliteResultData.GainGold = gameMode.GetGainGoldAtDungeonFinish();
                                break;
                            case CurrencyType.Dia:
                                break;
                            default:
                                break;
                        }
                    }

                    // The list is created on first need and shared with the merge step after the
                    // loop.
                    if (eliteResultData.GainItemList == null)
                        eliteResultData.GainItemList = new List<ItemData>();

                    List<ItemData> gainItemDatas = result_data[i].ItemDatas;
                    // Items not yet in the inventory are shown as sent. For items already owned, a
                    // copy is shown whose stack is the server stack minus the owned stack. For
                    // example, 12 from the server against 10 owned shows 2. The comparison reads
                    // the inventory before the update calls below run.
                    for (int itemIdx = 0; itemIdx < gainItemDatas.Count; itemIdx++)
                    {
                        ItemData itemData = gainItemDatas[itemIdx];
                        Item item = Account.Instance.ItemContainer.GetItemByIdx(itemData.ItemIdx);

                        if (item == null)
                        {
                            eliteResultData.GainItemList.Add(itemData);
                        }
                        else
                        {
                            // A separate copy is built so the server's list keeps its full stacks
                            // for updateItems below.
                            ItemData changeItem = new ItemData();
                            changeItem.ItemIdx = itemData.ItemIdx;
                            changeItem.PParamID = itemData.PParamID;
                            changeItem.IsEquipped = itemData.IsEquipped;
                            changeItem.EnchantLevel = itemData.EnchantLevel;
                            changeItem.IsLock = itemData.IsLock;
                            changeItem.itemOptionDataList = itemData.itemOptionDataList;
                            changeItem.ItemState = itemData.ItemState;

                            // Only the stack differs from the server item; every other copied
                            // field is taken unchanged.
                            changeItem.ItemStack = itemData.ItemStack - item.ItemStack;

                            changeItem.UniqueOptionDataList = itemData.UniqueOptionDataList;
                            changeItem.OptionSkillDataList = itemData.OptionSkillDataList;
                            changeItem.SubGrade = itemData.SubGrade;
                            changeItem.AcquireType = itemData.AcquireType;
                            changeItem.ExtraLevel = itemData.ExtraLevel;
                            changeItem.ExtraEnchantPoint = itemData.ExtraEnchantPoint;

                            eliteResultData.GainItemList.Add(changeItem);
                        }
                    }                    

                    // Applies the game mode's collected items first, then the server's items, then
                    // its currency changes, which are tagged with the dungeon's action id.
                    if (gameMode != null)
                        Account.Instance.ItemContainer.UpdateItems(gameMode.GetItems_Total());

                    Items.updateItems(result_data[i].ItemDatas, true);

                    Items.updateCurrency(result_data[i].CostDatas, (PParamData_One._ID_IMS_Action_ID)dungeonInfo.Action_id, 0);

                    eliteResultData.GainExp = result_data[i].AddExp >= 0 ? result_data[i].AddExp : 0; // 음수는 반영하지 않도록 한다.
                    eliteResultData.GainBeyondExp = result_data[i].AddBeyondExp >= 0 ? result_data[i].AddBeyondExp : 0; // 음수는 반영하지 않도록 한다.
                    // Ether is not clamped here; the ether cap step below adjusts it.
                    eliteResultData.GainEther = result_data[i].AddEther;

                }
            }

            
            // On a clear with a live game mode, items the mode reports as differing are merged
            // into the gain list by PParamID. A stack is added to the first entry with the same
            // id, otherwise the item is appended. For example, an entry of 2 plus a difference of
            // 3 becomes 5.
            if (clear_rank_type > 0 && gameMode != null)
            {
                if (eliteResultData.GainItemList == null)
                    eliteResultData.GainItemList = new List<ItemData>();

                // 보상 받을시 서버에서 지고 있는 아이템 목록.
                List<ItemData> diffCountItemList = gameMode.GetItems_Diff();
                for (int i = 0; i < diffCountItemList.Count; ++i)
                {
                    ItemData itemData = eliteResultData.GainItemList.Find(x => x.PParamID == diffCountItemList[i].PParamID);
                    if (itemData == null)
                    {
                        eliteResultData.GainItemList.Add(diffCountItemList[i]);
                    }
                    else
                    {
                        itemData.ItemStack += diffCountItemList[i].ItemStack;
                    }
                }
            }

            // 에테르 정리.
            int etherCost = Account.Instance.getCurrency(CurrencyType.Ether) - (gameMode != null ? gameMode.GetEther() : 0);
            // etherCost is the account's ether minus the mode's ether, and lastCurrency adds that
            // back. If the earlier amount already reached the cap, the gain becomes 0 and the full
            // flag is set. Otherwise any overflow above the cap is removed from the gain, floored
            // at 0. For example, a cap of 1000 with 950 plus 80 gives an overflow of 30, so a gain
            // of 80 is shown as 50.
            int maxCurrency = Wing.GetMaxEther();
            int lastCurrency = etherCost + (gameMode != null ? gameMode.GetEther() : 0);
            if (etherCost >= maxCurrency)
            {
                eliteResultData.IsFullThirdCurrency = true;
                eliteResultData.GainEther = 0;
            }
            else if (lastCurrency >= maxCurrency)
            {
                int over = lastCurrency - maxCurrency;
                eliteResultData.GainEther = (int)Mathf.Clamp(eliteResultData.GainEther - over, 0, float.MaxValue);
            }
            
            // The main UI is hidden for the result screen. The result UI is created on the TOP
            // layer only when the main UI exists.
            UI.WorldMainUI worldMainUI = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();
            if (worldMainUI != null)
                worldMainUI.HideUIWhenDungeonEnd();

            // The result UI is created only when the world main UI is present.
            UI.DungeonResult_Elite uiDungeonResult = worldMainUI != null ? worldMainUI.CreateUI<UI.DungeonResult_Elite>("UIPrefab_DungeonResult_Elite", UI.Manager.Layer.TOP) : null;
            if (uiDungeonResult != null)
            {
                // The first callback moves the camera and plays the combat result animation, and
                // is skipped while a loading screen is up. The other two play the level-up and
                // awaken level-up effects for the level reached.
                uiDungeonResult.SetResultInfo(eliteResultData, rankInfoList, delegate ()
                {
                    if (SingletonMB<Loading>.Instance != null && SingletonMB<Loading>.Instance.NowLoading())
                    {
                        return;
                    }

                    // Switches the camera to DungeonFinish mode on the main hero, faces it left,
                    // and plays the animation that matches the Clear or Fail display type.
                    SingletonMB<CameraAnchor>.Instance.changeMode(Account.Instance.CurrentHeroID, CameraMode.DungeonFinish, SingletonMB<World>.Instance.getMainHero(), SingletonMB<World>.Instance.getMainHero().asUnit());

                    SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.LEFT);
                    PO.Logic.Heroes.PlayCombatResultAnimation(eliteResultData.DisplayType);

                }, delegate (int levelupAfterLevel)
                {
                    PO.Logic.Heroes.heroLevelupEffect(false, levelupAfterLevel);

                }, delegate (int levelupAfterLevel)
                {
                    PO.Logic.Heroes.heroAwakenLevelupEffect(false, levelupAfterLevel);
                });
            }
            string dungeonName = "";
            if (dungeonInfo.Name != 0)
                dungeonName = PO.StringTable.GetString((PParamData_One._ID_TextTable)dungeonInfo.Name);
        }

        
        /// <summary>
        /// Limits an experience gain so it does not pass the experience of the max-level table row.
        /// At max level, any positive gain becomes 0 and isFullExp is set. Below it, the overflow
        /// is removed, floored at 0. For example, a table value of 5000 with current 4800 and a
        /// gain of 500 makes 5300, so 200 is returned. isFullExp is only ever set to true, so the
        /// caller chooses its starting value.
        /// </summary>
        private static int _GetLastGainExp(int gainExp, ref bool isFullExp)
        {
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

            int heroMaxLevel = Account.GetHeroMaxLevel();

            int currentLv = mainHero.get().getLevel();
            int lastDataExp = 0;
            // Without a max-level table row, lastDataExp stays 0. Below max level, a non-negative
            // sum then reduces the gain to the negative of current experience, which is clamped to
            // 0.
            if (PParam.Instance.GetData_ExpTable(heroMaxLevel) != null)
            {
                lastDataExp = PParam.Instance.GetData_ExpTable(heroMaxLevel).Exp;
            }
            int lastGainExp = mainHero.get().getExp() + gainExp;

            if (currentLv >= heroMaxLevel)
            {
                if (gainExp > 0)
                {
                    isFullExp = true;
                    gainExp = 0;
                }
            }
            else if (lastGainExp >= lastDataExp)
            {
                int over = (lastGainExp - lastDataExp);
                gainExp = (int)Mathf.Clamp(gainExp - over, 0, float.MaxValue);
            }

            return gainExp;
        }

        public static void Receive_EliteDungeonMathingCancel(ErrorResult error_result, byte map_Type, int zone_pparam_id)
        {
        }

        public static void Receive_SendEliteDungeonMatchingCancel(int party_uidx)
        {
        }

        /// <summary>
        /// The countdown widget shows the waiting title while Readying and is hidden for every
        /// other state. The state and remaining seconds are then passed to the matching game mode
        /// step. This switch expects the Dungeon_Elite mode to be active.
        /// </summary>
        public static void Receive_SendEliteDungeonProgressState(EliteDungeon_ModeState nState, int nRemainSec)
        {
            Dungeon_Elite eliteDungeonGameMode = SingletonMB<World>.Instance.getGameMode<Dungeon_Elite>();

            UI.WorldMainUI uiWorldMain = Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>();
            if (uiWorldMain != null)
            {
                UI.WigCountDown wigCountDown = uiWorldMain.GetWidget<UI.WigCountDown>();
                if (wigCountDown != null)
                {
                    if (nState == EliteDungeon_ModeState.Readying)
                    {
                        wigCountDown.SetTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_MODE_START_WAITING), 20);
                    }
                    else
                    {
                        wigCountDown.Hide();
                    }
                }
            }

            switch (nState)
            {
                case EliteDungeon_ModeState.Readying:
                    eliteDungeonGameMode.readyGame(nRemainSec);
                    break;
                case EliteDungeon_ModeState.StartGameing:
                    eliteDungeonGameMode.startGame(nRemainSec);
                    break;
                case EliteDungeon_ModeState.GameEnding:
                    eliteDungeonGameMode.ending(nRemainSec);
                    break;
                case EliteDungeon_ModeState.GameEnd:
                    eliteDungeonGameMode.endGame(nRemainSec);
                    break;
                default:
                    break;
            }
        }

        public static void Received_EliteDungeon_WaveInfo(int waveLevel, EliteDungeon_WaveState nState)
        {
            // Only a wave START pushes the warning system message and plays the warning sound.
            // Other wave states and the wave level are not used.
            if (SingletonMB<World>.Instance != null &&
                nState == Shared.EliteDungeon_WaveState.START)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(308151);
                SoundHelper.startSound("SndUI_Warning_01");
            }
        }

        #endregion 응답

        // 혼자 하거나 컨텐츠로 들어가거나 파티로 요청하거나
        public static void Request_EliteDungeon(PParamData_One._ID_DungeonInfo dungeonID, PParamData_One._ID_Map mapID, EliteDungeon_EnterType enterType)
        {
        }

        private static void _CancelDungeonEntrance(EliteDungeon_EnterType enterType)
        {
        }

        private static void _DeleteAskHelper()
        {
        }

        private static UI.HelperCard_AskIntention _DisplayAcceptMemberCountHelper(bool isAskState = true)
        {
            return null;
        }

        private static void _OnPartyMemberChanged(PartyUpdateType changedReason)
        {
        }

        /// <summary>
        /// Resets both ids to 0 when the pair info exists.
        /// </summary>
        private static void _ClearData()
        {
            if (CurrentPairIDInfo != null)
                CurrentPairIDInfo.Clear();
        }

        private static void _ShowFailMessage(DungeonManager.ResultCantEnter reason)
        {
        }

        private static void _OnTouchEnterSingleDungeon(PParamData_One._ID_DungeonInfo touchedSingleDungeonID)
        {
        }

        // UIPartyMatching에서 쓰이고 있어 함수를 나눔
        public static bool Check_MatchingGroupCreate(PParamData_One._ID_DungeonInfo dungeonId)
        {
            // Runs the same entry checks as Req_MatchingEliteDungeon but reports failures as a
            // system message and returns false instead of opening a box. On success it records the
            // dungeon id and returns true.
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonId);
            string title = MultiMatch.GetMatchingName(PParamData_One.MapType.MT_EliteDungeon);

            // Dungeons whose ContentsOpenType is 4 skip the Elite contents-open check.
            if (dungeonInfo.ContentsOpenType != 4)
            {
                if (!Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Elite, true))
                {
                    string msg = StringTable.GetString(317323, title);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(msg);
                    return false;
                }
            }

            DungeonManager.ResultCantEnter result = DungeonManager.ResultCantEnter.None;
            // Reasons are mapped to texts exactly as in Req_MatchingEliteDungeon. A reason with no
            // case pushes an empty message.
            if (!Account.Instance.DungeonManager.IsEnableEntrance(dungeonId, out result))
            {
                StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string subTitle = string.Empty;

                switch (result)
                {
                    case DungeonManager.ResultCantEnter.NotOpen:
                        subTitle = StringTable.GetString(197142);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotCurrency:
                        PParamData_One.Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
                        subTitle = StringTable.GetString(182428, StringTable.GetString(costType.Name));
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotItem:
                        PParam.Instance.GetData_Item(dungeonInfo.EnterCost);
                        string ItemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, dungeonInfo.EnterCost);
                        subTitle = StringTable.GetString(182428, ItemName);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:
                        subTitle = StringTable.GetString(182427);
                        break;

                    default:
                        break;
                }

                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(subTitle);
                return false;
            }

            // Only the success path records the id. CurrentPairIDInfo must already exist from
            // prepare.
            CurrentPairIDInfo.DungeonID = dungeonId;
            return true;
        }

        /// <summary>
        /// Holds the map id and dungeon id of the current elite run. Clear resets both to 0.
        /// </summary>
        public class PairIDInfo
        {
            public PParamData_One._ID_Map MapID { get; set; }
            public PParamData_One._ID_DungeonInfo DungeonID { get; set; }
            public void Clear()
            {
                MapID = (PParamData_One._ID_Map)0;
                DungeonID = (PParamData_One._ID_DungeonInfo)0;
            }
        }
    }
}
