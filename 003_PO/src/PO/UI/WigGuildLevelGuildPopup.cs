/*
 * Simple popup: SetData fills a title and a description and shows it, and a click anywhere on the
 * popup's own GameObject hides it again.
 */
using UnityEngine;

namespace PO.UI
{
    internal class WigGuildLevelGuildPopup : Widget
    {
        public WigGuildLevelGuildPopup() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(gameObject
                   , (x) =>
                   {
                       base.gameObject.SetActive(false);
                   }).UseOffset = false;

        }

        public void SetData(string title, string desc)
        {
            _uiTitle.text = title;
            _uiDesc.text = desc;
            base.gameObject.SetActive(true);
        }

        [SerializeField]
        private UILabel _uiTitle;
        [SerializeField]
        private UILabel _uiDesc;
    }
}
