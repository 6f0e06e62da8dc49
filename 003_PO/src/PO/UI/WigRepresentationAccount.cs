/*
 * Shows the representation-account button: Setup picks its label and either disables it or lets a
 * click call the callback copied from CharacterSelectUI in Awake.
 */
using UnityEngine;
using PO.UI;

namespace PO.UI
{
    internal class WigRepresentationAccount : Widget
    {
        [SerializeField]
        private GameObject _btnAction;
        [SerializeField]
        private UILabel _lblButton;

        private System.Action _OnClickActionCallback;

        public WigRepresentationAccount() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            // Read once in Awake; later changes to the static are not seen.
            _OnClickActionCallback = CharacterSelectUI.OnClickRepresentationAccountButtonCallback;
        }

        /// <summary>
        /// Registers the click again on each call, so the latest call decides whether the button is
        /// live; an account already marked representative gets a disabled button with no listener.
        /// </summary>
        public void Setup(bool isRepresentation)
        {
            string buttonText = string.Empty;

            if (isRepresentation)
            {
                buttonText = StringTable.GetString(816816);
                ButtonHandler.Click(_btnAction, null, string.Empty, true).IsEnabled = false;
            }
            else
            {
                buttonText = StringTable.GetString(816817);
                ButtonHandler.Click(_btnAction, new ButtonHandler.listener(_OnClickAction), string.Empty, true).IsEnabled = true;
            }
            _lblButton.text = buttonText;
        }

        private void _OnClickAction(ButtonHandler buttonHandler)
        {
            if (_OnClickActionCallback != null)
            {
                _OnClickActionCallback();
            }
        }
    }
}
