/*
 * Drives the exchange window. Its tabs are built from the item exchange tab table, and the
 * selected tab's subcategory decides which of three panels is shown. The none and immortal blood
 * subcategories use the equipment panel, the exchange material subcategory uses the material
 * panel, and every other value uses the etc panel. Tabs are set up in Awake and the stored
 * category is applied when the window opens. Each update hides the etc and dragon blood tabs while
 * their content is hidden and falls back to the none tab. Event probability badges follow
 * BadgeManager events, which are subscribed in Awake and dropped in OnDestroy.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using System;
using System.Linq;

namespace PO.UI
{
    /// <summary>
    /// 교환소
    /// </summary>
    public class WinExchange : WindowBase
    {
        [SerializeField]
        private WigExchangeEquipAndImmortalDB _wigExchangeEquipmentAndImmortalDB;
        [SerializeField]
        private WigExchangeEtc _wigExchangeEtc;
        [SerializeField]
        private WigExchangeEtcMaterial _wigExchangeMaterial;
        [SerializeField]
        private BadgeItem _badge_tab_0_etc;
        [SerializeField]
        private BadgeItem _badge_tab_1_equip;
        [SerializeField]
        private BadgeItem _badge_tab_2_ride;
        [SerializeField]
        private BadgeItem _badge_tab_3_fairy;
        [SerializeField]
        private BadgeItem _badge_tab_4_costume;
        [SerializeField]
        private BadgeItem _badge_tab_5_blood;
        [SerializeField]
        private UILabel _label_now_event;
        [SerializeField]
        private UISprite _sprite_now_event;
        [SerializeField]
        private GameObject _ObjBackShield;
        [SerializeField]
        private List<GameObject> _TopTabObjs;

        /// <summary>
        /// Holds a subcategory value, not a tab index. _InitTopTabs sets it to the first tab's
        /// category, and it keeps its value when the window is reopened.
        /// </summary>
        private int _tabCategory = 0;
        public int TabCategory
        {
            get { return _tabCategory; }
            set { _tabCategory = value; }
        }
        /// <summary>
        /// _InitTopTabs looks up keys 0 through Count-1, so the table's keys must be those tab
        /// positions.
        /// </summary>
        private Dictionary<int, PParamData_One.Data_ItemExchangeTabBase> _tabBase = new Dictionary<int, PParamData_One.Data_ItemExchangeTabBase>();

        /// <summary>
        /// Both are replaced in Awake by the matching table entries, and their Index picks which
        /// tab object _SetHideContentExchangeTab hides.
        /// </summary>
        private PParamData_One.Data_ItemExchangeTabBase _tabBase_ETC = new PParamData_One.Data_ItemExchangeTabBase();
        private PParamData_One.Data_ItemExchangeTabBase _tabBase_DragonBlood = new PParamData_One.Data_ItemExchangeTabBase();

        public WinExchange() : base(WinID.Exchange, UpdateType.Update) { }

        protected override void Awake()
        {
            base.Awake();

            _InitTopTabs();

            _badge_tab_0_etc.SetActiveEventProbBadge(false);
            _badge_tab_1_equip.SetActiveEventProbBadge(false);
            _badge_tab_2_ride.SetActiveEventProbBadge(false);
            _badge_tab_3_fairy.SetActiveEventProbBadge(false);
            _badge_tab_4_costume.SetActiveEventProbBadge(false);
            _badge_tab_5_blood.SetActiveEventProbBadge(false);

            _label_now_event.gameObject.SetActive(false);
            _sprite_now_event.gameObject.SetActive(false);

            // Subscribed here and removed in OnDestroy, so a destroyed window no longer receives
            // badge events.
            BadgeManager.Action_EventProb_Reset += _Action_EventProbReset;
            BadgeManager.Action_EventProb_Change += _Action_EventProbChange;

            _tabBase = PParam.Instance.GetAllData_ItemExchangeTabBase();

            // These two entries locate the tabs whose content can be hidden at runtime.
            _tabBase_ETC = _tabBase.Values.Find(x => x.TabCategoryType == (int)PParamData_One.ItemSubCategory.IC_Sub_Etc_ExchangeMaterial);
            _tabBase_DragonBlood = _tabBase.Values.Find(x => x.TabCategoryType == (int)PParamData_One.ItemSubCategory.IC_Sub_Immortal_Blood);
        }

        protected override void OnDestroy()
        {
            BadgeManager.Action_EventProb_Reset -= _Action_EventProbReset;
            BadgeManager.Action_EventProb_Change -= _Action_EventProbChange;
        }

        /// <summary>
        /// The hide check runs on every update rather than only on open, so content that becomes
        /// hidden while the window is open is picked up on the next update.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _SetHideContentExchangeTab();
        }

        private void _Action_EventProbReset()
        {
            _badge_tab_0_etc.SetActiveEventProbBadge(false);
            _badge_tab_1_equip.SetActiveEventProbBadge(false);
            _badge_tab_2_ride.SetActiveEventProbBadge(false);
            _badge_tab_3_fairy.SetActiveEventProbBadge(false);
            _badge_tab_4_costume.SetActiveEventProbBadge(false);
            _badge_tab_5_blood.SetActiveEventProbBadge(false);

            _label_now_event.gameObject.SetActive(false);
            _sprite_now_event.gameObject.SetActive(false);
        }

        private void _Action_EventProbChange(BadgeManager.EventProbData bonusData)
        {
            if (bonusData == null) return;

            // Only the three dragon blood synthesis types affect this window; every other event
            // type is ignored.
            if (bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_1 ||
                bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_2 ||
                bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_3)
            {
                _badge_tab_5_blood.SetActiveEventProbBadge(bonusData.Active);

                _label_now_event.gameObject.SetActive(bonusData.Active);
                _sprite_now_event.gameObject.SetActive(bonusData.Active);

                // Layout
                float totalWidth = _label_now_event.printedSize.x + _sprite_now_event.width + 10.0f;
                float offsetX = totalWidth / 2;

                _sprite_now_event.transform.localPosition = new Vector3(offsetX, _sprite_now_event.transform.localPosition.y);
            }
        }

        /// <summary>
        /// Window를 오픈한 직후 시점에 호출
        /// </summary>
        protected override void OnOpenWindow()
        {
            // _OnTabChanged lets both panels react to a tab change first. ChangeTab with byAuto
            // true then switches the panel and syncs the toggles without clearing
            // WigExchangeEtc.TargetPParam.
            base.OnOpenWindow();

            _OnTabChanged();

            ChangeTab(_tabCategory, true);

            // 기존에 진행중이던 이벤트 반영
            _UpdateEvents();
        }

        /// <summary>
        /// 기존에 진행중인 이벤트 갱신
        /// </summary>
        private void _UpdateEvents()
        {
            // Walks every ProbControlType and replays any stored event through the live-event
            // handler, so events that started before the window opened still show their badge.
            EventContainer rutBonus = Account.Instance.EventContainer;

            var _enumList = Enum.GetValues(typeof(PParamData_One.ProbControlType));
            for (int i = 0; i < _enumList.Length; i++)
            {
                PParamData_One.ProbControlType type = (PParamData_One.ProbControlType)_enumList.GetValue(i);
                BadgeManager.EventProbData container = rutBonus.GetEventProbData(type);

                if (container != null)
                {
                    _Action_EventProbChange(container);
                }
            }
        }

        /// <summary>
        /// Window가 닫힌 순간 호출
        /// </summary>
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
        }

        public void RegisterItem(Item registerItem)
        {
            // An item is registered only while the equipment panel is active and enabled;
            // otherwise it is ignored. SetExchangeInfo is passed to CheckItemState as the
            // callback.
            if (_wigExchangeEquipmentAndImmortalDB.isActiveAndEnabled)
            {
                _wigExchangeEquipmentAndImmortalDB.CheckItemState(registerItem.SubGrade, registerItem.EnchantLV, registerItem.BreakLimitCount, registerItem.HasJewel, () =>
                {
                    _wigExchangeEquipmentAndImmortalDB.SetExchangeInfo(registerItem);
                });
            }
        }

        public void SetShield(bool bEnable)
        {
            _ObjBackShield.SetActive(bEnable);
        }

        public void ShowExchangeResult(int gainAmount)
        {
            // The material tab only logs here. The check below still sends it to the etc panel,
            // because it is neither none nor immortal blood.
            if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Etc_ExchangeMaterial)
            {
                Logger.error("_wigExchangeMaterial.ShowExchangeResult() 구현해야 함 : gainAmount = {0}", gainAmount);
            }

            // Amount results go to the etc panel; the two subcategories served by the equipment
            // panel log an error instead.
            if (_tabCategory != (int)PParamData_One.ItemSubCategory.IC_Sub_None && _tabCategory != (int)PParamData_One.ItemSubCategory.IC_Sub_Immortal_Blood)
            {
                _wigExchangeEtc.ShowExchangeResult(gainAmount);
            }
            else
            {
                Logger.error("현재 탭에 맞지 않는 ShowExchangeResult()를 호출!!!");
            }
        }

        public void ShowExchangeResult(Item receivedItem)
        {
            if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Etc_ExchangeMaterial)
            {
                Logger.error("_wigExchangeMaterial.ShowExchangeResult() 구현해야 함 : ItemName = {0}", receivedItem.Name);
            }

            // Item results go to the equipment panel, with true added for the immortal blood tab;
            // every other tab logs an error.
            if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_None)
            {
                _wigExchangeEquipmentAndImmortalDB.ShowExchangeResult(receivedItem);
            }
            else if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Immortal_Blood)
            {
                _wigExchangeEquipmentAndImmortalDB.ShowExchangeResult(receivedItem, true);
            }
            else
            {
                Logger.error("현재 탭에 맞지 않는 ShowExchangeResult()를 호출!!!");
            }
        }

        #region ToggleEvent
        private void _InitTopTabs()
        {
            int _ActiveCount = 0;
            int _PreActiveCount = 0;

            // Every fixed tab object is hidden first; only as many as the table has entries are
            // shown again.
            if (_TopTabObjs != null)
            {
                _PreActiveCount = _TopTabObjs.Count;

                for (int i = 0; i < _PreActiveCount; ++i)
                {
                    _TopTabObjs[i].SetActive(false);
                }
            }

            Dictionary<int, PParamData_One.Data_ItemExchangeTabBase> all_tab_data = PParam.Instance.GetAllData_ItemExchangeTabBase();

            // The table must not have more entries than _TopTabObjs, because entry i uses the tab
            // object at position i.
            _ActiveCount = all_tab_data.Count;

            if (all_tab_data != null)
            {
                for (int i = 0; i < _ActiveCount; ++i)
                {
                    _TopTabObjs[i].SetActive(true);

                    UILabel _TopObjName = _TopTabObjs[i].GetComponentInChildren<UILabel>();

                    if (_TopObjName != null)
                    {
                        _TopObjName.text = StringTable.GetString(all_tab_data[i].Name);
                    }

                    if (i == 0)
                    {
                        // The first tab's category becomes the default selection.
                        _tabCategory = all_tab_data[i].TabCategoryType;
                    }

                    // Copied into a local declared inside the loop so that each click lambda
                    // captures its own category.
                    var subCategory = all_tab_data[i].TabCategoryType;
                    ButtonHandler.Click(_TopTabObjs[i], e =>
                    {
                        ChangeTab(subCategory);
                    }).UseTab();
                }
            }

            // All six badges start hidden; event handlers show them later.
            _badge_tab_0_etc.Hide();
            _badge_tab_1_equip.Hide();
            _badge_tab_2_ride.Hide();
            _badge_tab_3_fairy.Hide();
            _badge_tab_4_costume.Hide();
            _badge_tab_5_blood.Hide();
        }

        public void ChangeTab(int subCategory, bool byAuto = false)
        {
            // Stored first because _ChangeExchangeType reads _tabCategory, not its parameter.
            _tabCategory = subCategory;
            _ChangeExchangeType(subCategory);

            // A user click clears WigExchangeEtc.TargetPParam and notifies both panels. An
            // automatic change instead sets the toggles to match, since no toggle was clicked.
            if (byAuto == false)
            {
                WigExchangeEtc.TargetPParam = 0;

                _OnTabChanged();
            }
            else
            {
                _SetToggleByAuto();
            }
        }

        private void _ChangeExchangeType(int subCategory)
        {
            // All three panels are turned off, then exactly one is turned on, e.g. immortal blood
            // activates the equipment panel with that subcategory.
            _wigExchangeEquipmentAndImmortalDB.SetActive(false, PParamData_One.ItemSubCategory.IC_Sub_None);
            _wigExchangeEtc.SetActive(false, (PParamData_One.ItemSubCategory)_tabCategory);
            _wigExchangeMaterial.SetActive(false);

            if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Etc_ExchangeMaterial)
            {
                _wigExchangeMaterial.SetActive(true);
            }
            else if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_None || _tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Immortal_Blood)
            {
                _wigExchangeEquipmentAndImmortalDB.SetActive(true, (PParamData_One.ItemSubCategory)_tabCategory);
            }
            else
            {
                _wigExchangeEtc.SetActive(true, (PParamData_One.ItemSubCategory)_tabCategory);
            }
        }

        private void _SetToggleByAuto()
        {
            Dictionary<int, PParamData_One.Data_ItemExchangeTabBase> all_tab_data = PParam.Instance.GetAllData_ItemExchangeTabBase();

            // Each entry's Index points into _TopTabObjs, so if the table has more entries than
            // tab objects, this logs an error and leaves the toggles unchanged.
            if (all_tab_data.Count > _TopTabObjs.Count)
            {
                Logger.error("교환소 탭 자동 선택하려는데 고정탭 갯수가 테이블 데이터 갯수보다 적다.");
                return;
            }

            if (all_tab_data != null)
            {
                foreach (var info in all_tab_data)
                {
                    if (info.Value.TabCategoryType == _tabCategory)
                    {
                        // Every listed tab is set, the one matching _tabCategory on and all others
                        // off.
                        _TopTabObjs[info.Value.Index].GetComponent<UIToggle>().Set(true, true);
                    }
                    else
                    {
                        _TopTabObjs[info.Value.Index].GetComponent<UIToggle>().Set(false, true);
                    }
                }
            }
        }
        #endregion

        private void _OnTabChanged()
        {
            _wigExchangeEtc.OnTabChanged();
            _wigExchangeEquipmentAndImmortalDB.OnTabChanged();
        }

        private void _SetHideContentExchangeTab()
        {
            // A false result counts as hidden. The tab object goes inactive, and if that tab was
            // selected, the window switches automatically to the none tab.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_ItemExchange_ETC) == false)
            {
                _TopTabObjs[_tabBase_ETC.Index].SetActive(false);

                if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Etc_ExchangeMaterial)
                {
                    ChangeTab((int)PParamData_One.ItemSubCategory.IC_Sub_None, true);
                }
            }

            // The dragon blood tab follows the same rule, with the immortal blood category as the
            // selection that forces the switch.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_ItemExchange_DragonBlood) == false)
            {
                _TopTabObjs[_tabBase_DragonBlood.Index].SetActive(false);

                if (_tabCategory == (int)PParamData_One.ItemSubCategory.IC_Sub_Immortal_Blood)
                {
                    ChangeTab((int)PParamData_One.ItemSubCategory.IC_Sub_None, true);
                }
            }
        }
    }
}
