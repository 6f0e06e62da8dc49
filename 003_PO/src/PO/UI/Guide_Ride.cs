/*
 * Reports whether the ride guide applies. That is true only when at least one ride is summoned and
 * no summoned ride has both finished all essence enchants and reached maximum evolution. The other
 * members supply the icon name, text ID and a bracketed label.
 */
using UnityEngine;
using PO;
using PParam3;

namespace PO.UI
{
    public class Guide_Ride : HeroDieAndReviveUIGuide
    {
        public bool CheckCondition()
        {
            var isActive = false;
            var rideInfos = Singleton<Account>.Instance.RideContainer.RideInfos;

            for (int i = 0; i < rideInfos.Count; ++i)
            {
                if (rideInfos[i].IsSummoned)
                {
                    isActive = true;

                    // Both flags must hold to suppress the guide. A summoned ride that is fully
                    // enchanted but not at max evolution still leaves the result true.
                    if (rideInfos[i].IsAllEssenceEnchantComplete && rideInfos[i].IsMaxEvolution)
                    {
                        return false;
                    }
                }
            }

            return isActive;
        }

        public string GetIconName()
        {
            return "button_Ride";
        }

        public PParamData_One._ID_TextTable GetTextID()
        {
            return PParamData_One._ID_TextTable.T_HERO_DIEANDREVIVE_UI_GUIDE_RIDE;
        }

        public override string ToString()
        {
            return "[탈것]";
        }

    }
}
