/*
 * Low state that walks the owner to Property.TargetPos by auto movement. On entry it chooses a
 * route: straight to the target in dungeons or when the navmesh gives a direct path, and otherwise
 * through waypoints from the world link data. As a last resort it uses a navmesh path, and it
 * stops all auto play when no path is usable. Every 0.1 seconds, update steers toward the current
 * waypoint or the target, drops reached waypoints, and turns the owner along its 2D displacement
 * since the last check.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using UnityEngine.AI;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_Move : LowState
  {
   private float _move_check_timer;
   private Vector3 _prevPos = Vector3.zero;

   /// <summary>
   /// Waypoints in travel order, ending with the target. An empty list means the owner moves
   /// straight to TargetPos.
   /// </summary>
   private List<Vector3> _pathLists = new List<Vector3>();

   public LowState_Move() : base ( Auto.LowState.Type.Move )
   {
   }

   public override void update ( float elapsed_time )
   {
    if ( !Ref.check ( _property.Owner ) )
    {
     return;
    }

    _move_check_timer -= elapsed_time;

    if ( _move_check_timer < 0.0f )
    {
     _move_check_timer = 0.1f;
     Unit owner = _property.Owner.get ( );

     // With more than one entry left, a direct path to the target is rechecked each tick; once one
     // is found, it replaces the remaining waypoints.
     if ( _pathLists.Count > 1 )
     {
      if ( _CheckDirectPath ( ) )
      {
       _property.Controller.Move_ByAuto ( _property.TargetPos );
       _pathLists.Clear ( );
      }
      else
      {
       // A waypoint counts as reached within AutoPlay_ReachDistance in 2D. Removing one when two
       // remain leaves only the target, which later ticks reach through the else branch.
       if (Vector3.SqrMagnitude(Utility.GetPosition2D ( _pathLists[0] ) - owner.getPosition2D ( ))
        <= Config.AutoPlay_ReachDistance * Config.AutoPlay_ReachDistance
       )
       {
        _pathLists.RemoveAt ( 0 );
       }

       _property.Controller.Move_ByAuto ( _pathLists [ 0 ] );
      }
     }
     else
     {
      _property.Controller.Move_ByAuto ( _property.TargetPos );
     }

     Vector3 curPos = owner.getPosition2D ( );
     // If the owner has not moved since the last check, dir is zero and its normalized form is the
     // zero vector.
     Vector3 dir = curPos - _prevPos;
     owner.setDirection ( dir.normalized, false );
     _prevPos = curPos;
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    _pathLists.Clear ( );

    WorldLinkData linkData = World.Instance.GetWorldLinkData ( );
    var mapResID = (PParamData_One._ID_Map)World.Instance.CurrentMapResourceID;

    Vector3 startPos = _property.Owner.get ( ).getPosition ( );
    Vector3 targetPos = _property.TargetPos;

    //던전에서는 무조건 갈수 있는곳이라 계산안함
    var type = World.Instance.CurrentMapInfo.MapType;
    if ( type == MapType.Dungeon )
    {
     _property.Controller.Move_ByAuto ( _property.TargetPos );
    }
    else if ( _CheckDirectPath ( ) )
    {
     _property.Controller.Move_ByAuto ( _property.TargetPos );
    }
    else
    {
     PathInfoList pathList = linkData.FindInnerPath ( mapResID, startPos, targetPos );

     if ( pathList != null )
     {
      //------------------------------------------------------------------------
      //지속적으로 이동 호출해줄 _pathLists 제작
      int nodeCount = pathList.NavPathList.Count;
      for ( int i = 0; i < nodeCount; i++ )
      {
       _pathLists.Add ( pathList.NavPathList [ i ].Position );
      }
      // The target is appended so the list always ends at the destination.
      _pathLists.Add ( targetPos );

      //========================================================================
      //현재 위치와 가는 위치를 비교하여 첫번째 포턜이 가까우면 제외해줌
      if ( nodeCount > 1 )
      {
       Vector3 pos2D = _property.Owner.get ( ).getPosition ( );
       float dist2 = ( pos2D - _pathLists [ 1 ] ).sqrMagnitude;

       // Drops the first waypoint when the owner is closer to the second waypoint than the first
       // one is. For example, with waypoints 10 apart and the owner 4 from the second, 100 > 16,
       // so the first is skipped.
       if ( ( _pathLists [ 0 ] - _pathLists [ 1 ] ).sqrMagnitude > dist2 )
       {
        _pathLists.RemoveAt ( 0 );
       }
      }

      //========================================================================
      //첫번째 목표로 이동
      _property.Controller.Move_ByAuto ( _pathLists [ 0 ] );
      //------------------------------------------------------------------------
     }
     else
     {
      MoveAgent agent = _property.Owner.get ( ).getMoveAgent ( );
      GameMode.Type gameModeType = World.Instance.getCurrentGameModeType ( );
      NavMeshPath path = agent.calculatePath ( _property.TargetPos );

      if ( path != null && path.status != NavMeshPathStatus.PathInvalid )
      {
       // A partial navmesh path is accepted, except in GuildTerritory, where auto play ends
       // instead.
       if( path.status == NavMeshPathStatus.PathPartial
        && gameModeType == GameMode.Type.GuildTerritory)
       {
        /*** 로컬 메시지 (98994 = [길찾기 실패] 자동사냥을 종료합니다.) ***/
        World.Instance.SystemMsgDeliverer.PushMessage ( 98994 );
        World.Instance.AutoPlayManager.StopAll ( false );
       }
       else
       {
        _property.Controller.Move_ByAuto ( _property.TargetPos );
       }
      }
      else
      {
       // Null and invalid paths are logged by cause before auto play stops; the null case is
       // logged only while the agent is enabled.
       if ( path == null )
       {
        if ( agent.isEnabled ( ) )
        {
         Logger.error ( "{0} 씬에서 {1}로 이동하려는데 에이전트가 살아 있음에도 NavMeshPath가 null이라 우선정지한다.", mapResID, _property.TargetPos );
        }
       }
       else
       {
        switch ( path.status )
        {
        case NavMeshPathStatus.PathPartial:
         Logger.warn ( "{0} 씬에서 {1}로 이동하려는데 경로를 찾을 수 없다.", mapResID, _property.TargetPos );
         break;
        case NavMeshPathStatus.PathInvalid:
         Logger.warn ( "{0} 씬에서 {1}로 이동하려는데 경로가 유효하지 않다.", mapResID, _property.TargetPos );
         break;
        }
       }

       /*** 로컬 메시지 (98994 = [길찾기 실패] 자동사냥을 종료합니다.) ***/
       World.Instance.SystemMsgDeliverer.PushMessage ( 98994 );
       World.Instance.AutoPlayManager.StopAll ( false );
      }
     }
    }

    _prevPos = _property.Owner.get ( ).getPosition2D ( );
    _move_check_timer = 0.05f; // enter() 후 update()에서 너무 빨리 _pathLists.RemoveAt(0)을 해버리는 것을 방지
   }

   public override void leave ( )
   {
    _move_check_timer = 0.0f;
    _pathLists.Clear ( );
   }

   private bool _CheckDirectPath ( )
   {
    MoveAgent agent = _property.Owner.get ( ).getMoveAgent ( );
    if ( agent.isEnabled ( ) )
    {
     NavMeshPath path = agent.calculatePath ( _property.TargetPos );
     // Direct means a complete path with at most two corners, that is, a straight line from start
     // to target. A disabled agent never counts as direct.
     if ( path == null || (path != null && path.status != NavMeshPathStatus.PathComplete) )
     {
      return false;
     }

     if ( path.corners.Length > 2 )
     {
      return false;
     }

     return true;
    }

    return false;
   }
  }
 } // namespace Auto
} //namespace PO
