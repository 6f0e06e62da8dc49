/*
 * Holds the data for one macro chat row in a reusable list: its text, favorite flag, slot kind,
 * indexes, and the callbacks the row invokes.
 */
namespace PO.UI
{
    public class MacroChatCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }

        public int UniqueIndex { get; set; }
        public string Text = string.Empty;

        public bool FavoriteState;
        public bool IsUserMacroSlot;

        public System.Action<bool, int, string> RefreshUserCallback;
        public System.Action<bool, int> RefreshGeneralCallback;
        public System.Action<int, string> SendCallback;
    }
}
