/*
 * Runs the jewel composition panel. A reusable grid of SOCKET_COMPOSE_MAX_COUNT cells, each with
 * two item-id slots, mirrors a flat ordered list of chosen material ids. InputItemSocketItem
 * either appends an id to the first free slot or removes one and repacks every cell from the list,
 * so cell i shows list entries 2i and 2i+1. The compose button is enabled from two materials on;
 * pressing it drops a trailing odd material and passes the list to a popup. RunJewelCompose waits
 * for an effect to play, then shows the gained items, rebuilds an empty grid and refreshes the
 * owning jewellery window.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigJewelleryCompose : Widget, IEscapeKeyListener
    {
        /// <summary>
        /// Per-cell state for the grid. slot_index holds up to two material ids, with 0 meaning
        /// empty. groupIndex is the list position of the cell's first slot, so cell i has
        /// groupIndex 2i and slot j maps to list position groupIndex + j.
        /// </summary>
        public class ComposeTargetCellData : IReuseCellData
        {
            private int _index;
            
            public long[] slot_index;

            public int groupIndex;
            
            public int Index
            {
                get
                {
                    return this._index;
                }
                set
                {
                    this._index = value;
                }
            }

            public bool Selected { get; set; }
        }
        
        /// <summary>
        /// Effect instance created once in Start under _fxTagetWidget. RunJewelCompose uses its
        /// duration as the delay before showing results.
        /// </summary>
        private GameObject _fxExchangeRun;

        [SerializeField] private UIWidget _fxTagetWidget;
        
        [SerializeField] private GameObject _BtnBeginCompose;
        
        [SerializeField] private UIReuseGrid _gridCompose;
        
        [SerializeField] private UIReuseScrollView _TargetScrollView;
        
        [SerializeField] private GameObject _leftGridPrefab;

        [SerializeField] private GameObject _rightFrameObj;

        [SerializeField] private WigJewelComposePopup _WigComposePopup;
        
        [SerializeField] private GameObject _backShield;
        
        [SerializeField] private GameObject _devDummyButton;

        private ButtonHandler bhBeginCompose = null;
        
        /// <summary>
        /// Flat ordered list of material item ids; after a repack, position k shows in cell k/2,
        /// slot k%2. Adding does not reject duplicates, so IsAlreadyAddedItem lets a caller test
        /// first.
        /// </summary>
        private List<long> _ComposeMaterials = new List<long>();

        /// <summary>
        /// Handle obtained from the escape manager in RunJewelCompose and released in
        /// _RunJewelCompose or OnDisconnectedGameServer.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// While true, OnTouchEscapeKey leaves the material list untouched; SetShield sets this
        /// together with the back shield.
        /// </summary>
        private bool _lockWidget;
        public bool LockWidget
        {
            get => _lockWidget;
            set => _lockWidget = value;
        }
        
        public WigJewelleryCompose() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The prefab is assigned in Awake so the grid already has it when cells are created in
            // InItComposeWidget.
            if (_gridCompose != null && _leftGridPrefab != null)
            {
                _gridCompose.m_ScrollViewPrefab = _leftGridPrefab;
            }

            {
                this.bhBeginCompose = ButtonHandler.Click(this._BtnBeginCompose, delegate(ButtonHandler bh)
                {
                    _OnTouchCompose();
                });
            }
            
            _devDummyButton.SetActive(false);
        }

        protected override void Start()
        {
            base.Start();

            _fxExchangeRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Jewellery_Set_Compose", this.gameObject.transform, _fxTagetWidget, 0, 1);
            // Centred on its parent and hidden here; _RunJewelCompose hides it again after a run.
            _fxExchangeRun.transform.localPosition = Vector3.zero;
            _fxExchangeRun.SetActive(false);

            // Starts disabled because no materials are chosen yet; _CheckComposeButton re-enables
            // it once two exist.
            if (this.bhBeginCompose != null)
            {
                this.bhBeginCompose.IsEnabledWithColor = false;
            }
        }
        
        /// <summary>
        /// Registers the escape listener, stops every cell's compose effect, keeps only gained
        /// items with a positive stack, and schedules _RunJewelCompose after the effect's duration.
        /// For example, stacks 3, 0 and 1 give a two-item list. If the grid or its cells are null,
        /// it logs and returns before the timer is started.
        /// </summary>
        public void RunJewelCompose(List<ItemData> gainItem)
        {
            GameObject slotFxObject = _fxExchangeRun;
        
            _escapeInfo = World.Instance.EscapeManager.AddListner(this, 0);

            if (_gridCompose == null)
            {
                Logger.error("보석합성 _ForceRunFX 시점에 그리드가 null이라 리턴한다. ");
                return;
            }
            
            UIReuseScrollViewCell[] cellData = _gridCompose.CellListData;

            if (cellData == null)
            {
                Logger.error("보석합성 _ForceRunFX 시점에 그리드 cellData가 null이라 리턴한다. ");
                return;                
            }
            
            for (int index = 0; index < cellData.Length; index++)
            {
                // Grid cells are cast to SocketComposeItem, so a cell of any other type throws
                // InvalidCastException.
                SocketComposeItem temp = (SocketComposeItem)cellData[index];
                if (temp != null)
                {
                    temp.RunComposeFx(false);
                }
            }

            List<ItemData> NewItemList = new List<ItemData>();
            for (int i = 0; i < gainItem.Count; i++)
            {
                if (gainItem[i].ItemStack > 0)
                {
                    NewItemList.Add(gainItem[i]);
                }
            }

            // The delay equals the effect length, so the result box appears once the effect has
            // finished.
            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(slotFxObject), () =>
            {
                _RunJewelCompose(slotFxObject, NewItemList);
            });
        }
        /// <summary>
        /// All work depends on the jewellery window existing; if it is null, nothing is reset or
        /// released. The effect is hidden and the result box is shown only while the window is
        /// active. The grid reset, inventory refresh, shield removal and escape release happen
        /// whenever the window exists.
        /// </summary>
        private void _RunJewelCompose(GameObject slotFxObject, List<ItemData> newItemList)
        {
            if (Manager.Instance == null)
            {
                Logger.error("Manager.Instance가 null 이다!!!");
                return;
            }
                
            WinJewellery win = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinJewellery>(WinID.Jewellery);

            if (win != null)
            {
                if (win.IsActive())
                {
                    if (slotFxObject != null)
                    {
                        slotFxObject.SetActive(false);   
                    }
                    else
                    {
                        Logger.error("WigJewelleryCompose의 slotFxObject가 null 이다!!!");
                    }
                    
                    if (MessageBoxManager.Instance != null)
                    {
                        MessageBoxItemList msgBox = MessageBoxManager.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
                        
                        msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Jewellery_Set_Compose_Result");
                        msgBox.setTitle(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COMPOSE_RESULT_TITLE);
                        msgBox.setDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_GET_ITEM);
                        msgBox.SetData(newItemList);
                    }
                    else
                    {
                        Logger.error("MessageBoxManager.Instance가 null 이다!!!");
                    }
                }
                
                // Rebuilds the empty grid and clears the materials, so the composed items are no
                // longer listed.
                InItComposeWidget();
                
                win.RefreshInvenInfos();
                win.SetShield_Compose(false);

                if (_escapeInfo != null)
                {
                    _escapeInfo.Release();
                }
            }
        }

        /// <summary>
        /// Clears the grid and the material list, then adds one empty cell per
        /// SOCKET_COMPOSE_MAX_COUNT with groupIndex 0, 2, 4 and so on. With a max of 3, the cells
        /// cover list positions 0 to 5. It then redraws, resets the scroll, hides the popup and
        /// disables the button, since the list is now empty.
        /// </summary>
        public void InItComposeWidget()
        {
            if (_gridCompose != null)
            {
                _gridCompose.RemoveCellAll();
                _gridCompose.InitData(null);
                _gridCompose.ClearItem(false);
            }
            
            _ComposeMaterials.Clear();
            
            int totalCellCount = SharedConstants.SOCKET_COMPOSE_MAX_COUNT;
            int slotArrayStart = 0;

            for (int i = 0; i < totalCellCount; i++)
            {
                ComposeTargetCellData cellData = new ComposeTargetCellData();
                cellData.slot_index = new long[2];
                cellData.Index = i;
                cellData.groupIndex = slotArrayStart;
                _gridCompose.AddItem(cellData, false);

                slotArrayStart += 2;
            }
            
            _gridCompose.UpdateAllCellData(false);

            _TargetScrollView.ResetPosition();

            _WigComposePopup.gameObject.SetActive(false);
            
            _CheckComposeButton();
        }

        /// <summary>
        /// Composition needs pairs, so an odd count first removes the last material through the
        /// delete path. For example, 5 materials: the fifth id's list position is found by
        /// _GetLastSlotNumber, it is removed and 4 remain as two pairs. The popup receives the same
        /// list object.
        /// </summary>
        private void _OnTouchCompose()
        {
            int materialCount = _ComposeMaterials.Count;
            if (materialCount % 2 != 0)
            {
                int deleteCellNumber = _GetLastSlotNumber(_ComposeMaterials[materialCount - 1]);
                InputItemSocketItem(_ComposeMaterials[materialCount - 1], true, deleteCellNumber);
                WinJewellery win = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinJewellery>(WinID.Jewellery);
                
                if (win != null)
                {
                    win.RefreshInvenInfos();
                }
            }
            
            if (_WigComposePopup != null)
            {
                _WigComposePopup.InitComposePopup(_ComposeMaterials);
                _WigComposePopup.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Scans cells from last to first for a non-zero slot holding idx and returns groupIndex +
        /// j, its flat list position. For example, idx in cell 2, slot 1 gives 5. It returns 0 when
        /// not found or when the grid or its data is missing.
        /// </summary>
        private int _GetLastSlotNumber(long idx)
        {
            if (_gridCompose == null)
            {
                Logger.error("보석합성 UI 홀수 지우려는데 그리드가 null이라 리턴한다. ");
                return 0;
            }
            
            List<IReuseCellData> cellData = _gridCompose.GetAllCellData();

            if (cellData == null)
            {
                Logger.error("보석합성 UI 홀수 지우려는데 그리드 cellData가 null이라 리턴한다. ");
                return 0;                
            }

            for (int i = cellData.Count - 1; i >= 0; i--)
            {
                ComposeTargetCellData target = (ComposeTargetCellData)cellData[i];

                if (target != null && target.slot_index != null)
                {
                    for (int j = 0; j < target.slot_index.Length; j++)
                    {
                        if (target.slot_index[j] != 0 && idx == target.slot_index[j])
                        {
                            return j + target.groupIndex;
                        }
                    }
                }
            }

            return 0;
        }
        
        /// <summary>
        /// Add mode appends index to the list and writes it into the first empty slot, scanning
        /// cells in order. Delete mode removes the list entry whose id and position both match,
        /// then rebuilds every slot from the list. Both modes end by redrawing cells and rechecking
        /// the compose button.
        /// </summary>
        public void InputItemSocketItem(long index, bool isDelete = false, int slotNumber = 0)
        {
            if (_gridCompose == null)
            {
                Logger.error("보석합성 UI 업데이트 시점에 그리드가 null이라 리턴한다. ");
                return;                
            }            
            List<IReuseCellData> cellData = _gridCompose.GetAllCellData();
            if (cellData == null)
            {
                Logger.error("보석합성 UI 업데이트 시점에 그리드 cellData가 null이라 리턴한다. ");
                return;                
            }
            
            // Clears each cell's reward flag before the slots change.
            _DeactiveComposeFx();
            
            int cachingMaterialCount = this._ComposeMaterials.Count;
            bool isInputFlag = false;
            
            if (isDelete)
            {
                // If no entry matches both the id and slotNumber, the list stays unchanged but the
                // slots are still rebuilt below.
                for (int i = 0; i < cachingMaterialCount; i++)
                {
                    if (_ComposeMaterials[i] == index && slotNumber == i)
                    {
                        _ComposeMaterials.RemoveAt(i);                        
                        break;
                    }
                }

                for (int i = 0; i < cellData.Count; i++)
                {
                    ComposeTargetCellData target = (ComposeTargetCellData)cellData[i];
                    if (target != null && target.slot_index != null)
                    {
                        for (int j = 0; j < target.slot_index.Length; j++)
                        {
                            target.slot_index[j] = 0;
                        }
                    }
                }

                // Uses the count from before the removal; when it exceeds the cells' capacity, the
                // method returns with every slot zeroed and without redrawing.
                if ((cellData.Count * 2) < cachingMaterialCount)
                {
                    Logger.error("보석합성 UI 업데이트 시점에 등록된 갯수가 셀겟수보다 많아서 리턴한다. ");
                    return;
                }

                for (int i = 0; i < cellData.Count; i++)
                {
                    ComposeTargetCellData target = (ComposeTargetCellData)cellData[i];
                    if (target != null && target.slot_index != null)
                    {
                        int count = 0;
                        // Copies list positions groupIndex and groupIndex+1 into the cell. For
                        // example, groupIndex 2 with 3 materials: j=2 fills slot 0 with the third
                        // id, and slot 1 stays 0.
                        for (int j = 0; j < _ComposeMaterials.Count; j++)
                        {
                            if (count == target.slot_index.Length)
                            {
                                break;
                            }
                            
                            if (count + target.groupIndex == j)
                            {
                                target.slot_index[count] = _ComposeMaterials[j];
                                count++;                                
                            }
                        }

                        // Stops once this cell's pair reaches the end of the list. With 3
                        // materials, cell 0 continues (2 > 3 is false) and cell 1 breaks (4 > 3),
                        // so later cells stay empty.
                        if ((i + 1) * 2 > _ComposeMaterials.Count)
                        {
                            break;
                        }                        
                    }
                }
            }
            else
            {
                // The id is appended even when every slot is full, in which case no cell shows it;
                // isFullReserved reports that state beforehand.
                _ComposeMaterials.Add(index);
                for (int i = 0; i < cellData.Count; i++)
                {
                    if (isInputFlag)
                    {
                        break;
                    }

                    ComposeTargetCellData target = (ComposeTargetCellData)cellData[i];
                    if (target != null && target.slot_index != null)
                    {
                        for (int j = 0; j < target.slot_index.Length; j++)
                        {
                            if (target.slot_index[j] == 0)
                            {
                                target.slot_index[j] = index;
                                isInputFlag = true;
                                break;
                            }
                        }                        
                    }
                }
            }
            
            _gridCompose.UpdateAllCellData(false);
            _CheckComposeButton();
        }

        /// <summary>
        /// Scans cells from last to first. For each slot holding the locked item's Idx, it asks the
        /// jewellery window to refresh the compose UI in delete mode with the slot's flat position,
        /// groupIndex + j. Cells are read with as and used without a null test, so the grid must
        /// contain only ComposeTargetCellData.
        /// </summary>
        public void TryPopLockedSocketItem(Item lockedItem)
        {
            for (int i = _gridCompose.GetAllCellData().Count - 1; i >= 0; i--)
            {
                var comItem = _gridCompose.GetCellData(i) as ComposeTargetCellData;
                
                for (int j = comItem.slot_index.Length - 1; j >= 0; j--)
                {
                    if (comItem.slot_index[j] == lockedItem.Idx)
                    {
                        var realIndex = j + comItem.groupIndex; 
                        Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinJewellery>(WinID.Jewellery)
                            .RefreshComposeUI(lockedItem.Idx, true, realIndex);
                    }
                }
            }
        }
        
        /// <summary>
        /// At least two materials are needed to enable composing.
        /// </summary>
        private void _CheckComposeButton()
        {
            if (this.bhBeginCompose != null)
            {
                this.bhBeginCompose.IsEnabledWithColor = (_ComposeMaterials.Count >= 2);
            }
        }
        
        public bool IsAlreadyAddedItem(long itemIdx)
        {
            int count = this._ComposeMaterials.Count;
            for (int i = 0; i < count; i++)
            {
                if (this._ComposeMaterials[i] == itemIdx)
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Capacity is two per cell; for example, a max of 5 cells means the list is full at 10
        /// ids.
        /// </summary>
        public bool isFullReserved()
        {
            int maxCount = SharedConstants.SOCKET_COMPOSE_MAX_COUNT * 2;
            if (this._ComposeMaterials.Count < maxCount)
            {
                return false;
            }
            
            return true;
        }

        public void SetRightFrameObj(bool enable)
        {
            if (_rightFrameObj != null)
            {
                _rightFrameObj.SetActive(enable);
            }
        }
        
        public void SetShield(bool enable)
        {
            if (_backShield != null)
            {
                _backShield.SetActive(enable);
            }

            _lockWidget = enable;
        }

        public List<long> GetComposeMaterialList()
        {
            if (this._ComposeMaterials != null)
            {
                return this._ComposeMaterials;
            }

            return null;
        }

        /// <summary>
        /// Escape empties the material list only when the widget is not locked; grid slots keep
        /// their ids until they are rebuilt.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            if (false == _lockWidget)
            {
                Clear();
            }
        }

        public void Clear()
        {
            _ComposeMaterials.Clear();            
        }

        public void OnReconnectedGameServer()
        {
            
        }

        /// <summary>
        /// On disconnect, it unlocks and hides the shield, releases any escape listener and empties
        /// the material list.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            SetShield(false);

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
            
            Clear();
        }

        private void _DeactiveComposeFx()
        {
            if (_gridCompose != null)
            {
                // The foreach casts each cell to SocketComposeItem, with the same type requirement
                // as in RunJewelCompose.
                foreach (SocketComposeItem item in _gridCompose.CellListData)
                {
                    if (item != null)
                    {
                        item.IsReward = false;
                    }
                }                
            }    
        }
        
        /// <summary>
        /// Starts every cell's compose effect, then shows the result box after a fixed 2 seconds
        /// instead of an effect-based delay.
        /// </summary>
        private void _ForceRunFX()
        {
            if (_gridCompose == null)
            {
                Logger.error("보석합성 _ForceRunFX 시점에 그리드가 null이라 리턴한다. ");
                return;
            }
            UIReuseScrollViewCell[] cellData = _gridCompose.CellListData;

            if (cellData == null)
            {
                Logger.error("보석합성 _ForceRunFX 시점에 그리드 cellData가 null이라 리턴한다. ");
                return;                
            }
            
            for (int i = 0; i < cellData.Length; i++)
            {
                SocketComposeItem temp = (SocketComposeItem)cellData[i];
                if (temp != null)
                {
                    temp.RunComposeFx(true);
                }
            }
            
            CoroutineDelegate.Instance.startTimer(2.0f, _ShowMessageBoxItemList);
        }

        /// <summary>
        /// Shows the compose result box with its effect and texts, filled with a newly created
        /// empty item list.
        /// </summary>
        private void _ShowMessageBoxItemList()
        {
            if (MessageBoxManager.Instance != null)
            {
                MessageBoxItemList msgBox = MessageBoxManager.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, 
                    "SndUI_Popup_01", 1, true, 980);

                msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Jewellery_Set_Compose_Result");
                msgBox.setTitle(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COMPOSE_RESULT_TITLE);
                msgBox.setDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RELIC_GET_ITEM);
                List<ItemData> itemList = new List<ItemData>();
                msgBox.SetData(itemList);
            }
            else
            {
                Logger.error("MessageBoxManager.Instance가 null 이다!!!");
            }
        }
    }
}
