namespace PO
{
    // Time zones as hour offsets from UTC, for Utility.UnixTimeStampToDateTime.
    public enum ETimeZone
    {
        UTC9_KOREA = 9,
    }
}
