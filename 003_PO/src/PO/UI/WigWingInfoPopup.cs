/*
 * A small text popup. ShowPopup fills the label, moves the popup root to a given world position
 * and activates the widget; a tap on the close area hides it again.
 */
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigWingInfoPopup : Widget
        {
#pragma warning disable 649

            [SerializeField]
            private GameObject _popupRoot;

            [SerializeField]
            private UILabel _popupLabel;

            [SerializeField]
            private GameObject _closePopupArea;
#pragma warning restore 649

            public WigWingInfoPopup() : base(UpdateType.None)
            {

            }

            protected override void Awake()
            {
                base.Awake();

                // Starts hidden, and from then on ShowPopup and the close area control visibility.
                base.gameObject.SetActive(false);

                ButtonHandler.Click(_closePopupArea, new ButtonHandler.listener((e) =>
                {
                    _hidePopup();
                })).UseOffset = false;
            }

            public void ShowPopup(string text, Vector3 pos)
            {
                _popupLabel.text = text;

                _popupRoot.transform.position = pos;

                base.gameObject.SetActive(true);
            }

            private void _hidePopup()
            {
                // Hiding clears the text and moves the root back to the world origin before
                // deactivating.
                _popupLabel.text = string.Empty;

                _popupRoot.transform.position = Vector3.zero;

                base.gameObject.SetActive(false);
            }
        }
    }
}
