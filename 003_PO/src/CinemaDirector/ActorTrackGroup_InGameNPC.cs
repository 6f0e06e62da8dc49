/*
 * Attaches a cutscene actor track to the scene NPC whose cutscene ID equals NpcCutsceneID, and can
 * swap its animator controller for the cutscene. Initialize and Stop each look the NPC up again by
 * ID, so Stop restores the controller and plays N_IDLE on whichever NPC matches at that moment.
 */
using PO;
using UnityEngine;

namespace CinemaDirector
{
	[TrackGroup("Actor Track Group InGame NPC", TimelineTrackGenre.ActorTrack)]
	public sealed class ActorTrackGroup_InGameNPC : ActorTrackGroup
	{
		/// <summary>
		/// 테이블에 있는 컷씬 ID
		/// 이것으로 Excel 참조
		/// </summary>
		[SerializeField]
		private int NpcCutsceneID;

		/// <summary>
		/// 컷씬 동안 NPC 에 적용할 애니메이터 컨트롤러
		/// </summary>
		[SerializeField]
		private RuntimeAnimatorController _cutSceneAnimator;

		/// <summary>
		/// Set only after the controller swap, so Stop clears the override only when this group
		/// made one.
		/// </summary>
		bool _animatorChanged;

		public override void Initialize()
		{
			base.Initialize();

			if( World.Instance == null )
			{
				return;
			}

			if( UnitManager.Instance == null )
			{
				return;
			}

			NpcRef npcRef = NpcRef.Null;

			//ID로 Npc를 잡는다
			npcRef = _FindNpcSameID( NpcCutsceneID );

			if( Ref.check( npcRef ) == false )
			{
				PO.Logger.error( "ActorTrackGroup_InGameNPC:: id {0} 의 NPC 를 찾지 못했다", NpcCutsceneID );
				return;
			}

			Actor = npcRef.get().getRootTransform();

			npcRef.get().EnableRender( true, false );

			// Every CDSyncActorTransform under this group, children included, is pointed at the
			// NPC unit.
			CDSyncActorTransform[] SyncList = gameObject.GetComponentsInChildren<CDSyncActorTransform>();	// Child까지 뒤진다
			for( int i = 0; i < SyncList.Length; ++i )
			{
				SyncList[i].SetDestUnit( npcRef.asUnit() );
			}

			if( _cutSceneAnimator == null )
			{
				return;
			}

			RuntimeAnimatorController rac = _cutSceneAnimator;
			if( rac == null )
			{
				return;
			}

			npcRef.get().ChangeAnimatorController( rac );
			_animatorChanged = true;
		}

		public override void Stop()
		{
			base.Stop();

			if( World.Instance == null )
			{
				return;
			}

			if( UnitManager.Instance == null )
			{
				return;
			}

			NpcRef npcRef = NpcRef.Null;

			//ID로 Npc를 잡는다
			npcRef = _FindNpcSameID( NpcCutsceneID );

			if( Ref.check( npcRef ) == false )
			{
				return;
			}

			if( _animatorChanged )
			{
				npcRef.get().ChangeAnimatorController( null );

				_animatorChanged = false;
			}

			npcRef.get().playAni( "N_IDLE" );
		}

		/// <summary>
		/// Returns the first NPC that has a root object and a matching cutscene ID, or NpcRef.Null
		/// when none matches; NPCs without a root object are skipped.
		/// </summary>
		NpcRef _FindNpcSameID( int npcCutsceneID )
		{
			NpcRef npcRef = NpcRef.Null;

			var allNpcs = UnitManager.Instance.getAllNpcs();
			for( int i = 0; i < allNpcs.Count; i++ )
			{
				if( allNpcs[i].get().getRootGameObject() == null )
				{
					continue;
				}

				if( allNpcs[i].get().GetCutsceneID() == npcCutsceneID )
				{
					npcRef = allNpcs[i];
					break;
				}
			}

			return npcRef;
		}
	}
}
