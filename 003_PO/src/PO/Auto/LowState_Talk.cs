/*
 * Low state that triggers the talk button in the main UI once it is enabled and stops all auto
 * play; it also stops auto play after one second of waiting. Entry stops the hero controller, and
 * leave resets the timer.
 */
using UnityEngine;
using System;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_Talk : LowState
  {
   private float _talk_check_timer;

   public LowState_Talk ( )
    : base ( Auto.LowState.Type.Talk )
   {
   }

   public override void update ( float elapsed_time )
   {
    if ( !Ref.check ( _property.Owner ) ) { return; }

    UI.WigMainController wigMain = World.Instance.getMainUI ( ).WigMainController;
    if ( wigMain.IsEnabledTalkButton ( ) )
    {
     wigMain.Talk ( );
     World.Instance.AutoPlayManager.StopAll ( false );
    }

    _talk_check_timer += elapsed_time;
    if ( _talk_check_timer >= 1.0f )
    {
     World.Instance.AutoPlayManager.StopAll ( false );
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    Singleton<HeroController>.Instance.stop ( );
   }

   public override void leave ( )
   {
    _talk_check_timer = 0.0f;
   }
  }
 }
}
