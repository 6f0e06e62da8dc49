using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
 namespace AI
 {
  /// <summary>
  /// AI for heroes: loops between Search and Battle, with a deferred stop that waits for Idle or
  /// Move.
  /// </summary>
  public sealed class Hero : Object
  {
   public bool Enable;
   bool _reserved_stpo_ai;

   public Hero ( Property property )
    : base ( property )
   {
    Property.ThisControlType = Property.ControlType.Self;
   }

   public void SetSkillPropertyContainer ( PParam3.PParamData_One._ID_Hero heroID, List<Shared.SkillData> skillDataList, List<int> skillQuickSlotList )
   {
    Property.SkillPropertyContainer = PO.Skill.PropertyContainer.Create ( heroID, skillDataList, skillQuickSlotList );

    PO.Skill.Property [ ] skills = Property.SkillPropertyContainer.getAllProperties ( );
    for ( int i = 0; i < skills.Length; ++i )
    {
     Property.SkillData skill = new Property.SkillData ( );
     skill.ID = skills [i].ID;
     // The level stored includes bonus levels on top of the base level.
     skill.Level = skills [i].getLevel ( ) + skills[i].getBonusLevel();
     skill.MaxDist = skills [i].AttackMaxDist;
     skill.RemainCooltime = skills [i].getRemainCooltime ( );
     skill.Cooltime = skills [i].Cooltime;

     Property.AddHeroSkill ( skill );
    }

    // AI를 구동하는 메인히어로 외 다른 유저들은 타격마다 일정 수치의 차지를 하는 로직을 수행
    if ( !World.Instance.isMyHero ( Property.Owner ) )
    {
     Singleton<MessageCenter>.Instance.Add<Message_HeroSkill_Hit> (
      ( object sender, Message_HeroSkill_Hit msg ) =>
    {
     // 보조 스킬이 사용 가능한지 체크 후 사용 가능 상태가 아닐경우 스킬 차지
     if ( Property.SkillPropertyContainer.UseableSecondarySkill ( false ) )
     {
      return;
     }

     Property.SkillPropertyContainer.ChargingSkill ( msg.SkillID,
      PParam.Instance.GetData_ShareConstant (
       ( int ) PParam3.PParamData_One._ID_ShareConstant.SUB_SKILL_CHARGING_FACTOR ).Value
     );

     // Secondary skill turns on once the charge reaches its maximum.
     Property.SkillPropertyContainer.SetEnableSecondarySkill (
      Property.SkillPropertyContainer.GetCurrentChargeCount ( ) >= Property.SkillPropertyContainer.GetMaxChargeCount ( )
     );
    },
      ( object sender, Message_HeroSkill_Hit msg ) =>
      {
      // 이벤트를 날리는 유닛과 등록된 이벤트를 검사하여 같을 경우만 실행
      if ( msg.Caster.get ( ).UnitIdx != Property.Owner.get ( ).UnitIdx )
      {
       return false;
      }

      return true;
     }, false );
    }
   }// SetSkillPropertyContainer()

   /// <summary>이미 생성된 AI에 대해서 업데이트가 호출</summary>
   public override void update ( float elapsed_time )
   {
    Property.update ( elapsed_time );

    // StopAI를 한 후 Idle 상태와 Move 상태
    if ( _reserved_stpo_ai )
    {
     var current_move_state = Property.Owner.get ( ).getStateType ( );
     if ( current_move_state == UnitState.Type.Idle
      || current_move_state == UnitState.Type.Move
     )
     {
      _reserved_stpo_ai = false;
      _reserved_stopAI ( );
     }
    }

    // 히어로가 죽으면 AI 처리를 하지 않는다.
    if ( Property.Owner.get ( ).isCorpse ( ) )
    {
     Property.TargetUnit = null;
     changeState ( HighState.Type.Corpse, false );
     return;
    }

    // 게임 시작 전이나 투명 모드에서는 AI를 동작시키지 않는다.
    if ( !Enable ) { return; }

    base.update ( elapsed_time );

    // 히어로의 ai는 Search<->Battle을 순환하는 구조
    if ( !Ref.check(Property.TargetUnit) || Property.TargetUnit.get ( ).isCorpse ( ) )
    {
     changeState ( HighState.Type.Search, false );
     return;
    }
   }// update()

   /// <summary> ai를 시작 </summary>
   public void StartAI ( )
   {
    changeState ( HighState.Type.Search, false);
    Enable = true;
   }

   /// <summary> ai를 정지 [ force true , 즉시정지 ]</summary>
   public void StopAI ( bool force = false )
   {
    // A forced stop only clears Enable; a deferred stop also idles the unit and stops its agent.
    if ( force )
    {
     Enable = false;
    }
    else
    {
     _reserved_stpo_ai = true;
    }
   }

   private void _reserved_stopAI ( )
   {
    Property.Owner.get ( ).setState(UnitState.Type.Idle, false, null );
    Property.Owner.get ( ).getMoveAgent ( ).stop ( );

    Enable = false;
   }

   override protected void _setup ( )
   {
    _PUSH_HIGH ( new HighState_H_Search ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Animation ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Battle ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_H_Move ( ) );
    _ADD_LOW ( new LowState_H_Dash ( ) );
    _ADD_LOW ( new LowState_H_SpecialMove ( ) );
    _ADD_LOW ( new LowState_H_Attack ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Corpse ( ) );
    _POP_HIGH ( );

    changeState ( HighState.Type.Search, true );
   }// _setup ( )

   override public void message ( Message msg_data )
   {
    Message.Type msg_type = msg_data.ThisType;

    switch ( msg_type )
    {
    case Message.Type.Hit:
     {
      Message_Hit msg = ( Message_Hit ) msg_data;

      PO.Message_Hit m = new PO.Message_Hit ( );
      m.Attacker = msg.Attacker;
      m.Defender = Property.Owner;
      m.Damage = ( int ) msg.Damage;
      Singleton<MessageCenter>.Instance.Post ( this, m );
     }
     break;
    }
   }// message()

   /// <summary>
   /// Base destroy is deliberately not called, so nothing is sent or released here.
   /// </summary>
   public override void destroy ( )
   {
    // 기존 로직 과의 충돌로 메시지 전달을 하지 않는다.
   }// destroy ()
  }// class
 }// namespace AI
}// namespace PO
