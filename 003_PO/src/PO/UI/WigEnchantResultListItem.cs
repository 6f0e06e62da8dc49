/*
 * Shows one attempt's row: three text labels and a sprite, "shape_01" on success and "shape_03" on
 * failure. GetUIWidget returns the result label, which the list exposes for its first row.
 */
using UnityEngine;


namespace PO.UI
{
    class WigEnchantResultListItem : Widget
    {

        /*** Member Variables ***/
        [SerializeField] UILabel _lblEnchantResult;
        [SerializeField] UILabel _lblEnchantProb;
        [SerializeField] UILabel _lblEnchantLevel;
        [SerializeField] UISprite _imgEnchant;



        /*** Constructors ***/
        public WigEnchantResultListItem() : base() { }



        /*** Methods***/
        public void SetData(bool bSuccess, string enchantResult, string enchantProb, string enchantLevel)
        {
            _lblEnchantResult.text = enchantResult;
            _lblEnchantProb.text = enchantProb;
            _lblEnchantLevel.text = enchantLevel;

            if (bSuccess)
            {
                _imgEnchant.spriteName = "shape_01";
            }
            else
            {
                _imgEnchant.spriteName = "shape_03";
            }

        }


        public UIWidget GetUIWidget()
        {
            return _lblEnchantResult;
        }



    }

}
