/*
 * A cutscene actor event that moves the actor, typically the camera, to the world position of the
 * object in obj.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 카메라 위치를 오브젝트 위로 설정
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "SetPositionOnObj", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetPositionOnObj : CinemaActorEvent
    {
        public GameObject obj;

        public override void Trigger(GameObject actor)
        {
            // Does nothing unless both the actor and obj are set.
            if(actor != null && obj != null)
            {
                actor.transform.position = obj.transform.position;
            }
        }

        /// <summary>
        /// Left empty, so reversing past this event keeps the position it set.
        /// </summary>
        public override void Reverse(GameObject actor)
        {
        }
    }
}
