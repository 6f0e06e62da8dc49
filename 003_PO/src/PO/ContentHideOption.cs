namespace PO
{
    // Data_ContentHide.ContentOnOff: whether the content is shown.
    public enum ContentHideOption
    {
        OFF = 0,
        ON = 1,
    }
}
