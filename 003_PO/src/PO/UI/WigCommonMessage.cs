/*
 * Two simple text banners that show a message by activating their GameObject and clear it when
 * hidden. Each starts hidden from Awake. Their panel depths, 580 and 581, put the common message
 * above the auto-move message when both are visible.
 */
using PO;
using PO.UI;
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
    public class WigAutoMoveMessage : Widget
    {
        [SerializeField]
        private UILabel labelMessage = null;

        public WigAutoMoveMessage()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            UIPanel panel = GetComponent<UIPanel>();
            // The depth is only set when a UIPanel is present on the same object.
            if ( panel != null )
                panel.depth = 580;

            Hide();
        }

        public void Show(string msg)
        {
            gameObject.SetActive(true);

            labelMessage.text = msg;
        }

        public void Hide()
        {
            labelMessage.text = string.Empty;

            gameObject.SetActive(false);
        }
    }

    public class WigCommonMessage : Widget
    {
        [SerializeField]
        private UILabel labelMessage = null;

        public WigCommonMessage()
        : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            UIPanel panel = GetComponent<UIPanel>();
            if(panel != null)
                panel.depth = 581;
            Hide();
        }

        public void Show(string msg)
        {
            gameObject.SetActive(true);

            labelMessage.text = msg;
        }

        public void Hide()
        {
            // Unlike the auto-move message, this Hide leaves an already inactive widget untouched,
            // including its label text.
            if (gameObject.activeSelf == true)
            {
                labelMessage.text = string.Empty;

                gameObject.SetActive(false);
            }
        }
    }
}
