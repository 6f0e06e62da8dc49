/*
 * Shows the current hero's chosen passive slots, the combined stat text they give, the bonus skill
 * their combination unlocks, the passive point balance and one apply button. That button either
 * confirms the selection or levels up the selected passive. An owner pushes state in through
 * RefreshUI, which runs the slot, effect, bonus and apply-button refreshes in that order and then
 * recolours the buttons from the state the last step left. The point label is kept current by a
 * ValueNotification subscription made in Awake and dropped in Remove, plus a direct read on every
 * enable. Slot touches go outward through the static OnTouchPassiveSlotCallback, and button
 * presses go straight to PassiveSkill requests.
 */
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI {
    public class WigAbilityInfo : Widget
    {
        /// <summary>
        /// Set by outside code and read only here. _passiveSlotInfoTouchCallback forwards every
        /// slot touch to it, and touches are dropped while it is null. Because it is static, one
        /// assignment serves every instance.
        /// </summary>
        public static Action<PassiveData> OnTouchPassiveSlotCallback { private get; set; }
        
        /// <summary>
        /// Slots are filled by index from the passive list given to RefreshUI. After confirmation
        /// that list must be exactly as long as this one.
        /// </summary>
        [SerializeField] private List<PassiveInfoSlot> _passiveInfoSlotList;
        [SerializeField] private GameObject _helpMsgGO;
        [SerializeField] private UILabel _notSelectLabel;
        [SerializeField] private UILabel _selectedSkill_NameList;
        [SerializeField] private UILabel _selectedSkill_ValueList;
        [SerializeField] private UILabel _bonusSkillTitle;
        [SerializeField] private UITexture _bonusSkillIconTex;
        [SerializeField] private UILabel _bonusSkillInfoLabel;
        [SerializeField] private UILabel _passiveSkillPoint;
        [SerializeField] private GameObject _passiveSkillPointBuyBtn;
        [SerializeField] private UILabel _applyButtonText;
        [SerializeField] private GameObject _applyButton;
        [SerializeField] private GameObject _toolTipBtn;
        /// <summary>
        /// Tooltip overlay. _toolTipBtn shows it and touching the overlay hides it. It is also
        /// hidden again on every enable and by the back button.
        /// </summary>
        [SerializeField] private GameObject _toolTiopGO;
        [SerializeField] private UIPanel _panelBonusSkillInfo;

        /// <summary>
        /// Kept so the refresh methods and request callbacks can enable or disable the apply and
        /// buy buttons after wiring.
        /// </summary>
        private ButtonHandler _applyButtonHandler;
        private ButtonHandler _buyButtonHandler;
        
        public WigAbilityInfo() : base(UpdateType.None)
        {
        }

        protected override void Awake() {
            base.Awake();
            
            // The handlers, the point subscription and the slot callbacks are wired once here. The
            // subscription stays until Remove unregisters it.
            _applyButtonHandler = ButtonHandler.Click(_applyButton, _onTouchSkillSelectOrLevelUpBtn);
            _buyButtonHandler = ButtonHandler.Click(_passiveSkillPointBuyBtn, _onTouchPassivePointBytBtn);
            ValueNotification.Register(ValueNotification.Type.PassiveSkillPoint, OnChangePassivePoint);

            for (int i = 0; i < _passiveInfoSlotList.Count; i++)
            {
                _passiveInfoSlotList[i].SetTouchCallback(_passiveSlotInfoTouchCallback);
            }

            ButtonHandler.Click(_toolTipBtn, e => { _toolTiopGO.SetActive(true); });
            ButtonHandler.Click(_toolTiopGO, e => { _toolTiopGO.SetActive(false); });
            _toolTiopGO.SetActive(false);
        }

        protected override void OnEnable() {
            base.OnEnable();
            
            // OnChangePassivePoint ignores calls while the object is inactive, so the balance is
            // read directly here to pick up changes missed while hidden.
            OnChangePassivePoint(Account.Instance.getCurrency(CurrencyType.PassiveSkillPoint));
            _toolTiopGO.SetActive(false);
        }

        /// <summary>
        /// Closes the tooltip if it is open and still falls through to the base handling, so one
        /// back press both hides the tooltip and does whatever the base does.
        /// </summary>
        public override bool OnTouchBackButton()
        {
            if (_toolTiopGO.activeSelf)
            {
                _toolTiopGO.SetActive(false);
            }
            
            return base.OnTouchBackButton();
        }

        /// <summary>
        /// passiveApplyComplete chooses between two phases. In the selecting phase the slots are
        /// open and apply confirms the set. In the confirmed phase the slots are fixed and apply
        /// upgrades the selected passive. Nothing is refreshed while the widget is inactive.
        /// </summary>
        public void RefreshUI(List<PassiveData> passiveList, PassiveInfo selectedPassiveInfo, bool passiveApplyComplete)
        {
            if (gameObject == null || gameObject.activeSelf == false)
            {
                return;
            }

            _refreshSlotList(passiveList, selectedPassiveInfo, passiveApplyComplete);
            _refreshEffectList(passiveList);
            _refreshBonusSkill(passiveList);
            _refreshApplyBtn(passiveList, selectedPassiveInfo, passiveApplyComplete);
            
            // Runs after _refreshApplyBtn so the colour matches the enabled state that method just
            // set.
            Utility.SetColorAtButtonSpriteAndLabel(_applyButton, _applyButtonHandler.IsEnabled, true);
            // The buy button is usable only once the hero reaches the passive level threshold, the
            // same guard _onTouchPassivePointBytBtn applies.
            _buyButtonHandler.IsEnabledWithColor = (Account.Instance.CurrentHeroData.Level >= SharedConstants.PASSIVE_USE_HERO_LEVEL);
        }

        /// <summary>
        /// Called both by the notification and by OnEnable, and it only writes the label while the
        /// object is active.
        /// </summary>
        public void OnChangePassivePoint(int amount)
        {
            if (gameObject == null || gameObject.activeSelf == false)
            {
                return;
            }
            
            _passiveSkillPoint.text = amount.ToString();
        }
        
        public override void Remove()
        {
            base.Remove();
            
            ValueNotification.Unregister(ValueNotification.Type.PassiveSkillPoint, OnChangePassivePoint);
        }
        
        /// <summary>
        /// Sets each slot's state and data and shows the help message only while selecting. It then
        /// marks the one slot whose passive matches the selection.
        /// </summary>
        private void _refreshSlotList(List<PassiveData> passiveList, PassiveInfo selectedPassiveInfo, bool passiveApplyComplete)
        {
            // Below the level threshold every slot shows the level requirement and none is
            // selected. The method stops before any list data is read.
            if (Account.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL)
            {
                for (int i = 0; i < _passiveInfoSlotList.Count; i++)
                {
                    _passiveInfoSlotList[i].SetPassiveData(PassiveState.NeedLevel, null);
                    _passiveInfoSlotList[i].SetSelect(false);
                }
                _helpMsgGO.SetActive(false);
                return;
            }

            // While selecting, slots past the end of passiveList get null data so they show as
            // empty. For example, two chosen passives and three slots leave slot 2 empty.
            if (passiveApplyComplete == false)
            {
                for (int i = 0; i < _passiveInfoSlotList.Count; i++)
                {
                    if (passiveList.Count > i)
                    {
                        _passiveInfoSlotList[i].SetPassiveData(PassiveState.Selecting, passiveList[i]);
                    }
                    else
                    {
                        _passiveInfoSlotList[i].SetPassiveData(PassiveState.Selecting, null);
                    }
                }
                _helpMsgGO.SetActive(true);
            }
            else
            {
                // After confirmation each slot needs exactly one passive. On a length mismatch it
                // logs an error and returns before slots or selection are touched, so they keep
                // their previous state.
                if (passiveList.Count != _passiveInfoSlotList.Count)
                {
                    Logger.error("확정된 패시브스킬UI를 갱신 하려는데 Slot은 {0}개 인데 {1}개의 데이터만 등록하라고 했다.", _passiveInfoSlotList.Count, passiveList.Count);
                    return;
                }

                for (int i = 0; i < _passiveInfoSlotList.Count; i++)
                {
                    _passiveInfoSlotList[i].SetPassiveData(PassiveState.Upgrade, passiveList[i]);
                }
                _helpMsgGO.SetActive(false);
            }

            // A slot is selected only when confirmation is done, a selection exists, the slot has
            // data and the slot's passive ID equals the selected value. Every other case clears
            // the selection.
            for (int i = 0; i < _passiveInfoSlotList.Count; i++)
            {
                bool select = true;
                if (passiveApplyComplete == false)
                {
                    select = false;
                }
                else
                {
                    if (selectedPassiveInfo == null) select = false;
                    if (_passiveInfoSlotList[i].GetPassiveData() == null) select = false;
                    if (selectedPassiveInfo != null &&
                        _passiveInfoSlotList[i].GetPassiveData() != null &&
                        selectedPassiveInfo.Value != _passiveInfoSlotList[i].GetPassiveData().ID)
                    {
                        select = false;
                    }
                }
                
                _passiveInfoSlotList[i].SetSelect(select);
            }
        }

        /// <summary>
        /// Builds two parallel newline-joined texts, one of stat names and one of stat values. Each
        /// passive found in the passive table adds one entry to both.
        /// </summary>
        private void _refreshEffectList(List<PassiveData> passiveList)
        {
            // With nothing chosen, both lists are hidden and a hint label is shown in their place.
            if (passiveList.Count == 0)
            {
                _InitSelectLabelValue();
                _notSelectLabel.gameObject.SetActive(true);
                _selectedSkill_NameList.enabled = false;
                _selectedSkill_ValueList.enabled = false;
                return;
            }

            _notSelectLabel.gameObject.SetActive(false);
            _selectedSkill_NameList.enabled = true;
            _selectedSkill_ValueList.enabled = true;
            
            string nameToString = string.Empty;
            string valueString = string.Empty;
            
            for (int i = 0; i < passiveList.Count; i++)
            {
                PParamData_One.Data_Passive data = PParam.Instance.GetData_Passive(passiveList[i].ID);
                if (data != null)
                {
                    // The stored level is clamped to 1..MaxLevelup before the extra level is
                    // added. For example, Level 0, MaxLevelup 5 and AddLevel 2 give 1 + 2 = 3, so
                    // the shown value is StatValue * 3.
                    int totalLevel = Mathf.Clamp(passiveList[i].Level, 1, data.MaxLevelup) + passiveList[i].AddLevel;
                    
                    string statName = string.Empty;
                    string statValue = string.Empty;
                    
                    Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)data.StatType, data.StatValue * totalLevel, out statName, out statValue);

                    // A newline is added before each entry whose index is not 0, so names and
                    // values stay line-aligned across the two labels.
                    if (i != 0)
                    {
                        nameToString += "\n";
                        valueString += "\n";
                    }

                    nameToString += statName;
                    valueString += statValue;
                }
            }

            _selectedSkill_NameList.text = nameToString;
            _selectedSkill_ValueList.text = valueString;
        }

        /// <summary>
        /// Asks PassiveSkill.GetBonusEffect which bonus group, if any, the chosen passive IDs
        /// complete. It then shows that group's bonus skill icon, name and description, or a dimmed
        /// placeholder icon and hint texts when no group is complete.
        /// </summary>
        private void _refreshBonusSkill(List<PassiveData> passiveList)
        {
            List<int> passiveIDList = new List<int>();
            for (int i = 0; i < passiveList.Count; i++)
            {
                passiveIDList.Add(passiveList[i].ID);
            }

            string targetIconString = string.Empty;
            float iconImageAlpha = 1;
            PParamData_One.Data_PassiveBonusGroup result = PassiveSkill.GetBonusEffect(passiveIDList);
            if (result != null)
            {
                PParamData_One.Data_Skill data = PParam.Instance.GetData_Skill(result.BonusSkill);
                if (data != null)
                {
                    targetIconString = data.Icon;

                    // The Skill string table holds the name at column 0 and the description at column 1,
                    // keyed by skill ID.
                    string skilllName = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, result.BonusSkill);
                    string skillDesc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, result.BonusSkill);
                    _bonusSkillInfoLabel.text = string.Format("{0}\n{1}", skilllName, skillDesc);
                }
                else
                {
                    // When the bonus skill has no skill row, the generic bonus info text is shown
                    // and an error is logged.
                    _bonusSkillInfoLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_PASSIVE_BONUSSKILLINFO);
                    Logger.error("패시브I 갱신중 보너스 스킬의 데이터를 갱신하려고 했는데 보너스 스킬ID : {0}의 데이터는 피파람데이터에 없다.", result.BonusSkill);
                }
                
                _bonusSkillTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_PASSIVE_BONUSSKILL_TITLE);

                if (_panelBonusSkillInfo != null)
                {
                    // The panel is refreshed only when it is assigned, and only after its labels
                    // have received new text.
                    _panelBonusSkillInfo.Refresh();
                }
            }
            else
            {
                // No completed group: a fixed menu icon at 0.4 alpha is shown together with the
                // hint title.
                targetIconString = "Menu/button_skill";
                iconImageAlpha = 0.4f;
                _bonusSkillInfoLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_PASSIVE_BONUSSKILLINFO);
                _bonusSkillTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_PASSIVEHINT);
            }

            Texture targetIconTex = ResourceManager.Instance.GetIcon(targetIconString);
            // If the icon cannot be loaded, the texture and alpha are left as they were.
            if (targetIconTex != null)
            {
                _bonusSkillIconTex.mainTexture = targetIconTex;
                _bonusSkillIconTex.alpha = iconImageAlpha;
            }
        }

        /// <summary>
        /// Each phase starts with the button enabled and turns it off at the first failed check.
        /// Reaching the end of a branch therefore means every check passed.
        /// </summary>
        private void _refreshApplyBtn(List<PassiveData> passiveList, PassiveInfo passiveSelectInfo, bool passiveApplyComplete)
        {
            if (passiveApplyComplete)
            {
                _applyButtonText.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_UPGRADESKILL);
                _applyButtonHandler.IsEnabledWithColor = true;
                // Confirmed phase. Upgrading needs a selected passive that is in passiveList and
                // in the passive table, is below its max level, and a point balance that is not
                // zero.
                if (passiveSelectInfo == null)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    return;
                }

                PassiveData data = passiveList.Find(x => x.ID == passiveSelectInfo.Value);
                if (data == null)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    return;
                }

                PParam3.PParamData_One.Data_Passive pparam =  PParam.Instance.GetData_Passive(data.ID);
                if (pparam == null)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    Logger.error("패시브UI 갱신중 스킬강화버튼의 활성화 검사중 선택된 패시브스킬 ID : {0}는 피파람데이터에 없는 값이다.", data.ID);
                    return;
                }
                
                //스킬이 만렙전인지 검사
                if(data.Level >= pparam.MaxLevelup)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    return;
                }
                
                //패씨브 재화를 충분히 가지고있는지 검사
                if(Account.Instance.getCurrency(CurrencyType.PassiveSkillPoint) == 0)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    return;
                }
                
               
            }
            else
            {
                // Selecting phase. Confirming needs the level threshold and at least
                // PASSIVE_SET_COUNT chosen passives.
                _applyButtonText.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_PASSIVECONFIRMATION);
                _applyButtonHandler.IsEnabledWithColor = true;
                if (Account.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL)
                {
                    _applyButtonHandler.IsEnabledWithColor = false;
                    return;
                }

                if (passiveList.Count < SharedConstants.PASSIVE_SET_COUNT)
                {
                   _applyButtonHandler.IsEnabledWithColor = false;
                   return;
                }
            }
        }

        /// <summary>
        /// Reads state from Account rather than from the last RefreshUI arguments, and repeats the
        /// level and count guards.
        /// </summary>
        private void _onTouchSkillSelectOrLevelUpBtn(ButtonHandler btnHandler)
        {
            if (Account.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL)
            {
                return;
            }
            
            if (Account.Instance.CurrentHeroData.PassiveDataList.Count < SharedConstants.PASSIVE_SET_COUNT)
            {
                return;
            }
            
            // Not yet confirmed: sends the set request and keeps the button disabled until its
            // completion callback turns it back on. This stops repeated presses from sending
            // duplicate requests.
            if (Account.Instance.PassiveContainer.PassiveApplyComplete == false)
            {
                _applyButtonHandler.IsEnabled = false;
                PassiveSkill.ReqSetPassiveSkills(() => {
                    _applyButtonHandler.IsEnabled = true;
                });
            }
            else
            {
                PassiveInfo passiveInfo = Account.Instance.PassiveContainer.PassiveSelectInfo;
                // Confirmed: only a stat-type selection with Level above 0 is sent for level-up. A
                // skill selection or no selection does nothing.
                if (passiveInfo != null && passiveInfo.Type == PassiveType.Stat && passiveInfo.Level > 0)
                {
                    PassiveSkill.ReqPassiveSkillLevelUp(passiveInfo.Value, null);
                }
            }
        }

        private void _onTouchPassivePointBytBtn(ButtonHandler btnHandler)
        {
            if (Account.Instance.CurrentHeroData.Level < SharedConstants.PASSIVE_USE_HERO_LEVEL)
            {
                return;
            }
            
            // Passes no completion callback, and the buy button stays enabled while the request is
            // pending.
            PassiveSkill.ReqPurchasePassiveSkillPoint(null);
        }

        private void _passiveSlotInfoTouchCallback(PassiveData passiveData)
        {
            if (OnTouchPassiveSlotCallback != null)
            {
                OnTouchPassiveSlotCallback(passiveData);
            }
        }
        
        /// <summary>
        /// Chooses the hint for an empty effect list from the level of World's main hero, not
        /// Account.Instance.CurrentHeroData as the other checks use. Below the threshold it shows a
        /// level-up requirement, otherwise selection help, each in its own colour.
        /// </summary>
        private void _InitSelectLabelValue()
        {
            if (World.Instance.getMainHero().get().getLevel() < SharedConstants.PASSIVE_USE_HERO_LEVEL)
            {
                _notSelectLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_NEEDLEVELUP);
                _notSelectLabel.color = Utility.hexToColor("FFFFFFFF");
            }
            else
            {
                _notSelectLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SKILL_HELP_PASSIVE_SELECT);
                _notSelectLabel.color = Utility.hexToColor("787878FF");
            }
        }
    }
}
