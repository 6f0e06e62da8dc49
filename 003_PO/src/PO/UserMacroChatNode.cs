/*
 * Holds one user macro entry; Index starts at -1 and the text starts empty until set.
 */
namespace PO
{
    public class UserMacroChatNode
    {
        public int Index = -1;

        public bool IsFavorite = false;

        public string MacroText = string.Empty;
    }
}
