/*
 * Walks an actor toward a target object while a looping legacy walk, run or idle clip plays on it.
 * In play mode Trigger gives the destination to a NavMeshAgent, and UpdateTime checks the agent
 * for arrival. Outside play mode UpdateTime moves the actor itself along the flat direction to the
 * target and sets its height from the navmesh. Trigger picks the clip, UpdateTime samples it at
 * the running time, and StopAni switches it to IDLE on arrival. The _done flag set on arrival
 * makes later UpdateTime calls return at once until the next Trigger clears it.
 */
using CinemaDirector;
using CinemaDirector.Helpers;
using PO;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace CinemaDirector
{
/// <summary>
/// CinemaActorAction
/// </summary>
[CutsceneItemAttribute("ProjectOne", "Move Char", CutsceneItemGenre.ActorItem, CutsceneItemGenre.TransformItem)]
public sealed class CDMoveChar : CinemaActorAction, IRevertable
{
	/// <summary>
	/// Units per second: the agent speed in play mode and the manual step rate otherwise. Values
	/// below 3 prefer the WALK clip, and 3 or more use RUN.
	/// </summary>
	[SerializeField]
	private float moveSpeed = 3.0f;


	[SerializeField]
	[Tooltip("The target object")]
	private GameObject targetObj;


	#region IRevertable Implementation
	[SerializeField]
	private RevertMode editorRevertMode;
	[SerializeField]
	private RevertMode runtimeRevertMode;

	/// <summary>
	/// Found or added by Trigger in play mode; while it is null, UpdateTime returns in play mode
	/// without moving or sampling.
	/// </summary>
	NavMeshAgent _agent = null;

	/// <summary>
	/// Set on arrival so later UpdateTime calls do nothing; only Trigger resets it.
	/// </summary>
	bool _done = false;
	/// <summary>
	/// Chosen by Trigger and replaced with IDLE by StopAni; UpdateTime samples whichever clip it
	/// holds.
	/// </summary>
	AnimationClip _animationClip = null;
	/// <summary>
	/// Records each actor's local rotation so it can be restored on revert; position is not
	/// recorded.
	/// </summary>
	public RevertInfo[] CacheState()
	{
		List<Transform> actors = new List<Transform>(GetActors());
		List<RevertInfo> state = new List<RevertInfo>();
		foreach (var actor in actors)
		{
			if (actor != null)
			{
				Transform tr = actor.GetComponent<Transform>();
				if (tr != null)
				{
					state.Add(new RevertInfo(this, tr, "localRotation", tr.localRotation));
				}
			}
		}

		return state.ToArray();
	}
	public RevertMode EditorRevertMode
	{
		set { editorRevertMode = value; }
		get { return editorRevertMode; }
	}
	public RevertMode RuntimeRevertMode
	{
		set { runtimeRevertMode = value; }
		get { return runtimeRevertMode; }
	}

	#endregion

	public override void Trigger(GameObject actor)
	{
		if (actor == null || targetObj == null)
		{
			return;
		}

		// The agent is only added and driven in play mode; in the editor, UpdateTime moves the
		// transform directly.
		if(Application.isPlaying)
        {
			_agent = actor.GetComponent<NavMeshAgent>();
			if (_agent == null)
            {
				_agent = actor.AddComponent<NavMeshAgent>();
			}

			_agent.SetDestination(targetObj.transform.position);
			_agent.speed = moveSpeed;
			_agent.isStopped = false;
		}

		// animationAdd
		Animation ani = actor.GetComponent<Animation>();
		if ((bool)ani)
		{
			// Example: moveSpeed 2 tries WALK and falls back to RUN, while moveSpeed 3 goes
			// straight to RUN. If neither clip exists the field stays null and UpdateTime skips
			// sampling.
			if (moveSpeed < 3)
			{
				_animationClip = ani.GetClip("WALK");
				if (_animationClip == null)
				{
					_animationClip = ani.GetClip("RUN");
				}
			}
			else
			{
				_animationClip = ani.GetClip("RUN");
			}
			
			ani.wrapMode = WrapMode.Loop;
		}

		_done = false;
	}

	public override void UpdateTime(GameObject actor, float runningTime, float deltaTime)
	{
		if (actor == null || targetObj == null)
		{
			return;
		}

		if (_done == true)
		{
			return;
		}

		if (Application.isPlaying)
		{
			if (_agent == null)
            {
				return;
			}

			// Arrival means no path is still being computed, and either the agent has no path or
			// it is within 0.1 units of the path's end.
			if (!_agent.pathPending && (!_agent.hasPath || _agent.remainingDistance <= 0.1f))
			{
				// 목적지 도착
				_agent.isStopped = true;

				StopAni(actor);

				_done = true;
			}

			// 이동 중 회전 제동용
			if (_agent.velocity != Vector3.zero)
			{
				// Faces along the current velocity by looking at a point one velocity vector ahead
				// of the actor.
				Vector3 target = _agent.velocity + actor.transform.position;
				actor.transform.LookAt(target, Vector3.up);
			}
		}
		else
		{
			Vector3 nextPos = actor.transform.position;
			Vector3 targetPos = targetObj.transform.position;

			// Y is zeroed before normalising so the step is horizontal, and the height comes from
			// the navmesh sample below. If the actor is directly above or below the target, the
			// normalised vector is zero and the actor does not move.
			Vector3 moveDir = (targetPos - nextPos);
			moveDir.y = 0;
			moveDir.Normalize();

			nextPos += moveDir * moveSpeed * deltaTime;

			Vector3 outPos = Vector3.zero;
			// Only the height of the navmesh point found near the stepped position is used; X and
			// Z stay as stepped.
			PO.Utility.closestPointOnNavi(nextPos, 1f, ref outPos);

			nextPos.y = outPos.y;
			actor.transform.position = nextPos;

			// 목적지 가까우면 도착
			Vector3 nowPos = targetPos - nextPos;
			float arrivalDis = 0.5f;
			// Within 0.5 units of the target, the actor is placed exactly 0.5 units short of it
			// along the approach direction. For example, a target at (10,0,0) approached along +X
			// puts the actor at (9.5,y,0).
			if (arrivalDis >= nowPos.magnitude)
            {
				nextPos = targetPos + (-moveDir * arrivalDis);

				PO.Utility.closestPointOnNavi(nextPos, 1f, ref outPos);
				nextPos.y = outPos.y;
				actor.transform.position = nextPos;

				StopAni(actor);

				_done = true;
			}

			// Looks one unit ahead along the move direction.
			Vector3 lookPos = nextPos + moveDir;
			if (lookPos != Vector3.zero)
            {
				actor.transform.LookAt(lookPos, Vector3.up);
			}
		}

		// animation
		Animation ani = actor.GetComponent<Animation>();
		if ((bool)ani && _animationClip)
		{
			// The clip is added under its own name if it is missing, because its state is looked
			// up by that name.
			if (ani[_animationClip.name] == null)
			{
				ani.AddClip(_animationClip, _animationClip.name);
			}

			AnimationState state = ani[_animationClip.name];
			if (!ani.IsPlaying(_animationClip.name))
			{
				ani.wrapMode = WrapMode.Loop;
				ani.Play(_animationClip.name);
			}

			// Sets the state to the timeline's running time and enables it only for the sample, so
			// the pose comes from the timeline position and the state does not advance on its own.
			state.time = runningTime;
			state.enabled = true;
			ani.Sample();
			state.enabled = false;
		}
	}

	/// <summary>
	/// Stops the agent in play mode and all legacy animation on the actor; no position is restored
	/// here.
	/// </summary>
	public override void End(GameObject actor)
	{
		if (Application.isPlaying && _agent)
        {
			_agent.isStopped = true;
		}

		// animation Stop
		Animation ani = actor.GetComponent<Animation>();
		if ((bool)ani)
		{
			ani.Stop();
		}
	}

	public override void Stop()
	{
		base.Stop();

		if (Application.isPlaying && _agent)
        {
			_agent.isStopped = true;
		}
	}

	/// <summary>
	/// Only swaps the stored clip to IDLE, which UpdateTime then samples. If there is no IDLE clip
	/// the field becomes null and sampling stops.
	/// </summary>
	protected void StopAni(GameObject actor)
    {
		// IDLE Ani
		Animation ani = actor.GetComponent<Animation>();
		if ((bool)ani)
		{
			_animationClip = ani.GetClip("IDLE");
		}
	}
}
}
