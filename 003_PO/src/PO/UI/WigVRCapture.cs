/*
 * Shows whether FBCaptureSDK is capturing: the panel starts hidden, and each frame update copies
 * the SDK's capture type text into the on and off labels when they are set, then switches the on
 * and off objects to match IsCaptureStarted.
 */
using UnityEngine;

namespace PO.UI
{
  
    public class WigVRCapture : Widget
    {
        public WigVRCapture() : base(UpdateType.Update) { }

        [SerializeField]
        private GameObject _widget;

        [SerializeField]
        private GameObject _back;

        [SerializeField]
        private GameObject _on;

        [SerializeField]
        private GameObject _off;

        [SerializeField]
        private GameObject _btnApply;

        [SerializeField]
        private GameObject _url;

        private UIInput _urlText;

        [SerializeField]
        private bool _enableUrl;

        private UILabel _onLabel;
        private UILabel _offLabel;

        protected override void Awake()
        {
            base.Awake();

            // The panel starts hidden.
            _widget.SetActive(false);
        }

        public override void update(float elapsedTime)
        {
            if(_onLabel != null)
            {
                _onLabel.text = FBCapture.FBCaptureSDK.captureTypeString;
            }

            if(_offLabel != null)
            {
                _offLabel.text = FBCapture.FBCaptureSDK.captureTypeString;
            }

            SetOnAir(FBCapture.FBCaptureSDK.IsCaptureStarted);
        }

        void SetOnAir(bool isOn)
        {
            // Exactly one of _on and _off ends up active; each SetActive call is skipped when the
            // object already has the wanted state, so per-frame calls do not toggle it repeatedly.
            if(isOn)
            {
                if(_on.activeSelf == false)
                    _on.SetActive(true);

                if (_off.activeSelf == true)
                    _off.SetActive(false);
            }
            else
            {
                if (_on.activeSelf == true)
                    _on.SetActive(false);

                if (_off.activeSelf == false)
                    _off.SetActive(true);
            }
        }

        void _OnTouchApply(ButtonHandler touchedButton)
        {
            // Apply only logs the entered URL, and only when an input field is set.
            if(_urlText != null)
            {
                Debug.LogFormat("Url Apply - {0}", _urlText.text);
            }
        }
    }
}
