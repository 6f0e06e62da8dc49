/*
 * Shows the active-skill picker as two fixed grids of skill items: eight slots for first-tier
 * skills and four for second-tier skills. Awake creates every slot from one prefab and routes each
 * slot's selection back to Selected, so the later calls only update existing items. Setup fills
 * the slots in learn-data order and locks skills the container has not learned; Refresh then
 * re-reads levels and decides whether the reset button is usable. The reset flow opens a cost
 * confirmation, checks the balance at the moment of confirming, and either requests the reset or
 * offers the currency shop. UpdateBadge walks both arrays to set per-item badges and collect ids
 * into lists owned by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PParam3;
using PO.Logic;
using PO.Skill;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigActiveSkillList : Widget
    {
        // first 는 1단,상위 스킬
        [SerializeField]
        private UIGrid _firstGrid;
        // second 는 2단, 최상위 스킬
        [SerializeField]
        private UIGrid _secondGrid;

        [SerializeField]
        private GameObject _resetButton;
        /// <summary>
        /// Kept so _reset can block the reset button while its confirmation box is open and unblock
        /// it when that box has finished closing.
        /// </summary>
        private ButtonHandler _resetButtonHandler;

        // 최대 8개 
        SkillListItem[] _firstSkillItem = new SkillListItem[8];
        // 최대 4개 
        SkillListItem[] _secondSkillItem = new SkillListItem[4];

        public WigActiveSkillList() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            _resetButtonHandler = ButtonHandler.Click(_resetButton, buttonHandler =>
            {
                _reset();
            });

            // 아이템 생성 및 초기화
            for (int i = 0; i < _firstSkillItem.Length; i++)
            {
                // Each slot takes its SkillListItem from the loaded prefab object, and that object
                // is parented under its grid; every slot of both tiers uses the same prefab.
                GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component", "UIPrefab_SkillItem") as GameObject;
                _firstSkillItem[i] = obj.GetComponent<SkillListItem>();

                _firstGrid.gameObject.AddChild(obj);

                // Every item reports a tap back to Selected, which highlights by skill id across
                // both grids, so only one skill appears selected at a time.
                _firstSkillItem[i].SelectCallback = Selected;
            }

            // Repositioned once, after all eight children are added, so the grid lays them out in
            // a single pass.
            _firstGrid.Reposition();

            // 아이템 생성 및 초기화
            for (int i = 0; i < _secondSkillItem.Length; i++)
            {
                GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component", "UIPrefab_SkillItem") as GameObject;
                _secondSkillItem[i] = obj.GetComponent<SkillListItem>();

                _secondGrid.gameObject.AddChild(obj);

                _secondSkillItem[i].SelectCallback = Selected;
            }

            _secondGrid.Reposition();
        }

        /// <summary>
        /// Relies on slot ids already set by Setup, because _refreshPoint looks up properties by
        /// each slot's current id. The reset button is enabled only if some learned first-tier
        /// skill is above level 1. For example, levels 1, 1, 3 enable it at the third skill, while
        /// all skills at level 1, or an empty list, leave it disabled.
        /// </summary>
        public void Refresh(PropertyContainer skillContainer)
        {
            _refreshPoint(skillContainer);

            List<_ID_Skill> first_skill_list = skillContainer.GetFirstSkillIDList();
            bool reset_button_active = false;
            for (int i = 0; i < first_skill_list.Count; ++i)
            {
                // Iterates the container's own learned list rather than the UI slots, so locked or
                // unfilled slots cannot affect the result.
                if (skillContainer.getProperty(first_skill_list[i]).getLevel() > 1)
                {
                    reset_button_active = true;
                    break;
                }
            }
            _enableResetBtn(reset_button_active);
        }

        void _enableResetBtn(bool active)
        {
            _resetButton.GetComponent<ButtonHandler>().IsEnabledWithColor = active;
        }

        void _reset()
        {
            PParamData_One.Data_ContentsCostInfo cost_info = PParam.Instance.GetData_ContentsCostInfo(23792);        // 스킬 초기화에 책정된 코인 소모

            // The box shows the cost in the currency derived from the row's CostType and
            // CostParam, and the same currency value is used for the balance check below.
            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
            var currency = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)cost_info.CostType, cost_info.CostParam);
            msgBox.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_RESET_FIRSTSKILL_TITLE));
            msgBox.init(currency, cost_info.CostAmount, StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_RESET_FIRSTSKILL_DESC), true);
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
            {
                // The balance is read when Yes is pressed, not when the box opens. Enough funds
                // send the reset request; otherwise a second Yes/No box offers to open the Dia
                // currency shop, and its No button does nothing.
                if (Account.Instance.CurrencyContainer.GetCurrency(currency) >= cost_info.CostAmount)
                {
                    ActiveSkill.ReqResetSkillLevel();
                }
                else
                {
                    MessageBox notiMsgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                    notiMsgBox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                    notiMsgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>        // 다이아 부족 시 처리
                    {
                        Shop.OpenCurrencyShop(CurrencyType.Dia);
                    });
                    notiMsgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
                }
            }
            );
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
            // Disabling before the close callback is set means repeated taps cannot stack several
            // cost boxes; the button comes back only through the close-finished callback.
            _resetButtonHandler.IsEnabled = false;
            msgBox.SetCallbackCloseFinished(() => 
            {
                _resetButtonHandler.IsEnabled = true;
            });
        }

        /// <summary>
        /// Only learn entries of type SLT_First or SLT_Secondary are shown, in the order AllSkills
        /// lists them. Entries past the slot count (8 or 4) are ignored, and when fewer entries
        /// exist, the loop stops early and leaves the remaining slots untouched by this call.
        /// </summary>
        public void Setup(int heroLevel, PropertyContainer skillContainer)
        {
            // 스킬 타입에 따라 정리

            System.Collections.Generic.List<SkillLearnData.SkillData> skillListAll = SkillLearnData.CurrentData.AllSkills;
            System.Collections.Generic.List<SkillLearnData.SkillData> skillListFirst = skillListAll.FindAll(v => v.LearnType == PParamData_One.SkillLearnType.SLT_First);
            System.Collections.Generic.List<SkillLearnData.SkillData> skillListSecond = skillListAll.FindAll(v => v.LearnType == PParamData_One.SkillLearnType.SLT_Secondary);

            // library 에 있는 스킬을 받아와서 대응되는 UI 에 적용

            var first_skill = skillContainer.GetFirstSkillIDList();

            // 타입 1 처리
            for (int i = 0; i < _firstSkillItem.Length; i++)
            {
                if (i >= skillListFirst.Count)
                    break;

                PParamData_One.Data_Skill dataSkill = PParam.Instance.GetData_Skill((int)skillListFirst[i].ID);
                int skillLevel = 0;
                int bonus_level = 0;
                // A skill counts as learned only if the container's first-tier id list contains
                // it. Locked skills keep level and bonus at 0 and skip the property lookup.
                bool lock_skill = !first_skill.Contains(skillListFirst[i].ID);
                if (lock_skill == false)
                {
                    Property skillProp = skillContainer.getProperty(skillListFirst[i].ID);
                    skillLevel = skillProp.getLevel();
                    bonus_level = skillProp.getBonusLevel();
                }

                _firstSkillItem[i].Setup(skillListFirst[i].ID, dataSkill.Icon, skillLevel, bonus_level, false, lock_skill, false);
                // The highlight is re-applied from ActiveSkill.SelectedSkillID, so the current
                // selection survives a rebuild of the slots.
                _firstSkillItem[i].Selected(ActiveSkill.SelectedSkillID == skillListFirst[i].ID);
            }

            // Equip marks are set only for first-tier slots and only after their ids are assigned
            // above, since RefreshEquipSlot matches by each slot's id.
            RefreshEquipSlot(skillContainer.getFirstSkillQuickslotIDList());

            // 타입 2 처리
            var second_skill = skillContainer.GetSecondarySkillIDList();
            for (int i = 0; i < _secondSkillItem.Length; i++)
            {
                if (i >= skillListSecond.Count)
                    break;

                PParamData_One.Data_Skill dataSkill = PParam.Instance.GetData_Skill((int)skillListSecond[i].ID);
                int skillLevel = 0;
                int bonus_level = 0;
                // Learned status for second-tier skills comes from the secondary id list, not the
                // first-tier list used above.
                bool lock_skill = !second_skill.Contains(skillListSecond[i].ID);
                if (lock_skill == false)
                {
                    Property skillProp = skillContainer.getProperty(skillListSecond[i].ID);
                    skillLevel = skillProp.getLevel();
                    bonus_level = skillProp.getBonusLevel();
                }

                _secondSkillItem[i].Setup(skillListSecond[i].ID, dataSkill.Icon, skillLevel, bonus_level, true, lock_skill, false);
                _secondSkillItem[i].Selected(ActiveSkill.SelectedSkillID == skillListSecond[i].ID);
            }
        }      

        //스킬 선택
        public void Selected(_ID_Skill skillId)
        {
            // 1단계 스킬 처리
            for (int i = 0; i < _firstSkillItem.Length; i++)
            {
                // Each item is set on or off by comparing ids, so an id that matches no slot
                // clears every highlight in both grids.
                _firstSkillItem[i].Selected(_firstSkillItem[i].GetSkillID() == skillId);
            }

            // 2단계 스킬이 선택됬다면?
            for (int i = 0; i < _secondSkillItem.Length; i++)
            {
                _secondSkillItem[i].Selected(_secondSkillItem[i].GetSkillID() == skillId);
            }            
        }

        /// <summary>
        /// Only first-tier slots carry equip marks. A slot whose id is NONE is forced unequipped
        /// without searching the list.
        /// </summary>
        public void RefreshEquipSlot(List<_ID_Skill> equipSlots)
        {
            for (int i = 0; i < _firstSkillItem.Length; ++i)
            {
                if (_firstSkillItem[i].GetSkillID() == _ID_Skill.NONE)
                {
                    _firstSkillItem[i].SetEquip(false);
                    continue;
                }

                bool bEquip = equipSlots.Contains(_firstSkillItem[i].GetSkillID());
                _firstSkillItem[i].SetEquip(bEquip);
            }
        }

        /// <summary>
        /// Updates only the level and bonus points on the existing slots. A slot is skipped
        /// whenever getProperty returns null for its id, which includes unlearned or unfilled
        /// slots.
        /// </summary>
        void _refreshPoint(PropertyContainer skillContainer)
        {
            for (int i = 0; i < _firstSkillItem.Length; i++)
            {
                _ID_Skill skillId = _firstSkillItem[i].GetSkillID();
                var prop = skillContainer.getProperty(skillId);
                if (prop != null)
                    _firstSkillItem[i].SetPoint(prop.getLevel(), prop.getBonusLevel());
            }

            for (int i = 0; i < _secondSkillItem.Length; i++)
            {
                _ID_Skill skillId = _secondSkillItem[i].GetSkillID();
                var prop = skillContainer.getProperty(skillId);
                if (prop != null)
                    _secondSkillItem[i].SetPoint(prop.getLevel(), prop.getBonusLevel());
            }
        }

        public _ID_Skill GetFirstSkillId()
        {            
            // Slot 0 holds whatever Setup placed first from the first-tier learn list.
            return _firstSkillItem[0].GetSkillID();
        }

        /// <summary>
        /// Searches first-tier slots, then second-tier slots, and plays the effect on the first
        /// match only; an id that appears nowhere plays nothing.
        /// </summary>
        public void ShowLevelUpFX(_ID_Skill id)
        {
            SkillListItem skillListItem = null;

            var allSkillList = _firstSkillItem.ToList();
            allSkillList.AddRange(_secondSkillItem.ToList());
            for (int i = 0; i < allSkillList.Count; ++i)
            {
                if (allSkillList[i].GetSkillID() == id)
                {
                    skillListItem = allSkillList[i];
                    break;
                }
            }
            if (skillListItem != null)
                skillListItem.ShowLevelupFX();
        }

        /// <summary>
        /// The out flags always start false, while both ref lists are owned by the caller and are
        /// only appended to without duplicates, so ids gathered across calls accumulate. A locked
        /// slot keeps its current badge and adds nothing.
        /// </summary>
        public void UpdateBadge(out bool show_new, out bool show_enchant, ref List<_ID_Skill> new_badge_list, ref List<_ID_Skill> enchant_badge_list)
        {
            show_new = false;
            show_enchant = false;

            for (int i = 0; i < _firstSkillItem.Length; ++i)
            {
                // 습득이 안된 스킬은 통과
                if (_firstSkillItem[i].IsLock() == true)
                {
                    continue;
                }

                _ID_Skill skill_id = _firstSkillItem[i].GetSkillID();
                // A skill counts as new while BadgeManager has no NewSkill entry for it. It counts
                // as enchantable when ActiveSkill.EnableEnchant allows it and no EnchantSkill
                // entry is recorded. For example, an unlocked skill with no NewSkill entry, whose
                // enchant entry is already recorded, shows New and goes only into new_badge_list.
                var is_new = BadgeManager.Contain(BadgeType.NewSkill, (int)skill_id) == false;
                var is_enchant = ActiveSkill.EnableEnchant(skill_id) && BadgeManager.Contain(BadgeType.EnchantSkill, (int)skill_id) == false;
                _firstSkillItem[i].SetBadge(is_new || is_enchant ? BadgeState.New : BadgeState.Hide);
                if (is_new == true)
                {
                    show_new = true;
                    if (new_badge_list.Contains(skill_id) == false)
                    {
                        new_badge_list.Add(skill_id);
                    }
                }
                if (is_enchant == true)
                {
                    show_enchant = true;
                    if (enchant_badge_list.Contains(skill_id) == false)
                    {
                        enchant_badge_list.Add(skill_id);
                    }
                }
            }

            // Second-tier slots follow exactly the same badge rules and add to the same lists and
            // flags.
            for (int i = 0; i < _secondSkillItem.Length; ++i)
            {
                // 습득이 안된 스킬은 통과
                if (_secondSkillItem[i].IsLock() == true)
                {
                    continue;
                }

                _ID_Skill skill_id = _secondSkillItem[i].GetSkillID();
                var is_new = BadgeManager.Contain(BadgeType.NewSkill, (int)skill_id) == false;
                var is_enchant = ActiveSkill.EnableEnchant(skill_id) && BadgeManager.Contain(BadgeType.EnchantSkill, (int)skill_id) == false;
                _secondSkillItem[i].SetBadge(is_new || is_enchant ? BadgeState.New : BadgeState.Hide);
                if (is_new == true)
                {
                    show_new = true;
                    if (new_badge_list.Contains(skill_id) == false)
                    {
                        new_badge_list.Add(skill_id);
                    }
                }
                if (is_enchant == true)
                {
                    show_enchant = true;
                    if (enchant_badge_list.Contains(skill_id) == false)
                    {
                        enchant_badge_list.Add(skill_id);
                    }
                }
            }
        }
    }
}
