namespace CinemaDirector
{
    using PO;

    [CutsceneItemAttribute("ProjectOne", "DestroyAllFX", CutsceneItemGenre.GlobalItem)]
    public sealed class CDDestroyAllFX : CinemaGlobalEvent
    {
        /// <summary>
        /// Trigger this instance.
        /// </summary>
        public override void Trigger()
        {
            // Reverse is empty, so scrubbing backward does not bring these effects back.
            HideSingletonMB<FXContainer>.Instance.retriveAllHelper();
        }

        /// <summary>
        /// Reverse this instance.
        /// </summary>
        public override void Reverse()
        {
        }
    }
}
