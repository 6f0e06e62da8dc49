/*
 * Shows one raid boss event as a reusable scroll-view cell. UpdateData binds a BossEventInfo and
 * fills in the name, level text, portrait and badge from monster data. On each update call, the
 * cell turns on its focus image when its event is the one WinFieldRaidInfo reports as selected,
 * and re-tints the icon and badge when the event's state changes. A click passes the event's
 * BossEventID to the static ClickItemCallback, which every instance shares.
 */
using System;
using System.Text;
using UnityEngine;

namespace PO.UI
{
    public class FieldRaidInfoItem : UIReuseScrollViewCell
    {
        /// <summary>
        /// Static, so one assignment serves every cell; only this class can read it, and clicks are
        /// dropped while it is null.
        /// </summary>
        public static Action<int> ClickItemCallback { private get; set; }

        [SerializeField]
        private UILabel _name;
        [SerializeField]
        private UILabel _level;
        [SerializeField]
        private GameObject _focusEffect;
        [SerializeField]
        private UITexture _monsterIcon;
        [SerializeField]
        private BadgeItem _badge;

        private BossEventInfo _info;
        /// <summary>
        /// Last EventState seen by update. It starts at the enum's default, so the first call acts
        /// only if the bound event's state differs from that default.
        /// </summary>
        private Shared.BossEventState _prev_state;

        public FieldRaidInfoItem()
            : base(PO.UpdateType.Update)
        {
        }

        void Awake()
        {
            // Each reference falls back to a lookup by child name when it is not set in the
            // inspector; _badge has no fallback and must be assigned.
            if(_name == null)
                _name = Utility.findChildComponent<UILabel>(gameObject, "Name");


            if (_level == null)
                _level = Utility.findChildComponent<UILabel>(gameObject, "Level");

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
            // Selection is compared by reference, so focus follows the exact object the window
            // holds.
            BossEventInfo select_info = SingletonMB<World>.Instance.getMainUI().GetWindow<WinFieldRaidInfo>(WinID.FieldRaidInfo).GetSelectedRaidInfo();

            if (_info == select_info)
            {
                _focusEffect.SetActive(true);
            }
            else
            {
                _focusEffect.SetActive(false);
            }

            // Acting only on a state change keeps the badge lookup and icon tint from running on
            // every call. An Open event gets a colored icon and a fresh badge; any other state
            // gets a gray icon and a hidden badge.
            if (_prev_state != _info.EventState)
            {
                _prev_state = _info.EventState;

                if (_info.EventState == Shared.BossEventState.Open)
                {
                    _monsterIcon.SetGray(false);

                    _refreshBadge();
                }
                else
                {
                    _monsterIcon.SetGray(true);
                    _badge.SetBadge(BadgeState.Hide);
                }
            }
        }

        public override void UpdateData(IReuseCellData cellData)
        {
            // The cast yields null for any other cell data type, so this cell must only be given
            // FieldRaidInfoCellData.
            FieldRaidInfoCellData item_data = cellData as FieldRaidInfoCellData;

            _info = item_data.Info;

            PParam3.PParamData_One.Data_Monster monster_pparam = PParam.Instance.GetData_Monster(_info.MonsterPParamID);

            // The name comes from the Monster string table, column 0, keyed by the monster's
            // pparam ID.
            _name.text = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monster_pparam.ID);
            _level.text = string.Format(StringTable.GetString(300500), monster_pparam.Level);

            if (item_data.Info.EventType == PParam3.PParamData_One.BossEventType.BET_FIELD_RAID)
            {
                string face_portrait = item_data.Info.PParamData.AlramPortrait;

                if (string.IsNullOrEmpty(face_portrait))
                {
                    _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Face/Portrait_boss");
                }
                else
                {
                    _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(face_portrait);
                }
            }
            else if (item_data.Info.EventType == PParam3.PParamData_One.BossEventType.BET_FIELD_UNIONRAID)
            {
                // For union raids the portrait follows faction relation and alliance: a friendly
                // boss shows Portrait_arkend for an Arkand player and Portrait_belzabub otherwise,
                // and an enemy boss swaps them. Other relations or event types leave the texture
                // from the cell's previous use.
                PParam3.PParamData_One.FactionRelationType type = Target.checkRelationExceptSameUnit(Account.Instance.CurrentFactionType, (PParam3.PParamData_One.FactionGroupType)monster_pparam.Faction);

                if (type == PParam3.PParamData_One.FactionRelationType.FRT_Friendly)
                {
                    if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                    {
                        _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Face/Portrait_arkend");
                    }
                    else
                    {
                        _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Face/Portrait_belzabub");
                    }
                }
                else if (type == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                {
                    if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                    {
                        _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Face/Portrait_belzabub");
                    }
                    else
                    {
                        _monsterIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon("Face/Portrait_arkend");
                    }
                }
            }

            _refreshBadge();
        }

        void _ClickItem()
        {
            if (ClickItemCallback != null)
                ClickItemCallback(_info.BossEventID);
        }

        private void _refreshBadge()
        {
            // The badge shows New only when the manager returns an entry with a nonzero EventID
            // that is active; EventID 0 is treated as no entry.
            BadgeManager.EventData data = BadgeManager.GetEvents(_info.BossEventID);
            _badge.SetBadge((data.EventID != 0) && data.Active == true ? BadgeState.New : BadgeState.Hide);
        }

    }
}
