/*
 * Holds what one equipped display piece needs: prefab names, display slot, element ID and flags.
 * One constructor fills it from an item data row, another from a costume data row, and the empty
 * constructor leaves every field for the caller to set.
 */
using UnityEngine;
using System;

namespace PO
{
    public class EquipElementInfo
    {
        public DisplayEquipType equipType;
        /// <summary>
        /// 기본 프리팹이름
        /// </summary>
        public string prefabName;

        /// <summary>
        /// EX프리팹 이름
        /// </summary>
        public string prefabNameEX = "";
        public string prefabNameEX2 = "";

        /// <summary>
        /// 착용중인 아이템 ID
        /// </summary>
        public int elementID;


        /// <summary>
        /// 기본 플레이어 스킨인가?
        /// </summary>
        public bool isDefaultItem;

        /// <summary>
        /// 투구 착용 여부
        /// </summary>
        public bool ViewHeadItem = true;

        public int BreakCount;

        /// <summary>
        /// 코스튬 여부
        /// </summary>
        public bool isCostume;

        public EquipElementInfo() { }

        public EquipElementInfo(PParam3.PParamData_One.Data_Item itemData)
        {
            prefabName = itemData.PrefabName;
            prefabNameEX = itemData.PrefabNameEX;
            prefabNameEX2 = itemData.PrefabNameEX2;

            // The display slot is worked out by ItemHelper from the whole item row, not copied
            // from a single field.
            this.equipType = ItemHelper.GetDisplayEquipType(itemData);

            elementID = itemData.ID;
            isDefaultItem = false;
        }

        public EquipElementInfo(PParam3.PParamData_One.Data_CostumeInfo costumeInfoData)
        {
            prefabName = costumeInfoData.PrefabName;
            // Costume rows supply no second EX prefab, so prefabNameEX2 keeps its empty default
            // here.
            prefabNameEX = costumeInfoData.PrefabNameEX;

            // Only body and weapon costume types pick a slot; any other type leaves equipType at
            // the enum default.
            if (costumeInfoData.Type == (int)PParam3.PParamData_One.CostumeType.CT_Body)
                this.equipType = DisplayEquipType.Chest;
            else if (costumeInfoData.Type == (int)PParam3.PParamData_One.CostumeType.CT_Weapon)
                this.equipType = DisplayEquipType.Weapon;

            elementID = costumeInfoData.ID;
            isDefaultItem = false;
            // Only this constructor marks the element as a costume; item-built elements keep
            // false.
            isCostume = true;
        }
    }
}
