namespace PO
{
    // Equipment grade of an item row (Data_Item.EquipmentSubGrade), as ItemHelper compares it.
    public enum ItemEquipGrade
    {
        ITEM_EQUIP_GRADE_NORMAL,
        ITEM_EQUIP_GRADE_ENCHANT,
        ITEM_EQUIP_GRADE_SUCCESSION,
        ITEM_EQUIP_GRADE_ENCHANT_LIMITBREAK,
        ITEM_EQUIP_GRADE_FAIRY,
        ITEM_EQUIP_GRADE_IMMORTAL,
        ITEM_EQUIP_GRADE_SUCCESSION_IMMORTAL_SUNG,
    }

    // Sub grade of an owned item (ItemData.SubGrade), as ItemHelper compares it.
    public enum ItemSubEquipmentGrade
    {
        ITEMSUB_EQUIP_GRADE_NORMAL,
        ITEMSUB_EQUIP_GRADE_IMMORTAL,
        ITEMSUB_EQUIP_GRADE_SUCCESSION_IMMORTAL_SUNG,
    }
}
