/*
 * Inactive state: entering requests the Idle low state, update only runs the base update, and
 * leaving and messages do nothing.
 */
namespace PO.AI {
  public sealed class HighState_Nothing : HighState {
    public HighState_Nothing()
      : base( Type.Nothing ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
    }

    public override void enter( Type prev_state ) {
      changeState( LowState.Type.Idle, false );
    }

    public override void leave() {

    }

    public override void message( Message msg_data ) {
    }
  }
}
