/*
 * Plays one named legacy Animation clip on the actor and keeps its pose in step with the timeline.
 * Trigger looks up the clip and sets the wrap mode, UpdateTime samples the clip at the running
 * time, and End stops the component.
 */
using UnityEngine;
using CinemaDirector;

namespace CinemaDirector
{
/// <summary>
/// CinemaActorAction
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Play Animation(Legacy)", CutsceneItemGenre.ActorItem)]
public sealed class CDPlayAnimation : CinemaActorAction
{
	public string aniName = "";
	public WrapMode wrapMode;

	private AnimationClip _animationClip =  null;

	/// <summary>
	/// For non-looping modes, once Trigger has found the clip, the action's Duration is kept equal
	/// to the clip's length.
	/// </summary>
	public void Update()
    {
		if (wrapMode != WrapMode.Loop)
        { 
			if(_animationClip)
            {
				Duration = _animationClip.length;
			}
		}
	}

	public override void Trigger(GameObject Actor)
    {
		Animation ani = Actor.GetComponent<Animation>();
		// Null when the actor has no Animation component or no clip named aniName; UpdateTime then
		// does nothing.
		_animationClip = ani ? ani.GetClip(aniName) : null;

		if (!_animationClip || !ani) return;

		ani.wrapMode = wrapMode;
	}

	public override void UpdateTime(GameObject Actor, float runningTime, float deltaTime)
    {
		Animation ani = Actor.GetComponent<Animation>();

		if (!ani || _animationClip == null) return;

		if (ani[_animationClip.name] == null)
			ani.AddClip(_animationClip, _animationClip.name);

		AnimationState state = ani[_animationClip.name];
		if (!ani.IsPlaying(_animationClip.name))
		{
			ani.wrapMode = wrapMode;
			ani.Play(_animationClip.name);
		}

		// The state is enabled only while sampling, so the pose is set from the running time and
		// the clip does not advance on its own.
		state.time = runningTime;
		state.enabled = true;
		ani.Sample();
		state.enabled = false;
    }

	public override void End(GameObject Actor)
    {
		// animation Stop
		Animation ani = Actor.GetComponent<Animation>();
		if ((bool)ani)
		{
			ani.Stop();
		}
	}
}
}
