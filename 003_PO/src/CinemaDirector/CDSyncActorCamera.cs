/*
 * A cutscene actor event that re-anchors the camera on the main hero and derives its distance and
 * elevation from where the offset actor stands. It runs only once and needs the CameraAnchor
 * instance. The anchor is moved to the hero's position raised by the mode's OffsetY. The vector
 * from there to the offset actor gives the distance and the angle above the horizon. These are
 * written into the CameraOffset component and the current hero's CameraValues.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 카메라 좌표를 이 액터 좌표에 맟춰준다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "CDSyncActorCamera", CutsceneItemGenre.ActorItem)]
    public sealed class CDSyncActorCamera : CinemaActorEvent
    {
        /// <summary>
        /// Never cleared, so later triggers and replays of this component do nothing.
        /// </summary>
        private	bool	_triggered	=	false;

        public override void Trigger(GameObject offsetActor)
        {
            if(_triggered == true)
            {
                return;
            }

            if(PO.SingletonMB<PO.CameraAnchor>.Instance == null)
            {
                return;
            }

            PO.CameraMode		fixedMode		=	PO.SingletonMB<PO.CameraAnchor>.Instance.getCurrentMode();
            PO.CameraValues		targetValues    =	PO.SingletonMB<PO.CameraAnchor>.Instance.GetCameraValues(PO.Singleton<PO.Account>.Instance.CurrentHeroID, fixedMode);
            Transform			cameraTrans		=	PO.SingletonMB<PO.CameraAnchor>.Instance.gameObject.transform;
            PO.HeroRef			hero			=	PO.SingletonMB<PO.World>.Instance.getMainHero();
            Vector3				heroPos			=	hero.get().getRootGameObject().transform.position;

            // Re-syncs the move agent to the hero's current transform position before the camera
            // is placed.
            hero.get().getMoveAgent().SetPosition(heroPos);

            if(offsetActor != null)
            {
                Vector3	offsetActorPos	=	offsetActor.transform.position;
                // Without camera values for this hero and mode, the height offset is 0.
                float	offsetY			=	targetValues != null ? targetValues.OffsetY : 0;
                Vector3	heroPosWithOffsetY	=	new Vector3(heroPos.x, heroPos.y + offsetY, heroPos.z);

                cameraTrans.position	=	heroPosWithOffsetY;
                // Writes back the position read before the anchor moved, so the actor keeps its
                // world spot even if it moves with the anchor.
                offsetActor.transform.position	=	offsetActorPos;

                // Example: hero point (0,1,0), actor at (0,4,4) gives (0,3,4), a distance of 5,
                // and an angle of about 36.87 degrees above the horizontal.
                Vector3	distVector		=	offsetActorPos - heroPosWithOffsetY;
                float	dist			=	distVector.magnitude;

                distVector.Normalize();

                Vector3	flatDistVector	=	distVector;

                // Flattening to the horizontal plane separates the heading from the elevation that
                // Vector3.Angle then measures.
                flatDistVector.y		=	0;
                flatDistVector.Normalize();

                float	angle			=	Vector3.Angle(distVector, flatDistVector);
                var		cameraOffset	=	PO.SingletonMB<PO.CameraAnchor>.Instance.GetCameraOffset<PO.CameraOffset>();

                if(cameraOffset != null)
                {
                    // The reversed horizontal heading is passed, together with the full distance.
                    cameraOffset.setDirection(-flatDistVector, 0, true);
                    cameraOffset.SetTargetToDist(dist);
                }

                if (targetValues != null)
                {
                    targetValues.TargetToDist   =   dist;
                    targetValues.AngleFromHorizon   =   angle;
                }
            }

            _triggered	=	true;
        }
    }
}
