/*
 * Data for one jewel-equip cell: ItemCellData plus the equipped jewel.
 */
using Shared;

namespace PO.UI
{
    public class JewelleryEquipCellData : ItemCellData
    {
        int Index;
        public ItemData equipJewelData;
    }
}
