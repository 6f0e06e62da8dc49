/*
 * Row data for an advertisement mail cell, keyed by advertisPparamID for lookup.
 */
namespace PO.UI
{
    public class AdvertiseMailCellData : IReuseCellData
    {
        private int index;
        public int Index { get => index; set => index = value; }
        public bool Selected { get; set; } = false;

        public int advertisPparamID;
    }
}
