/*
 * Global event that runs the assigned initialize callback once and puts the camera anchor into
 * cutscene state.
 */
using System;
using UnityEngine;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "InitDungeonFinish", CutsceneItemGenre.GlobalItem)]
	public sealed class CDInitDungeonFinish : CinemaGlobalEvent
	{
		bool _triggered = false;

		public Action ActionCutSceneInitialize { private get; set; }

		public override void Trigger()
		{
			if (_triggered)
				return;

			if (ActionCutSceneInitialize != null)
			{
				ActionCutSceneInitialize();
				ActionCutSceneInitialize = null;
				// The flag is set only when a callback ran. A trigger with no callback assigned
				// still lets a later trigger run one and set the camera state again.
				_triggered = true;
			}

			if (PO.SingletonMB<PO.CameraAnchor>.Instance != null)
				PO.SingletonMB<PO.CameraAnchor>.Instance.SetCutSceneState(true);
		}

		public override void Reverse() { }
	}
}
