/*
 * Lets the player pick an automatic mode for the challenge tower, either keep challenging or
 * repeat, and shows an info popup. The two mode buttons act as exclusive toggles that share one
 * _btnType, and each change is saved to PlayerPrefs under a key built from the account and the
 * current hero. OnOpenWindowDone loads that value back. The popup adds an escape key listener when
 * it opens and releases it when it closes, so the escape key, the back button and the close button
 * all close it the same way.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigChallengeTowerAutoBtn : Widget, IEscapeKeyListener
    {
        public enum Type
        {
            /// <summary>
            /// None is 0 and is also the default when nothing has been saved, so a new account or
            /// hero starts with both icons off.
            /// </summary>
            None = 0,
            Challenge,
            Repeat,
        }

        [SerializeField]
        private GameObject _infoBtn = null;
        [SerializeField]
        private GameObject _nextBtn = null;
        [SerializeField]
        private GameObject _nextBtnIcon = null;
        [SerializeField]
        private GameObject _repeatBtn = null;
        [SerializeField]
        private GameObject _repeatBtnIcon = null;
        [SerializeField]
        private GameObject _popupRoot = null;
        [SerializeField]
        private GameObject _closeBtn = null;

        /// <summary>
        /// The current mode; both toggle handlers read and write it, and it is saved after every
        /// change.
        /// </summary>
        private Type _btnType = Type.None;
        /// <summary>
        /// Handle returned by the EscapeManager while the popup is open; _hidePopup releases it.
        /// </summary>
        private EscapeListenerInfo _escapeInfo = null;

        public WigChallengeTowerAutoBtn() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
            base.Awake();

            ButtonHandler.Click(_nextBtn, _ontouchNextBtn);
            ButtonHandler.Click(_repeatBtn, _ontouchRepeatBtn);
            ButtonHandler.Click(_infoBtn, _ontouchInfoBtn);
            ButtonHandler.Click(_closeBtn, _onTouchClosePopup);

            // The popup starts hidden; _escapeInfo is still null at this point, so no release
            // happens.
            _hidePopup();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // The key includes both account and hero, so each hero of each account keeps its own
            // mode, for example "ChallengeTowerAutoBtn_12_3".
            string save_key = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Account.Instance.AccountIDX, Account.Instance.CurrentHeroID);
            _btnType = (Type)PlayerPrefs.GetInt(save_key, (int)Type.None);

            _refreshBtnIcon(_btnType);
        }

        void _refreshBtnIcon(Type type)
        {
            // A saved value outside the three enum members matches no case and leaves both icons
            // as they are.
            switch (type)
            {
                case Type.None:
                    _nextBtnIcon.SetActive(false);
                    _repeatBtnIcon.SetActive(false);
                    break;
                case Type.Challenge:
                    _nextBtnIcon.SetActive(true);
                    _repeatBtnIcon.SetActive(false);
                    break;
                case Type.Repeat:
                    _nextBtnIcon.SetActive(false);
                    _repeatBtnIcon.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Pressing Challenge while it is active turns the mode off; pressing it while Repeat is
        /// active switches to Challenge, so at most one icon is shown.
        /// </summary>
        void _ontouchNextBtn(ButtonHandler btnHandler)
        {
            if (_btnType == Type.Challenge)
            {
                _btnType = Type.None;
            }
            else
            {
                _btnType = Type.Challenge;
            }

            _refreshBtnIcon(_btnType);

            string save_key = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Account.Instance.AccountIDX, Account.Instance.CurrentHeroID);
            // Saved right away with the same key format as OnOpenWindowDone, so the choice is kept
            // the next time the window opens.
            PlayerPrefs.SetInt(save_key, (int)_btnType);
        }

        void _ontouchRepeatBtn(ButtonHandler btnHandler)
        {
            if (_btnType == Type.Repeat)
            {
                _btnType = Type.None;
            }
            else
            {
                _btnType = Type.Repeat;
            }

            _refreshBtnIcon(_btnType);

            string save_key = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Account.Instance.AccountIDX, Account.Instance.CurrentHeroID);
            PlayerPrefs.SetInt(save_key, (int)_btnType);
        }

        void _showPopup()
        {
            if (_popupRoot != null)
            {
                _popupRoot.SetActive(true);
                // Adds this widget as an escape key listener while the popup is visible, so
                // OnTouchEscapeKey can close it.
                _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this );
            }
        }

        void _hidePopup()
        {
            if (_popupRoot != null)
            {
                _popupRoot.SetActive(false);

                if( _escapeInfo != null)
                {
                    // The listener is released whenever the popup is hidden by the close button,
                    // the escape key or the back button.
                    _escapeInfo.Release();
                }
            }
        }

        void _ontouchInfoBtn(ButtonHandler btnHandler)
        {
            // Pressing the info button while the popup is open does nothing, so no second listener
            // is added.
            if (IsPopupOpen())
                return;

            _showPopup();
        }

        void _onTouchClosePopup(ButtonHandler btnHandler)
        {
            if (!IsPopupOpen())
                return;

            _hidePopup();
        }

        /// <summary>
        /// A missing popup root counts as closed, which also makes the close, escape and back paths
        /// do nothing.
        /// </summary>
        public bool IsPopupOpen()
        {
            if (_popupRoot == null)
                return false;

            return _popupRoot.activeSelf;
        }

        public void OnTouchEscapeKey()
        {
            if (!IsPopupOpen())
                return;

            _hidePopup();
        }

        /// <summary>
        /// While the popup is open, the back press only closes it and returns false; otherwise it
        /// goes to the base widget.
        /// </summary>
        public override bool OnTouchBackButton()
        {
            if (IsPopupOpen())
            {
                _hidePopup();
                return false;
            }

            return base.OnTouchBackButton();
        }
    }
}
