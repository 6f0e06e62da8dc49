/*
 * Low state that presses the research button through the main UI on every update while the button
 * is enabled. While it is not, the auto play manager recreates the current simple quest, if any,
 * every half second of unscaled time. Entry stops the hero controller, and leave resets the timer.
 */
using UnityEngine;
using System;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_Research : LowState
  {
   private float _research_fail_timer;    //연구가 활성화 되지 않을경우 퀘스트강제활성화

   public LowState_Research ( )
    : base ( Auto.LowState.Type.Research )
   {
   }

   public override void update ( float elapsed_time )
   {
    if ( !Ref.check ( _property.Owner ) ) { return; }

    UI.WigMainController wigMain = World.Instance.getMainUI ( ).WigMainController;
    if ( wigMain.IsEnabledResearchButton ( ) )
    {
     wigMain.Research ( );
    }
    else
    {
     // Unscaled time is used, so the retry interval ignores Time.timeScale.
     _research_fail_timer += Time.unscaledDeltaTime;
     if ( _research_fail_timer > 0.5f )
     {
      _research_fail_timer = 0.0f;
      SimpleQuestInfo quest = _property.SimpleQuestInfo;
      if ( quest != null )
      {
       World.Instance.AutoPlayManager.CreateQuest ( quest );
      }
     }
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    Singleton<HeroController>.Instance.stop ( );
   }

   public override void leave ( )
   {
    _research_fail_timer = 0.0f;
   }
  }
 }
}
