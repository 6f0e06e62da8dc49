/*
 * Lists the current hero's stat passives and bonus skill groups as items, marks which are active,
 * selected and glowing, and shows details of the selected entry. Awake binds the prefab items once
 * to table rows owned by the current hero. RefreshUI then restyles every item, fills the stat or
 * skill detail panel, and shows the reset button only after the set is confirmed. Item clicks
 * leave through the static OnTouchPassiveItemCallback, and the reset button sends a PassiveSkill
 * reset request. _bingoComplete carries across refreshes so the bonus animation plays once when a
 * group is formed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PO.Logic;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI {
    public class WigAbilitySkillList : Widget
    {
        /// <summary>
        /// Receives the clicked item's type and table ID. Clicks are ignored while it is null.
        /// </summary>
        public static Action<PassiveType, int> OnTouchPassiveItemCallback;
        
        [SerializeField] private GameObject _resetBtn;
        
        [SerializeField] private GameObject _skillInfoRoot;
        [SerializeField] private UILabel _skillInfo;
        
        [SerializeField] private GameObject _statInfoRoot;
        [SerializeField] private UILabel _currentStatInfo;
        [SerializeField] private UILabel _nextStatInfo;
        [SerializeField] private GameObject _statInfoArrow;

        /// <summary>
        /// Order matters here. The list holds one item per stat passive owned by the hero, then one
        /// per bonus group, and it must contain at least that many items.
        /// </summary>
        [SerializeField] private List<AbilitySkillListItem> _abilitySkillList = new List<AbilitySkillListItem>();

        private ButtonHandler _resetButtonHandler;
        /// <summary>
        /// Latch that is set when the bingo animation plays and cleared whenever no bonus group is
        /// formed. As a result, ShowBingofx fires once per formation.
        /// </summary>
        private bool _bingoComplete;

        public WigAbilitySkillList() : base(UpdateType.None) {}

        protected override void Awake()
        {
            base.Awake();

            _resetButtonHandler = ButtonHandler.Click(_resetBtn, _onTouchResetBtn);

            // Items are bound in the order FindDataList returns rows, so item i shows the i-th
            // owned passive.
            List<PParamData_One.Data_Passive> list =
                PParam.FindDataList<int, PParamData_One.Data_Passive>(PParam.Instance.GetAllData_Passive(),
                    (x) => { return x.OwnerHero == (int) Account.Instance.CurrentHeroID; });

            for (int i = 0; i < list.Count; i++)
            {
                _abilitySkillList[i].Setup(list[i].ID, _onClickItem);   
            }

            List<PParamData_One.Data_PassiveBonusGroup> passiveBonusGroupList =
                PParam.FindDataList<int, PParamData_One.Data_PassiveBonusGroup>(PParam.Instance.GetAllData_PassiveBonusGroup(),
                    (x) => { return x.OwnerHero == (int) Account.Instance.CurrentHeroID; });

            for (int i = 0; i < passiveBonusGroupList.Count; i++)
            {
                // Bonus group items follow directly after the passive items, offset by list.Count.
                // For example, 9 passives put the first group at index 9.
                _abilitySkillList[i + list.Count].Setup(passiveBonusGroupList[i].Group, _onClickItem);
            }
        }

        public void RefreshUI(List<PassiveData> passiveDatas, PassiveInfo selectedPassiveInfo, bool passiveApplyComplete)
        {
            _refreshPassiveItemList(passiveDatas, selectedPassiveInfo, passiveApplyComplete);
            _refreshSelectedInfo(selectedPassiveInfo);
            // Reset is offered only after the set has been confirmed.
            _resetBtn.SetActive(passiveApplyComplete);
        }

        private void _refreshPassiveItemList(List<PassiveData> passiveDatas, PassiveInfo selectedPassiveInfo, bool passiveApplyComplete)
        {
            List<int> activePassiveIDList = new List<int>();
            for (int i = 0; i < passiveDatas.Count; i++)
            {
                activePassiveIDList.Add(passiveDatas[i].ID);
            }

            // A null result means the active IDs complete no bonus group.
            PParamData_One.Data_PassiveBonusGroup result = Logic.PassiveSkill.GetBonusEffect(activePassiveIDList);
            if (result == null)
            {
                _bingoComplete = false;
            }
            
            for (int i = 0; i < _abilitySkillList.Count; i++)
            {
                AbilitySkillListItem listItem = _abilitySkillList[i];
                bool activate = false;
                bool select = false;
                bool bingoEffectActivate = false;
                if (listItem.Type == PassiveType.Skill)
                {
                    AbilitySkillListItem_Skill skillItem = listItem as AbilitySkillListItem_Skill;
                    if (skillItem != null)
                    {
                        // A skill item lights up when its group is the one formed. During
                        // selection, the first refresh that finds it formed also plays the bingo
                        // animation.
                        if(result != null && result.Group == skillItem.Handle)
                        {
                            activate = true;
                            bingoEffectActivate = true;
                            if (passiveApplyComplete == false && _bingoComplete == false)
                            {
                                _bingoComplete = true;
                                skillItem.ShowBingofx();
                            }
                        }
                    }
                }
                else if (listItem.Type == PassiveType.Stat)
                {
                    AbilitySkillListItem_Passive passiveItem = listItem as AbilitySkillListItem_Passive;
                    if (passiveItem != null)
                    {
                        PassiveData data = passiveDatas.Find(x => x.ID == passiveItem.Handle);
                        // While selecting, every stat item stays active so any of them can be
                        // picked. After confirmation only the chosen ones stay active, and chosen
                        // items glow in both phases.
                        if (passiveApplyComplete == false)
                        {
                            activate = true;
                        }
                        else
                        {
                            activate = (data != null);
                        }
                        if (data != null)
                        {
                            bingoEffectActivate = true;
                        }
                    }
                }
                else
                {
                    // Items of any other type are logged and skipped, so they keep their previous
                    // look.
                    Logger.error("패시브UI갱신중 패시브아이템들중 아이템의 타입이 None인 프리펩이 있다. PrefabName : {0}", listItem.gameObject.name);
                    continue;
                }

                // Selection compares only the handle, not the type.
                if (selectedPassiveInfo != null && selectedPassiveInfo.Value == listItem.Handle)
                {
                    select = true;                        
                }

                listItem.Activate(activate);
                listItem.Select(select);
                listItem.SetBingoFX(bingoEffectActivate);
            }
        }

        private void _refreshSelectedInfo(PassiveInfo selectedPassiveInfo)
        {
            if (selectedPassiveInfo != null)
            {
                if (selectedPassiveInfo.Type == PassiveType.Stat)
                {
                    _statInfoRoot.SetActive(true);
                    _skillInfoRoot.SetActive(false);

                    PParamData_One.Data_Passive data = PParam.Instance.GetData_Passive(selectedPassiveInfo.Value);
                    if (data != null)
                    {
                        // The current value uses the clamped level plus AddLevel, and the next
                        // value adds one level. For example, Level 4, MaxLevelup 5 and AddLevel 1
                        // give a current StatValue * 5 and a next StatValue * 6, shown because 4 +
                        // 1 <= 5. At Level 5 the next column and the arrow are hidden.
                        int level = Mathf.Clamp(selectedPassiveInfo.Level, 1, data.MaxLevelup);
                        int addlevel = selectedPassiveInfo.AddLevel;
                        int totalLevel = level + addlevel;

                        string statName = string.Empty;
                        string statValue = string.Empty;
                        string nextStatValue = string.Empty;
                        
                        Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)data.StatType, data.StatValue * totalLevel, out statName, out statValue);
                        _currentStatInfo.text = string.Format("{0}\n{1}", statName, statValue);
                        
                        if (selectedPassiveInfo.Level + 1 <= data.MaxLevelup)
                        {
                            Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)data.StatType, data.StatValue * (totalLevel + 1), out statName, out nextStatValue);
                            _nextStatInfo.text = string.Format("{0}\n{1}", statName, nextStatValue);
                            _nextStatInfo.enabled = true;
                            _statInfoArrow.SetActive(true);
                        }
                        else
                        {
                            _nextStatInfo.enabled = false;
                            _statInfoArrow.SetActive(false);
                        }
                    }
                    else
                    {
                        // When the row is missing, the stat panel stays visible with its earlier
                        // texts.
                        Logger.error("패시브UI 갱신중 선택한 패시브ID : {0}는 테이블에 없는 값이다.", selectedPassiveInfo.Value);
                    }
                }
                else
                {
                    _statInfoRoot.SetActive(false);
                    _skillInfoRoot.SetActive(true);
                    
                    string skilllName = string.Empty;
                    string skillDesc = string.Empty;
                    // For skill items the selection's Value is matched against a bonus group's
                    // Group, the same number Awake passed to Setup.
                    PParamData_One.Data_PassiveBonusGroup data = PParam.FindData<int, PParamData_One.Data_PassiveBonusGroup>(
                        PParam.Instance.GetAllData_PassiveBonusGroup(), 
                        x => { return x.Group == selectedPassiveInfo.Value; }
                    );

                    if (data != null)
                    {
                       skilllName = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, data.BonusSkill);
                       skillDesc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, data.BonusSkill);
                    }

                    _skillInfo.text = string.Format("{0}\n{1}", skilllName, skillDesc);
                }
            }
            else
            {
                _statInfoRoot.SetActive(false);
                _skillInfoRoot.SetActive(false);
            }
        }

        /// <summary>
        /// The button is disabled immediately. When the set is confirmed, a reset request is sent
        /// and its completion callback turns the button back on.
        /// </summary>
        private void _onTouchResetBtn(ButtonHandler btnHandler)
        {
            _resetButtonHandler.IsEnabled = false;
            if (Account.Instance.PassiveContainer.PassiveApplyComplete)
            {
                Logic.PassiveSkill.ReqResetPassiveSkills(() => {
                    _resetButtonHandler.IsEnabled = true;
                });
            }
        }

        private void _onClickItem(PassiveType type, int pparamID)
        {
            if (OnTouchPassiveItemCallback != null)
            {
                OnTouchPassiveItemCallback(type, pparamID);
            }
        }
        
        public enum State
        {
            None,
            Select,
            Upgrade,
        }
    }
}
