/*
 * Fills the summary panel of an enchant result: the resulting item's slot and grade-coloured name,
 * a result label, and before/after values for the enchant level and one stat. Init must run before
 * SetData and GetUIWidget, because both use the slot it creates. On success the after values are
 * shown and the table uses four columns. On failure they are hidden and three columns are used.
 * The table is repositioned in either case.
 */
using System;
using System.Globalization;
using UnityEngine;
using PParam3;


namespace PO.UI
{
    class WigEnchantResultInfo : Widget
    {
        /*** Member Variables ***/
        [SerializeField] Transform _enchantItemSlotTr;

        [SerializeField] UILabel _lblItemName;
        [SerializeField] UILabel _lblEnchantResult;
        [SerializeField] UILabel _lblEnchantLevel;
        [SerializeField] UILabel _lblEnchantBeforLevelValue;
        [SerializeField] GameObject _imgToIcon_1;
        [SerializeField] UILabel _lblEnchantAfterLevelValue;
        [SerializeField] UILabel _lblEnchantStat;
        [SerializeField] UILabel _lblEnchantBeforStatValue;
        [SerializeField] UILabel _lblEnchantAfterStatValue;

        [SerializeField] GameObject _NoneIcon;
        [SerializeField] GameObject _AfterInfo;

        [SerializeField] UITable _table;

        /// <summary>
        /// Created by Init only when still null, so repeated Init calls reuse the same slot.
        /// </summary>
        ItemSlot _enchantItemSlot;

        /*** Constructors ***/
        public WigEnchantResultInfo() : base() { }



        /*** Methods***/
        public void Init()
        {
            if (_enchantItemSlot == null)
            {
                _enchantItemSlot = ItemHelper.CreateItemSlot(_enchantItemSlotTr, 0.8f);
            }
        }

        public void SetData(bool bSuccess, int sucessCount, Item resultItem, string enchantResult, string enchantLevel, int enchantLevelValue,
            string enchantStat, int enchantStatValue, int addLevelValue, int addStatValue)
        {
            // 결과 아이템은 인챈트된 현재 레벨로 해줌
            _enchantItemSlot.SetInfo(resultItem.Idx, resultItem.SubGrade, resultItem.Data, resultItem.ItemStack, resultItem.EnchantLV,
                (int)resultItem.ExtraLevel, ItemHelper.IsEnchantMax(resultItem), false);
            _lblItemName.text = _enchantItemSlot.GetName();
            // The grade becomes a zero-based index into Config.TxtGradeColors, and that hex string
            // sets the name label's colour.
            int grade = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)resultItem.Data.Grade);
            string gradeColor = Config.TxtGradeColors[grade];
            _lblItemName.color = (Utility.hexToColor(gradeColor));
            _enchantItemSlot.SetLock(resultItem.IsLock);
            _enchantItemSlot.SetNowEquip(resultItem.IsEquipped());
            _enchantItemSlot.SetSockets(resultItem);

            // Counts 0 and 1 print the result text alone. Above 1, the count comes first: 3 gives
            // "+[41b98f]3 <text>[-]", with the plus outside the colour tag.
            if (sucessCount == 0)
            {
                _lblEnchantResult.text = string.Format("[41b98f]{0}[-]", enchantResult);
            }
            else if (sucessCount > 1)
            {
                _lblEnchantResult.text = string.Format("+[41b98f]{0} {1}[-]", sucessCount, enchantResult);
            }
            else
            {
                _lblEnchantResult.text = string.Format("[41b98f]{0}[-]", enchantResult);
            }

            CultureInfo cultureInfo = Utility.GetCultureInfo();

            _lblEnchantLevel.text = enchantLevel;
            // "N0" formats with the culture's group separators and no decimals, so 1234 becomes
            // "1,234" in a culture that groups with commas.
            _lblEnchantBeforLevelValue.text = String.Format(cultureInfo, "{0:N0}", enchantLevelValue);

            _lblEnchantStat.text = enchantStat;
            _lblEnchantBeforStatValue.text = String.Format(cultureInfo, "{0:N0}", enchantStatValue);

            _imgToIcon_1.SetActive(bSuccess);
            _NoneIcon.SetActive(!bSuccess);
            _AfterInfo.SetActive(bSuccess);

            if (bSuccess)
            {
                // After values are the before values plus the increments; level 5 with
                // addLevelValue 2 shows 7.
                _lblEnchantAfterLevelValue.text = String.Format(cultureInfo, "{0:N0}", enchantLevelValue + addLevelValue);
                _lblEnchantAfterStatValue.text = String.Format(cultureInfo, "{0:N0}", enchantStatValue + addStatValue);

                _table.columns = 4;
            }
            else
            {
                // enchant fail
                _table.columns = 3;
            }

            _table.repositionNow = true;
        }

        /// <summary>
        /// Returns the slot's icon texture, which WigEnchantResult uses as the anchor for its
        /// background effects.
        /// </summary>
        public UIWidget GetUIWidget()
        {
            return _enchantItemSlot.GetIconTexture();
        }
    }

}
