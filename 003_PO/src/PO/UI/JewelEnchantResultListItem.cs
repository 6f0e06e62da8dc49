/*
 * Fills one row of a jewel enchant result list. SetData copies three preformatted strings into
 * labels and picks one of two sprite names from the success flag, and GetUIWidget hands the result
 * label to callers.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    class JewelEnchantResultListItem : ManagedMonoBehaviour
    {
        [SerializeField]
        private UILabel _lblEnchantResult;
        [SerializeField]
        private UILabel _lblEnchantProb;
        [SerializeField]
        private UILabel _lblEnchantLevel;
        [SerializeField]
        private UISprite _imgEnchant;

        public JewelEnchantResultListItem() : base(PO.UpdateType.None)
        {
        }

        public void SetData(bool bSuccess, string enchantResult, string enchantProb, string enchantLevel)
        {
            _lblEnchantResult.text = enchantResult;
            _lblEnchantProb.text = enchantProb;
            _lblEnchantLevel.text = enchantLevel;

            // Only the sprite depends on the flag; the three texts appear exactly as passed in.
            if (bSuccess)
                _imgEnchant.spriteName = "shape_01";
            else
                _imgEnchant.spriteName = "shape_03";
        }

        public UIWidget GetUIWidget()
        {
            return _lblEnchantResult;
        }
    }
}
