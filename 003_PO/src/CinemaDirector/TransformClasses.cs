namespace CinemaDirector {
    using UnityEngine;

    //------------------------------------------------------------------------------
    // Delegate:  CutsceneHandler
    //------------------------------------------------------------------------------

    /// <summary>
    /// Delegate for Cutscene events.
    /// </summary>
    public delegate void CutsceneHandler(object sender, CutsceneEventArgs e);

    //------------------------------------------------------------------------------
    // Delegate:  ShotBeginsEventHandler
    //------------------------------------------------------------------------------

    /// <summary>
    /// Delegate for when a Shot begins.
    /// </summary>
    public delegate void ShotBeginsEventHandler(object sender, ShotEventArgs e);

    //------------------------------------------------------------------------------
    // Delegate:  ShotEndsEventHandler
    //------------------------------------------------------------------------------

    /// <summary>
    /// Delegate for when a Shot ends.
    /// </summary>
    public delegate void ShotEndsEventHandler(object sender, ShotEventArgs e);
}
