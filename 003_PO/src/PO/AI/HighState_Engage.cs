/*
 * Keeps a unit engaged around its target using tickets from the target's EncircleFormation. Each
 * update first tries an attack, paced by a randomized timer and a range check; otherwise, while
 * Idle or Move, it makes sure a usable ticket is held and, every 0.3 seconds or on a flagged
 * relocation, walks to the ticket's position. Tickets are freed when replaced and on leave, but
 * only while this unit still owns them.
 */
using System;
using UnityEngine;



namespace PO.AI {
  public sealed class HighState_Engage : HighState {
    EncircleFormation.Ticket _ticket;
    float _move_timer;              // 움직이는 타이밍 조정을 위함.
    /// <summary>
    /// Counts down only outside the Attack low state, so time spent attacking does not count.
    /// </summary>
    float _attack_timer;            // 공격 타이밍 조정을 위함.

    public HighState_Engage()
      : base( Type.Engage ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
      if( !Ref.check( Property.TargetUnit ) ) {
        return;
      }
      Unit owner = Property.Owner.get();
      Unit target = Property.TargetUnit.get();
      if( owner.getStateType() == UnitState.Type.Abnormal ) {
        changeState( LowState.Type.Idle, false );
        return;
      }

      // 기존과 변하지 않는 내용
      Vector3 owner_to_target = target.getPosition2D() - owner.getPosition2D();

      // 공격 체크.
      if( _current_state.ThisType != LowState.Type.Attack ) {
        _attack_timer -= elapsed_time;
        // An expired timer waits below zero until the target is in range, then the attack starts
        // at once.
        if( _attack_timer <= 0f && _isInAttackRange( owner_to_target, owner.getRadius(), target.getRadius() ) ) {
          _resetAttackTimer();
          _attack();
          return;
        }
      }

      // 움직임 체크.
      if( _current_state.ThisType == LowState.Type.Idle || _current_state.ThisType == LowState.Type.Move ) {
        // 자리를 변경해야 함.
        EncircleFormation piece_manager = target.getEncircleFormation();
        if( _needNewTicketing( owner_to_target, Property.TargetUnit ) ) {
          EncircleFormation.Handle bypass = EncircleFormation.Handle.None;
          // A ticket whose Owner is now another unit is dropped without being freed; its handle is
          // kept to mark as unassignable on a relocation.
          if( _ticket != null ) {
            bypass = _ticket.Handle;
            if( (_ticket.Owner != null) && _ticket.Owner.Equals( Property.Owner ) ) {
              _ticket.free();
            }
            _ticket = null;
          }

          int relocate_point = 0;
          EncircleFormation.Handle no_assignable = EncircleFormation.Handle.None;
          if( Property.RefreshLocateFlag ) {
            no_assignable = bypass;
            relocate_point = Property.MinRelocatePoint;
          }

          if( Property.ThisEncircleType == Property.EncircleType.Melee ) {
            // Melee tries getTicket_1, then stealing a ticket, then getTicket_2, each only if the
            // previous one returned null; ranged units use getTicket_R alone.
            _ticket = piece_manager.getTicket_1( Property.Owner, Property.Weight, Property.EngageMinDist - 0.2f, no_assignable, relocate_point );
            if( _ticket == null ) {
              _ticket = piece_manager.stealTicket( Property.Owner, Property.Weight, owner.getRadius() );
            }
            if( _ticket == null ) {
              _ticket = piece_manager.getTicket_2( Property.Owner, Property.Weight, Property.EngageMinDist - 0.2f, no_assignable, relocate_point );
            }
          } else if( Property.ThisEncircleType == Property.EncircleType.Range ) {
            _ticket = piece_manager.getTicket_R( Property.Owner, Property.Weight, Property.EngageMinDist - 0.2f, no_assignable, relocate_point );
          }
        }

        // 발권기에서 발권을 받았을 경우에만 예약을 한다.
        if( _ticket != null ) {
          _move_timer -= elapsed_time;
          // 갱신을 해야 한다면 예약을 한다.
          if( _move_timer <= 0f || Property.RefreshLocateFlag ) {
            // 새로 예약할때 시간과 플래그는 바로 리셋해준다.
            _resetMoveTimer();
            piece_manager.refreshTicket( _ticket, Property.Owner );
            Property.RefreshLocateFlag = false;

            // 자신의 위치와 다르면 바로 예약 한다.
            if( Property.ReservedData_Move.MovePoint != _ticket.Position ) {
              Vector3 moving = _ticket.Position - owner.getPosition();
              // Threshold of half the owner's radius: with radius 1 the unit moves only when the
              // ticket lies more than 0.5 away.
              float owner_speed = owner.getRadius() * 0.5f;
              if( moving.magnitude > owner_speed ) {
                Property.ReservedData_Move.NeedCalcMovingSpeed = false;
                Property.ReservedData_Move.TimeMS = 0;
                Property.ReservedData_Move.MovePoint = _ticket.Position;
                Property.ReservedData_Move.AlwaysRotateToTarget = true;
                changeState( LowState.Type.Move, true );
                return;
              }
            }
          }
        }
      }
    }

    public override void enter( Type prev_state ) {
      Property.Owner.get().setBattleStance( BattleStance.Battle );
      changeState( LowState.Type.Idle, true );
      Property.Owner.get().setMainTargetUnit( Property.TargetUnit );
    }

    public override void leave() {
      if( (_ticket != null) && (_ticket.Owner != null) && _ticket.Owner.Equals( Property.Owner ) ) {
        _ticket.free();
      }
      _ticket = null;

      Property.Owner.get().setMainTargetUnit( null );
      Property.Owner.get().finishAllBuff();
      Property.Owner.get().finishSkill();
    }

    public override void message( Message msg_data ) {

    }

    void _resetMoveTimer() {
      _move_timer = 0.3f;
    }

    void _resetAttackTimer() {
      float half_attack_delay_variation = Property.AttackDelay * 0.1f;
      // Float Random.Range includes both ends, so AttackDelay 2 gives a timer from 1.8 to 2.2.
      _attack_timer = Property.AttackDelay + UnityEngine.Random.Range( -half_attack_delay_variation, half_attack_delay_variation );
    }

    bool _isInAttackRange( Vector3 owner_to_target, float owner_radius, float target_radius ) {
      // 공격 거리
      // 실제 표시해 주는 거리보다는 거리 체크에 여유를 둔다.
      float engage_min_dist = Property.EngageMaxDist;
      // While moving, the check distance lies halfway between the reduced minimum and
      // EngageMaxDist: EngageMinDist 1 and EngageMaxDist 3 give 0.8 + 2.2 * 0.5 = 1.9 instead of
      // 3.
      if( _current_state.ThisType == LowState.Type.Move ) {
        // 이동중에는 기본 거리의 1/2정도의 거리에 들어오면 바로 공격
        float gap = Property.EngageMaxDist - (Property.EngageMinDist - 0.2f);
        engage_min_dist = (Property.EngageMinDist - 0.2f) + (gap * 0.5f);
      }
      // With radii 0.5 and 1 and the moving value 1.9, the target is in range up to 1.9 - 0.2 +
      // 1.5 = 3.2.
      float attack_check_dist = engage_min_dist - 0.2f + owner_radius + target_radius;
      if( owner_to_target.magnitude <= attack_check_dist ) {
        return true;
      }

      return false;
    }

    bool _needNewTicketing( Vector3 owner_to_target, UnitRef target ) {
      // 교대 할 때가 되었는가?
      if( _ticket == null ) {
        return true;
      }
      // Yielding, a layer-2 ticket, a flagged relocation, a target out of reach or the owner
      // straying from the ticket each force new ticketing.
      if( _ticket.YieldFlag ) {
        return true;
      }
      if( _ticket.isLayer2() ) {
        return true;
      }

      // 위치가 갱신할 때가 되었는가?
      if( Property.RefreshLocateFlag ) {
        return true;
      }

      // 이미 받은 티켓이, 현재의 위치에서 타겟에 다가갈 수 있는가? (처음 잡은 적 놓치고, 두 번째로 잡으려는 적과 너무 가까운 경우 다시 빌려야 한다.)
      // 나의 반지름 및 적의 반지름 그리고, 공격 사거리에서 손해본 거리
      float check_dist = Property.EngageMinDist - 0.2f + Property.Owner.get().getRadius() + target.get().getRadius();
      if( owner_to_target.magnitude > check_dist ) {
        return true;
      }

      // 이미 받은 티켓이 나를 기준으로 가까운 거리 내에 있는가? (이미 받은 티켓 주변에 다른 적이 낑겨버린 경우 빌려줬던 티켓을 다시 찾아 봐야 한다.)
      Vector3 ticket_pos_to_owner = _ticket.Position - Property.Owner.get().getPosition();
      // This distance uses the 3D getPosition, unlike the 2D positions used for the target.
      check_dist = Property.Owner.get().getRadius();
      if( ticket_pos_to_owner.magnitude > check_dist ) {
        return true;
      }

      return false;
    }

    void _attack() {
      Property.SkillData skill_data = null;
      if( Property.ThisEncircleType == Property.EncircleType.Melee ) {
        // When no skill data comes back no attack starts, but the reserved move is still cleared
        // below.
        skill_data = Property.getRandomNormalSkillData( 1, 0f );
      } else if( Property.ThisEncircleType == Property.EncircleType.Range ) {
        skill_data = Property.getRandomRangeSkillData( 1, 0f );
      }

      if( skill_data != null ) {
        Property.ReservedData_Skill.SkillData = skill_data;
        Property.ReservedData_Skill.Position = Vector3.zero;
        Property.ReservedData_Skill.Direction = Vector3.zero;
        skill_data.RemainCooltime = skill_data.Cooltime;
        changeStateImmediately( LowState.Type.Attack, false );
      }

      // With MovePoint at zero, update sees the next ticket position as new unless it lies exactly
      // at the origin.
      Property.ReservedData_Move.MovePoint = Vector3.zero;
      Property.ReservedData_Move.NeedCalcMovingSpeed = false;
      Property.ReservedData_Move.TimeMS = 0;
    }
  }
}
