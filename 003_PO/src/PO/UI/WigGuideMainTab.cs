/*
 * A guide tab widget with no per-frame updates. Init sets its title text and icon sprite name, and
 * Select shows or hides the selection sprite, showing it by default.
 */
using UnityEngine;
using UnityEngine;
using PO;

namespace PO.UI
{
    public class WigGuideMainTab : Widget
    {
        [SerializeField]
        UILabel _labelTitle;

        [SerializeField]
        UISprite _spriteSelect;

        [SerializeField]
        UISprite _spriteTabIcon;

        public WigGuideMainTab() : base(UpdateType.None) { }

        public void Init(string title, string tabIcon)
        {
            _labelTitle.text = title;
            _spriteTabIcon.spriteName = tabIcon;
        }

        public void Select(bool select = true)
        {
            _spriteSelect.gameObject.SetActive(select);
        }
    }
}
