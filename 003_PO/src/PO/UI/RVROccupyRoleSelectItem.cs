/*
 * Fills one role card in an occupy-battle role selection. For each Occupy_Role, Init picks the
 * card title, the role icon, two buff skills with their icons, and the role title and description
 * from the string table. A click on the card asks the parent WigRVROccupyRoleSelect to focus this
 * role. A click on either buff button asks the parent to show a tooltip built from that skill's
 * name and description. The parent then drives the card through SetRoleCount, SetFocus and
 * SetGray, and reads it back through GetRoleType, IsSelectedFull and IsSeleted.
 */
using UnityEngine;
using Shared;
using _ID_Skill = PParam3.PParamData_One._ID_Skill;
using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;
using PParamData_One = PParam3.PParamData_One;

namespace PO.UI
{
    public class RVROccupyRoleSelectItem : MonoBehaviour
    {
        [SerializeField] private UILabel _title = null;
        [SerializeField] private UILabel _roleSelectedCount = null;
        [SerializeField] private UITexture _roleIcon = null;

        [SerializeField] private GameObject _buffButton_1 = null;
        [SerializeField] private GameObject _buffButton_2 = null;
        [SerializeField] private UITexture _buffIcon_1 = null;
        [SerializeField] private UITexture _buffIcon_2 = null;

        [SerializeField] private GameObject _selectedImg = null;
        [SerializeField] private UILabel _roleTitle = null;
        [SerializeField] private UILabel _roleDesc = null;

        /// <summary>
        /// Set only by Init; the click handlers and the tooltip position read it.
        /// </summary>
        private Occupy_Role _roleType;
        private WigRVROccupyRoleSelect _parent;
        
        private _ID_Skill _skillId_1;
        private _ID_Skill _skillId_2;

        /// <summary>
        /// True when the last SetRoleCount had current equal to max.
        /// </summary>
        private bool _isRoleFull;
        /// <summary>
        /// Set by SetGray as the inverse of its argument; IsSeleted reports the opposite.
        /// </summary>
        private bool _gray;

        private void Awake()
        {
            _selectedImg.SetActive(false);

            // The handlers read _parent, _roleType and the skill IDs when clicked, not when
            // registered, so Init must run before the first click.
            ButtonHandler.Click(gameObject, (e) => {
                _parent.SetRoleFocus(_roleType);
            });

            ButtonHandler.Click(_buffButton_1, (e) => 
            {
                _ClickBuffToolTip(_skillId_1);
            });

            ButtonHandler.Click(_buffButton_2, (e) =>
            {
                _ClickBuffToolTip(_skillId_2);
            });
        }

        /** 원정 인원 배치 직업 1개 요소 초기화 */
        public void Init(Occupy_Role roleType, WigRVROccupyRoleSelect parent)
        {
            _roleType = roleType;
            _parent = parent;

            // A role outside the four cases leaves every label, icon and skill ID unchanged.
            switch(_roleType)
            {
                case Occupy_Role.OR_Defend:
                    {
                        _title.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_TANKER);
                        _roleIcon.mainTexture = ResourceManager.Instance.GetIcon("Occupy/ETC_Occupy_Charge");

                        // Each role binds two buff skills. The two buff buttons pass these IDs to
                        // the tooltip, and their icons come from the skill data.
                        _skillId_1 = _ID_Skill.SKILL_RVR_Occupy_Veteran;
                        _skillId_2 = _ID_Skill.SKILL_RVR_Occupy_Pride;
                        _SetBuffIcon(_buffIcon_1, _skillId_1);
                        _SetBuffIcon(_buffIcon_2, _skillId_2);

                        _roleTitle.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_TANKER_TITLE);
                        _roleDesc.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_TANKER_DESC);
                        break;
                    }
                case Occupy_Role.OR_Attack:
                    {
                        _title.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_ATTACKER);
                        _roleIcon.mainTexture = ResourceManager.Instance.GetIcon("Occupy/ETC_Occupy_Attack");

                        _skillId_1 = _ID_Skill.SKILL_RVR_Occupy_Ruthless;
                        _skillId_2 = _ID_Skill.SKILL_RVR_Occupy_Pursuer;
                        _SetBuffIcon(_buffIcon_1, _skillId_1);
                        _SetBuffIcon(_buffIcon_2, _skillId_2);

                        _roleTitle.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_ATTACKER_TITLE);
                        _roleDesc.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_ATTACKER_DESC);
                        break;
                    }
                case Occupy_Role.OR_Medic:
                    {
                        _title.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_HEALER);
                        _roleIcon.mainTexture = ResourceManager.Instance.GetIcon("Occupy/ETC_Occupy_Heal");

                        _skillId_1 = _ID_Skill.SKILL_RVR_Occupy_Recycle;
                        _skillId_2 = _ID_Skill.SKILL_RVR_Occupy_WeaknessDetection;
                        _SetBuffIcon(_buffIcon_1, _skillId_1);
                        _SetBuffIcon(_buffIcon_2, _skillId_2);

                        _roleTitle.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_HEALER_TITLE);
                        _roleDesc.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_HEALER_DESC);
                        break;
                    }
                case Occupy_Role.OR_Support:
                    {
                        _title.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_SUPPORTER);
                        _roleIcon.mainTexture = ResourceManager.Instance.GetIcon("Occupy/ETC_Occupy_Support");

                        _skillId_1 = _ID_Skill.SKILL_RVR_Occupy_TemporaryRepair;
                        _skillId_2 = _ID_Skill.SKILL_RVR_Occupy_Diligent;
                        _SetBuffIcon(_buffIcon_1, _skillId_1);
                        _SetBuffIcon(_buffIcon_2, _skillId_2);

                        _roleTitle.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_SUPPORTER_TITLE);
                        _roleDesc.text = StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_SUPPORTER_DESC);
                        break;
                    }
            }
        }

        private void _SetBuffIcon(UITexture uiTexture, _ID_Skill skillId)
        {
            // The icon name comes from the skill data row looked up by skill ID.
            PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill((int)skillId);
            uiTexture.mainTexture = ResourceManager.Instance.GetIcon(skillData.Icon);
        }

        private void _ClickBuffToolTip(_ID_Skill id)
        {
            // Name and description are looked up by skill table, column and skill ID.
            string title = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, (int)id);
            string desc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, (int)id);

            Vector3 pos = Vector3.zero;

            // The tooltip position depends only on the role: four columns at x -460, -154, 154 and
            // 460, all at y -150. An unlisted role gets the origin.
            switch(_roleType)
            {
                case Occupy_Role.OR_Defend:
                    {
                        pos = new Vector3(-460f, -150f, 0f); 
                        break;
                    }
                case Occupy_Role.OR_Attack:
                    {
                        pos = new Vector3(-154f, -150f, 0f);
                        break;
                    }
                case Occupy_Role.OR_Medic:
                    {
                        pos = new Vector3(154f, -150f, 0f);
                        break;
                    }
                case Occupy_Role.OR_Support:
                    {
                        pos = new Vector3(460f, -150f, 0f);
                        break;
                    }
            }

            _parent.ShowTooltip(title, desc, pos);
        }

        public void SetRoleCount(int curr, int max)
        {
            if (null != _roleSelectedCount)
            {
                // Example: 2 of 3 shows [2 / 3] in orange, and 3 of 3 turns red and marks the role
                // full.
                _roleSelectedCount.text = string.Format("[{0} / {1}]", curr, max);
            }
            else
            {
                // Without the label, nothing else updates, including the full flag.
                Logger.error("_roleSelectedCount 라벨이 null 이라니..");
                return;
            }

            // Exact equality is required, so a count above max does not mark the role full.
            _isRoleFull = (curr == max);

            if (_isRoleFull)
            {
                _roleSelectedCount.color = Color.red;
            }
            else
            {
                // Orange, RGB 240, 161, 69, for a role that still has room.
                _roleSelectedCount.color = new Color32(240, 161, 69, 255);
            }
        }

        public void SetFocus(bool focus)
        {
            _selectedImg.SetActive(focus);
        }

        public void SetGray(bool selected)
        {
            // The argument is the selected state, so false greys the role icon and both buff
            // icons.
            _gray = !selected;
            _roleIcon.SetGray(_gray);
            _buffIcon_1.SetGray(_gray);
            _buffIcon_2.SetGray(_gray);
        }

        public Occupy_Role GetRoleType()
        {
            return _roleType;
        }

        public bool IsSelectedFull()
        {
            return _isRoleFull;
        }

        /// <summary>
        /// True until SetGray(false) is called, since _gray starts false.
        /// </summary>
        public bool IsSeleted()
        {
            return !_gray;
        }
    }
}
