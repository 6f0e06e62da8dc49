/*
 * Fills a hero description card from a hero data row. The hero ID picks a portrait sprite and a
 * base-stat type, and the string table supplies the title, name and description. A fresh UnitStat
 * built from that stat type yields the four stats shown on the status bar.
 */
using UnityEngine;

namespace PO.UI
{
    public class CharacterHeroDescSet : MonoBehaviour
    {
        [SerializeField]
        private UISprite portrait = null;
        [SerializeField]
        private UILabel titleLabel = null;
        [SerializeField]
        private UILabel nameLabel = null;
        [SerializeField]
        private WigCharacterStatusbar statusbar = null;
        [SerializeField]
        private UILabel descLabel = null;

        public void setup(PParam3.PParamData_One.Data_Hero hero_data)
        {
            var msprite = string.Empty;
            var battleStatsType = default(PParam3.PParamData_One._ID_BaseStat);
            // Only the three listed hero IDs are mapped. Any other ID leaves the sprite name empty
            // and the stat type at its default value, and the stat bar is still filled from that
            // default.
            switch ((PParam3.PParamData_One._ID_Hero)hero_data.ID)
            {
            case PParam3.PParamData_One._ID_Hero.H_Warrior:
                msprite = "button_character_01";
                battleStatsType = PParam3.PParamData_One._ID_BaseStat.BS_Warrior;
                break;
            case PParam3.PParamData_One._ID_Hero.H_Assassin:
                msprite = "button_character_02";
                battleStatsType = PParam3.PParamData_One._ID_BaseStat.BS_Assassin;
                break;
            case PParam3.PParamData_One._ID_Hero.H_Mage:
                msprite = "button_character_03";
                battleStatsType = PParam3.PParamData_One._ID_BaseStat.BS_Mage;
                break;
            }
            portrait.spriteName = msprite;
            titleLabel.text = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Title, hero_data.ID);
            nameLabel.text = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, hero_data.ID);
            descLabel.text = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Desc, hero_data.ID);
            // A new UnitStat is built on each call and only read here; strength, dexterity,
            // intelligence and vitality go to the status bar in that order.
            UnitStat unitStat = new UnitStat();
            unitStat.setup(1, battleStatsType, true);
            long strength = unitStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Strength);
            long dexterity = unitStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Dexterity);
            long intelligence = unitStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Intelligence);
            long vitality = unitStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Vitality);
            statusbar.SetStatus(strength, dexterity, intelligence, vitality);
        }
    }
}
