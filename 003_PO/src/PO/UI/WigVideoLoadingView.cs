/*
 * Loading view with tab buttons, where each tab plays one movie player. When a video ends, the
 * view moves on to the next tab, and it cycles a description label every six seconds. Init
 * registers each player's loading_N.mp4 with the movie manager and hides the players. It then
 * wires each tab as a toggle that plays its video and swaps its sprite, turns on the first tab,
 * and collects the description texts. End-of-video callbacks only record the next index. update
 * applies that index by switching on the tab, and it advances the description.
 */
using PO;

using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    internal class WigVideoLoadingView : ManagedMonoBehaviour
    {
        [SerializeField]
        private List<GameObject> _listTabButton;

        [SerializeField]
        private List<MoviePlayer> _listMoviePlayer;

        [SerializeField]
        private UILabel _lblLoadingDesc;

        private int _currPlayIdx;
        /// <summary>
        /// -1 means no tab switch is pending.
        /// </summary>
        private int _reserveNextVideoIdx = -1;

        private float _currInterval;

        private int _currDescIdx;
        private int _activeTabCount;

        private readonly string FORMAT_ID_TAB_BUTTON_NAME = "T_DOWNLOAD_VIDEO_TAB_{0}";
        private readonly string FORMAT_VIDEO_NAME = "loading_{0}.mp4";

        private readonly string TAB_IMAGE_SELECT = "window_select_3";
        private readonly string TAB_IMAGE_DESELECT = "button_tap_1";

        private readonly string FORMAT_LOADING_DESC = "T_DOWNLOAD_VIDEO_DESC_";
        private readonly float DESC_CHANGE_INTERVAL = 6f;

        private List<string> _listDesc = new List<string>();

        public WigVideoLoadingView() : base(PO.UpdateType.Update)
        {
        }

        public void Init()
        {
            _currPlayIdx = 0;

            for (int i = 0; i < _listMoviePlayer.Count; i++)
            {
                // Player i gets the file loading_{i+1}.mp4, so player 0 plays loading_1.mp4.
                Singleton<MovieManager>.Instance.PlayFromStreamingAssets(
                    _listMoviePlayer[i],
                    string.Format(FORMAT_VIDEO_NAME, i + 1),
                    string.Empty,
                    Manager.Layer.BOTTOM,
                    100,
                    false,
                    false,
                    false,
                    false,
                    0f,
                    null,
                    delegate
                    {
                        // With 3 active tabs and the current index at 2, (2+1) % 3 wraps to 0.
                        // _activeTabCount is counted in the loop below, before any video can end.
                        var nextIdx = (_currPlayIdx + 1) % _activeTabCount;

                        _reserveNextVideoIdx = nextIdx;
                    },
                    null,
                    null);

                _listMoviePlayer[i].SetAutoCloseVideo(false);
                _listMoviePlayer[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < _listTabButton.Count; i++)
            {
                // The for-loop variable is shared by all iterations, so each tab's closure needs
                // its own copy of the index.
                var idx = i;

                // Only tabs active in the hierarchy are counted, and auto-advance wraps over
                // indices 0 to that count minus one.
                if (_listTabButton[idx].activeInHierarchy)
                {
                    _activeTabCount++;
                }

                var handler = ButtonHandler.Click(_listTabButton[idx], null);

                handler.UseTab(delegate (bool active)
                {
                    var spriteName = TAB_IMAGE_DESELECT;
                    if (active)
                    {
                        // _Play runs before _currPlayIdx is updated, so it still sees the previous
                        // index as the player to stop.
                        _Play(idx);
                        _currPlayIdx = idx;
                        spriteName = TAB_IMAGE_SELECT;
                    }

                    _listTabButton[idx].GetComponent<UISprite>().spriteName = spriteName;
                }, "SpriteDecoActive", "LabelButton");

                handler.UseSound = false;
                handler.UseOffset = false;

                _SetButtonLabel(idx);
            }

            // Turning on the first tab fires its callback and plays player 0. No previous player
            // is stopped because _currPlayIdx is already 0.
            _listTabButton[_currPlayIdx].GetComponent<UIToggle>().Set(true, true);

            var firstTextNames = System.Enum.GetNames(typeof(FirstTextIdentifier));
            for (int i = 0; i < firstTextNames.Length; i++)
            {
                // Every FirstTextIdentifier name containing the description prefix is added, in
                // the order Enum.GetNames returns.
                if (firstTextNames[i].Contains(FORMAT_LOADING_DESC))
                {
                    var desc = FirstText.GetFirstText((FirstTextIdentifier)System.Enum.Parse(typeof(FirstTextIdentifier), firstTextNames[i]));
                    _listDesc.Add(desc);
                }
            }

            // At least one description must exist, because index 0 is read here.
            _lblLoadingDesc.text = _listDesc[_currDescIdx];
        }

        public override void update(float elapsed_time)
        {
            // A pending switch is applied on the next update by turning on that tab, which plays
            // its video through the tab callback.
            if (_reserveNextVideoIdx != -1)
            {
                _listTabButton[_reserveNextVideoIdx].GetComponent<UIToggle>().Set(true, true);
                _reserveNextVideoIdx = -1;
            }

            _currInterval += elapsed_time;
            if (_currInterval >= DESC_CHANGE_INTERVAL)
            {
                // Subtracting the interval keeps the leftover time, so 6.02 seconds leaves 0.02
                // toward the next change.
                _currInterval -= DESC_CHANGE_INTERVAL;
                _currDescIdx = (_currDescIdx + 1) % _listDesc.Count;
                _lblLoadingDesc.text = _listDesc[_currDescIdx];
            }
        }

        #region Private Method

        private void _SetButtonLabel(int idx)
        {
            var labelKey = string.Format(FORMAT_ID_TAB_BUTTON_NAME, idx + 1);
            var label = _listTabButton[idx].GetComponentInChildren<UILabel>();

            if (label != null)
            {
                // For idx 0 the key is T_DOWNLOAD_VIDEO_TAB_1. Enum.Parse throws if no such
                // identifier exists.
                label.text = FirstText.GetFirstText((FirstTextIdentifier)System.Enum.Parse(typeof(FirstTextIdentifier), labelKey));
            }
        }

        private void _Play(int idx)
        {
            if (_currPlayIdx != idx)
            {
                var prevIdx = _currPlayIdx;

                // The previous player is rewound and moved 2000 units up. One frame later it is
                // reset and deactivated, unless it has become current again by then.
                _listMoviePlayer[prevIdx].Rewind(true);
                _listMoviePlayer[prevIdx].transform.Translate(Vector3.up * 2000f, Space.Self);

                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate
                {
                    if (prevIdx != _currPlayIdx && _listMoviePlayer[prevIdx] != null)
                    {
                        _listMoviePlayer[prevIdx].transform.position = Vector3.zero;
                        _listMoviePlayer[prevIdx].gameObject.SetActive(false);
                    }
                });
            }

            _listMoviePlayer[idx].transform.position = Vector3.zero;
            _listMoviePlayer[idx].gameObject.SetActive(true);

            _listMoviePlayer[idx].Play();
            // The end callback is set again after every Play, so whichever video is playing
            // advances the tabs.
            _listMoviePlayer[idx].SetPlayEndCallback(VideoFinishCallback);
        }

        private void VideoFinishCallback()
        {
            // Same wrap-around as the callback registered in Init; the switch happens in update.
            var nextIdx = (_currPlayIdx + 1) % _activeTabCount;

            _reserveNextVideoIdx = nextIdx;
        }

        #endregion
    }
}
