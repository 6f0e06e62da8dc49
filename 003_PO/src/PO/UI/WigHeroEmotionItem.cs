/*
 * Shows one emotion button. SetData sets its icon, and WigHeroEmotion's update drives SetCoolTime
 * with the remaining cooldown fraction, so this item needs no per-frame update of its own.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigHeroEmotionItem : Widget
    {
        [SerializeField]
        private UISprite _icon;

        [SerializeField]
        private UITexture _imgCoolTime;

        public WigHeroEmotionItem()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _imgCoolTime.gameObject.SetActive(false);
        }

        public void SetData(string spriteName)
        {
            _icon.spriteName = spriteName;
        }

        public void SetCoolTime(float factor)
        {
            // Any nonzero factor shows the overlay filled to that fraction; 0 hides it.
            _imgCoolTime.gameObject.SetActive(factor != 0f);
            _imgCoolTime.fillAmount = factor;
        }

    }
}
