/*
 * Holding state for a dead unit: entering and leaving do nothing, messages are ignored, and update
 * only runs the base update.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Corpse : HighState {
    public HighState_Corpse()
      : base( Type.Corpse ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
    }

    public override void enter( Type prev_state ) {
    }

    public override void leave() {
    }

    public override void message( Message msg_data ) {

    }
  }
}
