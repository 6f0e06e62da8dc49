/*
 * A cutscene actor event that forces the main hero into _stateType, unless the type is None, no
 * World exists, or the hero is in battle stance.
 */
using CinemaDirector;
using PO;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 연출용 세팅 스탠스 State 임시
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set State Player(상태변경)", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetStatePlayer : CinemaActorEvent
    {
        [SerializeField]
        private UnitState.Type	_stateType	=	UnitState.Type.None;

        public override void Trigger(GameObject actor)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }

            // None is the default and means nothing is set up, so the event does nothing.
            if (this._stateType == UnitState.Type.None)
            {
                return;
            }

            HeroRef playerHero = SingletonMB<World>.Instance.getMainHero();
            if (playerHero.get().getBattleStance() == BattleStance.Battle)
            {
                // 전투모드에서 강제로 상태변화 위험
                return;
            }

            // The state is forced on the hero, not on the track's actor; Reverse does not undo it.
            playerHero.get().setState(this._stateType, true);
        }

        public override void Reverse(GameObject actor)
        {
        }
    }
}
