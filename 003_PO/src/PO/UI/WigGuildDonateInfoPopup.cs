/*
 * Shows an info popup for donation entries. ShowPopup picks a title and description by donation
 * ID, registers with the escape manager and activates the object. The hide button, the escape key
 * and the back button all close it through HidePopup.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
    public class WigGuildDonateInfoPopup : Widget, IEscapeKeyListener
    {
        [SerializeField] private UITable _grid;
        [SerializeField] private GameObject _hideBtn;
        [SerializeField] private UILabel _title;
        [SerializeField] private UILabel _desc;

        private EscapeListenerInfo _escapeInfo;

        public WigGuildDonateInfoPopup() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();            
            ButtonHandler.Click(_hideBtn, _onClickHide).UseOffset = false;
            _grid.Reposition();            
        }

        public void ShowPopup(PParam3.PParamData_One._ID_GuildDonationInfo guildDonationId)
        {
            // Only the Dia_02 and Dia_03 donations have text; any other ID returns before the
            // popup opens and leaves it in its previous state.
            switch (guildDonationId)
            {
                case PParam3.PParamData_One._ID_GuildDonationInfo.Guild_Donation_Dia_02:
                    _title.text = StringTable.GetString(868782);
                    _desc.text = StringTable.GetString(868783);
                    break;

                case PParam3.PParamData_One._ID_GuildDonationInfo.Guild_Donation_Dia_03:
                    _title.text = StringTable.GetString(868784);
                    _desc.text = StringTable.GetString(868785);
                    break;

                default:
                    return;
            }

            _grid.Reposition();
            // Registered on every show; the matching release is in HidePopup.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
            gameObject.SetActive(true);
        }

        public void HidePopup()
        {
            // Release happens only when a registration exists; closing before any show just
            // deactivates the object.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
            gameObject.SetActive(false);
        }

        public bool IsPopupOpen()
        {
            return gameObject.activeSelf;
        }

        void _onClickHide(ButtonHandler buttonHandler)
        {
            HidePopup();
        }

        public void OnTouchEscapeKey()
        {
            if (IsPopupOpen() == false)
                return;

            HidePopup();
        }

        /// <summary>
        /// Returns false when it closed the popup, so the press stops here; otherwise the base
        /// widget handles it.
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
    }
}
