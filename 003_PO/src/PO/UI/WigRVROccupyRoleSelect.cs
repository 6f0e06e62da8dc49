/*
 * Role selection window for an occupy mode. Awake builds one item per role value 1 to 4 from a
 * prefab under a grid, with per-role maximum counts, and keys them by role in a dictionary. Open
 * sets the title by OpenType, shows the window and pauses alarm popups; Close hides it and resumes
 * them. SetRoleFocus records the focused role, and the OK button hands that role and whether its
 * item is full to the static ClickOkButtonCallback. The OK label and its disabled look depend on
 * the open type, on whether the focused item is selected, and on the cooldown flag.
 */
using System;
using System.Collections.Generic;
using Comparer = PO.Comparer;

namespace PO.UI
{
    using Shared;
    using UnityEngine;

    public class WigRVROccupyRoleSelect : Widget
    {
        public enum OpenType
        {
            FirstSelect,   // 첫 선택
            ChangeRole       // 역할 교체
        }

        [SerializeField] private GameObject _prefabRoleSelectItem = null;
        [SerializeField] private UIGrid _itemGrid = null;
        [SerializeField] private GameObject _okButton = null;
        [SerializeField] private UILabel _okButtonLabel = null;
        [SerializeField] private UILabel _title = null;
        [SerializeField] private GameObject _toolTip = null;
        [SerializeField] private Transform _toolTipContainer = null;
        [SerializeField] private UILabel _toopTipName = null;
        [SerializeField] private UILabel _toopTipDesc = null;
        [SerializeField] private GameObject _backGround = null;

        /// <summary>
        /// Set by outside code; only this class can read it.
        /// </summary>
        public static Action<Occupy_Role, bool> ClickOkButtonCallback { private get; set; }
        /// <summary>
        /// Holds exactly the four items built in Awake, keyed by role values 1 to 4.
        /// </summary>
        private Dictionary<Occupy_Role, RVROccupyRoleSelectItem> _itemList = new Dictionary<Occupy_Role, RVROccupyRoleSelectItem>(Comparer.OccupyRoleComparer.Instance);
        /// <summary>
        /// Starts true, so until SetCoolTime(false) the OK button looks disabled unless the focused
        /// role's item is selected.
        /// </summary>
        private bool _isCooltime = true;
        private Shared.Occupy_Role _focusedRoleType;
        /// <summary>
        /// Chooses which OK label text _RefreshOkButton shows.
        /// </summary>
        private OpenType _OpenType;

        public WigRVROccupyRoleSelect() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // A fixed panel depth sets this window's draw order against other panels.
            GetComponent<UIPanel>().depth = 780;

            ButtonHandler button = ButtonHandler.Click(_backGround);
            button.UseOffset = false;

            // Indexed 0 to 3 for role values 1 to 4, unlike the array in SetRoleCount, which has a
            // leading slot.
            int[] maxCount = { SharedConstants.RVR_OCCUPY_ROLE_TANKER_MAX_COUNT,
                                           SharedConstants.RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT,
                                           SharedConstants.RVR_OCCUPY_ROLE_HEALER_MAX_COUNT,
                                           SharedConstants.RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT };

            _toolTip.gameObject.SetActive(false);

            for (int idx = 0; idx < 4; idx++)
            {
                GameObject item = Instantiate(_prefabRoleSelectItem);

                RVROccupyRoleSelectItem component = item.GetComponent<RVROccupyRoleSelectItem>();
                // The role value is idx + 1, so the items cover role values 1 through 4 only.
                component.Init((Occupy_Role)(idx + 1), this);
                // Counts start at zero until SetRoleCount supplies real numbers.
                component.SetRoleCount(0, maxCount[idx]);

                _itemList.Add((Occupy_Role)(idx + 1), component);

                _itemGrid.gameObject.AddChild(item);
            }

            // The template is hidden once its copies exist, so it does not show among them.
            _prefabRoleSelectItem.SetActive(false);
            _itemGrid.Reposition();

            ButtonHandler button2 = ButtonHandler.Click(_okButton, (ButtonHandler e) => _ClickOkButton());
            button2.IsDisableColor = true;

            ButtonHandler.Click(_toolTip, (ButtonHandler e) => _toolTip.gameObject.SetActive(false));
            // The window starts hidden; Open shows it.
            gameObject.SetActive(false);
        }

        public void Open(OpenType type)
        {
            _OpenType = type;
            switch (type)
            {
                case OpenType.FirstSelect:
                    _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_ROLE_FIRST_SELECT_TITLE);
                    break;
                case OpenType.ChangeRole:
                    _title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_ROLE_SELECT_TITLE);
                    break;
            }
            gameObject.SetActive(true);
            _RefreshOkButton();
            // Alarm popups stay paused while the window is open, and Close resumes them, so the
            // two calls must come in pairs.
            Singleton<Manager>.Instance.AlarmPopupManager.Pause();
        }

        public void Close()
        {
            gameObject.SetActive(false);
            Singleton<Manager>.Instance.HideShield();
            Singleton<Manager>.Instance.AlarmPopupManager.Resume();
        }

        private void _ClickOkButton()
        {
            // With no role focused, a system message is pushed and the callback is not called.
            if (_focusedRoleType == Occupy_Role.OR_NONE)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100668);
                return;
            }

            if (ClickOkButtonCallback != null)
            {
                RVROccupyRoleSelectItem item = _itemList[_focusedRoleType]; 
                // The second argument tells the callback whether the focused role's item reports
                // itself as full.
                ClickOkButtonCallback(_focusedRoleType, item.IsSelectedFull());
            }
        }

        public void SetRoleFocus(Occupy_Role roleType)
        {
            _focusedRoleType = roleType;
            // Every item's focus flag is set, true only for the item whose role matches.
            for (int type = 1; type < 5; type++)
            {
                RVROccupyRoleSelectItem item = _itemList[(Occupy_Role)type];
                item.SetFocus(roleType == item.GetRoleType());
            }
            _RefreshOkButton();
        }

        private void _RefreshOkButton()
        {
            bool isSelect = false;
            // ContainsKey covers the case where no item matches the focused role, such as before
            // any focus; isSelect then stays false.
            if (_itemList.ContainsKey(_focusedRoleType) == true)
                isSelect = _itemList[_focusedRoleType].IsSeleted();

            if (_OpenType == OpenType.FirstSelect)
            {
                _okButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_ROLE_SELECT);
            }
            else if (_OpenType == OpenType.ChangeRole)
            {
                // When changing role, the label reads keep if the focused role's item is the
                // selected one and change otherwise.
                if (isSelect)
                {
                    _okButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_ROLE_KEEP);
                }
                else
                {
                    _okButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_ROLE_CHANGE);
                }
            }

            // The OK button looks enabled when the focused item is selected or the cooldown is
            // over. For example, in ChangeRole during cooldown, focusing a different role gives
            // the disabled look.
            if (isSelect || _isCooltime == false)
            {
                _okButton.GetComponent<ButtonHandler>().IsDisableColor = false;
            }
            else
            {
                _okButton.GetComponent<ButtonHandler>().IsDisableColor = true;
            }
        }

        public void SetRoleSelect(Occupy_Role roleType)
        {
            for (int type = 1; type < 5; type++)
            {
                RVROccupyRoleSelectItem item = _itemList[(Occupy_Role)type];
                // Grays only the item whose role matches roleType.
                item.SetGray(roleType == item.GetRoleType());
            }
        }

        public void SetRoleEmblem(int unitIdx, Occupy_Role roleType)
        {
            string path = string.Empty;

            // Maps a role to its emblem path; OR_NONE returns with no update, and an unlisted role
            // goes on with the empty path.
            switch (roleType)
            {
                case Occupy_Role.OR_Defend:     path = "Occupy/ETC_Occupy_Charge_s";  break;
                case Occupy_Role.OR_Attack:     path = "Occupy/ETC_Occupy_Attack_s";  break;
                case Occupy_Role.OR_Medic:      path = "Occupy/ETC_Occupy_Heal_s";    break;
                case Occupy_Role.OR_Support:    path = "Occupy/ETC_Occupy_Support_s"; break;
                case Occupy_Role.OR_NONE:       return;
                default:                                                              break;
            }

            UnitRef UnitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
            // The label icon is updated only when the unit reference is valid.
            if (Ref.check(UnitRef))
            {
                var targetUnitLabel = UnitRef.@get().GetUnitTagIdx();
                Singleton<Manager>.Instance.UnitLabelManager.UpdateIcon(targetUnitLabel, IconType.RVRRole, path);
            }
        }

        public void SetCoolTime(bool isCooltime)
        {
            _isCooltime = isCooltime;
            _RefreshOkButton();
        }

        public void SetRoleCount(List<Shared.Occupy_RoleInfo> info_list)
        {
            // Counts players per role value; each eRole must lie in 0 to 4 to index this array.
            // For example, roles [1, 1, 3] give counts {0, 2, 0, 1, 0}.
            int[] curRoleCount = new int[5];

            for (int i = 0; i < info_list.Count; i++)
            {
                Shared.Occupy_RoleInfo roleInfo = info_list[i];
                curRoleCount[(int)roleInfo.eRole]++;
            }

            // The leading 0 lets the index match the role value directly.
            int[] maxCount = { 0, SharedConstants.RVR_OCCUPY_ROLE_TANKER_MAX_COUNT,
                                         SharedConstants.RVR_OCCUPY_ROLE_ATTACKER_MAX_COUNT,
                                         SharedConstants.RVR_OCCUPY_ROLE_HEALER_MAX_COUNT,
                                         SharedConstants.RVR_OCCUPY_ROLE_SUPPORTER_MAX_COUNT };

            for (int type = 1; type < 5; type++)
            {
                RVROccupyRoleSelectItem item = _itemList[(Occupy_Role)type];
                item.SetRoleCount(curRoleCount[type], maxCount[type]);
            }
        }

        public void ShowTooltip(string title, string desc, Vector3 localPos)
        {
            _toopTipName.text = title;
            _toopTipDesc.text = desc;
            // The tooltip is placed within its container at the given local position; clicking it
            // hides it again, per the handler set in Awake.
            _toolTipContainer.localPosition = localPos;
            _toolTip.gameObject.SetActive(true);
        }
    }
}
