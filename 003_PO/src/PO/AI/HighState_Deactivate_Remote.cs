/*
 * Removes a deactivated monster after a delay. On enter, a monster with a deactivate animation
 * plays it once, is excluded from searching and waits the clip's length, possibly adjusted by the
 * World's fx settings; without one it is hidden at once and waits 0.75 seconds. Either way its
 * move agent is disabled and MonsterManager is asked to make it disappear once that delay passes.
 */
using UnityEngine;

namespace PO.AI {
  public sealed class HighState_Deactivate_Remote : HighState {
    public HighState_Deactivate_Remote()
      : base( Type.Deactivate ) {
    }

    public override void update( float elapsed_time ) {
      base.update( elapsed_time );
    }

    public override void enter( Type prev_state ) {
      float delay = 0f;
      Monster monster = Property.Owner.asMonster().get();

      if( !string.IsNullOrEmpty( monster.getMonsterData().DeactivateAniName ) ) {
        Property.ReservedData_Ani.AniName = monster.getMonsterData().DeactivateAniName;
        Property.ReservedData_Ani.Loop = false;
        Property.ReservedData_Ani.NoBlend = false;
        Property.ReservedData_Ani.PlayLimitTime = 0f;
        Property.ReservedData_Ani.AutoChangeToIdle = false;
        Property.ReservedData_Ani.StartTime = 0f;

        // The delay starts as the clip length; GetDisappeartime may change it, but only when both
        // the World instance and its fx setting data exist.
        delay = monster.getAniTime( Property.ReservedData_Ani.AniName );
        if( (SingletonMB<World>.Instance != null) && (SingletonMB<World>.Instance.m_fxSettingData != null) ) {
          delay = SingletonMB<World>.Instance.m_fxSettingData.GetDisappeartime( delay );
        }

        changeState( LowState.Type.Animation, true );
        monster.excludeSearching( UnitExcludeKey.HighState_Deactivate_Remote, true ); // 죽어가는데 적을 찾지 말아라.
      } else {
        monster.hide( UnitVisibleKey.HighState_Deactivate_Remote );

        delay = 0.75f;
      }

      monster.getMoveAgent().disable();
      Singleton<MonsterManager>.Instance.reserveDisappear( monster.UnitIdx, delay );
    }

    public override void leave() {
    }

    public override void message( Message msg_data ) {

    }
  }
}
