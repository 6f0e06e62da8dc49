/*
 * A cutscene actor event that sets the local rotation of the actor's parent, not of the actor
 * itself, either to Rotation or to random Euler angles.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// Set the local rotation of a GameObject.
    /// 카메라 rotation을 나타낸다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Set Local Rotation", CutsceneItemGenre.ActorItem)]
    public sealed class CDSetLocalRotationEvent : CinemaActorEvent
    {
        /// <summary>
        /// Euler angles in degrees, used when random is off.
        /// </summary>
        [SerializeField]
        private	Vector3	Rotation;

        [SerializeField]
        private			bool	random	=	false;

        [SerializeField]
        private			Vector3	randomMinAngle	=	Vector3.zero;

        [SerializeField]
        private			Vector3	randomMaxAngle	=	Vector3.zero;

        public override void Trigger(GameObject actor)
        {
            if(actor == null)
            {
                return;
            }
            
            if (random)
            {
                // Each axis is drawn independently and uniformly between its min and max; with
                // both at the zero default, the result is the identity rotation.
                float	randomX	=	UnityEngine.Random.Range(this.randomMinAngle.x, this.randomMaxAngle.x);
                float	randomY	=	UnityEngine.Random.Range(this.randomMinAngle.y, this.randomMaxAngle.y);
                float	randomZ	=	UnityEngine.Random.Range(this.randomMinAngle.z, this.randomMaxAngle.z);

                // This uses transform.parent, so the actor must have a parent transform.
                actor.transform.parent.localRotation	=	Quaternion.Euler(randomX, randomY, randomZ);

            }
            else
            {
                actor.transform.parent.localRotation	=	Quaternion.Euler(this.Rotation);
            }

        }
    }
}
