namespace PO.Event
{
    /// <summary>
    /// The depth the black shield is shown at for each reason an event shows it. Entering an
    /// event stage covers the world and its main UI, one step under the cutscene talk box that
    /// plays over it.
    /// </summary>
    public static class BlackShieldReason
    {
        public const int ENTER_EVENT_STAGE = Constants.DEPTH_TALKBOX_CUTSCENE - Constants.DEPTH_GAP_BACKSHIELD;
    }
}
