/*
 * Reports whether the costume guide applies. That holds only when the account has at least one
 * active costume card and none of the active cards is at maximum enchant. The other members supply
 * the guide's icon name, text ID and a bracketed label.
 */
using UnityEngine;
using PO;
using PParam3;

namespace PO.UI
{
    public class Guide_Costume : HeroDieAndReviveUIGuide 
    {
        public bool CheckCondition()
        {
            var isActive = false;
            var costume = Singleton<Account>.Instance.CostumeContainer.ListCostumeCardData;

            for (int i = 0; i < costume.Count; ++i)
            {
                // Inactive cards are skipped. Example: cards [active, active and maxed] give
                // false, because any active maxed card ends the scan at once. An empty list, or
                // one with only inactive cards, gives false.
                if (costume[i].isActive)
                {
                    isActive = true;

                    if (costume[i].isEnchantMax)
                    {
                        return false;
                    }
                }
            }

            return isActive;
        }

        public string GetIconName()
        {
            return "button_costume";
        }

        public PParamData_One._ID_TextTable GetTextID()
        {
            return PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_COSTUME;
        }

        public override string ToString()
        {
            return "[코스튬]";
        }
    }

}
