/*
 * Fills an essence tooltip with a name colored by star grade, prefixed with the enchant level when
 * the essence is summoned. Below the name it shows one row per preset stat widget, up to the
 * number of open-stat entries given. Each row is compared with the account's equipped ride stats.
 * Stats the essence currently provides appear in white with a comparison arrow. Stats it does not
 * provide appear grey with a lock and an unlock message. Tapping the background hides the tooltip.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
    public class RideEssenceToolTip : MonoBehaviour
    {
        [SerializeField]
        private GameObject _background;

        [SerializeField]
        private UILabel _name;

        [SerializeField]
        private UITable _table;

        [SerializeField]
        private System.Collections.Generic.List<StatUIInfo> _seletedStatUIInfos;

        /// <summary>
        /// The widgets for one stat row, assigned in the inspector and reused every time the
        /// tooltip is filled.
        /// </summary>
        [System.Serializable]
        private class StatUIInfo
        {
            public UILabel title;
            public UILabel value;
            public UILabel message;
            public UISprite compare;
            public GameObject lockObject;
        }

        /// <summary>
        /// NGUI color markup whose arguments are the grade color, the enchant text and the essence
        /// name.
        /// </summary>
        private const string TEXT_FORMAT = "[{0}]{1} {2}[-]";

        private void Awake()
        {
        	ButtonHandler.Click(_background, _ => _Close()).UseOffset = false;
        }

        public void SetEssenceInfo(bool isSummoned, RideEssenceInfo rideEssenceInfo, System.Collections.Generic.List<RideStatOpenInfo> statOpenInfos)
        {
            string grade = Logic.Ride.GetTexGradeColor(rideEssenceInfo.DataRideEssence.EssenceStar);
            // 이름 설정
            if (isSummoned)
            {
                var enchantText = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                // The table text is used as a format for the enchant value plus one, so a stored
                // enchant of 0 is shown as 1.
                _name.text = string.Format(TEXT_FORMAT, grade, string.Format(enchantText, rideEssenceInfo.DataRideEssence.EssenceEnchant + 1), StringTable.GetString(rideEssenceInfo.DataRideEssence.EssenceName));
            }
            else
            {
                _name.text = StringTable.GetString(rideEssenceInfo.DataRideEssence.EssenceName);
            }

            // 스탯 설정
            var equipStat = Singleton<Account>.Instance.RideContainer.EquipStat;
            var prevStat = rideEssenceInfo.CalcEquipStat();

            if (isSummoned == false)
            {
                // For an unsummoned essence the computed stats are cleared, so every row takes the
                // locked grey branch below.
                prevStat.Clear();
            }
            
            for (int i = 0; i < _seletedStatUIInfos.Count; ++i)
            {
                var uiInfo = _seletedStatUIInfos[i];
                // Widget rows beyond the number of open-stat entries are hidden entirely.
                if (i >= statOpenInfos.Count)
                {
                    uiInfo.title.gameObject.SetActive(false);
                    uiInfo.value.gameObject.SetActive(false);
                    uiInfo.compare.gameObject.SetActive(false);
                    uiInfo.lockObject.SetActive(false);
                    uiInfo.message.gameObject.SetActive(false);
                }
                else
                {
                    uiInfo.title.gameObject.SetActive(true);
                    uiInfo.value.gameObject.SetActive(true);
                    uiInfo.compare.gameObject.SetActive(true);

                    var openInfo = statOpenInfos[i];

                    var cmpValue = 0;
                    // A stat the equipped ride lacks is compared against 0.
                    if (equipStat.ContainsKey(openInfo.statType))
                    {
                        cmpValue = equipStat[openInfo.statType];
                    }

                    if (prevStat.ContainsKey(openInfo.statType))
                    {
                        var titleString = string.Empty;
                        var valueString = string.Empty;
                        Utility.GetStatNameAndValueToString(openInfo.statType, prevStat[openInfo.statType], out titleString, out valueString);
                        
                        uiInfo.title.text = titleString;
                        uiInfo.title.color = Color.white;
                        
                        uiInfo.value.text = valueString;
                        uiInfo.value.color = Color.white;

                        uiInfo.lockObject.SetActive(false);
                        uiInfo.message.gameObject.SetActive(false);

                        // The sprite defaults to "icon_up", so an equal equipped value also shows
                        // "icon_up". "icon_updown" is used only when the equipped value is higher.
                        var compareFileName ="icon_up";
                        if (cmpValue < prevStat[openInfo.statType])
                        {
                            compareFileName = "icon_up";
                        }
                        else if (cmpValue > prevStat[openInfo.statType])
                        {
                            compareFileName = "icon_updown";
                        }
                        // The flip is reset because rows are reused and the locked branch may have
                        // flipped this sprite earlier.
                        uiInfo.compare.flip = UIBasicSprite.Flip.Nothing;
                        uiInfo.compare.spriteName = compareFileName;
                        uiInfo.compare.color = Color.white;
                    }
                    else
                    {
                        var titleString = string.Empty;
                        var valueString = string.Empty;
                        Utility.GetStatNameAndValueToString(openInfo.statType, openInfo.statValue, out titleString, out valueString);
                        
                        uiInfo.title.text = titleString;
                        uiInfo.title.color = Color.gray;
                        
                        uiInfo.value.text = valueString;
                        uiInfo.value.color = Color.gray;

                        uiInfo.lockObject.SetActive(true);

                        uiInfo.message.gameObject.SetActive(true);
                        
                        // For grade 2 and above, the message names the required evolution grade in
                        // its color. Grade 1 or below uses the plain open message.
                        if(openInfo.grade > 1)
                        {
                            var gradeColor = Logic.Ride.GetTexGradeColor(openInfo.grade);
                            var gradeString = string.Format("[{0}]{1}[-]", gradeColor, Logic.Ride.GetGradeName(openInfo.grade));
                            uiInfo.message.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_EQUIP_STAT_EVOLUTION_MESSAGE, gradeString);
                        }
                        else
                        {
                            uiInfo.message.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_EQUIP_STAT_OPEN_MESSAGE);
                        }
                        
                        // Locked rows always use "icon_updown". It is flipped vertically when this
                        // stat beats the equipped value, unflipped when it is lower, and left with
                        // its previous flip when the two are equal.
                        var compareFileName = "icon_updown";
                        if (cmpValue < openInfo.statValue)
                        {
                            uiInfo.compare.flip = UIBasicSprite.Flip.Vertically;
                        }
                        else if (cmpValue > openInfo.statValue)
                        {
                            uiInfo.compare.flip = UIBasicSprite.Flip.Nothing;
                        }
                        uiInfo.compare.spriteName = compareFileName;
                        uiInfo.compare.color = Utility.hexToColor("484848");
                    }
                }
            }

            if (null != _table)
            {
                // The table is repositioned because rows were shown or hidden above.
                _table.Reposition();
            }
        }

        private void _Close()
        {
            gameObject.SetActive(false);
        }
    }
}
