/*
 * Runs a melee monster AI on a high/low state machine that starts in Patrol. Each update advances
 * the base machine and the property, then picks a high state by priority: Corpse when the owner is
 * dead, Nothing while it waits, and Patrol without a living target. It picks Escape when a
 * once-per-second check finds the owner too far from its spawn; otherwise a jittered timer raises
 * the relocate flag during Engage. Messages adopt a first attacker as main target, react to target
 * changes, and apply requested state changes.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{
 namespace AI
 {
  public sealed class Melee : Object
  {
   /// <summary>
   /// Starts at zero, so the escape check runs on the first tick with a living target and then
   /// every second.
   /// </summary>
   private float _escape_timer;
   private float _relocate_timer;

   public Melee ( Property property )
    : base ( property )
   {
    Property.ThisControlType = Property.ControlType.Self;

    // The relocate timer is seeded here, so the first relocate waits a full jittered delay.
    _resetRelocateTimer();
   }

   override public void update ( float elapsed_time )
   {
    base.update ( elapsed_time );
    Property.update ( elapsed_time );

    Unit owner = Property.Owner.get ( );
    // 시체 상태 진입 시 처리
    if ( owner.isCorpse ( ) )
    {
     Property.TargetUnit = null;
     changeState ( HighState.Type.Corpse, false );
     return;
    }

    // 상점 방문 중 가드몬은 전투 모드 진입 및 시체 상태 진입 안됨
    if ( owner.IsWaiting ( ) )
    {
     Property.TargetUnit = null;
     changeState ( HighState.Type.Nothing );
     return;
    }

    // 활성화 된 시간 체크
    Property.TimeAfterActivated += elapsed_time;

    if( !Ref.check(Property.TargetUnit) || Property.TargetUnit.get ( ).isCorpse ( ) )
    {
     changeState ( HighState.Type.Patrol, false );
     return;
    }

    // 이탈 거리가 0이면 이탈이 발생하지 않는다.
    if ( Property.EscapeDist != 0.0f )
    {
     _escape_timer -= elapsed_time;
     if ( _escape_timer <= 0.0f )
     {
      _resetEscapeTimer ( );
      // Squared distances avoid a square root. An EscapeDist of 10 triggers Escape once the owner
      // is more than 10 units (squared, 100) from its spawn.
      if ( ( owner.getPosition( ) - Property.SpawnedPosition ).sqrMagnitude > Property.EscapeDist * Property.EscapeDist )
      {
       changeState ( HighState.Type.Escape, false );
       return;
      }
     }
    }

    if ( Property.RefreshLocateDelay > 0.0f && _current_state.ThisType == HighState.Type.Engage )
    {
     _relocate_timer -= elapsed_time;
     if ( _relocate_timer <= 0.0f )
     {
      _resetRelocateTimer ( );
      Property.RefreshLocateFlag = true;
     }
    }
   }// update ()

   public override void message ( Message msg_data )
   {
    Message.Type type = msg_data.ThisType;
    switch ( type )
    {
    case Message.Type.Hit: //공격받음[데미지 있는 공격]
     {
      Message_Hit msg = msg_data as Message_Hit;
      if ( Ref.check ( msg.Attacker ) && !msg.Attacker.get ( ).isCorpse ( ) )
      {
       // Only the first attacker is adopted; an existing main target is kept.
       if ( !Ref.check ( Property.Owner.get ( ).getMainTargetUnit ( ) ) )
       {
        Property.Owner.get ( ).setMainTargetUnit ( msg.Attacker, false );
        Property.Owner.get ( ).setBattleStance ( BattleStance.Battle, false );
       }
      }
     }
     // Every case returns, and other types fall out of the switch, so messages are never forwarded
     // to the current state.
     return;
    // 타겟 체인지 메시지 처리
    case Message.Type.TargetChanged:
     {
      Message_TargetChanged msg = msg_data as Message_TargetChanged;
      _targetChanged ( msg.TargetUnit );
     }
     return;
    // 스테이트 체인지 메시지 처리
    case Message.Type.StateChanged:
     {
      Message_StateChanged msg = msg_data as Message_StateChanged;
      // Sickness requests are ignored; any other requested state is entered immediately.
      if ( msg.StateType == HighState.Type.Sickness )
      {
       return;
      }
      changeStateImmediately ( msg.StateType );
     }
     return;
    }
   }// message ()

   private void _resetEscapeTimer ( )
   {
    _escape_timer = 1.0f;
   }

   private void _resetRelocateTimer ( )
   {
    float valueLimit = Property.RefreshLocateDelay * 0.1f;
    _relocate_timer = Property.RefreshLocateDelay + UnityEngine.Random.Range ( -valueLimit , valueLimit );
   }

   override protected void _setup ( )
   {
    _PUSH_HIGH ( new HighState_Patrol ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Engage ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _ADD_LOW ( new LowState_Attack ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Corpse ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Escape ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Nothing ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _POP_HIGH ( );

    Property.ThisEncircleType = Property.EncircleType.Melee;

    changeState ( HighState.Type.Patrol, true );
   }// _setup ()
  }// class Melee
 }// namespace AI
}// namespace PO
