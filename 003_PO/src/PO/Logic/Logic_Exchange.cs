/*
 * Opens the exchange window from the world main UI and wraps three exchange requests to the game
 * server. `prepare` must run first, because it stores the sender in a static field that every
 * request method uses. Each request shows a network-response indicator before sending and hides it
 * first thing in the response lambda. On success, the response's currency costs and items are
 * applied to local state before the caller's callback runs. On failure, a notice box shows a text
 * picked by error code. The piece-item request also shields the exchange window and rebuilds the
 * etc widget's item area after any result.
 */
using Shared;
using System;
using System.Collections.Generic;
using TextTable = PParam3.PParamData_One._ID_TextTable;
using IMS_Action_ID = PParam3.PParamData_One._ID_IMS_Action_ID;

namespace PO.Logic
{
    public static partial class Logic_Exchange
    {
        /// <summary>
        /// Shared by the request methods in both partial files of this class; it stays null until
        /// `prepare` assigns it, so any `Req` method called earlier dereferences null.
        /// </summary>
        static PO.Network.IGameSender _game_sender;

        /// <summary>
        /// Must run before any request method in this class; calling it again just fetches the
        /// sender again.
        /// </summary>
        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
        }

        /// <summary>
        /// Opens the exchange window on the tab taken from the item's sub-category, then points the
        /// etc tab at the item's PParamID and refreshes that tab's item area; it does nothing when
        /// there is no World instance or the window is not found.
        /// </summary>
        public static void OpenViaToolTip(Item item)
        {
            var main_ui = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>();
            var win_exchange = main_ui.GetWindow<PO.UI.WinExchange>(PO.UI.WinID.Exchange);

            if (SingletonMB<World>.Instance != null && win_exchange != null)
            {
                // The tab is assigned before `Open` is called, so the tab is already set when the
                // window opens.
                win_exchange.TabCategory = (int)item.SubCategory;
                win_exchange.Open(PO.UI.WinID.NONE, true);

                // A static field, so the value is seen through the class rather than one widget
                // instance; it is set before `InitHaveItemArea` so the refresh can read it.
                PO.UI.WigExchangeEtc.TargetPParam = item.PParamID;
                var tab_etc = win_exchange.FindWidgetInChildren<PO.UI.WigExchangeEtc>();
                if (tab_etc != null)
                    tab_etc.InitHaveItemArea(true);
            }
        }

        /// <summary>
        /// Same guard as `OpenViaToolTip`, but opens the window on whatever tab it already has and
        /// selects no item.
        /// </summary>
        public static void OpenExchangeWindow()
        {
            var main_ui = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>();
            var win_exchange = main_ui.GetWindow(PO.UI.WinID.Exchange);

            if (SingletonMB<World>.Instance != null && win_exchange != null)
            {
                win_exchange.Open(PO.UI.WinID.NONE, true);
            }
        }

        // 금액표시
        public static void Req_ExtraExchangePurchaseInfo(Action<List<ExtraExchangeHistory>> callback)
        {
            // Hands the server's history list straight to the caller; `callback` is invoked
            // without a null check, so callers must pass one.
            _game_sender.Req_ExtraExchangePurchaseInfo(
                (extra_exchange_hitstorys) =>
                {
                    callback(extra_exchange_hitstorys);
                }
            );
        }

        // 교환
        public static void Req_ExtraExchangedItem(int changeIndex, int exchangeCount, Action<Error_Exchange, List<ExtraExchangeHistory>> callback)
        {
            // Shown before the request; each response path hides it before anything else.
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_ExtraExchangedItem(changeIndex, exchangeCount,
                (result, items, costs, extra_exchange_hitstorys) =>
                    {
                        Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                        // The title is shared by all failure boxes; `text` stays empty on success
                        // because no box is shown.
                        string title = StringTable.GetString(TextTable.T_COMMON_NOTICE);
                        string text = string.Empty;
                        switch (result)
                        {
                            // Items 정상 반환
                            case Error_Exchange.SUCCESS:
                                {
                                    // Currency is applied before items, and both happen before the
                                    // callback, so the callback sees the updated inventory and
                                    // balances.
                                    Items.updateCurrency(costs, IMS_Action_ID.IMS_ACTION_ITEM_EXCHANGED);
                                    Items.updateItems(items, true);

                                    // The caller hears about success only; failures are reported
                                    // to the user through a message box and the callback is not
                                    // called.
                                    if (callback != null)
                                        callback(result, extra_exchange_hitstorys);
                                }
                                break;

                            // 인벤토리 부족
                            case Error_Exchange.FAILED_ITEM_STORAGE_SHORTAGE:
                                {
                                    text = StringTable.GetString(TextTable.T_MB_MESSAGE_FULLINVENTORY);
                                    // Every failure branch passes the same box arguments; only the
                                    // text differs.
                                    SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                }
                                break;

                            // 골드 부족
                            case Error_Exchange.FAILED_LACK_COST_USE_CONTENTS:
                                {
                                    text = StringTable.GetString(TextTable.T_WINDOW_BAG_SLOT_CHARGE_FAIL);
                                    SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                }
                                break;

                            // 교환가능횟수 부족
                            case Error_Exchange.FAILED_ITEM_EXCHANGE_COUNT:
                                {
                                    text = StringTable.GetString(TextTable.T_MB_MASSAGE_EXCHANGE_ETC_LIMIT_OVER);
                                    SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                }
                                break;

                            // A result matching none of these cases only hides the indicator: no
                            // box appears and no callback runs.
                            case Error_Exchange.FAILED_ETC:
                                {
                                    text = StringTable.GetString(TextTable.T_MB_MESSAGE_FRIEND_UNKNOWNERROR);
                                    SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                    break;
                                }
                        }
                    }
                );
        }

        // 아이템에 필요한 + 파편아이템 정보 반환
        public static void RequestExchangedPieceItem(int consumePParm, int targetPParm, int exchangeCnt, Action callback)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            // Captured by the response lambda, which unlocks this widget on failure and refreshes
            // it on every result.
            var wig_exchange_etc = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWidget<PO.UI.WigExchangeEtc>();
            var parent_window = wig_exchange_etc.GetParentWindow() as PO.UI.WinExchange;
            if (parent_window != null)
            {
                // The shield is raised only when the widget's parent is a `WinExchange`; otherwise
                // the request goes out without it.
                parent_window.SetShield(true);
            }

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_ExchangedPieceItem(consumePParm, targetPParm, exchangeCnt,
                (result, items, costs) =>
                {
                    Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                    string title = StringTable.GetString(TextTable.T_COMMON_NOTICE);
                    string text = string.Empty;

                    switch (result)
                    {
                        // Items 정상 반환
                        case Error_Exchange.SUCCESS:
                            {
                                // Same success order as the extra exchange: currency, then items,
                                // then the callback.
                                Items.updateCurrency(costs, IMS_Action_ID.IMS_ACTION_ITEM_EXCHANGED);
                                Items.updateItems(items, true);

                                if (callback != null)
                                {
                                    callback();
                                }
                            }
                            break;

                        // 인벤토리 부족
                        case Error_Exchange.FAILED_ITEM_STORAGE_SHORTAGE:
                            {
                                text = StringTable.GetString(TextTable.T_MB_MESSAGE_FULLINVENTORY);
                                SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                                // Only the failure branches unlock the widget; the success path
                                // leaves its lock state unchanged.
                                wig_exchange_etc.UnLockWidget();
                            }
                            break;

                        // 골드 부족
                        case Error_Exchange.FAILED_LACK_COST_USE_CONTENTS:
                            {
                                text = StringTable.GetString(TextTable.T_WINDOW_BAG_SLOT_CHARGE_FAIL);
                                SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                                wig_exchange_etc.UnLockWidget();
                            }
                            break;

                        case Error_Exchange.FAILED_ETC:
                            {
                                text = StringTable.GetString(TextTable.T_MB_MESSAGE_FRIEND_UNKNOWNERROR);
                                SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, text, PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                                wig_exchange_etc.UnLockWidget();
                            }
                            break;
                    }

                    // Runs after every result, including after the success callback, so the chosen
                    // material is always cleared and the have-item area rebuilt from the updated
                    // inventory.
                    PO.UI.WigExchangeEtc.MaterialItem = null;
                    wig_exchange_etc.InitHaveItemArea(true);
                }
            );
        }
    }
}
