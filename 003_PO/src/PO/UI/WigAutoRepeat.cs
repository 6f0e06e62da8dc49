/*
 * A checkbox toggles auto-repeat, and an info button opens an explanation popup. The checkbox
 * state is stored in PlayerPrefs as 1 or 0 under a key built from the account index and the
 * current hero ID. It is read again each time the window finishes opening, so it follows whichever
 * hero is current. Showing the popup registers this widget with the world's escape manager, and
 * hiding it releases that registration. Both the escape key and the back button close an open
 * popup before anything else happens.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigAutoRepeat : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private GameObject _infoBtn;
        [SerializeField]
        private GameObject _checkBtn;
        [SerializeField]
        private GameObject _checkBtnIcon;
        [SerializeField]
        private GameObject _popupRoot;
        [SerializeField]
        private GameObject _closeBtn;

        private bool _btnEnable;
        private EscapeListenerInfo _escapeInfo;

        
        public WigAutoRepeat() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_infoBtn, new ButtonHandler.listener(_ontouchInfoBtn));
            ButtonHandler.Click(_checkBtn, new ButtonHandler.listener(_ontouchCheckBtn));
            ButtonHandler.Click(_closeBtn, new ButtonHandler.listener(_onTouchClosePopup));
            // At this point no escape listener has been added yet, so _hidePopup only deactivates
            // the popup root.
            this._hidePopup();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            string playerPrefsKey = string.Format("AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
            // A missing key defaults to 0, and any stored value other than 1 reads as off.
            _btnEnable = PlayerPrefs.GetInt(playerPrefsKey, 0) == 1;
            _checkBtnIcon.SetActive(_btnEnable);
        }

        private void _ontouchCheckBtn(ButtonHandler btnHandler)
        {
            _btnEnable = !_btnEnable;
            _checkBtnIcon.SetActive(_btnEnable);
            // The key is rebuilt from the current IDs each time; for example, account 7 with hero
            // 2 gives "AutoRepeat_7_2".
            PlayerPrefs.SetInt(string.Format("AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID), this._btnEnable ? 1 : 0);
        }

        private void _showPopup()
        {
            _popupRoot.SetActive(true);
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner((IEscapeKeyListener)this, 0);
        }

        private void _hidePopup()
        {
            _popupRoot.SetActive(false);
            // This guard covers a hide that happens before any show, such as the one in Awake.
            if (_escapeInfo == null) return;
            _escapeInfo.Release();
        }

        private void _ontouchInfoBtn(ButtonHandler btnHandler)
        {
            // Returning early while the popup is open stops a second escape listener from being
            // added.
            if (IsPopupOpen())
                return;
            this._showPopup();
        }

        private void _onTouchClosePopup(ButtonHandler btnHandler)
        {
            if (!IsPopupOpen())
                return;
            this._hidePopup();
        }

        public bool IsPopupOpen() => this._popupRoot.activeSelf;

        public void OnTouchEscapeKey()
        {
            if (!this.IsPopupOpen())
                return;
            this._hidePopup();
        }

        public override bool OnTouchBackButton()
        {
            // With the popup closed, the back press goes to the base widget. With it open, the
            // press only closes the popup and the method returns false.
            if (!this.IsPopupOpen())
                return base.OnTouchBackButton();
            this._hidePopup();
            return false;
        }
    }


}
