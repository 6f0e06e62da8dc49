/*
 * Drives the panel where one equipment item and one material item are placed to either make a
 * unique item or change a unique item's options. The owner window fills the slots through SetItem
 * and then calls RefreshUI, which rebuilds the slot names, the highlighted slot, the guide text,
 * the four cost rows and the action button. The button opens a confirmation box, and on confirm it
 * sends either the make request or the option-change request with both slots' item indices.
 * ActiveWorkEffect and ShowResult then play the effect and show the outcome. The shared flag
 * _isItemWorking blocks a second submission from the first touch until the user cancels, a check
 * fails, the effect finishes or Clear runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// As an escape-key listener it is registered only while the work effect plays. As a connection
    /// listener it drops that registration when the game server disconnects.
    /// </summary>
    public class WigUniqueCraft : Widget, IEscapeKeyListener, IConnectListner
    {

        [SerializeField] Transform _mainItemTr;
        [SerializeField] Transform _materialItemTr;
        [SerializeField] UILabel _mainItemName;
        [SerializeField] UILabel _materialItemName;
        [SerializeField] UILabel _guideLabel;

        /// <summary>
        /// The list is indexed directly from 0 to 3: rows 0 to 2 show the three item costs and row
        /// 3 shows the gold cost, so it must hold at least four entries.
        /// </summary>
        [SerializeField] List<CraftCostSlot> _craftCostSlotList;
        [SerializeField] GameObject _objCraftButton;
        [SerializeField] UILabel _objCraftLabel;

        // 유니크 미제작품
        [SerializeField] WigUniqueCraftResult _wigUniqueCraftResult;

        // 이 Window Escape Manager 처리
        EscapeListenerInfo _escapeInfo;

        ItemSlot   [] _costItemSlots = new ItemSlot[3];
        /// <summary>
        /// The main slot's Grade selects the cost row, and the selected text and label colour
        /// follow from the item placed here.
        /// </summary>
        ItemSlot      _mainItem;
        ItemSlot      _materialItem;
        
        /// <summary>
        /// These five objects are destroyed in Awake, so they never remain in the hierarchy once
        /// the widget has woken.
        /// </summary>
        [SerializeField] GameObject _cheatBtn1;
        [SerializeField] GameObject _cheatBtn2;
        [SerializeField] GameObject _cheatBtn3;
        [SerializeField] GameObject _cheatBtn4;
        [SerializeField] GameObject _cheatBtn5;

        /// <summary>
        /// Set on the first touch of the action button and cleared on cancel, on an empty-slot or
        /// null check, in _ActiveWorkEffect and in Clear. While it is true, further button touches
        /// return at once.
        /// </summary>
        private bool _isItemWorking = false;
        /// <summary>
        /// Computed by SetItem from the main item's sub-grade. It is false for RARE, EPIC and
        /// UNIQUE and true for every other sub-grade. It selects the make flow or the option-change
        /// flow, the button text, and the mode passed to the result widget.
        /// </summary>
        private bool _isCraft      = false;

        ButtonHandler _itemWorkBtnHandler;

        GameObject   _objItemWorkFX;

        public WigUniqueCraft() : base(UpdateType.None) { }

        /// <summary>
        /// Both slots are created at 0.8 scale, and touching either slot removes its item. The work
        /// effect is attached under the main slot's transform and stays hidden until
        /// ActiveWorkEffect runs.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _mainItem = ItemHelper.CreateItemSlot(_mainItemTr, 0.8f);
            _mainItem.SetCallbackWhenTouch(_onTouchMainItemUnregister);
            _materialItem = ItemHelper.CreateItemSlot(_materialItemTr, 0.8f);
            _materialItem.SetCallbackWhenTouch(_onTouchMaterialItemUnregister);

            _itemWorkBtnHandler = ButtonHandler.Click(_objCraftButton, _onTouchItemWorkButton);

            // 이펙트
            _objItemWorkFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Unique_Enchant", _mainItemTr, _mainItem.GetComponentInChildren<UIUseResourceManagerTexture>(true), 4, 4);
            _objItemWorkFX.SetActive(false);

            DestroyImmediate(_cheatBtn1);
            DestroyImmediate(_cheatBtn2);
            DestroyImmediate(_cheatBtn3);
            DestroyImmediate(_cheatBtn4);
            DestroyImmediate(_cheatBtn5);
        }

        /// <summary>
        /// Fills one slot without refreshing, so the caller must call RefreshUI afterwards. A null
        /// item, or slots not yet created by Awake, only logs an error and leaves all state
        /// unchanged. For example, a main item whose sub-grade is EPIC sets _isCraft to false, and
        /// the button then runs the option change.
        /// </summary>
        public void SetItem(Item item, bool isMaterialItem)
        {
            if (item == null == true)
            {
                Logger.error("유니크제작 UI의 {0}슬롯에 null인 아이템을 등록했다", isMaterialItem == true ? "재료" : "장비");
                return;
            }

            if (_mainItem == null == true || _materialItem == null == true)
            {
                Logger.error("유니크제작 UI의 {0}슬롯에 아이템을 등록 하려했는데 슬롯이 초기화되지 않았다", isMaterialItem == true ? "재료" : "장비");
                return;
            }

            if (isMaterialItem == false)
            {
                _mainItem.SetInfo(item.Idx, item.SubGrade, item.Data, 0, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item));
                _mainItem.SetLock(item.IsLock);
                _mainItem.SetNowEquip(item.IsEquipped());
                _mainItem.SetSockets(item);
                // _isCraft is updated only when the main slot is filled. Placing a material item
                // leaves the mode from the last main item in place.
                _isCraft = !(item.SubGrade == (int)PParam3.PParamData_One.eSubGradeType.RARE || item.SubGrade == (int)PParam3.PParamData_One.eSubGradeType.EPIC || item.SubGrade == (int)PParam3.PParamData_One.eSubGradeType.UNIQUE);
            }
            else
            {
                // Unlike the main slot, the material slot shows the enchant level returned by
                // Logic.Items.GetImmortalDBEnchantLv rather than item.EnchantLV.
                int immortalDBEnchantLv = Logic.Items.GetImmortalDBEnchantLv(item);
                _materialItem.SetInfo(item.Idx, item.SubGrade, item.Data, 0, immortalDBEnchantLv, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item));
                _materialItem.SetLock(item.IsLock);
                _materialItem.SetNowEquip(item.IsEquipped());
                _materialItem.SetSockets(item);
            }
        }

        /// <summary>
        /// Empties whichever slot holds the item's DB index, checking the main slot first. It does
        /// not refresh the UI, and an item in neither slot changes nothing.
        /// </summary>
        public void SlotClear(Item item)
        {
            if (item == null == true)
            {
                return;
            }

            long itemIdx = item.DBData.ItemIdx;
            if (_mainItem.GetItemIdx() == itemIdx)
            {
                _mainItem.EmptySlot();
            }
            else if (_materialItem.GetItemIdx() == itemIdx)
            {
                _materialItem.EmptySlot();
            }
        }

        /// <summary>
        /// Unlike SlotClear, this also resets the working flag, hides the effect and refreshes the
        /// UI.
        /// </summary>
        public void Clear()
        {
            _mainItem.EmptySlot();
            _materialItem.EmptySlot();

            _isItemWorking = false;
            _objItemWorkFX.SetActive(false);
            RefreshUI();
        }

        /// <summary>
        /// No action is taken here, so pressing escape while the effect is registered does nothing
        /// in this widget.
        /// </summary>
        public void OnTouchEscapeKey()
        {
        }

        public void OnReconnectedGameServer()
        {

        }

        /// <summary>
        /// Releases the escape registration and clears the reference, so a later disconnect skips
        /// the release.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();

                _escapeInfo = null;
            }
        }

        /// <summary>
        /// The steps run in order: slot names, highlight, guide text, cost rows, then button state.
        /// The button step depends on the same slot state that the earlier steps display.
        /// </summary>
        public void RefreshUI()
        {
            _setSlotNameText(_mainItem, _mainItemName, false);
            _setSlotNameText(_materialItem, _materialItemName, true);

            // The highlight marks the next slot to fill: the main slot when it is empty, otherwise
            // the material slot when it is empty, otherwise neither slot.
            if (_isEmptySlot(_mainItem) == true)
            {
                _mainItem.SetSelected(true);
                _materialItem.SetSelected(false);
            }
            else
            {
                if (_isEmptySlot(_materialItem) == true)
                {
                    _mainItem.SetSelected(false);
                    _materialItem.SetSelected(true);
                }
                else
                {
                    _mainItem.SetSelected(false);
                    _materialItem.SetSelected(false);
                }
            }

            // With no main item the none-selected message is shown, and with only a main item the
            // one-selected message is shown. With both items the text depends on the material's
            // subcategory. Any other subcategory, or a Skill whose skill data is missing, leaves
            // the previous text in the label.
            if (_isEmptySlot(_mainItem) == true)
            {
                _guideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_NONESELECT_MESSAGE);
            }
            else
            {
                if (_isEmptySlot(_materialItem) == true)
                {
                    _guideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_ONESELECT_MESSAGE);
                }
                else
                {
                    PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(_materialItem.GetItemID());
                    if (data_Item != null)
                    {
                        if (data_Item.SubCategory == (int)PParam3.PParamData_One.eSubItem.Skill)
                        {
                            PParam3.PParamData_One.Data_Skill data_Skill = PParam.Instance.GetData_Skill(data_Item.SkillID);
                            if (data_Skill != null)
                            {
                                string skillName = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_SKILL_INFO, 0, data_Item.SkillID);
                                string skillDesc = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_SKILL_INFO, 1, data_Item.SkillID);

                                // The skill name is wrapped in colour markup and followed by a
                                // blank line and the skill description.
                                _guideLabel.text = string.Format("[ffd908]{0}[-]\n\n{1}", skillName, skillDesc);
                            }
                        }
                        else if (data_Item.SubCategory == (int)PParam3.PParamData_One.eSubItem.SkillMasterHealer ||
                                 data_Item.SubCategory == (int)PParam3.PParamData_One.eSubItem.SkillMasterArcher ||
                                 data_Item.SubCategory == (int)PParam3.PParamData_One.eSubItem.SkillMasterWarrior)
                        {
                            _guideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_SKILL_LVUP_DESC);
                        }
                    }
                }
            }

            // Cost rows always follow the main slot's grade, including when that slot is empty.
            _setCraftCost(_mainItem.Grade);

            _refreshCraftBtnState();
        }

        /// <summary>
        /// Touching an empty slot does nothing. Otherwise the item is looked up by the slot's index
        /// in the account container, handed to the owner window's Unregister, and the slot is
        /// emptied and the panel refreshed.
        /// </summary>
        private void _onTouchMainItemUnregister(ItemSlot slot)
        {
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
            (_ownerWindow as WinItemWork).Unregister(item);
            _mainItem.EmptySlot();

            RefreshUI();
        }
        /// <summary>
        /// Same flow as the main-slot handler, but it empties the material slot.
        /// </summary>
        private void _onTouchMaterialItemUnregister(ItemSlot slot)
        {
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
            (_ownerWindow as WinItemWork).Unregister(item);
            _materialItem.EmptySlot();

            RefreshUI();
        }

        /// <summary>
        /// Reads the UniqueEnchantBase row whose Grade equals the given grade. With no matching row
        /// all four cost slots are cleared. Otherwise three item rows and the gold row are filled.
        /// </summary>
        private void _setCraftCost(int grade)
        {
            PParam3.PParamData_One.Data_UniqueEnchantBase base_Unique = PParam.FindData(PParam.Instance.GetAllData_UniqueEnchantBase(), (x) => x.Grade == grade);
            if (base_Unique == null)
            {
                _craftCostSlotList[0].Clear();
                _craftCostSlotList[1].Clear();
                _craftCostSlotList[2].Clear();
                _craftCostSlotList[3].Clear();
                return;
            }

            _setItemCostSlot(0, base_Unique.UniqueCostItem01, base_Unique.UniqueCostItemValue01);
            _setItemCostSlot(1, base_Unique.UniqueCostItem02, base_Unique.UniqueCostItemValue02);
            _setItemCostSlot(2, base_Unique.UniqueCostItem03, base_Unique.UniqueCostItemValue03);
            _setGoldCostSlot(3, base_Unique.UniqueCostGold);
        }

        /// <summary>
        /// Uses the same grade lookup as _setCraftCost and returns false when no row matches or any
        /// requirement is unmet. For example, needing 5 of item 01 while owning 3 fails at the
        /// first check, before gold is read.
        /// </summary>
        private bool _craftCostCheck(int grade)
        {
            PParam3.PParamData_One.Data_UniqueEnchantBase base_Unique = PParam.FindData(PParam.Instance.GetAllData_UniqueEnchantBase(), (x) => x.Grade == grade);
            if (base_Unique == null)
            {
                return false;
            }

            if (Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)base_Unique.UniqueCostItem01) < base_Unique.UniqueCostItemValue01)
            {
                return false;
            }
            if ( Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)base_Unique.UniqueCostItem02) < base_Unique.UniqueCostItemValue02)
            {
                return false;
            }
            if ( Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)base_Unique.UniqueCostItem03) < base_Unique.UniqueCostItemValue03)
            {
                return false;
            }
            if ( Account.Instance.getCurrency(CurrencyType.Gold) < base_Unique.UniqueCostGold)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the slot first, so an unknown item ID leaves it empty. The cost text is
        /// "owned/required" formatted with N0 in the utility culture. For example, owning 1200 of
        /// 1500 gives "1,200/1,500" in a comma-grouping culture, and because 1200 &lt; 1500 the
        /// owned part switches from white to the fixed hex colour.
        /// </summary>
        private void _setItemCostSlot(int slotIndex, int itemID, int amount)
        {
            _craftCostSlotList[slotIndex].Clear();

            PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(itemID);
            if (data_Item != null)
            {
                CultureInfo cultureInfo = Utility.GetCultureInfo();

                int currAmount = Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)itemID);

                string color = Utility.colorToHex(Color.white);
                if (currAmount < amount)
                {
                    color = "F77373FF";
                }

                string strCost = string.Format("[{0}]{1}[-]/{2}", color, currAmount.ToString("N0", cultureInfo), amount.ToString("N0", cultureInfo));
                string strItemName = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_ITEM, 0, itemID);

                _craftCostSlotList[slotIndex].SetCost(data_Item.IconName, strItemName, strCost);
            }
        }

        /// <summary>
        /// Same colour and format rules as the item row, but a line break is placed before the
        /// required amount, no name is shown, and the icon comes from the cost-type row whose main
        /// type is GOLD. When that row is missing the slot stays cleared.
        /// </summary>
        private void _setGoldCostSlot(int slotIndex, int amount)
        {
            _craftCostSlotList[slotIndex].Clear();

            PParam3.PParamData_One.Data_CostTypeInfo data_CostTypeInfo = PParam.FindData(PParam.Instance.GetAllData_CostTypeInfo(), (x) => ((int)x.MainType == (int)PParam3.PParamData_One.COST_TYPE.GOLD));
            if (data_CostTypeInfo != null)
            {
                int currAmount = Account.Instance.getCurrency(CurrencyType.Gold);

                string color = Utility.colorToHex(Color.white);
                if (currAmount < amount)
                {
                    color = "F77373FF";
                }

                CultureInfo cultureInfo = Utility.GetCultureInfo();

                string strCost = string.Format("[{0}]{1}[-]/\n{2}", color, currAmount.ToString("N0", cultureInfo), amount.ToString("N0", cultureInfo));

                _craftCostSlotList[slotIndex].SetCost(data_CostTypeInfo.Icon, string.Empty, strCost);
            }
        }

        /// <summary>
        /// With no main item the button is hidden and nothing else is updated. Otherwise it is
        /// shown, enabled only when a material is present and _craftCostCheck passes for the main
        /// grade, and labelled by _isCraft.
        /// </summary>
        private void _refreshCraftBtnState()
        {
            bool enabled = true;

            if (_isEmptySlot(_mainItem) == true)
            {
                _objCraftButton.SetActive(false);
                return;
            }
            else
            {
                _objCraftButton.SetActive(true);
            }

            if (_isEmptySlot(_materialItem) == true)
            {
                enabled = false;
            }

            if (_craftCostCheck(_mainItem.Grade) == false)
            {
                enabled = false;
            }

            _itemWorkBtnHandler.IsEnabledWithColor = enabled;

            if (_isCraft == true)
            {
                _objCraftLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_MAKE_BUTTON);
            }
            else
            {
                _objCraftLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_SKILL_OPTION_CHANGE);
            }
        }

        /// <summary>
        /// A null slot and a slot holding INVALID_ITEM_IDX both count as empty.
        /// </summary>
        private bool _isEmptySlot(ItemSlot itemSlot)
        {
            if (itemSlot == null)
            {
                return true;
            }
            else
            {
                if (itemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An empty slot shows a placeholder: the material text for the material slot or the
        /// equipment text for the main slot, in white. A filled slot shows the item name, coloured
        /// by the zero-based grade index into Config.TxtGradeColors.
        /// </summary>
        private void _setSlotNameText(ItemSlot itemSlot, UILabel nameLabel, bool isMaterial)
        {
            if (itemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                string label = string.Empty;
                if (isMaterial == true)
                {
                    label = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_DRANGONBLOOD_MATERIAL);
                }
                else
                {
                    label = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT);
                }

                nameLabel.text = label;
                nameLabel.color = Color.white;
            }
            else
            {
                nameLabel.text = itemSlot.GetName();
                int gradePivotNumberZeroBase = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)itemSlot.Grade);
                nameLabel.color = Utility.hexToColor(Config.TxtGradeColors[gradePivotNumberZeroBase]);
            }
        }

        /// <summary>
        /// Two timers are started from the effect's duration. At that duration the completion
        /// callback runs, and one second later the effect is hidden. The callback therefore always
        /// fires while the effect is still active.
        /// </summary>
        public void ActiveWorkEffect(Action effectDoneCallback)
        {
            _objItemWorkFX.SetActive(true);

            // Escape Manager에 등록
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            // 가공 완료 알림
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objItemWorkFX), () =>
            {
                _ActiveWorkEffect(effectDoneCallback);
            });

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objItemWorkFX) + 1f, _HideCraftFX);
        }

        /// <summary>
        /// The working flag is cleared before the callback runs. Afterwards the escape registration
        /// is released but the reference is kept, so a later disconnect calls Release on it again.
        /// </summary>
        void _ActiveWorkEffect(Action effectDoneCallback)
        {
            _isItemWorking = false;

            if (effectDoneCallback != null)
            {
                effectDoneCallback();
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }

        }

        /// <summary>
        /// Hides the effect one second after the completion callback. A missing effect object is
        /// logged instead of being touched.
        /// </summary>
        void _HideCraftFX()
        {
            if (_objItemWorkFX != null)
            {
                _objItemWorkFX.SetActive(false);
            }
            else
            {
                Logger.error("WigUniqueCraft의 _objCraftFX가 null 이다!!!");
            }
        }

        /// <summary>
        /// _isCraft is passed along so the result widget knows whether a make or an option change
        /// was done. A null item only logs the main slot's index.
        /// </summary>
        public void ShowResult(Item item)
        {
            if (item != null)
            {
                _wigUniqueCraftResult.ShowReulst(item, _isCraft);
            }
            else
            {
                Logger.error("유니크 제작을 시도 했는데 ItemIdx : {0}인 아이템은 내 아이템 컨테이너에 없다.", _mainItem.GetItemIdx());
            }
        }

        /// <summary>
        /// Routes the single button to one of two flows according to _isCraft as last set by
        /// SetItem.
        /// </summary>
        void _onTouchItemWorkButton(ButtonHandler buttonHandler)
        {
            if (_isCraft == true)
            {
                _onTouchUniqueCraft();
            }
            else
            {
                _onTouchUniqueOptionChange();
            }
        }

        /// <summary>
        /// The working flag is raised before the slot checks, and each early return lowers it again
        /// so the button is not left blocked. Main items of LEGEND grade or above get a separate
        /// caution text in the confirmation box.
        /// </summary>
        void _onTouchUniqueCraft()
        {
            if (_isItemWorking == true)
            {
                return;
            }

            _isItemWorking = true;

            if (_mainItem.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                _isItemWorking = false;
                return;
            }
            if (_materialItem.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                _isItemWorking = false;
                return;
            }

            string  caution = string.Empty;
            if (_mainItem.Grade >= (int)PParam3.PParamData_One.ItemGrade.LEGEND)
            {
                caution          = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_UNIQUE_CAUTION_03);
            }
            else
            {
                caution          = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_UNIQUE_CAUTION);
            }

            MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), 
                                                                             caution, 
                                                                             eMessageBox.YesNo, 
                                                                             "SndUI_Popup_01",
                                                                             6,
                                                                             true, 
                                                                             980);
            
            // On confirm, the slot objects are checked for null, the owner window records the
            // previous battle power, and then the request is sent. On this path the flag stays set
            // until _ActiveWorkEffect or Clear lowers it.
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                if (_mainItem == null == true)
                {
                    Logger.error("유니크 제작 버튼을 눌렀는데 메인장비를 등록하지 않은 상태이다.");
                    _isItemWorking = false;
                    return;
                }

                if (_materialItem == null == true)
                {
                    Logger.error("유니크 제작 버튼을 눌렀는데 용혈 아이템을 등록하지 않은 상태이다.");
                    _isItemWorking = false;
                    return;
                }

                (_ownerWindow as WinItemWork).CheckPrevBattlePower();
                Logic.Items.Req_MakeUniqueItem(_mainItem.GetItemIdx(), _materialItem.GetItemIdx());
            });

            // Cancelling lowers the flag so the button can be used again.
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
            {
                _isItemWorking = false;
                return;
            });
        }

        /// <summary>
        /// Same guard and confirmation flow as _onTouchUniqueCraft, but it uses one fixed caution
        /// text and sends the option-change request instead.
        /// </summary>
        void _onTouchUniqueOptionChange()
        {
            if (_isItemWorking == true)
            {
                return;
            }

            _isItemWorking = true;

            if (_mainItem.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                _isItemWorking = false;
                return;
            }
            if (_materialItem.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                _isItemWorking = false;
                return;
            }

            MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_UNIQUE_CAUTION_OPTION_CHANGE), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            
            // As in the make flow, the previous battle power is recorded before the request, and
            // the flag stays raised afterwards.
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                if (_mainItem == null == true)
                {
                    Logger.error("유니크 옵션변경 버튼을 눌렀는데 메인장비를 등록하지 않은 상태이다.");
                    _isItemWorking = false;
                    return;
                }

                if (_materialItem == null == true)
                {
                    Logger.error("유니크 옵션변경 버튼을 눌렀는데 용혈 아이템을 등록하지 않은 상태이다.");
                    _isItemWorking = false;
                    return;
                }

                (_ownerWindow as WinItemWork).CheckPrevBattlePower();
                Logic.Items.Req_ChangeUniqueItemOption(_mainItem.GetItemIdx(), _materialItem.GetItemIdx());
            });

            // Cancelling lowers the flag, just as in the make flow.
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
            {
                _isItemWorking = false;
                return;
            });
        }
    }
}
