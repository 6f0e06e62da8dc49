/*
 * Low state for attacking. On entry it turns the owner toward the target in 2D, and each update
 * falls back to Idle once the owner's unit state is no longer Skill.
 */
using UnityEngine;
using System;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_Attack : LowState
  {
   public LowState_Attack() : base ( Auto.LowState.Type.Attack )
   {
   }

   public override void update ( float elapsed_time )
   {
    if ( !Ref.check ( _property.Owner ) )
    {
     return;
    }

    if ( _property.Owner.get ( ).getStateType ( ) != UnitState.Type.Skill )
    {
     _change_state ( Auto.LowState.Type.Idle, false );
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    if ( !Ref.check ( _property.Owner ) ||
     !Ref.check ( _property.TargetUnit )
    )
    {
     return;
    }

    // If both positions coincide, dir.normalized is the zero vector.
    Vector3 dir = _property.TargetUnit.get ( ).getPosition2D ( )
     - _property.Owner.get ( ).getPosition2D ( );

    _property.Owner.get ( ).setDirection ( dir.normalized, true );
   }

   public override void leave ( )
   {
   }
  }
 }
}
