/*
 * Reports whether the potion guide applies, which is when no item of the potion middle category is
 * found in the potion tab. The other members supply the icon name, text ID and a bracketed label.
 */
using UnityEngine;
using PParam3;


namespace PO.UI
{
    public class Guide_Potion : HeroDieAndReviveUIGuide
    {
        public bool CheckCondition()
        {
            // The tab's items are filtered again by middle category, so only IC_Middle_Potion
            // items keep the guide hidden; zero matches returns true.
            return Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory(WinBag.eTabCategory.Potion, 0, false, false, false)
                .FindAll(x => x.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Potion).Count == 0;
        }

        public string GetIconName()
        {
            return "button_hppotion";
        }

        public PParamData_One._ID_TextTable GetTextID()
        {
            return PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_HPPOTION;
        }

        
        public override string ToString()
        {
            return "[포션]";
        }
    }

}
