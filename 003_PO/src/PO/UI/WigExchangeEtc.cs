/*
 * A tab widget inside the exchange window for exchanging pieces and bloodstone items. For piece
 * tabs, the left grid lists exchange-table rows that match the window's tab category and, on the
 * transcendence tab, the current hero. InitHaveItemArea lists the owned items in TargetPParam's
 * exchange group as materials. Touching one sets MaterialItem and enables the begin button, which
 * hands the target and the material to the mode UI. For the bloodstone tab, only the owned items
 * used as exchange prices are listed. TargetPParam and MaterialItem are static, so they are shared
 * with other code and outlive any one instance.
 */
using PO;
using System.Collections.Generic;
using System;
using PRIFIX = PParam3.PParamData_One;

namespace PO.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Events;

    public class WigExchangeEtc : Widget
    {
        [SerializeField] private WigHaveItemArea_ExchangeEtc _haveItemArea;
        [SerializeField] private WigExchaneModeUI _wigExchaneModeUI;
        [SerializeField] private WigExchangeEtcResult _wigExchaneEtcResult;
        [SerializeField] private UIReuseGrid _TargetGrid;
        [SerializeField] private UIReuseScrollView _TargetScrollView;
        [SerializeField] private GameObject _leftGridPrefab;
        [SerializeField] private GameObject _ObjSelectTarget;
        [SerializeField] private GameObject _ObjSelectMaterial;
        [SerializeField] private GameObject _ObjGuildArrow;
        [SerializeField] private GameObject _BtnBeginExchange;
        [SerializeField] private GameObject _ObjSelectItem;
        [SerializeField] private GameObject _ObjHaveNoItem;
        [SerializeField] private GameObject _devDummyButton;
        private ButtonHandler bhBeginExchange;
        /// <summary>
        /// The item table ID of the chosen target; 0 means none. It is read when building lists,
        /// starting an exchange and showing the result, and is reset on window close.
        /// </summary>
        public static int TargetPParam = 0;
        /// <summary>
        /// The owned item chosen as the material; null means none is chosen.
        /// </summary>
        public static Item MaterialItem = null;
        private Item _selectedItem;
        /// <summary>
        /// Only the first result is delayed by a frame; every later result is shown at once.
        /// </summary>
        private bool _isFirstDone = false;

        /// <summary>
        /// The baseline scroll position and clip offset that FocusNewSlot offsets from. They are
        /// filled by _InitGridBound and stay 0 until it runs.
        /// </summary>
        float origin_x_pos_ = 0f;
        float origin_y_pos_ = 0f;
        float origin_x_clipoffset_ = 0f;
        float origin_y_clipoffset_ = 0f;

        /// <summary>
        /// The distance, in units, that FocusNewSlot moves for each slot index.
        /// </summary>
        const float SLOT_SIZE = 114f;

        public WigExchangeEtc() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            if(_TargetGrid != null && _leftGridPrefab != null)
            {
                // The grid needs its cell prefab before it creates any cells.
                _TargetGrid.m_ScrollViewPrefab = _leftGridPrefab;
            }

            _devDummyButton.SetActive(false);
            bhBeginExchange = ButtonHandler.Click(_BtnBeginExchange, (ButtonHandler buttonHandler) =>
            {
                _InitExchangePopup();
            });
        }

        public override void OnOpenWindowDone()
        {
            // The owned-item slots send touches to OnTouchCallBack and data binding to
            // _updateDataCallback.
            _haveItemArea.SetSlotCallback(OnTouchCallBack, null, _updateDataCallback);
        }

        void _InitGridBound()
        {
            origin_x_pos_ = _TargetGrid.m_ReuseScrollView.transform.localPosition.x;
            origin_y_pos_ = _TargetGrid.m_ReuseScrollView.transform.localPosition.y;
            origin_x_clipoffset_ = _TargetGrid.m_ReuseScrollView.panel.clipOffset.x;
            origin_y_clipoffset_ = _TargetGrid.m_ReuseScrollView.panel.clipOffset.y;
        }

        private PRIFIX.ItemSubCategory _tab_item_sub_category;

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            // Closing clears the target, hides the guide objects and closes the mode UI, so the
            // next open starts with nothing selected.
            TargetPParam = 0;
            OnTabChanged();
            if(_wigExchaneModeUI != null)
            {
                _wigExchaneModeUI.Close();
            }
        }

        private void _InitExchangePopup()
        {
            var targetItem = PParam.Instance.GetData_Item(TargetPParam);
            // The popup opens only when the target has an item-table row and a material is set;
            // otherwise the click does nothing.
            if (targetItem != null && MaterialItem != null)
            {
                _wigExchaneModeUI.SetDestAndMaterialItems(targetItem, MaterialItem);
                _wigExchaneModeUI.gameObject.SetActive(true);

                _wigExchaneModeUI.SetInfos();
            }
        }

        public void ShowExchangeResult(int gainAmount)
        {
            if (_wigExchaneEtcResult != null)
            {
                // The first time, activation and SetData wait until the next frame.
                if (!_isFirstDone)
                {
                    _isFirstDone = true;
                    CoroutineDelegate.Instance.nextFrame(() =>
                    {
                        _wigExchaneEtcResult.gameObject.SetActive(true);
                        _wigExchaneEtcResult.SetData(TargetPParam, gainAmount);
                    });
                    return;
                }

                _wigExchaneEtcResult.gameObject.SetActive(true);
                _wigExchaneEtcResult.SetData(TargetPParam, gainAmount);
            }
        }

        /// <summary>
        /// Moves the scroll view up by slot_index × 114 and lowers the clip offset by the same
        /// amount, so the panel shows that row while the clip area stays in place. For example,
        /// slot_index 3 gives y + 342 and clip y − 342.
        /// </summary>
        public void FocusNewSlot(int slot_index)
        {
            {

                float x_pos = origin_x_pos_;
                float y_pos = origin_y_pos_ + (float)(slot_index) * SLOT_SIZE;
                Vector3 new_pos = Vector3.zero;
                new_pos.Set(x_pos, y_pos, 0f);

                _TargetGrid.m_ReuseScrollView.transform.localPosition = new_pos;
            }
            {
                float x_pos = origin_x_clipoffset_;
                float y_pos = origin_y_clipoffset_ - (float)(slot_index) * SLOT_SIZE;
                Vector2 new_pos = Vector2.zero;
                new_pos.Set(x_pos, y_pos);

                _TargetGrid.m_ReuseScrollView.panel.clipOffset = new_pos;
            }
        }

        /// <summary>
        /// With isSelected false, it resets to the "pick a target" prompt. With true, it collects
        /// the owned items sharing TargetPParam's exchange group. Either way it refreshes the left
        /// grid and disables the begin button.
        /// </summary>
        public void InitHaveItemArea(bool isSelected = false)
        {
            if(isSelected)
            {
                int srcPParam = TargetPParam;
                PRIFIX.Data_ItemExchangeInfo targetExchangeData = PParam.Instance.GetData_ItemExchangeInfo(srcPParam);
                int targetGroup = 0;

                if(targetExchangeData != null)
                {
                    targetGroup = targetExchangeData.ExchangeGroup;
                }
                else
                {
                    // With no exchange row for the target, it logs and returns before any UI is
                    // changed.
                    PO.Logger.error("(치트로 타 클래스 조각툴팁으로 연 경우면 무시할 것)우측 탭 만들려는데 대상 아이템 데이터가 null이라 리턴.");
                    return;
                }

                var PieceList = new List<int>();
                var pparam_list = PParam.Instance.GetAllData_ItemExchangeInfo();
                int tabSubCategory;

                if(pparam_list != null)
                {
                    // The parent is cast to WinExchange to read the active tab's subcategory.
                    tabSubCategory = (GetParentWindow() as WinExchange).TabCategory;
                    
                    foreach (var tmp_pparam in pparam_list)
                    {
                        var group_id = tmp_pparam.Value.ExchangeGroup;
                        var tmp_check_item = PParam.Instance.GetData_Item(tmp_pparam.Value.ItemID);
                       
                        if(tmp_check_item != null)
                        {
                            if(tmp_check_item.SubCategory == tabSubCategory)
                            {
                                // On the transcendence activation tab, only items for the current
                                // hero are candidates.
                                if(tabSubCategory == (int)(PRIFIX.ItemSubCategory.IC_Sub_Transcendence_Activation))
                                {
                                    if (tmp_check_item.EquipHero != (int) Singleton<Account>.Instance.CurrentHeroID)
                                        continue;
                                }
                                
                                // The target itself is never offered as its own material; only
                                // other items of the same group are.
                                if (srcPParam != tmp_pparam.Value.ItemID)
                                {
                                    if(targetGroup == group_id)
                                    {
                                        PieceList.Add(tmp_pparam.Value.ItemID);
                                    }
                                }
                            }
                        }
                    }

                }
                var pieces = new List<Item>();
                
                for (int i = 0; i < PieceList.Count; ++i)
                {
                    // Every owned copy of each candidate is added, so one candidate can give
                    // several slots.
                    var items = Singleton<Account>.Instance.ItemContainer.GetAllItemByPParam(PieceList[i]);
                    if (items != null && items.Count > 0)
                        pieces.AddRange(items);
                }

                if (pieces.Count > 0)
                {
                    // isSelected is true here, so materials exist: the target prompt is hidden and
                    // the material prompt is shown.
                    _ObjSelectTarget.SetActive(!isSelected);
                    _ObjSelectMaterial.SetActive(isSelected);
                    _ObjSelectItem.SetActive(false);
                    _ObjHaveNoItem.SetActive(false);
                    _haveItemArea.BuildItemGrid(pieces);
                }
                else
                {
                    // No owned materials: the target prompt and the "no item" notice show, and the
                    // owned-item area is emptied.
                    _ObjSelectTarget.SetActive(isSelected);
                    _ObjSelectMaterial.SetActive(!isSelected);
                    _ObjSelectItem.SetActive(false);
                    _ObjHaveNoItem.SetActive(true);
                    _haveItemArea.ClearContents();
                }
            }
            else
            {
                _haveItemArea.ClearContents();
                _ObjSelectTarget.SetActive(true);
                _ObjSelectMaterial.SetActive(false);
                _ObjSelectItem.SetActive(true);
                _ObjHaveNoItem.SetActive(false);
            }

            if(_TargetGrid != null)
            {
                // Refreshes the left cells so their selection marks match TargetPParam.
                _TargetGrid.UpdateAllCellData(false);
            }

            // The begin button stays off until OnTouchCallBack picks a material.
            bhBeginExchange.IsEnabledWithColor = false;
            _ObjGuildArrow.SetActive(false);
        }

        /// <summary>
        /// Binds reused cell data to a slot. It stops early for data that is not an ItemCellData,
        /// for empty cells, for an invalid index or for an item that cannot be found. Otherwise it
        /// shows the item with enchant values of 0, adds a New badge when the item is new and dims
        /// period items.
        /// </summary>
        private void _updateDataCallback(ItemSlot slot, IReuseCellData slotData)
        {
            ItemCellData pCellData = slotData as ItemCellData;

            slot.RefItemCellData = pCellData;

            if (slot.RefItemCellData == null)
            {
                return;
            }

            // Slots are reused, so the previous contents are cleared before filling.
            slot.EmptySlot();

            if (slot.RefItemCellData.isEmpty)
            {
                return;
            }

            if (pCellData.refItemIdx == Constants.INVALID_ITEM_IDX)
            {
                slot.EmptySlot();
                slot.RefItemCellData = pCellData;
                slot.SetDimmed(false);
                slot.SetSelected(false);
                return;
            }

            slot.SetDimmed(false);
            slot.SetSelected(pCellData.selected);
            Item item = null;

            item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(pCellData.refItemIdx);

            if (item == null)
                return;

            if (item.IsNewItem())
                slot.SetBadge(BadgeState.New);

            slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, 0, 0, false, false);

            if (item.IsPeriod())
                slot.SetDimmed(true);
        }

        private void OnTouchCallBack(ItemSlot slot)
        {
            if (slot.RefItemCellData == null)
            {
                return;
            }

            ItemCellData tempCellData = slot.RefItemCellData;
             
            // A cell with no table ID and no item index is a blank placeholder, and touching it
            // does nothing.
            if (tempCellData.pParamID == 0 && tempCellData.refItemIdx == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            // Touching the selected slot again deselects it. This clears MaterialItem and the
            // guides and shows the material prompt again.
            if (slot.RefItemCellData.selected)
            {
                slot.RefItemCellData.selected = false;
                _haveItemArea.DeselectAll();
                MaterialItem = null;
                OnTabChanged();
                _ObjSelectMaterial.SetActive(true);
                return;
            }

            // Only one material can be selected: all slots are cleared before this one is marked.
            _haveItemArea.DeselectAll();
            slot.RefItemCellData.selected = true;
            slot.SetSelected(slot.RefItemCellData.selected);

            // For an invalid item index, the slot stays marked, but MaterialItem and the button
            // are left as they were.
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            MaterialItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
            // OnTabChanged hides the guides and disables the button, so the arrow and the button
            // must be turned on after it.
            OnTabChanged();
            _ObjGuildArrow.SetActive(true);
            // The arrow starts at 1.5 scale and shrinks back to 1 over 0.1.
            _ObjGuildArrow.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            TweenScale.Begin(_ObjGuildArrow, 0.1f, Vector3.one);
            bhBeginExchange.IsEnabledWithColor = true;
        }

        /// <summary>
        /// Lifts the parent window's shield and the mode UI's lock, if each exists.
        /// </summary>
        public void UnLockWidget()
        {
            var parentWin = GetParentWindow() as WinExchange;
            if (parentWin != null)
            {
                parentWin.SetShield(false);
            }

            if (_wigExchaneModeUI != null)
            {
                _wigExchaneModeUI.LockWidget = false;
            }
        }

        /// <summary>
        /// Hides every guide and prompt object and disables the begin button. The handler is set
        /// only in Awake, so it is checked for null first.
        /// </summary>
        public void OnTabChanged()
        {
            _ObjSelectTarget.SetActive(false);
            _ObjSelectMaterial.SetActive(false);
            _ObjGuildArrow.SetActive(false);
            _ObjSelectItem.SetActive(false);
            _ObjHaveNoItem.SetActive(false);

            if(bhBeginExchange != null)
            {
                bhBeginExchange.IsEnabledWithColor = false;
            }
        }
        //다른 탭에서 드래곤의 피 정수를 선택해서 제료재선택창 출력시 클라이언트 에러 수습용도
        public void ForceOpenUI()
        {

            // Shows the mode UI if it is hidden and refreshes it from whatever target and material
            // were last set on it.
            if (_wigExchaneModeUI != null)
            {
                if (!_wigExchaneModeUI.gameObject.activeInHierarchy)
                {
                    _wigExchaneModeUI.gameObject.SetActive(true);
                }

                _wigExchaneModeUI.SetInfos();
            }
        }


        /// <summary>
        /// Turning the tab off just hides it. Turning it on rebuilds the list: the bloodstone
        /// subcategory uses the ETC table, and every other subcategory uses the piece list.
        /// </summary>
        public void SetActive(bool active, PRIFIX.ItemSubCategory item_sub_category)
        {
            gameObject.SetActive(active);
            if (!active)
            {
                return;
            }

            _tab_item_sub_category = item_sub_category;

            if (_tab_item_sub_category == PRIFIX.ItemSubCategory.IC_Sub_BloodStone)
            {
                _SetActive_Etc();
                return;
            }

            _SetActive_Piece();
        }

        void _SetActive_Etc()
        {
            _TargetGrid.RemoveCellAll();
            _TargetGrid.InitData();
            _TargetGrid.ClearItem();
            _haveItemArea.ClearContents();

            // Keeps one entry per distinct PriceParam; for example, rows with price params A, A
            // and B leave two entries.
            var pparam_list = PParam.Instance.GetAllData_ItemExchangeETCInfo();
            var type_list = new List<PRIFIX.Data_ItemExchangeETCInfo>();
            foreach(var tmp in pparam_list.Values)
            {
                if(!type_list.Exists(t=>t.PriceParam == tmp.PriceParam))
                {
                    type_list.Add(tmp);
                }
            }

            var pieces = new List<Item>();
            foreach(var tmp in type_list)
            {
                var items = Singleton<Account>.Instance.ItemContainer.GetAllItemByPParam(tmp.PriceParam);
                if (items != null && items.Count > 0)
                    pieces.AddRange(items);
            }

            // This path fills only the owned-item area; the target grid stays empty and the guide
            // objects are left as they are.
            _haveItemArea.BuildItemGrid(pieces);
        }

        void _SetActive_Piece()
        {
            // reset_pos becomes the grid position of the row matching TargetPParam, or stays -1 if
            // no row matches.
            int reset_pos = -1;
            int idx_count = 0;
            var pparam_list = PParam.Instance.GetAllData_ItemExchangeInfo();

            _TargetGrid.RemoveCellAll();
            _TargetGrid.InitData();
            _TargetGrid.ClearItem();
            _haveItemArea.ClearContents();

            if(pparam_list != null)
            {
                var parentWin = GetParentWindow() as WinExchange;
                var tabSubCategory = parentWin.TabCategory;
                    
                foreach (var tmp in pparam_list)
                {
                    var tmp_check_item = PParam.Instance.GetData_Item(tmp.Value.ItemID); 
                    if(tmp_check_item != null)
                    {
                        if(tmp_check_item.SubCategory == tabSubCategory)
                        {
                            if(tabSubCategory == (int)(PRIFIX.ItemSubCategory.IC_Sub_Transcendence_Activation))
                            {
                                if (tmp_check_item.EquipHero != (int) Singleton<Account>.Instance.CurrentHeroID)
                                    continue;
                            }
                            
                            // Rows with isHideReward set are skipped. idx_count counts only the
                            // rows actually added, so reset_pos matches the grid order.
                            if(tmp.Value.isHideReward == 0)
                            {
                                var tmpExchageTargetCellData = new ExchangeTargetCellData();
                                tmpExchageTargetCellData.pparamData = tmp.Value;
                                tmpExchageTargetCellData.isSelected = (tmpExchageTargetCellData.pparamData.ItemID == TargetPParam);

                                if(tmpExchageTargetCellData.isSelected)
                                {
                                    reset_pos = idx_count;
                                }
                                ++idx_count;

                                _TargetGrid.AddItem(tmpExchageTargetCellData);
                            }
                            
                        }
                    }
                }

                _TargetGrid.UpdateAllCellData(false);
                // The scroll view is reset first, so FocusNewSlot offsets from the top of the
                // list.
                _TargetScrollView.ResetPosition();

                if(reset_pos > -1)
                {
                    FocusNewSlot(reset_pos);
                }
                
                _ObjSelectTarget.SetActive(true);
                _ObjSelectItem.SetActive(true);
            }
        }
    
        /// <summary>
        /// Cell data for one left-grid row; Selected reads and writes the same flag as isSelected.
        /// </summary>
        public class ExchangeTargetCellData : IReuseCellData
        {
            public PRIFIX.Data_ItemExchangeInfo pparamData;
            public bool isSelected;
            int _index;
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }
            public bool Selected
            {
                get
                {
                    return isSelected;
                }
                set
                {
                    isSelected = value;
                }
            }
        }
        /// <summary>
        /// The same cell shape, but holding a row of the ETC exchange table.
        /// </summary>
        public class ExchangeEtcCellData : IReuseCellData
        {
            public PRIFIX.Data_ItemExchangeETCInfo pparamData;
            public bool isSelected;
            int _index;
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }
            public bool Selected
            {
                get
                {
                    return isSelected;
                }
                set
                {
                    isSelected = value;
                }
            }
        }
    }
}
