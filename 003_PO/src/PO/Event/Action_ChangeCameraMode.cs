/*
 * Makes the camera follow the main hero when the event fires, unless the action is stopped. During
 * an automatic reconnect into a zone it only restores the follow target, the depth-of-field focus
 * on the Head bone, and updating. Otherwise it reapplies the last camera mode for the current hero
 * and chooses how to set the direction before updates are re-enabled.
 */
using PO.UI;

namespace PO.Event
{
    public sealed class Action_ChangeCameraMode : Action
    {
        private CameraMode _cameraMode;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _cameraMode);
        }

        public override void PostCreated()
        {
        }

        protected override void _Execute(Message message)
        {
            if (_stop)
                return;

            HeroRef mainHero = World.Instance.getMainHero();

            // A Field parameter is swapped for the camera's last mode here. The non-reconnect path
            // below reloads the last mode anyway, whatever the parameter was.
            if(_cameraMode == CameraMode.Field)
            {
                _cameraMode = SingletonMB<CameraAnchor>.Instance.getLastCameraMode();
            }

            if(World.Instance.AutoReconnEnterZone == true)
            {
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(mainHero, immediately_slap: false);
                SingletonMB<CameraAnchor>.Instance.setDofFocus(mainHero.get().getCachedBone("Head"));
                SingletonMB<CameraAnchor>.Instance.enableUpdate();
                return;
            }

			_cameraMode = SingletonMB<CameraAnchor>.Instance.getLastCameraMode();
			SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, _cameraMode);
			SingletonMB<CameraAnchor>.Instance.setFollowTarget(mainHero, immediately_slap: false);
			SingletonMB<CameraAnchor>.Instance.setDofFocus(mainHero.get().getCachedBone("Head"));

			// The first camera faces opposite the hero's direction. Coming from Default it faces
			// the hero's direction. Any other previous mode syncs its offset from that mode
			// instead.
			if (SingletonMB<CameraAnchor>.Instance.IsFirstCamera())
			{
				SingletonMB<CameraAnchor>.Instance.setDirection(-mainHero.get().getDirection(), 0f, true, 0);
			}
			else if (SingletonMB<CameraAnchor>.Instance.getPreviousMode() == CameraMode.Default)
			{
				SingletonMB<CameraAnchor>.Instance.setDirection(mainHero.get().getDirection(), 0f, true, 0);
			}
			else
			{
				SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, _cameraMode);
			}

            SingletonMB<CameraAnchor>.Instance.enableUpdate();
        }
    }
}
