/*
 * Is the emblem-change panel inside the guild window. Init shows it and puts the embedded emblem
 * manager into change mode, with _ChangeEmblem as the confirm action. Pressing the back title
 * hides the panel and reports false to the close callback. Hiding only after the change request
 * completes reports true. SetActive keeps the guild tabs, the back title's collider and the window
 * titles in step with visibility.
 */
using System;
using System.Text;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    class WigGuildEmblemChange : Widget
    {        
        [SerializeField]
        private GameObject _tabs;
        [SerializeField]
        private WigGuildEmblemManager _emblemManager;
        [SerializeField]
        private GameObject _prevTitle;

        private Action<bool> _onCloseCallback;

        public WigGuildEmblemChange() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // UseOffset is turned off for this title button. Init must have stored the callback
            // before this reports anything.
            ButtonHandler.Click(_prevTitle, x => 
            {
                SetActive(false);

                if(_onCloseCallback != null)
                {
                    _onCloseCallback(false);
                }
            },string.Empty,  true).UseOffset = false;
        }

        public void Init(Action<bool> onCloseCallback)
        {
            SetActive(true);
            _emblemManager.SetMode(WigGuildEmblemManager.Mode.EmblemChange, _ChangeEmblem);
            _onCloseCallback = onCloseCallback;
        }

        private void _ChangeEmblem()
        {
            // The panel closes and reports true only inside the request's completion callback,
            // never at the moment the button is pressed.
            Logic.Guild.ReqChangeGuildEmblem(() =>
            {
                SetActive(false);

                if (_onCloseCallback != null)
                {
                    _onCloseCallback(true);
                }
            });
        }

        /// <summary>
        /// The tabs are shown exactly when this panel is hidden. The back title is clickable only
        /// while the panel is shown. The titles switch between the emblem-change title with the
        /// guild-list title as the previous one, and the guild-list title alone.
        /// </summary>
        public void SetActive(bool bEnable)
        {
            gameObject.SetActive(bEnable);

            _tabs.SetActive(bEnable == false);
            _prevTitle.GetComponent<Collider>().enabled = bEnable;

            string prevTitle = StringTable.GetString((int)PParamData_One._ID_TextTable.T_GUILD_TITLE_LIST);
            string currTitle = StringTable.GetString((int)PParamData_One._ID_TextTable.T_WINDOW_GUILD_CHANGE_EMBLEM);
            if (bEnable)
            {
                GetParentWindow().SetWindowTitleName(currTitle);
                GetParentWindow().SetPreWindowTitleName(prevTitle);
            }
            else
            {
                GetParentWindow().SetWindowTitleName(prevTitle);
                GetParentWindow().SetPreWindowTitleName(null);
            }
        }
    }
}
