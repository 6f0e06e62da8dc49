namespace PO
{
    /// <summary>
    /// Shared by client and server code, so both sides must carry the same value.
    /// </summary>
    public class PIDLVersion
    {
        public const int Major = 687;
    }
}
