/*
 * Shows one jewel equip slot. SetTargetItem fills the icon and enchant level from an Item, Clear
 * empties the slot, and SetLockState toggles a lock overlay. Clicks on the jewel icon are wired in
 * Awake and go to _TouchSlot, which opens a detail popup for the held item only while one is set.
 */
using UnityEngine;

namespace PO.UI
{
    public class JewelEquipSlot : MonoBehaviour
    {
        [SerializeField]
        private GameObject _lock_obj;

        [SerializeField]
        private UITexture _jewelTexture;
        [SerializeField]
        private UILabel _enchantLV;

        /// <summary>
        /// Null until SetTargetItem runs and again after Clear; _TouchSlot returns early while it
        /// is null.
        /// </summary>
        private Item _equippedJewel = null;
        private bool _isLocked = false;


        public bool LockState { get { return _isLocked; } }

        void Awake()
        {
            // UseOffset is turned off on this object's own handler and on the handler that Click
            // returns for the icon.
            gameObject.GetComponent<ButtonHandler>().UseOffset = false;

            ButtonHandler.Click(_jewelTexture.gameObject, (e) =>
            {
                _TouchSlot();
            }).UseOffset = false;
        }

        public void Clear()
        {
            _equippedJewel = null;
            _jewelTexture.gameObject.SetActive(false);
            _jewelTexture.mainTexture = null;
            _enchantLV.text = string.Empty;
        }
        public void SetTargetItem(Item equippedJewel)
        {
            _equippedJewel = equippedJewel;
            _equippedJewel.DBData.IsEquipped = false;//착용 장신구 클릭 이벤트 처리를 위함

            _jewelTexture.gameObject.SetActive(true);
            _jewelTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(equippedJewel.Data.IconName);
            // Level 0 leaves the label blank; level 3 shows "+3".
            _enchantLV.text = (equippedJewel.EnchantLV == 0) ? string.Empty : "+" + equippedJewel.EnchantLV.ToString();
        }
        public void SetLockState(bool isLock)
        {
            // Only the flag and the overlay change; _TouchSlot does not read this flag.
            _isLocked = isLock;
            _lock_obj.SetActive(_isLocked);
        }

        private void _TouchSlot()
        {
            if (_equippedJewel == null)
                return;

            {//장비 클릭
                string ID = "PotionDetailInfo_Have";
                PotionDetailInfo commonDetailInfo = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 0, ID);

                commonDetailInfo.SetPotionDetailInfo(_equippedJewel);
                // Material items of middle category 27 switch the popup to jewellery box mode;
                // other items skip this switch.
                if (_equippedJewel.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material && _equippedJewel.Data.MiddleCategory == 27)
                    commonDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_JEWELLERY_BOX);
                commonDetailInfo.SetPotionAmount(0);

                //소유영약을 선택한것과 동일하게 처리
                commonDetailInfo.SetForcePosition(PotionDetailInfo.DISPLAY_MODE.DM_HAVE_POTION);
            }
        }
    }
}
