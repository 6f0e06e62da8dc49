/*
 * Guides a low-level hero through one shop screen by highlighting a target, and stores progress
 * per hero as a step value in PlayerPrefs. CheckActiveCondition loads the step once and reports
 * the guide active while the hero is level 10 or lower, the game mode is Field and the step is not
 * Finish. Update re-checks that condition each frame. Only while the shop window is open on shop
 * 299177 with tab 0 selected does it advance the step through _CheckStep, place a rectangle
 * highlight on the target and register a close callback. Closing the shop saves the step and
 * destroys the highlight.
 */
using PO;
using UnityEngine;
using System;

namespace PO.UI
{
    class NewbieGuide_RubyShop : NewbieGuide
    {
        /// <summary>
        /// Format for the PlayerPrefs key. The hero's HIDX fills the placeholder, so HIDX 1234
        /// gives "1234_newbie_guide_step" and each hero keeps separate progress.
        /// </summary>
        readonly string NEWBIE_GUIDE_RUBYSHOP_STEP = "{0}_newbie_guide_step";

        /// <summary>
        /// 현재 진행중인 스탭
        /// </summary>
        private StepType _currStepType = StepType.None;

        /// <summary>
        /// 진행중인 스탭 타입
        /// </summary>
        private enum StepType
        {
            /// <summary>
            /// None means the step has not been read from PlayerPrefs yet; the saved values are the
            /// integer casts of the other members.
            /// </summary>
            None = -1,
            Free = 0,
            Normal = 1,
            Close = 2,
            Finish = 3
        }

        /// <summary>
        /// 상점오픈
        /// </summary>
        private WinShop _shopWindow = null;
        /// <summary>
        /// Stops the close callback from being added more than once per open shop window. The
        /// callback clears it, so the next opening registers again.
        /// </summary>
        private bool _isAddCallback = false;

        /// <summary>
        /// 조건 체크
        /// </summary>
        public override bool CheckActiveCondition()
        {
            IsActiveGuide = false;

            World instance = SingletonMB<World>.Instance;

            // The saved step is read only on the first check; later checks keep the in-memory
            // value, which Update may have advanced. A hero with no saved value starts at Free.
            if (_currStepType == StepType.None)
            {
                string strPref = string.Format(NEWBIE_GUIDE_RUBYSHOP_STEP, Singleton<Account>.Instance.CurrentHeroData.HIDX);
                _currStepType = (StepType)PlayerPrefs.GetInt(strPref, (int)StepType.Free);
            }

            if (Singleton<Account>.Instance.CurrentHeroData.Level <= 10 && instance.getGameMode().Type == PO.GameMode.Type.Field && _currStepType != StepType.Finish)
            {
                IsActiveGuide = true;
            }

            return IsActiveGuide;
        }

        public override void DeactiveNewbieGuide() { }

        /// <summary>
        /// 타겟이 되는 UI GameObject (부모 위치를 기준 점으로 하짐.)
        /// </summary>
        public override GameObject FindTargetObject()
        {
            GameObject retObject = null;
            int tabIndex = Utility.IntParse(PParam.Instance.GetData_ShopBase(_shopWindow.CurrentShopID).TabIDs.Split(',')[0]);
            ShopTabInfo realShopTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(tabIndex);
            UIReuseScrollViewCell[] copyCell = _shopWindow.GetGoodsSlotGrid().CellListData;

            if (realShopTabInfo != null && realShopTabInfo.goodsInfoList != null)
            {
                for (int i = 0; i < realShopTabInfo.goodsInfoList.Count && i < copyCell.Length; i++)
                {
                    int index = (copyCell[i] as ShopGoodsSlot).Index;
                }

                switch (_currStepType)
                {
                    case StepType.Free:
                        break;
                    case StepType.Normal:
                        break;
                    case StepType.Close:
                        break;
                }
            }
            return retObject;
        }

        public override void Init() { }

        public override void Update(float elapsed_time)
        {
            if (CheckActiveCondition())
            {
                WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
                if (mainUI != null)
                {
                    if (mainUI.GetWindowManager().IsActiveWindow(WinID.Shop))
                    {
                        // The window reference is refreshed every frame while the shop is active,
                        // so _CheckStep and FindTargetObject, which both read _shopWindow, run
                        // only after this assignment.
                        _shopWindow = (WinShop)mainUI.GetWindowManager().GetWindow(WinID.Shop);

                        if (_shopWindow != null)
                        {
                            if (_shopWindow.CurrentShopID == 299177 && _shopWindow.SelectedTabIndex == 0)
                            {
                                _CheckStep();

                                // The target is searched for only until one is found; after that
                                // the cached object is reused.
                                if (_targetObject == null)
                                {
                                    _targetObject = FindTargetObject();
                                }

                                if (_targetObject != null)
                                {
                                    if (_fxHighlight == null)
                                    {
                                        _fxHighlight = CreateHighlightFX(FXType.Rectangle);
                                    }

                                    if (_fxHighlight != null)
                                    {
                                        // Parenting with worldPositionStays false and then copying
                                        // the world position places the highlight on the target.
                                        // Its size comes from the target's UISprite width and
                                        // height, with 40 passed as the second argument.
                                        _fxHighlight.transform.SetParent(_targetObject.transform, false);
                                        _fxHighlight.transform.position = _targetObject.transform.position;

                                        UISprite uiSprite = _targetObject.GetComponent<UISprite>();
                                        _SetHighlightFXSize(new Vector3(uiSprite.width, uiSprite.height, 0f), 40);
                                    }
                                }

                                if (!_isAddCallback)
                                {
                                    _isAddCallback = true;

                                    // Runs when the shop closes. Only a Close step becomes Finish,
                                    // and the highlight is destroyed so the next opening creates a
                                    // new one.
                                    _shopWindow.addCloseCallback((WindowBase window) => 
                                    {
                                        _isAddCallback = false;

                                        if (_currStepType == StepType.Close)
                                        {
                                            _currStepType = StepType.Finish;
                                        }

                                        string strPref = string.Format(NEWBIE_GUIDE_RUBYSHOP_STEP, Singleton<Account>.Instance.CurrentHeroData.HIDX);
                                        // The step is saved on every close, whether or not it
                                        // changed, so progress outlives the session.
                                        PlayerPrefs.SetInt(strPref, (int)_currStepType);

                                        if (_fxHighlight != null)
                                        {
                                            UnityEngine.Object.Destroy(_fxHighlight);
                                            _fxHighlight = null;
                                        }
                                    }
                                     );
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// check Step
        /// </summary>
        private void _CheckStep()
        {
            // The tab index is the first comma-separated ID in the shop's TabIDs; for example
            // "12,13" gives 12.
            int tabIndex = Utility.IntParse(PParam.Instance.GetData_ShopBase(_shopWindow.CurrentShopID).TabIDs.Split(',')[0]);
            ShopTabInfo realShopTabInfo = Singleton<Account>.Instance.ShopDataContainer.GetShopTabInfo(tabIndex);
            if (realShopTabInfo != null)
            {
                switch (_currStepType)
                {
                    // 상점이 켜진 후 상점 켜지며 까지는 로직으로 처리
                    case StepType.Free:
                        // The Free step ends once no goods in the tab are still flagged IsFree. A
                        // single free item keeps the guide on Free.
                        bool isFreeEnd = true;

                        for (int i = 0; i < realShopTabInfo.goodsInfoList.Count; i++)
                        {
                            if (realShopTabInfo.goodsInfoList[i].IsFree)
                            {
                                isFreeEnd = false;
                            }
                        }

                        if (isFreeEnd)
                        {
                            _currStepType = StepType.Normal;
                        }
                        break;
                    case StepType.Normal:
                        ShopGoodsInfo normalInfo = realShopTabInfo.goodsInfoList.Find(x => x.ShopGoods.TabOrder == 2);
                        if (normalInfo != null && normalInfo.ShopGoods.BuyLimitUserCount != 0)
                        {
                            _currStepType = StepType.Normal;
                        }
                        break;
                    case StepType.Close:
                        break;
                }
            }
        }
    }
}
