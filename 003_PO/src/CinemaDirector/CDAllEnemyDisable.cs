/*
 * Hides the enemy root and turns off all monster AI while this global cutscene item is active, and
 * turns both back on at End, Stop or reverse playback.
 */
using System.Collections.Generic;
using PO;
using UnityEngine;
using CinemaDirector.Helpers;

namespace CinemaDirector
{
	/// <summary>
	/// 컷씬 동안 모든 적을 숨기고 몬스터 AI 를 끈다.
	/// </summary>
	[CutsceneItem( "ProjectOne", "All Enemy Hide", CutsceneItemGenre.GlobalItem )]
	public sealed class CDAllEnemyDisable : CinemaGlobalAction, IRevertable
	{
		public RevertMode EditorRevertMode { get { return editorRevertMode; } set { editorRevertMode = value; } }
		public RevertMode RuntimeRevertMode { get { return runtimeRevertMode; } set { runtimeRevertMode = value; } }

		[SerializeField]
		private RevertMode editorRevertMode;
		[SerializeField]
		private RevertMode runtimeRevertMode;

		/// <summary>
		/// Records the enemy root's current active state for the revert system, and returns an
		/// empty array when no World exists.
		/// </summary>
		public RevertInfo[] CacheState()
		{
			List<RevertInfo> reverts = new List<RevertInfo>();
			if( World.Instance != null )
			{
				GameObject enemyRootGO = World.Instance.EnemyRootGO;
				reverts.Add( new RevertInfo( this, enemyRootGO, "SetActive", enemyRootGO.activeInHierarchy ) );
			}

			return reverts.ToArray();
		}

		public override void Trigger()
		{
			if( World.Instance != null )
			{
				World.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation( false );
				UnitManager.Instance.SetAllMonsterAIActive( false );
			}
		}

		public override void End()
		{
			if( World.Instance != null )
			{
				World.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation( true );
			}

			// Checked separately from World, so AI is re-enabled even when the World is already
			// gone.
			if( UnitManager.Instance != null )
			{
				UnitManager.Instance.SetAllMonsterAIActive( true );
			}
		}

		public override void Stop()
		{
			base.Stop();

			End();
		}

		/// <summary>
		/// Reverse playback swaps the roles: passing the start backwards re-enables enemies, and
		/// passing the end backwards hides them again.
		/// </summary>
		public override void ReverseTrigger()
		{
			End();
		}

		public override void ReverseEnd()
		{
			Trigger();
		}
	}
}
