/*
 * Shows and hides a matching info popup, keeping an escape key listener registered only while the
 * popup is open. ShowPopup registers with the world's EscapeManager before activating the object,
 * and HidePopup releases that registration and deactivates it. The hide button, the escape key and
 * the back button all lead to HidePopup, and IsPopupOpen reads the object's active state.
 */
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigDeathmatchMatchingPopup : Widget, IEscapeKeyListener
        {
            public WigDeathmatchMatchingPopup() : base(UpdateType.None)
            {
            }

            [SerializeField]
            private UITable _grid;

            [SerializeField]
            private GameObject _hideBtn;

            private EscapeListenerInfo _escapeInfo = null;

            protected override void Awake()
            {
                base.Awake();
                var hideBtnHandler = ButtonHandler.Click(_hideBtn, _onClickHide);
                hideBtnHandler.UseOffset = false;
                // The table is laid out once, when the widget wakes.
                _grid.Reposition();
            }

            public void ShowPopup()
            {
                _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
                gameObject.SetActive(true);
            }

            public void HidePopup()
            {
                if (_escapeInfo != null)
                {
                    _escapeInfo.Release();
                }
                gameObject.SetActive(false);
            }

            public bool IsPopupOpen()
            {
                return gameObject.activeSelf;
            }

            private void _onClickHide(ButtonHandler buttonHandler)
            {
                HidePopup();
            }

            public void OnTouchEscapeKey()
            {
                if (false == IsPopupOpen())
                    return;

                HidePopup();
            }

            public override bool OnTouchBackButton()
            {
                if (IsPopupOpen())
                {
                    HidePopup();
                    // Returns false after closing the popup instead of passing the press on to the
                    // base handler.
                    return false;
                }

                return base.OnTouchBackButton();
            }
        }
    }
}
