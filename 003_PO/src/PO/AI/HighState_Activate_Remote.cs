/*
 * Drives an activated unit whose combat actions arrive as messages instead of being decided
 * locally. Entering sets the battle stance and idles. Each handled message fills the matching
 * reserved data in Property (skill, move or animation) and then switches to the low state for it.
 * Leaving ends all buffs and the current skill.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Activate_Remote : HighState {
    public HighState_Activate_Remote()
      : base( Type.Engage ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
    }

    public override void enter( Type prev_state ) {
      Property.Owner.get().setBattleStance( BattleStance.Battle );
      changeState( LowState.Type.Idle, true );
    }

    public override void leave() {
      Property.Owner.get().finishAllBuff();
      Property.Owner.get().finishSkill();
    }

    public override void message( Message msg_data ) {
      switch( msg_data.ThisType ) {
      case Message.Type.EngageSkillStart:
        Message_EngageAttackStart recv_data0 = (Message_EngageAttackStart)msg_data;
        _executeSkill( recv_data0 );
        break;
      case Message.Type.EngagePosition:
        Message_EngagePosition recv_data = msg_data as Message_EngagePosition;
        // Only x and z come from the message; y is replaced by the navigation height at that
        // point.
        Property.ReservedData_Move.MovePoint = new Vector3( recv_data.EngagePosition.x, Utility.getHeightOnNavi( recv_data.EngagePosition.x, recv_data.EngagePosition.z ), recv_data.EngagePosition.z );
        Property.ReservedData_Move.AlwaysRotateToTarget = true;
        Property.ReservedData_Move.TimeMS = recv_data.TimeMS;
        changeState( LowState.Type.Move, true );
        break;
      case Message.Type.Phase:
        Message_Phase phase_msg = msg_data as Message_Phase;
        // The clip name is built from the phase number, e.g. phase 2 gives "Phase_2"; it plays
        // once and AutoChangeToIdle is set.
        Property.ReservedData_Ani.AniName = string.Format( "{0}_{1}", "Phase", phase_msg.Phase );
        Property.ReservedData_Ani.AutoChangeToIdle = true;
        Property.ReservedData_Ani.Loop = false;
        Property.ReservedData_Ani.NoBlend = false;
        Property.ReservedData_Ani.PlayLimitTime = 0f;
        Property.ReservedData_Ani.StartTime = 0f;
        changeState( LowState.Type.Animation, true );
        break;
      }
    }

    void _executeSkill( Message_EngageAttackStart skill_data ) {
      // A fresh SkillData is made per message with level 1, zero cooldown and probability and a
      // MaxDist of float.MaxValue, so none of these limit the skill; position and direction come
      // straight from the message.
      Property.ReservedData_Skill.SkillData = new Property.SkillData();
      Property.ReservedData_Skill.SkillData.ID = skill_data.SkillID;
      Property.ReservedData_Skill.SkillData.Cooltime = 0f;
      Property.ReservedData_Skill.SkillData.Level = 1;
      Property.ReservedData_Skill.SkillData.MaxDist = float.MaxValue;
      Property.ReservedData_Skill.SkillData.Probability = 0f;
      Property.ReservedData_Skill.SkillData.RemainCooltime = 0f;
      Property.ReservedData_Skill.Position = skill_data.Position;
      Property.ReservedData_Skill.Direction = skill_data.Direction;
      changeStateImmediately( LowState.Type.Attack, false );
    }
  }
}
