/*
 * Drives one skill icon in the lobby skill window, either in the skill list or as a quick slot.
 * Setup stores the skill id, quick slot flag and lock flag, writes level text, icon and edge, then
 * switches to the locked or unlocked look. OnTouch updates the shared ActiveSkill state (shown
 * info, info id, selected skill) and calls SelectCallback; on a quick slot, a tap while another
 * unlocked skill of the same learn type is selected swaps them through
 * ActiveSkill.ChangeSkillSlot.
 */
using System;
using UnityEngine;
using PParam3;
using PO.Logic;
using static PParam3.PParamData_One;
namespace PO.UI {

    public class SkillListItem : MonoBehaviour {
        [SerializeField]
        private UITexture _icon;
        [SerializeField]
        private UILabel _learnlevel;
        [SerializeField]
        private UILabel _currentlevel;
        [SerializeField]
        private GameObject _lock;
        [SerializeField]
        private GameObject _select;
        [SerializeField]
        private GameObject _edge;
        [SerializeField]
        private GameObject _equipIcon;
        [SerializeField]
        private BadgeItem _badge;

        private readonly string FX_LEVELUP = "FX/Prefabs/FXUI/FX_UI_Skill_Active_LevelUp";

        PParamData_One._ID_Skill _skillID;

        bool _isQuickSlot;    // 퀵슬롯 용도
        bool _isLock = true;
        bool _isSelect;

        /// <summary>
        /// Called with the tapped id when a tap selects or shows info, not when it swaps quick
        /// slots; may be null.
        /// </summary>
        public Action<_ID_Skill> SelectCallback;

        private GameObject _fx_levelUp;

        void Awake() {
            // Runs before the click handler is registered, so the cell starts with every marker
            // hidden, no skill and the lock flag set.
            _clear();

            ButtonHandler.Click(gameObject, OnTouch);
        }

        void OnDisable() {
            // Hiding the effect here keeps it from still showing when the cell is enabled again.
            if (_fx_levelUp != null) {
                _fx_levelUp.SetActive(false);
            }
        }

        void _clear() {
            _skillID = (_ID_Skill)0;
            _isQuickSlot = false;
            _isLock = true;
            _isSelect = false;

            _learnlevel.text = string.Empty;
            _learnlevel.gameObject.SetActive(false);
            _currentlevel.text = string.Empty;
            _currentlevel.gameObject.SetActive(false);
            _lock.SetActive(false);
            _select.SetActive(false);
            _edge.SetActive(false);
            _equipIcon.SetActive(false);
        }

        public void Setup(_ID_Skill skillId, string icon, int point, int bonusPoint, bool edge, bool isLock, bool isQuickSlot = false) {
            _skillID = skillId;
            _isQuickSlot = isQuickSlot;
            _isLock = isLock;
            // SetPoint only writes text and color; the Lock or Unlock call below decides which
            // level label is visible.
            SetPoint(point, bonusPoint);

            Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(icon);
            _icon.mainTexture = tex;

            _edge.SetActive(edge);

            if(_isLock) {
                Lock();
            } else {
                Unlock();
            }
        }

        void OnTouch(ButtonHandler touched) {
            if(_skillID == _ID_Skill.NONE) {
                return;
            }

            if(!_isQuickSlot) {
                // In the plain list SkillInfoID is set after SelectCallback runs, so the callback
                // still sees the earlier id; a locked skill clears the selection, so quick slot
                // taps then take the plain selection branch instead of swapping.
                ActiveSkill.SkillInfoSetting(_skillID);

                if(SelectCallback != null) {
                    SelectCallback(_skillID);
                }

                ActiveSkill.SkillInfoID = _skillID;

                if(_isLock) {
                    ActiveSkill.SelectedSkillID = (_ID_Skill)0;
                } else {
                    ActiveSkill.SelectedSkillID = _skillID;
                }

                return;
            }

            // 로비 스킬창의 퀵슬롯 클릭 처리
            {
                PParamData_One.SkillLearnType slotType = SkillLearnData.CurrentData.getSkillType(_skillID);
                // SelectedType stays SLT_None when nothing is selected.
                PParamData_One.SkillLearnType SelectedType = PParamData_One.SkillLearnType.SLT_None;

                if(ActiveSkill.SelectedSkillID != _ID_Skill.NONE) {
                    SelectedType = SkillLearnData.CurrentData.getSkillType(ActiveSkill.SelectedSkillID);
                }


                // Any of these three cases makes the tap a plain selection of this quick slot;
                // only a different selected skill of the same learn type reaches the swap code.
                // Here SkillInfoID is set only when a callback exists.
                if(ActiveSkill.SelectedSkillID == (_ID_Skill)0 ||
                    slotType != SelectedType ||
                    ActiveSkill.SelectedSkillID == _skillID) {

                    // 아무것도 선택이 없거나 슬롯타입이 다르거나 같은 아이템 선택시, info tooltip 갱신후 선택으로 저장
                    ActiveSkill.SkillInfoSetting(_skillID);
                    if(SelectCallback != null) {
                        ActiveSkill.SkillInfoID = _skillID;
                        SelectCallback(_skillID);
                    }

                    if(_isLock) {
                        ActiveSkill.SelectedSkillID = (_ID_Skill)0;
                    } else {
                        ActiveSkill.SelectedSkillID = _skillID;
                    }

                    return;
                } 

                // A locked quick slot cannot take the selected skill, so it shows its own info and
                // drops the selection.
                if(_isLock) {
                    // 잠겨 있는 아이템
                    ActiveSkill.SkillInfoSetting(_skillID);
                    if(SelectCallback != null) {
                        SelectCallback(_skillID);
                    }

                    ActiveSkill.SkillInfoID = _skillID;
                    ActiveSkill.SelectedSkillID = (_ID_Skill)0;
                }
                else {
                    // 체인지 슬롯, 보조스킬을 착용하고 있을때 에러 메시지 추가
                    PO.Skill.PropertyContainer heroPropertyCon = SingletonMB<World>.Instance.getSkillPropertyContainer((_ID_Hero)0);
                    if(heroPropertyCon == null)
                        return;

                    // While UseableSecondarySkill(false) is true the swap is refused and system
                    // message 319662 is pushed instead.
                    if(heroPropertyCon.UseableSecondarySkill(false)) {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(319662);
                        return;
                    }

                    // 퀵슬롯 아이템 바꾸기
                    {
                        // Example: with unlocked skill A of type T selected, tapping a quick slot
                        // holding B of type T calls ChangeSkillSlot(T, A, B).
                        ActiveSkill.ChangeSkillSlot(SelectedType, ActiveSkill.SelectedSkillID, _skillID);
                    }
                }
            }
        }


        public void RefreshIconBySKillID() {
            Data_Skill d = PParam.Instance.GetData_Skill((int)_skillID);
            Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(d.Icon);
            _icon.mainTexture = tex;
        }

        public void SetPoint(int level, int bonusLevel) {
            // The shown level is the sum, green when any bonus is included; level 3 with bonus 2
            // fills the format with 5 in green.
            if(bonusLevel > 0) {
                _currentlevel.color = Color.green;
            } else {
                _currentlevel.color = Color.white;
            }

            string format = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 14973);
            _currentlevel.text = string.Format(format, level + bonusLevel);
        }

        public void Lock() {
            int level = 0;
            // The learn level is taken from the first SkillLearnData entry with this skill id in
            // dictionary order, or 0 if none matches.
            foreach(var kv in PParam.Instance.GetAllData_SkillLearnData()) {
                if(kv.Value.SkillID == (int)_skillID) {
                    level = kv.Value.LearnLevel;
                    break;
                }
            }

            string format = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 14973);
            _learnlevel.text = string.Format(format, level);

            // Only the learn level label is activated here; the current level label is turned on
            // only by Unlock.
            _learnlevel.gameObject.SetActive(true);
            _lock.SetActive(true);
        }

        public void Unlock() {
            _lock.SetActive(false);

            _learnlevel.gameObject.SetActive(false);
            _currentlevel.gameObject.SetActive(true);
        }

        public void Selected(bool active) {
            _isSelect = active;
            _select.SetActive(active);
        }

        public void SetEdge(bool active) {
            if(_edge == null)
                return;

            _edge.SetActive(active);
        }

        public void SetEquip(bool equip) {
            if(_equipIcon == null)
                return;

            _equipIcon.SetActive(equip);
        }

        public bool IsSelect() {
            return _isSelect;
        }

        public _ID_Skill GetSkillID() {
            return _skillID;
        }

        public bool IsLock() {
            return _isLock;
        }

        public void ShowLevelupFX() {
            // Created once and kept; later calls deactivate and reactivate it so its on-enable
            // behaviour runs again.
            if (_fx_levelUp == null) {
                _fx_levelUp = FXUIHelper.GetFxUI(FX_LEVELUP, transform, _icon, 0, 1);
            } else {
                _fx_levelUp.SetActive(false);
                _fx_levelUp.SetActive(true);
            }
        }

        public void SetBadge(BadgeState state) {
            if(_badge != null) {
                _badge.SetBadge(state);
            }
        }
    }




}
