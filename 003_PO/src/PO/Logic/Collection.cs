/*
 * Keeps the account's collection container in step with the server and adds the stats of newly
 * completed collections to the main hero. prepare must run first: it caches the game sender and
 * initializes the container. Replies to Req_CollectionInfo and Req_ApplyCollection, and lists
 * passed to Send_CollectionInfo, all update the container in the same order: input the current
 * list, rebuild held items, then rebuild the completed-collection stat. Each then calls
 * _UpdateCollectionStatToMainHero. That method compares the current list with the container's
 * previous list, so a completed collection already counted there is skipped, and then saves the
 * current list as the previous one.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;

namespace PO.Logic
{
    public static class Collection
    {
        /// <summary>
        /// Set by prepare; the request methods use it whenever the game is not in server-less play.
        /// </summary>
        private static PO.Network.IGameSender _game_Sender;
        public static void prepare()
        {
            Collection._game_Sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
            Singleton<PO.Account>.Instance.CollectionContainer.Init();
        }
        public static void Req_CollectionInfo(bool is_reset_prv_colleciton_list, Action callback)
        {
            // Without a server the callback runs at once and the container is left unchanged.
            if (Main.PlayWithoutServer)
            {
                callback();
                return;
            }
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            Collection._game_Sender.Req_CollectionInfo(delegate (List<Shared.Collection> CollectionList, int NextUpdateUnixTime)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                // With no valid main hero, the container is not updated and no stats are applied,
                // but the callback below still runs.
                if (Ref.check(mainHero))
                {
                    CollectionContainer collectionContainer = Singleton<PO.Account>.Instance.CollectionContainer;
                    collectionContainer.Input_Data_Collections_Current(CollectionList, NextUpdateUnixTime);
                    collectionContainer.Build_Collection_HaveItems();
                    collectionContainer.Build_Completed_Collection_Stat();
                    // Clearing the previous list before the stat update makes every completed
                    // collection count as new, so its stat is added again.
                    if (is_reset_prv_colleciton_list)
                    {
                        collectionContainer.ClearPrvCollectionList();
                    }
                    Collection._UpdateCollectionStatToMainHero();
                }
                callback();
            });
        }
        public static void Req_ApplyCollection(int Index, long ItemIDX, int Count, bool UseDia, Action callback)
        {
            if (Main.PlayWithoutServer)
            {
                return;
            }
            // When paying with diamonds, the item index is sent as 0 instead of the caller's
            // value.
            if (UseDia)
            {
                ItemIDX = 0L;
            }
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            Collection._game_Sender.Req_ApplyCollection(Index, ItemIDX, Count, UseDia, delegate (List<CostData> CostDataList, List<ItemData> ItemDataList, List<TalismanData> TalismanList, List<Shared.Collection> CollectionList)
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                Items.updateCurrency(CostDataList, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ITEM_USE, 0);
                Items.updateItems(ItemDataList, true);
                foreach (TalismanData current in TalismanList)
                {
                    // A talisman whose stack count reached zero is removed from inventory storage;
                    // talismans with stacks left are not touched here.
                    if (current.StackCount == 0)
                    {
                        Singleton<PO.Account>.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, current.ItemIdx);
                    }
                }
                CollectionContainer collectionContainer = Singleton<PO.Account>.Instance.CollectionContainer;
                // This reply carries no next-update time, so -1 is passed for it.
                collectionContainer.Input_Data_Collections_Current(CollectionList, -1);
                collectionContainer.Build_Collection_HaveItems();
                collectionContainer.Build_Completed_Collection_Stat();
                Collection._UpdateCollectionStatToMainHero();
                callback();
            });
        }
        public static void ApplyStatAfterMapLoading()
        {
            if (Main.IsSandbox)
            {
                return;
            }
            if (!Ref.check(SingletonMB<World>.Instance.getMainHero()))
            {
                return;
            }
            Collection._UpdateCollectionStatToMainHero();
        }
        private static void _UpdateCollectionStatToMainHero()
        {
            if (Main.IsSandbox)
            {
                return;
            }
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            List<Shared.Collection> dBCollectionList = Singleton<PO.Account>.Instance.CollectionContainer.GetDBCollectionList();
            // The normal stat and the battle-power stat get the same increases, which keeps the
            // two in step.
            UnitStat stat = mainHero.get().getStat();
            UnitStat statForBattlePower = mainHero.get().GetStatForBattlePower();
            CollectionContainer collectionContainer = Singleton<PO.Account>.Instance.CollectionContainer;
            List<Shared.Collection> dBPrvCollectionList = collectionContainer.GetDBPrvCollectionList();
            foreach (Shared.Collection current in dBCollectionList)
            {
                // Skips a collection only when the previous list holds the same index as complete
                // and it is complete now. Example: index 3 complete in both lists is skipped, but
                // index 3 incomplete before and complete now adds its StatValue.
                if (!dBPrvCollectionList.Exists((Shared.Collection t) => t.index == current.index && t.complete && current.complete))
                {
                    int collectionIndex = current.index;
                    PParamData_One.Data_CollectionInfo data_CollectionInfo = PParam.Instance.GetData_CollectionInfo(collectionIndex);
                    // Collections whose info has StatID 0, and incomplete ones, add nothing.
                    if ((long)data_CollectionInfo.StatID != 0L && current.complete)
                    {
                        PParamData_One._ID_StatInfo statID = (PParamData_One._ID_StatInfo)data_CollectionInfo.StatID;
                        int statValue = data_CollectionInfo.StatValue;
                        Collection._CheckStatType(collectionIndex, statID);
                        stat.increase(statID, statValue);
                        statForBattlePower.increase(statID, statValue);
                    }
                }
            }
            // Recalculated once, after all increases have been added.
            stat.calculate();
            statForBattlePower.calculate();
            // Saving the current list as the previous one lets the next call add only collections
            // completed after this point.
            collectionContainer.UpdatePrvCollection(dBCollectionList);
        }
        private static void _CheckStatType(int index, PParamData_One._ID_StatInfo id_statinfo)
        {
        }
        public static void Send_CollectionInfo(List<Shared.Collection> list)
        {
            CollectionContainer collectionContainer = Singleton<PO.Account>.Instance.CollectionContainer;
            collectionContainer.Input_Data_Collections_Current(list, -1);
            collectionContainer.Build_Collection_HaveItems();
            collectionContainer.Build_Completed_Collection_Stat();
            // A pushed list also refreshes the collection detail window before the hero's stats
            // are updated.
            SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinCollectionDetail>(PO.UI.WinID.Collection_Detail).Refresh();
            Collection._UpdateCollectionStatToMainHero();
        }
    }
}
