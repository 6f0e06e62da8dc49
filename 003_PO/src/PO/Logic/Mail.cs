/*
 * Client-side mailbox logic that fetches personal, account, server and advertisement mail through
 * the game sender and caches it in Account.Instance.MailContainer. It handles pushed new-mail
 * notices, single and bulk reward claims, and ad-gated rewards, then keeps the mail window and the
 * mail badges in step with the container. prepare must run before any request, because every
 * request goes through _game_sender. The claim methods set static flags (_openPackage,
 * _rewardOpenType, _rewardStartGrade, _mailRecPopup) before sending, and ReceiverResult reads them
 * to pick which reward popup to show and then clears them. Each network wait is bracketed by
 * ShowNetworkResponse and HideNetworkResponse, and the Hide call often sits in a different method
 * or callback from the Show call.
 */
using UnityEngine;
using PO.Network;
using PO.UI;
using Shared;
using System;
using System.Collections.Generic;
using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;
using ID_IMS_Action_ID = PParam3.PParamData_One._ID_IMS_Action_ID;

namespace PO.Logic
{
    using MailData = Shared.MailData;
    using ServerMailData = Shared.ServerMailData;
    public static class Mail
    {
        /// <summary>
        /// Null until prepare runs; every Request and Req method dereferences it without a check.
        /// </summary>
        private static IGameSender _game_sender;
        
        /// <summary>
        /// Read only by ReceiverResult, which casts it to ID_IMS_Action_ID and passes it to
        /// Items.updateCurrency with the reward costs.
        /// </summary>
        public static int Mail_Recv_ActionID { get; set; }

        /// <summary>
        /// Must be called before any request method; otherwise _game_sender is null and the first
        /// request throws.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Interface.sender<IGameSender>();
        }
        
        /// <summary>
        /// Forwards the frame's elapsed time to the mail container, which keeps its own time-based
        /// state.
        /// </summary>
        public static void Update(float elapsed_time)
        {
            Account.Instance.MailContainer.Update(elapsed_time);
        }

        #region Open WinMail

        /// <summary>
        /// Set to true by _openWinMail and never reset in this class. Send_NewServerMailInfo and
        /// Send_NewMailInfo check it first, so before the window has ever been opened they skip the
        /// window lookup and redraw.
        /// </summary>
        public static bool OpenMailWindow = false;

        /// <summary>
        /// Uses the Mail packet lock as a throttle. If the lock is free, it takes the lock for 2f,
        /// fetches the personal list, then the server list, and opens the window only after both
        /// answers arrive. A second call while the lock still holds opens the window at once with
        /// the cached container data and sends nothing.
        /// </summary>
        public static void OpenWinMail()
        {
            if (!PacketChecker.Instance.IsLock(PacketCheckType.Mail))
            {
                PacketChecker.Instance.Lock(PacketCheckType.Mail, 2f);
                
                // The server-list request is made inside the personal-list callback, so the two
                // requests run one after the other, and the window opens only after both have
                // answered.
                RequestGetMailList(() =>
                {
                    RequestGetServerMailList(() =>
                    {
                        _openWinMail();
                    });
                });
            }
            else
            {
                _openWinMail();
            }
        }
        
        /// <summary>
        /// Sets the flag before the redraw so later pushed mail knows the window has been opened.
        /// RefreshUI returns quietly if the window object cannot be found.
        /// </summary>
        static void _openWinMail()
        {
            OpenMailWindow = true;
            RefreshUI();
        }
        #endregion

        #region 우편함 리스트
        /// <summary>
        /// Shows the network indicator; ReceiverMailDataList hides it when the list arrives. The
        /// callback is handed to the sender and runs after the response.
        /// </summary>
        public static void RequestGetMailList(Action callback)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqGetMailList(callback);
        }

        /// <summary>
        /// Handler for the personal and account list. It adds the advertisement mails, then the
        /// normal mails, then stores the totals. In Send_NewMailInfo the IntPair's First holds the
        /// hero count and Second holds the account count.
        /// </summary>
        public static void ReceiverMailDataList(List<MailData> mail_data_list, List<AdvertiseMailData> advertiseMailDataList, IntPair totalCount)
        {
            Manager.Instance.HideNetworkResponse();
            // Clearing DumpMail stops RefreshBadgeAndButton from forcing the Always badge state,
            // unless a caller passes dumpMail explicitly.
            Account.Instance.MailContainer.DumpMail = false;
            Account.Instance.MailContainer.AddAdvertiseMailList(advertiseMailDataList);
            Account.Instance.MailContainer.AddMailList(mail_data_list);
            Account.Instance.MailContainer.SetMailTotalCount(totalCount);
        }
        #endregion

        #region 서버 우편함 리스트
        public static void RequestGetServerMailList(Action callback)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqGetServerMailList(callback);
        }
        
        /// <summary>
        /// Server-list counterpart of ReceiverMailDataList; the server total is a single int, not a
        /// pair.
        /// </summary>
        public static void ReceiverServerMailDataList(List<ServerMailData> mail_data_list, int totalCount)
        {
            Manager.Instance.HideNetworkResponse();
            Account.Instance.MailContainer.DumpMail = false;
            Account.Instance.MailContainer.AddServerMailList(mail_data_list);
            Account.Instance.MailContainer.SetServerMailTotalCount(totalCount);
        }
        #endregion
        
        #region 알림 우편함 리스트-Server Notice
        /// <summary>
        /// Handles a server mail pushed by the server. A MailIdx already in the container is
        /// ignored, so a repeated push neither adds a duplicate nor bumps the total twice.
        /// </summary>
        public static void Send_NewServerMailInfo(ServerMailData mail_data)
        {
            if (Account.Instance.MailContainer.GetServerMail(mail_data.MailIdx) != null)
                return;

            // A post-info row with a nonzero NoticeMessage also pushes a system message, but only
            // while the world main UI and the message deliverer both exist.
            var postInfo = PParam.Instance.GetData_PostInfo(mail_data.PostInfoPParamID);
            if ( postInfo != null && postInfo.NoticeMessage != 0)
            {
                var worldMainUI = SingletonMB<World>.Instance.getMainUI();
                if(SingletonMB<World>.Instance.SystemMsgDeliverer != null && worldMainUI != null)
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(postInfo.NoticeMessage);
            }
            
            Account.Instance.MailContainer.AddServerMail(mail_data);
            SoundHelper.startSound("SndUI_Mail_New");
            
            // The total is bumped locally instead of being fetched again; a total of 5 becomes 6
            // after one new mail.
            int totalCount = Account.Instance.MailContainer.ServerTotalCount;
            
            totalCount++;
            Account.Instance.MailContainer.SetServerMailTotalCount(totalCount);
            
            RefreshBadgeAndButton();
            
            // The window is redrawn only if it has been opened at least once and is currently
            // active; otherwise only the badges change.
            if (!OpenMailWindow)
                return;

            var currentWinMail = GetWinMailUI();
            
            if (currentWinMail == null || !currentWinMail.IsActive())
                return;

            RefreshUI();
        }

        #endregion
        
        #region 알림 우편함 리스트-보상 받기 전 우편
        /// <summary>
        /// Handles a pushed personal or account mail. It uses the same duplicate guard and notice
        /// message as the server version, but updates a pair of totals.
        /// </summary>
        public static void Send_NewMailInfo(MailData mail_data)
        {
            if (Account.Instance.MailContainer.GetMail(mail_data.MailIdx) != null)
                return;

            var postInfo = PParam.Instance.GetData_PostInfo(mail_data.PostInfoPParamID);
            if ( postInfo != null && postInfo.NoticeMessage != 0)
            {
                var worldMainUI = SingletonMB<World>.Instance.getMainUI();
                if(SingletonMB<World>.Instance.SystemMsgDeliverer != null && worldMainUI != null)
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(postInfo.NoticeMessage);
            }

            Account.Instance.MailContainer.AddMail(mail_data);
            SoundHelper.startSound("SndUI_Mail_New");
            
            // Takes the current hero and account totals and adds one to the side the mail belongs
            // to. For example, hero 3 and account 2 with an account mail give (3, 3).
            IntPair tc = new IntPair
            {
                First = Account.Instance.MailContainer.HeroTotalCount,
                Second = Account.Instance.MailContainer.AccountTotalCount
            };
            if (mail_data.BelongsToAccount)
                tc.Second++;
            else
                tc.First++;
            Account.Instance.MailContainer.SetMailTotalCount(tc);
            
            RefreshBadgeAndButton();

            if (!OpenMailWindow)
                return;

            var currentWinMail = GetWinMailUI();
            
            if (currentWinMail == null || !currentWinMail.IsActive())
                return;

            // CurrentTab is cast to int and then to bool, so a tab whose value is 0 matches mail
            // with BelongsToAccount false, and any nonzero tab value matches account mail. Mail
            // for the other side updates only the badges and leaves the visible list alone.
            if (mail_data.BelongsToAccount != Convert.ToBoolean((int)currentWinMail.CurrentTab))
                return;

            RefreshUI();
        }
        #endregion

        #region 개별 우편 보상받기
        /// <summary>
        /// Claims one personal or account mail. An unknown mail_idx returns with no request and no
        /// message. Every reward is checked for capacity first; the first reward that would
        /// overflow shows a popup and cancels the whole claim before anything is sent.
        /// </summary>
        public static void ReqReceiveMail(long mail_idx, Action completedCallback = null)
        {
            var mailData = Account.Instance.MailContainer.GetMail(mail_idx);
            if (mailData == null)
                return;
            
            for (var i = 0; i < mailData.Data.Rewards.Count; i++)
            {
                var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)mailData.Data.Rewards[i].Type, mailData.Data.Rewards[i].Param);
                // Resetting _mailRecPopup matters in multi-reward mail. If reward 0 set it to true
                // and reward 1 is full, the flag must not stay set for a later, unrelated
                // ReceiverResult.
                if (CheckAndPopupInventoryFull(costType, mailData.Data.Rewards[i].Param))
                {
                    _mailRecPopup = false;
                    return;
                }
                
                // Mail with more than one reward gets the list popup in ReceiverResult. A single
                // reward may instead open a package.
                if(mailData.Data.Rewards.Count > 1)
                {
                    _mailRecPopup = true;
                }
                else
                {
                    // The package path applies only to a single item reward that has
                    // unidentified-item data. A nonzero IsMailOpenType later opens the random-open
                    // UI at StartGrade, and zero shows an item list box.
                    if (costType == CurrencyType.Item)
                    {
                        var itemInfo = PParam.Instance.GetData_UnidentifiedItemInfo(mailData.Data.Rewards[i].Param);
                        if (itemInfo != null)
                        {
                            _openPackage = true;
                            _rewardOpenType = itemInfo.IsMailOpenType;
                            _rewardStartGrade = itemInfo.StartGrade;
                        }
                    }
                }
            }
            
            Manager.Instance.ShowNetworkResponse();
            // Runs after the server acknowledges the claim. The container is updated before the
            // badges are recomputed, so the badge counts already reflect the claimed mail.
            _game_sender.ReqReceiveMail(mail_idx, () =>
            {
                Manager.Instance.HideNetworkResponse();

                Account.Instance.MailContainer.ReceiveMail(mail_idx);
                RefreshBadgeAndButton();
                // The caller's callback runs only when the mail window exists and is active. When
                // the window exists but is inactive, the camera control area of an open
                // RandomOpenUI is hidden instead. With no callback, neither happens.
                if (completedCallback != null)
                {
                    var currentWinMail = GetWinMailUI();
                    if (currentWinMail != null)
                    {
                        if (currentWinMail.IsActive())
                        {
                            completedCallback();
                        }
                        else
                        {
                            var worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
                            var randomOpenUI = worldMainUI.GetUI<RandomOpenUI>(Manager.Layer.MIDDLE, "UIPrefab_RandomOpenUI");
                            if(randomOpenUI != null)
                                randomOpenUI.HideCameraControlArea();  
                        }
                    }
                }
                
                // Only a MailReceiveResult popup that already exists (ReceiverResult creates one)
                // gets its title and description set, from string IDs 297014 and 297015.
                var winMailRecUI = SingletonMB<World>.Instance.getMainUI()
                    .GetUI<MailReceiveResult>(Manager.Layer.MIDDLE, "UIPrefab_MailReceiveResult");
                if (winMailRecUI != null)
                {
                    winMailRecUI.SetText(StringTable.GetString(297014), StringTable.GetString(297015));
                }
            });
        }

        #endregion

        #region 개별 서버 우편 보상받기
        /// <summary>
        /// Server-mail version of ReqReceiveMail. It has the same capacity pre-check, the same
        /// popup flags and the same response handling, but uses the server-mail container calls.
        /// </summary>
        public static void ReqReceiveServerMail(long mail_idx, Action completedCallback = null)
        {
            var mailData = Account.Instance.MailContainer.GetServerMail(mail_idx);
            if (mailData == null)
                return;

            for (var i = 0; i < mailData.Data.Rewards.Count; i++)
            {
                var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)mailData.Data.Rewards[i].Type, mailData.Data.Rewards[i].Param);
                if (CheckAndPopupInventoryFull(costType, mailData.Data.Rewards[i].Param))
                {
                    _mailRecPopup = false;
                    return;
                }
                
                if(mailData.Data.Rewards.Count > 1)
                {
                    _mailRecPopup = true;
                }
                else
                {
                    if (costType == CurrencyType.Item)
                    {
                        var itemInfo = PParam.Instance.GetData_UnidentifiedItemInfo(mailData.Data.Rewards[i].Param);
                        if (itemInfo != null)
                        {
                            _openPackage = true;
                            _rewardOpenType = itemInfo.IsMailOpenType;
                            _rewardStartGrade = itemInfo.StartGrade;
                        }
                    }
                }
            }
            
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqReceiveServerMail(mail_idx, () =>
            {
                Manager.Instance.HideNetworkResponse();

                Account.Instance.MailContainer.ReceiveServerMail(mail_idx);
                RefreshBadgeAndButton();
                if (completedCallback != null)
                {
                    var currentWinMail = GetWinMailUI();
                    if (currentWinMail != null)
                    {
                        if (currentWinMail.IsActive())
                        {
                            completedCallback();
                        }
                        else
                        {
                            var worldMainUI = Manager.Instance.GetUIBase<WorldMainUI>();
                            var randomOpenUI = worldMainUI.GetUI<RandomOpenUI>(Manager.Layer.MIDDLE, "UIPrefab_RandomOpenUI");
                            if(randomOpenUI != null)
                                randomOpenUI.HideCameraControlArea();  
                        }

                    }
                }
                
                var winMailRecUI = SingletonMB<World>.Instance.getMainUI()
                    .GetUI<MailReceiveResult>(Manager.Layer.MIDDLE, "UIPrefab_MailReceiveResult");
                if (winMailRecUI != null)
                {
                    winMailRecUI.SetText(StringTable.GetString(297014), StringTable.GetString(297015));
                }
            });
        }
        #endregion

        #region 개별 광고 우편 보상받기
        /// <summary>
        /// Claims an advertisement mail, looked up by its post-info pparam ID. The capacity
        /// pre-check and popup flags match the other claims, and the rewards are paid only after
        /// the advertise start/end handshake, with or without playing an ad.
        /// </summary>
        public static void ReqReceiveAdvertiseMail(int advertiseMailPparam, Action<AdvertiseData> completedCallback = null)
        {
            var advertiseMailData = Account.Instance.MailContainer.GetAdvertiseMail(advertiseMailPparam);
            if (advertiseMailData == null)
                return;
            
            // Reward params are collected only for multi-reward mails. A single-reward mail sends
            // an empty list to Req_EndAdvertise.
            List<int> rewardIDs = new List<int>();
            for (var i = 0; i < advertiseMailData.Rewards.Count; i++)
            {
                var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)advertiseMailData.Rewards[i].Type, advertiseMailData.Rewards[i].Param);
                if (CheckAndPopupInventoryFull(costType, advertiseMailData.Rewards[i].Param))
                {
                    _mailRecPopup = false;
                    return;
                }
                
                if(advertiseMailData.Rewards.Count > 1)
                {
                    _mailRecPopup = true;
                    rewardIDs.Add(advertiseMailData.Rewards[i].Param);
                }
                else
                {
                    if (costType == CurrencyType.Item)
                    {
                        var itemInfo = PParam.Instance.GetData_UnidentifiedItemInfo(advertiseMailData.Rewards[i].Param);
                        if (itemInfo != null)
                        {
                            _openPackage = true;
                            _rewardOpenType = itemInfo.IsMailOpenType;
                            _rewardStartGrade = itemInfo.StartGrade;
                        }
                    }
                }
            }
            Manager.Instance.ShowNetworkResponse();
            // Asks whether the ad may be skipped. When it may, the player confirms a notice and
            // the start and end requests are sent without playing an ad. Otherwise an ad is played
            // between the start and end requests.
            AdReward.Req_AdvertiseSkipData((Shared.AdvertiseSkipMessage skipMsg, AdvertiseSkipData skipData) =>
            {
                Manager.Instance.HideNetworkResponse();
                
                if (skipMsg == AdvertiseSkipMessage.AD_SUCCESS && skipData.IsSkip)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(_ID_TextTable.T_POPUP_DESC_AD_SKIP_02),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980)
                        .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
                        {
                            // This indicator stays up on success; the Req_EndAdvertise callback in
                            // _ReceiveAdMailItemList hides it. A failed start hides it here.
                            Manager.Instance.ShowNetworkResponse();
                            AdReward.Req_StartAdvertise(advertiseMailData.advertiseData, (adDataMessage, serialKey) =>
                            {
                                if (adDataMessage == Shared.AdvertiseMessage.AD_SUCCESS)
                                {
                                    _ReceiveAdMailItemList(advertiseMailData, serialKey, rewardIDs, completedCallback);
                                }
                                else
                                {
                                    Manager.Instance.HideNetworkResponse();
                                    _ShowErrorMessage(adDataMessage);
                                }
                            });
                        });
                }
                else
                {
                    Manager.Instance.ShowNetworkResponse();
                    AdReward.Req_StartAdvertise(advertiseMailData.advertiseData, (adDataMessage, serialKey) =>
                    {
                        if (adDataMessage == Shared.AdvertiseMessage.AD_SUCCESS)
                        {
                            Manager.Instance.HideNetworkResponse();
                            // Replaces the plain indicator with a differently configured one while
                            // the ad plays.
                            Manager.Instance.ShowNetworkResponse(false, true);
                            SingletonMB<AdManager>.Instance.PlayAd(eAdType.MailBox, (eAdResponState adErrorResult) =>
                            {
                                if (adErrorResult == eAdResponState.play_success)
                                {
                                    // After a successful play, the end request is delayed by
                                    // AD_VIEWING_COMPLETE_PACKET_DELAY_TIME. The return below
                                    // leaves the indicator up until _ReceiveAdMailItemList's
                                    // response hides it.
                                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(
                                        SharedConstants.AD_VIEWING_COMPLETE_PACKET_DELAY_TIME, () =>
                                        {
                                            _ReceiveAdMailItemList(advertiseMailData, serialKey, rewardIDs,
                                                completedCallback);
                                        });
                                    return;
                                }
                                
                                // Any result other than play_success ends the wait. play_fail gets
                                // its own message, and every other result gets the generic
                                // unknown-error message.
                                Manager.Instance.HideNetworkResponse();
                                if (adErrorResult == eAdResponState.play_fail)
                                {
                                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PLAY_FAIL),
                                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                    return;
                                }
                                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR),
                                    eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                            });
                        }
                        else
                        {
                            Manager.Instance.HideNetworkResponse();
                            _ShowErrorMessage(adDataMessage);
                        }
                    });
                }
            });
        }
        
        /// <summary>
        /// Sends the end request with the serialKey returned by the start request. On success it
        /// stores the returned AdvertiseData on the cached mail, shows the mail's rewards in an
        /// item-list popup with an effect, and passes the new data to the callback.
        /// </summary>
        static void _ReceiveAdMailItemList(AdvertiseMailData advertiseMailData, int serialKey, List<int> rewardIDs, System.Action<AdvertiseData> completedCallback = null)
        {
            AdReward.Req_EndAdvertise(advertiseMailData.advertiseData, serialKey, rewardIDs,
                (Shared.AdvertiseMessage adEndResultMessage, AdvertiseData advertiseData) =>
                {
                    Manager.Instance.HideNetworkResponse();
                    if (adEndResultMessage == Shared.AdvertiseMessage.AD_SUCCESS)
                    {
                        // This relies on the mail still being in the container under
                        // advertiseMailData.PostInfoPParamID, because the lookup result is
                        // dereferenced directly.
                        Account.Instance.MailContainer.GetAdvertiseMail(advertiseMailData.PostInfoPParamID).advertiseData = advertiseData;

                        var itemListFrame = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
                        itemListFrame.setTitleAndDesc(_ID_TextTable.T_COMMON_NOTICE, _ID_TextTable.T_WINDOW_RELIC_GET_ITEM);
                        itemListFrame.SetData(advertiseMailData.Rewards);
                        itemListFrame.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");

                        if (completedCallback != null)
                            completedCallback(advertiseData);
                    }
                    else
                    {
                        Manager.Instance.HideNetworkResponse();
                        _ShowErrorMessage(adEndResultMessage);
                    }
                });
        }

        /// <summary>
        /// Maps advertise failure codes to notice boxes. A code with no case here, including
        /// AD_SUCCESS, shows nothing.
        /// </summary>
        static void _ShowErrorMessage(AdvertiseMessage message)
        {
            switch (message)
            {
                case Shared.AdvertiseMessage.AD_FAILED:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_ALREADY_WATCHED:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_ALREADY_WATCHED),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_OVER_WATCH_COUNT:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_OVER_WATCH_COUNT),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAILED_NOT_MATCH_KEY:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_MATCH_KEY),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAILED_NOT_EXIST_ADTYPE:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_EXIST_ADTYPE),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_COLLTIME:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), 
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_STILL_COOLTIME),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_WATCHED_TIME:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_EXCESSIVE_LENGTH),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_HERO_DEATH:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_CHARACTER_DEATH),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
            }
        }
        #endregion

        #region 개별 서버과 일반 우편 전체 받기
        /// <summary>
        /// Claims every eligible mail of one kind in a single request: the Server type uses the
        /// server-mail calls, and any other type uses the personal and account calls filtered by
        /// givenType. An empty list and a list where nothing can fit each get their own notice and
        /// send nothing.
        /// </summary>
        public static void ReqReceiveMail_All(MailType givenType)
        {
            if (givenType == MailType.Server)
            {
                var mailList = Account.Instance.MailContainer.GetAllReceiveServerMailList(givenType);
                if (mailList.Count <= 0)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_FAIL),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                
                // Drops mails that have any reward which cannot fit right now, so the request
                // carries only the indexes expected to succeed.
                var enableMailList = GetEnableServerMailList(mailList);
                if (enableMailList.Count <= 0)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_POPUP_RECEIPT_FAIL_1),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                
                Manager.Instance.ShowNetworkResponse();

                List<long> mailIndexList = new List<long>();
                for (var i = 0; i < enableMailList.Count; i++)
                {
                    mailIndexList.Add(enableMailList[i].MailIdx);
                }

                // Set before sending so the ReceiverResult that follows a successful bulk claim
                // shows the result list. Every failure path below clears it.
                _mailRecPopup = true;
                _game_sender.ReqReceiveServerMail_All(mailIndexList, (Shared.ErrorResult errorResult, List<long> resMailIdxs) =>
                {
                    Manager.Instance.HideNetworkResponse();
                    
                    // A storage shortage with zero mails received is reported as a full inventory.
                    // A shortage with some mails received falls through and is treated as a
                    // partial success. Any other error is only logged.
                    if (errorResult != Shared.ErrorResult.SUCCESS)
                    {
                        // 메일을 받다가 보니 리스트는 있는데 하나도 수령을 못하는 경우가 존재함. (예. 인벤토리 꽉참) 에러띄워주기
                        if (errorResult == Shared.ErrorResult.FAILED_ITEM_STORAGE_SHORTAGE)
                        {
                            if(resMailIdxs.Count == 0)
                            {
                                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FULLINVENTORY),
                                    eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                _mailRecPopup = false;
                                return;
                            }
                        }
                        else
                        {
                            Logger.error("통합 우편 모두 받기 실패, errorResult:{0}", errorResult);
                            _mailRecPopup = false;
                            return;
                        }
                    }
                    var winMailRecUI = SingletonMB<World>.Instance.getMainUI()
                        .GetUI<MailReceiveResult>(Manager.Layer.MIDDLE, "UIPrefab_MailReceiveResult");
                    if (winMailRecUI != null)
                    {
                        // Compares the server's count against the unfiltered mailList, not
                        // enableMailList. With 5 claimable mails, 1 filtered out and 4 received, 5
                        // is not 4, so the partial-complete text is chosen.
                        int messageId = (mailList.Count == resMailIdxs.Count) ? (int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_COMPLETE : (int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_PART_COMPLETE;
                        winMailRecUI.SetText(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE), StringTable.GetString(messageId));
                    }
                    
                    // The list is fetched again instead of removing entries locally, so the
                    // container matches whatever the server actually accepted before the redraw.
                    RequestGetServerMailList(() =>
                    {
                        RefreshUI();
                    });
                });
            }
            else
            {
                // Non-server branch, filtered by givenType (for example Hero or Account). Its flow
                // and response handling match the server branch.
                var mailList = Account.Instance.MailContainer.GetAllReceiveMailList(givenType);
                if (mailList.Count <= 0)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_FAIL),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                var enableMailList = GetEnableMailList(mailList);
                if (enableMailList.Count <= 0)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_POPUP_RECEIPT_FAIL_1),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                
                Manager.Instance.ShowNetworkResponse();
                
                List<long> mailIndexList = new List<long>();
                for(var i = 0; i < enableMailList.Count; i++)
                {
                    mailIndexList.Add(enableMailList[i].MailIdx);
                }
                
                _mailRecPopup = true;
                _game_sender.ReqReceiveMail_All(mailIndexList, (Shared.ErrorResult errorResult, List<long> resMailIdxs) =>
                {
                    Manager.Instance.HideNetworkResponse();
                    
                    if (errorResult != Shared.ErrorResult.SUCCESS)
                    {
                        // 메일을 받다가 보니 리스트는 있는데 하나도 수령을 못하는 경우가 존재함. (예. 인벤토리 꽉참) 에러띄워주기
                        if (errorResult == Shared.ErrorResult.FAILED_ITEM_STORAGE_SHORTAGE)
                        {
                            if(resMailIdxs.Count == 0)
                            {
                                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_FULLINVENTORY),
                                    eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                _mailRecPopup = false;
                                return;
                            }
                        }
                        else
                        {
                            Logger.error("우편 모두 받기 실패, errorResult:{0}", errorResult);
                            _mailRecPopup = false;
                            return;
                        }
                    }
                    var winMailRecUI = SingletonMB<World>.Instance.getMainUI()
                        .GetUI<MailReceiveResult>(Manager.Layer.MIDDLE, "UIPrefab_MailReceiveResult");
                    if (winMailRecUI != null)
                    {
                        int messageId = (mailList.Count == resMailIdxs.Count) ? (int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_COMPLETE : (int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE_PART_COMPLETE;
                        winMailRecUI.SetText(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAIL_ALLRECEIVE), StringTable.GetString(messageId));
                    }
                    
                    RequestGetMailList(() =>
                    {
                        RefreshUI();
                    });
                });
            }
        }
        #endregion

        #region 우편함 아이템 획득 팝업
        /// <summary>
        /// Set by the single-mail claim methods when the only reward is an unidentified item;
        /// ReceiverResult reads it and resets it.
        /// </summary>
        static bool _openPackage = false;

        /// <summary>
        /// The item's IsMailOpenType and StartGrade, copied for ReceiverResult. An open type of 0
        /// means an item list box, and a nonzero value means the random-open UI.
        /// </summary>
        static int _rewardOpenType = 0;
        static int _rewardStartGrade = 0;
        
        /// <summary>
        /// When true, ReceiverResult shows the MailReceiveResult list popup. It is set for
        /// multi-reward claims and bulk claims, and cleared on every failure path and after the
        /// popup is shown.
        /// </summary>
        static bool _mailRecPopup = false;
        /// <summary>
        /// Applies a reward packet to the account: currencies, items, wings, rides, fairies and
        /// costumes. It then picks the popup from the flags left by the last claim, so it depends
        /// on those flags being set before the claim request is sent.
        /// </summary>
        public static void ReceiverResult(List<CostData> costs, List<ItemData> items, List<Shared.WingData> wings, List<RideData> rides, List<CostumeData> costumes, List<FairyData> fairyDatas, List<CostSet> uiResults, List<TalismanData> talismanDatas)
        {
            for (var index = 0; index < items.Count; index++)
            {
                ItemData item = items[index];
                var item1 = PParam.Instance.GetData_Item(item.PParamID);
            }

            Items.updateCurrency(costs, (ID_IMS_Action_ID)Mail_Recv_ActionID);
            
            // Is true unless a package with a nonzero open type is being opened. _openPackage
            // false gives true, true with type 0 gives true, and true with type 2 gives false. The
            // value goes to Items.updateItems.
            var receivePackage = !_openPackage || (_openPackage && _rewardOpenType == 0);
            Items.updateItems(items, receivePackage);
            
            Wing.WingUpdate(wings, true);
            Ride.UpdateRideDataList(rides, true);
            Fairy.ResGetFairyList(fairyDatas, true);
            Costume.Send_CostumeList(costumes, true);
            // The package branch either opens the random-open UI at the stored start grade or
            // builds an item list. Talisman data takes priority over items, and items are passed
            // along with uiResults only when there are any. The package flags are reset after
            // either choice.
            if (_openPackage)
            {
                if (_rewardOpenType != 0)
                {
                    Items.OpenRandomUI(_rewardStartGrade, uiResults, items);
                }
                else
                {
                    var itemListFrame = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
                    itemListFrame.setTitleAndDesc(_ID_TextTable.T_COMMON_NOTICE, _ID_TextTable.T_WINDOW_RELIC_GET_ITEM);
                    if (talismanDatas.Count <= 0)
                    {
                        if (items.Count > 0)
                        {
                            itemListFrame.SetData(uiResults, items);
                        }
                        else
                        {
                            itemListFrame.SetData(uiResults);
                        }
                    }
                    else
                    {
                        itemListFrame.SetTalisman(talismanDatas);
                    }
                    
                    itemListFrame.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
                }
                _openPackage = false;
                _rewardOpenType = 0;
                _rewardStartGrade = 0;
            }
            else
            {
                // Without a package, a popup appears only if a claim asked for one. It is created
                // fresh from the prefab and filled with uiResults.
                if (_mailRecPopup)
                {
                    var winMailRecUI = SingletonMB<World>.Instance.getMainUI()
                        .CreateUI<MailReceiveResult>("UIPrefab_MailReceiveResult", Manager.Layer.MIDDLE);
                    winMailRecUI.SetList(uiResults);
                    
                    _mailRecPopup = false;
                }
            }
        }
        #endregion

        #region UI Refresh
        /// <summary>
        /// Returns null when the world main UI is missing or holds no mail window. Callers still
        /// check IsActive themselves when they need a visible window.
        /// </summary>
        public static WinMail GetWinMailUI()
        {
            var worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if (worldMainUI == null)
                return null;
            
            var winMail = worldMainUI.GetWindow<WinMail>(WinID.Mail);
            if (winMail == null)
                return null;

            return winMail;
        }
        /// <summary>
        /// Rebuilds the mail window's cells from the container for the current tab. Server shows
        /// server mail, Hero shows personal mail, and any other tab shows account mail plus
        /// advertisement mail when there is any and the advertise content check allows it. It then
        /// refreshes the window and the badges.
        /// </summary>
        public static void RefreshUI()
        {
            var winMail = GetWinMailUI();
            if (winMail == null)
                return;

            winMail.ClearAllCell();
            if (winMail.CurrentTab == MailType.Server)
            {
                var mailList = Account.Instance.MailContainer.GetServerMailList(winMail.CurrentTab);
                winMail.AddServerMailList(mailList);
            }
            else if (winMail.CurrentTab == MailType.Hero)
            {
                var mailList = Account.Instance.MailContainer.GetMailList(winMail.CurrentTab);
                winMail.AddMailList(mailList);
            }
            else
            {
                var mailList = Account.Instance.MailContainer.GetMailList(winMail.CurrentTab);
                var advertiseMailList = Account.Instance.MailContainer.GetAdvertiseMailList();
                            
                bool canAdvertise = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Advertise);
                // The single & evaluates both operands, which gives the same result as && for
                // these two bools.
                if (advertiseMailList.Count > 0 & canAdvertise)
                {
                    winMail.AddAdvertiseMailList(advertiseMailList, mailList);
                }
                else
                {
                    winMail.AddMailList(mailList);
                }
            }
            winMail.UIRefresh();
            RefreshBadgeAndButton();
        }

        /// <summary>
        /// 메일 수령 가능 여부를 체크하고 인벤토리가 가득찾을 경우 팝업을 띄워줍니다.
        /// </summary>
        /// <returns>가득 찼으면 true</returns>
        public static bool CheckAndPopupInventoryFull(CurrencyType costType, int itemID)
        {
            // An item's fullness comes from Items.CheckMailOpenData, which also supplies the popup
            // text. An item ID with no item data leaves isFull false, so the claim is allowed. A
            // currency is full when IsCurrencyFull says so, and its popup names the currency
            // through string ID 112273.
            if (costType == CurrencyType.Item)
            {
                bool isFull = false;
                string conditionDesc = string.Empty;
                var itemInfo = PParam.Instance.GetData_Item(itemID);
                if (itemInfo != null)
                {
                    Items.CheckMailOpenData(itemInfo, out isFull, out conditionDesc);
                }

                if (isFull)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), conditionDesc,
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return true;
                }
            }
            else
            {
                if (Account.Instance.CurrencyContainer.IsCurrencyFull(costType))
                {
                    string currencyName = StringTable.GetString(CurrencyContainer.GetCostTypeInfo(costType).Name);
                    string title = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_TITLE_RECEIPT_COSTOVER);
                    string desc = StringTable.GetString(112273, currencyName);
                    SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 인벤토리 여유공간이 있는 우편만 리스트로 만들어서 반환해줍니다.
        /// </summary>
        public static List<PO.MailData> GetEnableMailList(List<PO.MailData> mailList)
        {
            var enableMailList = new List<PO.MailData>();
            
            for (var i = 0; i < mailList.Count; i++)
            {
                bool canReceive = false;
                for (var j = 0; j < mailList[i].Data.Rewards.Count; j++)
                {
                    if (canReceive == false)
                    {
                        var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)mailList[i].Data.Rewards[j].Type, mailList[i].Data.Rewards[j].Param);
                        if (costType == CurrencyType.Item)
                        {
                            // Free storage is read once for each item reward and is not reduced as
                            // mails are accepted. With 1 free slot, three item mails all pass, and
                            // the server's storage-shortage result handles the overflow.
                            if (Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0)
                            {
                                canReceive = true;
                            }
                        }
                        else
                        {
                            if (Account.Instance.CurrencyContainer.IsCurrencyFull(costType))
                            {
                                canReceive = true;
                            }
                        }
                    }
                }
                
                if(!canReceive)
                    enableMailList.Add(mailList[i]);
            }
            
            return enableMailList;
        }
        
        /// <summary>
        /// 인벤토리 여유공간이 있는 우편만 리스트로 만들어서 반환해줍니다.
        /// </summary>
        public static List<PO.ServerMailData> GetEnableServerMailList(List<PO.ServerMailData> mailList)
        {
            var enableMailList = new List<PO.ServerMailData>();
            
            for (var i = 0; i < mailList.Count; i++)
            {
                bool canReceive = false;
                for (var j = 0; j < mailList[i].Data.Rewards.Count; j++)
                {
                    if (canReceive == false)
                    {
                        var costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)mailList[i].Data.Rewards[j].Type, mailList[i].Data.Rewards[j].Param);
                        if (costType == CurrencyType.Item)
                        {
                            if (Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0)
                            {
                                canReceive = true;
                            }
                        }
                        else
                        {
                            if (Account.Instance.CurrencyContainer.IsCurrencyFull(costType))
                            {
                                canReceive = true;
                            }
                        }
                    }
                }
                
                if(!canReceive)
                    enableMailList.Add(mailList[i]);
            }
            
            return enableMailList;
        }
        
        /// <summary>
        /// Recomputes the main-menu mail badge and, when the mail window is active, its per-tab
        /// badges, claim-all button and remaining count. It returns early when the world, main UI
        /// or main menu is absent.
        /// </summary>
        public static void RefreshBadgeAndButton(bool dumpMail = false)
        {
            if (SingletonMB<World>.Instance == null)
                return;

            var worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if(worldMainUI == null)
                return;
            
            var mainMenu = worldMainUI.WigMainMenu;
            if (mainMenu == null)
                return;

            var existPersonal = Account.Instance.MailContainer.GetMailCount(MailType.Hero) > 0;
            var existAccount = Account.Instance.MailContainer.GetMailCount(MailType.Account) > 0;
            var existServerMail = Account.Instance.MailContainer.GetMailCount(MailType.Server) > 0;

            // New when any of the three mailbox types holds mail, Hide otherwise.
            var badge = (existPersonal || existAccount || existServerMail) ? PO.UI.BadgeState.New : PO.UI.BadgeState.Hide;

            // Passing dumpMail latches DumpMail to true, so later calls keep the Always state
            // until a list response clears the flag.
            if (dumpMail || Account.Instance.MailContainer.DumpMail)
            {
                Account.Instance.MailContainer.DumpMail = true;
                badge = UI.BadgeState.Always;
            }
            
            mainMenu.SetMailBadge(badge);
            
            // The fully qualified name reaches the MailBadge delegate on the PO.Logic.RefreshUI
            // type, not this class's RefreshUI method; a null delegate is skipped.
            if(PO.Logic.RefreshUI.MailBadge != null)
                PO.Logic.RefreshUI.MailBadge(badge);
            
            if (SingletonMB<World>.Instance.getMainUI().IsActiveWindow(PO.UI.WinID.Mail))
            {
                var winMail = worldMainUI.GetWindow<WinMail>(WinID.Mail);
                if (winMail != null)
                {
                    winMail.SetBadgePersonal(existPersonal ? UI.BadgeState.New : UI.BadgeState.Hide);
                    winMail.SetBadgeAccount(existAccount?UI.BadgeState.New: UI.BadgeState.Hide);
                    winMail.SetBadgeServerMail(existServerMail ? UI.BadgeState.New : UI.BadgeState.Hide);
                    
                    // The claim-all button is enabled only when the current tab's type holds mail.
                    // A tab value outside the three cases leaves it disabled.
                    bool btn = false;
                    switch (winMail.CurrentTab)
                    {
                        case MailType.Hero: btn = existPersonal; break;
                        case MailType.Account: btn = existAccount; break;
                        case MailType.Server: btn = existServerMail; break;
                    }
                    
                    winMail.ButtonEnable(btn);
                    winMail.RefreshRemainCount();
                }
            }
        }
        #endregion
    }
}
