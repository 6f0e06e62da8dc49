using PO;
using UnityEngine;

namespace CinemaDirector
{
	[TrackGroup("Actor Track Group InGame Hero", TimelineTrackGenre.ActorTrack)]
	public sealed class ActorTrackGroup_InGameHero : ActorTrackGroup
	{
		/// <summary>
		/// 시네마이벤트에 Change Animation 을 붙이고 Apply Root Animation 도 같이 붙이면 영웅의 애니메이션을 바꿀수 있다.
		/// Animator override controller를 사용하지 않고 이걸 사용하는 이유는, 그 리소스가 영웅의 State 를 초기화 할 때, 
		/// Intro 애니메이션에서 반응을 하는데, 이를 위해 취하는 조치중에 하나이다.
		/// (ActorTrackGroup_InGameHero.Initialize 에서 FSM_ControlLinkStateMachine의 Update 로 인해 반응한다.)
		/// </summary>
		#region 애니메이션 컨트롤러
		[SerializeField]
		UnityEngine.RuntimeAnimatorController _W_Animator;
		[SerializeField]
		UnityEngine.RuntimeAnimatorController _A_Animator;
		[SerializeField]
		UnityEngine.RuntimeAnimatorController _M_Animator;
		[SerializeField]
		UnityEngine.RuntimeAnimatorController _G_Animator;
		bool _animatorChanged;
		#endregion

		/// <summary>
		/// 주인공 재생 시 시작 애니메이션
		/// </summary>
		[SerializeField]
		string _InitPlayAniName = string.Empty;

		public override void Initialize()
		{
			base.Initialize();

			if( SingletonMB<World>.Instance != null )
			{
				Destroy( Actor.gameObject );
				HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
				// The hero is switched to the CutScene state only if it is not in it already.
				if( heroRef.get().getStateType() != UnitState.Type.CutScene )
				{
					heroRef.get().setState( UnitState.Type.CutScene );
				}

				Actor = heroRef.get().getRootTransform();

				// Every sync component under this group, however deep, gets the hero as its
				// target.
				CDSyncActorTransform[] SyncList = gameObject.GetComponentsInChildren<CDSyncActorTransform>();
				for( int i = 0; i < SyncList.Length; ++i )
				{
					SyncList[i].SetDestUnit( heroRef.asUnit() );
				}

				RuntimeAnimatorController animatorController = null;
				switch( heroRef.get().HeroID )
				{
					case PParam3.PParamData_One._ID_Hero.H_Warrior:
						animatorController = _W_Animator;
						break;

					case PParam3.PParamData_One._ID_Hero.H_Assassin:
						animatorController = _A_Animator;
						break;

					case PParam3.PParamData_One._ID_Hero.H_Mage:
						animatorController = _M_Animator;
						break;

					case PParam3.PParamData_One._ID_Hero.H_Gunslinger:
						animatorController = _G_Animator;
						break;
				}

				// Other hero IDs, or an empty slot, leave _animatorChanged false, so Stop leaves
				// the controller alone.
				if( animatorController == null )
				{
					return;
				}

				RuntimeAnimatorController animator = animatorController;
				if( animator == null )
				{
					return;
				}

				heroRef.get().ChangeAnimatorController( animator );
				// The starting animation is played only after a controller has been swapped in.
				if( !string.IsNullOrEmpty( _InitPlayAniName ) )
				{
					heroRef.get().playAni( _InitPlayAniName );
				}

				_animatorChanged = true;
			}
		}

		public override void Stop()
		{
			base.Stop();

			if( World.Instance == null )
			{
				return;
			}

			HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
			
			// Whatever the cutscene left behind, the hero ends up active, facing its current
			// forward, in Idle, playing "N_IDLE".
			heroRef.get().getRootGameObject().SetActive( true );
			if( _animatorChanged )
			{
				heroRef.get().ChangeAnimatorController( null );

				_animatorChanged = false;
			}

			heroRef.get().setDirection( heroRef.get().getRootTransform().forward );
			heroRef.get().setState( UnitState.Type.Idle );
			heroRef.get().playAni( "N_IDLE" );
		}
	}
}
