/*
 * Handles engagement for a unit whose movement and skills come from messages: EngagePosition
 * reserves a timed move, and EngageSkillStart starts an attack at once. Update only acts when the
 * target reference is valid, forcing Idle while the owner is stunned. Leaving clears the main
 * target and, except for monsters whose data Type is 3, ends buffs and the current skill.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Engage_Remote : HighState {
    Vector3 last_pos = Vector3.zero;

    public HighState_Engage_Remote()
      : base( Type.Engage ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
      if( !Ref.check( Property.TargetUnit ) ) {
        return;
      }
      if( Property.Owner.get().getStateType() == UnitState.Type.Abnormal ) {
        changeState( LowState.Type.Idle, false );
        return;
      }
    }

    public override void enter( Type prev_state ) {
      Property.Owner.get().setBattleStance( BattleStance.Battle );
      changeState( LowState.Type.Idle, true );
    }

    public override void leave() {
      Property.Owner.get().setMainTargetUnit( null );
      // 원격대상 몬스터의 타입이 3 이면 버프, 스킬을 종료하지 않는다.
      if( Property.Owner.get() is PO.Monster && (Property.Owner.get() as Monster).getMonsterData().Type == 3 ) {
      }
      else {
        Property.Owner.get().finishAllBuff();
        Property.Owner.get().finishSkill();
      }

    }

    public override void message( Message msg_data ) {
      switch( msg_data.ThisType ) {
      case Message.Type.EngagePosition:
        Message_EngagePosition recv_data = msg_data as Message_EngagePosition;
        // y is taken from the navigation height at the message's x and z, and NeedCalcMovingSpeed
        // is set along with the message's TimeMS.
        Property.ReservedData_Move.MovePoint = new Vector3( recv_data.EngagePosition.x, Utility.getHeightOnNavi( recv_data.EngagePosition.x, recv_data.EngagePosition.z ), recv_data.EngagePosition.z );
        Property.ReservedData_Move.NeedCalcMovingSpeed = true;
        Property.ReservedData_Move.TimeMS = recv_data.TimeMS;
        Property.ReservedData_Move.AlwaysRotateToTarget = true;
        changeState( LowState.Type.Move, true );
        break;
      case Message.Type.EngageSkillStart:
        Message_EngageAttackStart recv_data2 = msg_data as Message_EngageAttackStart;
        // The skill data carries only the ID and direction from the message, and the reserved
        // position is zero.
        Property.SkillData skill_data = new Property.SkillData();
        skill_data.ID = recv_data2.SkillID;
        skill_data.Direction = recv_data2.Direction;
        _attack( skill_data );

        break;
      }
    }

    void _attack( Property.SkillData skill_data ) {
      Property.ReservedData_Skill.SkillData = skill_data;
      Property.ReservedData_Skill.Position = Vector3.zero;
      Property.ReservedData_Skill.Direction = skill_data.Direction;
      changeStateImmediately( LowState.Type.Attack, false );
    }
  }
}
