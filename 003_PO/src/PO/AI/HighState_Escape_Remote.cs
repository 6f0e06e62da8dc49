/*
 * Escape driven by messages: enter clears the target and idles, and an EscapePoint message
 * reserves a move to that point with y snapped to the navigation height and the message's TimeMS.
 * Once the move agent is Staying, update sets the Idle low state; unlike the local escape, it does
 * not change the high state.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Escape_Remote : HighState {
    public HighState_Escape_Remote()
      : base( Type.Escape ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );

      if( Property.Owner.get().getMoveAgent().getState() == MoveAgent.State.Staying ) {
        changeState( LowState.Type.Idle, false );
        return;
      }
    }

    public override void enter( Type prev_state ) {
      Property.TargetUnit = null;
      changeState( LowState.Type.Idle, true );
    }

    public override void leave() {
      // NPC monsters face their starting direction again when this state ends.
      if( Property.Owner.get().getType() == UnitType.Monster && Property.Owner.asMonster().get().getMonsterData().IsNpc == 1 ) {
        Property.Owner.get().setDirection( Property.StartDir );
      }
    }

    public override void message( Message msg_data ) {
      if( msg_data.ThisType == Message.Type.EscapePoint ) {
        Message_EscapePoint recv_data = msg_data as Message_EscapePoint;
        Property.ReservedData_Move.MovePoint = new Vector3( recv_data.EscapePoint.x, Utility.getHeightOnNavi( recv_data.EscapePoint.x, recv_data.EscapePoint.z ), recv_data.EscapePoint.z );
        Property.ReservedData_Move.NeedCalcMovingSpeed = true;
        Property.ReservedData_Move.TimeMS = recv_data.TimeMS;
        Property.ReservedData_Move.AlwaysRotateToTarget = false;
        changeState( LowState.Type.Move, true );
      }
    }
  }
}
