/*
 * Shows an auto-play message at full opacity for one second, then fades it out over 0.35 s and
 * deactivates the object. The countdown is driven by the per-frame update. Hide skips the
 * one-second hold and starts the fade at once instead of hiding instantly.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigQuestAutoPlayMessage : Widget
    {
        [SerializeField]
        private UILabel _labelMessage = null;

        private const float MESSAGE_FADE_OUT_TIME = 0.35f;
        private float _fadeOutDelay = 0f;
        private float _fadingTimer = 0f;

        public WigQuestAutoPlayMessage() : base(UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _HideImmediately();
        }

        public override void update(float elapsed_time)
        {
            _fadeOutDelay -= elapsed_time;
            if(_fadeOutDelay <= 0f)
            {
                _fadingTimer -= elapsed_time;
                // The fade timer runs from 0.35 down to 0. For example, at 0.175 s left the alpha
                // is 0.5. Lerp clamps, so once the timer drops below zero the alpha stays at 0 for
                // the frame on which the object is deactivated.
                _labelMessage.alpha = Mathf.Lerp(0f, 1f, _fadingTimer / MESSAGE_FADE_OUT_TIME);
                if(_fadingTimer <= 0f)
                {
                    gameObject.SetActive(false);
                }
            }
        }

        public void Show(string msg)
        {
            gameObject.SetActive(true);
            _labelMessage.text = msg;
            _labelMessage.alpha = 1f;
            _fadeOutDelay = 1f;
            _fadingTimer = MESSAGE_FADE_OUT_TIME;
        }

        /// <summary>
        /// The label keeps its current alpha, so the fade begins from wherever the message was.
        /// </summary>
        public void Hide()
        {
            _fadeOutDelay = 0f;
            _fadingTimer = MESSAGE_FADE_OUT_TIME;
        }

        private void _HideImmediately()
        {
            gameObject.SetActive(false);
        }
    }
}
