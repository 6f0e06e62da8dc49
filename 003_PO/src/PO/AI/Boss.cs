/*
 * Runs a boss AI on a high/low state machine that starts in Spawn and is configured from its AI
 * event file: attack delay, encircle type, conditions, phase-grouped skills, and an optional phase
 * effect chosen by class name. Each update runs the base machine and then waits for a living
 * target. While the owner is waiting, it parks the boss in Nothing; otherwise it runs _bossUpdate
 * and a jittered relocate timer during Engage. Hit messages are re-posted on the message center
 * with the owner as defender.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
 namespace AI
 {
  public sealed class Boss : Object
  {
   /// <summary>
   /// Counts down only while Engage is active and RefreshLocateDelay is positive. It starts at
   /// zero, so the first such tick raises the flag and draws a new delay.
   /// </summary>
   private float _relocate_timer;

   public PhaseEffect PhaseEffect
   {
    get
    {
     return _phaseEffect;
    }
   }

   public Boss ( Property property )
   : base ( property )
   {
    Property.ThisControlType = Property.ControlType.Self;
   }

   public override void update ( float elapsed_time )
   {
    base.update ( elapsed_time );

    // Returning here also skips Property.update, so property timers only advance while a living
    // target exists.
    if ( !Ref.check(Property.TargetUnit) )
    {
     return;
    }

    if ( Property.TargetUnit.get ( ).isCorpse ( ) )
    {
     return;
    }

    Property.update ( elapsed_time );

    // A waiting owner drops its target and parks the machine in Nothing before any boss logic
    // runs.
    if ( Property.Owner.get ( ).IsWaiting ( ) )
    {
     Property.TargetUnit = null;
     changeState ( HighState.Type.Nothing );
     return;
    }

    _bossUpdate ( elapsed_time );

    if ( Property.RefreshLocateDelay > 0.0f && _current_state.ThisType == HighState.Type.Engage)
    {
     _relocate_timer -= elapsed_time;
     if ( _relocate_timer <= 0.0f )
     {
      _resetRelocateTimer ( );
      Property.RefreshLocateFlag = true;
     }
    }
   }// update()

   public override void destroy ( )
   {
    base.destroy ( );

    for ( int i = 0; i < _update_conditions.Count; ++i )
    {
     _update_conditions [i].clear ( );
    }
    for ( int i = 0; i < _event_conditions.Count; ++i )
    {
     _event_conditions [i].clear ( );
    }
   }// destroy()

   public override void message ( Message msg_data )
   {
    var msg_type = msg_data.ThisType;

    switch ( msg_type )
    {
    case Message.Type.Hit:
     {
      Message_Hit msg = (Message_Hit)msg_data;

      PO.Message_Hit m = new PO.Message_Hit ( );
      m.Attacker = msg.Attacker;
      m.Defender = Property.Owner;
      // The cast truncates the damage to int, so 12.9 becomes 12.
      m.Damage = (int)msg.Damage;
      Singleton<MessageCenter>.Instance.Post ( this, m );
     }
     break;
    }
   }// message()

   protected override  void _setup ( )
   {
    // Each _PUSH_HIGH opens a high state, and the following _ADD_LOW calls attach its low states
    // until _POP_HIGH. Corpse gets none.
    _PUSH_HIGH ( new HighState_Spawn ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Animation ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Activate ( ) );
    _ADD_LOW ( new LowState_Idle ( ) );
    _ADD_LOW ( new LowState_Move ( ) );
    _ADD_LOW ( new LowState_Attack ( ) );
    _POP_HIGH ( );

    _PUSH_HIGH ( new HighState_Phase ( ) );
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

    // This default is set before _prepareData, so an encircle-type entry in the AI data overrides
    // it.
    Property.ThisEncircleType = Property.EncircleType.Melee;

    changeState ( HighState.Type.Spawn, true );

    //=========================================================================

    // 이벤트.
    Event.Register register = new Event.Register ( );
    // Parsing runs before the three prepare calls, which read the data and conditions this object
    // holds.
    register.parse ( Property.AIFile, this );

    _prepareData ( );
    _prepareConditions ( );
    _prepareSkills ( );

    Singleton<MessageCenter>.Instance.Post ( this, new Message_AISpawned ( ) { Unit = Property.Owner } );

    // phase data class name에 따라 phase effect의 class를 생성한다.
    Event.Data_Phase phase_data = getData<Event.Data_Phase> ( );
    if ( phase_data != null )
    {
     // The class is looked up by name in PO.AI. If none matches, _phaseEffect is left untouched. A
     // found type needs a constructor accepting this boss and the phase data, or CreateInstance
     // throws.
     Type type = Type.GetType ( string.Format ( "PO.AI.{0}", phase_data.ClassName ) );
     if ( type != null )
     {
      object obj = Activator.CreateInstance ( type, this, phase_data );
      _phaseEffect = ( PhaseEffect ) obj;
     }
    }
   }

   private void _prepareData ( )
   {
    Event.Data_AttackDelay dataAttackDelay = getData<Event.Data_AttackDelay> ( );
    if ( dataAttackDelay != null )
    {
     Property.AttackDelay = dataAttackDelay.Time;
    }

    Event.Data_EncircleType dataEncircleType = getData<Event.Data_EncircleType> ( );
    if ( dataEncircleType != null )
    {
     Property.ThisEncircleType = dataEncircleType.EncircleType;
    }
   }// _prepareData ()

   private void _prepareConditions ( )
   {
    for ( int i = 0; i < _update_conditions.Count; ++i )
    {
     _update_conditions [i].prepare ( );
    }
    for ( int i = 0; i < _event_conditions.Count; ++i )
    {
     _event_conditions [i].prepare ( );
    }
   }// _prepareConditions ()

   private void _prepareSkills ( )
   {
    List<Event.Data_Skill> skillDataList = getAllData<Event.Data_Skill> ( );

    for ( int i = 0; i < skillDataList.Count; ++i )
    {
     Property.SkillData skill = new Property.SkillData ( );
     skill.ID = skillDataList [i].ID;
     skill.Cooltime = skillDataList [i].Cooltime;
     // Remaining cooltime starts equal to the full cooltime, so a skill begins on cooldown.
     skill.RemainCooltime = skillDataList [i].Cooltime;
     skill.Probability = skillDataList [i].Probability;

     var pd = PParam.Instance.GetData_Skill ( ( int ) skillDataList [i].ID );

     // The distance from the parameter table is scaled by Constants.DIVIDE_VALUE, and AttackType 1
     // marks a normal attack.
     skill.MaxDist = pd.AttackMaxDist * Constants.DIVIDE_VALUE;
     skill.IsNormalAttack = pd.AttackType == 1;

     Property.addNormalSkillData ( skillDataList [i].Phase, skill );
    }
    // Probabilities are recalculated once, after every skill has been added to its phase.
    Property.recalculateSkillProbability ( );
   }// _prepareSkills ()

   //========================================================================
   private void _resetRelocateTimer ( )
   {
    // The delay is jittered by up to 10% either way: a RefreshLocateDelay of 5 gives a timer
    // between 4.5 and 5.5.
    float valueLimit = Property.RefreshLocateDelay * 0.1f;
    _relocate_timer = Property.RefreshLocateDelay + UnityEngine.Random.Range ( -valueLimit, valueLimit );
   }
  }// class
 }// namespace AI
}// namespace PO
