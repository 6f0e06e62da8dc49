/*
 * Hides NPCs while the action runs and shows them again afterwards, through the UnitTopRoot
 * component on the world's NPC root. With _allHide set it switches the whole root; otherwise it
 * matches each NPC from the NpcManager list whose cutscene ID appears in cutsceneIds and hides or
 * shows that NPC. Trigger and ReverseEnd hide, while End, Stop and ReverseTrigger show through
 * _Finish. Each pass returns early when the World singleton, or in per-NPC mode the NpcManager, is
 * missing.
 */
using System.Collections.Generic;
using UnityEngine;
using CinemaDirector;
using PO;
using CinemaDirector.Helpers;

namespace CinemaDirector
{
/// <summary>
/// Npc 그룹을 On/Off 해준다
/// </summary>
[CutsceneItemAttribute("ProjectOne", "NPC Disabler", CutsceneItemGenre.GlobalItem)]
public sealed class CDNpcDisabler : CinemaGlobalAction, IRevertable
{
	/// <summary>
	/// When true the whole NPC root is toggled and cutsceneIds is ignored.
	/// </summary>
	[SerializeField]
	private bool _allHide = false;

	/// <summary>
	/// Compared with each NPC's GetCutsceneID. An NPC is matched once per matching entry, so a
	/// duplicate ID repeats the hide or show call.
	/// </summary>
	public List<int> cutsceneIds = new List<int>();

	#region IRevertable Implementation

	[SerializeField]
	private RevertMode editorRevertMode;
	[SerializeField]
	private RevertMode runtimeRevertMode;

	/// <summary>
	/// Root objects of matched NPCs, gathered by CacheState to record whether each one is active.
	/// </summary>
	private List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// In all-hide mode this records the NPC root's active state. Otherwise it records, for each
	/// matched NPC object, a ShowUnit or HideUnit entry depending on whether that object is active
	/// now, with the NPC root as target and the object as argument.
	/// </summary>
	public RevertInfo[] CacheState()
	{
		List<RevertInfo> state = new List<RevertInfo>();

		if (_allHide)
        {
			// Checks that World exists first, as Trigger does.
			if (SingletonMB<World>.Instance == null)
			{
				return state.ToArray();
			}
			state.Add(new RevertInfo(this, SingletonMB<World>.Instance.NpcRootGO,
				"Activation", SingletonMB<World>.Instance.NpcRootGO.activeInHierarchy));
		}
		else
		{
			if (Singleton<NpcManager>.Instance == null)
			{
				return state.ToArray();
			}

			List<NpcRef> npcRefs = Singleton<NpcManager>.Instance.GetNpcList();
			for (int i = 0; i < cutsceneIds.Count; ++i)
			{
				for (int j = 0; j < npcRefs.Count; ++j)
				{
					NpcRef npcRef = npcRefs[j];
					// Ref.check runs before get() here, as in Trigger and _Finish.
					if (Ref.check(npcRef) && cutsceneIds[i] == npcRef.get().GetCutsceneID())
					{
						objects.Add(npcRef.get().getRootGameObject());
					}
				}
			}

			foreach (GameObject o in objects)
			{
				if (o != null)
				{
					if (o.activeInHierarchy)
					{
						state.Add(new RevertInfo(this, SingletonMB<World>.Instance.NpcRootGO, "ShowUnit", o));
					}
					else
					{
						state.Add(new RevertInfo(this, SingletonMB<World>.Instance.NpcRootGO, "HideUnit", o));
					}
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

	#region Override

	public override void Trigger()
	{
		if (SingletonMB<World>.Instance == null)
		{
			return;
		}

		// UnitTopRoot is read from the NPC root on each call rather than cached.
		UnitTopRoot unitTopRoot = SingletonMB<World>.Instance.NpcRootGO.GetComponent<UnitTopRoot>();
		if (_allHide)
        {
			unitTopRoot.Activation(false);
		}
		else
		{
			if (Singleton<NpcManager>.Instance == null)
			{
				return;
			}

			List<NpcRef> npcRefs = Singleton<NpcManager>.Instance.GetNpcList();
			for (int i = 0; i < cutsceneIds.Count; ++i)
			{
				for (int j = 0; j < npcRefs.Count; ++j)
				{
					// Example: with cutsceneIds {4, 7} and NPCs whose IDs are 7 and 9, only the
					// NPC with ID 7 is hidden.
					if (Ref.check(npcRefs[j]) && cutsceneIds[i] == npcRefs[j].get().GetCutsceneID())
					{
						NpcRef npcRef = npcRefs[j];
						if (Ref.check(npcRef))
						{
							unitTopRoot.Hide(npcRef.asUnit());
						}
					}
				}
			}
		}
	}

	public override void End()
	{
		_Finish();
	}

	public override void Stop()
	{
		_Finish();
	}

	/// <summary>
	/// Reverse playback mirrors forward playback: crossing the start backwards shows the NPCs, and
	/// crossing the end backwards hides them.
	/// </summary>
	public override void ReverseTrigger()
	{
		End();
	}

	public override void ReverseEnd()
	{
		Trigger();
	}

	#endregion

	/// <summary>
	/// The inverse of Trigger: it reactivates the root or shows each matched NPC, using the same
	/// World and NpcManager checks.
	/// </summary>
	private void _Finish()
    {
		if (SingletonMB<World>.Instance == null)
		{
			return;
		}

		UnitTopRoot unitTopRoot = SingletonMB<World>.Instance.NpcRootGO.GetComponent<UnitTopRoot>();
		if (_allHide)
        {
			unitTopRoot.Activation(true);
		}
		else
		{
			if (Singleton<NpcManager>.Instance == null)
			{
				return;
			}

			List<NpcRef> npcRefs = Singleton<NpcManager>.Instance.GetNpcList();
			for (int i = 0; i < cutsceneIds.Count; ++i)
			{
				for (int j = 0; j < npcRefs.Count; ++j)
				{
					if (Ref.check(npcRefs[j]) && cutsceneIds[i] == npcRefs[j].get().GetCutsceneID())
					{
						NpcRef npcRef = npcRefs[j];
						if (Ref.check(npcRef))
						{
							unitTopRoot.Show(npcRef.asUnit());
						}
					}
				}
			}
		}
	}
}
}
