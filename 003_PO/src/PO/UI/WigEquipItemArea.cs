/*
 * Shows the hero's equipped gear as a fixed set of slots, one for each EquipPart from Weapon to
 * Brooch. Awake builds the slots into the grid and gives each one an empty-state placeholder icon
 * for its part. EquipItem, ReleaseItem and SetItemBadge map an item's subcategory to its part and
 * update only that part's slot. Each update call hides the bracelet and brooch slots while their
 * content checks return false.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigEquipItemArea : Widget
    {
        /// <summary>
        /// Values from Weapon upward serve as both the slot creation order and the dictionary keys;
        /// None marks a subcategory that has no slot.
        /// </summary>
        public enum EquipPart
        {
            None = -1,
            Weapon,
            Head,
            Chest,
            Gloves,
            Boots,
            Necklace,
            Earring,
            Ring,
            Bracelet,
            Brooch,
        }

        [SerializeField]
        private UIGrid _slotGrid;

        [SerializeField]
        private float _slotScale = 1f;

        /// <summary>
        /// Filled once in Awake with exactly one slot per part from Weapon to Brooch; None never
        /// gets an entry.
        /// </summary>
        Dictionary<EquipPart, ItemSlot> _dicEquipSlot = new Dictionary<EquipPart, ItemSlot>(Comparer.EquipItemEquipPartComparer.Instance);

        public WigEquipItemArea() : base(UpdateType.Update)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            // GetValues yields eleven values, None included. Length - 1 gives ten, and starting at
            // 0 walks Weapon (0) through Brooch (9), which leaves out None (-1).
            for (int i = 0; i < Enum.GetValues(typeof(EquipPart)).Length - 1; i++)
            {
                var slot = ItemHelper.CreateItemSlot(_slotGrid.transform, _slotScale);
                // This local is declared inside the loop, so each lambda below captures its own
                // part and not the loop's final value.
                EquipPart equipPart = (EquipPart)i;
                _dicEquipSlot.Add(equipPart, slot);

                // Runs when the slot is emptied and sets the placeholder icon for its part from
                // the ETC folder; for example, Ring uses ETC/slot_disassemble_ring.
                slot.SetCallbackWhenEmptySlot((v) =>
                {                    
                    var iconPath = string.Empty;
                    
                    switch (equipPart)
                    {
                        case EquipPart.Weapon:
                            iconPath = "slot_disassemble_sword";
                            break;
                        case EquipPart.Head:
                            iconPath = "slot_disassemble_cap";
                            break;
                        case EquipPart.Chest:
                            iconPath = "slot_disassemble_coat";
                            break;
                        case EquipPart.Gloves:
                            iconPath = "slot_disassemble_gloves";
                            break;
                        case EquipPart.Boots:
                            iconPath = "slot_disassemble_shoes";
                            break;
                        case EquipPart.Necklace:
                            iconPath = "slot_disassemble_necklace";
                            break;
                        case EquipPart.Earring:
                            iconPath = "slot_disassemble_earring";
                            break;
                        case EquipPart.Ring:
                            iconPath = "slot_disassemble_ring";
                            break;
                        case EquipPart.Bracelet:
                            iconPath = "slot_disassemble_bracelet";
                            break;
                        case EquipPart.Brooch:
                            iconPath = "slot_disassemble_brooch";
                            break;
                    }
                    
                    // A part outside the switch would leave the path empty and the slot's icon
                    // unchanged.
                    if ( iconPath != string.Empty )
                    {
                        v.SetIcon(string.Format("ETC/{0}", iconPath), false);
                    }
                });

                // 빈슬롯 초기화
                slot.EmptySlot();                
            }

            // 아이템 슬롯 간격 변경
            _slotGrid.Reposition();
        }

        /// <summary>
        /// Fills the slot for the item's part with its index, grade, stack, enchant and extra
        /// level, then sets its lock, equipped and socket state.
        /// </summary>
        public void EquipItem(Item item)
        {
            var itemData = item.Data;
            // A subcategory the mapping does not cover yields None, which has no dictionary entry,
            // so the indexer below throws KeyNotFoundException.
            var equipPart = _subCategoryToEquipPart((ItemSubCategory)itemData.SubCategory);

            _dicEquipSlot[equipPart].SetInfo(item.Idx, item.SubGrade, itemData, item.ItemStack, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item));
            _dicEquipSlot[equipPart].SetLock(item.IsLock);
            _dicEquipSlot[equipPart].SetNowEquip(item.IsEquipped());
            _dicEquipSlot[equipPart].SetSockets(item);
        }

        /// <summary>
        /// Only the part is used, so releasing any item of a part empties that part's slot,
        /// whatever item the slot is showing.
        /// </summary>
        public void ReleaseItem(Item item)
        {
            var pData = item.Data;
            var equipPart = _subCategoryToEquipPart((ItemSubCategory)pData.SubCategory);
            _dicEquipSlot[equipPart].EmptySlot();
        }

        /// <summary>
        /// Shows the New badge when the item's IsActiveBadge is set and hides the badge otherwise.
        /// </summary>
        public void SetItemBadge(Item item)
        {
            var pData = item.Data;
            var equipPart = _subCategoryToEquipPart((ItemSubCategory)pData.SubCategory);
            _dicEquipSlot[equipPart].SetBadge(item.IsActiveBadge ? BadgeState.New : BadgeState.Hide);
        }

        /// <summary>
        /// Every slot is emptied, including those hidden by update.
        /// </summary>
        public void EmptyAllSlot()
        {
            foreach (var pair in _dicEquipSlot)
            {
                pair.Value.EmptySlot();
            }
        }

        /// <summary>
        /// All slots share one callback. It receives the touched ItemSlot, so the caller tells
        /// parts apart from that argument.
        /// </summary>
        public void SetEquipSlotTouchCallback(Action<ItemSlot> callback)
        {
            foreach (var pair in _dicEquipSlot)
            {
                pair.Value.SetCallbackWhenTouch(callback);
            }
        }

        /// <summary>
        /// Sets IsEnabledWithColor on every slot's button handler together.
        /// </summary>
        public void SetButtonEnale(bool bEnable)
        {
            foreach (var pair in _dicEquipSlot)
            {
                pair.Value.GetButtonHandler().IsEnabledWithColor = bEnable;
            }
        }

        /// <summary>
        /// Three weapon subcategories share the Weapon slot. Every other mapped subcategory has its
        /// own part, and anything not listed returns None.
        /// </summary>
        EquipPart _subCategoryToEquipPart(ItemSubCategory subCategory)
        {
            switch (subCategory)
            {
                case ItemSubCategory.IC_Sub_BigSword:
                case ItemSubCategory.IC_Sub_Sword:
                case ItemSubCategory.IC_Sub_Staff:
                    return EquipPart.Weapon;
                case ItemSubCategory.IC_Sub_Head:
                    return EquipPart.Head;
                case ItemSubCategory.IC_Sub_Chest:
                    return EquipPart.Chest;
                case ItemSubCategory.IC_Sub_Boots:
                    return EquipPart.Boots;
                case ItemSubCategory.IC_Sub_Gloves:
                    return EquipPart.Gloves;
                case ItemSubCategory.IC_Sub_EarRing:
                    return EquipPart.Earring;
                case ItemSubCategory.IC_Sub_Ring:
                    return EquipPart.Ring;
                case ItemSubCategory.IC_Sub_Necklace:
                    return EquipPart.Necklace;
                case ItemSubCategory.IC_Sub_Bracelet:
                    return EquipPart.Bracelet;
                case ItemSubCategory.IC_Sub_Brooch:
                    return EquipPart.Brooch;
            }
            return EquipPart.None;
        }

        /// <summary>
        /// This only deactivates slots; nothing in this class turns a slot back on.
        /// </summary>
        void _SetHideSlot(EquipPart parts)
        {
            _dicEquipSlot[parts].gameObject.SetActive(false);
        }
        /// <summary>
        /// Checked on each update call, so a slot is hidden as soon as its content check returns
        /// false. Once hidden, it stays hidden even if the check later returns true.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(ContentName.CN_Bracelet))
            {
                _SetHideSlot(EquipPart.Bracelet);
            }
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(ContentName.CN_Brooch))
            {
                _SetHideSlot(EquipPart.Brooch);
            }
        }

    }
}
