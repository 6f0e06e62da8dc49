/*
 * Shows one raid dungeon as a reusable scroll-view cell. UpdateData binds the dungeon data and ID
 * and fills in the name, portal-map location and texture. On each update call, the cell focuses
 * and un-grays itself when its dungeon is the one WinFieldRaidInfo reports as selected, then hides
 * itself for certain party-raid dungeons. A click passes the dungeon data's ID to the static
 * ClickItemCallback, which all instances share.
 */
using System;
using System.Text;
using UnityEngine;

namespace PO.UI
{
    public class RaidDungeonInfoItem : UIReuseScrollViewCell
    {
        public static Action<int> ClickItemCallback { private get; set; }

        [SerializeField]
        private UILabel _name;
        [SerializeField]
        private UILabel _location;
        [SerializeField]
        private GameObject _focusEffect;
        [SerializeField]
        private UITexture _monsterIcon;

        /// <summary>
        /// Comes from the cell data separately from _info and is used only to decide hiding.
        /// </summary>
        private int _dungeonID;
        private PParam3.PParamData_One.Data_DungeonInfo _info;

        public RaidDungeonInfoItem()
            : base(PO.UpdateType.Update)
        {
        }

        void Awake()
        {
            if (_name == null)
                _name = Utility.findChildComponent<UILabel>(gameObject, "Name");

            if (_location == null)
                _location = Utility.findChildComponent<UILabel>(gameObject, "LoacationName");

            if (_focusEffect == null)
                _focusEffect = Utility.findChild(gameObject, "FocusImage");

            if (_monsterIcon == null)
                _monsterIcon = Utility.findChildComponent<UITexture>(gameObject, "IconTexture");

            ButtonHandler.Click(gameObject, e =>
            {
                _ClickItem();
            }).UseOffset = false;

            _focusEffect.SetActive(false);
            _monsterIcon.SetGray(true);
        }

        public override void update(float elapsed_time)
        {
            PParam3.PParamData_One.Data_DungeonInfo select_info = SingletonMB<World>.Instance.getMainUI().GetWindow<WinFieldRaidInfo>(WinID.FieldRaidInfo).GetSelectedDungeonInfo();

            // Reference comparison; unlike the field raid cell, the icon tint here follows
            // selection rather than event state.
            if (_info == select_info)
            {
                _focusEffect.SetActive(true);
                _monsterIcon.SetGray(false);
            }
            else
            {
                _focusEffect.SetActive(false);
                _monsterIcon.SetGray(true);
            }

            _SetHideContentPartyRaidStep();
        }

        public override void UpdateData(IReuseCellData cellData)
        {
            RaidDungoenInfoCellData item_data = cellData as RaidDungoenInfoCellData;

            _info = item_data.Info;
            _dungeonID = item_data.DungeonID;
            _name.text = StringTable.GetString(_info.Name);

            // The location stays unchanged when the label is missing or no portal map is found for
            // the dungeon, so a reused cell can keep an older location.
            if (_location != null)
            {
                PParam3.PParamData_One.Data_Map mapPparamData = SingletonMB<World>.Instance.GetWorldLinkData().GetPortalMapByDungeonInfo(_info);

                if (mapPparamData != null)
                {
                    _location.text = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapPparamData.ID);
                }
            }

            if (_monsterIcon != null)
            {
                _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(_info.RepresentTexture);
            }
        }

        void _ClickItem()
        {
            if (ClickItemCallback != null)
                ClickItemCallback(_info.ID);
        }

        /// <summary>
        /// Three specific dungeon IDs are each paired with a content-hide entry. When that entry
        /// returns false, the cell's object is deactivated, and nothing in this class reactivates
        /// it; other IDs are never hidden here.
        /// </summary>
        void _SetHideContentPartyRaidStep()
        {
            if(_dungeonID == 812960)
            {
                if(!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_01))
                {
                    gameObject.SetActive(false);
                }
            }
            else if(_dungeonID == 871671)
            {
                if(!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_02))
                {
                    gameObject.SetActive(false);
                }
            }
            else if(_dungeonID == 871672)
            {
                if(!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_PartyRaid_03))
                {
                    gameObject.SetActive(false);
                }
            }
        }
    }
}
