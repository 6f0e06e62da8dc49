using PO;
using UnityEngine;

namespace CinemaDirector
{
	/// <summary>
	/// 컷씬 진행하면서 Monster 사용.
	/// </summary>
	[TrackGroup("Actor Track Group InGame Monster", TimelineTrackGenre.ActorTrack)]
	public sealed class ActorTrackGroup_InGameMonster : ActorTrackGroup
	{
		[SerializeField]
		string _MonsterStrID = string.Empty;
		/// <summary>
		/// MonsterAnimator 에 넣을 Controller.
		/// </summary>
		[SerializeField]
		private RuntimeAnimatorController _rac = null;

		private PParam3.PParamData_One._ID_Monster _monsterID;

		MonsterRef _monRef;

		/// <summary>
		/// RunTime 에 Spawn 정책에 의한 몬스터 생성에서 컷씬에서 사용될 몬스터가 있으면 
		/// 생성되면서 바로 이 함수가 호출된다.
		/// </summary>
		public void InitFromSpawn( MonsterRef monsterRef )
		{
			if( Ref.check( monsterRef ) == false )
			{
				return;
			}

			if( monsterRef.get().PParamID != (int)_monsterID )
			{
				return;
			}

			_monRef = monsterRef;
			Actor = _monRef.get().getRootGameObject().transform; // actor 를 컷 씬 몬스터 루트 모델

			if( _rac == null )
			{
				return;
			}

			_monRef.get().ChangeAnimatorController( _rac );
		}

		public MonsterRef GetActorMonster()
		{
			return _monRef;
		}

		public override void Initialize()
		{
			base.Initialize();

			// InitFromSpawn compares against this parsed ID, so a spawn that arrives before
			// Initialize is matched against the default enum value.
			_monsterID = Utility.stringToEnum<PParam3.PParamData_One._ID_Monster>( _MonsterStrID, false );

			// The authored actor is hidden and unbound. The real actor arrives only through
			// InitFromSpawn, when the spawned monster's PParamID matches.
			Actor.gameObject.SetActive( false );
			Actor = null;
		}

		public override void Stop()
		{
			base.Stop();

			if( World.Instance == null )
			{
				return;
			}

			if( Ref.check( _monRef ) == false )
			{
				return;
			}


			_monRef.get().ChangeAnimatorController( null );
			_monRef = null;
			// With _rac cleared, a later InitFromSpawn on this group binds the monster without
			// changing its controller.
			_rac = null;
		}
	}
}
