/*
 * Moves the owner to a NavPointInfo destination that may be on another map. enter resolves a path
 * through the world link data, falling back to a city-flight path, and targets the path's second
 * node. It records the last node and the length on other maps, then starts Move. update refreshes
 * the guide message every 0.5 seconds with that length. On the destination map it ends quest and
 * nav auto-play within DestCheckRadius, closes the map window and, after a city-flight path, opens
 * the city-flight window. Elsewhere it ends auto-play near a portal whose area is not activated.
 */
namespace PO.Auto
{
	using UnityEngine;


	public class HighState_Navigation : HighState
	{
		/// <summary>
		/// Countdown to the next guide message refresh, reset to 0.5 seconds each time it drops
		/// below zero.
		/// </summary>
		private float _guide_check_timer	= 0.5f;

		private bool _useCityFlight;
		private double _length_otherMaps;


		public HighState_Navigation() : base( Type.Navigation )
		{
		}


		public override void update( float elapsed_time )
		{
			// While the hero controller is disabled, the base update is skipped as well.
			if (false == Singleton<HeroController>.Instance.isEnabled())
			{
				return;
			}

			base.update( elapsed_time );


			if (false == Ref.check( _property.Owner ))
			{
				return;
			}

			if (_property.NavPointInfo == null)
			{
				return;
			}


			_guide_check_timer -= elapsed_time;
			if (_guide_check_timer < 0f)
			{
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, _length_otherMaps );
				_guide_check_timer = 0.5f;
			}


			// 목적지까지 이동이 완료되면, 바로 자동을 끝낸다.
			if (SingletonMB<World>.Instance.CurrentMapResourceID == (int)_property.NavPointInfo.MapID)
			{
				// Uses full 3D distance, including height, unlike the 2D checks of the other
				// states.
				if (Vector3.SqrMagnitude( _property.Owner.get().getPosition() - _property.NavPointInfo.Position ) <= _property.NavPointInfo.DestCheckRadius * _property.NavPointInfo.DestCheckRadius)
				{
					SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );
					SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( true );

					PO.UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
					if (mainUI != null)
					{
						PO.UI.WinMap winMap = mainUI.GetWindow<PO.UI.WinMap>( PO.UI.WinID.Map );
						if (winMap != null && winMap.IsActive())
						{
							winMap.Close( false );
						}
					}

					if (_useCityFlight)
					{
						// Cleared before the window opens so the city-flight step runs only once
						// per navigation.
						_useCityFlight = false;
						Singleton<NpcManager>.Instance.CheckingFocusNpc();
						SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinCityFlight>( PO.UI.WinID.CityFlight ).Open( PO.UI.WinID.NONE, true, 0, false );
					}
				}
			}
			else
			{
				if(Vector3.SqrMagnitude( _property.Owner.get().getPosition() - _property.TargetCenterPos ) <= 2f * 2f)
				{
					// The portal is matched by exact position equality with TargetCenterPos.
					PortalInfo thePortalInfo = SingletonMB<World>.Instance.GetPortalList().Find( v => v.PortalPosition == _property.TargetCenterPos );
					if (thePortalInfo != null)
					{
						Area area = Singleton<AreaManager>.Instance.getArea( thePortalInfo.AreaName );
						// Auto-play stops at a portal whose area is not activated.
						if(area != null && !area.isActivated())
						{
							SingletonMB<World>.Instance.AutoPlayManager.DisableQuest( true );
							SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( true );
						}
					}
				}
			}
		}


		public override void enter( HighState.Type prevType )
		{
			changeLowState( LowState.Type.Idle, true );

			// With no destination, nav move is disabled with false and nothing else runs.
			if (_property.NavPointInfo == null)
			{
				SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( false );
				return;
			}


			WorldLinkData linkData				= SingletonMB<World>.Instance.GetWorldLinkData();

			PParam3.PParamData_One._ID_Map src	= (PParam3.PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID;
			PParam3.PParamData_One._ID_Map dest	= _property.NavPointInfo.MapID;

			Vector3 srcPos						= _property.Owner.get().getPosition();
			Vector3 destPos						= _property.NavPointInfo.Position;


			// 도착 지점이 내비 위에서 조금 높이 있을수 있으니, 보정해 준다.
			if (src == dest)
			{
				// On the same map the destination is dropped onto the navmesh height and written
				// back, so the arrival check in update compares against that height.
				destPos.y = Utility.getHeightOnNavi(destPos.x, destPos.z);

				_property.SetTargetPos( destPos, destPos );
				_property.NavPointInfo.Position = destPos;
			}


			PathInfoList pathInfos = linkData.FindPath( src, srcPos, dest, destPos );
			if(pathInfos == null)
			{
				// A null result here means no route at all: nav move is disabled and a system
				// message is pushed.
				pathInfos = linkData.FindPathWithCityFlight( src, srcPos, destPos );
				if (pathInfos == null)
				{
					SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove( false );
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 98994 );
					return;
				}

				NavPointInfo originNPI = pathInfos.NavPathList[1];
				// For a city-flight path the property destination is replaced by the path's second
				// node.
				_property.SetDestination( originNPI );
			}

			_useCityFlight = pathInfos.UseCityFlight;	// 도시비행 필요하면 마지막 도착시 들리기 처리
			_property.SetTargetPos( pathInfos.NavPathList[1].Position, pathInfos.NavPathList[1].Position );


			int counter = pathInfos.NavPathList.Count;
			if (counter > 0)
			{
				// The final node is stored as LastPosition; an empty list stores zero.
				_property.NavPointInfo.LastPosition = pathInfos.NavPathList[counter - 1].Position;
			}
			else
			{
				_property.NavPointInfo.LastPosition = Vector3.zero;
			}

			_length_otherMaps = 0d;
			// The other-map length is computed only when the path crosses at least two maps;
			// otherwise 0 is reported.
			if (pathInfos.MapPathList.Count >= 2)
			{
				_length_otherMaps = linkData.GetOtherMapLength( pathInfos.MapPathList );
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, _length_otherMaps );
			}
			else
			{
				SingletonMB<World>.Instance.AutoPlayManager.SetMoveMessage( _property, 0 );
			}


			changeLowState( LowState.Type.Move, true );
		}

		public override void leave()
		{
		}
	}
}
