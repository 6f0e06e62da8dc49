/*
 * Actor event that sets the actor's active state and, when set_height is on, moves it to a
 * navigation point found near where it stands.
 */
using UnityEngine;
using PO;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "InitChar", CutsceneItemGenre.ActorItem)]
	public sealed class CDInitChar : CinemaActorEvent
	{
		public bool enable = true;
		public bool set_height = true;

		public override void Trigger(GameObject actor)
		{
			actor.SetActive(this.enable);
			if (set_height)
			{
				Vector3 pos = Vector3.zero;
				// The search radius is 10 units, and the found point is written into pos.
				Utility.closestPointOnNavi(actor.transform.position, 10f, ref pos);
				actor.transform.position = pos;
			}
		}

		public override void Reverse(GameObject actor)
		{

		}
	}
}
