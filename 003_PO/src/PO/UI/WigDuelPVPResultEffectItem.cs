/*
 * Plays one duel result effect and then destroys itself. SetData shows the sprite and picks the
 * sound at the result type's index, so both lists follow the Win, Lose, Draw order. StartEffect
 * plays the sound and the first tween. When that tween finishes, update waits WAIT_TIME seconds,
 * then plays the second tween, whose finish destroys the object; at least two tweens are therefore
 * required.
 */
using PO;
using PO.UI;
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public class WigDuelPVPResultEffectItem : Widget
    {
        #region SerializeField

        [SerializeField]
        private List<UISprite> _sprites;
        [SerializeField]
        private List<TweenPosition> _tweens;

        #endregion SerializeField

        #region Private Variable

        /// <summary>
        /// Pause in seconds between the first and second tween.
        /// </summary>
        private readonly float WAIT_TIME = 2f;

        private bool _isWait = false;
        /// <summary>
        /// Index into _tweens: 0 at start, 1 after the pause.
        /// </summary>
        private int _currStep = 0;
        private float _currTime = 0;

        /// <summary>
        /// Indexed by ResultType: Win 0, Lose 1, Draw 2.
        /// </summary>
        private List<string> _fxSounds = new List<string>
        {
            "SndUI_DUEL_RESULT_WIN_01",
            "SndUI_DUEL_RESULT_LOSE_01",
            "SndUI_DUEL_RESULT_DRAW_01",
        };
        private string _currSoundName = string.Empty;

        #endregion

        #region Public methods

        public WigDuelPVPResultEffectItem() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
        {
        }

        /// <summary>
        /// With 2 s and 0.5 s frames the wait reaches 0 on the fourth frame; then step 1 starts,
        /// and its finish destroys the object.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_isWait)
            {
                _currTime -= elapsed_time;
                if (_currTime <= 0)
                {
                    _isWait = false;
                    ++_currStep;
                    _StartStep(_currStep, () => _EndEffect());
                }
            }
        }

        public void SetData(PO.UI.WigDuelPVP.ResultType resultType)
        {
            // Draw is index 2, so _sprites needs at least three entries in result order.
            _sprites[(int)resultType].gameObject.SetActive(true);
            _currSoundName = _fxSounds[(int)resultType];
        }

        public void StartEffect()
        {
            _currStep = 0;
            SoundHelper.startSound(_currSoundName);
            _StartStep(_currStep, () =>
            {
                _isWait = true;
                _currTime = WAIT_TIME;
            });
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Adds a finish delegate on each call, and the given callback runs when that tween ends.
        /// </summary>
        private void _StartStep(int step, System.Action finishCallback)
        {
            _tweens[step].PlayForward();
            _tweens[step].AddOnFinished(new EventDelegate(() =>
            {
                if (finishCallback != null)
                {
                    finishCallback();
                }
            }));
        }

        /// <summary>
        /// Destroying the object ends the effect, so each result needs a new item.
        /// </summary>
        private void _EndEffect()
        {
            GameObject.Destroy(this.gameObject);
        }

        #endregion Private methods
    }
}
