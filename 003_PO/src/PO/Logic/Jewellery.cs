/*
 * Client-side jewel logic: each Req method shows the network-response indicator, sends a request
 * through the game sender set by prepare, and in its reply hides the indicator, merges returned
 * item and currency lists into the account, drives the jewellery window, then runs the caller's
 * callback. When a changed item is equipped, the reply handlers release it before applying the
 * server's item updates and re-equip it afterwards, recalculating hero stats and battle power.
 * Enchant replies pass through error screening, result-data building and a UI hand-off, in that
 * order. The other helpers answer jewel rule questions from table data, cache table-derived limits
 * in static fields, and add or remove the jewellery-box bonus on the hero's stats.
 */
using System;
using System.Collections.Generic;
using Shared;
using PParam3;
using PO.UI;
using UnityEngine;
using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;
using _ID_StatInfo = PParam3.PParamData_One._ID_StatInfo;
using _ID_IMS_Action_ID = PParam3.PParamData_One._ID_IMS_Action_ID;
using ItemMainCategory = PParam3.PParamData_One.ItemMainCategory;
using ItemMiddleCategory = PParam3.PParamData_One.ItemMiddleCategory;
using ItemSubCategory = PParam3.PParamData_One.ItemSubCategory;
using Data_Jewellery_EnchantMaterial = PParam3.PParamData_One.Data_Jewellery_EnchantMaterial;
using Data_JewelleryGrowth = PParam3.PParamData_One.Data_JewelleryGrowth;
using Data_JewelleryConfirmedEnchant = PParam3.PParamData_One.Data_JewelleryConfirmedEnchant;
using Data_JewelleryBox_Bonus = PParam3.PParamData_One.Data_JewelleryBox_Bonus;

namespace PO.Logic
{
    /// <summary>
    /// Stateless apart from the sender field and the lazily filled cache fields further down; all
    /// members are static.
    /// </summary>
    public static class Jewellery
    {
        /// <summary>
        /// Null until prepare runs, and every Req method calls through it, so prepare must be
        /// called before any request is sent.
        /// </summary>
        private static PO.Network.IGameSender _game_Sender = null;

        public static void prepare()
        {
            _game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
        }

        public static void Update(float elapsed_time)
        {
        }

        /// <summary>
        /// Opens the given sockets on an item. The reply's item and cost lists are applied whatever
        /// the result code, and the callback runs on success and on failure alike.
        /// </summary>
        public static void ReqJewelSocketOpen(
            long itemIdx,
            List<int> openSockets,
            Action callback = null)
        {
            // Hidden again as the first step of the reply, so the indicator stays up for the whole
            // round trip.
            Manager.Instance.ShowNetworkResponse();
            // Item updates and currency changes are applied before the result is checked, because
            // the server can send them even when the result is not SUCCESS.
            _game_Sender.ReqJewelSocketOpen(
                itemIdx,
                openSockets,
                (Error_Jewel result,
                    List<ItemData> update_item_list,
                    List<CostData> cost_datas) => {
                    // 소켓 오픈 요청에 대한 응답을 수신했습니다.
                    Manager.Instance.HideNetworkResponse();
                    
                    // 업데이트해야 할  아이템 데이터가 있습니다.
                    if (update_item_list != null && update_item_list.Count > 0)
                        Items.updateItems(update_item_list, false);
                        
                    // 컨텐츠 이용 비용이 지불됬습니다.
                    if (cost_datas != null && cost_datas.Count > 0)
                        Items.updateCurrency(cost_datas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_OPEN);
                        
                    // 에러가 없을 경우에는 순수하게 소켓 오픈된 아이템 정보를 업데이트 합니다.
                    if (result == Error_Jewel.SUCCESS)
                        SingletonMB<World>.Instance.getMainUI().GetWindow<WinJewellery>(WinID.Jewellery).StartSocketOpenFX();
                    else
                        errResult(result);

                    // Runs after any error has been logged, so callers get control back on failure
                    // too.
                    if (callback != null)
                        callback();
                    return;
                });
        }

        /// <summary>
        /// Inserts a jewel into a socket of an item. If the item is equipped, its equipment stats
        /// are taken off before the server's item data is applied and put back afterwards, and a
        /// battle-power effect plays when the total went up.
        /// </summary>
        public static void ReqJewelInsertSocket(
            long itemIdx,
            byte Socket,
            long jewelIdx,
            Action callback = null)
        {
            var main_hero = World.Instance.getMainHero();
            // With no main hero nothing is sent and the callback is not called.
            if (main_hero == null)
                return;
            // 소캣에 보석을 끼우려할 때
            // 인첸트 수치가 작은 같은 보석이 있으면
            // 작은놈으로 자동으로 바꿔서 요청한다.
            jewelIdx = GetMinStackIdx(jewelIdx);
            // Captured before the request so the reply can compare against the value from before
            // the insert.
            int prevBattlePower = (int)main_hero.get().GetStatForBattlePower()
                .getStat(_ID_StatInfo.STAT_BattlePower);

            // The jewel index sent below is the one chosen by GetMinStackIdx, which may differ
            // from the index the caller passed.
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqJewelInsertSocket(
                itemIdx,
                Socket,
                jewelIdx,
                (Error_Jewel result, List<ItemData> update_item_list) => {
                    Manager.Instance.HideNetworkResponse();
                    // On failure no item data is applied at all; only errResult logs the code.
                    if (result == Error_Jewel.SUCCESS)
                    {
                        // Read before updateItems, so the Item still holds its pre-insert socket
                        // data when stats are taken off below.
                        Item item = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
                        if (item != null && item.IsEquipped())
                        {
                            // EquipmentRelease and ChangeStatByEquipment(false) run while the item
                            // has its old data; after updateItems it is re-equipped with
                            // ChangeStatByEquipment(true), so the two calls bracket the data
                            // change.
                            Account.Instance.ItemContainer.EquipmentRelease(itemIdx);
                            ItemHelper.ChangeStatByEquipment(main_hero, item, false);
                        }

                        if (update_item_list != null && update_item_list.Count > 0)
                            Items.updateItems(update_item_list, false);
                        
                        // The socket-insert effect starts after the item data is updated, so the
                        // window reads the new socket contents.
                        World.Instance.getMainUI().GetWindow<WinJewellery>(WinID.Jewellery).
                            StartJewelInsertFX();
                        
                        if (item != null && item.IsEquipped())
                        {
                            Account.Instance.ItemContainer.EquipmentEquip(itemIdx);
                            ItemHelper.ChangeStatByEquipment(main_hero, item, true);
                            // Both stat sets are recalculated after the equipment stats are
                            // reapplied, then HP and battle power are pushed to the UI.
                            main_hero.get().getStat().calculate();
                            main_hero.get().GetStatForBattlePower().calculate();
                            RefreshUI.mainHeroHP();
                            RefreshUI.MainHeroBattlePower();
                        }

                        // Read after the recalculation above; for example 12000 before and 12500
                        // after plays the effect, while 12500 to 12000 or no change plays nothing.
                        int curBattlePower = (int)main_hero.get().GetStatForBattlePower().
                            getStat(_ID_StatInfo.STAT_BattlePower);
                        if (curBattlePower > prevBattlePower)
                        {
                            Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
                        }
                    }
                    else
                    {
                        // Only logs; no message box is shown for insert failures.
                        errResult(result);
                    }

                    // Reached on both branches.
                    if (callback != null)
                        callback();
                    return;
                });
        }

        /// <summary>
        /// Removes a jewel from an item's socket. It follows the same release, update and re-equip
        /// sequence as ReqJewelInsertSocket, also applies the cost list, and refreshes the
        /// jewellery window for the item instead of playing an insert effect.
        /// </summary>
        public static void ReqJewelItemExtract(long itemIdx, long jewelIdx, Action callback = null)
        {
            var main_hero = World.Instance.getMainHero();
            // With no main hero nothing is sent and the callback is not called.
            if (main_hero == null)
                return;
            // Captured before the request so the reply can compare against the value from before
            // the extract.
            int prevBattlePower = (int)main_hero.get().GetStatForBattlePower().
                getStat(_ID_StatInfo.STAT_BattlePower);
             
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqJewelItemExtract(itemIdx, jewelIdx,
                (Error_Jewel result,
                    List<ItemData> update_item_list,
                    List<CostData> cost_datas) => {
                    // 보석 추출 요청에 대한 응답을 수신했습니다.
                    Manager.Instance.HideNetworkResponse();
                    // Unlike socket opening, item and currency updates are applied only when the
                    // result is SUCCESS.
                    if (result == Error_Jewel.SUCCESS)
                    {
                        // Read before updateItems so the stats taken off are the ones the item had
                        // with the jewel still in it.
                        Item item = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
                        if (item != null && item.IsEquipped())
                        {
                            Account.Instance.ItemContainer.EquipmentRelease(itemIdx);
                            ItemHelper.ChangeStatByEquipment(main_hero, item, false);
                        }

                        // 업데이트해야 할  아이템 데이터가 있습니다.
                        if (update_item_list != null && update_item_list.Count > 0)
                            Items.updateItems(update_item_list, false);

                        // 컨텐츠 이용 비용이 지불됬습니다.
                        if (cost_datas != null && cost_datas.Count > 0)
                            Items.updateCurrency(cost_datas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_EXTRACT);
                        
                        // Refresh is given the item index and false after the item data and
                        // currency are updated.
                        World.Instance.getMainUI().GetWindow<WinJewellery>(WinID.Jewellery).
                            Refresh(itemIdx,false);
                        
                        // Re-equips and recalculates only in the same equipped case that released
                        // above.
                        if (item != null && item.IsEquipped())
                        {
                            Account.Instance.ItemContainer.EquipmentEquip(itemIdx);
                            ItemHelper.ChangeStatByEquipment(main_hero, item, true);
                            main_hero.get().getStat().calculate();
                            main_hero.get().GetStatForBattlePower().calculate();
                            RefreshUI.mainHeroHP();
                            RefreshUI.MainHeroBattlePower();
                        }
                        
                        int curBattlePower = (int)main_hero.get().GetStatForBattlePower().
                            getStat(_ID_StatInfo.STAT_BattlePower);
                        // A drop in battle power after extraction plays no effect.
                        if (curBattlePower > prevBattlePower)
                        {
                            Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
                        }
                    }
                    else
                    {
                        // Only logs the code.
                        errResult(result);
                    }

                    if (callback != null)
                        callback();
                    return;
                });
        }

        /// <summary>
        /// Sends the jewel synthesis request for the listed items. The compose shield on the
        /// jewellery window is raised before sending and is lowered here only when the reply
        /// reports an error.
        /// </summary>
        public static void ReqJewelCompose(
            List<long> ItemIdxList,
            Action callBack = null)
        {
            WorldMainUI MainUI = SingletonMB<World>.Instance.getMainUI();
            // Fetched once here and captured by the reply lambda, so the reply uses the same
            // window instance.
            var jewellery_window = MainUI.GetWindow<WinJewellery>(WinID.Jewellery);
            if(jewellery_window != null)
                jewellery_window.SetShield_Compose(true);
            Manager.Instance.ShowNetworkResponse();
            // Item and cost updates in the reply are applied before the result check, as in socket
            // opening.
            _game_Sender.ReqJewelSynthesis(ItemIdxList,
                (Error_Jewel result,
                    List<ItemData> update_item_list,
                    List<CostData> cost_datas,
                    List<ItemData> resultItemList) => {
                    // 제조 요청에 대한 응답을 수신했습니다.
                    Manager.Instance.HideNetworkResponse();
                    
                    // 업데이트해야 할  아이템 데이터가 있습니다.
                    if (update_item_list != null && update_item_list.Count > 0)
                        Items.updateItems(update_item_list, false);
                        
                    // 컨텐츠 이용 비용이 지불됬습니다.
                    if (cost_datas != null && cost_datas.Count > 0)
                        Items.updateCurrency(cost_datas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_SYNTHESIS);

                    // On success the caller's callback runs before the compose effect starts;
                    // callBack is not called on failure.
                    if (result == Error_Jewel.SUCCESS)
                    {
                        if (callBack != null)
                            callBack();
                        // The result list is handed to the effect only when the server sent one; a
                        // null list skips the effect.
                        if (resultItemList != null)
                            jewellery_window.StartComposeRunFX(resultItemList);
                    }
                    else
                    {
                        errResult(result);
                        // On success the shield stays as set above, and StartComposeRunFX receives
                        // the result list.
                        jewellery_window.SetShield_Compose(false);
                    }
                    return;
                });
        }

        /// <summary>
        /// Sends one enchant request for a jewel with a list of material pairs. stuffJewelIdx,
        /// corrJewelIdx and ownerIdx are not sent; they are used only to build the result data for
        /// the UI and to take off and put back the stats of the item at ownerIdx.
        /// </summary>
        public static void ReqEnchantJewel(
            long enchantJewelIdx, 
            long stuffJewelIdx,
            long corrJewelIdx,
            long ownerIdx,
            List<LongPair> stuffJewelList,
            Action callback = null)
        {
            var heroRef = World.Instance.getMainHero();
            // With no main hero nothing is sent and the callback is not called.
            if (heroRef == null)
                return;

            // 강화 대상에 넣은 보석이 스택이 더 많을 수 있으니
            // 인첸트 수치가 같은 보석들 중에 스택 수가 가장 작은 것을 대상으로 한다.
            enchantJewelIdx = GetMinStackIdx(enchantJewelIdx);
            // LongPair entries are assigned in place, so the caller's list holds the remapped
            // indices after this call. stuffJewelIdx and corrJewelIdx are passed to the result
            // builder unchanged.
            for (int i = 0; i < stuffJewelList.Count; i++)
            {
                stuffJewelList[i].First = GetMinStackIdx(stuffJewelList[i].First);
                stuffJewelList[i].Second = GetMinStackIdx(stuffJewelList[i].Second);
            }

            var prevBattlePower = (int)heroRef.get().GetStatForBattlePower()
                .getStat(_ID_StatInfo.STAT_BattlePower);
            
            Manager.Instance.ShowNetworkResponse();
            // The reply carries a list of byte codes, each compared against Error_Jewel values,
            // instead of a single result.
            _game_Sender.ReqEnchantJewel(enchantJewelIdx, stuffJewelList, 
                (List<byte> resultList, List<ItemData> update_item_list, List<CostData> cost_datas) =>
                {
                    // 강화 요청에 대한 응답을 수신했습니다.
                    Manager.Instance.HideNetworkResponse();
                    
                    // 실패에 대한 에러처리
                    if (_CatchEnchantError(resultList))
                    {
                        // On a real error no item or currency data is applied, but the callback
                        // still runs.
                        if (callback != null)
                            callback();
                        return;
                    }
                    
                    // 결과 데이터 생성
                    var data = _GetEnchatData(
                        resultList,
                        update_item_list,
                        enchantJewelIdx,
                        stuffJewelIdx,
                        corrJewelIdx, 
                        stuffJewelList);
                    
                    // 적용된 옵션을 해제한다.
                    Item equipedJewel = Account.Instance.ItemContainer.GetItemByIdx(ownerIdx);
                    // The result data above was built before updateItems below, so _GetEnchatData
                    // read the target's pre-enchant EnchantLV from the container and
                    // EnchantLvBefore is the old level.
                    if (equipedJewel != null && equipedJewel.IsEquipped())
                    {
                        Account.Instance.ItemContainer.EquipmentRelease(ownerIdx);
                        ItemHelper.ChangeStatByEquipment(heroRef, equipedJewel, false);
                    }

                    // 업데이트해야 할 보석 데이터 처리
                    if (update_item_list != null && update_item_list.Count > 0)
                        Items.updateItems(update_item_list, false);

                    // 재화 사용 갱신
                    if (cost_datas != null && cost_datas.Count > 0)
                        Items.updateCurrency(cost_datas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_ENCHANT);

                    // 옵션을 재적용한다.
                    if (equipedJewel != null && equipedJewel.IsEquipped())
                    {
                        // Done only when the owner was released above, after the new jewel data is
                        // in the container.
                        Account.Instance.ItemContainer.EquipmentEquip(ownerIdx);
                        ItemHelper.ChangeStatByEquipment(heroRef, equipedJewel, true);
                        heroRef.get().getStat().calculate();
                        heroRef.get().GetStatForBattlePower().calculate();
                        RefreshUI.mainHeroHP();
                        RefreshUI.MainHeroBattlePower();
                    }
                    
                    // UI 반영 및 FX 처리
                    _OnReceiveEnchantJewel(resultList, data, prevBattlePower);

                    // Runs after the window has been given the result.
                    if (callback != null)
                        callback();
                    return;
                });
        }

        // 실패 에러 처리
        private static bool _CatchEnchantError(List<byte> resultList)
        {
            // Walks the codes in order and stops at the first one that is not SUCCESS,
            // FAILED_ENCHANT_JEWEL or FAILED_BROKEN_ENCHANT_JEWEL. For example, SUCCESS then
            // FAILED_ENCHANT_JEWEL returns false, while SUCCESS then FAILED_ETC logs FAILED_ETC
            // and returns true. An empty list returns false.
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i] == (byte)Error_Jewel.SUCCESS) 
                    continue;

                // 강화 실패, 소멸은 예외로 처리
                if (resultList[i] == (byte)Error_Jewel.FAILED_ENCHANT_JEWEL 
                    || resultList[i] == (byte)Error_Jewel.FAILED_BROKEN_ENCHANT_JEWEL)
                    continue;

                // Storage shortage is the only code that also gets a message box; it is still
                // passed to errResult below.
                if ((Error_Jewel)resultList[i] == Error_Jewel.FAILED_ITEM_STORAGE_SHORTAGE)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                    StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_SHORTAGE_BAG_FULL_TITLE),
                    StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_FULLINVENTORY),
                    eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                }

                // Only the first unexpected code is logged; later codes are not examined.
                errResult((Error_Jewel)resultList[i]);
                return true;
            }

            return false;
        }
        
        // UI 갱신용 데이터 생성
        private static WigJewelleryEnchant.JewelEnchatData _GetEnchatData(
            List<byte> resultList, List<ItemData> itemList, 
            long enchantJewelIdx, long stuffJewelIdx, long corrJewelIdx,
            List<LongPair> stuffJewelList)
        {
            // Assumes _CatchEnchantError already returned false, so every code here is SUCCESS or
            // one of the two enchant-failure codes.
            var ret = new WigJewelleryEnchant.JewelEnchatData();

            // 강화 결과 정보
            bool isBroken = false;
            int successCount = 0;
            // Counts successes and flags breakage. For codes SUCCESS, SUCCESS,
            // FAILED_ENCHANT_JEWEL and an old level of 3, successCount is 2, EnchantLvAfter is 5
            // and IsBroken is false.
            for (int i = 0; i < resultList.Count; i++)
            {
                if (resultList[i] == (byte)Error_Jewel.SUCCESS)
                {
                    ++successCount; 
                    continue;
                }
                
                if(resultList[i] == (byte)Error_Jewel.FAILED_ENCHANT_JEWEL)
                    continue;

                if (resultList[i] == (byte)Error_Jewel.FAILED_BROKEN_ENCHANT_JEWEL)
                    isBroken = true;
            }

            // Read from the container before the reply's item updates are applied, so EnchantLV is
            // the level before this enchant; the target must exist there.
            Item oldTarget = Account.Instance.ItemContainer.GetItemByIdx(enchantJewelIdx);
            int enchantLvAfter = oldTarget.EnchantLV + successCount;
            ret.IsBroken = isBroken;
            ret.EnchantLvBefore = oldTarget.EnchantLV;
            ret.EnchantLvAfter = enchantLvAfter;
            ret.successCount = successCount;
            
            // Picks the first server item with the target's PParamID, a BreakCount that is 1
            // exactly when the enchant broke, and an EnchantLevel equal to the computed after
            // level; null if none matches.
            ret.ResultItemData = 
                itemList.Find(v =>
                {
                    if (v.PParamID != oldTarget.PParamID)
                    {
                        return false;
                    }

                    if (isBroken)
                    {
                        if (v.BreakCount != 1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (v.BreakCount == 1)
                        {
                            return false;
                        }
                    }

                    if (v.EnchantLevel != enchantLvAfter)
                    {
                        return false;
                    }

                    return true;
                });
            
            // 장착한 보석데이터의 정보가 하나라도 변경되면 스택을 하지 않는다.
            // 서버에서 업데이트된 결과응답의 리스트에 없으므로 보석정보를 수동으로 생성해줌
            if (ret.ResultItemData == null)
            {
                Item resultTarget = null;

                // 성공했다면,
                if (ret.successCount > 0)
                {
                    // On success, searches the material pairs' First indices for a local item that
                    // passes the same PParamID, break and level checks through _HasItem.
                    for (int i = 0; i < stuffJewelList.Count; i++)
                    {
                        if (_HasItem(stuffJewelList[i].First, oldTarget.PParamID, isBroken,
                            enchantLvAfter))
                        {
                            resultTarget = Account.Instance.ItemContainer.GetItemByIdx(stuffJewelList[i].First);
                            break;
                        } 
                    }
                }
                else
                {
                    // With no success the result is the enchant target as it stands in the
                    // container.
                    resultTarget = Account.Instance.ItemContainer.GetItemByIdx(enchantJewelIdx);
                }

                if (resultTarget != null)
                {
                    // Only the fields set below are filled in; every other ItemData field keeps
                    // its default value.
                    ret.ResultItemData = new ItemData();
                    ret.ResultItemData.EnchantLevel = (short)resultTarget.EnchantLV;
                    ret.ResultItemData.PParamID = resultTarget.PParamID;
                    ret.ResultItemData.ItemIdx = resultTarget.Idx;
                    ret.ResultItemData.UniqueOptionDataList = resultTarget.UniqueOptionList;
                    ret.ResultItemData.OptionSkillDataList = resultTarget.UniqueOptionSkillList;
                    ret.ResultItemData.SubGrade = (byte)resultTarget.SubGrade;
                    ret.ResultItemData.AcquireType = (byte)resultTarget.AcquireType;
                    ret.ResultItemData.ExtraLevel = resultTarget.ExtraLevel;
                    ret.ResultItemData.ExtraEnchantPoint = resultTarget.ExtraEnchantPoint;
                }
                else
                {
                    // ResultItemData stays null in this case and the data is still returned.
                    Logger.error("강화결과 데이터 세팅 실패!!! - _GetEnchatData()");
                }
            }

            // Assigns the server's entries for the target, material and correction jewels. When
            // enchantJewelIdx equals stuffJewelIdx, one entry fills both TargetItemData and
            // LeftItemData, and the else-if chain means an entry matching the target is never
            // checked against corrJewelIdx.
            foreach (var item in itemList)
            {
                if (item.ItemIdx == enchantJewelIdx)
                {
                    ret.TargetItemData = item;

                    // 만약 강화 대상이 강화 재료와 같은 보석이라면
                    if (enchantJewelIdx == stuffJewelIdx)
                    {
                        ret.LeftItemData = item;
                        // The sub-category is taken from the container; if the index is not there,
                        // LeftSubCategory keeps its default.
                        var leftItem = Account.Instance.ItemContainer.GetItemByIdx(ret.LeftItemData.ItemIdx);
                        if (leftItem != null)
                            ret.LeftSubCategory = leftItem.SubCategory;
                    }
                }
                else if (item.ItemIdx == stuffJewelIdx)
                {
                    ret.LeftItemData = item;
                    var leftItem = Account.Instance.ItemContainer.GetItemByIdx(ret.LeftItemData.ItemIdx);
                    if (leftItem != null)
                        ret.LeftSubCategory = leftItem.SubCategory;
                }
                else if (item.ItemIdx == corrJewelIdx)
                {
                    // Right side data is set only when the server list contains corrJewelIdx.
                    ret.RightItemData = item;
                    var rightItem = Account.Instance.ItemContainer.GetItemByIdx(ret.RightItemData.ItemIdx);
                    if (rightItem != null)
                        ret.RightSubCategory = rightItem.SubCategory;
                }
            }

            return ret;
        }

        /// <summary>
        /// Local-container version of the match used in _GetEnchatData's Find: unknown index,
        /// different PParamID, a break state other than the expected one, or a level other than
        /// enchantLvAfter gives false. The break state is read from BreakLimitCount here, while the
        /// Find checks ItemData.BreakCount.
        /// </summary>
        private static bool _HasItem(long targetIdx, int pparamId, bool isBroken, int enchantLvAfter)
        {
            var item = Account.Instance.ItemContainer.GetItemByIdx(targetIdx);
            if (item == null)
            {
                return false;
            }
            if (item.PParamID != pparamId)
            {
                return false;
            }
            if (isBroken)
            {
                if (item.BreakLimitCount != 1)
                {
                    return false;
                }
            }
            else
            {
                if (item.BreakLimitCount == 1)
                {
                    return false;
                }
            }

            if (item.EnchantLV != enchantLvAfter)
            {
                return false;
            }

            return true;
        }

        // 강화에 대한 응답을 수신했을 때, UI 처리
        private static void _OnReceiveEnchantJewel(List<byte> resultList, 
            WigJewelleryEnchant.JewelEnchatData data, int prevBattlePower)
        {
            // Passes the raw codes, the built data and the battle power captured before the
            // request to the jewellery window, which handles the effects.
            var ui = SingletonMB<World>.Instance.getMainUI();
            ui.GetWindow<WinJewellery>(WinID.Jewellery).OnReceiveEnchantJewel(resultList, data, prevBattlePower);
        }

        /// <summary>
        /// Maps known error codes to log lines only; nothing is shown to the player here. Any other
        /// code, SUCCESS included, goes to the final log line with its value.
        /// </summary>
        public static void errResult(Shared.Error_Jewel result)
        {
            if (result == Shared.Error_Jewel.FAILED_LACK_COST_USE_CONTENTS)
            {
                Logger.error("컨텐츠 이용 비용 부족");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_ITEM_STORAGE_SHORTAGE)
            {
                Logger.error("인벤토리에 빈 공간이 없습니다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_NOT_ENOUGH_SOCKET)
            {
                Logger.error("천공하려는 소켓의 수가 부족하다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_NOT_DISCARD_SOCKET_TYPE)
            {
                Logger.error("소켓과 보석의 모양이 일치하지 않는다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_NOT_POSSIBLE_ENCHANT)
            {
                Logger.error("강화 불가 보석이다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_USE_EQUIP_JEWEL)
            {
                Logger.error("장비한 보석은 재료로 사용 불가능하다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_NOT_ENOUGH_JEWEL_ENUM)
            {
                Logger.error("보석 조합 갯수가 부족하다.");
                return;
            }
            if (result == Shared.Error_Jewel.FAILED_ETC)
            {
                Logger.error("FAILED_ETC");
                return;
            }

            Logger.error("보석 세공 예상외의 에러타입, {0}", result);
        }
        
        /// <summary>
        /// True from the level GetStartEnchantLvWithBigFailProb returns upward; with 9 returned,
        /// level 9 gives true and level 8 gives false.
        /// </summary>
        public static bool HasBigFailProb(int level)
        {
            return level >= GetStartEnchantLvWithBigFailProb();
        }

        public static bool IsEnchantable(ItemData itemData)
        {
            // Resolves the ItemData to the local Item by index; an index missing from the
            // container yields null and so false.
            return IsEnchantable(Account.Instance.ItemContainer.GetItemByIdx(itemData.ItemIdx));
        }
        
        // 강화 할 수 있는 최대치가 아닌 파괴상태가 아닌 보석인지 판단
        public static bool IsEnchantable(Item item)
        {
            if (item == null) return false;
            if (item.MiddleCategory != ItemMiddleCategory.IC_Middle_jewellery)
                return false;
            // With a growth table of 16 rows the maximum is 15, so a jewel at level 15 is not
            // enchantable.
            if (item.EnchantLV >= GetMaxJewelEnchantLv())
                return false;
            // BreakLimitCount of 1 is the broken state, the same test IsBroken uses.
            if (item.BreakLimitCount == 1)
                return false;
            return true;
        }

        public static bool IsEnchantMaterial(Item targetItem, Item materialItem)
        {
            // Order matters: the target's sub-category must be in column 01 and the material's in
            // column 02 of one table row; swapping the arguments can give a different answer.
            return PParam.ExistsData<int, Data_Jewellery_EnchantMaterial>(
                PParam.Instance.GetAllData_Jewellery_EnchantMaterial(),
                v =>
                    v.Jewellery_SubCategory01 == (int)targetItem.SubCategory &&
                    v.Jewellery_SubCategory02 == (int)materialItem.SubCategory);
        }

        /// <summary>
        /// Non-jewellery items are never reported as broken, whatever their BreakLimitCount.
        /// </summary>
        public static bool IsBroken(Item item)
        {
            if (item == null) return false;
            if (item.MiddleCategory != ItemMiddleCategory.IC_Middle_jewellery)
                return false;
            return item.BreakLimitCount == 1;
        }

        public static bool IsFailPrevent(Item item)
        {
            if (item == null) return false;
            if (item.SubCategory == ItemSubCategory.IC_Sub_jewellery_FailPrevent)
                return true;
            return false;
        }

        /// <summary>
        /// Looks up the growth row for the next level, so enchanting from 7 reads row 8, and
        /// accepts the item only when its PParamID equals that row's FailPreventItemID. A level
        /// with no next row gives false.
        /// </summary>
        public static bool IsFailPreventUsable(Item item, int targetEnchantLv)
        {
            if (!IsFailPrevent(item))
                return false;
            var growth_data = PParam.Instance.GetData_JewelleryGrowth(targetEnchantLv + 1);
            if (growth_data == null)
                return false;
            if (growth_data.FailPreventItemID == item.PParamID)
                return true;
            return false;
        }

        /// <summary>
        /// Same next-level lookup without a specific item: true when that row names any
        /// fail-prevent item, meaning an id above 0.
        /// </summary>
        public static bool IsFailPreventUsable(int targetEnchantLv)
        {
            var growth_data = PParam.Instance.GetData_JewelleryGrowth(targetEnchantLv + 1);
            if (growth_data == null)
                return false;
            return growth_data.FailPreventItemID > 0;
        }

        /// <summary>
        /// Finds the confirmed-enchant row whose min and max bracket enchantLv, bounds included,
        /// and compares its AbradantCategory with the item's PParamID. For a row with min 5 and max
        /// 9, levels 5 through 9 all use it.
        /// </summary>
        public static bool IsConfirmedEnchantFailPreventUsable(Item targetItme, int enchantLv)
        {
            if (targetItme.PParamID ==
                PParam.FindData<int, Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(),
                    v => v.TargetEnchantLvMin <= enchantLv && v.TargetEnchantLvMax >= enchantLv)
                    .AbradantCategory)
                return true;
            return false;
        }

        /// <summary>
        /// Does nothing when the main UI is not available.
        /// </summary>
        public static void ChangeTabCategory(WinJewellery.eTabCategory tab)
        {
            var world_ui = SingletonMB<World>.Instance.getMainUI();

            if (world_ui == null) return;

            world_ui.GetWindow<WinJewellery>(WinID.Jewellery).ShowBagTabCategory(tab);
        }

        /// <summary>
        /// Does nothing when the main UI is not available.
        /// </summary>
        public static void CloseDetailInfo()
        {
            var world_ui = SingletonMB<World>.Instance.getMainUI();

            if (world_ui == null) return;

            world_ui.GetWindow<WinJewellery>(WinID.Jewellery).CloseDetailInfo(true, true);
        }

        /// <summary>
        /// Acts only while the jewellery window is active and the enchant widget exists; otherwise
        /// returns without effect.
        /// </summary>
        public static void SetEnchantSocketInfo(Item item)
        {
            var world_ui = SingletonMB<World>.Instance.getMainUI();

            if (world_ui == null ) return;

            if (!world_ui.IsActiveWindow(WinID.Jewellery)) return;

            var wig = world_ui.GetWidget<WigJewelleryEnchant>();

            if (wig == null) return;

            wig.SetSocketInfo(item);
        }

        /// <summary>
        /// Same guards as SetEnchantSocketInfo; the widget receives only the item's index.
        /// </summary>
        public static void SetEnchantTargetSocketInfo(Item item)
        {
            var world_ui = SingletonMB<World>.Instance.getMainUI();

            if (world_ui == null) return;

            if (!world_ui.IsActiveWindow(WinID.Jewellery)) return;

            var wig = world_ui.GetWidget<WigJewelleryEnchant>();

            if (wig == null) return;

            wig.InsertJewel(item.Idx);
        }
        
        /// <summary>
        /// Same guards as SetEnchantSocketInfo; clears the enchant widget.
        /// </summary>
        public static void ClearEnchantSocketInfo()
        {
            var world_ui = SingletonMB<World>.Instance.getMainUI();

            if (world_ui == null) return;

            if (!world_ui.IsActiveWindow(WinID.Jewellery)) return;

            var wig = world_ui.GetWidget<WigJewelleryEnchant>();

            if (wig == null) return;

            wig.Clear();
        }

        /// <summary>
        /// -1 means not yet read. The value is computed on the first call and then kept, so later
        /// changes to the table are not seen.
        /// </summary>
        private static int _maxEnchantLv = -1;

        public static int GetMaxJewelEnchantLv()
        {
            if (_maxEnchantLv != -1) return _maxEnchantLv;

            // A table of 16 rows gives 15. An empty table gives -1, which leaves the cache unset,
            // so it is recomputed on every call.
            _maxEnchantLv = PParam.Instance.GetAllData_JewelleryGrowth().Count - 1;

            return _maxEnchantLv;
        }

        /// <summary>
        /// Filled from a shared constant on the first call and kept after that; -1 means not yet
        /// read.
        /// </summary>
        private static int _maxEnchantMaterialCount = -1;

        public static int GetMaxEnchantMaterialCount()
        {
            if (_maxEnchantMaterialCount != -1) return _maxEnchantMaterialCount;

            // Read from the shared-constant row with this id on the first call only.
            _maxEnchantMaterialCount = PParam.Instance
                .GetData_ShareConstant(764275).Value;

            return _maxEnchantMaterialCount;
        }

        /// <summary>
        /// Filled from a shared constant on the first call and kept after that; -1 means not yet
        /// read.
        /// </summary>
        private static int _enchantUncorrLv = -1;

        public static int GetEnchantUncorrLv()
        {
            if (_enchantUncorrLv != -1) return _enchantUncorrLv;

            _enchantUncorrLv = PParam.Instance
                .GetData_ShareConstant(764276).Value;

            return _enchantUncorrLv;
        }

        /// <summary>
        /// Filled from a shared constant on the first call and kept after that; -1 means not yet
        /// read.
        /// </summary>
        private static int _enchantLvForShowingOff = -1;
        public static int GetEnchantLvForShowingOff()
        {
            if (_enchantLvForShowingOff != -1) return _enchantLvForShowingOff;

            _enchantLvForShowingOff = PParam.Instance
                .GetData_ShareConstant(764346).Value;

            return _enchantLvForShowingOff;
        }
        
        /// <summary>
        /// Filled on the first call and kept after that; -1 means not yet read.
        /// </summary>
        private static int _startEnchantLvWithBigFailProb = -1;
        
        public static int GetStartEnchantLvWithBigFailProb()
        {
            // 처음으로 큰수의 실패확률이 생기는 레벨
            // 교정석을 사용해야하는 시점
            // 큰수의 설패확률의 시점에서 교정석의 강화 재료수를 한단계 뺀 레벨
            if (_startEnchantLvWithBigFailProb != -1) return _startEnchantLvWithBigFailProb;
            
            // Takes the row FindData returns for BigFailProb above 0 and subtracts one; if that
            // row is at EnchantLevel 10, the cached value is 9.
            _startEnchantLvWithBigFailProb = PParam.FindData<int, Data_JewelleryGrowth>(
                PParam.Instance.GetAllData_JewelleryGrowth(),
                v => v.BigFailProb > 0).EnchantLevel - 1;
            
            return _startEnchantLvWithBigFailProb;
        }

        /// <summary>
        /// Linear scan of every held item, limited to the Equipment main category, returning the
        /// first one whose socket list holds this jewel's index; List.Find gives null when none
        /// does.
        /// </summary>
        public static Item GetSocketOwner(Item item)
        {
            return Account.Instance.ItemContainer.GetHaveItemList().Find(v =>
            {
                if (v.MainCategory != ItemMainCategory.IC_Main_Equipment)
                {
                    return false;
                }
                var sockets = v.DBData.JewelLinkList;
                for (int i = 0; i < sockets.Count; i++)
                {
                    if (sockets[i].ItemIdx == item.Idx)
                    {
                        return true;
                    }
                }
                return false;
            });
        }
        
        /// <summary>
        /// True only when a socket holds a non-zero index that still resolves to an item in the
        /// container; a null socket list or all-empty sockets give false.
        /// </summary>
        public static bool IsJewelContain(Item item)
        {
            var sockets = item.DBData.JewelLinkList;
            if (sockets != null)
            {
                for (int i = 0; i < sockets.Count; i++)
                {
                    if(sockets[i].ItemIdx != 0)
                        if (Account.Instance.ItemContainer.GetItemByIdx(sockets[i].ItemIdx) != null)
                            return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Among items with the same PParamID, picks the one with the same EnchantLV, BreakCount
        /// and lock state that is not equipped and has the smallest stack. With the given item at
        /// stack 5 and matches at 2 and 3, the one with 2 is returned. An unknown index or no
        /// smaller match returns idx unchanged.
        /// </summary>
        public static long GetMinStackIdx(long idx)
        {
            var item = Account.Instance.ItemContainer.GetItemByIdx(idx);
            List<Item> items = null;
            if (item != null)
            {
                items = Account.Instance.ItemContainer.GetAllItemByPParam(item.PParamID);

                var minStack = item.ItemStack;
                for (int i = 0; i < items.Count; i++)
                {
                    // The comparison is strict, so when two candidates share the smallest stack
                    // the one found first is kept.
                    if (item.EnchantLV == items[i].EnchantLV
                        && item.DBData.BreakCount == items[i].DBData.BreakCount
                        && item.IsLock == items[i].IsLock
                        && !items[i].IsEquipped()
                        && minStack > items[i].ItemStack
                    )
                    {
                        idx = items[i].Idx;
                        minStack = items[i].ItemStack;
                    }
                }
            }
            
            
            return idx;
        }

        /// <summary>
        /// Requests the jewellery box contents. Before sending, the slot list is reset to empty and
        /// the equip count to a shared constant, so until the reply arrives the account holds an
        /// empty box with that default count.
        /// </summary>
        public static void ReqJewelleryBox(Action callback = null)
        {
            Account.Instance.ItemContainer.JewelleryBoxSlotDatas = new List<JewellerySlotData>();
            Account.Instance.ItemContainer.JewelleryBoxEquipCount = PParam.Instance.
                GetData_ShareConstant(924733).Value;
            // No network indicator is shown for this request; the reply replaces the slot list and
            // then the count with the server's values.
            _game_Sender.ReqJewelleryBoxData((List<JewellerySlotData> jewellerySlotDatas, int invenSize) =>
            {
                SetJewelleryBoxEquipData(jewellerySlotDatas);
                Account.Instance.ItemContainer.JewelleryBoxEquipCount = invenSize;
                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Sums the enchant levels of all box slots and adds the bonus of the
        /// Data_JewelleryBox_Bonus row whose range holds that sum. Slots at 3, 4 and 5 sum to 12,
        /// which a row with min 10 and max 19 covers, bounds included.
        /// </summary>
        public static void ApplyStatAfterMapLoading()
        {
            var jewelList = Account.Instance.ItemContainer.JewelleryBoxSlotDatas;
            var totalLevel = 0;
            foreach (var item in jewelList)
            {
                totalLevel += item.jewelleryItemData.EnchantLevel;
            }

            var boxGrowthData = PParam.FindData<int, Data_JewelleryBox_Bonus>(
                PParam.Instance.GetAllData_JewelleryBox_Bonus(),
                v => totalLevel >= v.EnchantSum_Min && totalLevel <= v.EnchantSum_Max);

            // Only adds; removing the same bonus means calling ChangeStat with false and the same
            // correction value.
            ChangeStat(true, boxGrowthData.CorrectionValue);
        }

        /// <summary>
        /// Totals each stat type over every box slot's jewel, then adds or removes a share of each
        /// total set by the correction value, and refreshes HP and battle power.
        /// </summary>
        public static void ChangeStat(bool increase, int curCorrectionValue)
        {
            var statInfoList = new List<ItemStatInfo>();
            var jewelList = Account.Instance.ItemContainer.JewelleryBoxSlotDatas;
            foreach (var item in jewelList)
            {
                var jewelGrowthStatList = new List<ItemStatInfo>();
                jewelGrowthStatList.AddRange(
                    ItemHelper.GetJewelStatInfoList(item.jewelleryItemData.PParamID,
                        item.jewelleryItemData.EnchantLevel));
                // Stats of the same type from different slots are merged into one entry by adding
                // values, so each type appears once in statInfoList.
                foreach (var jewelStatInfo in jewelGrowthStatList)
                {
                    if (statInfoList.Exists(v => v._type == jewelStatInfo._type))
                    {
                        var statIndex = statInfoList.FindIndex(v => v._type == jewelStatInfo._type);
                        statInfoList[statIndex]._value += jewelStatInfo._value;
                    }
                    else
                    {
                        statInfoList.Add(jewelStatInfo);
                    }
                }
            }

            var mainHeroRef = World.Instance.getMainHero();

            var mainHero = mainHeroRef.get().getStat();
            var mainHeroBattlePower = mainHeroRef.get().GetStatForBattlePower();

            if (mainHero != null && mainHeroBattlePower != null)
            {
                for (int i = 0; i < statInfoList.Count; i++)
                {
                    // 증감될 스탯정보 하나가 100의 약수가 되는 정보 찾기
                    float curStat = statInfoList[i]._value * Mathf.Round(curCorrectionValue * 0.01f);
                    curStat -= (curStat % 100);
                    // Both stat sets change by the same rounded amount, so a decrease with the
                    // same slot data and correction undoes an increase; if the slots change in
                    // between, the amounts differ.
                    if (increase)
                    {
                        mainHero.increase(statInfoList[i]._type, Mathf.RoundToInt(curStat * 0.01f));
                        mainHeroBattlePower.increase(statInfoList[i]._type, Mathf.RoundToInt(curStat * 0.01f));
                    }
                    else
                    {
                        mainHero.decrease(statInfoList[i]._type, Mathf.RoundToInt(curStat * 0.01f));
                        mainHeroBattlePower.decrease(statInfoList[i]._type, Mathf.RoundToInt(curStat * 0.01f));
                    }
                    // Recalculated after each stat type rather than once after the loop.
                    mainHero.calculate();
                    mainHeroBattlePower.calculate();
                }
            }
            
            // Runs even when the stat objects were null and nothing changed.
            RefreshUI.mainHeroHP();
            RefreshUI.MainHeroBattlePower();            
        }

        /// <summary>
        /// Puts a jewel into the jewellery box on the given page. On success the server's item
        /// updates are applied and the new slot list is passed to the callback; this method does
        /// not store that list itself.
        /// </summary>
        public static void ReqJewelleryInsertBox(long jewelIdx, byte page, Action<List<JewellerySlotData>> callback = null)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqJewelleryInsertBox(jewelIdx, page, (JewelleryBoxMessage errorMsg, List<ItemData> updateItemList, 
                List<JewellerySlotData> jewellerySlotDatas) =>
            {
                Manager.Instance.HideNetworkResponse();
                // On failure the callback is not called; each known error shows a notice and any
                // other code shows nothing.
                if (errorMsg == JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS)
                {
                    if (updateItemList != null && updateItemList.Count > 0)
                        Items.updateItems(updateItemList, false);
                    if (callback != null)
                        callback(jewellerySlotDatas);
                }
                else
                {
                    // The generic box failure uses the full-inventory text.
                    if (errorMsg == JewelleryBoxMessage.JEWELLERY_BOX_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_FULLINVENTORY),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.NOT_DISCARD_SOCKET_TYPE_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_11),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.STORAGE_SHORTAGE_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_12),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.SLOT_EQUIP_JEWELLERY_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_13),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.JEWELLERY_NOT_INFO_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_15),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }
            });
        }

        /// <summary>
        /// Takes a jewel out of the jewellery box, with the same success handling and
        /// error-to-message mapping as ReqJewelleryInsertBox.
        /// </summary>
        public static void ReqJewelleryExtractBox(long jewelIdx, Action<List<JewellerySlotData>> callback = null)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqJewelleryExtractBox(jewelIdx, (JewelleryBoxMessage errorMsg, List<ItemData> updateItemList, 
                List<JewellerySlotData> jewellerySlotDatas) =>
            {
                Manager.Instance.HideNetworkResponse();
                // On failure the callback is not called; each known error shows a notice and any
                // other code shows nothing.
                if (errorMsg == JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS)
                {
                    if (updateItemList != null && updateItemList.Count > 0)
                        Items.updateItems(updateItemList, false);
                    if (callback != null)
                        callback(jewellerySlotDatas);
                }
                else
                {
                    if (errorMsg == JewelleryBoxMessage.JEWELLERY_BOX_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_FULLINVENTORY),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.NOT_DISCARD_SOCKET_TYPE_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_11),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.STORAGE_SHORTAGE_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_12),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.SLOT_EQUIP_JEWELLERY_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_13),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorMsg == JewelleryBoxMessage.JEWELLERY_NOT_INFO_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_15),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }
            });
        }

        /// <summary>
        /// Asks to enlarge the jewellery box. On success the cost is recorded under the same action
        /// id as socket opening and the equip count is replaced with the server's size.
        /// </summary>
        public static void ReqJewelleryBoxSizeUp(int jewelleryBoxPlusSize, Action callback = null)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqJewelleryBoxSizeUp(jewelleryBoxPlusSize, (JewelleryBoxMessage errorMsg, int invenSize, List<CostData> costDatas) =>
            {
                Manager.Instance.HideNetworkResponse();
                if (errorMsg == JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS)
                {
                    if (costDatas != null && costDatas.Count > 0)
                        Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_OPEN);
                    Account.Instance.ItemContainer.JewelleryBoxEquipCount = invenSize;
                    if (callback != null)
                        callback();
                }
                else
                {
                    // Only SLOT_ADD_NOT_FAILED shows a message; other error codes are silent and
                    // the callback is not called.
                    if (errorMsg == JewelleryBoxMessage.SLOT_ADD_NOT_FAILED)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_SYSTEM_MESSAGE_JEWELLERY_UNABLE_USE_14),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }
            });
        }
        
        /// <summary>
        /// Stores the given list itself, so later changes to that list show up in the account's box
        /// data.
        /// </summary>
        public static void SetJewelleryBoxEquipData(List<JewellerySlotData> jewellerySlotDatas)
        {
            Account.Instance.ItemContainer.JewelleryBoxSlotDatas = jewellerySlotDatas;
        }

        /// <summary>
        /// Sends a confirmed enchant with the material and correction jewel lists. It does not take
        /// off and put back hero stats or play effects; the callback runs only on success.
        /// </summary>
        public static void ReqConfirmedEnchantJewel(long jewelIdx, List<long> stuffJewelIdx,
            List<long> corrJewelIdx, Action callback = null)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqConfirmedEnchantJewel(jewelIdx, stuffJewelIdx, corrJewelIdx, 
                (Error_Jewel errorResult, List<ItemData> updateItemList, List<CostData> costDatas) =>
            {
                Manager.Instance.HideNetworkResponse();
                // Cost is recorded under the socket-opening action id, as in
                // ReqJewelleryBoxSizeUp.
                if (errorResult == Error_Jewel.SUCCESS)
                {
                    if (updateItemList != null && updateItemList.Count > 0)
                        Items.updateItems(updateItemList, false);
                
                    if (costDatas != null && costDatas.Count > 0)
                        Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_JEWEL_OPEN);

                    if (callback != null)
                        callback();
                }
                else
                {
                    // Missing materials and storage shortage have their own messages; every other
                    // error code shows the general confirmed-enchant error text.
                    if (errorResult == Error_Jewel.FAILED_NOT_ENOUGH_STUFF)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_JEWELLERY_CONFIRMED_ENCHANT_ERROR_02),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else if (errorResult == Error_Jewel.FAILED_ITEM_STORAGE_SHORTAGE)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_SHORTAGE_BAG_FULL_TITLE),
                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_JEWELLERY_FULLINVENTORY),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                    else
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_JEWELLERY_CONFIRMED_ENCHANT_ERROR_01),
                            eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }
            });
        }
    }
}
