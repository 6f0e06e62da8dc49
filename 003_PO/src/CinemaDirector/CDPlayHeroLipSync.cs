/*
 * Starts the main hero's talk state on trigger and stops it on End or Stop. It acts only when the
 * track's actor is the main hero's root object, so the same item on any other actor does nothing.
 */
using UnityEngine;
using PO;
using CinemaDirector;

namespace CinemaDirector
{
/// <summary>
/// Main Hero의 Lip Sync를 맞춰준다.
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Play Hero Lip Sync", CutsceneItemGenre.ActorItem)]
public sealed class CDPlayHeroLipSync : CinemaActorAction
{
	public override void Trigger(GameObject Actor)
    {
		HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
		if (!Ref.check(mainHero))
		{
			return;
		}	

		if(mainHero.@get().getRootGameObject() != Actor)
        {
			return;
        }

		mainHero.@get().StartTalk();
	}

	public override void End(GameObject Actor)
    {
		_LipSyncStop(Actor);
	}

	public override void Stop(GameObject Actor)
	{
		_LipSyncStop(Actor);
	}

	private void _LipSyncStop(GameObject Actor)
	{
		HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
		if (!Ref.check(mainHero))
		{
			return;
		}

		if (mainHero.@get().getRootGameObject() != Actor)
		{
			return;
		}

		mainHero.@get().StopTalk();
	}
}
}
