/*
 * Connects the server's achievement messages, the account's AchievementContainer and the
 * achievement UI: the main menu badge, the achievement window and its category badges, helper
 * cards, and the one-day mission window and badge. prepare must run first, because every Req_
 * method sends through the sender it stores. Server replies arrive in Received_AchievementList,
 * which fills the container and then redraws everything through RefreshUI and Refresh_Oneday.
 * One-day entries are those with Group > 0. They are shown only when the hero's Level plus
 * BeyondLevel falls inside a one-day range, and they are cleared and re-requested on content
 * changes, qualifying level-ups and the daily reset.
 */
using PO.Network;
using PO.UI;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;
using ZENMERO;

namespace PO.Logic
{
    public static class Achievement
    {
        /// <summary>
        /// Stays null until prepare runs; Req_AchievementList, Req_AchievementReward and
        /// Req_GetAchievementList_OneDay all call through it.
        /// </summary>
        private static IGameSender _game_sender;

        #region UI

        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            // Switching tabs in the window re-runs the window refresh, so the list is re-filtered
            // by the newly selected category.
            WinAchievement.ChangedTabCallback = _RefreshAchievementWindow;
        }

        /// <summary>
        /// The helper card click registers this with addCallbacks, so opening the window from a
        /// card causes a full refresh.
        /// </summary>
        public static void OpenAchievementWindow(WindowBase winbase)
        {
            RefreshUI();
        }

        public static void RefreshUI()
        {
            // Nothing is refreshed before the world UI is ready, and that includes the helper
            // cards and badges.
            if (!Singleton<Manager>.Instance.IsReadyWorldUI())
            {
                return;
            }

            _RefreshAchievementWindow();
            _RefreshAchievementHelper();

            RefreshBadge();

            WigMainHelper widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigMainHelper>();
            if (widget != null)
            {
                // The achieve icon is shown only when the helper widget has a completed quest and
                // the saved fold state equals its FOLD value; in every other case it is hidden.
                if (widget.FindCompleteQuest() == true
                    && PlayerPrefs.GetString("WigMainHelper_Folding_State") == widget.FOLD)
                {
                    widget.AchieveIcon.SetActive(true);
                }
                else
                {
                    widget.AchieveIcon.SetActive(false);
                }
            }
        }

        /// <summary>
        /// ui를 최신화, 외부에서는 사용 하지 말 것
        /// </summary>
        private static void _RefreshAchievementWindow()
        {
            if (SingletonMB<World>.Instance.getMainUI().IsActiveWindow(WinID.Achievement) == false)
            {
                return;
            }

            WinAchievement windows = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAchievement>(WinID.Achievement);
            if (windows == null || windows.IsActive() == false)
            {
                return;
            }

            // The container is sorted before filtering; FindAll keeps that order, so the window
            // receives a sorted subset.
            Singleton<PO.Account>.Instance.AchievementContainer.Sort();
            PParamData_One.AchievementCategory target_tab = windows.GetCurrentCategory();
            // Re-applying the current tab keeps the toggle state in step with the list passed to
            // Refresh below.
            windows.ChangeTabWithToggle(target_tab);

            var list = Singleton<PO.Account>.Instance.AchievementContainer.GetList().FindAll(v => v.Category == target_tab);
            windows.Refresh(list);
        }

        public static void RefreshBadge()
        {
            if (null == SingletonMB<World>.Instance || null == SingletonMB<World>.Instance.getMainUI())
            {
                return;
            }

            WigMainMenu menu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (menu == null)
            {
                return;
            }

            if (null != menu)
            {
                // The main menu badge ignores AG_Oneday entries, because FindCompletedAchievement
                // skips them; the one-day badge is handled by Refresh_Oneday_Badge.
                if (FindCompletedAchievement() != null)
                {
                    menu.SetAchievementBadge(BadgeState.Always);
                }
                else
                {
                    menu.SetAchievementBadge(BadgeState.Hide);
                }
			}

			// Category badges exist only inside the achievement window, so they are updated only
			// while it is open. The main menu badge above is updated either way.
			if(SingletonMB<World>.Instance.getMainUI().IsActiveWindow(WinID.Achievement) == false)
			{
				return;
			}

			WinAchievement win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAchievement>(WinID.Achievement);
			if (null != win && win.IsActive())
			{
                // Each of the four categories shown here gets its badge set explicitly to Always
                // or Hide. A category that no longer has completed entries therefore loses a badge
                // shown earlier.
                if(HasCompletedAchievement(PParamData_One.AchievementCategory.AG_Growth))
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Growth, BadgeState.Always);
                }
                else
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Growth, BadgeState.Hide);
                }

                if (HasCompletedAchievement(PParamData_One.AchievementCategory.AG_Item))
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Item, BadgeState.Always);
                }
                else
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Item, BadgeState.Hide);
                }
                
                if (HasCompletedAchievement(PParamData_One.AchievementCategory.AG_Battle))
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Battle, BadgeState.Always);
                }
                else
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Battle, BadgeState.Hide);
                }

                if (HasCompletedAchievement(PParamData_One.AchievementCategory.AG_Adventure))
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Adventure, BadgeState.Always);
                }
                else
                {
                    win.SetBadge(PParamData_One.AchievementCategory.AG_Adventure, BadgeState.Hide);
                }
            }
        }

        private static void _RefreshAchievementHelper()
        {
            GameMode.Type type = SingletonMB<World>.Instance.getCurrentGameModeType();
            // No achievement helper cards are created in MultiRaid or Dungeon_Guild modes.
            if ((type == GameMode.Type.MultiRaid) || (type == GameMode.Type.Dungeon_Guild))
                return;

            for (int i = 0; i < Singleton<PO.Account>.Instance.AchievementContainer.GetList().Count; ++i)
            {
                AchievementInfo info = Singleton<PO.Account>.Instance.AchievementContainer.GetList()[i];
                // AG_Oneday entries are considered only while the one-day content is server-open;
                // all other categories always pass this check.
                if (info.Category != PParamData_One.AchievementCategory.AG_Oneday || IsOpenOnedayMission() == true)
                {
                    if (info != null && info.State == AchievementState.Completed)
                    {
                        // This can be called for several completed entries, but _CreateHelperItem
                        // skips creation while any achievement card reporting a positive ID
                        // exists.
                        _CreateHelperItem(info);
                    }
                }
            }
        }

        private static void _CreateHelperItem(AchievementInfo info)
        {
            HelperCardManager helper_card_manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();

            if (helper_card_manager == null)
                return;

            // At most one achievement helper card is created here; a new one appears only after
            // the existing card is deleted, for example by _RemoveAchievementItem.
            if (!helper_card_manager.GetAllHelperCardList<HelperCard_Achievement>().Exists(v=>v.GetAchievementID() > 0))
            {
                HelperCard_Achievement helper_card = helper_card_manager.CreateHelperCard<HelperCard_Achievement>(HelperCard.Type.Achievement, HelperCardManager.HelperAttachLine.Top, true);
                if (helper_card == null)
                {
                    Logger.error("헬퍼카드를 만드는데 실패했다.");
                    return;
                }
                helper_card.Init(info.Title, info.PParamID);

                // Desc is used as a format string with ConditionAmount as {0}; for example, "Win
                // {0} battles" with ConditionAmount 10 becomes "Win 10 battles".
                string tempstr = string.Format(info.Desc, info.ConditionAmount);
                helper_card.HelperInfoUpdate(QuestState.Achieve, tempstr);

                // The lambda captures info. A one-day entry opens the one-day mission window, and
                // any other entry opens the achievement window on that entry's category tab.
                ButtonHandler.Click(helper_card.gameObject, (e) => {

                    if (info.Category == PParamData_One.AchievementCategory.AG_Oneday)
                    {
                        SingletonMB<World>.Instance.getMainUI().GetWindow<WinOnedayMission>(WinID.OnedayMission).Open();
                    }
                    else
                    {
                        WinAchievement achievement = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAchievement>(WinID.Achievement);
                        achievement.addCallbacks(OpenAchievementWindow);
                        achievement.Open();
                        achievement.ChangeTabWithToggle(info.Category);
                    }

                }).UseOffset = false;
            }
        }

        /// <summary>
        /// The sort flag is passed unchanged to the one-day window's Refresh.
        /// </summary>
        public static void Refresh_Oneday(bool sort = false)
        {
            if (Singleton<Manager>.Instance.IsReadyWorldUI() == false)
            {
                return;
            }

            _refresh_onedayUI(sort);

            Refresh_Oneday_Badge();
        }

        private static void _refresh_onedayUI(bool sort)
        {
            if (SingletonMB<World>.Instance.getMainUI().IsActiveWindow(WinID.OnedayMission) == false)
            {
                return;
            }

            WinOnedayMission windows = SingletonMB<World>.Instance.getMainUI().GetWindow<WinOnedayMission>(WinID.OnedayMission);
            if (windows != null && windows.IsActive() == true)
            {
                // While the window's FX is playing, the refresh is skipped entirely rather than
                // deferred.
                if (WinOnedayMission.DisplayFX == true)
                {
                    return;
                }
                
                List<AchievementInfo> list = new List<AchievementInfo>();
                // When the hero's Level plus BeyondLevel falls in no one-day range, the list stays
                // empty and the window is refreshed with nothing in it.
                if (_getOnedayGroup(Singleton<PO.Account>.Instance.CurrentHeroData.Level + Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel) > 0)
                {
                    // Every entry with Group > 0 is taken, whatever its group number.
                    list.AddRange(Singleton<PO.Account>.Instance.AchievementContainer.GetList().FindAll(v => v.Group > 0));
                }

                windows.Refresh(list, sort);
            }
        }

        public static void Refresh_Oneday_Badge()
        {
            if (null == SingletonMB<World>.Instance || null == SingletonMB<World>.Instance.getMainUI())
            {
                return;
            }

            WigLeftTopField widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigLeftTopField>();
            if (widget == null)
            {
                return;
            }
            
            bool isComplete = false;
            // The one-day badge is on only when the hero is inside a one-day range and at least
            // one Group > 0 entry is Completed; otherwise it is cleared.
            if (_getOnedayGroup(Singleton<PO.Account>.Instance.CurrentHeroData.Level + Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel) > 0)
            {
                isComplete = Singleton<PO.Account>.Instance.AchievementContainer.GetList().FindAll(v => v.Group > 0)
                                                              .Exists(v => v.State == AchievementState.Completed);
            }

            widget.SetOnedayBadge(isComplete);
        }
        #endregion

        #region 서버통신/데이터 갱신
        /// <summary>
        /// 서버에 업적리스트를 요청하고, 응답 후에 콜벡 호출
        /// </summary>
        /// <param name="callback"></param>
        public static void Req_AchievementList(Action callback)
        {
            // A null callback is allowed, because it is invoked with ?. once the server answers.
            _game_sender.ReqGetAchievementList(() =>
            {
                callback?.Invoke();
            });
        }

        /// <summary>
        /// 업적리스트가 내려와서 Account에 갱신
        /// </summary>
        /// <param name="dataList"></param>
        public static void Received_AchievementList(List<AchievementData> dataList)
        {
            for (int i = 0; i < dataList.Count; ++i)
            {
                AchievementData data = dataList[i];
                AchievementInfo info = new AchievementInfo(data.PParamID, data.State, data.ProgressCount);
                // An entry whose AllianceType is set but differs from the current alliance is
                // logged and dropped; all other entries go into the container.
                if (info != null && info.AllianceType != AllianceType.None && info.AllianceType != Singleton<PO.Account>.Instance.CurrentAlliance)
                {
                    Logger.error(" 서버가 다른연맹의 업적을 보냈다, 업적PParamID{0}", data.PParamID);
                }
                else
                {
                    Singleton<PO.Account>.Instance.AchievementContainer.Add(info);
                }
            }
            
            // The UI is redrawn once, after the whole list has been added, not once per entry.
            RefreshUI();

            Refresh_Oneday();
        }

        /// <summary>
        /// 보상아이템 수령요청, 아이템 획득팝업까지 알아서
        /// </summary>
        /// <param name="pparamId"></param>
        public static void Req_AchievementReward(int pparamId, bool showPopup = true, Action callback = null)
        {
            // An unknown achievement ID is logged, and no request is sent.
            PParamData_One.Data_Achievement achievementData = PParam.Instance.GetData_Achievement(pparamId);
            
            if (null == achievementData)
            {
                Logger.error("찾을 수 없는 보상 아이템, achievementId:{0}", pparamId);
                return;
            }
            
            // CostType별로 인벤토리 여유 칸수나 재화 보유량을 확인
            CurrencyType rewardType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)achievementData.RewardType, achievementData.RewardParam);
            // When the reward's target inventory or currency is full, a message box is shown and
            // no request is sent.
            if (_CheckAndPopupInventoryFull(rewardType))
            {
                return;
            }

            // The wait indicator shown here is hidden first thing in the response callback.
            Singleton<Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqGetAchievementReward(pparamId, (isPost, costDataList, updateItemList, rewardTitlePParamID) =>
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                // The entry is dropped from the container only when its ID differs from its
                // RepeatID and its Group is 0. Entries whose ID equals RepeatID, and entries with
                // a nonzero Group, stay in the container.
                if(achievementData.ID != achievementData.RepeatID && achievementData.Group == 0)
                    Singleton<PO.Account>.Instance.AchievementContainer.Remove(pparamId);
                
                // The matching helper card is deleted whether or not the container entry was
                // removed.
                _RemoveAchievementItem(pparamId);

                // Rewards sent by post are not applied to local currency, items or titles; in that
                // case the popups show the by-post text instead.
                if (!isPost)
                {
                    Items.updateCurrency(costDataList, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_ACHIEVEMENT);
                    Items.updateItems(updateItemList);
                    Title.ReceiveTitlePParamID(rewardTitlePParamID);
                }

                // With showPopup set, the callback is handed to the currency popup and runs when
                // it closes; if RewardAmount is zero and only a title is granted, the callback
                // runs at once instead.
                if (showPopup)
                {
                    // A title reward gets its own popup, so a reward that has both a title and an
                    // amount opens two popups.
                    if (0 < rewardTitlePParamID)
                    {
                        _PopupRewardItemConfirmByTitle(rewardTitlePParamID, isPost);
                    }

                    if (achievementData.RewardAmount > 0)
                    {
                        _PopupRewardItemConfirm(rewardType, achievementData.RewardAmount, achievementData.RewardParam, isPost, callback);
                    }
                    else
                    {
                        callback?.Invoke();
                    }
                }
                else
                {
                    callback?.Invoke();
                }

                // Runs after the callback or its popup has been set up, so the badges and helper
                // cards reflect the removal.
                RefreshUI();
            });
        }

        public static void Req_GetAchievementList_OneDay(Action callback)
        {
            // When the hero is in no one-day range, no request is sent and the callback runs at
            // once.
            if (_getOnedayGroup(Singleton<PO.Account>.Instance.CurrentHeroData.Level + Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel) == 0)
            {
                callback?.Invoke();
                return;
            }

            // All Group > 0 entries and their helper cards are removed before the request, so the
            // old daily list does not remain alongside the new one.
            var list = Singleton<PO.Account>.Instance.AchievementContainer.GetList().FindAll(v => v.Group > 0);
            for (int i = 0; i < list.Count; ++i)
            {
                Singleton<PO.Account>.Instance.AchievementContainer.Remove(list[i].PParamID);

                _RemoveAchievementItem(list[i].PParamID);
            }

            _game_sender.Req_GetAchievementList_OneDay(() =>
            {
                // This UTC timestamp is what CheckTimeOneday compares with the daily reset time.
                Singleton<PO.Account>.Instance.AchievementContainer.ReceivedOnedayTime = DateTime.UtcNow;

                callback?.Invoke();
            });
        }

        /// <summary>
        /// 보상 수령 가능여부 판단
        /// </summary>
        /// <param name="costType"></param>
        /// <returns>true : 보상 수령 불가</returns>
        private static bool _CheckAndPopupInventoryFull(CurrencyType costType)
        {
            // Returns true when the reward must not be claimed. Item rewards need at least one
            // free storage slot; other currencies are blocked only when the currency is already
            // full.
            if (costType == CurrencyType.Item)
            {
                // 아이템의 경우 비우기 필요한 칸수가 0 이하일 경우 리턴
                if (Singleton<PO.Account>.Instance.ItemContainer.GetRemainStorageCount(true) <= 0)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FULLINVENTORY), PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6);
                    return true;
                }
            }
            else
            {
                PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(costType);
                // Currency types without cost-type info are never blocked.
                if (null != costTypeInfo)
                {
                    if (Singleton<PO.Account>.Instance.CurrencyContainer.IsCurrencyFull(costType))
                    {
                        string costName = StringTable.GetString(costTypeInfo.Name);
                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_TITLE_RECEIPT_COSTOVER),
                            string.Format(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_DONT_RECEIPT_COSTOVER), costName),
                            PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6);
                        return true;
                    }
                }
            }

            return false;
        }

        private static void _PopupRewardItemConfirm(CurrencyType costType, int amount, int item_id, bool byPost, Action closeCallback = null)
        {
            // closeCallback is attached both to the single button and to the touch-escape handler,
            // so either way of dismissing the popup triggers it.
            MessageBoxItemConfirm award_popup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemConfirm>(PO.UI.eMessageBox.ItemConfirm, "SndUI_Popup_01");

            string message_title = StringTable.GetString(_ID_TextTable.T_WINDOW_ACHIEVEMENT_REWARD_CONFIRM_TITLE);
            string message_desc = string.Empty;

            if (byPost)
            {
                message_desc = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_GAIN_ITEM_CONFIRM_BY_POST);
            }
            else
            {
                message_desc = StringTable.GetString(_ID_TextTable.T_WINDOW_ACHIEVEMENT_REWARD_CONFIRM_TEXT);
            }

            award_popup.setTitle(message_title);
            award_popup.SetInfo(costType, item_id, amount); ;
            award_popup.setDesc(message_desc);
            award_popup.ShowFX("FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L");
            award_popup.setButtonInfo(PO.UI.MessageBox.ButtonType._1, closeCallback);
            award_popup.SetCallbackTouchEscape(closeCallback);
        }

        /// <summary>
        /// Unlike the item popup, this popup has no close callback; the caller's callback goes to
        /// the item popup, or is invoked directly.
        /// </summary>
        private static void _PopupRewardItemConfirmByTitle(int titleID, bool byPost)
        {
            TitleInfo info = Singleton<PO.Account>.Instance.TitleContainer.GetTitleByID(titleID);

            string message_title = StringTable.GetString(_ID_TextTable.T_WINDOW_ACHIEVEMENT_REWARD_CONFIRM_TITLE);
            string message_desc = string.Empty;

            string titleName = StringTable.GetString((int)PParam._Table_ID.TitleData, 0, titleID);
            // The icon comes from the title's category in TitleContainer, and the name comes from
            // the TitleData string table by title ID.
            string iconName = Title.GetIconName(info.Category);

            MessageBoxItemConfirm award_popup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemConfirm>(PO.UI.eMessageBox.ItemConfirm, "SndUI_Popup_01");

            if (byPost)
            {
                message_desc = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_GAIN_ITEM_CONFIRM_BY_POST);
            }
            else
            {
                message_desc = StringTable.GetString(_ID_TextTable.T_WINDOW_ACHIEVEMENT_REWARD_CONFIRM_TEXT);
            }
            
            award_popup.setTitle(message_title);
            award_popup.setDesc(message_desc);
            award_popup.SetSlot(titleName, iconName, 1);
            award_popup.ShowFX("FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L");
        }

        /// <summary>
        /// Returns the first completed entry outside AG_Oneday in container order, or null when
        /// there is none.
        /// </summary>
        public static AchievementInfo FindCompletedAchievement()
        {
            return Singleton<PO.Account>.Instance.AchievementContainer.GetList().Find(v=>v.State == AchievementState.Completed && v.Category != PParamData_One.AchievementCategory.AG_Oneday);
        }

        /// <summary>
        /// Unlike FindCompletedAchievement, this does not exclude any category; the caller chooses
        /// the category.
        /// </summary>
        public static bool HasCompletedAchievement(PParamData_One.AchievementCategory category)
        {
            return Singleton<PO.Account>.Instance.AchievementContainer.GetList().Exists(v => v.Category == category && v.State == AchievementState.Completed);
        }

        private static void _RemoveAchievementItem(int pparamId)
        {
            // Without a main UI there are no helper cards to delete.
            if (null == SingletonMB<World>.Instance.getMainUI()) { return; }

            HelperCardManager helper_card_manager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();

            if (helper_card_manager != null)
            {
                // Only the first card whose achievement ID matches is deleted.
                HelperCard_Achievement helper_card = helper_card_manager.GetAllHelperCardList<HelperCard_Achievement>().Find(v=>v.GetAchievementID() == pparamId);
                if (helper_card != null)
                {
                    helper_card_manager.DeleteHelperCard(helper_card);
                }
            }
        }

        /// <summary>
        /// 일일업적이 열려있는지 확인후, 레벨업했을때의 헤로레벨 체크해서 해당레벨이 속해있으면 업적리스트 요청
        /// </summary>
        /// <param name="msg"></param>
        public static void CheckOpenOneday(Message msg)
        {
            if (msg == null)
            {
                return;
            }

            ContentsInfo info = Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.Oneday];
            if (info == null)
            {
                return;
            }

            if (info.isOpen == false)
            {
                return;
            }

            // A pending content change clears its flag and triggers one list request, returning
            // before the level-up check so the same message does not cause a second request.
            if (info.isChanged == true)
            {
                info.isChanged = false;

                Req_GetAchievementList_OneDay(null);

                return;
            }

            if (msg is Message_HeroLevelUp)
            {
                Message_HeroLevelUp levelMsg = msg as Message_HeroLevelUp;
                // Initial level messages are ignored.
                if (levelMsg.IsInit == false)
                {
                    // A request is sent only when some one-day range starts exactly at the new
                    // level; reaching a level inside a range the hero was already in sends
                    // nothing.
                    if (PParam.ExistsData(PParam.Instance.GetAllData_OneDayAchievement(), v => v.MinLv == levelMsg.HeroLevel))
                    {
                        Req_GetAchievementList_OneDay(null);
                    }
                }
            }
        }

        public static void CheckTimeOneday(Action callback)
        {
            DailyResetTimeInfo time = Singleton<PO.Account>.Instance.TimeContainer.DailyResetTimeInfo;
            // When the reset info is missing, the error is logged and the callback still runs.
            if (time == null)
            {
                Logger.error("일일업적 DailyResetTimeInfo 를 찾을수 없음");
            }
            else
            {
                DateTime svrNow = time.ServerTimeNow;
                DateTime dateTime = time.DailyResetTime;
                DateTime oneday_time = Singleton<PO.Account>.Instance.AchievementContainer.ReceivedOnedayTime;

                // The list is refreshed when the last receipt, shifted by MarginServerUtc, is
                // before the daily reset and the server clock is past it. For example, with a
                // reset at 05:00, a receipt at 23:00 the day before and a zero margin, a server
                // time of 05:10 triggers a request; a receipt at 05:05 the same morning does not.
                if (oneday_time.AddSeconds(time.MarginServerUtc.TotalSeconds) < dateTime && svrNow > dateTime)
                {
                    // The callback is handed to the request, so it runs after the server replies
                    // instead of immediately.
                    Req_GetAchievementList_OneDay(callback);
                    return;
                }
            }
            
            callback?.Invoke();
        }

        /// <summary>
        /// Returns the Group of the first table entry whose inclusive MinLv to MaxLv range contains
        /// heroLevel, or 0 when none does. For example, with an entry of MinLv 10, MaxLv 19 and
        /// Group 2, a level of 15 gives 2, and a level of 20 gives 0 unless another entry covers
        /// it.
        /// </summary>
        private static int _getOnedayGroup(int heroLevel)
        {
            int group = 0;
            foreach (var iter in PParam.Instance.GetAllData_OneDayAchievement())
            {
                // When ranges overlap, the entry met first in the table's enumeration wins.
                if (heroLevel >= iter.Value.MinLv && heroLevel <= iter.Value.MaxLv)
                {
                    group = iter.Value.Group;
                    break;
                }
            }

            return group;
        }

        public static bool IsOpenOnedayMission()
        {
            ContentsInfo contentInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[ContentsVersionController.ContentsType.Oneday];
            // This checks isServerOpen, whereas CheckOpenOneday gates on isOpen.
            return contentInfo != null && contentInfo.isServerOpen;
        }
        #endregion
    }
}
