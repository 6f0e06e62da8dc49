/*
 * Shows a leader message popup with a sound and hides it after
 * Config.LeaderMessagePopup_RemainTime seconds, counted in update. ShowMsg restarts the timer and
 * replaces any sound still playing. HideMsg clears the text, deactivates the object and stops the
 * sound; it also runs from Awake, so the popup starts hidden.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigRVROccupyLeaderMessage : Widget
    {
        [SerializeField] private UILabel Text = null;

        private bool _enable;
        private float _msgTimer;
        private SoundHelper _soundHelper;

        public WigRVROccupyLeaderMessage() : base(UpdateType.Update)
        {
            // NOP;
        }

        protected override void Awake()
        {
            base.Awake();

            HideMsg();
        }

        public void ShowMsg(string msg)
        {
            _msgTimer = 0;
            Text.text = msg;
            _enable = true;

            gameObject.SetActive(true);

            // Stopping first keeps a repeated message from leaving the earlier sound playing
            // alongside the new one.
            _StopSound();
            _soundHelper = SoundHelper.startSound("SndUI_RVR_Leader_Order");
        }

        private void _StopSound()
        {
            if (_soundHelper != null)
            {
                _soundHelper.stop();
                _soundHelper = null;
            }
        }

        public override void update(float elapsed_time)
        {
            if (_enable == false)
            {
                return;
            }

            // The timer counts only until it reaches the limit, and it hides the popup on the
            // frame it gets there.
            if (_msgTimer < Config.LeaderMessagePopup_RemainTime)
            {
                _msgTimer += elapsed_time;

                if (_msgTimer >= Config.LeaderMessagePopup_RemainTime)
                {
                    HideMsg();
                }
            }
        }

        public void HideMsg()
        {
            _enable = false;
            Text.text = string.Empty;
            gameObject.SetActive(false);
            _StopSound();
        }
    }
}
