/*
 * Actor event that makes the actor inactive when triggered, or active if disable is cleared;
 * reversing does nothing.
 */
using UnityEngine;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "FinishChar", CutsceneItemGenre.ActorItem)]
	public sealed class CDFinishChar : CinemaActorEvent
	{
		public bool disable = true;

		public override void Trigger(GameObject actor)
		{
			actor.SetActive(!this.disable);
		}

		public override void Reverse(GameObject actor)
		{

		}
	}
}
