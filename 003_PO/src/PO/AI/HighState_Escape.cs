/*
 * Sends a unit back to where it spawned and returns it to patrolling. Enter reserves a plain move
 * to Property.SpawnedPosition; update waits until the move agent reports Staying, then drops the
 * battle stance and switches to the Patrol high state.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Escape : HighState {
    public HighState_Escape()
      : base( Type.Escape ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );

      Unit owner = Property.Owner.get();
      if( owner.getMoveAgent().getState() == MoveAgent.State.Staying ) {
        owner.setBattleStance( BattleStance.Normal );
        _change_high_state( HighState.Type.Patrol, false );
        return;
      }
    }

    public override void enter( Type prev_state ) {


      Property.ReservedData_Move.MovePoint = Property.SpawnedPosition;
      Property.ReservedData_Move.NeedCalcMovingSpeed = false;
      Property.ReservedData_Move.TimeMS = 0;
      Property.ReservedData_Move.AlwaysRotateToTarget = false;

      changeState( LowState.Type.Move, true );
    }

    public override void leave() {
      // Only NPC monsters (IsNpc 1) turn back to their starting direction on leave.
      if( Property.Owner.asMonster().get().getType() == UnitType.Monster && Property.Owner.asMonster().get().getMonsterData().IsNpc == 1 ) {
        Property.Owner.get().setDirection( Property.StartDir );
      }
    }

    public override void message( Message msg_data ) {

    }
  }
}
