/*
 * Pairs an item's parameter data with a held count.
 */
using UnityEngine;

namespace PO.UI
{
    public class Item_Data_Have_Count
    {
        public  PParam3.PParamData_One.Data_Item Data { get; set; }
        public  int        Have_Count  { get; set; }
    }
}
