/*
 * Cell data records for reusable item list cells. The base class carries the slot index, selection
 * flag, owned count, item reference and stat fields. Subclasses add fields or constructors for
 * warehouse, fairy energy charge, challenge tower reward, item collection and talisman lists.
 */
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class ItemCellData : IReuseCellData
    {
        /// <summary>
        /// Backing field for Index; Selected wraps the public selected field, so the property and
        /// the field change the same value.
        /// </summary>
        int index;

        public bool isEmpty;

        public bool selected;

        public int have_count;

        public long refItemIdx;
        public PParam3.PParamData_One._ID_Item pParamID;
        public PParam3.PParamData_One._ID_StatInfo statInfo_ID;
        public int stat_value;

        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }
    }

    public class WareHouseItemCellData : ItemCellData
    {
        public bool unlocked = false;
        public ItemContainer.ContainerType itemContainerType = ItemContainer.ContainerType.NONE;
        public WareHouseItemCellData()
        {}

        /// <summary>
        /// The raw pparamID integer is cast straight to the item ID enum, and in C# an integer
        /// outside the enum's named values still converts.
        /// </summary>
        public WareHouseItemCellData(int index, long idx, bool isUnlocked, int pparamID)
        {
            Index = index;
            refItemIdx = idx;
            selected = false;
            unlocked = isUnlocked;
            pParamID = (PParam3.PParamData_One._ID_Item)pparamID;
        }
    }
    
    public class FairyEnergyChargeItemCellData : ItemCellData
    {
    }

    public class ChallengeTowerRewardItemCellData : ItemCellData
    {
        public PParam3.PParamData_One.Data_RewardGroupInfo RewardInfo;
    }

    public class ItemCollectionCellData : ItemCellData
    {
        public int Demand_ItemEnchant;
        public int Demand_ItemBreak;
        public int Demand_ItemPlusEnchant;
    }

    public class ItemTalismanHaveCellData : ItemCellData
    {
        public PParam3.PParamData_One.Data_Item PParamData = null;
        public TalismanData TalismanData = null;

        public ItemTalismanHaveCellData()
        {}

        /// <summary>
        /// talismanData must not be null, because its fields are read at once. pParamID is set
        /// before the lookup because GetData_Item is called with it, and PParamData holds whatever
        /// that lookup returns.
        /// </summary>
        public ItemTalismanHaveCellData(int index, TalismanData talismanData)
        {
            Index = index;
            TalismanData = talismanData;
            refItemIdx = TalismanData.ItemIdx;
            selected = false;
            pParamID = (PParam3.PParamData_One._ID_Item)TalismanData.PParamID;
            PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item((int)pParamID);
            PParamData = data_Item;
        }
    }
}
