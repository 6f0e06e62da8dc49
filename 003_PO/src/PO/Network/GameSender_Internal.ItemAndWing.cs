/*
 * Answers item, wing, warehouse and dungeon requests locally instead of over the network. Each Req
 * method reads the Account singleton's item, warehouse, currency and dungeon state together with
 * the PParam tables, builds the Shared data a response would carry, and hands it straight to the
 * matching Res method on _receiver. Most methods defer that work with CoroutineDelegate.nextFrame,
 * so the response arrives on a later frame, and several first store the caller's callback in a
 * static GameReceiver field. A second request of the same kind made before the deferred one runs
 * replaces that stored callback. Currency entries carry the balance after the cost is taken, not
 * the cost itself.
 */
using Nettention.Proud;
using Newtonsoft.Json;
using PParam3;
using PParamDTO;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Builds an enchant result and delivers it on the next frame. The target comes back one
        /// level higher, the matching enchant stone comes back with its reduced stack, and gold
        /// comes back as the balance left after the cost. For an item at EnchantLV 4, the costs
        /// come from enchant-info row 4 and the returned EnchantLevel is 5. The collect list is
        /// sent empty.
        /// </summary>
        public void ReqEnchnatItem(long try_enchant_item_idx, int count,
            Action<List<byte>, List<Shared.ItemData>, List<Shared.CostData>> callback)
        {
            // The callback is assigned now, before deferring, so it is already in place when
            // ResEnchantItem runs on the next frame.
            GameReceiver.ResEnchantItemCallback = callback;

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                List<byte> collect = new List<byte>();
                List<Shared.ItemData> itemDatas = new List<Shared.ItemData>();
                List<Shared.CostData> costDatas = new List<Shared.CostData>();
                // The result is dereferenced without a check, so the idx must name an item held in
                // the inventory when the deferred frame runs, not only when the request is made.
                var target_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(try_enchant_item_idx);

                // 1. 인첸트 할 아이템 // 인챈포인트는 1증가 / 추가 인챈은 상관없음
                Shared.ItemData enchant_target_item = _createItem(target_item.Data);
                enchant_target_item.ItemIdx = target_item.Idx;
                // The item's current level plus one, narrowed to short for the Shared field.
                enchant_target_item.EnchantLevel = (short)(target_item.EnchantLV + 1);
                itemDatas.Add(enchant_target_item);

                // 2. 강화비용
                PParamData_One.Data_ItemEnchantInfo enchantinfo = PParam.Instance.GetData_ItemEnchantInfo(target_item.EnchantLV);
                // The stone is chosen from the target item and then looked up by PParam id in the
                // inventory. Its Data and Idx are read directly, so the account must hold at least
                // one matching stone.
                int matching_stone_id = ItemHelper.GetMatchEnchantStoneID(target_item);
                var matching_stone_item = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(matching_stone_id);
                Shared.ItemData cost_enchant_stone_item = _createItem(matching_stone_item.Data);
                cost_enchant_stone_item.ItemIdx = matching_stone_item.Idx;
                // The grade selects a field by name through reflection, so grade 2 reads
                // CostValue_S2 and Gold_S2. A grade with no such field makes GetField return null
                // and the call throws, so the field names must match the grades that reach this
                // method.
                int cost_stone = (int)enchantinfo.GetType().GetField(string.Format("CostValue_S{0}", target_item.Data.Grade)).GetValue(enchantinfo);
                int cost_gold = (int)enchantinfo.GetType().GetField(string.Format("Gold_S{0}", target_item.Data.Grade)).GetValue(enchantinfo);
                // The stone's new stack is a plain subtraction: 12 held minus a cost of 3 gives
                // 9. Nothing stops it from going below zero.
                cost_enchant_stone_item.ItemStack = matching_stone_item.ItemStack - cost_stone;
                itemDatas.Add(cost_enchant_stone_item);

                // ConvertToCostType yields a pair whose Key becomes the byte Type of the cost set;
                // the same conversion is used by every currency entry in these methods.
                var gold_type = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
                // The amount sent is the new balance. With 1000 gold held and a grade cost of 300,
                // the entry carries 700.
                var gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - cost_gold;
                Shared.CostData cost_gold_data = new Shared.CostData();
                Shared.CostSet cost_gold_set = new Shared.CostSet() { Type = (byte)gold_type.Key, Amount = gold };
                cost_gold_data.CostSet = cost_gold_set;
                costDatas.Add(cost_gold_data);
                // The built lists go directly to the receiver with HostID_None and an encrypted
                // reliable context; no request leaves the client.
                _receiver.ResEnchantItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, collect, itemDatas, costDatas);
            }));
        }

        /// <summary>
        /// Reports every listed item as gone, then appends one reward entry, all on the next frame.
        /// An empty idx list still produces a response holding only the reward entry.
        /// </summary>
        public void ReqDecomposeItem(List<long> try_decompose_item_idx_list, Action<List<Shared.ItemData>> callback)
        {
            GameReceiver.ResDecomposeItemCallback = callback;

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                List<Shared.ItemData> itemDatas = new List<Shared.ItemData>();
                for (int i = 0; i < try_decompose_item_idx_list.Count; ++i)
                {
                    var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(try_decompose_item_idx_list[i]);
                    // The entry is built from the static table row for the item's PParamID, not
                    // from the held item's own Data.
                    Shared.ItemData decomposed_item = _createItem(PParam.Instance.GetData_Item(item.PParamID)); //return complete item
                    decomposed_item.PParamID = item.PParamID;//set item id
                    // A stack of 0 in Inven state under the item's own idx is how each decomposed
                    // item is reported.
                    decomposed_item.ItemStack = 0;
                    decomposed_item.ItemState = Shared.ItemState.Inven;
                    decomposed_item.ItemIdx = item.Idx;
                    itemDatas.Add(decomposed_item);
                }

                // One fixed entry is added after the loop, whatever items were passed and however
                // many.
                Shared.ItemData stone = new Shared.ItemData();
                stone.PParamID = 6636;
                stone.ItemState = ItemState.Inven;
                stone.ItemIdx = 10;
                stone.ItemStack = 1;
                itemDatas.Add(stone);

                _receiver.ResDecomposeItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, itemDatas);
            }));
        }

        /// <summary>
        /// Turns the target into its promotion result on the next frame, keeping the same idx. The
        /// result starts at EnchantLevel 50 and BreakCount 0. Its options are rerolled, topped up
        /// to the result's RandOptionCount, and gold is reported as the balance minus 1. There is
        /// no callback parameter, so no GameReceiver field is set here.
        /// </summary>
        public void ReqPromotionItem(long try_promotion_item_idx)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {

                List<Shared.ItemData> itemDatas = new List<Shared.ItemData>();
                List<Shared.CostData> costDatas = new List<Shared.CostData>();
                var target_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(try_promotion_item_idx);

                // 승급할 아이템
                var promote_item = PParam.Instance.GetData_Item(target_item.Data.PromotionResultID);
                Shared.ItemData promotion_result_item = _createItem(promote_item);//matched grade's item
                promotion_result_item.ItemIdx = target_item.Idx;
                promotion_result_item.EnchantLevel = 50;
                promotion_result_item.BreakCount = 0;

                // 옵션들
                List<Shared.ItemOptionData> option_list = new List<Shared.ItemOptionData>();
                for (int i = 0; i < target_item.OptionList.Count; ++i)
                {
                    // Each existing option keeps its id but gets a fresh Ratio.
                    // UnityEngine.Random.Range with int bounds excludes the maximum, so values run
                    // from 1 to 10000.
                    Shared.ItemOptionData option = new Shared.ItemOptionData { PParamID = target_item.OptionList[i].PParamID, Ratio = UnityEngine.Random.Range(1, 10001) };
                    option_list.Add(option);
                }

                // Sets how many options the result must end with. If the target had 2 options and
                // the result's count is 4, the next loop runs for i = 2 and 3 and adds two. If the
                // target already had 4 or more, nothing is added and all of them are kept.
                var target_item_realoption_count = PParam.Instance.GetData_Item(promotion_result_item.PParamID).RandOptionCount;
                for (int i = option_list.Count; i < target_item_realoption_count; ++i)
                {
                    // The candidate list is rebuilt on every pass from every option row whose
                    // Group matches the promoted item's RandOptionGroupID. Draws are with
                    // replacement, so the same option id can be added more than once.
                    List<PParamData_One.Data_ItemOption> possible_option_list = new List<PParamData_One.Data_ItemOption>();
                    foreach (var option in PParam.Instance.GetAllData_ItemOption())
                    {
                        if (option.Value.Group == promote_item.RandOptionGroupID)
                        {
                            possible_option_list.Add(option.Value);
                        }
                    }

                    // When the group has no rows, the pass adds nothing, and the result ends with
                    // fewer options than RandOptionCount.
                    if (possible_option_list.Count > 0)
                    {
                        int rand = UnityEngine.Random.Range(0, possible_option_list.Count);
                        int option_id = possible_option_list[rand].ID;

                        var temp_option = PParam.Instance.GetData_ItemOption(option_id);
                        Shared.ItemOptionData option = new ItemOptionData();
                        option.PParamID = temp_option.ID;
                        // The value is rolled between the chosen option row's ValueMin and
                        // ValueMax.
                        option.Ratio = UnityEngine.Random.Range(temp_option.ValueMin, temp_option.ValueMax);
                        option_list.Add(option);
                    }
                }


                promotion_result_item.itemOptionDataList.AddRange(option_list);

                itemDatas.Add(promotion_result_item);

                var gold_type = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);

                // A flat cost of 1 gold: a balance of 500 is reported as 499.
                var gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - 1;
                Shared.CostData cost_gold_data = new Shared.CostData();
                Shared.CostSet cost_gold_set = new Shared.CostSet() { Type = (byte)gold_type.Key, Amount = gold };
                cost_gold_data.CostSet = cost_gold_set;
                costDatas.Add(cost_gold_data);

                _receiver.ResPromotionItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, itemDatas, costDatas);
            }));
        }

        /// <summary>
        /// Returns five entries of one fixed table item and a single cost entry on the next frame.
        /// The cost amount is the current gold balance plus a random 1000 to 9999, since the int
        /// Range excludes 10000. The talisman list is sent empty.
        /// </summary>
        public void ReqIdentifyItem(int selectedIdx, long try_item_idx, int stack, Action<List<Shared.ItemData>, List<Shared.CostData>, List<Shared.TalismanData>> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                // Unlike the enchant request, the callback is stored only when the deferred frame
                // runs.
                GameReceiver.ResIdentifyItemCallback = callback;

                List<Shared.ItemData> itemDatas = new List<Shared.ItemData>();
                List<Shared.CostData> costDatas = new List<Shared.CostData>();
                // _createItem is called once per entry, so each of the five list slots holds its
                // own ItemData built from the same row.
                var target_item = PParam.Instance.GetData_Item(3835); // default item as charm
                Shared.ItemData itemData = _createItem(target_item);
                itemDatas.Add(itemData);
                itemData = _createItem(target_item);
                itemDatas.Add(itemData);
                itemData = _createItem(target_item);
                itemDatas.Add(itemData);
                itemData = _createItem(target_item);
                itemDatas.Add(itemData);
                itemData = _createItem(target_item);
                itemDatas.Add(itemData);

                var gold_type = CurrencyContainer.ConvertToCostType(CurrencyType.Item);
                var account_gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                Shared.CostData cost_gold_data = new Shared.CostData();
                Shared.CostSet cost_gold_set = new Shared.CostSet() { Type = (byte)gold_type.Key, Amount = account_gold + UnityEngine.Random.Range(1000, 10000) };
                cost_gold_data.CostSet = cost_gold_set;
                costDatas.Add(cost_gold_data);

                List<Shared.TalismanData> talismans = new List<Shared.TalismanData>();


                _receiver.ResIdentifyItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, itemDatas, costDatas, talismans);
            }));
        }

        /// <summary>
        /// Runs synchronously, so ResLockItemsInInventory fires before this method returns. Only
        /// the first idx is looked up, and an empty list throws on the index read.
        /// </summary>
        public void ReqLockItemsInInventory(bool is_lock, List<long> lock_item_idxs, Action callback)
        {
            GameReceiver.ResOLockItemsInInventoryCallback = callback;

            var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(lock_item_idxs[0]);

            Shared.ItemData proto_item = new Shared.ItemData();
            proto_item.ItemIdx = item.Idx;
            proto_item.PParamID = item.PParamID;
            proto_item.IsLock = !item.IsLock;

            List<Shared.ItemData> item_datas = new List<Shared.ItemData>();
            item_datas.Add(proto_item);
       
            _receiver.ResLockItemsInInventory(HostID.HostID_None, RmiContext.FastEncryptedReliableSend);
        }

        /// <summary>
        /// Uses one of the held item on the next frame and always reports SUCCESS. DecreaseCount
        /// changes the Account's item in place before the response is built, so the local count has
        /// already dropped when the receiver handles it.
        /// </summary>
        public void ReqUseItem(long use_item_idx, Action<List<Shared.ItemData>, Shared.ErrorResult> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                GameReceiver.ResUseItemCallback = callback;

                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(use_item_idx);
                Shared.ItemData target_item = new Shared.ItemData();
                target_item.ItemIdx = item.Idx;
                target_item.PParamID = item.PParamID;
                item.DecreaseCount(1);
                // The stack is read after the decrease, so a stack of 5 is reported as 4.
                target_item.ItemStack = item.ItemStack;
          
                List<Shared.ItemData> item_datas = new List<Shared.ItemData>();
                item_datas.Add(target_item);

                _receiver.ResUseItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_datas, ErrorResult.SUCCESS);
            }));
        }

        /// <summary>
        /// Works like ReqUseItem but finds the item by its table id instead of its idx.
        /// </summary>
        public void ReqUseItem_QuickSlot(int itemLinkID, Action<List<Shared.ItemData>, Shared.ErrorResult> callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                GameReceiver.ResUseItem_QuickSlotCallback = callback;

                var item = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(itemLinkID);
                // When no item with that id is held, nothing is decreased and the receiver gets an
                // empty list with FAILED.
                if (item != null)
                {
                    Shared.ItemData target_item = new Shared.ItemData();
                    target_item.ItemIdx = item.Idx;
                    target_item.PParamID = item.PParamID;
                    item.DecreaseCount(1);
                    target_item.ItemStack = item.ItemStack;

                    List<Shared.ItemData> item_datas = new List<Shared.ItemData>();
                    item_datas.Add(target_item);

                    _receiver.ResUseItem_QuickSlot(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_datas, ErrorResult.SUCCESS);
                }
                else
                {
                    _receiver.ResUseItem_QuickSlot(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new List<Shared.ItemData>(), ErrorResult.FAILED);
                }
                
            }));

        }

        /// <summary>
        /// Raises the item's break-limit count by one on the next frame and reports success with
        /// gold reduced by 1. Every other field is copied from the held item, so only BreakCount
        /// differs from the current state.
        /// </summary>
        public void ReqBreakItemlimit(long itemIdx, long resourceItemIdx, int tableID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);

                Shared.ItemData target_item = new Shared.ItemData();
                target_item.ItemIdx = item.Idx;
                target_item.PParamID = item.PParamID;
                target_item.ItemStack = item.ItemStack;
                // IsEquipped is a method on the held item, read here to keep the equipped flag
                // unchanged in the result.
                target_item.IsEquipped = item.IsEquipped();
                target_item.IsLock = item.IsLock;
                target_item.itemOptionDataList = item.OptionList;
                // The count plus one is narrowed to byte, so a count of 255 would be sent as 0.
                target_item.BreakCount = (byte)(item.BreakLimitCount + 1);
                target_item.EnchantLevel = (short)item.EnchantLV;
                target_item.UniqueOptionDataList = item.UniqueOptionList;
                target_item.OptionSkillDataList = item.UniqueOptionSkillList;
                target_item.SubGrade = (byte)item.SubGrade;
                target_item.AcquireType = (byte)item.AcquireType;
                target_item.ExtraLevel = item.ExtraLevel;
                target_item.ExtraEnchantPoint = item.ExtraEnchantPoint;

                List<Shared.ItemData> item_datas = new List<Shared.ItemData>();
                item_datas.Add(target_item);

                var cost_type = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);

                List<Shared.CostData> cost_datas = new List<Shared.CostData>();
                var cost_item_data = new Shared.CostData();
                cost_item_data = new Shared.CostData();


                var gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - 1;
                Shared.CostSet cost_set = new Shared.CostSet() { Type = (byte)cost_type.Key, Amount = gold };
                cost_item_data.CostSet = cost_set;
                cost_datas.Add(cost_item_data);

                // The true argument reports the break as succeeded; no failure outcome is produced
                // here.
                _receiver.ResBreakItemlimit(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, true, item_datas, cost_datas);
            }));

        }

        /// <summary>
        /// Transfers the resource item's enchant level onto the target on the next frame. Both idxs
        /// must name inventory items, because both are dereferenced. The result is unequipped and
        /// unlocked, keeps the rest of its own data, and costs 1 gold. The resource item itself is
        /// not part of the returned list.
        /// </summary>
        public void ReqSuccessionItem(long itemIdx, long resourceItemIdx, bool useStone)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
                var resource_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(resourceItemIdx);

                Shared.ItemData target_item = new Shared.ItemData();
                target_item.ItemIdx = item.Idx;
                target_item.PParamID = item.PParamID;
                target_item.ItemStack = item.ItemStack;
                target_item.IsEquipped = false;
                target_item.IsLock = false;
                target_item.itemOptionDataList = item.OptionList;
                target_item.BreakCount = (byte)item.BreakLimitCount;
                // This is the only value taken from the resource item; every other field comes
                // from the target.
                target_item.EnchantLevel = (short)resource_item.EnchantLV;
                target_item.UniqueOptionDataList = item.UniqueOptionList;
                target_item.OptionSkillDataList = item.UniqueOptionSkillList;
                target_item.SubGrade = (byte)item.SubGrade;
                target_item.AcquireType = (byte)item.AcquireType;
                target_item.ExtraLevel = item.ExtraLevel;
                target_item.ExtraEnchantPoint = item.ExtraEnchantPoint;

                List<Shared.ItemData> item_datas = new List<Shared.ItemData>();
                item_datas.Add(target_item);

                var cost_type = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);

                List<Shared.CostData> cost_datas = new List<Shared.CostData>();
                var cost_item_data = new Shared.CostData();

                cost_item_data = new Shared.CostData();

                var gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) - 1;
                Shared.CostSet cost_set = new Shared.CostSet() { Type = (byte)cost_type.Key, Amount = gold };
                cost_item_data.CostSet = cost_set;
                cost_datas.Add(cost_item_data);

                _receiver.ResSuccessionItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_datas, cost_datas);

            }));
        }

        /// <summary>
        /// Replies on the next frame with empty item and cost lists, so the receiver sees no item
        /// or currency change.
        /// </summary>
        public void Req_SuccessionExtraItem(long itemIdx, long resourceItemIdx, bool useStone, bool keepState, bool keepBlood)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                _receiver.Res_SuccessionExtraItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, new List<Shared.ItemData>(), new List<Shared.CostData>());
            }));
        }

        /// <summary>
        /// Replies on the next frame with the success message and empty lists, leaving every item
        /// unchanged.
        /// </summary>
        public void Req_GrowthItem(long growthItemUID, long resourceItemUID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                _receiver.Res_GrowthItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, GrowthItemMessage.GROWTH_ITEM_SUCCESS, new List<Shared.ItemData>(), new List<Shared.CostData>());


            }));
        }

        /// <summary>
        /// Replies with OPTION_CHANGE_SUCCESS and empty lists on the next frame, so no option
        /// values change.
        /// </summary>
        public void Req_ItemRandomOptionAllChange(long itemUID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                _receiver.Res_ItemRandomOptionAllChange(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ItemOptionChangeMessage.OPTION_CHANGE_SUCCESS, new List<Shared.ItemData>(), new List<Shared.CostData>());
            }));
        }

        /// <summary>
        /// Replies on the next frame with the success message and empty lists.
        /// </summary>
        public void Req_ItemRandomOptionSelectChange(long itemUID, int selectOptionID)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                _receiver.Res_ItemRandomOptionAllChange(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ItemOptionChangeMessage.OPTION_CHANGE_SUCCESS, new List<Shared.ItemData>(), new List<Shared.CostData>());
            }));
        }

        public void Req_SafeEscapeHero()
        {
        }

        /// <summary>
        /// Fills the warehouse on the next frame, but only once. When the warehouse container
        /// already reports Prepared, an empty list is sent. Otherwise three entries built from
        /// fixed table rows are sent.
        /// </summary>
        public void ReqItemListInWarehouse()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                List<Shared.ItemData> proto_item_list = new List<Shared.ItemData>();

                if (Singleton<Account>.Instance.WareHouseContainer.Prepared)
                {
                    _receiver.ResItemListInWarehouse(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
                }
                else
                {
                    var item_data0 = PParam.Instance.GetData_Item(5953);
                    Shared.ItemData proto_item_data0 = _createItem(item_data0);
                    proto_item_list.Add(proto_item_data0);

                    var item_data1 = PParam.Instance.GetData_Item(7089);
                    Shared.ItemData proto_item_data1 = _createItem(item_data1);
                    proto_item_list.Add(proto_item_data1);

                    var item_data2 = PParam.Instance.GetData_Item(4436);
                    Shared.ItemData proto_item_data2 = _createItem(item_data2);
                    proto_item_list.Add(proto_item_data2);
                    
                    _receiver.ResItemListInWarehouse(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
                }

            }));

        }

        /// <summary>
        /// Runs synchronously. out_item_state names the side the item leaves: an inventory item is
        /// looked up in ItemContainer and reported in Warehouse state, and a warehouse item the
        /// reverse way. The whole stack is reported with its current size. Any other state sends an
        /// empty list.
        /// </summary>
        public void ReqMoveItem(Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
        {
            List<Shared.ItemData> proto_item_list = new List<Shared.ItemData>();
            if (out_item_state == ItemState.Inven)
            {
                // The idx must exist in the container for the leaving side, since the result is
                // dereferenced without a check.
                var out_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
                Shared.ItemData proto_item = _createItem(out_item.Data);
                proto_item.ItemIdx = out_item.Idx;
                proto_item.ItemStack = out_item.ItemStack;
                proto_item.ItemState = ItemState.Warehouse;
                proto_item_list.Add(proto_item);
            }
            else if (out_item_state == ItemState.Warehouse)
            {
                var out_item = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(move_item_idx);
                Shared.ItemData proto_item = _createItem(out_item.Data);
                proto_item.ItemIdx = out_item.Idx;
                proto_item.ItemStack = out_item.ItemStack;
                proto_item.ItemState = ItemState.Inven;
                proto_item_list.Add(proto_item);
            }
            _receiver.ResMoveItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
        }

        /// <summary>
        /// Uses the same lookup and state flip as ReqMoveItem and replies through the same
        /// ResMoveItem handler.
        /// </summary>
        public void ReqAccountMoveItem(Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
        {
            List<Shared.ItemData> proto_item_list = new List<Shared.ItemData>();
            if (out_item_state == ItemState.Inven)
            {
                var out_item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(move_item_idx);
                Shared.ItemData proto_item = _createItem(out_item.Data);
                proto_item.ItemIdx = out_item.Idx;
                proto_item.ItemStack = out_item.ItemStack;
                proto_item.ItemState = ItemState.Warehouse;
                proto_item_list.Add(proto_item);
            }
            else if (out_item_state == ItemState.Warehouse)
            {
                var out_item = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(move_item_idx);
                Shared.ItemData proto_item = _createItem(out_item.Data);
                proto_item.ItemIdx = out_item.Idx;
                proto_item.ItemStack = out_item.ItemStack;
                proto_item.ItemState = ItemState.Inven;
                proto_item_list.Add(proto_item);
            }
            _receiver.ResMoveItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
        }

        // 일단 갯수. 장비가아닌 아이템용
        public void ReqMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparamId, int enchantLevel, int param1, int move_stack)
        {
            // Takes the request out of matching stacks in order. Each stack gives up at most its
            // own size, and the remainder drops by the amount taken. For stacks 10 and 10 with a
            // request of 15, the first becomes 0 and the second 5. Stacks reached once the
            // remainder is 0 or less are sent unchanged.
            int numberRequest = move_stack;
            // Only the remainder of each matched stack is listed; the moved amount does not appear
            // as a separate entry.
            List<Shared.ItemData> proto_item_list = new List<Shared.ItemData>();
            // Leaving the inventory: every inventory stack with this table id is listed, in the
            // order GetAllItemByPParam returns them, each in Warehouse state.
            if (out_item_state == ItemState.Inven)
            {
                List<Item> out_items = Singleton<Account>.Instance.ItemContainer.GetAllItemByPParam(pparamId);
                for (int i = 0; i < out_items.Count; i++)
                {
                    Shared.ItemData proto_item = _createItem(out_items[i].Data);
                    proto_item.ItemIdx = out_items[i].Idx;
                    if (numberRequest > 0)
                    {
                        int take = Math.Min(out_items[i].ItemStack, numberRequest);
                        proto_item.ItemStack = out_items[i].ItemStack - take;
                        // When the request exceeds the total held, the excess is dropped. Stacks
                        // of 10 and 10 with a request of 25 both end at 0, and the leftover 5 is
                        // never reported.
                        numberRequest -= take;
                    }
                    else
                    {
                        proto_item.ItemStack = out_items[i].ItemStack;
                    }
                    proto_item.ItemState = ItemState.Warehouse;
                    proto_item_list.Add(proto_item);
                }
            }
            else if (out_item_state == ItemState.Warehouse)
            {
                List<Item> out_items = Singleton<Account>.Instance.WareHouseContainer.GetAllItemByPParam(pparamId);
                for (int i = 0; i < out_items.Count; i++)
                {
                    Shared.ItemData proto_item = _createItem(out_items[i].Data);
                    proto_item.ItemIdx = out_items[i].Idx;
                    if (numberRequest > 0)
                    {
                        int take = Math.Min(out_items[i].ItemStack, numberRequest);
                        proto_item.ItemStack = out_items[i].ItemStack - take;
                        numberRequest -= take;
                    }
                    else
                    {
                        proto_item.ItemStack = out_items[i].ItemStack;
                    }
                    proto_item.ItemState = ItemState.Inven;
                    proto_item_list.Add(proto_item);
                }
            }
            // Sent synchronously; an out state other than Inven or Warehouse sends an empty list.
            _receiver.ResMoveItem_Stackable(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
        }

        /// <summary>
        /// Splits the request across matching stacks in the same way as ReqMoveItem_Stackable and
        /// replies through the same ResMoveItem_Stackable handler.
        /// </summary>
        public void ReqAccountMoveItem_Stackable(ItemState in_item_state, ItemState out_item_state, int pparamId, int enchantLevel, int param1,  int move_stack)
        {            int numberRequest = move_stack;
            // An empty match list, or an out state other than Inven or Warehouse, leaves this list
            // empty, and it is still sent.
            List<Shared.ItemData> proto_item_list = new List<Shared.ItemData>();
            if (out_item_state == ItemState.Inven)
            {
                List<Item> out_items = Singleton<Account>.Instance.ItemContainer.GetAllItemByPParam(pparamId);
                for (int i = 0; i < out_items.Count; i++)
                {
                    Shared.ItemData proto_item = _createItem(out_items[i].Data);
                    proto_item.ItemIdx = out_items[i].Idx;
                    if (numberRequest > 0)
                    {
                        int take = Math.Min(out_items[i].ItemStack, numberRequest);
                        proto_item.ItemStack = out_items[i].ItemStack - take;
                        numberRequest -= take;
                    }
                    else
                    {
                        proto_item.ItemStack = out_items[i].ItemStack;
                    }
                    proto_item.ItemState = ItemState.Warehouse;
                    proto_item_list.Add(proto_item);
                }
            }
            else if (out_item_state == ItemState.Warehouse)
            {
                List<Item> out_items = Singleton<Account>.Instance.WareHouseContainer.GetAllItemByPParam(pparamId);
                for (int i = 0; i < out_items.Count; i++)
                {
                    Shared.ItemData proto_item = _createItem(out_items[i].Data);
                    proto_item.ItemIdx = out_items[i].Idx;
                    if (numberRequest > 0)
                    {
                        // The same take as in the inventory branch: each stack gives up at most
                        // its own size, and the remainder shrinks by what was taken.
                        int take = Math.Min(out_items[i].ItemStack, numberRequest);
                        proto_item.ItemStack = out_items[i].ItemStack - take;
                        numberRequest -= take;
                    }
                    else
                    {
                        proto_item.ItemStack = out_items[i].ItemStack;
                    }
                    proto_item.ItemState = ItemState.Inven;
                    proto_item_list.Add(proto_item);
                }
            }
            _receiver.ResMoveItem_Stackable(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, proto_item_list);
        }

        /// <summary>
        /// Grows the warehouse size by a flat 5 and reports the new total synchronously, so a size
        /// of 40 is sent as 45. This cost set also carries Param, taken from the converted pair's
        /// Value, which the gold entries in these methods leave unset.
        /// </summary>
        public void ReqExtandItemStorage(Shared.ItemState item_state, int unit, Action<List<Shared.CostData>> callback)
        {
            GameReceiver.ResExtandItemStorageCallback = callback;

            var warehouse_size = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.WarehouseSize) + 5;
            var warehouseSize_type = CurrencyContainer.ConvertToCostType(CurrencyType.WarehouseSize);

            List<Shared.CostData> cost_data_list = new List<Shared.CostData>();
            Shared.CostData cost_data = new Shared.CostData();
            Shared.CostSet cost_set = new Shared.CostSet() { Type = (byte)warehouseSize_type.Key, Param = warehouseSize_type.Value, Amount = warehouse_size};
            cost_data.CostSet = cost_set;
            cost_data_list.Add(cost_data);

            _receiver.ResExtandItemStorage(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, cost_data_list);

        }

        /// <summary>
        /// Uses two nested nextFrame calls. The outer one stores both callbacks, and the inner one,
        /// scheduled from inside it, sends an empty inventory list. Both callbacks are therefore in
        /// place a frame before ResItemListInInventory runs.
        /// </summary>
        public void ReqItemListInInventory(Action<List<Shared.ItemData>, int, int, int> send_item_list_ininventory_callback, Action item_list_ininventory_callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                GameReceiver.Res_ItemListInInventoryCallback = item_list_ininventory_callback;
                GameReceiver.Send_ItemListInInventorySlice_Callback = send_item_list_ininventory_callback;
                List<Shared.ItemData> item_list = new List<Shared.ItemData>();

                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
                {
                    _receiver.ResItemListInInventory(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_list);
                }));
                
            }));
        }

        /// <summary>
        /// Reports a wing list on the next frame holding a single wing with a fixed table id, idx
        /// 0, not equipped and with 0 ether. This reply passes HostID_Server where the other
        /// methods pass HostID_None.
        /// </summary>
        public void ReqWingList(Action ItemListInWingCollectionCabllack)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                GameReceiver.ResItemListInWingCollectionCabllack = ItemListInWingCollectionCabllack;
                List<Shared.WingData> proto_item_list = new List<Shared.WingData>();

                {
                    {
                        Shared.WingData wing = new Shared.WingData();
                        wing.AccEther = 0;
                        wing.IsEquipped = false;
                        wing.PParamID = 124956;
                        wing.WingIdx = 0;
                        proto_item_list.Add(wing);
                    }

                }
                
                _receiver.ResWingList(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, proto_item_list);
            }));
        }

        public void ReqEnchantWing(long wingIdx, int addEther, Action<Shared.WingData, int> callback)
        {
            // nothing to do
        }

        public void ReqEquipWing(long wingIdx, Action<List<Shared.WingData>> callback)
        {
            // nothing to do
        }

        public void ReqUnEquipWing(long wingIdx, Action<List<Shared.WingData>> callback)
        {
            // nothing to do
        }

        public void ReqPromotionWing(long wingIdx, Action<Shared.WingData, List<Shared.ItemData>, List<Shared.CostData>> callback)
        {
            // nothing to do
        }

        /// <summary>
        /// Builds clear data for every dungeon table row whose Type is not 2 and sends it on the
        /// next frame. The rank is random from 1 to 4, because the int Range excludes 5.
        /// </summary>
        public void ReqDungeonClearInfos(Action<List<Shared.DungeonClearData>> dungeonClearInfoCallback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(new CoroutineDelegate.Callback(() =>
            {
                GameReceiver.ResDungeonClearInfosCallback = dungeonClearInfoCallback;
                List<Shared.DungeonClearData> dungeonClearDatas = new List<Shared.DungeonClearData>();

                foreach (var param in PParam.Instance.GetAllData_DungeonInfo())
                {
                    if (param.Value.Type != 2)
                    {
                        var dungeonClearData = new Shared.DungeonClearData();
                        dungeonClearData.DungeonPParamID = param.Value.ID;
                        dungeonClearData.RankType = (byte)UnityEngine.Random.Range(1, 5);
                        // The row's ID is cast to the dungeon enum and its name is checked for the
                        // substring. Matching dungeons get rank 0. An ID with no named enum member
                        // becomes its number as text and never matches.
                        if(((PParamData_One._ID_DungeonInfo)param.Value.ID).ToString().Contains("Volcano_0201_"))
                        {
                            dungeonClearData.RankType = 0;
                        }

                        // StartParam is the table's StartParam minus the enterable dungeon's
                        // enterRemainCount. A table value of 5 with 3 entries remaining gives 2. A
                        // dungeon that GetEnterableDungeonInfo does not return gets 0.
                        var dungeonInfo = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo((PParamData_One._ID_DungeonInfo)param.Value.ID);
                        if (dungeonInfo != null)
                        {
                            dungeonClearData.StartParam = param.Value.StartParam - dungeonInfo.enterRemainCount;
                        }
                        else
                        {
                            dungeonClearData.StartParam = 0;
                        }
                        dungeonClearDatas.Add(dungeonClearData);
                    }
                }

                _receiver.ResDungeonClearInfos(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, dungeonClearDatas);
            }));
        }
    }
}
