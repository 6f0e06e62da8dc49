/*
 * Actor event that turns an actor once to face a target object when triggered, and saves its
 * previous local rotation so Reverse can put it back. CacheState records the local rotation of
 * every actor for the revert system.
 */
using System.Collections.Generic;
using UnityEngine;
using CinemaDirector.Helpers;

namespace CinemaDirector
{
	/// <summary>
	/// 2D용. 처음에 한번만 한번만 바라보게 한다
	/// </summary>
	[CutsceneItem("ProjectOne", "LookAt 2D Once", CutsceneItemGenre.ActorItem)]
	public sealed class CDLookAt2DOnce : CinemaActorEvent, IRevertable
	{
		[SerializeField]
		[Tooltip("The target that the Actor should look at.")]
		private GameObject LookAtTarget;
		
		[SerializeField]
		private RevertMode editorRevertMode;
		[SerializeField]
		private RevertMode runtimeRevertMode;

		/// <summary>
		/// All actors share one saved rotation, so with several actors, Reverse restores the
		/// rotation saved from the last one triggered.
		/// </summary>
		protected Quaternion _backupRotation;


		public RevertInfo[] CacheState()
		{
			List<Transform> transforms = new List<Transform>(this.GetActors());
			List<RevertInfo> rv = new List<RevertInfo>();
			foreach (Transform transform in transforms)
			{
				if (transform != null)
				{
					Transform trans = transform.GetComponent<Transform>();
					if (trans != null)
					{
						rv.Add(new RevertInfo(this, trans, "localRotation", trans.localRotation));
					}
				}
			}
			return rv.ToArray();
		}

		public override void Trigger(GameObject actor)
		{
			// When the actor or target is missing, nothing is saved, so a later Reverse applies
			// whatever rotation was saved earlier.
			if( actor == null || this.LookAtTarget == null )
				return;

			_backupRotation = actor.transform.localRotation;

			actor.transform.LookAt(this.LookAtTarget.transform, Vector3.up);
		}

		public override void Reverse(GameObject actor)
		{
			if (actor != null)
			{
				actor.transform.localRotation = _backupRotation;
			}
		}

		public RevertMode EditorRevertMode
		{
			get { return this.editorRevertMode; }
			set { this.editorRevertMode = value; }
		}

		public RevertMode RuntimeRevertMode
		{
			get { return this.runtimeRevertMode; }
			set { this.runtimeRevertMode = value; }
		}
	}
}
