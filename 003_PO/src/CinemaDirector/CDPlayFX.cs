/*
 * Spawns a named effect from the FXContainer at the position and rotation of dummyObject when
 * triggered, and destroys it at the end. Reverse playback swaps the two, so crossing the end
 * backwards spawns the effect and crossing the start backwards removes it. Trigger returns without
 * spawning when the name, dummy object, container or returned helper is missing.
 */
using UnityEngine;
using PO;
using CinemaDirector;

namespace CinemaDirector
{
/// <summary>
/// CinemaGlobalAction
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Play FX", CutsceneItemGenre.GlobalItem)]
public sealed class CDPlayFX : CinemaGlobalAction 
{
    public GameObject dummyObject;
    public string fxName;

    /// <summary>
    /// The last spawned effect; End destroys it but keeps the reference.
    /// </summary>
    private FXHelper _helper;

    public override void Trigger()
    {
        if (string.IsNullOrEmpty(fxName))
        {
            return;
        }

        // Without a dummy object there is no placement, so nothing is spawned.
        if(dummyObject == null)
        {
            return;
        }

        if (HideSingletonMB<FXContainer>.Instance == null)
        {
            return;
        }

        FXHelper.eFxLodLevel eLevel = FXHelper.GetLodLevel(null, true);
        _helper = HideSingletonMB<FXContainer>.Instance.getFX(fxName, eLevel, true);

        if (_helper == null)
        {
            return;
        }

        _helper.setPosition(dummyObject.transform.position);
        _helper.setRotation(dummyObject.transform.rotation);
    }

    public override void End()
    {
        if(_helper != null)
        {
            _helper.destroy(false);
        }
    }

    public override void ReverseTrigger()
    {
        End();
    }

    public override void ReverseEnd()
    {
        Trigger();
    }
}
}
