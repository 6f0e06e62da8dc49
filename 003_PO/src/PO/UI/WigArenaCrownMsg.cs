/*
 * Shows a text message in the arena that fades in and later fades out. ShowMsg shows the root,
 * starts a fade-in and arms a countdown. The per-frame update counts the countdown down and calls
 * _hideMsg once it runs out; _hideMsg deactivates the root when its fade-out finishes.
 */
namespace PO.UI
{
    using PO;
    using UnityEngine;

    public class WigArenaCrownMsg : Widget
    {
        [SerializeField]
        private UnityEngine.GameObject _msgRoot;
        [SerializeField]
        private UILabel _msgLabel;
        private TweenAlpha _tweenAlpha;
        private UIWidget _widget;
        private float _timer;
        private const float MsgFadeInTime = 0.4f;
        private const float MsgFadeOutTime = 0.2f;

        public WigArenaCrownMsg() : base(UpdateType.Update|UpdateType.WithAlwaysUpdate)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            this._msgRoot.SetActive(false);
            this._widget = this._msgRoot.GetComponent<UIWidget>();
        }

        private void _hideMsg()
        {
            // Fades to alpha 0 over 0.2 seconds; the finish callback hides the root so it stops
            // taking space and input.
            this._tweenAlpha = TweenAlpha.Begin(this._widget.gameObject, 0.2f, 0f, 0f);
            this._tweenAlpha.onFinished.Add(new EventDelegate(delegate {
                this._msgRoot.SetActive(false);
            }));
        }

        public void ShowMsg(string msg, float duration)
        {
            this._msgRoot.SetActive(true);
            this._msgLabel.text = msg;
            this._widget.alpha = 0f;
            // The zero-length Begin resets the tween before the real 0.4 second fade-in to full
            // alpha starts from the alpha 0 set above.
            this._tweenAlpha = TweenAlpha.Begin(this._widget.gameObject, 0f, 0f, 0f);
            this._tweenAlpha = TweenAlpha.Begin(this._widget.gameObject, 0.4f, 1f, 0f);
            // Begin reuses the tween on the object, so this removes the deactivate callback left
            // by an earlier _hideMsg. Without it, the root would be hidden as soon as the fade-in
            // ended.
            this._tweenAlpha.onFinished.Clear();
            this._timer = duration;
        }

        public override void update(float elapsed_time)
        {
            // A duration of zero or less never starts the countdown, so the message then stays
            // until ShowMsg is called again.
            if(this._timer > 0f)
            {
                this._timer -= elapsed_time;
                if(this._timer <= 0f)
                {
                    // Clamped to zero so the hide runs once and later frames skip the branch.
                    this._timer = 0f;
                    this._hideMsg();
                }
            }
        }
    }
}
