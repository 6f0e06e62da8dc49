/*
 * Shows the cost panel for an enchant: a success-probability label and two requirement slots, the
 * first for a currency and the second for an item, each with a have/need count. setData fills
 * everything and wires the purchase button. RefreshEnchantCount updates only the probability and
 * the counts, so it relies on setData having filled the slots first. Awake clears the panel and
 * hides the slots, and Show toggles the slots together with a guide text that appears only when
 * both of its flags are false.
 */
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    class WigEnchantInfo : Widget
    {
        /* MainInfo */
        [SerializeField] UILabel _lblProbability;

        /* Require Item */
        [SerializeField] ItemSlot _requireItemSlot_1;
        [SerializeField] ItemSlot _requireItemSlot_2;
        [SerializeField] GameObject _objGuideText;
        [SerializeField] GameObject _btnPurchase;


        /*** Constructors ***/
        public WigEnchantInfo() : base() { }


        /*** Override Methods***/
        protected override void Awake()
        {
            base.Awake();

            SetEmptyInfo();
            // Starts with the slots hidden and, because both flags are false, the guide text
            // visible.
            Show(false, false);
        }


        /*** Methods***/
        public void setData(string probabilityText, CurrencyType type, int haveCurrency, int needCurrency, PParamData_One.Data_Item itemData, int haveItem, int needItem)
        {
            _lblProbability.text = probabilityText;
            _requireItemSlot_1.SetInfo((int)type, needCurrency);
            _requireItemSlot_1.SetCountCheckLabel(haveCurrency, needCurrency, false);
            // The "· " prefix is added to the name that SetInfo just gave the slot, so GetName
            // must come after SetInfo.
            _requireItemSlot_1.SetNameLabel("· " + _requireItemSlot_1.GetName(), "FFFFFFFF");
            _requireItemSlot_2.SetInfo(itemData, needItem, 0, 0, false);
            _requireItemSlot_2.SetCountCheckLabel(haveItem, needItem, true);
            _requireItemSlot_2.SetNameLabel("· " + _requireItemSlot_2.GetName(), "FFFFFFFF");

            // The handler captures itemData, so each setData call rebinds the purchase button to
            // the current item's ID.
            ButtonHandler.Click(_btnPurchase, delegate
            {
                Shortcut.Execute(Shortcut.TargetType.Item, itemData.ID);
            });
        }

        public void RefreshEnchantCount(string probabilityText, int haveCurrency, int needCurrency, int haveItem, int needItem)
        {
            _lblProbability.text = probabilityText;
            _requireItemSlot_1.SetCountCheckLabel(haveCurrency, needCurrency, false);
            _requireItemSlot_2.SetCountCheckLabel(haveItem, needItem, true);
        }

        public void SetEmptyInfo()
        {
            _lblProbability.text = "";
            _requireItemSlot_1.EmptySlot();
            _requireItemSlot_2.EmptySlot();
        }

        public void Show(bool bShow, bool bItem = false)
        {
            _requireItemSlot_1.gameObject.SetActive(bShow);
            _requireItemSlot_2.gameObject.SetActive(bShow);
            // Show(false, false) hides the slots and shows the guide. Show(false, true) hides
            // both. Show(true, either) shows the slots and hides the guide.
            _objGuideText.SetActive((bItem == false) && (bShow == false));
        }

    }
}
