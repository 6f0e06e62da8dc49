using System;
using System.Collections.Generic;
using PO.GameMode;
using PO.Network;
using PO.UI;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.Logic
{
    /// <summary>
    /// Static logic for the hero's titles: ownership, category stat bonuses, the title window and
    /// badges, and the selected title sent to the server. prepare() must run before ReqSelectTitle,
    /// which uses the sender it stores.
    /// </summary>
    public static class Title
    {
        #region Sender

        private static IGameSender _game_sender;

        #endregion

        public static void prepare()
        {
            _game_sender = Interface.sender<IGameSender>();
        }
        #region 타이틀 획득

        /// <summary>
        /// Applies the full bonus for every step each category has reached, starting from step 1,
        /// so it must run only on stats that do not already hold these bonuses or they are added
        /// twice. Categories 1 to 4 are covered; a step with no bonus row makes Find return null
        /// and the loop throws.
        /// </summary>
        public static void applyTitleStatBonus(bool isNeedCalculate)
        {
            var heroRef = World.Instance.getMainHero();
            var titleBonusDatas = PParam.Instance.GetAllData_TitleBonus();
            
            for (int category = 1; category < 5; ++category)
            {
                var acquiredCount = Account.Instance.TitleContainer.GetTitleListByCategory(category, true).Count;
                var titleBonusDatasByCategory = PParam.FindDataList(titleBonusDatas, v => v.Category == category);
                // Step 0 means the first threshold is not reached, and the inner loop then adds
                // nothing.
                int nowStep = CalcStatBonusStep(category, acquiredCount);
                
                if (nowStep > 0)
                {
                    for (int step = 1; step <= nowStep; ++step)
                    {
                        var stepData = titleBonusDatasByCategory.Find(v => v.Step == step);
                        heroRef.get().getStat().increase((_ID_StatInfo)stepData.StatType, stepData.Bonus);
                        heroRef.get().GetStatForBattlePower().increase((_ID_StatInfo)stepData.StatType, stepData.Bonus);
                    }
                }
            }
            
            // When false, the caller is expected to recalculate both stat sets later; increase
            // alone only accumulates.
            if (isNeedCalculate)
            {
                heroRef.get().getStat().calculate();
                heroRef.get().GetStatForBattlePower().calculate();
            }
        }

        /// <summary>
        /// After a map load the stats are rebuilt and recalculated elsewhere, so only the raw
        /// increases are applied here.
        /// </summary>
        public static void ApplyStatAfterMapLoading()
        {
            applyTitleStatBonus(false);
        }

        /// <summary>
        /// Returns the highest step whose Terms the count meets, or 0. With steps 1/2/3 at Terms
        /// 3/6/10, a count of 7 gives step 2. The sort by Step keeps the result at the highest step
        /// that qualifies, even if the rows come out of the table in another order.
        /// </summary>
        public static int CalcStatBonusStep(int category, int count)
        {
            int step = 0;
            var datas = PParam.FindDataList(PParam.Instance.GetAllData_TitleBonus(), v => v.Category == category);
            datas.Sort( (a,b) => a.Step.CompareTo(b.Step));

            for (int i = 0; i < datas.Count; i++)
            {
                // No break, because a later step may also qualify. If Terms do not rise with Step,
                // a lower step can win.
                if (count >= datas[i].Terms)
                    step = datas[i].Step;
            }
            return step;
        }

        #endregion

        #region 호칭창

        public static void RefreshUI()
        {
            RefreshList();
            RefreshState();
        }
        
        /// <summary>
        /// Rebuilds the list for the current tab; the tab type value is used directly as the
        /// category number.
        /// </summary>
        public static void RefreshList()
        {
            var titleWindow = _getWinTitle();
            var tabType = titleWindow.GetCurrentTabType();
            
            var titleWidget = _getWigTitleList();
            // Cells are cleared first so repeated refreshes do not append duplicates.
            titleWidget.ClearAllCell();

            List<TitleInfo> totalList = new List<TitleInfo>();
            totalList = Account.Instance.TitleContainer.GetTitleListByCategory((int)tabType, false);
            
            List<TitleInfo> sortedList = new List<TitleInfo>();
          
            sortedList = Account.Instance.TitleContainer.SortTitleList(totalList);              
            titleWidget.AddTitleList(sortedList);
          
            titleWindow.RefreshBadge();
        }

        public static void RefreshState()
        {
            var widget = _getWigTitleState();
            TitleInfo currentTitle = null;
            // Shows the pending (Temp) choice rather than the confirmed one, so the window
            // previews a selection that has not yet been sent.
            if (Account.Instance.TitleContainer.SelectedTitle)
                currentTitle = Account.Instance.TitleContainer.GetTitleByID(Account.Instance.TitleContainer.TempTitlePParamID);

            _getWigTitleState().SetCurrentTitle(currentTitle != null
                ? currentTitle.Name
                : StringTable.GetString(_ID_TextTable.T_COMMON_NOTHING));
      
            var titleInfos = Account.Instance.TitleContainer.GetTitleList();
            
            // Per category, counts only titles of the player's alliance or of no alliance, so
            // titles from the other alliance count toward neither the owned number nor the total.
            // Widget slots are 0-based, hence i - 1.
            for (int i = 1; i < 5; i++)
            {
                var countList = titleInfos.FindAll(tmp => tmp.Category == i && HasSameOrNoneAllianceType(tmp.AllianceType) == true);
                var acquiredCountList = countList.FindAll(tmp => tmp.IsAcquired == true);
                widget.SetTitleCurrentState(i - 1, acquiredCountList.Count, countList.Count);
            }
           
        }
        
        private static WinTitle _getWinTitle()
        {
            return World.Instance.getMainUI().GetWindow<WinTitle>(WinID.Title);
        }

        private static WigTitleList _getWigTitleList()
        {
            return Manager.Instance.UIBase.GetWidget<WigTitleList>();
        }
        
        private static WigTitleState _getWigTitleState()
        {
            return Manager.Instance.UIBase.GetWidget<WigTitleState>();
        }
        
        /// <summary>
        /// Shows the confirmed current title in the state widget, the hero stat panel if it is
        /// open, and the hero's overhead label. An empty label means no title.
        /// </summary>
        private static void _RefreshHeroTitle()
        {
            var currentTitle = Account.Instance.TitleContainer.GetCurrentTitle();
            
            _getWigTitleState().SetCurrentTitle(currentTitle != null
                ? currentTitle.Name
                : StringTable.GetString(_ID_TextTable.T_COMMON_NOTHING));

            var heroRef = World.Instance.getMainHero();
            var wigInvenHeroBaseStat = Manager.Instance.UIBase.GetWidget<WigInvenHeroBaseStat>();
      
            if (wigInvenHeroBaseStat != null)
                wigInvenHeroBaseStat.SetHeroInfo(heroRef);
       
            Manager.Instance.UnitLabelManager.UpdateLabel(heroRef.get().GetUnitTagIdx(), LabelType.Title, currentTitle != null
                ? currentTitle.Name : string.Empty);
        }
        #endregion
          
        #region AccountHelper

        /// <summary>
        /// Rebuilds the container from the full title table, so every defined title exists, owned
        /// or not. Ownership and selection come from the server's ID list; selectedPParamID 0 marks
        /// none, provided no table ID is 0.
        /// </summary>
        public static void ReceiveTitleList(List<int> titlePParamIDs, int selectedPParamID)
        {
            Account.Instance.TitleContainer.Clear();
      
            var data = PParam.Instance.GetAllData_TitleData();
            Dictionary<int, PParamData_One.Data_TitleData>.Enumerator e = data.GetEnumerator();
            while (e.MoveNext())
            {
                var titleData = e.Current.Value;
                var titleName = StringTable.GetString(StringType.Title, 0, titleData.ID);                
                TitleInfo titleInfo = new TitleInfo(titleData.ID, titleName, titleData.TitleGroupType, titleData.TitleAllianceType, titleData.ID == selectedPParamID, titlePParamIDs.Contains(titleData.ID));
                Account.Instance.TitleContainer.AddTitleInfo(titleInfo);
            }
        }
        #endregion
        
        #region Sender
        /// <summary>
        /// Sends the pending ID when a title is selected, and the confirmed ID when selection is
        /// cleared. Local state changes only in the success callback.
        /// </summary>
        public static void ReqSelectTitle()
        {
            _game_sender.ReqSelectTitle(
                Account.Instance.TitleContainer.SelectedTitle,
                Account.Instance.TitleContainer.SelectedTitle == true
                    ? Account.Instance.TitleContainer.TempTitlePParamID
                    : Account.Instance.TitleContainer.CurrentTitlePParamID, () =>
            {
                // The old title is deselected before CurrentTitlePParamID moves, because
                // GetCurrentTitle reads that ID.
                if (Account.Instance.TitleContainer.SelectedTitle == true)
                {
                    var currentTitle = Account.Instance.TitleContainer.GetCurrentTitle();
                    if (currentTitle != null)
                        currentTitle.Select = false;
        
                    Account.Instance.TitleContainer.CurrentTitlePParamID =
                        Account.Instance.TitleContainer.TempTitlePParamID;
        
                    currentTitle = Account.Instance.TitleContainer.GetCurrentTitle();
                    if (currentTitle != null)
                        currentTitle.Select = true;
                }
                else
                {
                    // Both the old and pending titles are deselected. GetTitleByID must find each
                    // ID here, or the dereference throws.
                    Account.Instance.TitleContainer
                        .GetTitleByID(Account.Instance.TitleContainer.CurrentTitlePParamID).Select = false;
                    Account.Instance.TitleContainer
                        .GetTitleByID(Account.Instance.TitleContainer.TempTitlePParamID).Select = false;
                    Account.Instance.TitleContainer.CurrentTitlePParamID = 0;
                }
        
                _RefreshHeroTitle();
            });
        }
        #endregion
        
        /// <summary>
        /// Marks newly owned titles. Unknown and already owned IDs are skipped, so repeats add no
        /// bonus and no badge.
        /// </summary>
        public static void SendHeroTitleList(List<int> titleIDs)
        {
            List<int> newCategories = new List<int>();
            List<int> newIDs = new List<int>();
            for (int i = 0; i < titleIDs.Count; ++i)
            {
                var titleInfo = Account.Instance.TitleContainer.GetTitleByID(titleIDs[i]);
                if (titleInfo != null && titleInfo.IsAcquired == false)
                {
                    titleInfo.IsAcquired = true;
                    newCategories.Add(titleInfo.Category);
                    newIDs.Add(titleInfo.ID);
                }
            }
            
            // Runs after IsAcquired is set, because _checkBonusStat finds the old count by
            // removing newIds from the titles that are now owned.
            _checkBonusStat(newIDs);
            _setBadgeData(newCategories);
            
        }

        public static void ReceiveTitlePParamID(int titlePParamID)
        {
            // 0 and negative values mean no title was earned.
            if (titlePParamID <= 0)
                return;
            
            SendHeroTitleList(new List<int>() { titlePParamID });
        }

        private static void _setBadgeData(List<int> newCategoryList)
        {
            var badgeType = BadgeType.Title;

            for (int i = 0; i < newCategoryList.Count; i++)
            {
                // One badge per category, however many titles in it were earned.
                if (BadgeManager.Contain(badgeType, newCategoryList[i]) == false)
                {
                    BadgeManager.AddBadge(badgeType, newCategoryList[i]);
                }
            }
            BadgeManager.SaveData(badgeType);
            
            RefreshBadge();
        }
        
        public static void RefreshBadge()
        {
            #region AwkwardTunnelCheck

            // Badge refreshes can arrive before the main UI exists, for example during loading, so
            // missing UI is skipped rather than treated as an error.
            if (World.Instance == null || World.Instance.getMainUI() == null)
                return;
                    
            var wigMainMenu = World.Instance.getMainUI().WigMainMenu;
            if (wigMainMenu == null)
                return;
            #endregion    
            
            bool hasBadge = BadgeManager.GetDataCount(BadgeType.Title) > 0;
            wigMainMenu.SetTitleBadge((hasBadge) ? BadgeState.New : BadgeState.Hide);
        }
        
        
        /// <summary>
        /// 내 보유 호칭에서 스텟 증가분을 체크해주는 함수.
        /// </summary>
        /// <param name="newIds"></param>
        private static void _checkBonusStat(List<int> newIds)    
        {
            // Adds only the steps crossed by the new titles. With 2 owned before and 4 after, and
            // Terms 3/6, step 1 alone is added. If no hero is loaded, nothing is applied.
            var heroRef = World.Instance.getMainHero();
            if (Ref.check(heroRef))
            {
                var titleBonusDatas = PParam.Instance.GetAllData_TitleBonus();
                var acquiredTitles = Account.Instance.TitleContainer.GetTitleList();

                for (int category = 1; category < 5; ++category)
                {
                    var acquiredTitleInfos =
                        acquiredTitles.FindAll(v => v.Category == category && v.IsAcquired == true &&  newIds.Contains(v.ID) ==false);
                    var totalTitleInfos = Account.Instance.TitleContainer.GetTitleListByCategory(category, true);
                    
                    // Equal counts mean no new title in this category.
                    if (acquiredTitleInfos.Count != totalTitleInfos.Count)
                    {
                        var oldStep = CalcStatBonusStep(category, acquiredTitleInfos.Count);
                        var newStep = CalcStatBonusStep(category, totalTitleInfos.Count);
                        if (oldStep != newStep)
                        {
                            var titleBonusDatasByCategory = PParam.FindDataList(titleBonusDatas, v => v.Category == category);
                            for(int step = oldStep + 1;step <= newStep;++step)
                            {
                                var stepData = titleBonusDatasByCategory.Find(v => v.Step == step);
                                heroRef.get().getStat().increase((_ID_StatInfo)stepData.StatType, stepData.Bonus);
                                heroRef.get().GetStatForBattlePower().increase((_ID_StatInfo)stepData.StatType, stepData.Bonus);
                            }
                        }
                    }
                }
                heroRef.get().getStat().calculate();
                heroRef.get().GetStatForBattlePower().calculate();
            }
        }
        
        /// <summary>
        /// Updates another hero's overhead label from a broadcast. If that hero is not loaded the
        /// call is ignored, and ID 0 or an unknown ID clears the label.
        /// </summary>
        public static void Send_SelectTitle(int unitIdx, int selectedTitleID)
        {
            HeroRef heroRef = UnitManager.Instance.getAllHeroes().Find(v => Ref.check(v) && v.get().UnitIdx == unitIdx);
            if (Ref.check(heroRef) == false)
                return;

            var titleName = string.Empty;
            if (selectedTitleID != 0)
            {
                var titleInfo =Account.Instance.TitleContainer.GetTitleByID(selectedTitleID);
                
                if(titleInfo != null)
                    titleName = titleInfo.Name;
            }
            
            Manager.Instance.UnitLabelManager.UpdateLabel(heroRef.get().GetUnitTagIdx(), LabelType.Title, titleName);
        }
        
        
        
        /// <summary>
        /// Takes the icon from the first bonus row of the category. If the category has no rows,
        /// data is null and this throws.
        /// </summary>
        public static string GetIconName(int category)
        {
            var data = PParam.FindData(PParam.Instance.GetAllData_TitleBonus(), v => v.Category == category);
            return data.Icon;
        }

        /// <summary>
        /// Title alliance 0 (None) is available to every alliance.
        /// </summary>
        public static bool HasSameOrNoneAllianceType(int allianceType)
        {
            if (Account.Instance == null)
            {
                Logger.error("PO.Account.Instance 가 null이다!!!");
                return false;
            }
            
            return allianceType == (int)Account.Instance.CurrentAlliance || allianceType == (int)AllianceType.None;
        }
        
    }
}
