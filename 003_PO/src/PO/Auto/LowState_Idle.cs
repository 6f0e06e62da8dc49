/*
 * Idle low state for auto play. Entering stops the controller and caches the owner as a hero; if
 * the owner or controller is missing, it stops all auto play instead. For a sub hero, update
 * checks every half second. When the sub hero has no living target and is too far from or too
 * close to the main hero, it sets a new start position near the main hero.
 */
using System;
using UnityEngine;

namespace PO
{
 namespace Auto
 {
  public sealed class LowState_Idle : LowState
  {
   private const float _SubHeroPositionSettingInterval = 0.5f;

   private float _subHeroPositionSetting_Timer;

   private HeroRef _ownerHero = HeroRef.Null;

   public LowState_Idle()
    : base ( Auto.LowState.Type.Idle )
   {
    _subHeroPositionSetting_Timer = _SubHeroPositionSettingInterval;
   }

   public override void update ( float elapsed_time )
   {
    if ( Ref.check ( _ownerHero ) && _ownerHero.get ( ).SubHero )
    {
     _updateSubHero ( elapsed_time );
    }
   }

   public override void enter ( Auto.LowState.Type prevType )
   {
    if ( !Ref.check ( _property.Owner ) )
    {
     Logger.error ( "_property.Owner 가 null" );
     World.Instance.AutoPlayManager.StopAll ( false );
     return;
    }

    if ( _property.Controller == null )
    {
     Logger.error ( " _property.Controller 가 null" );
     World.Instance.AutoPlayManager.StopAll ( false );
     return;
    }

    _property.Controller.stop ( );

    if ( _ownerHero == HeroRef.Null )
    {
     _ownerHero = _property.Owner.asHero ( );
    }
   }

   public override void leave ( )
   {
   }

   private void _updateSubHero ( float elapsed_time )
   {
    _subHeroPositionSetting_Timer -= elapsed_time;
    if ( _subHeroPositionSetting_Timer < 0.0f )
    {
     _subHeroPositionSetting_Timer = _SubHeroPositionSettingInterval;

     if ( !Ref.check ( _ownerHero ) )
      return;

     UnitRef targetUnit = _property.TargetUnit;
     if ( !Ref.check ( targetUnit ) || targetUnit.get ( ).isCorpse ( ) )
     {
      // 서브 히어로 근처 더 가깝게
      Vector3 mainHeroPos = World.Instance.getMainHero ( ).get ( ).getPosition ( );
      Vector3 distVec = (mainHeroPos - _ownerHero.get ( ).getPosition ( ));
      float dist = distVec.sqrMagnitude;

      // 0.5625 is 0.75 squared, so a sub hero within 0.75 units of the main hero is repositioned,
      // as is one beyond SubHeroInitialRange.
      if ( dist > (Config.SubHeroInitialRange*Config.SubHeroInitialRange)
       || dist <= 0.5625f )
      {
       Vector3 dir = distVec.normalized; //정규화된 벡터 distVec [모든 요소값의 제곱의 합이 1일 때의 벡터값]  
       Vector3 newPos = Vector3.zero;

       //받은 위치에서 일정 거리 안에 있는 곳 중 랜덤으로 지점을 잡고 길찾기 가능한지 알려줌
       if ( !Utility.randomCirclePosOnNavi ( mainHeroPos, Config.SubHeroInitialRange, ref newPos ) )
       {
        // The fallback point lies SubHeroInitialRange from the main hero on the side toward the
        // sub hero, since dir points from the sub hero to the main hero.
        newPos = mainHeroPos + ( -dir * Config.SubHeroInitialRange );
       }

       _property.SetStartPos ( newPos );
      }
     }
    }
   }
  }// class
 }// namespace Auto
}// namespace PO
