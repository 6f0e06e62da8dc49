/*
 * Idles and every SearchingDelay seconds looks for the nearest other unit within SearchingDist;
 * once one is found it becomes Property.TargetUnit and the high state switches to Battle. The
 * timer is not reset in enter, so the first search comes as soon as whatever remained of it runs
 * out.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_H_Search : HighState {
    float _target_search_timer;

    public HighState_H_Search()
      : base( Type.Search ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );

      _target_search_timer -= elapsed_time;
      if( _target_search_timer <= 0f ) {
        _target_search_timer = Property.SearchingDelay;
        if( _searchingEnemy() ) {
          _change_high_state( HighState.Type.Battle, false );
        }
      }
    }

    public override void enter( Type prev_state ) {
      changeState( LowState.Type.Idle, false );
    }

    public override void leave() {

    }

    public override void message( Message msg_data ) {

    }

    bool _searchingEnemy() {
      // 검색
      List<UnitRef> all = Singleton<UnitManager>.Instance.getAllUnits();
      List<UnitRef> hits = new List<UnitRef>();
      // Scanner.circle gathers hits from all units; the owner itself is skipped below by UnitIdx.
      Scanner.circle( Property.Owner.get().getPosition(), Property.SearchingDist, ~(int)UnitExcludeKey.None, all, out hits );

      float nearest_dist = float.MaxValue;
      UnitRef nearest_unit = null;
      for( int index = 0; index < hits.Count; ++index ) {
        // 자기 자신이 아니고
        if( hits[ index ].get().UnitIdx != Property.Owner.get().UnitIdx ) {
          // Squared distances are enough to find the nearest, and ties keep the earlier hit
          // because the comparison is strict.
          float now_dist = Vector3.SqrMagnitude( Property.Owner.get().getPosition() - hits[ index ].get().getPosition() );
          if( nearest_dist > now_dist ) {
            nearest_dist = now_dist;
            nearest_unit = hits[ index ];
          }
        }
      }

      if( Ref.check( nearest_unit ) ) {
        Property.TargetUnit = nearest_unit;
        return true;
      }

      return false;
    }
  }
}
