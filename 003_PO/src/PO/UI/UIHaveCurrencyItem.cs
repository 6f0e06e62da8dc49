/*
 * Shows one owned-currency entry with its icon, count and optional charge button. InitTexture
 * reads the cost-type info for the serialized currency, sets the icon and records whether its
 * ShopBase is nonzero. SetCurrencyCount and GetEnableCharge both depend on that flag, so
 * InitTexture has to run before them for the charge button to appear.
 */
using UnityEngine;

namespace PO.UI
{
    class UIHaveCurrencyItem : MonoBehaviour
    {
        [SerializeField]
        private CurrencyType _currencyType;

        [SerializeField]
        private UITexture _textureIcon;

        [SerializeField]
        private UILabel _labelCurrencyCount;

        [SerializeField]
        private UISprite _spriteChargeButton;
        private bool _isShoBaseEnable;

        public CurrencyType GetCurrencyType()
        {
            return _currencyType;
        }

        public void InitTexture()
        {
            var costTypeInfo = CurrencyContainer.GetCostTypeInfo(_currencyType);
            var icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
            _textureIcon.mainTexture = icon;
            // Until InitTexture runs, this flag stays false, so the charge button stays hidden and
            // GetEnableCharge returns false.
            _isShoBaseEnable = costTypeInfo.ShopBase != 0;
        }

        public void SetCurrencyCount(int count)
        {
            // A prefab without a charge sprite is allowed; only the count label is then updated.
            if (_spriteChargeButton != null)
            {
                _spriteChargeButton.gameObject.SetActive(_isShoBaseEnable);
            }            
            // Group separators come from Utility.GetCultureInfo; for example, 1234567 shows as
            // 1,234,567 under a comma-grouping culture, and 0 shows as 0.
            _labelCurrencyCount.text = count.ToString("#,##0", Utility.GetCultureInfo());
        }

        public bool GetEnableCharge()
        {
            if (_spriteChargeButton == null)
            {
                return false;
            }
            if (!_isShoBaseEnable)
            {
                return false;
            }
            return true;
        }

        public UISprite GetChargeButton()
        {
            return this._spriteChargeButton;
        }

        public Vector3 GetIconCenterPosition()
        {
            return _textureIcon != null ? _textureIcon.transform.position : Vector3.zero;
        }
    }
}
