/*
 * Row data for a mail cell: a mail index and a server-mail flag.
 */
namespace PO.UI
{
    public class MailCellData : IReuseCellData
    {
        private int index;
        public int Index { get => index; set => index = value; }
        public bool Selected { get; set; } = false;

        public long MailIndex;
        public bool isServerMail;
    }
}
