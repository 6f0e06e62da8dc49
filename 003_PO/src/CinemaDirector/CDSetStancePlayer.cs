/*
 * A cutscene actor event that sets the main hero's battle stance to _stance, regardless of which
 * actor the track holds.
 */
using CinemaDirector;
using PO;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 연출용 세팅 스탠스 플레이어 임시
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set Stance Player(태세변경)", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetStancePlayer : CinemaActorEvent
    {
        [SerializeField]
        private BattleStance	_stance;

        public override void Trigger(GameObject actor)
        {
            // Outside a running world there is no hero, so the event is skipped.
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }

            SingletonMB<World>.Instance.getMainHero().get().setBattleStance(this._stance, false);
        }

        /// <summary>
        /// Reversing does not restore the previous stance.
        /// </summary>
        public override void Reverse(GameObject actor)
        {
        }
    }
}
