/*
 * Server-controlled counterpart of the melee AI. Its update only forces Corpse when the owner
 * dies, while state and target changes arrive as messages and are applied immediately. Messages it
 * does not handle are passed to the current high state. Its states are the remote variants of
 * Patrol, Engage and Escape, plus Nothing and Corpse, and it starts in Patrol.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{
 namespace AI
 {
  public sealed class Melee_Remote : Object
  {
   public Melee_Remote ( Property property )
    : base ( property )
   {
    Property.ThisControlType = Property.ControlType.Server;
   }// Melee_Remote ( Property )
   /// <summary> 이미 생성된 AI에 대해서 업데이트가 호출</summary>
   override public void update ( float elapsed_time )
   {
    base.update ( elapsed_time );

    if ( Property.Owner.get ( ).isCorpse ( ) )
    {
     Property.TargetUnit = null;
     changeState ( HighState.Type.Corpse, false );
     return;
    }
   }// update ()
   public override void message ( Message msg_data )
   {
    Message.Type type = msg_data.ThisType;
    switch ( type )
    {
    // 스테이트 체인지 메시지 처리
    case Message.Type.StateChanged:
     {
      Message_StateChanged msg = msg_data as Message_StateChanged;
      if ( msg.StateType == HighState.Type.Sickness )
      {
       return;
      }
      changeStateImmediately ( msg.StateType );
     }
     return;
    case Message.Type.TargetChanged:
     {
      Message_TargetChanged msg = msg_data as Message_TargetChanged;
      _targetChanged ( msg.TargetUnit );
     }
     return;
    }
    // Reached only for message types other than StateChanged and TargetChanged, since both of
    // those cases return.
    currentState ( ).message ( msg_data );
   }// message ()

   override protected void _setup ( )
   {
    _PUSH_HIGH ( new HighState_Nothing ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Patrol_Remote ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Engage_Remote ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _ADD_LOW ( new LowState_Attack ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Corpse ( ) );
    _POP_HIGH ( );

    // The remote escape state also gets Idle, unlike the local Escape, which has only Move.
    _PUSH_HIGH ( new HighState_Escape_Remote ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _POP_HIGH ( );

    Property.ThisEncircleType = Property.EncircleType.Melee;

    changeState ( HighState.Type.Patrol, true );
   }// _setup ()
  }// class
 }// namespace AI
}// namespace PO
