/*
 * Drives a two-slot panel that raises an equipment item's growth attributes by feeding it a
 * resource item, checking costs and playing effects. SetItemSlot fills the target or resource
 * slot, then recomputes guide text, gold and material cost, run-button state and slot effects in
 * that order. The run button either pushes a shortage message or opens the result widget with a
 * preview. Shared validity and sufficiency flags carry state between these steps. Awake must build
 * the slots before anything is assigned, and Start creates the effect objects one frame later.
 */
namespace PO
{
    using PO.Logic;
    using PO.UI;
    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Acts as a Widget with no per-frame update and registers as an escape-key listener only while
    /// the run effect plays.
    /// </summary>
    public class WigGrowthAttributeEnchant : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private GameObject _objRunButton;
        [SerializeField]
        private WigGrowthAttributeEnchantResult _wig_growthAttributeResult;
        [SerializeField]
        private Transform _targetItemTr;
        [SerializeField]
        private Transform _resourceItemTr;
        [SerializeField]
        private UILabel _targetItemName;
        [SerializeField]
        private UILabel _rscItemName;
        [SerializeField]
        private ItemSlot _goldSlot;
        [SerializeField]
        private ItemSlot _materialSlot;
        [SerializeField]
        private GameObject _objPurchaseBtn;
        /// <summary>
        /// Created in Awake; SetItemSlot does nothing to the slots until both exist.
        /// </summary>
        private ItemSlot _targetItemSlot;
        private ItemSlot _rscItemSlot;
        /// <summary>
        /// Items currently placed in the target and resource slots, or null when the slot is empty.
        /// </summary>
        private Item _targetItem;
        private Item _rscItem;
        [SerializeField]
        private GameObject _objShowCostInfo;
        [SerializeField]
        private GameObject _objTextInfo;
        [SerializeField]
        private UILabel _lblGuideText;
        [SerializeField]
        private UILabel _lblWarnTextInfo;
        /// <summary>
        /// Set by SetItemSlot whenever a slot is filled or emptied; they drive the guide text, slot
        /// effects and run button.
        /// </summary>
        private bool _validTargetItem;
        private bool _validRscItem;
        /// <summary>
        /// Computed in SetGrowthInfo from the cost table row for the target's level, and stay at
        /// their last value when no row is computed.
        /// </summary>
        private bool _enoughGold;
        private bool _enoughMaterial;
        /// <summary>
        /// True when the resource is not a material item, or when its stack covers the amount the
        /// enchant material table requires.
        /// </summary>
        private bool _enoughEnchantMaterial;
        private EscapeListenerInfo _escapeInfo;
        /// <summary>
        /// These effect objects stay null until Start's next-frame callback builds them, so code
        /// touching them must tolerate null or run later.
        /// </summary>
        private GameObject _objRunFX;
        private GameObject _objSlotSelectFX_target;
        private GameObject _objSlotSelectFX_resource;
        private GameObject _objSlotComplete;
        private GameObject _objSlotComplete_back;
        private const string RUN_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Gear_Unlimit_Slot";
        private const string SLOT_SELECT_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Select";
        private const string SLOT_COMPLETE_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete";
        private const string SLOT_COMPLETE_BACK_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete_Back";

        private WigGrowthAttributeEnchant() : base(UpdateType.None)
        {
        }

        /// <summary>
        /// Runs when the run effect's duration elapses: the caller's completion callback fires
        /// first, then the escape listener taken in ActiveWorkEffect is released.
        /// </summary>
        private void _ActiveWorkEffect(Action effectDoneCallback)
        {
            if (effectDoneCallback != null)
            {
                effectDoneCallback();
            }
            if (this._escapeInfo != null)
            {
                this._escapeInfo.Release();
            }
        }

        /// <summary>
        /// Relies on Start's deferred callback having created _objRunFX.
        /// </summary>
        public void ActiveWorkEffect(Action effectDoneCallback)
        {
            this._objRunFX.SetActive(true);
            // Registers this widget as an escape listener for the effect's length;
            // _ActiveWorkEffect releases the returned handle.
            this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            // Both timers use the same effect duration: the callback fires when it ends, and the
            // effect object is hidden one second later, so with a 2-second effect the callback
            // runs at 2s and the hide at 3s.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(this._objRunFX), () => this._ActiveWorkEffect(effectDoneCallback));
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(this._objRunFX) + 1f, new CoroutineDelegate.Callback(this._HideRunFX));
        }

        /// <summary>
        /// Skips everything until all four slot effects exist, since Start creates them a frame
        /// after Awake.
        /// </summary>
        private void _checkSlotFX()
        {
            if ((((this._objSlotSelectFX_target != null) && (this._objSlotSelectFX_resource != null)) && (this._objSlotComplete != null)) && (this._objSlotComplete_back != null))
            {
                // The highlight moves from the target slot (nothing placed) to the resource slot
                // (target only), and both complete effects show once both slots hold items.
                this._objSlotSelectFX_target.SetActive(!this._validTargetItem && !this._validRscItem);
                this._objSlotSelectFX_resource.SetActive(this._validTargetItem && !this._validRscItem);
                bool active = this._validRscItem && this._validTargetItem;
                this._objSlotComplete.SetActive(active);
                this._objSlotComplete_back.SetActive(active);
            }
        }

        private void _HideRunFX()
        {
            if (this._objRunFX != null)
            {
                this._objRunFX.SetActive(false);
            }
            else
            {
                Logger.error("WigItemGrowthAttributeEnchant의 _objRunFX가 null 이다!!!", new object[0]);
            }
        }

        /// <summary>
        /// Checks run from the most basic condition down: an empty slot disables both the look and
        /// the touch, while a cost shortfall greys the button but keeps it touchable so OnTouchRun
        /// can report which resource is missing.
        /// </summary>
        private void _refreshRunBtn()
        {
            if ((this._targetItemSlot == null) || (this._targetItemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX))
            {
                this._SetActiveRunButton(false, false);
            }
            else if ((this._rscItemSlot == null) || (this._rscItemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX))
            {
                this._SetActiveRunButton(false, false);
            }
            else if (!this._enoughGold)
            {
                this._SetActiveRunButton(false, true);
            }
            else if (!this._enoughMaterial)
            {
                this._SetActiveRunButton(false, true);
            }
            else if (!this._enoughEnchantMaterial)
            {
                this._SetActiveRunButton(false, true);
            }
            else
            {
                this._SetActiveRunButton(true, true);
            }
        }

        /// <summary>
        /// active picks the enabled sprites and colors ("button_1_3" versus "button_1_2"), and
        /// enableCollider decides whether the button still takes touches.
        /// </summary>
        private void _SetActiveRunButton(bool active, bool enableCollider = true)
        {
            ButtonHandler component = this._objRunButton.GetComponent<ButtonHandler>();
            if (component != null)
            {
                component.IsDisableColor = active;
                component.IsEnabled = enableCollider;
            }
            Utility.SetColorAtButtonSpriteAndLabel(this._objRunButton, active, true, "button_1_3", "button_1_2");
            // With both slots filled but gold short, touch stays on so the gold message can
            // appear.
            if ((!active && (this._validRscItem && this._validTargetItem)) && !this._enoughGold)
            {
                component.IsEnabled = true;
            }
        }

        /// <summary>
        /// The target's growth attribute list is read before the experience callback so the preview
        /// compares current levels with the experience the resource adds.
        /// </summary>
        private void _ShowGrowthPreview()
        {
            List<GrowthAttributeData> target_growthAttributeDataList = this._targetItem.DBData.GrowthAttributeDataList;
            this._wig_growthAttributeResult.Open();
            this._wig_growthAttributeResult.SetTargetItemSlot(this._targetItem);
            this._wig_growthAttributeResult.SetTargetRscItemInfo(this._targetItem, this._rscItem);
            // The result widget receives the change once CheckGrowthItemAddExp hands back the
            // experience the resource item contributes.
            Items.CheckGrowthItemAddExp(this._rscItem, delegate (int addExp) {
                this._wig_growthAttributeResult.SetChangeInfo(target_growthAttributeDataList, addExp);
            });
        }

        private void _showCostInfo(bool active)
        {
            this._objShowCostInfo.SetActive(active);
            this._goldSlot.gameObject.SetActive(active);
            this._materialSlot.gameObject.SetActive(active);
        }

        /// <summary>
        /// Cost info is only shown once both slots hold items; otherwise the guide label asks for
        /// the missing item, target before resource.
        /// </summary>
        private void _showInfo()
        {
            this._showCostInfo(false);
            this._showTextInfo(true);
            if (!this._validTargetItem)
            {
                this._showCostInfo(false);
                this._showTextInfo(false);
                this._lblGuideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUIDE_EQUIPMENT_GROWTH_02);
            }
            else if (!this._validRscItem)
            {
                this._showCostInfo(false);
                this._showTextInfo(false);
                this._lblGuideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUIDE_EQUIPMENT_GROWTH_03);
            }
            else
            {
                this._showCostInfo(true);
                this._showTextInfo(false);
                this._lblGuideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUIDE_EQUIPMENT_GROWTH_04);
            }
        }

        private void _showTextInfo(bool active)
        {
            this._objTextInfo.SetActive(active);
        }

        /// <summary>
        /// Puts the given item (or nothing) in the target slot and empties the resource slot, then
        /// resets the guide to the opening text, overriding the text SetItemSlot chose.
        /// </summary>
        public void Clear(Item item = null)
        {
            // The target must be set before the resource, because SetItemSlot's resource path
            // reads the target's subcategory.
            this.SetItemSlot(item, true);
            this.SetItemSlot(null, false);
            this._refreshRunBtn();
            this._lblGuideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUIDE_EQUIPMENT_GROWTH_01);
        }

        /// <summary>
        /// Touching a filled resource slot removes it: the owning WinEquipGrowth window is told to
        /// unregister the item, then only the resource side is emptied and the panel refreshed.
        /// </summary>
        private void OnTouchRscItemUnregister(ItemSlot slot)
        {
            if (slot.GetItemIdx() != Constants.INVALID_ITEM_IDX)
            {
                Item unregiItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
                (this._ownerWindow as WinEquipGrowth).Unregister(unregiItem);
                this._rscItemSlot.EmptySlot();
                this._validRscItem = false;
                this._showInfo();
                this._refreshRunBtn();
            }
        }

        /// <summary>
        /// Shortage checks follow the same order as _refreshRunBtn, so the message matches the
        /// first missing resource; gold and material each have their own message id, with the
        /// enchant material reusing the material one.
        /// </summary>
        private void OnTouchRun(ButtonHandler bh)
        {
            if (!this._enoughGold)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(0xc5c6, new object[0]);
            }
            else if (!this._enoughMaterial)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(0x2e01a, new object[0]);
            }
            else if (!this._enoughEnchantMaterial)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(0x2e01a, new object[0]);
            }
            else
            {
                this._ShowGrowthPreview();
            }
        }

        /// <summary>
        /// Touching a filled target slot unregisters it with the owner window and clears both
        /// slots, because a resource chosen for one target has no meaning without it.
        /// </summary>
        private void OnTouchTargetItemUnregister(ItemSlot slot)
        {
            if (slot.GetItemIdx() != Constants.INVALID_ITEM_IDX)
            {
                Item unregiItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
                (this._ownerWindow as WinEquipGrowth).Unregister(unregiItem);
                this.Clear(null);
                this._showInfo();
                this._refreshRunBtn();
            }
        }

        public void OnTouchEscapeKey()
        {
        }

        /// <summary>
        /// Slot creation must come before Clear, since SetItemSlot ignores items while either slot
        /// is null.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            this._wig_growthAttributeResult.gameObject.SetActive(false);
            ButtonHandler.Click(this._objRunButton, new ButtonHandler.listener(this.OnTouchRun));
            // Both slots are built under their anchor transforms at 0.8 scale, and touching either
            // one triggers its unregister handler.
            this._targetItemSlot = ItemHelper.CreateItemSlot(this._targetItemTr, 0.8f);
            this._targetItemSlot.SetCallbackWhenTouch(new Action<ItemSlot>(this.OnTouchTargetItemUnregister));
            this._targetItemName.text = "";
            this._rscItemSlot = ItemHelper.CreateItemSlot(this._resourceItemTr, 0.8f);
            this._rscItemSlot.SetCallbackWhenTouch(new Action<ItemSlot>(this.OnTouchRscItemUnregister));
            this._rscItemName.text = "";
            this._showInfo();
            this.Clear(null);
        }

        /// <summary>
        /// Effects are created one frame after Start and attached to the slot anchors using the
        /// slots' frame sprites and icon textures.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate {
                this._objSlotSelectFX_target = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, this._targetItemTr, this._targetItemSlot.GetFrameSprite(), 0, 1);
                this._objSlotSelectFX_target.SetActive(false);
                this._objSlotSelectFX_resource = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, this._resourceItemTr, this._rscItemSlot.GetFrameSprite(), 0, 1);
                this._objSlotSelectFX_resource.SetActive(false);
                this._objSlotComplete = FXUIHelper.GetFxUI(SLOT_COMPLETE_FX_NAME, this._targetItemTr, this._targetItemSlot.GetIconTexture(), 0, 1);
                this._objSlotComplete.SetActive(false);
                // The complete-back effect is created with -1 where the others use 1, presumably
                // to layer it behind the slot.
                this._objSlotComplete_back = FXUIHelper.GetFxUI(SLOT_COMPLETE_BACK_FX_NAME, this._targetItemTr, this._targetItemSlot.GetFrameSprite(), 0, -1);
                this._objSlotComplete_back.SetActive(false);
                this._objRunFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succession_Slot", this._resourceItemTr.transform, this._rscItemSlot.GetIconTexture(), 0, 1);
                this._objRunFX.SetActive(false);
            });
        }

        /// <summary>
        /// Does nothing unless both slots hold items; otherwise the sufficiency flags and cost
        /// slots keep their earlier values.
        /// </summary>
        public void SetGrowthInfo()
        {
            if ((this._validRscItem && this._validTargetItem) && (this._targetItem != null))
            {
                int totalLv = 0;
                // The cost table's highest GrowthAttributeLV caps the lookup level so high-level
                // targets still match a row.
                int maxLevel = PParam.Instance.GetAllData_GrowthAttributeCost().Values.Max<PParam3.PParamData_One.Data_GrowthAttributeCost>(v => v.GrowthAttributeLV);
                // The target's growth levels are summed; levels 3 and 4 give 7, and with a table
                // maximum of 5 the lookup uses 5.
                foreach (GrowthAttributeData growthAttributeData in this._targetItem.DBData.GrowthAttributeDataList)
                {
                    totalLv += growthAttributeData.GrowthLevel;
                }
                if (totalLv > maxLevel)
                {
                    totalLv = maxLevel;
                }
                // The cost row must match the target's subcategory, the capped total level and its
                // grade at once.
                PParam3.PParamData_One.Data_GrowthAttributeCost growthAttributeCostData = PParam.Instance.GetAllData_GrowthAttributeCost().Values.Find<PParam3.PParamData_One.Data_GrowthAttributeCost>(v => (((v.ItemSubCategory == (int) this._targetItem.SubCategory) && (v.GrowthAttributeLV == totalLv)) && (v.Grade == this._targetItem.Data.Grade)));
                int accountGold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
                int accountMaterial = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(growthAttributeCostData.MaterialItem01);
                int targetGold = growthAttributeCostData.Cost_Gold;
                int targetMaterial = growthAttributeCostData.MaterialItem01_Value;
                // Shortages are stored for _refreshRunBtn and OnTouchRun, and each cost slot shows
                // owned against required, switching to the second hex color when short.
                this._enoughGold = accountGold >= targetGold;
                this._enoughMaterial = accountMaterial >= targetMaterial;
                this._goldSlot.SetInfo(0x300, targetGold);
                this._goldSlot.SetCountCheckLabel(accountGold, targetGold, false, "FFFFFFFF", "F77373FF");
                this._materialSlot.SetInfo(growthAttributeCostData.MaterialItem01, targetMaterial);
                this._materialSlot.SetCountCheckLabel(accountMaterial, targetMaterial, false, "FFFFFFFF", "F77373FF");
                // The purchase button opens the item shortcut for this row's material item.
                ButtonHandler.Click(this._objPurchaseBtn, delegate (ButtonHandler e) {
                    Shortcut.Execute(Shortcut.TargetType.Item, new object[] { growthAttributeCostData.MaterialItem01 });
                });
            }
        }

        /// <summary>
        /// Fills or empties one slot, chosen by isTarget, then refreshes guide text, cost, run
        /// button and slot effects in that order, since each step reads flags the earlier ones set.
        /// </summary>
        public void SetItemSlot(Item item, bool isTarget)
        {
            // Before Awake has built the slots, only a stored target item is dropped and nothing
            // else changes.
            if ((this._targetItemSlot == null) || (this._rscItemSlot == null))
            {
                if (this._targetItem != null)
                {
                    this._targetItem = null;
                }
            }
            else
            {
                if (isTarget)
                {
                    if (item != null)
                    {
                        this._targetItem = item;
                        this._targetItemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int) item.ExtraLevel, false, false);
                        this._targetItemSlot.SetLock(item.IsLock);
                        this._targetItemSlot.SetNowEquip(item.IsEquipped());
                        this._targetItemSlot.SetSockets(item);
                        this._targetItemName.text = this._targetItemSlot.GetName();
                        // Name color comes from the grade-indexed color table, with grade 1 using
                        // the first entry.
                        this._targetItemName.color = Utility.hexToColor(Config.TxtGradeColors[item.Data.Grade - 1]);
                        this._validTargetItem = true;
                    }
                    else
                    {
                        if (this._targetItem != null)
                        {
                            this._targetItem = null;
                        }
                        this._targetItemSlot.EmptySlot();
                        this._targetItemName.text = string.Empty;
                        this._validTargetItem = false;
                    }
                }
                else if (item != null)
                {
                    // Placing a resource requires a target already in place, because the enchant
                    // material lookup reads _targetItem's subcategory.
                    this._rscItem = item;
                    this._rscItemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int) item.ExtraLevel, false, false);
                    this._rscItemSlot.SetLock(item.IsLock);
                    this._rscItemSlot.SetNowEquip(item.IsEquipped());
                    this._rscItemSlot.SetSockets(item);
                    this._rscItemName.text = this._rscItemSlot.GetName();
                    this._rscItemName.color = Utility.hexToColor(Config.TxtGradeColors[item.Data.Grade - 1]);
                    bool isMat = item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material;
                    // The enchant material row is picked by matching its GrowthEquip with the
                    // target's subcategory.
                    PParam3.PParamData_One.Data_EnchantMaterialInfo enchantMatInfo = PParam.Instance.GetAllData_EnchantMaterialInfo().Values.Find<PParam3.PParamData_One.Data_EnchantMaterialInfo>(v => (v.GrowthEquip == this._targetItem.Data.SubCategory));
                    // Material items must stack up to the required amount; for example, a stack of
                    // 3 against a requirement of 5 turns the count red and marks the enchant
                    // material short.
                    if (isMat)
                    {
                        this._rscItemSlot.SetCountCheckLabel(item.ItemStack, enchantMatInfo.MaterialCategory02_Value, true, "FFFFFFFF", "F77373FF");
                        this._enoughEnchantMaterial = item.ItemStack >= enchantMatInfo.MaterialCategory02_Value;
                    }
                    else
                    {
                        this._enoughEnchantMaterial = true;
                    }
                    this._validRscItem = true;
                }
                else
                {
                    if (this._rscItem != null)
                    {
                        this._rscItem = null;
                    }
                    this._rscItemSlot.EmptySlot();
                    this._rscItemName.text = string.Empty;
                    this._validRscItem = false;
                }
                // These refreshes run after either slot changes, so the cost, flags and effects
                // always reflect both slots together.
                this._showInfo();
                this.SetGrowthInfo();
                this._refreshRunBtn();
                this._checkSlotFX();
            }
        }

        /// <summary>
        /// Plays the result widget's work effect and then hands it the resulting item data to
        /// display.
        /// </summary>
        public void ShowResult(ItemData itemData)
        {
            this._wig_growthAttributeResult.ActiveWorkEffect();
            this._wig_growthAttributeResult.ShowResult(itemData);
        }
    }
}
