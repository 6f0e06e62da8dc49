/*
 * Global cutscene action that hides one object, found by the path Map, then _objectRootName, then
 * _objectName under the map root, while the action runs. It shows the object again on end, stop or
 * reverse past its start, and hides it again on reverse past its end. CacheState performs the same
 * lookup so the object's current active state can be recorded for revert. The lookup is repeated
 * on every trigger and cache, and the last object found stays in _destObj.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using CinemaDirector.Helpers;

namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "GameObject Hide", CutsceneItemGenre.GlobalItem)]
	public sealed class CDGameObjectDisable : CinemaGlobalAction, IRevertable
	{
		[SerializeField]
		[Tooltip("Map 오브젝트 밑에 위치한 오브젝트의 이름")]
		protected string _objectRootName;

		[SerializeField]
		[Tooltip("ObjectRootName 밑에 위치한 오브젝트의 이름")]
		protected string _objectName;



		#region Revert
		[SerializeField]
		private RevertMode editorRevertMode;
		[SerializeField]
		private RevertMode runtimeRevertMode;

		/// <summary>
		/// Cache the current state of this event.
		/// </summary>
		public RevertInfo[] CacheState()
		{
			List<RevertInfo> rv = new List<RevertInfo>();

			_InitObject();

			if( _destObj != null )
				rv.Add(new RevertInfo(this, _destObj, "SetActive", _destObj.activeInHierarchy));

			return rv.ToArray();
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
		#endregion Revert
		
		/// <summary>
		/// This stays null until a lookup succeeds, and a failed lookup keeps the earlier value.
		/// </summary>
		GameObject _destObj = null;

		public override void Trigger()
		{
			_InitObject();

			if (_destObj != null)
				_destObj.SetActive(false);
		}
		/// <summary>
		/// End does no lookup, so it can only show an object that an earlier Trigger or CacheState
		/// found.
		/// </summary>
		public override void End()
		{
			if (_destObj != null)
				_destObj.SetActive(true);
		}
		public override void Stop()
		{
			base.Stop();

			End();
		}
		public override void ReverseTrigger()
		{
			End();
		}
		public override void ReverseEnd()
		{
			Trigger();
		}

		protected void _InitObject()
		{
			MapRoot map_root = null;

			// Without a World instance, the map root is searched for in the loaded scene instead.
			if (World.Instance == null)
				map_root = Object.FindObjectOfType<MapRoot>();
			else
				map_root = World.Instance.MapRoot;

			if (map_root != null)
			{
				Transform maps_tr = map_root.transform.Find("Map");

				// Each missing level ends the lookup silently and leaves _destObj unchanged.
				if (maps_tr == null)
					return;

				Transform root_tr = maps_tr.Find(_objectRootName);

				if (root_tr == null)
					return;

				Transform obj_tr = root_tr.Find(_objectName);

				if (obj_tr == null)
					return;

				_destObj = obj_tr.gameObject;
			}
		}
	}
}
