/*
 * Implements a world-map button whose target map depends on the account's current alliance. MapID
 * returns the Arkand or Belzabue id set in the inspector, or 0 for any other alliance. Awake fills
 * the label from the map string table. setCurrent colors the label by whether the given map is
 * this button's map. A click starts a field change to MapID unless the world is already on that
 * map.
 */
using PO;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    public class WorldMapButton : MonoBehaviour
    {
        [SerializeField]
        private UILabel nameLabel = null;

        [SerializeField]
        private PParamData_One._ID_Map arkandMapID = PParamData_One._ID_Map.WM_Grass_01;
        [SerializeField]
        private PParamData_One._ID_Map belzabueMapID = PParamData_One._ID_Map.WM_B_Grass_01;

        /// <summary>
        /// Re-evaluated on each read, so setCurrent and OnClick use the alliance at call time,
        /// while the label keeps the one from Awake.
        /// </summary>
        public PParamData_One._ID_Map MapID
        {
            get
            {
                if(Account.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    return arkandMapID;
                }
                else if(Account.Instance.CurrentAlliance == AllianceType.Belzabue)
                {
                    return belzabueMapID;
                }
                return 0;
            }
        }

        // Use this for initialization
        void Awake()
        {
            // The label comes from the Map string table, indexed by the map id, so it uses the alliance
            // at the time of Awake.
            nameLabel.text = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, (int)MapID);
        }

        public void setCurrent(PParamData_One._ID_Map map_id)
        {
            // The first color marks this button as the given current map; any other map gets the
            // second color.
            if(MapID == map_id)
            {
                nameLabel.color = Utility.hexToColor("BDFF90FF");
            }
            else
            {
                nameLabel.color = Utility.hexToColor("FED9ACFF");
            }
        }

        void OnClick()
        {
            // The current map resource id is compared with MapID as an int; if they are equal the
            // player is already there and the click does nothing.
            if(World.Instance.CurrentMapResourceID == (int)MapID)
            {
                return;
            }

            // The field change is requested with an empty string as its second argument.
            Map.prepareChangeField(MapID, string.Empty);
        }
    }
}
