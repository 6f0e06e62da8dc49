/*
 * Runs the skill window and its three tabs: active skills, abilities (passives) and passive cards.
 * Setup stores the hero and skill container, fills the active list and the quick-slot editor, then
 * shows and refreshes the current tab. Tab buttons go through _selectTab, which records the
 * departing tab's badges first; every switch also relabels the currency bar and recomputes tab
 * badges. On close the window resets the active skill selection, sends the quick-slot layout and
 * saves badge data. It also clears the hero's passive list when PassiveApplyComplete is false.
 * update hides the passive-card tab while that content is switched off.
 */
using System.Collections.Generic;
using UnityEngine;
using Shared;
using PParam3;
using PParamData = PParam3.PParamData_One;
using PO;
using PO.Logic;

namespace PO.UI
{
    // 스킬창
    public class WinSkill : WindowBase
    {
        // 탭 공통
        public enum Tab
        {
            Active,     // 액티브 스킬
            Passive,    // 어빌리티
            /// <summary>
            /// Its tab button is hidden by update when the passive-card content is switched off.
            /// </summary>
            PassiveCards,
        }

        // 탭
        [SerializeField] private GameObject _tabActive = null;
        [SerializeField] private GameObject _tabPassive = null;
        [SerializeField] private GameObject _tabPassiveCards = null;

        // 뱃지
        [SerializeField] private BadgeItem _badgeActive = null;
        [SerializeField] private BadgeItem _badgePassive = null;
        [SerializeField] private BadgeItem _badgePassiveCards = null;

        // 탭 패널
        [SerializeField] private GameObject _objActiveSkill = null;
        [SerializeField] private GameObject _objAbilitySkill = null;
        [SerializeField] private GameObject _objPassiveCards = null;

        // 액티브 스킬
        [SerializeField] private WigActiveSkillList _wigActiveSkillList = null;         // 액티브 스킬 리스트
        [SerializeField] private WigSkillInfo _wigActiveSkillInfo = null;               // 액티브 스킬 장착/강화 정보
        [SerializeField] private WigSkillSlotEditor _wigSkillSlotEditor = null;         // 단축슬롯 편집기

        // 어빌리티
        [SerializeField] private WigAbilitySkillList _wigPassiveSkillList = null;       // 어빌리티 스킬 리스트

        // 정보
        HeroRef _hero;
        /// <summary>
        /// Passed in by Setup or RefreshToSecondSkillID, then handed to the active list, the slot
        /// editor and Refresh.
        /// </summary>
        PO.Skill.PropertyContainer _skill_property_container;

        // 탭
        private Tab _currentTab = WinSkill.Tab.Active;

        // 어빌리티 / 패시브 카드 정보
        [SerializeField] private WigAbilityInfo _wigPassiveSkillInfo = null;                // 어빌리티 스킬 장착/강화 정보
        [SerializeField] private WigPassiveCardEffectViewer _wigPassiveCardEffectViewer = null;
        [SerializeField] private WigPassiveCardList _wigPassiveCardList = null;

        /// <summary>
        /// Filled by RefreshTabBadge from the active list. They record whether any skill is new or
        /// can be enchanted, and which skill IDs those are. SetBadgeData later records those IDs
        /// with the badge manager.
        /// </summary>
        private bool _active_new = false;
        private bool _active_enchant = false;

        private List<PParam3.PParamData_One._ID_Skill> _active_new_badge_list = new List<PParam3.PParamData_One._ID_Skill>();
        private List<PParam3.PParamData_One._ID_Skill> _active_enchant_badge_list = new List<PParam3.PParamData_One._ID_Skill>();

        /// <summary>
        /// Registers as the skill window and asks for per-frame update calls, which hide the
        /// passive-card tab.
        /// </summary>
        public WinSkill()
            : base(WinID.Skill, UpdateType.Update)
        {
        }

        // 초기화
        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_tabActive, delegate (ButtonHandler v)
            {
                _selectTab(Tab.Active);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabPassive, delegate (ButtonHandler v)
            {
                _selectTab(Tab.Passive);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_tabPassiveCards, delegate (ButtonHandler v)
            {
                _selectTab(Tab.PassiveCards);
            }).UseTab(null, "SpriteDecoActive", "LabelButton");

            // The help advice ID follows the current tab. PassiveCards takes the default case.
            if (_winFrame != null)
                _winFrame.SetHelpAdviceIDSetter(() =>
                {
                    switch(_currentTab)
                    {
                    case Tab.Active:
                        return PParamData._ID_Advice.ADVICE_SKILL_BATTLE;
                    case Tab.Passive:
                        return PParamData._ID_Advice.ADVICE_SKILL_PASSIVE;
                    default:
                        return PParamData._ID_Advice.ADVICE_SKILL_PASSIVECARD;
                    }
                });
        }

        // Open의 End
        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        // Close의 End
        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            // 액티브 스킬 정보 초기화
            PO.Logic.ActiveSkill.SelectedSkillID = PParamData._ID_Skill.NONE;
            PO.Logic.ActiveSkill.SkillInfoID = PParamData._ID_Skill.NONE;

            // 단축슬롯 저장
            List<PParamData._ID_Skill> skillIDList = _wigSkillSlotEditor.GetFirstSlotEditorSkillID();
            // The second editor's skill IDs come after the first's, so a single request carries
            // both quick-slot sets in order.
            skillIDList.AddRange(_wigSkillSlotEditor.GetSecondSlotEditorSkillID());
            PO.Logic.ActiveSkill.ReqChangeSkillQuickSlot(skillIDList);
                        
            // Records the current tab's badges and saves all three badge types, then refreshes the
            // world badge.
            SetBadgeData(_currentTab, true);
            ActiveSkill.RefreshSkillBadge();

            // 패시브 초기화
            Singleton<Account>.Instance.PassiveContainer.PassiveSelectInfo = null;
            // When the passive apply flag is false, the hero's passive data list is cleared on
            // close.
            if (Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete == false)
                Singleton<Account>.Instance.CurrentHeroData.PassiveDataList.Clear();
        }

        // 재설정
        public void Refresh()
        {
            // Refreshes only the widgets of the visible tab. The passive tab reads the account's
            // passive list, its selection and its apply flag.
            switch (_currentTab)
            {
                case Tab.Active:
                    _wigActiveSkillList.Refresh(_skill_property_container);
                    _wigActiveSkillInfo.Refresh();

                    _wigSkillSlotEditor.Refresh(_skill_property_container);
                    break;

                case Tab.Passive:
                    _wigPassiveSkillList.RefreshUI(Singleton<Account>.Instance.CurrentHeroData.PassiveDataList, Singleton<Account>.Instance.PassiveContainer.PassiveSelectInfo, Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete);
                    _wigPassiveSkillInfo.RefreshUI(Singleton<Account>.Instance.CurrentHeroData.PassiveDataList, Singleton<Account>.Instance.PassiveContainer.PassiveSelectInfo, Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete);
                    break;

                case Tab.PassiveCards:
                    _wigPassiveCardEffectViewer.InitPassiveCardEffectList();
                    break;
            }
        }

        // 설정
        public void Setup(HeroRef hero, PO.Skill.PropertyContainer skillContainer)
        {
            _hero = hero;
            _skill_property_container = skillContainer;

            // The hero reference must be valid here. Unlike RefreshToSecondSkillID, this method
            // makes no Ref.check.
            _wigActiveSkillList.Setup(_hero.get().getLevel(), _skill_property_container);
            _wigSkillSlotEditor.Setup(_skill_property_container, _wigActiveSkillList.Selected);

            // Tab panels are switched after the lists are set up, so RefreshTabBadge computes the
            // active list's badges from the current skills.
            _changeTab();

            Refresh();
        }

        /////////////////////////////////// 탭 버튼 클릭 시 ///////////////////////////////////

        private void _selectTab(Tab tab)
        {
            // Selecting the tab that is already current does nothing, so its badges are not
            // recorded.
            if (_currentTab == tab)
                return;

            // 해당 뱃지 갱신
            SetBadgeData(_currentTab, false);

            // Order matters here. Badges are recorded under the old tab before the switch, and the
            // world badge refresh comes after Refresh.
            _currentTab = tab;

            _changeTab();
            Refresh();

            // 월드 뱃지 갱신
            ActiveSkill.RefreshSkillBadge();
        }

        // 탭 바꾸기
        private void _changeTab()
        {
            switch (_currentTab)
            {
                case Tab.Active:
                    _objActiveSkill.SetActive(true);
                    _objAbilitySkill.SetActive(false);
                    _objPassiveCards.SetActive(false);
                    break;
                case Tab.Passive:
                    _objActiveSkill.SetActive(false);
                    _objAbilitySkill.SetActive(true);
                    _objPassiveCards.SetActive(false);
                    // These two passive refresh calls are repeated when Refresh runs right after
                    // this method.
                    _wigPassiveSkillList.RefreshUI(Singleton<Account>.Instance.CurrentHeroData.PassiveDataList, Singleton<Account>.Instance.PassiveContainer.PassiveSelectInfo, Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete);
                    _wigPassiveSkillInfo.RefreshUI(Singleton<Account>.Instance.CurrentHeroData.PassiveDataList, Singleton<Account>.Instance.PassiveContainer.PassiveSelectInfo, Singleton<Account>.Instance.PassiveContainer.PassiveApplyComplete);
                    break;
                case Tab.PassiveCards:
                    _objActiveSkill.SetActive(false);
                    _objAbilitySkill.SetActive(false);
                    _objPassiveCards.SetActive(true);
                    break;
                default:
                    break;
            }
            // Runs for every tab, so the currency bar and the badges follow each switch.
            _UpdateCurrencyUI();
            RefreshTabBadge();
        }

        private void _UpdateCurrencyUI()
        {
            // Inactive children are searched too. The display must offer at least four currency
            // widgets, because indexes 0 to 3 are used below.
            var currencyDisplay = GetComponentInChildren<UIHaveCurrencyDisplay>(true);
            if (currencyDisplay == null)
            {
                Logger.error("스킬윈도우에 UIHaveCurrencyDisplay 스크립트가 달려있지 않다. PrefabName : {0}", this.gameObject.name);
                return;
            }

            WigNewCurrencyUI[] currencyWigs = currencyDisplay.GetWigNewCurrencyUIs();

            // Active and Passive share one layout: the first widget is hidden, then come enchant
            // scrolls, dia and gold. PassiveCards shows the passive magic card item first, then
            // dia, ruby and gold.
            switch (_currentTab)
            {
                case Tab.Active:
                case Tab.Passive:
                    currencyWigs[0].gameObject.SetActive(false);
                    currencyWigs[1].SetCurrencyType(CurrencyType.Item, PParamData._ID_Item.Material_Skill_Enchant_Scroll_1.ToString());
                    currencyWigs[2].SetCurrencyType(CurrencyType.Dia, "");
                    currencyWigs[3].SetCurrencyType(CurrencyType.Gold, "");
                    break;

                case Tab.PassiveCards:
                    currencyWigs[0].gameObject.SetActive(true);
                    currencyWigs[0].SetCurrencyType(CurrencyType.Item, PParamData._ID_Item.Material_PassiveMagicCard.ToString());
                    currencyWigs[1].SetCurrencyType(CurrencyType.Dia, "");
                    currencyWigs[2].SetCurrencyType(CurrencyType.Ruby, "");
                    currencyWigs[3].SetCurrencyType(CurrencyType.Gold, "");
                    break;
            }
        }

        // 뱃지 갱신
        public void RefreshTabBadge()
        {
            // Fills both flags and both ID lists through out and ref. The enchant flag also drives
            // the badge on the skill info panel.
            _wigActiveSkillList.UpdateBadge(out _active_new, out _active_enchant, ref _active_new_badge_list, ref _active_enchant_badge_list);

            // 레벨업 할 수 있는 스킬 있는지 확인..
            _wigActiveSkillInfo.SetBadge(_active_enchant);

            // The active tab shows New if any skill is new or can be enchanted.
            _badgeActive.SetBadge((_active_new || _active_enchant) ? BadgeState.New : BadgeState.Hide);

            // 어빌리티 뱃지
            List<PassiveData> passive_list = Singleton<Account>.Instance.CurrentHeroData.PassiveDataList;

            int passive_point = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.PassiveSkillPoint);

            bool passive_badge = false;

            // 재화가 있고 
            if (passive_point > 0)
            {
                // 레벨업이 가능한 항목이 있는지 체크
                for (int i = 0; i < passive_list.Count; ++i)
                {
                    // 뱃지에 등록되지 않은 항목 중 ( 최초 등장 어빌리티는 강화 불가능 )
                    if (BadgeManager.Contain(BadgeType.PassiveSkill, passive_list[i].ID) == false)
                    {
                        // Each listed passive ID must have a table row. A passive counts when its
                        // level is at least 1 and below MaxLevelup, and the first such passive
                        // ends the scan.
                        PParamData.Data_Passive data_passive = PParam.Instance.GetData_Passive(passive_list[i].ID);
                        if (passive_list[i].Level >= 1 && passive_list[i].Level < data_passive.MaxLevelup)
                        {
                            passive_badge = true;
                            break;
                        }
                    }
                }
            }

            // The second flag is set once the hero reaches PASSIVE_USE_HERO_LEVEL while the
            // passive count differs from PASSIVE_SET_COUNT.
            bool passive_add_badge = Singleton<Account>.Instance.CurrentHeroData.Level >=
                                         SharedConstants.PASSIVE_USE_HERO_LEVEL && Singleton<Account>.Instance.CurrentHeroData.PassiveDataList.Count != SharedConstants.PASSIVE_SET_COUNT;

            _badgePassive.SetBadge(passive_badge, passive_add_badge);
        }

        // 뱃지 갱신
        public void SetBadgeData(Tab prev_tab, bool save = false)
        {
            // 액티브 스킬
            if (prev_tab == Tab.Active)
            {
                // Records every skill ID from the last RefreshTabBadge, then empties the lists so
                // the same IDs are not added twice.
                for (int i = 0; i < _active_new_badge_list.Count; ++i)
                    BadgeManager.AddBadge(BadgeType.NewSkill, (int)_active_new_badge_list[i]);

                for (int i = 0; i < _active_enchant_badge_list.Count; ++i)
                    BadgeManager.AddBadge(BadgeType.EnchantSkill, (int)_active_enchant_badge_list[i]);

                _active_new_badge_list.Clear();
                _active_enchant_badge_list.Clear();
            }
            // 패시브 스킬
            else if (prev_tab == Tab.Passive)
            {
                // Recording every current passive ID means RefreshTabBadge will skip those
                // passives when it looks for upgradable ones.
                List<PassiveData> list = Singleton<Account>.Instance.CurrentHeroData.PassiveDataList;
                for (int i = 0; i < list.Count; ++i)
                    BadgeManager.AddBadge(BadgeType.PassiveSkill, list[i].ID);
            }

            // The close path passes save = true and writes all three badge types, whichever tab
            // was open.
            if (save)
            {
                BadgeManager.SaveData(BadgeType.NewSkill);
                BadgeManager.SaveData(BadgeType.EnchantSkill);
                BadgeManager.SaveData(BadgeType.PassiveSkill);
            }
        }

        /// <summary>
        /// Rebuilds the active list and slot editor from a new container, and returns early while
        /// the stored hero reference is invalid, for example before Setup. The tab view and the
        /// badges are not refreshed here.
        /// </summary>
        public void RefreshToSecondSkillID(PO.Skill.PropertyContainer skillContainer)
        {
            if (!Ref.check(_hero))
            {
                return;
            }

            _skill_property_container = skillContainer;
            _wigActiveSkillList.Setup(_hero.get().getLevel(), _skill_property_container);
            _wigSkillSlotEditor.Setup(_skill_property_container, _wigActiveSkillList.Selected);
        }

        /// <summary>
        /// Checked every frame. The tab is hidden when GetContentHideInfo returns false for passive
        /// cards, and nothing here shows it again.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData.ContentName.CN_PassiveCard) == false)
            {
                _tabPassiveCards.SetActive(false);
            }
        }
    }
}
