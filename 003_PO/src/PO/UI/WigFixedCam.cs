/*
 * Toggles the city flight camera between a follow camera and a free camera from one button whose
 * icon reflects the lock state. Start registers the click and hides the button. Show locks, sets
 * the icon and reveals the button only when a timer started with 4 fires.
 */
using UnityEngine;

namespace PO.UI
{
    class WigFixedCam : Widget
    {
        [SerializeField]
        GameObject _btnFixedCam;

        private bool _bCamLock;

        public WigFixedCam() : base(UpdateType.None) { }

        protected override void Start()
        {
            base.Start();   
            ButtonHandler.Click(_btnFixedCam, delegate (ButtonHandler x) 
            {
                // Flipped first, so the icon and the camera call both follow the new state.
                _bCamLock = !_bCamLock;
                _SetLock(_bCamLock);
                if (_bCamLock)
                    Logic.CityFlight.ChangeFlyingFollowCamera();
                else
                    Logic.CityFlight.ChangeFreeCamera();
            });
            Hide();
        }

        public void Show()
        {
            // Resets to locked without calling either camera change.
            _bCamLock = true;
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(4, _ShowFixedCam);
            _SetLock(_bCamLock);
        }
        private void _ShowFixedCam()
        {
            if(_btnFixedCam != null)
                _btnFixedCam.SetActive(true);
            else
                Logger.error("WigFixedCam의 _btnFixedCam가 null 이다!!!");
        }

        public void Hide()
        {
            _btnFixedCam.SetActive(false);
        }

        /// <summary>
        /// 잠금이면 ETC_Camera02, 아니면 ETC_Camera01
        /// </summary>
        private void _SetLock(bool bEnable)
        {
            string strIcon = "ETC/ETC_Camera01";
            if (bEnable)
                strIcon = "ETC/ETC_Camera02";

            _btnFixedCam.GetComponent<UITexture>().mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(strIcon);
        }

    }
}
