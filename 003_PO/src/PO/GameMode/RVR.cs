using PO.Network;
using PO.Logic;
using Shared;
using UnityEngine;

namespace PO.GameMode
{
    /// <summary>
	/// RVR 게임 모드
	/// </summary>
	public abstract class RVR : Base
    {
        public enum MinimapState : int
        {
            None,
            HUD,
            Window,
            Catapult,
        }

        public RVR( Type type ) : base( type )
        {
        }

        /// <summary>
        /// 특정 게임모드별 적군 전체 UI 미니맵 버그 수정
        /// </summary>
        public virtual void ShowMinimapObject_EnemyUnit( long unitIdx, float time = 5.0f ) { }
        public virtual void HideMinimapObject_EnemyUnit( long unitIdx ) { }
        

        /// <summary>
        /// 거점 클릭 하이라이트 캔버스를 활성화해준다
        /// </summary>
        public virtual void ShowGimmickClicked(int gimmickIdx,int gimmickPParamId, bool isEnemy)
        {
        }

        public virtual void HideGimmcikClickEffect(int gimmickIdx, int gimmickPParamId)
        {
        }

        public virtual void ChangeGimmickIcon(int gimmickIdx, int gimmickPParamId, GimmickUnionType gimmickUnionType, GimmickUnionType pinnedUnionType)
        {

        }

        /// <summary>
        /// 우리팀에서 점령한 거점수 체크합니다
        /// </summary>
        public virtual void SetOurGimmickBonus()
        {

        }

        public virtual void HeroAssistUpdate(int unitIdx)
        {

        }

        public virtual void HeroKillUpdate(int unitIdx)
        {

        }

        public virtual void ChangeMinimapRoot_Catapult()
        {

        }

        public virtual void ResetMinimapRoot()
        {
        }

        /// <summary>
        /// Base modes report no minimap state; modes with their own minimap override this.
        /// </summary>
        public virtual MinimapState GetMinimapState()
        {
            return MinimapState.None;
        }

        /// <summary>
        /// 해당 키값이 리드화살인지 아닌지 확인합니다.
        /// </summary>
        /// <param name="heroIdx"></param>
        /// <returns></returns>
        public virtual bool IsLeader( long heroIdx )
        {
            return false;
        }

        /// <summary>
        /// With no leader, the base cooldown ratio is always zero.
        /// </summary>
        public virtual float GetLeaderCooltimeByRatio()
        {
            return 0;
        }

        #region 전장정보HUD
        public virtual void ChangeMinimapRoot_HUD()
        {
        }

        #region WIN
        /// <summary>
        /// 게임이 끝났는지(이겼는지) 확인
        /// </summary>
        public virtual bool IsGameEnd()
        {
            return false;
        }

        /// <summary>
        /// 전장에서 이겼을 때 WIN UI를 보여준다.
        /// </summary>
        public virtual void ChangeMinimapRoot_WinRVR()
        {
        }
        #endregion                        
        
        //점령결과POPUP을 해당 UI로 옮겨옴!!
        public virtual void ChangeMinimapRoot_OccupyResult()
        {
        }
        #endregion
        public virtual void UIRefreshNow()
        {
        }

        public override void OnReConnectedGameServer()
        {
            // Cooldown reset and control lock apply only while a match is running; outside play
            // only the revive screen is resumed.
            bool nowPlaying = SingletonMB<World>.Instance.NowPlaying;
            if (nowPlaying)
            {
                Combat.resetAllSkillCooltime();
            }
            // The controller singleton may not exist yet on reconnect, so the null check guards
            // the disable call.
            if (Singleton<HeroController>.Instance != null && nowPlaying)
            {
                Singleton<HeroController>.Instance.enable(false);
            }
            // The revive screen may not be open, so GetUI can return null and the resume is
            // skipped in that case.
            UI.HeroDieAndReviveUI popup = SingletonMB<World>.Instance.getMainUI().GetUI<UI.HeroDieAndReviveUI>(UI.Manager.Layer.MIDDLE);
            if (popup != null)
            {
                popup.Resume();
            }
        }
        public override void OnDisconnectedGameServer()
        {
            var heroes = Singleton<UnitManager>.Instance.getAllHeroes();
            // Disappearing units may shrink this list while it is iterated; the loop walks from
            // the end so removals do not shift entries not yet visited.
            for (int i = heroes.Count - 1; i >= 0; i--)
            {
                if (SingletonMB<World>.Instance.isMyHero(heroes[i]) == false)
                {
                    // Only heroes that are not the local player's are removed, so the local hero
                    // stays in place while the connection is down.
                    Singleton<UnitManager>.Instance.disappear(heroes[i].get().getHandle());
                }
            }
            // Pausing the revive screen on disconnect pairs with the resume on reconnect.
            UI.HeroDieAndReviveUI popup = SingletonMB<World>.Instance.getMainUI().GetUI<UI.HeroDieAndReviveUI>(UI.Manager.Layer.MIDDLE);
            if (popup != null)
            {
                popup.Pause();
            }
        }

    }
}
