/*
 * Drives a flying mount along a spline path through take-off, flight and landing. InitCurveMove
 * starts take-off: the spline mover is disabled, the mount rises from a randomized start, and
 * after WYVERN_RUSH_TIME seconds a timer turns the mover on, switches to FLYING and re-randomizes
 * the waypoints. While flying, the current spline point goes to the event notifier. Its listeners,
 * registered in Start, act after each event's delay: they change speed, play effects and
 * animations, and trigger landing. Landing glides forward and down for LAND_ANI_LENGTH seconds,
 * then invokes WhenFlyEnd once. Init must run before Start, because Start registers listeners on
 * the notifier that Init creates.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using SWS;

namespace PO
{
	public sealed class SplinePointSteering : MonoBehaviour
	{
		public enum STATE
		{
			NONE,
			TAKE_OFF,
			FLYING,
			LANDING,
		}

		[SerializeField]
		private bool 			_is_calc_flight_total_time;//비행 총 시간을 계산해서 패스매니저에 값을 넣고 싶을때 체크
		/// <summary>
		/// Holds the take-off realtime while flying; _CalcFlightTotalTime replaces it with the
		/// elapsed duration.
		/// </summary>
		[SerializeField]
		private float 			_flight_total_time;
		/// <summary>
		/// Scales the slerp rate used by _Equalibrium and by the landing turn.
		/// </summary>
		[SerializeField]
		private float 			_equlibrium_speed = 1.0f;
		[SerializeField]		
		[Range(0.0f, 30.0f)]
		private float 			_flying_speed;
		[SerializeField]
		private bool 			_is_equlibrium;
		[SerializeField]
		private FlyingFollowCamera _flying_camera;

		/// <summary>
		/// Invoked once at the end of landing; IsFinished reports true while it is null.
		/// </summary>
		public UnityEngine.Events.UnityAction<SplinePointSteering, HeroRef>	WhenFlyEnd{ get; internal set;}

		/// <summary>
		/// When valid, positions and passenger animations go to the hero instead of this transform.
		/// </summary>
		private HeroRef		heroRef = HeroRef.Null;
			
		private STATE 		_state;

		private Transform 	_transform;
		private RideObject	_rideobject;
		private splineMove 	_spline_move;
		private SplinePointEventNotify _event_notify;

		private Vector3 	_init_flying_dir = Vector3.forward;			//비행기가 처음 이륙 할 때 보는 방향
		private Vector3 	_init_pos = Vector3.zero;					//비행기 최초의 좌표
		private Vector3 	_landing_event_pos = Vector3.zero;			//랜딩이벤트의 좌표

		private float 		_target_flying_speed = 15.0f;				//목표로 가야할 비행기의 속도

		private Vector3		_follow_pos = Vector3.zero;					//카메라가 따라갈 비행기의 좌표

		private PathManager _path_manager;

		//curve
		private CurveData	_curve_data;
		/// <summary>
		/// _curve_time_accum is reset at take-off and at landing, so each curve is sampled from
		/// time zero.
		/// </summary>
		private float		_curve_value;
		private float 		_curve_time_accum;

		private const float ROTATIONTHRESHOLD		= 0.999999f;		//균형상태 
		private const float FYLING_FOLLOW_SPEED		= 1.0f;				//이동 속도에 따라서 머리가 움직이는 속도
		private const float WYVERN_RUSH_TIME		= 4.0f;				//이륙모션 진행 시간
		private const float LAND_ANI_LENGTH			= 6.0f;				//착륙 모션 길이
		private const float TAKE_OFF_RANDOM			= 1.0f;				//이륙 시 초기 위치 값을 0.0 ~ 1.0 의 랜덤 범위를 값음

		/// <summary>
		/// CoroutineDelegate is created here because every delayed action below runs through its
		/// startTimer. If the mover already has a path at Awake, the component sets itself up and
		/// starts take-off without an outside Init call.
		/// </summary>
		private void Awake()
		{
			_transform					= transform;
			_spline_move 				= gameObject.GetOrAddComponent<splineMove>();

			if( HideSingletonMB<CoroutineDelegate>.Instance == null )
			{
				HideSingletonMB<CoroutineDelegate>._createSingleton();
			}

			if( _IsEditorTest_WhenAwake() )
			{
				Init( _spline_move.pathContainer, GetComponent<RideObject>() );
				_SetEventNotify();
				InitCurveMove( -1 );
			}
		}

		private void OnDestroy()
		{
			// Removes the mover and notifier components that this script added.
			gameObject.RemoveComponent<splineMove>();
			gameObject.RemoveComponent<SplinePointEventNotify>();
		}
		
		/// <summary>
		/// Points the spline mover at the given path and creates the notifier for that path.
		/// _path_manager is set only here, and _CalcFlightTotalTime writes to it.
		/// </summary>
		public void Init( PathManager path_manager, RideObject rideObject )
		{
			_path_manager		= path_manager;
			_spline_move.pathContainer = _path_manager;
			_rideobject			= rideObject;
			// Take-off and landing both evaluate this curve, so a CurveData child must exist.
			_curve_data			= GetComponentInChildren<CurveData>();	

			_SetEventNotify();
		}

		private void Start()
		{
			_SetEventHandle();

			// Replaces the point-change callback with one that does nothing.
			_event_notify.CallbackPointChange 		= (int curent_point)=>
			{
			};
		}

		public void InitCurveMove( int unit_index = -1 )
		{
			_curve_value 			= 0.0f;
			_curve_time_accum 		= 0.0f;
		
			// Keeps the mover off during take-off, so that only _Process_TakeOff positions the
			// mount.
			_SplineMoveActive( false );

			//Ride
			_SetTakeOffAnimation();

			//state 분기
			_ChangeState( STATE.TAKE_OFF );
			
			//비행기 방향 조정
			_SetInitFlyingDir();

			//시작점의 위치 조정
			_SetInitFlyingPos();
			
			if( _flying_camera != null )
				_flying_camera.InitPos();

			// Enables the spline after the rush time. Reposition then moves waypoint 0 to the
			// lifted mount, so the spline starts where take-off left it.
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer( WYVERN_RUSH_TIME, ()=>
				{
					_SplineMoveActive( true );
					_ChangeState( STATE.FLYING );
					Reposition();
					//랜덤하게 분포되게끔 위치변경
					return;
				} 
			);
			
			//비행 총 시간을 계산해서 패스매니저에 넣어주는 기능
			if( _is_calc_flight_total_time )
				_flight_total_time = Time.realtimeSinceStartup;
		}

		private void _SetInitFlyingPos()
		{
			PathManager _path_manager	= _spline_move.pathContainer;		
			// Adds a random offset between -1 and 1 on X and Z only; for example InitPos (10,0,5)
			// might become (10.4,0,4.3).
			_init_pos					= _path_manager.InitPos + new Vector3( UnityEngine.Random.Range( -(TAKE_OFF_RANDOM), TAKE_OFF_RANDOM ), 0.0f, UnityEngine.Random.Range( -(TAKE_OFF_RANDOM), TAKE_OFF_RANDOM ) );
			// Snaps the smoothed follow position, so _SetPosition does not glide in from a stale
			// point.
			_follow_pos					= _init_pos;

			_SetPosition( _init_pos );
		}

		private void _SetTakeOffAnimation()
		{
			_rideobject.SetAnimation( "Ride06_N_WALK_start", false );
			if( Ref.check(heroRef) == true )
				heroRef.get().playAni( "Ride06_N_WALK_start", false, 1.0f );
		}

		private void _SplineMoveActive( bool is_active )
		{                                                                              
			_spline_move.enabled 	= is_active;
		}

		private void _ChangeState( STATE state )
		{
			_state 					= state;
		}

		private bool _IsEditorTest_WhenAwake()
		{
			//테스트중인지 구분
			if( _spline_move.pathContainer != null )
				return true;

			return false;
		}

		public bool IsFinished()
		{
			// Stays true or false until WhenFlyEnd itself changes; landing does not clear it.
			if( WhenFlyEnd == null )
				return true;

			return false;
		}

		private void _SetEventNotify()
		{
			// Guards against a second notifier when both Awake and Init call this.
			if( _event_notify == null )
			{
				_event_notify 			= gameObject.AddComponent<SplinePointEventNotify>();
				_event_notify.Init( _spline_move.pathContainer );
			}	
		}

		private void _SetEventHandle()
		{
			_event_notify.Listen( SplinePointEventData.SplinePointEventDataType.TAKE_OFF, (int index, SplinePointEventData event_data)=>
			{
				// Every listener defers its action by event_data.Delay through the shared timer.
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
					{
						return;
					} 
				);
			});

			_event_notify.Listen( SplinePointEventData.SplinePointEventDataType.EQUALIBRIUM, (int index, SplinePointEventData event_data)=>
			{
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
					{
						_is_equlibrium = true;
						return;
					} 
				);
			});

			_event_notify.Listen( SplinePointEventData.SplinePointEventDataType.LANDING, (int index, SplinePointEventData event_data)=>
			{
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
					{
						// Resets the curve so evaluate_2 starts at zero. The target speed of 0
						// makes speed decay, and the current position becomes the base of the
						// descent.
						_ChangeState( STATE.LANDING );

						_curve_value 		= 0.0f;
						_curve_time_accum 	= 0.0f;

						_target_flying_speed 	= 0.0f;

						_landing_event_pos	= _transform.position;

						StopMove();
						return;
					} 
				);
			});

			_event_notify.Listen( SplinePointEventData.SplinePointEventDataType.FX, (int index, SplinePointEventData event_data)=>
			{
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
					{
						// Any exception from the effect call is discarded, so the timer callback
						// still ends normally.
						try{
							FXHelper.startFX( event_data.Param, transform.position, null, false );
						}catch( Exception )
						{
						}
						return;
					} 
				);
			});

			_event_notify.Listen( SplinePointEventData.SplinePointEventDataType.SPEED, (int index, SplinePointEventData event_data)=>
			{
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
					{
						try
						{
							_target_flying_speed 	= Utility.FloatParse(event_data.Param);
						}catch( Exception )
						{
							// A SPEED param that fails to parse falls back to 10.
							_target_flying_speed 	= 10.0f;
						}
						return;
					} 
				);
			});

			// Registers one listener for each plane or passenger animation event type; the switch
			// ignores all other enum values.
			foreach(SplinePointEventData.SplinePointEventDataType type in Enum.GetValues(typeof(SplinePointEventData.SplinePointEventDataType)))
			{
				switch( type )
				{
				case SplinePointEventData.SplinePointEventDataType.PLANE_ANI_CHANGE:
				case SplinePointEventData.SplinePointEventDataType.PLANE_ANI_TAKEOFF:
				case SplinePointEventData.SplinePointEventDataType.PLANE_ANI_FLYING:
				case SplinePointEventData.SplinePointEventDataType.PLANE_ANI_DOWNHILL:
				case SplinePointEventData.SplinePointEventDataType.PLANE_ANI_LANDING:
					_event_notify.Listen(type, (int index, SplinePointEventData event_data)=>
						{
							HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
								{
									_Plane_Change_Ani( event_data );
									return;
								} 
							);
						});
					break;
				case SplinePointEventData.SplinePointEventDataType.PASSENGER_ANI_CHANGE:
				case SplinePointEventData.SplinePointEventDataType.PASSENGER_ANI_TAKEOFF:
				case SplinePointEventData.SplinePointEventDataType.PASSENGER_ANI_FLYING:
				case SplinePointEventData.SplinePointEventDataType.PASSENGER_ANI_DOWNHILL:
				case SplinePointEventData.SplinePointEventDataType.PASSENGER_ANI_LANDING:
					_event_notify.Listen(type, (int index, SplinePointEventData event_data)=>
						{
							HideSingletonMB<CoroutineDelegate>.Instance.startTimer( event_data.Delay, ()=>
								{
									_Passenger_Change_Ani( event_data );
									return;
								} 
							);
						});
					break;
				}
			}
		}

		public PathManager GetPathManager()
		{
			return _spline_move.pathContainer;
		}

		private void _Passenger_Change_Ani( SplinePointEventData event_data )
		{
			// Does nothing without a valid hero. Spaces are stripped from the name, so a param
			// "Fly Loop" plays "FlyLoop", and looping comes from the event data.
			if( Ref.check(heroRef) == false )
				return;

			string ani_name 		= event_data.Param;
			ani_name 				= ani_name.Replace( " ", string.Empty );

			heroRef.get().playAni( ani_name, event_data.Ani_Loop, 1.0f );
		}

		private void _Plane_Change_Ani( SplinePointEventData event_data )
		{
			try{
				string ani_name 		= event_data.Param;
				ani_name 				= ani_name.Replace( " ", string.Empty );

				// Plane animations always loop, unlike passenger ones.
				_rideobject.SetAnimation( ani_name, true );
			}catch( Exception ){ 
			}
		}

		public void SetCamera( FlyingFollowCamera flying_camera )
		{
			_flying_camera 			= flying_camera;
		}

		public void SetHero( HeroRef heroRef )
		{
			this.heroRef			= heroRef;
		}

		/// <summary>
		/// Waypoint 0 moves to the mount's current position and the last waypoint stays put. Each
		/// middle waypoint takes a random position from its SplinePointRadiusForRandom component,
		/// so every middle waypoint needs one. Create rebuilds the path and SetPath hands it back
		/// to the mover.
		/// </summary>
		public void Reposition()
		{
			PathManager _path_manager	= _spline_move.pathContainer;		
			
			//SplinePointRadiusForRandom를 pointList에 넣어주지 않고 각각 gameObject의 sample로 설정해주었기 때문에 직접불러와서 랜덤포지션 세팅
			for( int i = 0; i < _path_manager.waypoints.Length; ++i )
			{
				Transform 	waypoint = _path_manager.GetWaypoint( i );
				if( i == 0 )
				{
					waypoint.position = this.transform.position;
				}
				else if( i == _path_manager.waypoints.Length - 1 )
				{}
				else
				{
					SplinePointRadiusForRandom random = waypoint.GetComponent<SplinePointRadiusForRandom>();
					waypoint.position = random.GetRandomPos();
				}
			}

			_path_manager.Create( null );
			_spline_move.SetPath( _path_manager );
		}

		private void _SetInitFlyingDir()
		{
			PathManager _path_manager	= _spline_move.pathContainer;		
			// Needs at least two waypoints. The direction is flattened and normalized; for example
			// (0,0,0) to (3,5,4) gives (0.6,0,0.8).
			_init_flying_dir 			= _path_manager.GetWaypoint( 1 ).position - _path_manager.GetWaypoint( 0 ).position;
			_init_flying_dir.y 			= 0.0f;
			_init_flying_dir 			= _init_flying_dir.normalized;

			_transform.forward 			= _init_flying_dir;
		}

		/// <summary>
		/// The state picks the movement step. Animation, leveling and camera run every frame, even
		/// in NONE.
		/// </summary>
		private void Update()
		{
			if( _state == STATE.TAKE_OFF )
			{
				_Process_TakeOff();
			}
			else if( _state == STATE.FLYING )
			{
				_Process_Flying();
			}
			else if( _state == STATE.LANDING )
			{
				_Process_Landing();
			}
			

			//비행기 애니매이션
			if( _rideobject != null )
				_rideobject.update( Time.smoothDeltaTime );

			//비행기 상태 조정
			_Equalibrium();

			//카메라의 상태 조정
			if( _flying_camera != null )
				_flying_camera.Process( _state );
		}

		private void _Process_TakeOff()
		{
			float elapse		= Time.smoothDeltaTime;
			_curve_time_accum	+= elapse;

			_curve_value 		= _curve_data.evaluate_1( _curve_time_accum );

			// Height comes straight from the take-off curve at the accumulated time, added to the
			// randomized start.
			Vector3 temp_pos	= _init_pos + Vector3.up * _curve_value;
			_SetPosition( temp_pos );

			_transform.forward 	= _init_flying_dir;
		}

		private void _Process_Flying()
		{
			// The lerp factor is frame time times 1; for example speed 0, target 15 and dt 0.02
			// give 0.3.
			_flying_speed				= Mathf.Lerp( _flying_speed, _target_flying_speed, Time.smoothDeltaTime * FYLING_FOLLOW_SPEED );
			_spline_move.ChangeSpeed( _flying_speed );
			
			// Passing the current point lets the notifier fire that point's events to the
			// listeners above.
			_event_notify.Process( _spline_move.currentPoint );
			// Routes the spline-driven position through the smoothing and hero handoff.
			_SetPosition( _transform.position );		
		}

		private void _Process_Landing()
		{
			float elapse		= Time.smoothDeltaTime;
			_curve_time_accum	+= elapse;

			Vector3 temp_forward 	= transform.forward;
			temp_forward.y 			= 0.0f;
			temp_forward 			= temp_forward.normalized;

			if( _curve_time_accum < LAND_ANI_LENGTH )
			{
				_flying_speed						= Mathf.Lerp( _flying_speed, _target_flying_speed, Time.smoothDeltaTime * FYLING_FOLLOW_SPEED );
				// Moves along the flattened heading with the decaying speed, while the curve
				// lowers the mount below that line.
				_landing_event_pos					+= temp_forward.normalized * _flying_speed * elapse;
				
				_curve_value 						= _curve_data.evaluate_2( _curve_time_accum );
				Vector3 temp_pos					= _landing_event_pos + Vector3.down * _curve_value;

				_transform.position					= temp_pos;

				_SetPosition( _transform.position );
			}
			else
			{
				if( WhenFlyEnd != null )
					WhenFlyEnd( this, heroRef );

				// NONE stops Update from calling this again, so WhenFlyEnd fires only once.
				_ChangeState( STATE.NONE );

				_CalcFlightTotalTime();
			}

			// Runs in both branches, turning the mount toward a level heading.
			Quaternion to_look				= Quaternion.LookRotation( temp_forward );
			_transform.rotation				= Quaternion.Slerp( _transform.rotation, to_look, Time.smoothDeltaTime * _equlibrium_speed );
		}

		private void _Equalibrium()
		{
			if( _is_equlibrium == true )
			{
				// LookRotation of the current forward with world up removes any roll. A dot of at
				// least 0.999999 counts as settled and stops the leveling.
				Quaternion to_look	= Quaternion.LookRotation( _transform.forward );
				_transform.rotation	= Quaternion.Slerp( _transform.rotation, to_look, Time.smoothDeltaTime * _equlibrium_speed );
				
				if( Quaternion.Dot( _transform.rotation, to_look ) >= ROTATIONTHRESHOLD )
					_is_equlibrium	= false;
			}
		}

		private void _SetPosition( Vector3 pos )
		{
			// Closes a share of the gap of 10 times dt each frame; at dt 0.02 that is 20 percent.
			// Without a hero, the transform takes the raw position and the smoothed value goes
			// unused.
			_follow_pos					= Vector3.Lerp( _follow_pos, pos, Time.smoothDeltaTime * 10.0f );
			if( Ref.check(heroRef) == true )
				heroRef.get().setFlyingPosition( _follow_pos );
			else
				_transform.position		= pos;
		}

		public Vector3 GetPosition()
		{
			if( Ref.check(heroRef) == true )
				return heroRef.get().getFlyingPosition();
			else
				return _transform.position;
		}

		//지금까지 되어온 이동을 멈춘다.
		public void StopMove()
		{
			_spline_move.Stop();
		}

		private void _CalcFlightTotalTime()
		{
			//비행 총 시간을 계산해서 패스매니저에 넣어주는 기능
			if( _is_calc_flight_total_time )
			{
				// The realtime difference covers take-off, flight and landing.
				_flight_total_time = Time.realtimeSinceStartup - _flight_total_time;
				_path_manager.flightTotalTime = _flight_total_time;
			}
		}

		//스플느무브 시작.
		public void StartMove()
		{
			_spline_move.StartMove();
		}
	}
}    
