/*
 * Plain data holder pairing an integer TabID with an Immediatly flag that starts false.
 */
namespace PO.Logic
{
    public class TabRenewalInfo
    {
        public int TabID;
        public bool Immediatly = false;
    }
}
