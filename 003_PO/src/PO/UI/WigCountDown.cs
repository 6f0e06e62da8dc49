/*
 * Runs an on-screen countdown. StartCount sets the total seconds and a display threshold. The
 * per-frame update then subtracts the elapsed time and shows each whole second once it is at or
 * below the threshold. At zero it shows the start image, plays a sound and runs the completion
 * callback once. _finished gates all of it: _ShowStart sets the flag and hides the widget half a
 * second later, and FinishAndGo jumps straight to that start display without running the callback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigCountDown : Widget
    {
        [SerializeField]
        UILabel _title;
        [SerializeField]
        UISprite _startImg;
        [SerializeField]
        UILabel _count;
        [SerializeField]
        Animation _transformAni;

        private double _remain_time;
        /// <summary>
        /// Whole seconds above this value are counted down silently and never shown.
        /// </summary>
        private int _displayLimitCount;
        /// <summary>
        /// Starts at -1 so the first qualifying second always shows. StartCount resets it to -1,
        /// so a restarted count shows every qualifying second again.
        /// </summary>
        private int _preRemain_time = -1;
        private bool _finished;
        private Action _completeCallback;

        /// <summary>
        /// Registers for per-frame update calls, which drive the countdown.
        /// </summary>
        public WigCountDown() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
        {
        }
        /// <summary>
        /// All three parts start hidden. SetTitle shows the title, and update shows the count or
        /// the start image.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _title.gameObject.SetActive(false);
            _startImg.gameObject.SetActive(false);
            _count.gameObject.SetActive(false);
        }
        public void SetTitle(string title, int fontSize = -1)
        {
            _title.text = title;
            // A font size of -1 keeps the label's current size.
            _title.fontSize = fontSize == -1 ? _title.fontSize : fontSize;
            _title.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shows nothing by itself; labels appear only when update reaches the threshold. Clearing
        /// _finished lets a widget that was finished or hidden earlier run again.
        /// </summary>
        public void StartCount(int totalTime, int displayLimitCount, Action completeCallback = null)
        {
            _finished = false;
            _preRemain_time = -1;
            _remain_time = totalTime;
            _displayLimitCount = displayLimitCount;
            _completeCallback = completeCallback;
        }

        /// <summary>
        /// Goes straight to the start display without running the completion callback. It does
        /// nothing once the countdown has finished.
        /// </summary>
        public void FinishAndGo()
        {
            if(_finished)
            {
                return;
            }
            _ShowStart();
        }

        public override void update(float elapsed_time)
        {
            if (_finished)
                return;

            if (_remain_time > 0)
            {
                _remain_time -= elapsed_time;

                // The cast truncates toward zero. With totalTime 5 and a limit of 3, 4.98 gives 4
                // and is not shown, 3.99 gives 3 and is shown once, and a remainder such as 0.4 or
                // -0.2 gives 0 and triggers the start display. A totalTime of 0 never enters this
                // block.
                int remain_time = (int)_remain_time;
                if (remain_time <= _displayLimitCount && _preRemain_time != remain_time)
                {
                    _preRemain_time = remain_time;
                    if (remain_time == 0)
                    {
                        _ShowStart();
                        if (_completeCallback != null)
                        {
                            _completeCallback();
                            // Cleared after the call, so the callback runs at most once per
                            // StartCount.
                            _completeCallback = null;
                        }
                    }
                    else
                    {
                        _showCount(remain_time);
                    }
                }
            }
        }

        private void _showCount(float count)
        {
            if (_finished)
                return;

            _startImg.gameObject.SetActive(false);
            _count.gameObject.SetActive(true);
            _count.text = count.ToString();
            // Rewinding first makes the animation restart for every new second instead of only the
            // first.
            _transformAni.Rewind();
            _transformAni.Play();
            SoundHelper.startSound("SndUI_Countdown_01", null, Vector3.zero, false, 0f, true, true);
        }

        /// <summary>
        /// Sets _finished before anything else, so update and later calls stop at once. After 0.5
        /// seconds the timer resets the start image's tweens for the next run and hides everything.
        /// </summary>
        private void _ShowStart()
        {
            if (_finished)
                return;

            _finished = true;
            _remain_time = 0;
            _count.gameObject.SetActive(false);
            _startImg.gameObject.SetActive(true);
            SoundHelper.startSound("SndUI_RVR_Game_Start_Message", null, Vector3.zero, false, 0f, true, true);

            CoroutineDelegate.Instance.startTimer(0.5f, () =>
            {
                _startImg.GetComponent<TweenAlpha>().ResetToBeginning();
                _startImg.GetComponent<TweenScale>().ResetToBeginning();
                Hide();
            });
        }

        /// <summary>
        /// The null checks let Hide run even when the label or sprite references are missing.
        /// </summary>
        public void Hide()
        {
            _finished = true;
            if (_title != null)
                _title.gameObject.SetActive(false);
            if (_startImg != null)
                _startImg.gameObject.SetActive(false);
            if (_count != null)
                _count.gameObject.SetActive(false);
        }
    }
}
