/*
 * Low state that opens one NPC job through the main UI widget once it is enabled, then stops all
 * auto play. If one second passes first, it logs an error and stops all auto play. Entry stops the
 * hero controller, and leave resets the timer.
 */
using System;
using UnityEngine;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_JobOpen : LowState
  {
   private float _jop_open_check_timer;

   public LowState_JobOpen()
    : base ( Auto.LowState.Type.JobOpen )
   {
   }

   public override void update ( float elapsed_time )
   {
    if ( !Ref.check ( _property.Owner ) )
    {
     return;
    }

    UI.WigNpcJobController wig = World.Instance.getMainUI ( ).WigNpcJobController;
    if ( wig.IsEnabled ( ) )
    {
     wig.OpenOneNpcJob ( );
     World.Instance.AutoPlayManager.StopAll ( false );
    }

    _jop_open_check_timer += elapsed_time;
    if ( _jop_open_check_timer >= 1.0f )
    {
     Logger.error ( "자동 npc기능오픈 타임오버로 실패" );
     World.Instance.AutoPlayManager.StopAll ( false );
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    Singleton<HeroController>.Instance.stop ( );
   }

   public override void leave ( )
   {
    _jop_open_check_timer = 0.0f;
   }
  }
 }
}
