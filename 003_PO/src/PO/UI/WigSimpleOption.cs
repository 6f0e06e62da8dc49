/*
 * Shows a small options popup with a graphic tab and a language tab. The graphic tab loads the
 * graphic category into a WigOptions list, and the language tab refreshes a WigLanguageOptions
 * widget. Open activates the popup, selects the graphic tab and reports itself to the manager as a
 * back-shield helper. Close deactivates it and sends the matching disappear report.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigSimpleOption : Widget, IBackShieldHelper
    {
        private enum Tab
        {
            Graphic,
            Language,
        }

        [SerializeField]
        private GameObject _tabGraphic;
        [SerializeField]
        private GameObject _tabLanguage;
        [SerializeField]
        private WigOptions _wigOption;
        [SerializeField]
        private WigLanguageOptions _wigLang;
        [SerializeField]
        private GameObject _btnClose;

        public WigSimpleOption()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Both tab buttons are set up as tabs with the same active decoration sprite and label
            // names, so they look alike when selected.
            ButtonHandler.Click(_tabGraphic, e =>
            {
                _selectTab(Tab.Graphic);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabLanguage, e =>
            {
                _selectTab(Tab.Language);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_btnClose, e =>
            {
                Close();
            });
        }

        public void Open()
        {
            gameObject.SetActive(true);
            // Turns the graphic toggle on, whichever tab was open last, so the visible tab matches
            // the tab selected on the next line.
            _tabGraphic.GetComponent<UIToggle>().Set(true, true);
            _selectTab(Tab.Graphic);
            // Must be balanced by Close, which sends the matching disappear notification for this
            // helper.
            Singleton<Manager>.Instance.OnShieldHelperAppear(this);
        }

        public void Close()
        {
            gameObject.SetActive(false);
            Singleton<Manager>.Instance.OnShieldHelperDisappear(this);
        }

        private void _selectTab(Tab tab)
        {
            switch (tab)
            {
                case Tab.Graphic:
                    // Resets the scroll position before the graphic option list is loaded into the
                    // same widget.
                    _wigOption.ResetScroll();
                    _wigOption.SetList(PParam3.PParamData_One.GameOptionCategory.Graphic);
                    break;

                // Any tab other than Graphic, which in this enum can only be Language, refreshes
                // the language widget.
                default:
                    _wigLang.Refresh();
                    break;
            }
        }

        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            var panel = GetComponent<UIPanel>();
            // Gives the back shield this panel's depth and sets AlphaZero to false.
            return new UIBackShield.DisplayInfo
            {
                Depth = panel.depth,
                AlphaZero = false
            };
        }
    }
}
