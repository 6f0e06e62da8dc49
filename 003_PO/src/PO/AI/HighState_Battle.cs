/*
 * Runs a unit's fight against Property.TargetUnit, deciding each frame by fixed priority: do
 * nothing while dead, dashing, stunned or in a special move; fire an armed dodge; keep an ongoing
 * attack; start the best available skill; otherwise step toward the target every 0.3 seconds.
 * Dodges are armed by EnemyStartSkillCallback, which enter registers on the target and leave
 * removes, and fire later from update once two timers run out. Skills are picked by
 * _SelectQuickslotID and written into the reserved skill data by _checkAndReserveSkill before
 * HAttack is requested.
 */
using System.Collections.Generic;
using UnityEngine;
using PO.Skill;
using PO.UI;

namespace PO.AI {
  public sealed class HighState_Battle : HighState {
    Skill.Property _normal_attack_skill;
    /// <summary>
    /// Animation index for the next normal attack; it is not reset in enter and returns to 0
    /// whenever a non-normal skill is reserved.
    /// </summary>
    int _normal_attack_ani_index;
    float _move_timer;              // 움직이는 타이밍 조정을 위함.
    /// <summary>
    /// Dodge armed by EnemyStartSkillCallback; AM_None means none is armed, and it is set back to
    /// AM_None once a dodge fires.
    /// </summary>
    PParam3.PParamData_One.AvoidanceMethod _eAvoidanceMethod;
    float _specialMoveDelayTimer;
    /// <summary>
    /// Dodge cooldown in seconds, set from Config.SpecialMoveCooltime after each dodge; while
    /// positive no dodge is armed or fired.
    /// </summary>
    float _remainSpecialMoveCoolTime;


    public HighState_Battle()
      : base( Type.Battle ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
      Unit owner = Property.Owner.get();
      if( owner.getStateType() == UnitState.Type.Corpse ) {
        return;
      }

      // 회피기 딜레이타이머 갱신
      if( _specialMoveDelayTimer > 0f ) {
        // Both timers tick before the checks below, so they keep running while dashing, stunned or
        // blocking, though not once the owner is a corpse.
        _specialMoveDelayTimer -= elapsed_time;
      }
      // 몬스터의 회피기 쿨타임 갱신
      if (_remainSpecialMoveCoolTime > 0f)
      {
          _remainSpecialMoveCoolTime -= elapsed_time;
      }

      

      // 회피 중이면 AI 움직이지 않는다.
      if (_current_state.ThisType == LowState.Type.HDash) {
        return;
      }

      // 스테이트가 Abnormal(스턴)이면 아무것도 하지 않는다.
      if ( owner.getStateType() == UnitState.Type.Abnormal ) {
          return;
      }

      // 막기 중에는 AI 움직이지 않는다.
      if ( _current_state.ThisType == LowState.Type.HSpecialMove || owner.getStateType() == UnitState.Type.SpecialMove ) {
          return;
      }
      // 회피기
      // 미리 발동이 된 회피기가 있으면 회피를 사용.
      if( _specialMoveDelayTimer <= 0f && _remainSpecialMoveCoolTime <= 0f ) {
        // If nothing is armed or the dodge is refused this returns false and the frame goes on to
        // skill selection; a refusal keeps the method armed for the next frame.
        if( _specialMoveCheckAndExecute() == true) {
          return;
        }
      }

      // 일단 공격 중이라면 회피를 하지 않는 이상 아무것도 하지 않는다.
      if( _current_state.ThisType == LowState.Type.HAttack ) {
        return;
      }

      // 사용할 스킬 선택
      // 우선 2차 스킬을 검사
      QuickslotID id = _SelectQuickslotID();
      if( id != QuickslotID.None ) {
        // 일단 공격 중이라면 회피를 하지 않는 이상 아무것도 하지 않는다.
        if( _current_state.ThisType == LowState.Type.HAttack ) {
          return;
        }
        if( _checkAndReserveSkill( id ) ) {
          changeState( LowState.Type.HAttack, false );
          return;
        }
      }

      // The move timer only counts down on frames where no dodge or attack started.
      _move_timer -= elapsed_time;
      if( _move_timer <= 0f ) {
        _resetMoveTimer();

        Unit target = Property.TargetUnit.get();
        // Equal positions give a zero vector, whose normalized value in Unity is zero, so the edge
        // point falls on the target itself.
        Vector3 dir = (target.getPosition2D() - owner.getPosition2D()).normalized;
        float owner_radius = owner.getRadius();
        float target_radius = target.getRadius();
        // Example: owner at (0,0,0), target at (10,0,0), radii 0.5 and 1 give dir (1,0,0) and edge
        // point (8.5,0,0); the dash or move point is 0.1 further in, at (8.6,0,0).
        Vector3 a_point_on_edge_of_target = target.getPosition2D() - (dir * (owner_radius + target_radius));
        // Within Config.DashToTargetCheckDist of the edge point the unit dashes; farther away it
        // walks with HMove. Squared lengths are compared to avoid a square root.
        if( (owner.getPosition2D() - a_point_on_edge_of_target).sqrMagnitude <= Config.DashToTargetCheckDist * Config.DashToTargetCheckDist ) {
          _reserved_dash();
          Property.ReservedData_Dash.MovePoint = a_point_on_edge_of_target + (dir * 0.1f);
          changeState( LowState.Type.HDash, true );
          return;
        }


        Property.ReservedData_Move.MovePoint = a_point_on_edge_of_target + (dir * 0.1f);
        Property.ReservedData_Move.NeedCalcMovingSpeed = false;
        Property.ReservedData_Move.TimeMS = 0;
        Property.ReservedData_Move.AlwaysRotateToTarget = true;
        changeState( LowState.Type.HMove, true );
      }
    }

    void _reserved_dash() {
      // The dash reuses the last normal attack in the list, with its bonus level added and
      // animation index 0.
      Skill.Property temp_property = Property.SkillPropertyContainer.getNormalAttackList().Last();
      if( temp_property == null ) {
        return;
      }

      Property.ReservedData_Dash.SkillData = new Property.SkillData();
      Property.ReservedData_Dash.SkillData.ID = temp_property.ID;
      Property.ReservedData_Dash.SkillData.Level = temp_property.getLevel() + temp_property.getBonusLevel();
      Property.ReservedData_Dash.SkillData.MaxDist = temp_property.AttackMaxDist;
      Property.ReservedData_Dash.SkillData.RemainCooltime = temp_property.getRemainCooltime();
      Property.ReservedData_Dash.SkillData.Cooltime = temp_property.Cooltime;
      Property.ReservedData_Dash.SkillData.AniIndex = 0;
    }

    public override void enter( Type prev_state ) {
      Property.Owner.get().setBattleStance( BattleStance.Battle );
      changeState( LowState.Type.Idle, true );
      Property.Owner.get().setMainTargetUnit( Property.TargetUnit );
      Property.TargetUnit.get().SetSkillExecuteCallback(EnemyStartSkillCallback);
      Property.Owner.get().getMoveAgent().setSpeed( Property.Owner.get().getMoveSpeed() );
      // A fresh normal attack is drawn for the animation cycle kept by _checkAndReserveSkill.
      _normal_attack_skill = Property.SkillPropertyContainer.getNormalAttackList().Random();
    }

    public override void leave() {
      Property.Owner.get().setMainTargetUnit( null );
      Property.Owner.get().finishAllBuff();
      Property.Owner.get().finishSkill();

      if ( Ref.check(Property.TargetUnit) ) {
          Property.TargetUnit.get().ResetSkillExecuteCallback();
      }
     
    }

    public override void message( Message msg_data ) {

    }

    public void EnemyStartSkillCallback( PParam3.PParamData_One._ID_Skill skillID ) {
        // Each early return leaves an earlier armed dodge as it was; passing every check arms this
        // skill's method and delay, replacing any dodge already armed.
        PParam3.PParamData_One.Data_Skill data = PParam.Instance.GetData_Skill((int)skillID);

        if (data.AvoidanceMethod == (int)PParam3.PParamData_One.AvoidanceMethod.AM_None) {
            return;
        }

        if (!Ref.check(Property.TargetUnit)) {
            return;
        }

        float compareDistance = Vector3.Distance(Property.Owner.get().getPosition2D(), Property.TargetUnit.get().getPosition2D());
        // Distance, probability and delay from the skill data are all multiplied by
        // Constants.DIVIDE_VALUE; a target beyond the scaled distance cannot trigger a dodge.
        if (data.AttackMaxDist * Constants.DIVIDE_VALUE < compareDistance) {
            return;
        }

        if (_remainSpecialMoveCoolTime > 0f) {
            return;
        }

        // The int Random.Range roll is 0 to 99 and the dodge is skipped when the scaled
        // probability is below it, so a value of 99 or more never skips.
        if (data.AvoidanceProbability * Constants.DIVIDE_VALUE < UnityEngine.Random.Range(0, 100)) {
            return;
        }

        _eAvoidanceMethod = (PParam3.PParamData_One.AvoidanceMethod)data.AvoidanceMethod;
        _specialMoveDelayTimer = data.AvoidanceDelay * Constants.DIVIDE_VALUE;
    }


    void _resetMoveTimer() {
      _move_timer = 0.3f;            // 퍼즐 매니저 Ticketing 주기 설정    
    }

    bool _specialMoveCheckAndExecute() {
      // 0인 경우는 스킬에서 회피기로 사용하지 않겠다는 의미.
      if ( (int)_eAvoidanceMethod == (int)PParam3.PParamData_One.AvoidanceMethod.AM_None )
        return false;

      if (!Ref.check(Property.TargetUnit) || Property.TargetUnit.get().isCorpse())
      {
        return false;
      }

      // 스턴 중일 때는 회피기를 사용하지 못 한다.
      if (Property.Owner.get().getStateType() == UnitState.Type.Abnormal)
      {
        return false;
      }

      // 이미 막기를 실행하는 중이라면 의미 없음.
      if (_current_state.ThisType == LowState.Type.HSpecialMove || _current_state.ThisType == LowState.Type.HDash)
      {
        return false;
      }

      // A running normal attack is cut short for the dodge; any other skill refuses it and leaves
      // it armed.
      if ( Property.Owner.get().getStateType() == UnitState.Type.Skill ) {
        if (Property.Owner.get().getCurrentSkill().isNormalAttackSkill()) {
          Property.Owner.get().finishSkill();
        }
        else {
          return false;
        }


      }

      Property.ReservedData_SpecialMove.avoidanceMethod = _eAvoidanceMethod;

      // Afterwards the cooldown restarts and the delay and method are cleared, so one arming gives
      // at most one dodge.
      changeState(LowState.Type.HSpecialMove, false);
      _remainSpecialMoveCoolTime = Config.SpecialMoveCooltime;
      _specialMoveDelayTimer = 0.0f;
      _eAvoidanceMethod = PParam3.PParamData_One.AvoidanceMethod.AM_None;
      return true;
    }

    QuickslotID _SelectQuickslotID() {
      float dist_to_target = Vector3.Distance( Property.Owner.get().getPosition2D(), Property.TargetUnit.get().getPosition2D() );

      List<QuickslotID> secondIDs = new List<QuickslotID>();
      // 1차 검사. 2차 스킬을 검사해서 하나라도 사용 가능하면 그것을 최우선으로 선택한다.
      if( Property.SkillPropertyContainer.UseableSecondarySkill() == true ) {
        // 사용 가능한 2차 스킬을 모아서 그 중 하나를 무작위로 반환.
        for( int i = (int)QuickslotID._10; i <= (int)QuickslotID._13; i++ )
        {
          QuickslotID skillID = (QuickslotID)i;
          Skill.Property property = Property.SkillPropertyContainer.getProperty(skillID);
          if ( property == null ) {
            continue;
          }
          if (_checkValidate(property, dist_to_target))
          {
            secondIDs.Add(skillID);
          }         
        }
      }
      // Any valid secondary slot (_10 to _13) beats every primary one and is drawn uniformly; the
      // int upper bound is exclusive, so 3 candidates give index 0, 1 or 2.
      if( secondIDs.Count > 0 ) {
        int randIndex = UnityEngine.Random.Range(0, secondIDs.Count);

        return secondIDs[randIndex];
      }
      // 2차 검사. 2차 스킬이 없다면 1차 스킬을 검사하고 사용 가능한 스킬이 하나라도 있는지 검사한다.
      for( int i = (int)QuickslotID._1; i <= (int)QuickslotID._4; i++ ) {
        QuickslotID skillID = (QuickslotID)i;
        Skill.Property property = Property.SkillPropertyContainer.getProperty( skillID );
        if( property == null ) {
          continue;
        }
        // Primary slots _1 to _4 are tried in order, so the lowest valid slot wins; slot _0 is the
        // last fallback before None, which makes update move instead.
        if( _checkValidate( property, dist_to_target ) == true ) {
          return skillID;
        }
      }

      // 3차 검사. 일반 공격이 사용 가능하면 반환한다.
      // 여기까지 왔을 때 쿨타임되는 스킬이 있으면 일반 공격을 날리면 된다.
      Skill.Property attack_property = Property.SkillPropertyContainer.getProperty( QuickslotID._0 );
      if( _checkValidate( attack_property, dist_to_target ) == true ) {
        return QuickslotID._0;
      }


      return QuickslotID.None;
    }

    bool _checkValidate( Skill.Property skillProperty, float targetToDist ) {
      if( skillProperty == null ) {
        return false;
      }

      if( Property.GetHeroSkill( skillProperty.ID ).RemainCooltime > 0f ) {
        return false;
      }

      // 스킬 사용 가능 여부 검사
      if( Executor.checkValidate( Property.Owner, skillProperty ) == Executor.CheckResult.Success && skillProperty.AttackMaxDist > targetToDist ) {
        return true;
      }

      return false;
    }

    public bool _checkAndReserveSkill(QuickslotID id ) {
      if( id == QuickslotID.None ) {
        return false;
      }

      // 사용할 스킬 데이터를 예약한다.
      Skill.Property skill_property = Property.SkillPropertyContainer.getProperty( id );
      if( skill_property == null ) {
        return false;
      }
      Property.ReservedData_Skill.SkillData = new Property.SkillData();
      Property.ReservedData_Skill.SkillData.ID = skill_property.ID;
      Property.ReservedData_Skill.SkillData.Level = skill_property.getLevel() + skill_property.getBonusLevel();
      Property.ReservedData_Skill.SkillData.MaxDist = skill_property.AttackMaxDist;
      Property.ReservedData_Skill.SkillData.RemainCooltime = skill_property.getRemainCooltime();
      Property.ReservedData_Skill.SkillData.Cooltime = skill_property.Cooltime;
      Property.ReservedData_Skill.SkillData.AniIndex = 0;
      if( skill_property.IsNormalAttack == true ) {
        // 일반 스킬이 예약 되었으니까 다음 번엔 다른 모션의 스킬이 나갈 수 있도록 조정한다.
        _normal_attack_ani_index++;
        // Example with AniCount 3: successive normal reservations use indices 1, 2, then wrap to 0
        // with a newly drawn normal attack, whose data replaces the slot's own.
        if( _normal_attack_ani_index >= _normal_attack_skill.AniCount ) {
          _normal_attack_ani_index = 0;
          _normal_attack_skill = Property.SkillPropertyContainer.getNormalAttackList().Random();
        }
        Property.ReservedData_Skill.SkillData.ID = _normal_attack_skill.ID;
        Property.ReservedData_Skill.SkillData.Level = _normal_attack_skill.getLevel() + _normal_attack_skill.getBonusLevel();
        Property.ReservedData_Skill.SkillData.MaxDist = _normal_attack_skill.AttackMaxDist;
        Property.ReservedData_Skill.SkillData.RemainCooltime = _normal_attack_skill.getRemainCooltime();
        Property.ReservedData_Skill.SkillData.Cooltime = _normal_attack_skill.Cooltime;
        Property.ReservedData_Skill.SkillData.AniIndex = _normal_attack_ani_index;
      } else {
        _normal_attack_ani_index = 0;
      }

      // 2차 스킬 사용
      PParam3.PParamData_One._ID_Skill skillId = skill_property.ID;
      // Using a secondary skill while fewer than two have been used resets every charge in the
      // container.
      if (Property.SkillPropertyContainer.IsSecondarySkill(skillId) && Property.SkillPropertyContainer.GetSecondSkillUseCount() < 2)
      {
          Property.SkillPropertyContainer.ResetAllCharge();
          string skillName = StringTable.GetString( (int)PParam._Table_ID.Skill, 0, (int)skillId );
      }
      return true;
    }
  }
}
