/*
 * Previews and requests a fairy upgrade: enchanting several levels at once below max level, or
 * evolving to the next grade at max level. Init picks the mode, counts how many levels can be
 * enchanted in a row, resets the count to 1 and redraws the title, preview slot, stat and skill
 * changes, materials, gold and buttons. The chosen count is stored only as the count label's text
 * and read back through CurrentUpgradeCount. Each count button therefore rewrites the label and
 * then reruns the same update chain. Enable buttons send the request, and UpdateEnchantFairy
 * reinitialises or closes the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PO.Logic;
using UnityEngine;
using PParam3;

namespace PO.UI {
    public class WinFairyUpgrade: WindowBase {
        /// <summary>
        /// Enchant raises the enchant level by the chosen count; Evolution, chosen when the fairy
        /// is at max level, raises the grade by one and resets the level to 1.
        /// </summary>
        enum Mode {
            Enchant,
            Evolution
        }

        #region Property. Serialized field

        [SerializeField]
        UIPrefabInstantiater _fairySlot;

        [SerializeField]
        GameObject _enchantTitleObject;

        [SerializeField]
        GameObject _evolutionTitleObject;

        [SerializeField]
        UIGrid _materialGrid;

        [SerializeField]
        List<UIPrefabInstantiater> _materialItemSlot;

        [SerializeField]
        UITexture _texture_icon;

        [SerializeField]
        UILabel _enchantRequireGoldLabel;

        [SerializeField]
        GameObject _upgradeCountObject;

        [SerializeField]
        UILabel _enchantCountLabel;

        [SerializeField]
        GameObject _enchantCountPlusButton;

        [SerializeField]
        GameObject _enchantCountMinusButton;

        [SerializeField]
        GameObject _enchantCountMinButton;

        [SerializeField]
        GameObject _enchantCountMaxButton;

        [SerializeField]
        GameObject _enableEnchantButton;

        [SerializeField]
        GameObject _disableEnchantButton;

        [SerializeField]
        GameObject _enableEvolutionButton;

        [SerializeField]
        GameObject _disableEvolutionButton;

        [SerializeField]
        ChangeEffectViewer _changeEffectViewer;

        [SerializeField]
        WigMaterialGetManager _material_get_manager;
        [SerializeField]
        List<GameObject> _plus_buttons;

        #endregion

        #region Field

        /// <summary>
        /// While true, the count buttons, both enchant buttons and the enabled evolution button
        /// ignore clicks.
        /// </summary>
        bool _isClickLock = false;

        Mode _currentMode;

        FairyInfo _currentFairyInfo;

        /// <summary>
        /// In Enchant mode, the number of consecutive levels from the current one that pass
        /// IsEnchantable; in Evolution mode it is 1. It is the target of the max button and the
        /// wrap target of the minus button.
        /// </summary>
        int _ableUpgradeCount = 1;

        /// <summary>
        /// Handlers are kept so that _UpdateEnchantCountButton can grey out the plus and minus
        /// buttons.
        /// </summary>
        ButtonHandler _enchantCountPlusButtonHandler;

        ButtonHandler _enchantCountMinusButtonHandler;

        ButtonHandler _enchantCountMinButtonHandler;

        ButtonHandler _enchantCountMaxButtonHandler;

        #endregion

        #region constructor

        /// <summary>
        /// Registers the window under WinID.FairyUpgrade with UpdateType.None.
        /// </summary>
        public WinFairyUpgrade() : base(WinID.FairyUpgrade, UpdateType.None) {

        }

        #endregion

        #region WindowBase

        /// <summary>
        /// base.Awake runs before the buttons are wired, so the base window setup is done first.
        /// </summary>
        protected override void Awake() {
            base.Awake();

            ButtonHandler.Click(gameObject, "CloseButton", delegate {
                Close();
            });

            _enchantCountPlusButtonHandler = ButtonHandler.Click(_enchantCountPlusButton, delegate {
                _ClickedEnchantCountPlusButton();
            });

            _enchantCountMinusButtonHandler = ButtonHandler.Click(_enchantCountMinusButton, delegate {
                _ClickedEnchantCountMinusButton();
            });

            _enchantCountMinButtonHandler = ButtonHandler.Click(_enchantCountMinButton, delegate {
                _ClickedEnchantCountMinButton();
            });

            _enchantCountMaxButtonHandler = ButtonHandler.Click(_enchantCountMaxButton, delegate {
                _ClickedEnchantCountMaxButton();
            });

            ButtonHandler.Click(_enableEnchantButton, delegate {
                _ClickedEnableEnchantButton();
            });

            ButtonHandler.Click(_disableEnchantButton, delegate {
                _ClickedDisableEnchantButton();
            });

            ButtonHandler.Click(_enableEvolutionButton, delegate {
                _ClickedEnableEvolutionButton();
            });

            ButtonHandler.Click(_disableEvolutionButton, delegate {
                _ClickeDisableEvolutionButton();
            });

            // Every material plus button shares one callback, which tells them apart by the
            // handler's Index.
            for(int i = 0, max = _plus_buttons.Count; i < max; ++i) {
                ButtonHandler.Click(_plus_buttons[i], _ClickPlusButton);
            }
        }

        #endregion

        #region public method

        public void Init(FairyInfo fairyInfo) {
            _currentFairyInfo = fairyInfo;

            // A fairy at max level can no longer be enchanted, so the window switches to
            // evolution.
            _currentMode = _currentFairyInfo.IsMaxLevel ? Mode.Evolution : Mode.Enchant;

            // Selection is cleared so that highlights from a previously shown fairy do not carry
            // over.
            _SetIcon();

            _DeSelectAll();

            _CalcAbleUpgradeCount();

            // Must be set before the update calls below, because they all read the count back from
            // the label.
            CurrentUpgradeCount = 1;

            _UpdateTitle();
            _UpdateResultFairyInfo();
            _UpdateMatrialAndGold();
            _UpdateButtons();
            _UpdateUpgradeCountUI();

            _UpdateEnchantCountButton();
        }

        #endregion

        #region protected method

        /// <summary>
        /// The back shield sits at the same depth as this window's panel and is drawn visible, not
        /// with zero alpha.
        /// </summary>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo() {
            UIPanel panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo {
                Depth = panel.depth,
                AlphaZero = false
            };
        }

        #endregion

        /// <summary>
        /// Shows the gold currency icon next to the required gold amount.
        /// </summary>
        void _SetIcon() {
            PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);

            Texture texture_gold = ResourceManager.Instance.GetIcon(costTypeInfo.Icon);
            // If no icon is found, the previous texture is kept.
            if(texture_gold != null)
                _texture_icon.mainTexture = texture_gold;
        }

        /// <summary>
        /// Returns 0 when the label text is not an integer. The setter writes the number in plain
        /// decimal.
        /// </summary>
        int CurrentUpgradeCount {
            get {
                int EnchantCount = 0;
                if(int.TryParse(_enchantCountLabel.text, out EnchantCount)) {
                    return EnchantCount;
                }

                return 0;
            }

            set {
                _enchantCountLabel.text = value.ToString();
            }
        }

        #region ui updated method

        /// <summary>
        /// Depends on _currentMode, so Init sets the mode before calling this.
        /// </summary>
        void _CalcAbleUpgradeCount() {
            if(_currentMode == Mode.Enchant) {
                _ableUpgradeCount = 0;
                // Levels still open before the cap. For example, with MaxLevel 10 and EnchantLevel
                // 7, steps 1, 2 and 3 are checked.
                int calcMaxLevel = _currentFairyInfo.MaxLevel - _currentFairyInfo.DBData.EnchantLevel;
                // Stops at the first step count that fails. In the example above, if 3 fails, the
                // result is 2. When no levels remain, the loop never runs and the result is 0.
                for(int i = 1 /* 1부터 */; i <= calcMaxLevel; ++i) {

                    if(_currentFairyInfo.IsEnchantable(i, false) == false) {
                        break;

                    } else {
                        ++_ableUpgradeCount;
                    }
                }

            } else {
                // Evolution is always a single step.
                _ableUpgradeCount = 1;
            }
        }

        void _UpdateTitle() {
            _enchantTitleObject.SetActive(_currentMode == Mode.Enchant);
            _evolutionTitleObject.SetActive(_currentMode == Mode.Evolution);
        }

        /// <summary>
        /// Builds a hypothetical fairy after the upgrade and shows it in the preview slot, along
        /// with the stat and skill differences.
        /// </summary>
        void _UpdateResultFairyInfo() {
            // The current fairy's values are not changed here; only resultFairyInfo is edited
            // below.
            var resultFairyInfo = new FairyInfo(_currentFairyInfo);

            // For example, enchant level 4 with a count of 3 previews level 7 at the same grade.
            if(_currentMode == Mode.Enchant) {
                resultFairyInfo.DBData.EnchantLevel = (short)(_currentFairyInfo.DBData.EnchantLevel + CurrentUpgradeCount);
                resultFairyInfo.DBData.grade = _currentFairyInfo.DBData.grade;

            } else {
                // Evolution previews the next grade starting again at enchant level 1.
                resultFairyInfo.DBData.EnchantLevel = 1;
                resultFairyInfo.DBData.grade = (byte)(_currentFairyInfo.DBData.grade + 1);
            }

            // slot 갱신.
            var cell_data = new WinFairyUI.FairySlotCellData();
            cell_data.isSelected = false;
            // The preview slot is display-only: it ignores clicks and does not update the badge.
            cell_data.isClickLock = true;
            cell_data.isUpdateBadge = false;
            cell_data.fairyInfo = resultFairyInfo;
            _fairySlot.instance.GetComponent<FairySlot>().UpdateData(cell_data);

            // encant 정보 update.
            var currentStatInfos = _currentFairyInfo.CalcFairyStat();
            var resultStatInfos = resultFairyInfo.CalcFairyStat();

            // Both maps use the stat ID comparer. Stats present before and after go into
            // changeStatInfos with their new value. Stats only in the result go into
            // increseStatInfos. Stats that exist only before the upgrade are not passed on.
            Dictionary<PParamData_One._ID_StatInfo, int> increseStatInfos = new Dictionary<PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);
            Dictionary<PParamData_One._ID_StatInfo, int> changeStatInfos = new Dictionary<PParamData_One._ID_StatInfo, int>(Comparer.StatInfoIDComparer.Instance);

            foreach(var iterator in resultStatInfos) {
                if(currentStatInfos.ContainsKey(iterator.Key)) { // 기존 정보에 해당 키가 있음.
                    changeStatInfos.Add(iterator.Key, iterator.Value);

                } else { // 기존 정보에 해당 키가 없음.
                    increseStatInfos.Add(iterator.Key, iterator.Value);
                }
            }

            // 스킬 처리.
            FairySkillInfo newSkillInfo = null;
            // Both slots are passed to the viewer; each stays null when no skill is gained or
            // changed.
            FairySkillInfo changeSkillInfo = null;

            // A skill counts as active only when the fairy's grade has reached the skill's grade;
            // otherwise its ID is treated as 0.
            Action<FairySkillInfo, FairySkillInfo> parseSkillEffect = delegate (FairySkillInfo currentFairySkillInfo, FairySkillInfo resultFairySkillInfo) {
                int currentFairySkillID = (_currentFairyInfo.DBData.grade < currentFairySkillInfo.Grade) ? 0 : currentFairySkillInfo.SkillID;
                int resultFairySkillID = (resultFairyInfo.DBData.grade < resultFairySkillInfo.Grade) ? 0 : resultFairySkillInfo.SkillID;

                // Same effective skill before and after the upgrade, so there is nothing to show
                // for this slot.
                if(currentFairySkillID == resultFairySkillID)
                    return;

                // For example, a skill needing grade 3 on a grade 2 fairy that evolves to grade 3
                // goes from 0 to its ID and is reported as a new skill.
                if(currentFairySkillID == 0)
                    newSkillInfo = resultFairySkillInfo;

                else
                    changeSkillInfo = resultFairySkillInfo;
            };

            // Both skill slots are checked; if both report the same kind of change, the second
            // call's result overwrites the first.
            parseSkillEffect(_currentFairyInfo.SkillInfo_00, resultFairyInfo.SkillInfo_00);
            parseSkillEffect(_currentFairyInfo.SkillInfo_01, resultFairyInfo.SkillInfo_01);

            // ui 갱신.
            _changeEffectViewer.SetInfo(newSkillInfo, changeSkillInfo, increseStatInfos, changeStatInfos);
        }

        /// <summary>
        /// Totals the gold and materials needed for all CurrentUpgradeCount levels, then fills the
        /// three material slots and the gold label.
        /// </summary>
        void _UpdateMatrialAndGold() {
            var upgradeInfoList = _currentFairyInfo.NextUpgradeLevelInfos(CurrentUpgradeCount);

            // 가격 정보에 대한 업데이트.
            int requireGold = 0;

            // Merges repeated item IDs across levels. For example, two levels each needing 5 of
            // the same item give 10.
            Dictionary<int, int> needMaterialcounts = new Dictionary<int, int>();
            Action<int, int> addMaterilalCounter = (int itemID, int needCount) => {
                if(needMaterialcounts.ContainsKey(itemID) == true) {
                    needMaterialcounts[itemID] += needCount;

                } else {
                    needMaterialcounts.Add(itemID, needCount);
                }
            };

            for(int index = 0; index < upgradeInfoList.Count; ++index) {
                var upgradeInfo = upgradeInfoList[index];

                requireGold += upgradeInfo.NeedEnchantGoldCost;

                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_01, upgradeInfo.NeedEnchantItemValue_01);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_02, upgradeInfo.NeedEnchantItemValue_02);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_03, upgradeInfo.NeedEnchantItemValue_03);
            }

            // A slot is hidden when its item ID is 0 or has no total. Otherwise it shows the
            // summed need against the count the player owns.
            Action<int, int> settingMeterialSlot = delegate (int index, int itemPParamID) {
                if(itemPParamID == 0 || needMaterialcounts.ContainsKey(itemPParamID) == false) {
                    _materialItemSlot[index].gameObject.SetActive(false);

                } else {

                    int needCount = needMaterialcounts[itemPParamID];

                    _materialItemSlot[index].gameObject.SetActive(true);

                    int totalCount = Account.Instance.ItemContainer.GetItemTotalCount(itemPParamID);

                    var itemSlot = _materialItemSlot[index].instance.GetComponent<ItemSlot>();
                    PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(itemPParamID);

                    itemSlot.SetInfo(itemData, needCount);

                    itemSlot.SetCountCheckLabel(totalCount, needCount);
                    itemSlot.SetCallbackWhenTouch(_ClickedMaterialItemSlot);
                }
            };


            //아이템 겟 매니저 셋팅.

            if(_material_get_manager != null && upgradeInfoList.Count > 0) {
                // The material-get manager receives the three item IDs from the first level's
                // entry.
                List<int> materials = new List<int>();
                materials.Add(upgradeInfoList[0].NeedEnchantItemID_01);
                materials.Add(upgradeInfoList[0].NeedEnchantItemID_02);
                materials.Add(upgradeInfoList[0].NeedEnchantItemID_03);
                _material_get_manager.SetMaterialProperty(materials);
                // Assigned only once, so repeated updates do not replace the callback.
                if(_material_get_manager.DeSelectCallback == null)
                    _material_get_manager.DeSelectCallback = _DeSelectAll;
            }

            // Slots use only the item IDs from the first level's entry, showing the totals summed
            // over all levels. With an empty list, all three slots are hidden.
            settingMeterialSlot(0, upgradeInfoList.Count == 0 ? 0 : upgradeInfoList[0].NeedEnchantItemID_01);
            settingMeterialSlot(1, upgradeInfoList.Count == 0 ? 0 : upgradeInfoList[0].NeedEnchantItemID_02);
            settingMeterialSlot(2, upgradeInfoList.Count == 0 ? 0 : upgradeInfoList[0].NeedEnchantItemID_03);

            // Repositions the grid so that hidden slots leave no gaps.
            _materialGrid.Reposition();

            string format = "{0:N0}";

            // The cost is wrapped in a red NGUI color tag when it exceeds the player's gold.
            if(requireGold > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold)) {
                format = "[FF0000]{0:N0}[-]";
            }

            _enchantRequireGoldLabel.text = string.Format(Utility.GetCultureInfo(), format, requireGold);
        }

        /// <summary>
        /// In the current mode, exactly one of the enable or disable buttons is shown; both buttons
        /// of the other mode are hidden.
        /// </summary>
        void _UpdateButtons() {
            _enableEnchantButton.SetActive(_currentMode == Mode.Enchant && _currentFairyInfo.IsEnchantable(CurrentUpgradeCount));
            _disableEnchantButton.SetActive(_currentMode == Mode.Enchant && (_currentFairyInfo.IsEnchantable(CurrentUpgradeCount) == false));

            _enableEvolutionButton.SetActive(_currentMode == Mode.Evolution && _currentFairyInfo.IsEvolutionable);
            _disableEvolutionButton.SetActive(_currentMode == Mode.Evolution && (_currentFairyInfo.IsEvolutionable == false));
        }

        void _UpdateEnchantCountButton() {
            int currnetEnchantCount = CurrentUpgradeCount;
            int maxUpgradeCount = _currentFairyInfo.MaxLevel - _currentFairyInfo.DBData.EnchantLevel;

            // Plus stays enabled up to the level cap rather than _ableUpgradeCount, so counts
            // beyond what passes IsEnchantable can still be chosen.
            _enchantCountPlusButtonHandler.IsEnabledWithColor = (currnetEnchantCount < maxUpgradeCount);
            _enchantCountMinusButtonHandler.IsEnabledWithColor = (currnetEnchantCount > 1);
        }

        void _UpdateUpgradeCountUI() {
            _upgradeCountObject.SetActive(_currentMode == Mode.Enchant);
        }

        #endregion

        #region event handle

        /// <summary>
        /// Each count handler rewrites the label first and then reruns the update chain. The title
        /// and count panel are skipped because the mode does not change.
        /// </summary>
        void _ClickedEnchantCountPlusButton() {
            if(_isClickLock == true) {
                return;
            }

            int currnetEnchantCount = CurrentUpgradeCount;
            int maxUpgradeCount = _currentFairyInfo.MaxLevel - _currentFairyInfo.DBData.EnchantLevel;

            // For example, with MaxLevel 10 and EnchantLevel 8, the count stops at 2.
            if(currnetEnchantCount >= maxUpgradeCount) {// 최대 강화에 도달함.
                return;
            }

            CurrentUpgradeCount = currnetEnchantCount + 1;

            _UpdateResultFairyInfo();
            _UpdateMatrialAndGold();
            _UpdateButtons();
            _UpdateEnchantCountButton();
        }

        void _ClickedEnchantCountMinusButton() {
            if(_isClickLock == true) {
                return;
            }

            int currnetEnchantCount = CurrentUpgradeCount;

            // At 1, the count wraps around to _ableUpgradeCount instead of going lower.
            if(currnetEnchantCount <= 1) {
                CurrentUpgradeCount = _ableUpgradeCount;

            } else {
                CurrentUpgradeCount = currnetEnchantCount - 1;
            }

            _UpdateResultFairyInfo();
            _UpdateMatrialAndGold();
            _UpdateButtons();
            _UpdateEnchantCountButton();
        }

        void _ClickedEnchantCountMinButton() {
            if(_isClickLock == true)
                return;

            CurrentUpgradeCount = 1;

            _UpdateResultFairyInfo();
            _UpdateMatrialAndGold();
            _UpdateButtons();
            _UpdateEnchantCountButton();
        }

        void _ClickedEnchantCountMaxButton() {
            if(_isClickLock == true)
                return;

            // Falls back to 1 when no level can be enchanted, so the count stays at least 1.
            CurrentUpgradeCount = (_ableUpgradeCount == 0) ? 1 : _ableUpgradeCount;
            
            _UpdateResultFairyInfo();
            _UpdateMatrialAndGold();
            _UpdateButtons();
            _UpdateEnchantCountButton();
        }

        void _ClickedEnableEnchantButton() {
            if(_isClickLock == true)
                return;

            WinFairyUI fairyUI = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy);
            // Passes the current fairy to the main fairy window before sending the request.
            fairyUI.SetReserveFairyInfo(_currentFairyInfo);

            // The window stays open; UpdateEnchantFairy handles the reply.
            Fairy.ReqEnchantFairy(_currentFairyInfo.DBData.FairyIdx, CurrentUpgradeCount);
        }

        /// <summary>
        /// Recomputes the same totals as _UpdateMatrialAndGold and tells the player what is
        /// missing.
        /// </summary>
        void _ClickedDisableEnchantButton() {
            if(_isClickLock == true)
                return;

            var upgradeInfoList = _currentFairyInfo.NextUpgradeLevelInfos(CurrentUpgradeCount);

            int requireGold = 0;

            Dictionary<int, int> needMaterialcounts = new Dictionary<int, int>();
            Action<int, int> addMaterilalCounter = (int itemID, int needCount) => {
                if(needMaterialcounts.ContainsKey(itemID) == true) {
                    needMaterialcounts[itemID] += needCount;

                } else {
                    needMaterialcounts.Add(itemID, needCount);
                }
            };

            for(int index = 0; index < upgradeInfoList.Count; ++index) {
                var upgradeInfo = upgradeInfoList[index];

                requireGold += upgradeInfo.NeedEnchantGoldCost;

                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_01, upgradeInfo.NeedEnchantItemValue_01);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_02, upgradeInfo.NeedEnchantItemValue_02);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_03, upgradeInfo.NeedEnchantItemValue_03);
            }

            int currentGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            // The gold message does not end the check, so a material message can follow it.
            if(requireGold > currentGold) { // 골드 없는 경우
                World.Instance.SystemMsgDeliverer.PushMessage(50630);
            }

            // Reports only the first material found short, then stops.
            foreach(var element in needMaterialcounts) {
                if(element.Value > Account.Instance.ItemContainer.GetItemTotalCount(element.Key)) {
                    World.Instance.SystemMsgDeliverer.PushMessage(188442); // 아이템이 부족합니다.
                    return;
                }
            }
        }

        void _ClickedMaterialItemSlot(ItemSlot itemSlot) {
            _DeSelectAll();

            // Highlights every slot holding this item, then opens the item's simple view.
            _Select(itemSlot.GetItemID());
            var itemData = PParam.Instance.GetData_Item(itemSlot.GetItemID());

            ItemHelper.ShowSimpleView(itemData, true, WinID.NONE, 955, null);
        }

        /// <summary>
        /// Also used as the material-get manager's deselect callback.
        /// </summary>
        void _DeSelectAll() {
            for(int i = 0, max = _materialItemSlot.Count; i < max; ++i) {
                _materialItemSlot[i].instance.GetComponent<ItemSlot>().SetSelected(false);
            }
        }

        void _Select(int p_item_id) {
            for(int i = 0, max = _materialItemSlot.Count; i < max; ++i) {
                ItemSlot slot = _materialItemSlot[i].instance.GetComponent<ItemSlot>();
                if(p_item_id == slot.GetItemID())
                    slot.SetSelected(true);
            }
        }

        void _ClickPlusButton(ButtonHandler p_button_handler) {
            int index = p_button_handler.Index;
            for(int i = 0, max = _materialItemSlot.Count; i < max; ++i) {
                ItemSlot slot = _materialItemSlot[i].instance.GetComponent<ItemSlot>();
                // Selects only the slot at the button's Index; if the Index matches no slot, all
                // slots are deselected.
                if(index == i) {
                    slot.SetSelected(true);
                } else {
                    slot.SetSelected(false);
                }
            }
        }
        #endregion

        #region server listener

        public void UpdateEnchantFairy() {
            // A fairy that has reached max level closes the window rather than switching to
            // evolution mode here.
            if(_currentFairyInfo.IsMaxLevel) {
                Close();

            } else {
                // 일반 모드로 갱신.
                Init(_currentFairyInfo);
            }
        }

        #endregion
        /// <summary>
        /// Runs the same gold and material checks as the disabled enchant button. In Evolution
        /// mode, Init has left the count at 1, so one level's costs are totalled.
        /// </summary>
        public void _ClickeDisableEvolutionButton() {
            var upgradeInfoList = _currentFairyInfo.NextUpgradeLevelInfos(CurrentUpgradeCount);

            int requireGold = 0;

            Dictionary<int, int> needMaterialcounts = new Dictionary<int, int>();
            Action<int, int> addMaterilalCounter = (int itemID, int needCount) => {
                if(needMaterialcounts.ContainsKey(itemID) == true) {
                    needMaterialcounts[itemID] += needCount;

                } else {
                    needMaterialcounts.Add(itemID, needCount);
                }
            };

            for(int index = 0; index < upgradeInfoList.Count; ++index) {
                var upgradeInfo = upgradeInfoList[index];

                requireGold += upgradeInfo.NeedEnchantGoldCost;

                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_01, upgradeInfo.NeedEnchantItemValue_01);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_02, upgradeInfo.NeedEnchantItemValue_02);
                addMaterilalCounter(upgradeInfo.NeedEnchantItemID_03, upgradeInfo.NeedEnchantItemValue_03);
            }

            int currentGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            if(requireGold > currentGold) { // 골드 없는 경우
                World.Instance.SystemMsgDeliverer.PushMessage(50630);
            }

            foreach(var element in needMaterialcounts) {
                if(element.Value > Account.Instance.ItemContainer.GetItemTotalCount(element.Key)) {
                    World.Instance.SystemMsgDeliverer.PushMessage(188442); // 아이템이 부족합니다.
                    return;
                }
            }
        }

        public void _ClickedEnableEvolutionButton() {
            if(_isClickLock == true)
                return;

            WinFairyUI fairyUI = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy);
            fairyUI.SetReserveFairyInfo(_currentFairyInfo);

            Fairy.ReqEvolutionFairy(_currentFairyInfo.DBData.FairyIdx);

            // Unlike enchanting, the window closes right after the evolution request is sent.
            Close();
        }

        #region evolution

        public void UpdateEvolutionFairy() {

        }


        #endregion


    }
}
