/*
 * Drives a modal popup that offers one item for an immediate action (equip, use or quick-slot
 * registration) with a countdown. The owner fills it through a SetItemInfo overload, picks the
 * visible button with SetDisplayMode and assigns the callbacks after Awake, because Awake resets
 * them to null. Each update counts down from SharedConstants.AUTO_EQUIP_TIME and redraws the
 * button label whenever the whole-second value changes. It closes when time runs out or when the
 * item is gone from the inventory. Every action releases the escape-key registration made in
 * Start, and closing reports ErrorResult.SUCCESS to CallbackTouchClose.
 */
using System;
using PParam3;
using Shared;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace PO.UI
{
    public class ImmediatlyEquipUse : ManagedMonoBehaviour, IEscapeKeyListener
    {
        /// <summary>
        /// Selects which single action button is shown. Only Equip shows the stat comparison, while
        /// Use and QuickSlot_Equip show the consumable type label instead.
        /// </summary>
        public enum DisplayMode { Equip, Use, QuickSlot_Equip }

        /// <summary>
        /// While true, update skips both the inventory check and the countdown, so the remaining
        /// time stays frozen.
        /// </summary>
        public bool Pause { get; set; }
        /// <summary>
        /// The callbacks can only be set from outside and are cleared in Awake, so they must be
        /// assigned after the component has awoken.
        /// </summary>
        public Action CallbackTouchEquip { private get; set; }
        public Action CallbackTouchEquip_QuickSlot { private get; set; }
        public Action CallbackTouchUse { private get; set; }
        public Action<ErrorResult> CallbackTouchClose { private get; set; }

        [SerializeField]
        private UILabel _labelItemName;

        [SerializeField]
        private Transform _slotTrans;

        [SerializeField]
        private UILabel _labelItemStatName;

        [SerializeField]
        private UILabel _labelItemStatDiff;

        [SerializeField]
        private UILabel _labelConsumeItemType;

        [SerializeField]
        private GameObject _objBtnEquip;

        [SerializeField]
        private GameObject _objBtnUse;

        [SerializeField]
        private GameObject _objBtnEquip_QuickSlot;

        [SerializeField]
        private GameObject _objBtnClose;

        [SerializeField]
        private GameObject _objInputInterrupt; // 모달 동작이고, 내부에 어떤 버튼이 있건 터치 가능하게

        [SerializeField]
        private GameObject _objGroupItemStat;

        private ItemSlot _itemSlot;
        private UILabel _labelBtnEquip;
        private UILabel _labelBtnQuickSlotEquip;
        private UILabel _labelBtnUse;
        /// <summary>
        /// Seconds left before the popup closes by itself; it is decremented only while still
        /// positive.
        /// </summary>
        private float _durationTime;
        /// <summary>
        /// Last whole second written to a button label. The starting value of -1 never equals a
        /// non-negative count, so the first counting frame always writes the label.
        /// </summary>
        int _old_time = -1;
        
        
        /// <summary>
        /// Registered once in Start; every button path and the close path release it.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// Passes UpdateType.Update to the base so that update(elapsed_time) drives the countdown.
        /// </summary>
        public ImmediatlyEquipUse()
            : base(UpdateType.Update)
        {
        }

        private void Awake()
        {
            ButtonHandler.Click(_objBtnEquip, _OnTouchEquip);
            ButtonHandler.Click(_objBtnUse, _OnTouchUse);
            ButtonHandler.Click(_objBtnClose, (ButtonHandler e) => { _OnTouchClose(); });
            ButtonHandler.Click(_objBtnEquip_QuickSlot, _OnTouchEquip_QuickSlot);

            // The labels are found as children named "Label" under each button, and
            // _SetButtonLabels writes the countdown text into them.
            _labelBtnEquip = Utility.findChildComponent<UILabel>(_objBtnEquip, "Label");
            _labelBtnQuickSlotEquip = Utility.findChildComponent<UILabel>(_objBtnEquip_QuickSlot, "Label");
            _labelBtnUse = Utility.findChildComponent<UILabel>(_objBtnUse, "Label");

            // Every callback is reset here, so anything assigned before Awake runs is lost.
            CallbackTouchEquip = null;
            CallbackTouchUse = null;
            CallbackTouchClose = null;
            CallbackTouchEquip_QuickSlot = null;

            // The slot is built under _slotTrans at scale 1; update later reads the shown item's
            // index from it.
            if (_itemSlot == null)
            {
                _itemSlot = ItemHelper.CreateItemSlot(_slotTrans, 1f);
            }

            // The input blocker stays off until Start. Any of its buttons named InterruptBox
            // closes the popup, just as the close button does.
            _objInputInterrupt.SetActive(false);    
            var buttons = _objInputInterrupt.GetComponentsInChildren<ButtonHandler>(true);
            foreach (var button in buttons)
            {
                button.OnButtonPress += (ButtonHandler e) =>
                {
                    if (e.gameObject.name == "InterruptBox")
                        _OnTouchClose();
                };
            }

            _durationTime = SharedConstants.AUTO_EQUIP_TIME;
        }

        protected override void Start()
        {
            base.Start();
            // Turning the blocker on here makes the modal area take touches from the first started
            // frame. The escape listener is added only if none exists yet.
            _objInputInterrupt.SetActive(true);
            if (_escapeInfo == null)
                _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            UIResolutionSupport.SetResolutionOffset(this.gameObject);
        }


        public override void update(float elapsed_time)
        {
            if (Pause)
            {
                return;
            }

            // The item is looked up by index every frame, so the popup closes as soon as the item
            // is no longer in the inventory.
            var item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_itemSlot.GetItemIdx());

            if (item == null)
            {
                _OnTouchClose();
            }

            // Example: with 3.2 s left and 0.3 s elapsed, the time becomes 2.9. The cast gives 2,
            // which differs from the stored 3, so the label is redrawn with 2. Reaching zero or
            // below closes the popup first, and the label then gets the truncated value 0.
            if (_durationTime > 0.0f)
            {
                _durationTime -= elapsed_time;
                if (_durationTime <= 0.0f)
                    _OnTouchClose();

                if (_old_time != (int)_durationTime) 
                {
                    _old_time = (int)_durationTime;
                    _SetButtonLabels(_old_time);
                }
            }
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            // Exactly one of the three buttons becomes active, which _SetButtonLabels relies on
            // when it picks the label to write.
            _objBtnEquip.SetActive(mode == DisplayMode.Equip);
            _objBtnUse.SetActive(mode == DisplayMode.Use);
            _objBtnEquip_QuickSlot.SetActive(mode == DisplayMode.QuickSlot_Equip);
            _labelConsumeItemType.enabled = mode == DisplayMode.Use || mode == DisplayMode.QuickSlot_Equip;
            _objGroupItemStat.SetActive(mode == DisplayMode.Equip);

            if (mode == DisplayMode.Equip)
            {
                _labelItemStatName.enabled = true;
                _labelItemStatDiff.enabled = true;
            }
            else
            {
                _labelItemStatName.enabled = false;
                _labelItemStatDiff.enabled = false;
            }

            // Writes the starting count right away, before any update. This call must follow the
            // SetActive calls above, since the label is chosen by active state.
            _SetButtonLabels((int)_durationTime);
        }

        public void SetItemInfo(Item item, PParamData_One._ID_StatInfo statType, int statDiffValue)
        {
            _labelItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, item.Data.ID);
            // The zero-based grade number indexes Config.TxtGradeColors, which gives the item name
            // its grade colour from a hex string.
            int grade_number_zero_based = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)item.Data.Grade);
            _labelItemName.color = Utility.hexToColor(Config.TxtGradeColors[grade_number_zero_based]);
            // For equipment, the slot receives the enchant level, the extra level and the
            // enchant-max flag; the consumable overload passes zeros and false instead.
            _itemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item), false);

            string statName = string.Empty;
            string diff = string.Empty;
            // The helper turns statDiffValue into display text in diff. Example: a diff of "15" is
            // shown as "+15", while an empty result leaves the label blank instead of a lone plus
            // sign.
            Utility.GetStatNameAndValueToString(statType, statDiffValue, out statName, out diff);
            _labelItemStatName.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ABILITY);

            if (diff == "")
            {
                _labelItemStatDiff.text = diff;
                return;
            }

            _labelItemStatDiff.text = string.Format("+{0}", diff);
        }

        /// <summary>
        /// Overload for consumables: the name is always white and the slot shows no enchant data.
        /// </summary>
        public void SetItemInfo(Item item)
        {
            _labelItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, item.Data.ID);
            _labelItemName.color = Color.white;
            _itemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, 0, 0, false, false);

            // Only package boxes and randomize boxes get a type caption; any other middle category
            // clears it.
            if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_PackageBox)
            {
                _labelConsumeItemType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ITEM_CATEGORY4);
            }
            else if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_RandomizeBox)
            {
                _labelConsumeItemType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ITEM_CATEGORY6);
            }
            else
            {
                _labelConsumeItemType.text = string.Empty;
            }
        }

        public void OnTouchEscapeKey()
        {
            _OnTouchClose();
        }

        /// <summary>
        /// Closes the popup the same way the escape key and the close button do.
        /// </summary>
        private void OnClick()
        {
            _OnTouchClose();
        }

        /// <summary>
        /// Each action button runs the owner's callback first and then releases the escape
        /// registration; none of them calls CallbackTouchClose.
        /// </summary>
        private void _OnTouchEquip(ButtonHandler touchedButton)
        {
            if (CallbackTouchEquip != null)
                CallbackTouchEquip();
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        private void _OnTouchEquip_QuickSlot(ButtonHandler touchedButton)
        {
            if (CallbackTouchEquip_QuickSlot != null)
                CallbackTouchEquip_QuickSlot();
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        private void _OnTouchUse(ButtonHandler touchedButton)
        {
            if (CallbackTouchUse != null)
                CallbackTouchUse();
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Releases the escape registration before notifying the owner. SUCCESS is reported on
        /// every close path, including the timeout and a missing item.
        /// </summary>
        private void _OnTouchClose()
        {
            if (_escapeInfo != null)
                _escapeInfo.Release();
            if (CallbackTouchClose != null)
                CallbackTouchClose(ErrorResult.SUCCESS);
        }

        /// <summary>
        /// Only the first active label is updated, checked in the order equip, use, quick slot.
        /// remainSec is formatted into that action's widget text.
        /// </summary>
        private void _SetButtonLabels(int remainSec)
        {
            if (_labelBtnEquip.isActiveAndEnabled == true)
            {
                _labelBtnEquip.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WIDGET_AUTOEQUIP, remainSec);
            }

            else if (_labelBtnUse.isActiveAndEnabled == true)
            {
                _labelBtnUse.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WIDGET_AUTOUSE, remainSec);
            }
            else if(_labelBtnQuickSlotEquip.isActiveAndEnabled == true)
            {
                _labelBtnQuickSlotEquip.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WIDGET_AUTOREGISTER, remainSec);
            }

        }
    }
}
