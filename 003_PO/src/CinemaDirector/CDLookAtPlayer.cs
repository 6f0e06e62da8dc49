/*
 * Actor action that keeps the actor facing a point, the target's position plus _offset, on trigger
 * and on every update while it runs. The target is chosen on trigger: the main hero's root object
 * when a World exists, otherwise the actor's parent.
 */
using UnityEngine;
using CinemaDirector.Helpers;
using PO;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "Look At Player", CutsceneItemGenre.ActorItem, CutsceneItemGenre.TransformItem)]
	public sealed class CDLookAtPlayer : CinemaActorAction
	{
		/// <summary>
		/// Not serialized, so it starts null and is filled on the first trigger. Later triggers
		/// keep it while the actor is present.
		/// </summary>
		private GameObject LookAtTarget;
		[SerializeField]
		private Vector3 _offset = Vector3.zero;

        public override void Trigger(GameObject actor)
		{
			if (actor == null || this.LookAtTarget == null)
			{
				if (PO.World.Instance != null)
				{
					HeroRef hero = PO.World.Instance.getMainHero();
					this.LookAtTarget = hero.get().getRootGameObject();
				}
				else
				{
					this.LookAtTarget = actor.transform.parent.gameObject;
				}
            }
            var targetPos = this.LookAtTarget.transform.position + _offset;
            actor.transform.LookAt(targetPos);
		}

        public override void UpdateTime(GameObject actor, float runningTime, float deltaTime)
        {
            if (actor == null || this.LookAtTarget == null)
                return;

            var targetPos = this.LookAtTarget.transform.position + _offset;
            actor.transform.LookAt(targetPos);
        }

        public override void End(GameObject actor)
		{

		}
    }
}
