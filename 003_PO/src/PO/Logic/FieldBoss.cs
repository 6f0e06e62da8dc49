/*
 * Runs the client side of field boss events and the field boss shop. It wires the UI callbacks,
 * asks the server for boss event state and shop goods, and reacts to server pushes about boss
 * spawns, countdowns and ends. prepare must run first, because it caches the game sender that
 * every request method uses and installs the static tab, buy and detail callbacks. Each request
 * shows the network-wait indicator and sends the request. Its reply hides the indicator, stores
 * the results in Account containers and then calls the caller's callback. The push handlers show
 * system messages only when the world UI is ready and the mode is Field or GuildTerritory.
 */
using Shared;
using System.Collections.Generic;
using System;
using UnityEngine;
using PO.UI;
using PParam3;
using Currency = PParam3.PParamData_One.CostType;

namespace PO.Logic
{
    public static class FieldBoss
    {
        /// <summary>
        /// Stays null until prepare runs, so calling any Req_ method before that throws a
        /// NullReferenceException.
        /// </summary>
        private static PO.Network.IGameSender _game_sender;
        /// <summary>
        /// Uses plain assignment rather than +=, so a second call replaces the handlers instead of
        /// adding to them.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<Network.IGameSender>();
            WinFieldBoss.ChangedTabCallback = _RefreshFieldBossWindow;
            WigFieldBossShop.ChangedTabCallback = _RefreshFieldBossWindow;
            FieldBossShopItem.ItemBuyClickCallback = _ItemBuyClickCallback;
            FieldBossShopItem.ItemDetailClickCallback = _ItemDetailClickCallback;
        }


		/// <summary>
		/// Opening only triggers a refresh, which still goes through the ready and active checks
		/// below.
		/// </summary>
		public static void OpenFieldBossWindow(WindowBase winbase)
		{
            RefreshUI();
        }

        public static void RefreshUI()
        {
            // Skips the refresh while the world UI isn't ready, because _RefreshFieldBossWindow
            // reaches through World's main UI.
            if (!Manager.Instance.IsReadyWorldUI())
            {
                return;
            }
            _RefreshFieldBossWindow();
        }

        /// <summary>
        /// Also serves as the tab-change callback for the window and the shop widget. It returns
        /// quietly if the window doesn't exist or is inactive, so pushes that arrive while it is
        /// closed do nothing here.
        /// </summary>
        private static void _RefreshFieldBossWindow()
        {
            WinFieldBoss win_info = SingletonMB<World>.Instance.getMainUI().GetWindow<WinFieldBoss>(WinID.FieldBoss);
            if (win_info == null || win_info.IsActive() == false)
            {
                return;
            }

            win_info.Refresh();
        }

        /// <summary>
        /// Shows the purchase confirm box. The purchase request goes out only when button _1 is
        /// pressed, and it reuses the same ShopGoods from cellData.
        /// </summary>
        private static void _ItemBuyClickCallback(FieldBossShopCellData cellData)
        {
            MessageBoxShopPurchaseConfirm mb_info = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseConfirm>(eMessageBox.ShopPurchaseConfirm);

            mb_info.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE));
            mb_info.SetupShopGoods(cellData.ShopGoodsInfo, 0);

            mb_info.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                Shop.ReqPurchasShopGoods(cellData.ShopGoodsInfo.ShopGoods, 0);
            });

            // Closes any package preview at the MIDDLE layer once the confirm box is shown. That
            // is the kind of preview the detail callback creates for random-grade packages.
            ShopPreviewPackage shop_item_preview_gacha = SingletonMB<World>.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE, "");
            if (shop_item_preview_gacha != null)
            {
                shop_item_preview_gacha.Close();
            }
        }

        /// <summary>
        /// Costumes, wings, rides and fairies open the shared 3D preview window and call the
        /// matching Init method with goodsParam cast to that table's id. Random-grade packages get
        /// a package preview that lists their rewards. Other items, and every other cost type, fall
        /// back to ItemHelper.ShowSimpleView.
        /// </summary>
        private static void _ItemDetailClickCallback(PParamData_One.CostType goodsType, int goodsParam)
        {
            if (goodsType == Currency.CT_Costume)
            {
                WinShopPreview3DModel costume_view = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;

                if (SingletonMB<World>.Instance != null)
                {
                    costume_view.Open(WinID.NONE, true, 0, false);
                    costume_view.InitCostume((PParamData_One._ID_CostumeInfo)goodsParam);
                }
            }
            else if (goodsType == Currency.CT_Wing)
            {
                WinShopPreview3DModel winper = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                // The wing preview opens only if the account's wing container has data for this
                // wing id; otherwise nothing is shown.
                WingData wingData = Account.Instance.WingContainer.GetWingDataByPparamID((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                if (SingletonMB<World>.Instance != null && wingData != null)
                {
                    winper.Open(WinID.NONE, true, 0, false);
                    winper.InitWing((PParam3.PParamData_One._ID_WingInfo)goodsParam);
                }
            }
            else if (goodsType == Currency.CT_Ride)
            {
                WinShopPreview3DModel rider = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;
                if (SingletonMB<World>.Instance != null)
                {
                    rider.Open(WinID.NONE, true, 0, false);
                    rider.InitRide((PParam3.PParamData_One._ID_RideInfo)goodsParam);
                }
            }
            else if (goodsType == Currency.CT_Fairy)
            {
                WinShopPreview3DModel Fairy = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ShopPreview3DModel) as WinShopPreview3DModel;

                if (SingletonMB<World>.Instance != null)
                {
                    Fairy.Open(WinID.NONE, true, 0, false);
                    Fairy.InitFairy((PParam3.PParamData_One._ID_Fairy)goodsParam);
                }
            }
            else if (goodsType == Currency.CT_Item)
            {
                PParam3.PParamData_One._ID_Item ItemID = (PParam3.PParamData_One._ID_Item)goodsParam;
                PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item((int)ItemID);

                // Only the B_3_1_PackageRandomGrade subcategory gets the reward list view. Every
                // other item subcategory falls through to the simple view, using the item row's
                // ID.
                if (data_item.SubCategory == (int)PParam3.PParamData_One.Item_Category.B_3_1_PackageRandomGrade)
                {
                    ShopPreviewPackage shop_item_preview_package = SingletonMB<World>.Instance.getMainUI().CreateUI<ShopPreviewPackage>("UIPrefab_ShopPreviewPackage", Manager.Layer.MIDDLE);

                    int itemid = (int)ItemID;
                    string title = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, data_item.ID);
                    string effect = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_PREVIEW_DESC);
                    // The currency type is derived from the package itself and is passed with
                    // every reward row added below.
                    CurrencyType currency = CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam);

                    shop_item_preview_package.Init(data_item.IconName, title, effect);

                    //랜덤보상팩 상세보기 리스트에 출력하능 아이템
                    PParamData_One.Data_UnidentifiedItemInfo unidentifiData = PParam.FindData(PParam.Instance.GetAllData_UnidentifiedItemInfo(), v => (v.ItemID == itemid));
                    // Rewards come from the group named by Group1 of the unidentified-item row
                    // whose ItemID matches. Each reward group row in that group becomes one
                    // content entry, carrying its RewardType, RewardParam and RewardMin.
                    List<PParamData_One.Data_RewardGroupInfo> list = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(), v => (v.Group == unidentifiData.Group1));

                    for (int i = 0; i < list.Count; i++)
                    {
                        shop_item_preview_package.AddContentsProduct(currency, list[i].RewardType, list[i].RewardParam, list[i].RewardMin);
                    }


                    // Returning here keeps the simple view from also opening on top of the package
                    // preview.
                    return;
                }

                ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), data_item.ID);
            }
            else
            {
                ItemHelper.ShowSimpleView(CurrencyContainer.ConvertToCurrencyType(goodsType, goodsParam), goodsParam);
            }
        }

        /// <summary>
        /// Collects the ids of every boss event row with the given type. A row is skipped when its
        /// NotifyAlliance is nonzero and differs from the player's alliance, so 0 means any
        /// alliance. For example, with the player in alliance 1, rows with NotifyAlliance 0, 1 and
        /// 2 give the first two ids.
        /// </summary>
        public static void Req_BossEvents(PParamData_One.BossEventType eventType, Action callback)
        {
            List<int> needEventIDs = new List<int>();
            using (var iter = PParam.Instance.GetAllData_BossEventInfo().GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    if (iter.Current.Value.Type == (int)eventType)
                    {
                        if (iter.Current.Value.NotifyAlliance != 0)
                        {
                            if (iter.Current.Value.NotifyAlliance != (int)Account.Instance.CurrentAlliance)
                            {
                                continue;
                            }
                        }
                        needEventIDs.Add(iter.Current.Key);
                    }
                }
            }

            // For field raids, the union raid ids are appended as well, with no alliance filter,
            // so one request returns both kinds.
            if (eventType == PParamData_One.BossEventType.BET_FIELD_RAID)
            {
                List<PParamData_One.Data_BossEventInfo> unionRaidList = PParam.FindDataList(PParam.Instance.GetAllData_BossEventInfo(),
                   v => (v.Type == (int)PParamData_One.BossEventType.BET_FIELD_UNIONRAID));
                for (int i = 0; i < unionRaidList.Count; ++i)
                {
                    needEventIDs.Add(unionRaidList[i].ID);
                }
            }

            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqBossEvents((byte)eventType, needEventIDs, (bossEventdataList) =>
            {
                Manager.Instance.HideNetworkResponse();
                for (int i = 0; i < bossEventdataList.Count; ++i)
                {
                    Account.Instance.BossEventContainer.EventInfoUpdate(bossEventdataList[i]);
                    // The check uses the requested eventType, not each result's own type. A
                    // BET_FIELD_RAID request therefore updates badges for the appended union raid
                    // results too.
                    if (eventType == PParamData_One.BossEventType.BET_FIELD_RAID || eventType == PParamData_One.BossEventType.BET_FIELD_UNIONRAID)
                    {
                        FieldRaid.UpdateBadge(bossEventdataList[i]);
                    }
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Unlike Req_BossEvents, the selection ignores the type. Any row with EventGroup &gt; 0
        /// whose NotifyAlliance is 0 or equals the player's alliance is requested. eventType is
        /// only sent as a byte and used for nothing else here.
        /// </summary>
        public static void Req_BossOntimeEvent(PParamData_One.BossEventType eventType, Action callback)
        {
            List<int> needEventIDs = new List<int>();
            List<PParamData_One.Data_BossEventInfo> gorupData = PParam.FindDataList(PParam.Instance.GetAllData_BossEventInfo(),
                t => (t.EventGroup > 0) && (t.NotifyAlliance.Equals((int)Account.Instance.CurrentAlliance) || t.NotifyAlliance == 0));
            foreach (PParamData_One.Data_BossEventInfo data in gorupData)
            {
                needEventIDs.Add(data.ID);
            }

            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqBossEvents((byte)eventType, needEventIDs, (bossEventdataList) =>
            {
                Manager.Instance.HideNetworkResponse();
                for (int i = 0; i < bossEventdataList.Count; ++i)
                {
                    Account.Instance.BossEventContainer.EventInfoUpdate(bossEventdataList[i]);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Clears the shop container before sending, so the old goods are gone even while the
        /// request is still pending.
        /// </summary>
        public static void Req_GetShopGoodsList(int shopID, Action callback)
        {
            Account.Instance.ShopDataContainer.Clear();

            List<int> needTabIDs = new List<int>();
            PParamData_One.Data_ShopBase dataShopBase = PParam.Instance.GetData_ShopBase(shopID);
            // TabIDs is a comma-separated list, so "3,7" gives the tabs [3, 7]. Each piece goes
            // through Utility.IntParse before being added.
            string[] needTabIDStrs = dataShopBase.TabIDs.Split(',');
            for (int i = 0; i < needTabIDStrs.Length; ++i)
            {
                int tabID = Utility.IntParse(needTabIDStrs[i]);
                needTabIDs.Add(tabID);
            }

            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqGetShopGoodsList(needTabIDs, (error_result, shopGoodsList, shopAdGoodsList) =>
            {
                Manager.Instance.HideNetworkResponse();
                // A non-success result is only logged. The returned lists are still passed to
                // UpdateShopGoodsList, and the callback still runs.
                if (error_result != Shared.Error_Shop.SUCCESS)
                {
                    Logger.error("상점리스트 요청 결과 실패{0}", error_result);
                }

                Shop.UpdateShopGoodsList(shopGoodsList, true, shopAdGoodsList);


                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Handles only BET_FIELD events. The container is updated before the UI and mode checks,
        /// so the stored state stays current even off the field. Messages and the window refresh
        /// happen only with a ready UI in Field or GuildTerritory mode.
        /// </summary>
        public static void Received_BossEvent(Shared.BossEventData data)
        {
            PParamData_One.Data_BossEventInfo eventInfo = PParam.Instance.GetData_BossEventInfo(data.BossEventID);
            if (eventInfo.Type != (int)PParamData_One.BossEventType.BET_FIELD)
            {
                return;
            }

            BossEventInfo updated = Account.Instance.BossEventContainer.EventInfoUpdate(data);

            if (Manager.Instance.IsReadyWorldUI() == false) return;
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory) return;

            // Shows the spawn message only when the updated state is Open and StartMessageID is
            // positive. The monster's name from the Monster table fills the message.
            if (updated.EventState == BossEventState.Open)
            {
                if (eventInfo.StartMessageID > 0)
                {
                    string name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, eventInfo.MonsterID);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(eventInfo.StartMessageID, name);

                    // The spawn sound plays only for events whose NoticeMessageID is
                    // SM_WINDOW_SYSTEM_MESSAGE_80, even though the message pushed here is the
                    // start message.
                    if(eventInfo.NoticeMessageID == (int)PParamData_One._ID_TextTable.SM_WINDOW_SYSTEM_MESSAGE_80)
                    {
                        SoundHelper.startSound("SndUI_Field_Boss_spawn");
                    }
                }
            }

            RefreshUI();
        }

        /// <summary>
        /// Pushes the countdown notice. Unlike Received_BossEvent, the UI and mode checks run
        /// before the table lookup, and the container is never touched.
        /// </summary>
        public static void Received_BossEventMsgNotify(int bossEventID, int remainSec)
        {
            if (Manager.Instance.IsReadyWorldUI() == false) return;
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory) return;
            PParamData_One.Data_BossEventInfo eventInfo = PParam.Instance.GetData_BossEventInfo(bossEventID);
            if (eventInfo.Type != (int)PParamData_One.BossEventType.BET_FIELD)
            {
                return;
            }

            if (eventInfo.NoticeMessageID > 0)
            {
                string name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, eventInfo.MonsterID);
                // remainSec / 60 is integer division done before Floor, and the result is clamped
                // to at least 1. For example, 45 s gives 0, which is raised to 1, and 130 s gives
                // 2.
                int min = (int)Mathf.Floor(remainSec / 60);
                min = Math.Max(min, 1);
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(eventInfo.NoticeMessageID, min, name);
                if(eventInfo.NoticeMessageID == (int)PParamData_One._ID_TextTable.SM_WINDOW_SYSTEM_MESSAGE_80)
                {
                    SoundHelper.startSound("SndUI_Field_Boss_spawn");
                }

            }
        }

        /// <summary>
        /// When isKilled is true, the end message is shown; otherwise the runaway message is shown.
        /// Each is pushed only if its id is positive, with the monster name as its argument.
        /// </summary>
        public static void Received_BossEventEndMsg(int bossEventID, bool isKilled)
        {
            if (Manager.Instance.IsReadyWorldUI() == false) return;
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field && SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory) return;
            PParamData_One.Data_BossEventInfo eventInfo = PParam.Instance.GetData_BossEventInfo(bossEventID);
            if (eventInfo.Type != (int)PParamData_One.BossEventType.BET_FIELD)
            {
                return;
            }

            if (isKilled)
            {
                if (eventInfo.EndMessageID > 0)
                {
                    string name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, eventInfo.MonsterID);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(eventInfo.EndMessageID, name);
                }
            }
            else
            {
                if (eventInfo.RunawayMessageID > 0)
                {
                    string name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, eventInfo.MonsterID);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(eventInfo.RunawayMessageID, name);
                }
            }
        }

    }
}
