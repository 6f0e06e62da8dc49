/*
 * Plain data for one jewellery-box cell, extending ItemCellData.
 */
namespace PO.UI
{
    public class JewelleryBoxStatValueData : ItemCellData
    {
        int Index;
        public int completeLv;
        public int correctionValue;
        public bool mine;
    }
}
