using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// Move the GameObject's local position to a new point.
    /// 카메라 position을 지정해줄 때 사용한다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set Local Position", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetLocalPositionEvent : CinemaActorEvent
    {
        [SerializeField]
        private	Vector3	Position;

        [SerializeField]
        private			bool	random	=	false;

        [SerializeField]
        private			float	minAngle	=	0;

        [SerializeField]
        private			float	maxAngle	=	120;

        [SerializeField]
        private			float	minDist		=	5;

        [SerializeField]
        private			float	maxDist		=	10;

        [SerializeField]
        private			float	minHeight	=	0.5F;

        [SerializeField]
        private			float	maxHeight	=	1;

        public override void Trigger(GameObject actor)
        {
            if(actor == null)
            {
                return;
            }
            
            // Random mode places the actor on an arc around the parent: yaw in [minAngle,maxAngle]
            // around up, distance in [minDist,maxDist] on the horizontal plane, plus a height
            // lift. Example: angle 90, distance 5, height 1 gives offset (5,1,0).
            if (random)
            {
                float	randomAngle		=	UnityEngine.Random.Range(minAngle, maxAngle);
                float	randomDistance	=	UnityEngine.Random.Range(minDist, maxDist);
                float	randomHeight	=	UnityEngine.Random.Range(minHeight, maxHeight);

                Vector3	offset			=	Quaternion.AngleAxis(randomAngle, Vector3.up) * Vector3.forward * randomDistance + new Vector3(0, randomHeight, 0);

                // The offset is in the parent's local frame, so it lands on the arc around the
                // parent.
                actor.transform.localPosition	=	offset;
            }
            else
            {
                actor.transform.localPosition	=	this.Position;
            }
        }
    }
}
