/*
 * Button widget that starts hidden and is toggled by Show and Hide. A click calls the static
 * ButtonCallback when outside code has set one.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigRVROccupyRoleSelectButton : Widget
    {
        [SerializeField] private GameObject _openRoleButton = null;

        /// <summary>
        /// Only the setter is public; the click handler is the only reader.
        /// </summary>
        public static Action ButtonCallback { private get; set; }

        public WigRVROccupyRoleSelectButton() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            Hide();

            ButtonHandler.Click(_openRoleButton, (ButtonHandler e) =>
            {
                if (ButtonCallback != null)
                {
                    ButtonCallback();
                }
            });
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}
