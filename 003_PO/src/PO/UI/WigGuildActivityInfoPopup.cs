/*
 * Shows a guild activity-point info popup with a countdown label. ShowPopup fills the title and
 * description, sets the starting seconds and registers with the escape manager. Each update call
 * then subtracts the elapsed time and rewrites the label. HidePopup releases the escape
 * registration and deactivates the object.
 */
using System;
using UnityEngine;
using PO;
using PParam3;

namespace PO.UI
{
    public class WigGuildActivityInfoPopup : Widget, IEscapeKeyListener
    {
        [SerializeField] private UITable                _grid;
        [SerializeField] private GameObject             _hideBtn;
        [SerializeField] private UILabel                _title;
        [SerializeField] private UILabel                _desc;
        [SerializeField] private UILabel                _remainTimeLabel;
        private EscapeListenerInfo                      _escapeListenerInfo;

        /// <summary>
        /// Seconds left; update lowers it by each frame's elapsed time with no lower bound.
        /// </summary>
        private float                                   _remainTime;

        public WigGuildActivityInfoPopup() : base(UpdateType.Update) { }

        public void OnTouchEscapeKey()
        {
            if (IsPopupOpen() == false)
                return;

            HidePopup();
        }
        /// <summary>
        /// Returns false after closing an open popup; otherwise the press goes to the base widget.
        /// </summary>
        public override bool OnTouchBackButton()
        {
            if (IsPopupOpen() != false)
            {
                HidePopup();
                return false;
            }
            return base.OnTouchBackButton();
        }
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_hideBtn, e => { HidePopup(); }).UseOffset = false;
            _grid.Reposition();
        }

        public override void update(float elapsed_time)
        {
            _remainTime -= elapsed_time;
            _setRemainTime(_remainTime);
        }

        private void _setRemainTime(float remainTimeSec)
        {
            _remainTime = remainTimeSec;
            // A shared constant looked up by ID is passed as the last format argument, after the
            // time parts.
            int value = PParam.Instance.GetData_ShareConstant(891552).Value;
            // TimeSpan splits the seconds into parts: 90061 seconds gives 1 day, 1 hour, 1 minute
            // and 1 second.
            TimeSpan t = TimeSpan.FromSeconds(remainTimeSec);
            _remainTimeLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_DIVISON_TIMER_02, t.Days, t.Hours, t.Minutes, t.Seconds, value);
        }

        public void ShowPopup(float remainTimeSec)
        {
            int value = PParam.Instance.GetData_ShareConstant(891552).Value;
            _title.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GUILD_ACTIVE_POINT);
            _desc.text = StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_GUILD_ACTIVE_POINT_01, value);
            _setRemainTime(remainTimeSec);
            _grid.Reposition();

            // Registered on every show; HidePopup releases it.
            _escapeListenerInfo = World.Instance.EscapeManager.AddListner(this);

            gameObject.SetActive(true);
        }

        public void HidePopup()
        {
            if (_escapeListenerInfo != null)
            {
                _escapeListenerInfo.Release();
            }
            gameObject.SetActive(false);
        }

        public bool IsPopupOpen()
        {
            return gameObject.activeSelf;
        }
    }
}
