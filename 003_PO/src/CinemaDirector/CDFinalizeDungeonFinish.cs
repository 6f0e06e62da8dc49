/*
 * Global cutscene event that runs the assigned finalize callback once, on its first trigger, and
 * turns the camera anchor's cutscene state off when the cutscene stops.
 */
using System;
using UnityEngine;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "FinalizeDungeonFinish", CutsceneItemGenre.GlobalItem)]
	public sealed class CDFinalizeDungeonFinish : CinemaGlobalEvent
	{
		bool _triggered = false;

		public Action ActionCutSceneFinalize { private get; set; }

		public override void Trigger()
		{
			if (_triggered)
				return;

			if (ActionCutSceneFinalize != null)
			{
				ActionCutSceneFinalize();
				ActionCutSceneFinalize = null;
			}

			// This is set even when no callback was assigned, so a callback assigned afterwards
			// never runs from this event.
			_triggered = true;
		}
		
		public override void Reverse() { }
		public override void Stop()
		{
			if (PO.SingletonMB<PO.CameraAnchor>.Instance != null)
				PO.SingletonMB<PO.CameraAnchor>.Instance.SetCutSceneState(false);
		}
	}
}
