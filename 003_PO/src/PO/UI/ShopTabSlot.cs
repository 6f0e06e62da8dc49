/*
 * Shows one shop tab in a reusable scroll list, with a title, icon, lock state, selection mark and
 * badge. UpdateData caches the main shop window and the popup shop window, looks up the shop tab
 * record for the row and redraws everything. The badge has two routines split by tab type:
 * _UpdateBadge covers types other than 1 and 3 from free goods and badge goods and also runs from
 * update, while RefreshBadge covers types 1 and 3 from premium mission state. A touch asks the
 * window that owns the row to select it, and the cell marks itself selected only if that succeeds.
 */
using PO;
using PParam3;
using Shared;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    public class ShopTabSlot : UIReuseScrollViewCell
    {
        #region Variable Property
        [SerializeField]
        private UITexture _tabImage;
        [SerializeField]
        private GameObject _selectedObject;
        [SerializeField]
        private UILabel _enableTitle;
        [SerializeField]
        private UILabel _disableTitle;
        [SerializeField]
        private GameObject _lockObject;

        [SerializeField]
        private BadgeItem _badge;

        private WinShop.ShopTabSlotCellData _currentCellData;
        private PParamData_One.Data_ShopTab _currentDataShopTab;
        /// <summary>
        /// Looked up on the first UpdateData and reused afterwards.
        /// </summary>
        private WinShop _currentWindShopUI;
        private WinPopupShop _popupShopUI;
        #endregion

        #region Mono
        public ShopTabSlot() : base(UpdateType.Update) { }

        private void Awake()
        {
            ButtonHandler.Click(gameObject, _OnTouch).UseOffset = false;
        }
        #endregion

        #region Virtual Method
        public override void update(float elapsed_time)
        {
            _UpdateBadge();
        }
        public override void UpdateData(IReuseCellData CellData)
        {
            // The window lookups are cached here because _OnTouch later forwards the selection to
            // one of them.
            if (_currentWindShopUI == null) { _currentWindShopUI = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinShop>(WinID.Shop); }
            if (_popupShopUI == null) { _popupShopUI = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinPopupShop>(WinID.PopupShop); }
            _currentCellData = (WinShop.ShopTabSlotCellData)CellData;
            _currentDataShopTab = PParam.Instance.GetData_ShopTab(_currentCellData.tabID);
            _UpdateUI();
        }
        public override int Index
        {
            get
            {
                if (_currentCellData == null)
                {
                    return -1;
                }
                return _currentCellData.Index;
            }
        }
        #endregion

        #region Method
        private void _UpdateUI()
        {
            _enableTitle.text = StringTable.GetString((int)PParam._Table_ID.ShopTab, 0, _currentDataShopTab.Index);
            // Both labels get the same text; isDisable decides which one is visible.
            _enableTitle.gameObject.SetActive(!_currentCellData.isDisable);
            _disableTitle.text = StringTable.GetString((int)PParam._Table_ID.ShopTab, 0, _currentDataShopTab.Index);
            _disableTitle.gameObject.SetActive(_currentCellData.isDisable);

            // A ContentsControllID of 0 means no contents check, so the tab is not locked.
            // Otherwise the tab is grayed and locked unless the contents are open both on the
            // server and locally.
            if(_currentDataShopTab.ContentsControllID == 0)
            {
                _tabImage.SetGray(false);
                _lockObject.SetActive(false);
            }
            else
            {
                PParamData_One.Data_ContentsControll contentsData = PParam.Instance.GetData_ContentsControll(_currentDataShopTab.ContentsControllID);
                ContentsInfo info = Singleton<ContentsVersionController>.Instance.contentsInfos[(ContentsVersionController.ContentsType)contentsData.ContentsType];
                _tabImage.SetGray(!info.isServerOpen || !info.isOpen);
                _lockObject.SetActive(!info.isServerOpen || !info.isOpen);
            }

            _tabImage.mainTexture = ResourceManager.Instance.GetIcon(_currentDataShopTab.Image);
            _tabImage.gameObject.SetActive(true);
            // This call runs after the lock check, so the final gray state of the image follows
            // isDisable.
            _tabImage.SetGray(_currentCellData.isDisable);
            _UpdateSelectedUI();
            _UpdateBadge();
            // Both badge routines run here; each returns early for the tab types it does not
            // handle.
            RefreshBadge();
        }
        private void _UpdateSelectedUI()
        {
            _selectedObject.SetActive(_currentCellData.isSelected);
        }
        /// <summary>
        /// Also called from update. Shows the badge when this tab appears in the list of tabs with
        /// free goods, or when any visible badge goods belong to it.
        /// </summary>
        private void _UpdateBadge()
        {
            if (Singleton<Account>.Instance.ShopDataContainer == null || _currentDataShopTab == null)
            {
                return;
            }

            if (_currentDataShopTab.TabType == 1 || _currentDataShopTab.TabType == 3)
            {
                return;
            }

            BadgeState badgeState = BadgeState.Hide;

            List<int> tabList = Singleton<Account>.Instance.ShopDataContainer.GetShopTabsWithFreeShopGoods();
            List<BadgeShopGoods> goodsList = Singleton<Account>.Instance.ShopDataContainer.GetBadgeGoodsList().FindAll(v => v.Show);

            // && binds tighter than ||, so the badge hides when either list is null or when both
            // lists are empty.
            if (tabList == null || goodsList == null || tabList.Count == 0 && goodsList.Count == 0)
            {
                _badge.SetBadge(BadgeState.Hide);
                return;
            }   

            if (tabList.Exists((int v) => v == _currentDataShopTab.Index))
            {
                badgeState = BadgeState.Always;
            }

            if (goodsList.Exists((BadgeShopGoods v) => v.Goods.TabIndex == _currentDataShopTab.Index))
            {
                badgeState = BadgeState.Always;
            }

            _badge.SetBadge(badgeState);
        }

        /// <summary>
        /// Used for tab types 1 and 3. It finds an in-app purchase goods record with this tab's ID
        /// and collects the premium shop missions of that record's group. The badge shows if any of
        /// those missions is in the Completed state; if no goods record matches, the badge hides.
        /// </summary>
        public void RefreshBadge()
        {
            if (_currentDataShopTab == null)
                return;

            if (!(_currentDataShopTab.TabType == 1 || _currentDataShopTab.TabType == 3))
                return;

            BadgeState badgeState = BadgeState.Hide;

            int tabID = _currentCellData.tabID;

            PParamData_One.Data_InAppPurchaseGoods InAppData = PParam.FindData<int, PParamData_One.Data_InAppPurchaseGoods>(
                PParam.Instance.GetAllData_InAppPurchaseGoods(), 
                (PParamData_One.Data_InAppPurchaseGoods v) => v.TabIndex == tabID);

            if (InAppData != null)
            {
                var primiumShopMissionList = PParam.FindDataList<int, PParamData_One.Data_PrimiumShopMissionList>(
                PParam.Instance.GetAllData_PrimiumShopMissionList(),
                (PParamData_One.Data_PrimiumShopMissionList v) => v.InAppPurchaseGoodsGroupIndex == InAppData.GroupIndex);

                for (int i = 0; i < primiumShopMissionList.Count; i++)
                {
                    ShopMissionData data = Singleton<Account>.Instance.ShopDataContainer.GetShopMissionsData(primiumShopMissionList[i].Index);
                    if (data != null && data.State == AchievementState.Completed)
                    {
                        badgeState = BadgeState.Always;
                        break;
                    }
                }
            }
            _badge.SetBadge(badgeState);
        }

        /// <summary>
        /// Touching the already selected tab does nothing. The owning window can refuse the
        /// selection by returning false, and then the cell stays unselected.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandler)
        {
            if (_currentCellData.isSelected) { return; }

            if (_currentCellData.isUsingPopupShop){

                if (!_popupShopUI.SelectedTabSlot(this._currentCellData.Index))
                {
                    return;
                }
            }
            else{
                if (!_currentWindShopUI.SelectedTabSlot(this._currentCellData.Index, this._currentCellData.tabID))
                {
                    return;
                }
            }

            // Only this cell's own flag is set here.
            this._currentCellData.isSelected = true;
            _UpdateSelectedUI();
        }
        #endregion
    }
}
