/*
 * Provides the guild search box and the search and refresh buttons, each with a cooldown handled
 * by the nested ButtonTimer. A refresh click starts its 30-second cooldown and then raises
 * OnClickRefresh. A search click raises OnClickSearch with the typed keyword at once; its
 * 15-second cooldown starts only through SetSearchDelay. The update method advances both timers
 * every frame. While a timer runs, its button is disabled and shows the seconds left; when it
 * stops, the button is enabled again with its idle label.
 */
using System;
using UnityEngine;
using PO.Logic;
using static PParam3.PParamData_One;

namespace PO.UI
{
    internal class WigRecommendGuildSearch : Widget
    {
        #region Enums
        private enum Method
        {
            Search,
            Refresh
        }
        #endregion

        #region Variables
        [SerializeField] private UIInput inputKeyword;
        [SerializeField] private GameObject _btnSearch;
        [SerializeField] private GameObject _btnRefresh;

        private ButtonTimer searchTimer;
        private ButtonTimer refreshTimer;
        #endregion

        #region Properties
        public Action<string> OnClickSearch { get; set; }
        public Action OnClickRefresh { get; set; }

        /// <summary>
        /// Cooldown lengths in whole seconds.
        /// </summary>
        readonly int LIMIT_SEARCH_GUILD_INTERVAL = 15;
        readonly int LIMIT_REFRESH_GUILD_INTERVAL = 30;

        /// <summary>
        /// Search countdown text, such as the search word followed by "(14)"; the refresh button
        /// shows just the number.
        /// </summary>
        readonly string SEARCH_LABEL_FORMAT = "{0}({1})";
        readonly string REFRESH_LABEL_FORMAT = "{0}";
        private string _searchLabel;
        #endregion

        #region Constructor
        public WigRecommendGuildSearch()
            : base(UpdateType.Update)
        {
        }
        #endregion

        #region MonoBehaviour
        protected override void Awake()
        {
            base.Awake();
            
            _searchLabel = StringTable.GetString(_ID_TextTable.T_SEARCH);

            ButtonHandler.Click(_btnSearch, x =>
            {
                if (OnClickSearch != null)
                    OnClickSearch(inputKeyword.value);
            });

            ButtonHandler.Click(_btnRefresh, x =>
            {
                // The cooldown starts before the callback, so the button is disabled while the
                // request is pending.
                refreshTimer.StartButtonTimer(string.Format(REFRESH_LABEL_FORMAT, LIMIT_REFRESH_GUILD_INTERVAL));
                
                if (OnClickRefresh != null)
                    OnClickRefresh();
            });

            // The search timer's idle label is the localized search word, and each tick rewrites
            // it with the remaining seconds.
            searchTimer = new ButtonTimer(_btnSearch, LIMIT_SEARCH_GUILD_INTERVAL, _searchLabel, (remainTime) =>
            {
                searchTimer.SetLabel(string.Format(SEARCH_LABEL_FORMAT, _searchLabel, remainTime));
            });

            // The refresh timer's idle label is empty, so when its countdown ends, the button
            // shows its icon rather than text whenever an imgIcon child exists.
            refreshTimer = new ButtonTimer(_btnRefresh, LIMIT_REFRESH_GUILD_INTERVAL, string.Empty, (remainTime) =>
            {
                refreshTimer.SetLabel(string.Format(REFRESH_LABEL_FORMAT, remainTime));
            });
            inputKeyword.defaultText = StringTable.GetString(_ID_TextTable.T_GUILD_SEARCH_SUGGEST);
        }

        /// <summary>
        /// Both timers are created in Awake, which must run before the first update.
        /// </summary>
        public override void update(float elapsed_time)
        {
            searchTimer.UpdateButtonTimer(elapsed_time);
            refreshTimer.UpdateButtonTimer(elapsed_time);
        }
        #endregion

        #region Functions
        public void Leave()
        {
            // Both timers stop, so their buttons are enabled again before the panel is left.
            if (searchTimer != null)
                searchTimer.StopButtonTimer();
            if (refreshTimer != null)
                refreshTimer.StopButtonTimer();

        }

        public void SetSearchDelay()
        {
            searchTimer.StartButtonTimer(string.Format(SEARCH_LABEL_FORMAT, _searchLabel, LIMIT_SEARCH_GUILD_INTERVAL));
        }
        #endregion

        #region ButtonTimer
        /// <summary>
        /// Counts down one button's cooldown in whole seconds, switching the button between a
        /// disabled countdown label and its idle state.
        /// </summary>
        private class ButtonTimer
        {
            private readonly ButtonHandler _buttonHandler;
            private readonly UILabel _uiLabel;
            private readonly UISprite _uiSprite;
            private readonly int _interval;
            private readonly string _buttonLabel = string.Empty;
            private readonly float _refreshTime = 1.0f;
            private bool _enable;
            private int _remainTime;
            private float _currElapsedTime;
            private Action<int> _tickCallback;

            public ButtonTimer(GameObject gobButton, int interval, string buttonLabel, Action<int> tickCallback)
            {
                _buttonHandler = gobButton.GetComponent<ButtonHandler>();
                // Inactive labels are included, because StopButtonTimer may have hidden the label.
                _uiLabel = gobButton.GetComponentInChildren<UILabel>(true);
                // The optional icon is the direct child named imgIcon; without one, the label
                // always stays visible.
                var imgIcon = gobButton.transform.Find("imgIcon");
                if (imgIcon != null)
                    _uiSprite = imgIcon.GetComponent<UISprite>();
                _interval = interval;
                _buttonLabel = buttonLabel;
                _tickCallback = tickCallback;
            }

            /// <summary>
            /// Time collects until it passes one second. Then one second is taken off the remaining
            /// count, the tick callback runs, and only one second is subtracted from the collected
            /// time. A 2.5-second frame therefore counts one second now and carries 1.5 into later
            /// frames. With an interval of 15, the timer stops after the fifteenth tick.
            /// </summary>
            public void UpdateButtonTimer(float elapsedTime)
            {
                if (_enable)
                {
                    _currElapsedTime += elapsedTime;

                    if (_currElapsedTime > _refreshTime)
                    {
                        _remainTime -= (int)_refreshTime;
                        if (_tickCallback != null)
                            _tickCallback(_remainTime);
                        _currElapsedTime -= _refreshTime;
                    }

                    // Checked after the tick, so reaching 0 restores the idle state on that same
                    // frame.
                    if (_remainTime == 0)
                    {
                        StopButtonTimer();
                    }
                }
            }

            public void SetLabel(string text)
            {
                if (_uiLabel != null)
                {
                    _uiLabel.text = text;
                }
            }

            /// <summary>
            /// Resets both the remaining count and the collected time, so a restart during a
            /// countdown begins again from the full interval.
            /// </summary>
            public void StartButtonTimer(string startText)
            {
                _enable = true;
                _remainTime = _interval;

                if (_uiSprite != null)
                    _uiSprite.gameObject.SetActive(false);
                if (_uiLabel != null)
                {
                    _uiLabel.gameObject.SetActive(true);
                    _uiLabel.text = startText;
                }

                _buttonHandler.IsEnabledWithColor = false;

                _currElapsedTime = 0.0f;
            }

            /// <summary>
            /// The idle label is written even when the label is hidden, so it is correct once the
            /// label is shown again.
            /// </summary>
            public void StopButtonTimer()
            {
                _enable = false;

                if (_uiSprite != null)
                {
                    _uiSprite.gameObject.SetActive(true);
                    _uiLabel.gameObject.SetActive(false);
                }
                if (_uiLabel != null)
                {
                    _uiLabel.text = _buttonLabel;
                }

                _buttonHandler.IsEnabledWithColor = true;
            }
        }
        #endregion
    }
}
