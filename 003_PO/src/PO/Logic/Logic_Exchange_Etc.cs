/*
 * Adds two requests for the equipment and immortal exchange widget: an upgrade of one item by
 * index and a synthesis from a list of item indices. Both shield the parent exchange window and
 * show the network indicator. On success, each finds the newly received item with `_GetNewItem`
 * before applying costs and items. It then looks that item up again in the updated container and
 * hands it to the callback. On the handled failure codes, each logs the result and unregisters and
 * unlocks the widget.
 */
using Shared;
using System;
using System.Collections.Generic;
using TextTable = PParam3.PParamData_One._ID_TextTable;
using IMS_Action_ID = PParam3.PParamData_One._ID_IMS_Action_ID;
using ItemMainCategory = PParam3.PParamData_One.ItemMainCategory;

namespace PO.Logic
{
    public static partial class Logic_Exchange
    {
        // 신화장비 교환: 문양석 
        public static void ReqExchangedPlusItem(long itemIdx, Action<Item> callback)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            var wig_exchange = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWidget<PO.UI.WigExchangeEquipAndImmortalDB>();
            var parent_window = wig_exchange.GetParentWindow() as PO.UI.WinExchange;
            if (parent_window != null)
            {
                parent_window.SetShield(true);
            }

            // Read before the request so that `sourcePlus` reflects the item's grade before the
            // exchange changes it.
            var item = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
            bool sourcePlus = item.SubGrade == 2;

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_ExchangedPlusItem(itemIdx,
                (result, items, costs) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    string title = StringTable.GetString(TextTable.T_COMMON_NOTICE);
                    string text = string.Empty;

                    switch (result)
                    {
                        // Items 정상 반환
                        case Error_Extra.SUCCESS:
                            {
                                // 새로 얻은 아이템 찾아보자
                                var new_item_index = _GetNewItem(items);
                                if (new_item_index == -1)
                                {
                                    // Only logs; execution continues with the index it got.
                                    Logger.error("신화 교환 결과에서 새로운 아이템이 없다!!!");
                                }

                                Items.updateCurrency(costs, IMS_Action_ID.IMS_ACTION_ITEM_EXCHANGED);
                                Items.updateItems(items, true);

                                // Looked up after `updateItems`, so it returns the container's
                                // current instance; if none is found, the callback receives null.
                                var dest_item = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(items[new_item_index].ItemIdx);
                                if (dest_item != null)
                                {
                                    // A proud chat message goes out only when the grade rises to 2
                                    // on main-category equipment. Example: source grade 1 to
                                    // result grade 2 sends it; source 2 to result 2 sends nothing.
                                    if ( !sourcePlus && dest_item.SubGrade == 2 )
                                    {	// +1 to +1 제작 시도하여 실패했을 경우 채팅 발송 방지 코드
                                        if (dest_item.MainCategory == ItemMainCategory.IC_Main_Equipment)
                                                        Singleton<ChatManager>.Instance.ChatMessageProud(dest_item, 7);
                                    }
                                }

                                if (callback != null)
                                    callback(dest_item);
                            }
                            break;

                        // 재료 부족
                        case Error_Extra.FAILED_LACK_COST_USE_CONTENTS:
                        // All three codes are handled alike: log the result name, unregister the
                        // item, unlock the widget; the user gets no message box.
                        case Error_Extra.FAILED_NOT_POSSIBLE_CONTENTS:
                        case Error_Extra.FAILED_ETC:
                            {
                                Logger.error("신화장비교환소 이용중 에러 발생 : {0}", result.ToString());
                                wig_exchange.UnregisterItem(false);
                                wig_exchange.UnLockWidget();
                            }
                            break;
                    }
                }
            );
        }

        // 용혈 합성
        public static void ReqDragonBloodSynthesis(List<long> itemIdxList, Action<Item> callback)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            var wig_exchange = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWidget<PO.UI.WigExchangeEquipAndImmortalDB>();
            var parent_window = wig_exchange.GetParentWindow() as PO.UI.WinExchange;
            if (parent_window != null)
            {
                parent_window.SetShield(true);
            }

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            // The reply carries `items` and a separate `resultItems`, which are applied in two
            // steps.
            _game_sender.Req_DragonBlood_Synthesis(itemIdxList,
                (result, items, costs, resultItems) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    string title = StringTable.GetString(TextTable.T_COMMON_NOTICE);
                    string text = string.Empty;

                    switch (result)
                    {
                        // Items 정상 반환
                        case Error_DragonBlood.SUCCESS:
                            {
                                // 새로 얻은 아이템 찾아보자
                                var new_item_index = _GetNewItem(items);
                                // The log text notes that stackable items such as potions can
                                // repeat an ItemIdx.
                                if (new_item_index == -1)
                                {
                                    Logger.error("용혈 합성에서는 중복된 ItemIdx가 오면 안됨 : 물약처럼 StackCount 가 있는것은 IDX 가 중첩될 수 있음");
                                }

                                Items.updateCurrency(costs, IMS_Action_ID.IMS_ACTION_ITEM_EXCHANGED);
                                Items.updateItems(items, true);
                                // Taken after `items` is applied but before `resultItems`, so it
                                // reflects only the first update.
                                Item newItem = Singleton<PO.Account>.Instance.ItemContainer.GetItemByIdx(items[new_item_index].ItemIdx);

                                // Applied after `newItem` is read, so the callback gets the
                                // instance taken before this update.
                                Items.updateItems(resultItems, true);

                                if (callback != null)
                                    callback(newItem);
                            }
                            break;

                        // 재료 부족
                        case Error_DragonBlood.FAILED_INVALID_ITEM:
                        case Error_DragonBlood.FAILED_LACK_COST_USE_CONTENTS:
                        case Error_DragonBlood.FAILED_CANT_FUSION:
                        case Error_DragonBlood.FAILED_MAX_FUSION:
                        // Every listed failure logs and resets the widget; other codes do nothing
                        // beyond hiding the indicator.
                        case Error_DragonBlood.FAILED_ETC:
                            {
                                Logger.error("불멸 용혈 교환소 이용중 에러 발생 : {0}", result.ToString());
                                wig_exchange.UnregisterItem(false);
                                wig_exchange.UnLockWidget();
                            }
                            break;
                    }
                }
            );
        }

        /// <summary>
        /// Scans the reply in order and returns the position of the first entry the account
        /// container calls new, or -1 for an empty list or no match. Example: existing, new, new
        /// gives 1.
        /// </summary>
        private static int _GetNewItem(List<ItemData> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                var item_data = items[i];
                if (Singleton<PO.Account>.Instance.ItemContainer.IsNewItem(item_data))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
