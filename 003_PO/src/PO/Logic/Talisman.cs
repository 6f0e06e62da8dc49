/*
 * Sends talisman requests through the game sender and applies each response to the local account:
 * the talisman storage lists and sizes, items, currency, the main hero's stats and the talisman
 * window widgets. prepare must run before any live request, because every non-test path calls
 * through the sender field it sets. When UITest is on, the storage-list and move requests are
 * answered locally, and the storage-extend request is skipped without calling back. Hero stats
 * follow equip changes by comparing the current equipped list against a snapshot kept in the
 * container, which is refreshed after every comparison.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.UI;

namespace PO.Logic
{
    /// <summary>
    /// Static entry point for charm requests to the game server; results are written into
    /// Account.Instance.TalismanContainer, the item and currency containers, and the charm window.
    /// </summary>
    public static class Talisman
    {
        /// <summary>
        /// When true, Req_TalismanListInStorage and Req_TalismanMoveItem build their results from
        /// local data, and Req_TalismanExtendStorage sends nothing and never invokes its callback.
        /// </summary>
        public static bool UITest { get; set; } = false;
        /// <summary>
        /// Stays null until prepare runs; the live branches of every Req_ method dereference it.
        /// </summary>
        private static Network.IGameSender _game_sender = null;
        /// <summary>
        /// Set by SetWindow or lazily by OpenWindow; only OpenWindow reads it, so the response
        /// handlers below look the window up again through the main UI instead.
        /// </summary>
        private static WinTalisman _win_talisman = null;

        /// <summary>
        /// Must be called before any request outside UITest mode.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<Network.IGameSender>();
        }

        /// <summary>
        /// Rejects any window that is not a WinTalisman by logging an error and returning, so an
        /// earlier registration is kept.
        /// </summary>
        public static void SetWindow(WindowBase win)
        {
            if (!(win is WinTalisman))
            {
                Debug.LogError("탈리스만 윈도우를 등록 해줘야 함.");
                return;
            }

            _win_talisman = win as WinTalisman;
        }

        /// <summary>
        /// Fills the talisman container with both storage lists and their capacities, then runs
        /// callback; in UITest mode this happens synchronously with empty lists and fixed sizes.
        /// </summary>
        public static void Req_TalismanListInStorage(Action callback)
        {
            if (UITest)
            {
                List<TalismanData> list_equip = new List<TalismanData>();
                List<TalismanData> list_inven = new List<TalismanData>();

                // Both lists are empty here, so the container is reset to empty storages whatever
                // order they are passed in.
                Account.Instance.TalismanContainer.Input_Data(list_inven, list_equip);

                // Fixed capacities for the local test path only; the live path takes them from the
                // response.
                Account.Instance.TalismanContainer.EquipSize = 25;
                Account.Instance.TalismanContainer.InvenSize = 500;

                foreach (var a in list_equip)
                {
                    // 테스트
                    Item item = new Item(new ItemData { PParamID = a.PParamID, ItemIdx = a.ItemIdx });
                    Account.Instance.ItemContainer.AddItem(item);
                }

                // Opens the talisman window only if none has been registered yet.
                OpenWindow();

                callback();
                return;
            }

            // The callback runs in the response handler, once the storage is filled.
            _game_sender.Req_TalismanListInStorage((message, list_equip, list_inven, equipInvenSize, invenSize) =>
            {
                // Writes the lists before the sizes, and both before callback, so the callback
                // sees a fully populated container.
                Account.Instance.TalismanContainer.Input_Data(list_equip, list_inven);
                Account.Instance.TalismanContainer.EquipSize = equipInvenSize;
                Account.Instance.TalismanContainer.InvenSize = invenSize;
                callback();
            });
        }

        /// <summary>
        /// Applies every equipped talisman once after a map load, and takes the snapshot used by
        /// later incremental updates.
        /// </summary>
        public static void ApplyStatAfterMapLoading()
        {
            UpdateTalismanStatToMainHero(is_world_enter: true);
        }

        /// <summary>
        /// Adds and removes talisman stat bonuses on both the hero's live stat set and the
        /// battle-power stat set, then recalculates both. If the main hero reference fails
        /// Ref.check, nothing changes, and the previous-equip snapshot is not refreshed either.
        /// </summary>
        public static void UpdateTalismanStatToMainHero(bool is_world_enter = false)
        {
            HeroRef heroRef = World.Instance.getMainHero();
            if (Ref.check(heroRef))
            {
                UnitStat unitStat = heroRef.get().getStat();
                UnitStat bpUnitStat = heroRef.get().GetStatForBattlePower();

                if (is_world_enter)
                {
                    // The snapshot is taken before the bonuses are added, so the next incremental
                    // call treats everything equipped now as already applied.
                    Account.Instance.TalismanContainer.SetEquipPrvList();
                    foreach (var talisman in Account.Instance.TalismanContainer.GetEquipList())
                    {
                        _ChangeStat(unitStat, bpUnitStat, talisman, is_add: true);
                    }
                }
                else
                {
                    // 1. 장착 탈리스만중에 변경x, 이전 장착x, 새로운 장착 = 추가
                    var equip = Account.Instance.TalismanContainer.GetEquipList();
                    // 2. 이전 장착 탈리스만중에 이전장착o, 새로운 장착x = 제거
                    var prv_equip = Account.Instance.TalismanContainer.GetEquipPrvList();

                    // 1.
                    foreach (var talisman in equip)
                    {
                        // Matching is by ItemIdx only. A talisman present in both lists is left
                        // alone, even if its enchant level or options changed in between.
                        if (prv_equip.Exists(t => t.ItemIdx.Equals(talisman.ItemIdx)) == false)
                        {
                            // Example: previous snapshot {A, B}, equipped now {B, C}. This adds C,
                            // the loop below removes A, and B is untouched.
                            _ChangeStat(unitStat, bpUnitStat, talisman, is_add: true);
                        }
                    }

                    // 2.
                    foreach (var prv_talisman in prv_equip)
                    {
                        if (equip.Exists(t => t.ItemIdx.Equals(prv_talisman.ItemIdx)) == false)
                        {
                            _ChangeStat(unitStat, bpUnitStat, prv_talisman, is_add: false);
                        }
                    }

                    // Refreshing the snapshot after both passes is what keeps the next call from
                    // applying the same difference again.
                    Account.Instance.TalismanContainer.SetEquipPrvList();
                }

                // Both stat sets were modified through increase/decrease only; calculate is what
                // turns those changes into final values.
                unitStat.calculate();
                bpUnitStat.calculate();
            }
        }

        /// <summary>
        /// Plays the battle-power effect only when the hero's battle-power stat went up compared
        /// with prev_battle_power. Equal or lower values show nothing.
        /// </summary>
        public static void ShowBattlePowerStatFXByTalisman(int prev_battle_power)
        {
            HeroRef heroRef = World.Instance.getMainHero();
            if ((int)heroRef.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower) > prev_battle_power)
            {
                // The effect's target value comes from GetBattlePowerSync, not from the stat that
                // was compared above.
                long battle_power = heroRef.get().GetBattlePowerSync();
                Heroes.BattlePowerFX(prev_battle_power, (int)battle_power);
            }
        }

        /// <summary>
        /// Returns 0 when the main hero reference fails Ref.check, so any real battle power will
        /// then count as an increase.
        /// </summary>
        public static int GetPrevBattlePowerStat()
        {
            HeroRef heroRef = World.Instance.getMainHero();
            int prev_battle_power = 0;
            if (Ref.check(heroRef))
            {
                prev_battle_power = (int)heroRef.get().GetStatForBattlePower().getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
            }
            return prev_battle_power;
        }

        /// <summary>
        /// For each option on the talisman, looks up the affected stat from the option index and
        /// computes its value from the option index and the talisman's current EnchantLevel, then
        /// applies the same amount to both stat sets.
        /// </summary>
        private static void _ChangeStat(UnitStat unitStat, UnitStat bpUnitStat, TalismanData talisman, bool is_add)
        {
            for (int i = 0; i < talisman.TalismanOptionDataList.Count; i++)
            {
                int option_index = talisman.TalismanOptionDataList[i].OptionIndex;
                PParamData_One._ID_StatInfo stat_base = (PParamData_One._ID_StatInfo)(PParam.Instance.GetData_TalismanStatBase(option_index).StatBase);
                // Removal recomputes this value from the current EnchantLevel, so it exactly
                // cancels an earlier add only if the level is the same as when it was added.
                int stat_value = ItemHelper.GetTalismanStatValue(option_index, talisman.EnchantLevel);

                if (is_add)
                {
                    unitStat.increase(stat_base, stat_value);
                    bpUnitStat.increase(stat_base, stat_value);
                }
                else
                {
                    unitStat.decrease(stat_base, stat_value);
                    bpUnitStat.decrease(stat_base, stat_value);
                }
            }
        }

        /// <summary>
        /// Outside UITest the callback goes straight to the sender. The test path always reports
        /// success and returns the talisman whose ItemIdx equals moveItemUID.
        /// </summary>
        public static void Req_TalismanMoveItem(TalismanStorageType toStorageType, TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID, Action<TalismanMessage, List<TalismanData>> callback)
        {
            if (UITest)
            {
                TalismanMessage result = TalismanMessage.TALISMAN_SUCCESS;

                List<TalismanData> list = new List<TalismanData>();

                // TalismanIndex is not read in the test path; only the move target, source,
                // position and UID matter.
                switch (toStorageType)
                {
                    case TalismanStorageType.Equip:
                        {
                            List<TalismanData> invenTalismanList = Account.Instance.TalismanContainer.GetInvenList();
                            List<TalismanData> equipTalismanList = Account.Instance.TalismanContainer.GetEquipList();

                            if (fromStorageType == TalismanStorageType.Inven)
                            {
                                // Moving from inventory to equip: the inventory entry gets the
                                // target page and position written into it directly, since the
                                // list holds the container's own entries.
                                foreach (var inven in invenTalismanList)
                                {
                                    if (moveItemUID == inven.ItemIdx)
                                    {
                                        inven.InvenPage = InvenPage;
                                        inven.PosX = posX;
                                        inven.PosY = posY;
                                        list.Add(inven);
                                    }
                                }
                            }

                            if (fromStorageType == TalismanStorageType.Equip)
                            {
                                foreach (var equip in equipTalismanList)
                                {
                                    if (moveItemUID == equip.ItemIdx)
                                    {
                                        equip.InvenPage = InvenPage;
                                        equip.PosX = posX;
                                        equip.PosY = posY;
                                        list.Add(equip);
                                    }
                                }
                            }
                        }
                        break;
                    // Moving to the inventory only searches the equip list and leaves the entry's
                    // page and position unchanged.
                    case TalismanStorageType.Inven:
                        {
                            List<TalismanData> equipTalismanList = Account.Instance.TalismanContainer.GetEquipList();
                            foreach (var equip in equipTalismanList)
                            {
                                if (moveItemUID == equip.ItemIdx)
                                {
                                    list.Add(equip);
                                }
                            }
                        }
                        break;
                }

                callback(result, list);
                return;
            }

            _game_sender.Req_TalismanMoveItem(toStorageType, fromStorageType, TalismanIndex, InvenPage, posX, posY, moveItemUID, callback);
        }

        /// <summary>
        /// Shows the network indicator until the response arrives. On failure the indicator is
        /// hidden and nothing else changes.
        /// </summary>
        public static void Req_TalismanEnchant(long itemUID, List<long> materialTalismanUIDs, int round)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_TalismanEnchant(itemUID, materialTalismanUIDs, round, (TalismanMessage error_message, List<byte> results, List<TalismanData> talismanDataList, List<ItemData> itemDataList, List<CostData> costDatas) =>
                {
                    UI.Manager.Instance.HideNetworkResponse();

                    if (TalismanMessage.TALISMAN_SUCCESS == error_message)
                    {
                        WinTalisman mainWin = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman) as WinTalisman;
                        WigTalismanEnchant wigTalismanEnchant = mainWin.FindWidgetInChildren<WigTalismanEnchant>();

                        // Currency, items and talisman data are applied only when the enchant
                        // result widget closes, so the account changes after the result has been
                        // shown.
                        wigTalismanEnchant.OnReceiveEnchantResult(talismanDataList, results, 
                            closeCallback: () =>
                            {
                                Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_ENHANCEMENT);
                                Items.updateItems(itemDataList, false);
                                foreach (var data in talismanDataList)
                                {
                                    // 0이면 없앰
                                    if (data.StackCount == 0)
                                    {
                                        Account.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, data.ItemIdx);
                                    }
                                    else
                                    {
                                        // Battle power is read before ChangeData so the effect can
                                        // compare it with the value after this talisman's update.
                                        int prev_battle_power = Talisman.GetPrevBattlePowerStat();
                                        Account.Instance.TalismanContainer.ChangeData(data);
                                        Talisman.ShowBattlePowerStatFXByTalisman(prev_battle_power);
                                    }
                                }

                                // HP and battle power displays are refreshed once, after all
                                // talismans in the response have been applied.
                                RefreshUI.mainHeroHP();
                                RefreshUI.MainHeroBattlePower();
                            });
                    }

                    return;
                }
            );
        }

        /// <summary>
        /// The callback parameter is never invoked; results go to the succession result widget and
        /// the account containers instead.
        /// </summary>
        public static void Req_TalismanSuccession(long successionItemUID, long resourceItemUID, int successionProbUpItemID, List<TalismanExchangeOptionData> talismanExchangeOptionDatas, Action<TalismanMessage, List<TalismanSuccessionResult>, List<TalismanData>, List<ItemData>, List<CostData>> callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_TalismanSuccession(successionItemUID, resourceItemUID, successionProbUpItemID, talismanExchangeOptionDatas,
                  (TalismanMessage message, List<TalismanSuccessionResult> talismanSuccessionResult, List<TalismanData> talismanDatas, List<ItemData> itemDatas, List<CostData> costDatas) =>
                  {
                      UI.Manager.Instance.HideNetworkResponse();

                      // The window and widget are looked up before the result check, because the
                      // error path also needs the widget.
                      WinTalisman mainWin = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman) as WinTalisman;
                      WigTalismanSuccessionResult wigTalismanSuccessionResult = mainWin.FindWidgetInChildren<WigTalismanSuccessionResult>();

                      // 성공
                      if (TalismanMessage.TALISMAN_SUCCESS == message)
                      {
                          List<TalismanOptionData> change_test_talismanRateList = new List<TalismanOptionData>();

                          // On success with a null result list, nothing is updated and no widget
                          // method is called.
                          if (talismanSuccessionResult != null)
                          {
                              // The success flag of the first result decides for every talisman in
                              // the response whether its data is replaced.
                              bool isSuccess = talismanSuccessionResult[0].IsSuccess;
                              foreach (var data in talismanDatas)
                              {
                                  // 0이면 없앰
                                  if (data.StackCount == 0)
                                  {
                                      Account.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, data.ItemIdx);
                                  }
                                  else
                                  {
                                      // 계승 성공 시 변경
                                      if (isSuccess == true)
                                      {
                                          int prev_battle_power = Talisman.GetPrevBattlePowerStat();
                                          Account.Instance.TalismanContainer.ChangeData(data);
                                          Talisman.ShowBattlePowerStatFXByTalisman(prev_battle_power);
                                          mainWin.ChangeData(data);
                                      }

                                      foreach (var option in data.TalismanOptionDataList)
                                      {
                                          change_test_talismanRateList.Add(option);
                                      }
                                  }
                              }

                              // Each returned item replaces any existing item with the same
                              // ItemIdx: the old one is removed and a new one is built from the
                              // response.
                              foreach (var itemData in itemDatas)
                              {
                                  Item item = new Item(itemData);
                                  Account.Instance.ItemContainer.RemoveItem(itemData.ItemIdx);
                                  Account.Instance.ItemContainer.AddItem(item);
                              }

                              Items.updateCurrency(costDatas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_TALISMAN_SUCCESSION);
                              wigTalismanSuccessionResult.OnReceiveSuccessionResult(talismanDatas, talismanSuccessionResult, change_test_talismanRateList);

                              return;
                          }
                      }
                      // 실패
                      else
                      {
                          wigTalismanSuccessionResult.OnReceiveSuccessionError();
                      }
                  }
              );
        }

        /// <summary>
        /// Sends the currently selected talisman UIDs for decomposition. The selection is cleared
        /// when any response arrives, whether it succeeded or not.
        /// </summary>
        public static void Req_TalismanDecompose(Action callback)
        {
            List<long> selectTalismanUIDs = Account.Instance.TalismanContainer.GetSelectTalismanUIDsList();
            _game_sender.Req_TalismanDecompose(selectTalismanUIDs,
                (TalismanMessage result, List<TalismanData> talismanDataList, List<ItemData> itemDataList, List<CostData> costDataList) =>
                {
                    UI.Manager.Instance.HideNetworkResponse();
                    Account.Instance.TalismanContainer.ClearSelectTalisman();

                    if (TalismanMessage.TALISMAN_SUCCESS == result)
                    {
                        List<TalismanData> invenTalismanList = Account.Instance.TalismanContainer.GetInvenList();

                        // Talismans unknown to the inventory are added; known ones are removed
                        // only when their StackCount is 0, and otherwise left as they are.
                        foreach (var currentTalisman in talismanDataList)
                        {
                            var talisman = invenTalismanList.Find(v => v.ItemIdx == currentTalisman.ItemIdx);
                            if (talisman == null)
                            {
                                Account.Instance.TalismanContainer.AddData(TalismanStorageType.Inven, currentTalisman);
                            }
                            else
                            {
                                if (currentTalisman.StackCount == 0)
                                {
                                    Account.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, currentTalisman.ItemIdx);
                                }
                            }
                        }

                        // The response list is reversed in place before it is processed.
                        itemDataList.Reverse();
                        List<ItemData> list = new List<ItemData>();
                        foreach (var currentItemData in itemDataList)
                        {
                            Item item = Account.Instance.ItemContainer.GetItemByIdx(currentItemData.ItemIdx);
                            if (item != null)
                            {
                                // The popup shows gains, not totals. Example: holding 10 of an
                                // item and receiving a stack of 15 gives an entry showing 5.
                                int differenceAmount = currentItemData.ItemStack - item.ItemStack;
                                // Called after the difference is taken, so differenceAmount is
                                // measured against the stack held before this response.
                                ItemHelper.ReplaceSharedItem(currentItemData);

                                // If an entry for this ItemIdx was already added in this loop, its
                                // amount is increased by the difference as well.
                                int find_index = list.FindIndex(x => x.ItemIdx == currentItemData.ItemIdx);
                                if (find_index != -1)
                                {
                                    list[find_index].ItemStack += differenceAmount;
                                }

                                ItemData itemDataTemp = new ItemData();
                                itemDataTemp.ItemIdx = currentItemData.ItemIdx;
                                itemDataTemp.PParamID = currentItemData.PParamID;
                                itemDataTemp.ItemStack = differenceAmount;
                                itemDataTemp.UniqueOptionDataList = currentItemData.UniqueOptionDataList;
                                itemDataTemp.OptionSkillDataList = currentItemData.OptionSkillDataList;
                                itemDataTemp.SubGrade = currentItemData.SubGrade;
                                itemDataTemp.AcquireType = currentItemData.AcquireType;
                                itemDataTemp.ExtraLevel = currentItemData.ExtraLevel;
                                itemDataTemp.ExtraEnchantPoint = currentItemData.ExtraEnchantPoint;
                                list.Add(itemDataTemp);
                            }
                            else
                            {
                                // An item not held before is added with its full stack, and that
                                // same data goes into the popup list.
                                Item newItem = new Item(currentItemData);
                                Account.Instance.ItemContainer.AddItem(newItem);
                                list.Add(currentItemData);
                            }
                        }

                        Items.updateCurrency(costDataList, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_TALISMAN_DECOMPOSE);


                        // The owned-item grid is rebuilt after the containers are updated and
                        // before the caller's callback runs.
                        WinTalisman mainWin = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman) as WinTalisman;
                        mainWin.BuildHaveItemGrid();

                        if (null != callback)
                        {
                            callback();
                        }

                        MessageBoxItemList msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(
                            eMessageBox.ItemList,
                            "SndUI_Popup_01",
                            1, // 버튼 갯수
                            true, 980);

                        msg.ShowFX("FX/Prefabs/FXUI/FX_UI_Gear_Dismantle_L");
                        msg.setTitle(PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_DECOMPOSE_COMPLETE);
                        msg.setDesc(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_COMPLETE);
                        msg.SetData(list);
                    }
                }
            );
        }

        /// <summary>
        /// Sends the selected talisman UIDs for sale. The selection is cleared on any response, and
        /// talisman entries are reconciled the same way as in Req_TalismanDecompose.
        /// </summary>
        public static void Req_TalismanSell(Action callback)
        {
            List<long> selectTalismanUIDs = Account.Instance.TalismanContainer.GetSelectTalismanUIDsList();
            _game_sender.Req_TalismanSell(selectTalismanUIDs,
                (TalismanMessage result, int gold, List<TalismanData> talismanDataList) =>
                {
                    UI.Manager.Instance.HideNetworkResponse();
                    Account.Instance.TalismanContainer.ClearSelectTalisman();

                    // 성공
                    if (TalismanMessage.TALISMAN_SUCCESS == result)
                    {
                        List<TalismanData> invenTalismanList = Account.Instance.TalismanContainer.GetInvenList();

                        foreach (var currentTalisman in talismanDataList)
                        {
                            var talisman = invenTalismanList.Find(v => v.ItemIdx == currentTalisman.ItemIdx);
                            if (talisman == null)
                            {
                                Account.Instance.TalismanContainer.AddData(TalismanStorageType.Inven, currentTalisman);
                            }
                            else
                            {
                                if (currentTalisman.StackCount == 0)
                                {
                                    Account.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, currentTalisman.ItemIdx);
                                }
                            }
                        }

                        // The gold held before the update is kept so the popup can show the
                        // difference.
                        int preCurrency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                        // gold from the response is stored as the new balance, not added to the
                        // old one.
                        Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.Gold, gold, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_TALISMAN_SELL); 
                        ValueNotification.Notification(ValueNotification.Type.Gold, gold);

                        WinTalisman mainWin = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman) as WinTalisman;
                        mainWin.BuildHaveItemGrid();

                        if (null != callback)
                        {
                            callback();
                        }

                        MessageBoxUseCost msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(
                            eMessageBox.UseCost,
                            "SndUI_Popup_01",
                            6,
                            true, 980);

                        msg.SetButtonCount(1);
                        msg.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE));
                        // Shows the gain: with 1000 gold before and 1500 in the response, the
                        // popup shows 500.
                        msg.init(CurrencyType.Gold, gold - preCurrency, StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_COMPLETE));
                        msg.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
                    }
                }
            );
        }

        /// <summary>
        /// extendCount is cast to ushort before sending; the callback is handed straight to the
        /// sender.
        /// </summary>
        public static void Req_TalismanExtendStorage(TalismanStorageType storageType, int extendCount, Action<TalismanMessage, List<CostData>, short, short> callback)
        {
            if (UITest == false)
            {
                _game_sender.Req_TalismanExtendStorage(storageType, (ushort)extendCount, callback);
            }
        }

        /// <summary>
        /// Opens the window only when none is registered, and the window it finds is registered for
        /// later calls.
        /// </summary>
        private static void OpenWindow()
        {
            if (_win_talisman == null)
            {
                _win_talisman = UI.Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Talisman) as WinTalisman;

                _win_talisman.Open(WinID.NONE, true);
            }
        }

        /// <summary>
        /// Shows the network indicator, then passes the lock state, UIDs and callback straight to
        /// the sender.
        /// </summary>
        public static void Req_TalismanLock(bool isLock, List<long> talismanUIDs, Action<TalismanMessage, List<TalismanData>> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_TalismanLock(isLock, talismanUIDs, callback);
        }

        /// <summary>
        /// Adds each received talisman to the inventory storage. The New badge is set only when at
        /// least one talisman arrived.
        /// </summary>
        public static void ReceiverTalisman(List<TalismanData> talismanDatas)
        {
            if(talismanDatas != null && talismanDatas.Count > 0)
            {
                foreach(var data in talismanDatas)
                {
                    Account.Instance.TalismanContainer.AddData(TalismanStorageType.Inven, data);
                }

                Talisman.SetTalismanBadge(BadgeState.New);
            }
        }

        /// <summary>
        /// Does nothing when the main menu widget is missing.
        /// </summary>
        public static void SetTalismanBadge(BadgeState state)
        {
            WigMainMenu wigMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;

            if (wigMenu == null)
                return;

            wigMenu.SetTalismanBadge(state);
        }

    }
}
