/*
 * Runs the talisman enchant panel and its result popup. WigTalismanEnchant takes a target talisman
 * through SetTalismanEnchantInfo and a material through SetTalismanMaterialInfo. It reads the
 * probability and costs from the enchant-info row for the target's level group and current enchant
 * level, fills the labels and three cost slots, and enables the enchant button only when every
 * requirement holds. Pressing the button stores the target's options in WigTalismanEnchantResult
 * and sends the enchant request. OnReceiveEnchantResult then plays the run effect, opens the
 * result popup, drops the material and refreshes the panel from the changed talisman.
 * WigTalismanEnchantResult needs SetBeforeStat and SetResult before SetResultInfo, because its
 * stat rows, colors and arrows depend on both.
 */
using PO.Logic;
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigTalismanEnchant : Widget, IEscapeKeyListener, IConnectListner
    {
        [SerializeField] Transform _itemSlotTr;
        [SerializeField] UILabel _lblItemName;
        [SerializeField] UILabel _lblProbValue;
        [SerializeField] UILabel _lblEnchantPointValue;
        [SerializeField] UILabel _lblDesc;
        [SerializeField] List<WigEnchantPlusCostItem> _costItemList;
        [SerializeField] WigTalismanEnchantResult _wigTalismanEnchantResult;
        [SerializeField] GameObject _gobjBtnEnchant;
        [SerializeField] UIWidget _fxTagetWidget;
        [SerializeField] GameObject _goEventUpNotice;
        [SerializeField] UILabel _labelEventUpNotice;
        [SerializeField] UISprite _spriteEventUpNotice;

        /// <summary>
        /// Slot created in Awake under _itemSlotTr; touching it drops the current target and asks
        /// the talisman window to rebuild its grid.
        /// </summary>
        ItemSlot _enchantItemSlot;
        GameObject _fxEnchantRun;
        ButtonHandler _bhBtnEnchant;

        Data_Item _selctEnchantDestItemData;
        TalismanData _selectEnchantTalisman;
        TalismanData _materialTalisman;
        Action afterClearCallback, afterEnchantCallback;

        /// <summary>
        /// The requirement fields below are filled by SetTalismanEnchantInfo and read later by
        /// _SetEnchantCostItem and _CheckEnchatButton, so those two show stale values if called
        /// before a target is set.
        /// </summary>
        int _selectItemEnchantLevel;
        bool _enchantable, _isRegisted;

        double enchantProb;
        int _requireGold, _requireItemCount, _requireStoneItemID, _requireTalismanCount;
        /// <summary>
        /// Holds the level the enchant would reach (current level + 1); Clear resets it to 0.
        /// </summary>
        int _formerEnchanted;

        /// <summary>
        /// Escape listener taken while the run effect plays; it is released after the effect
        /// callback, on disconnect, or when the window finishes closing.
        /// </summary>
        EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// Event state set by SetActive_Enchant_EventProbText; it only affects the next probability
        /// lookup, not labels that are already shown.
        /// </summary>
        bool _isProbEventActive;
        ProbControlType _activeEventProbType;

        public WigTalismanEnchant() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The button's click handler. It closes any open item detail popup, stores the
            // target's current options so the result popup can compare them later, and requests an
            // enchant with exactly one material index and a count of 1.
            _bhBtnEnchant = ButtonHandler.Click(_gobjBtnEnchant, delegate (ButtonHandler buttonHandler)
            {
                WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                if (worldMainUI != null)
                {
                    worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
                }

                // This must run before the request is sent, because the result popup compares its
                // rows against this stored list.
                _wigTalismanEnchantResult.SetBeforeStat(_selectEnchantTalisman.TalismanOptionDataList);

                List<long> materialTalismanIdxList = new List<long>();
                materialTalismanIdxList.Add(_materialTalisman.ItemIdx);
                Logic.Talisman.Req_TalismanEnchant(_selectEnchantTalisman.ItemIdx, materialTalismanIdxList, 1);

                // Disabled until a result arrives; the refresh in OnReceiveEnchantResult decides
                // whether it comes back on.
                SetEnableButtonEnchant(false);
            });

            _enchantItemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
            _enchantItemSlot.SetCallbackWhenTouch(delegate (ItemSlot itemslot)
            {
                // Touching the target slot deselects it; the talisman window then clears its
                // enchant data and rebuilds the owned-item grid.
                _selctEnchantDestItemData = null;

                WinTalisman winTalisman = (WinTalisman)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman);
                winTalisman.EnchantData_Clear();
                winTalisman.BuildHaveItemGrid();
            });

            // The handler above already exists here, so both calls below really change the button;
            // Clear leaves the panel empty and the button disabled.
            _CheckEnchatButton();
            Clear();

            // 이벤트 확률 준비
            SetActive_Enchant_EventProbText(_isProbEventActive, ProbControlType.ProbControlType_None);
        }

        protected override void Start()
        {
            base.Start();

            // The run effect is created once, placed above the slot and kept hidden until
            // ActiveWorkEffect shows it.
            _fxEnchantRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_Slot", transform, _fxTagetWidget);
            _fxEnchantRun.transform.localPosition = Vector3.up * 62.7f;
            _fxEnchantRun.SetActive(false);

            // 이벤트 공지 위치 지정
            if (_labelEventUpNotice != null)
            {
                // Puts the notice sprite 15 units to the right of half the label's printed width,
                // e.g. a 120-wide label puts the sprite at x = 75.
                float offsetX = _labelEventUpNotice.printedSize.x * 0.5f;
                if (_spriteEventUpNotice != null)
                {
                    _spriteEventUpNotice.transform.SetLocalPositionX(offsetX + 15f);
                }
            }
        }

        /// <summary>
        /// Entry point for choosing a target talisman. It also serves as the refresh after each
        /// enchant result, so the costs and probability are always recomputed from the talisman
        /// passed in.
        /// </summary>
        public void SetTalismanEnchantInfo(TalismanData enchantTalisman)
        {
            _selectEnchantTalisman = enchantTalisman;

            //아이템 이름과 강화기본 정보는 강화대상 탤리스만 선택하면 바로 보여줌.
            _selctEnchantDestItemData = PParam.Instance.GetData_Item(enchantTalisman.PParamID);
            _selectItemEnchantLevel = enchantTalisman.EnchantLevel;

            // Reset before the max-level check, so a talisman at the cap leaves zero requirements
            // behind.
            _requireGold = 0;
            _requireItemCount = 0;
            _requireTalismanCount = 0;

            // The shared constant read here is the level compared below; a talisman whose enchant
            // level equals it cannot be enchanted further.
            int maxLevelConstantValue = PParam.Instance.GetData_ShareConstant(882288).Value;

            // 강화할수 없다. 최대레벨에 도달했다.
            if (_selectItemEnchantLevel == maxLevelConstantValue)
            {
                // At the cap the panel is emptied and the clear callback runs;
                // SetAfter_Clear_Callback must have been called before, because the callback is
                // invoked without a null check.
                Clear();
                afterClearCallback();
                return;
            }

            // Looked up before the slot is filled; a result of 0 is reported and stops the method
            // after the slot and costs are set but before the labels and button are updated.
            _requireStoneItemID = _GetTalismanEnchantStoneType(enchantTalisman);
            _enchantItemSlot.SetInfo(enchantTalisman.ItemIdx, _selctEnchantDestItemData.EquipmentSubGrade, _selctEnchantDestItemData, (int)enchantTalisman.StackCount, (int)enchantTalisman.EnchantLevel, 0, enchantTalisman.EnchantLevel == maxLevelConstantValue);


            // 강화 예정 값으로 측정함. 즉, 강화등급 최대면 현재 강화등급 값으로 본래 조회를 합니다
            int enchantedLevel = enchantTalisman.EnchantLevel == maxLevelConstantValue ? enchantTalisman.EnchantLevel : enchantTalisman.EnchantLevel + 1;
            // Past the early return the level is below the constant, so enchantedLevel is level +
            // 1 and this is true; for example level 3 gives 4, and 3 < 4.
            _enchantable = enchantTalisman.EnchantLevel < enchantedLevel;

            _formerEnchanted = enchantedLevel;
            // The level passed here is not used for the lookup; probability and costs come from
            // the row keyed by the talisman's current level.
            _GetTalismanEnchantProbabilityAndCost(enchantTalisman, _formerEnchanted, out enchantProb, out _requireGold, out _requireItemCount, out _requireTalismanCount);

            if (_requireStoneItemID == 0)
            {
                Logger.error("대상 아이템 {0}의 강화석 정보를 제대로 못찾았다.", enchantTalisman.PParamID);
                return;
            }

            _SetEnchantInfo();
            _SetEnchantCostItem();
            _CheckEnchatButton();
        }

        /// <summary>
        /// Registers the material. The button is re-checked at once, so a material that is no
        /// longer in the talisman container leaves it disabled.
        /// </summary>
        public void SetTalismanMaterialInfo(TalismanData materialTalismanData)
        {
            _materialTalisman = materialTalismanData;

            _isRegisted = true;

            _SetEnchantCostItem();
            _CheckEnchatButton();
        }

        /// <summary>
        /// Called with the server's enchant outcome. The work is deferred until the run effect's
        /// duration has passed.
        /// </summary>
        public void OnReceiveEnchantResult(List<TalismanData> changedTalismanList, List<byte> resultList, Action closeCallback)
        {
            ActiveWorkEffect(delegate ()
            {
                foreach (var item in changedTalismanList)
                {
                    // Only entries with a stack count of 1 are treated as the enchanted talisman.
                    // Each such entry runs the close callback, shows the first byte of resultList,
                    // and refreshes the panel from that entry.
                    if (item.StackCount == 1)
                    {
                        closeCallback();

                        // 강화 후 결과 표시
                        {
                            byte returnValue = resultList[0];

                            _wigTalismanEnchantResult.SetResult(returnValue);
                            _wigTalismanEnchantResult.Open();
                            // SetResult and Open come first, so the result text, colors and arrows
                            // read the new outcome when this builds the rows.
                            _wigTalismanEnchantResult.SetResultInfo(item);

                            // 강화 종료 콜백 호출
                            afterEnchantCallback();

                            // 강화 완료 후 상태 초기화
                            _materialTalisman = null;
                            _isRegisted = false;

                            // 새로고침
                            SetTalismanEnchantInfo(item);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Shows the run effect and registers this widget as the escape listener. The callback
        /// fires after the effect's duration, and the effect is hidden 0.3 seconds later, so the
        /// callback always runs while the effect is still visible.
        /// </summary>
        public void ActiveWorkEffect(Action callback)
        {
            _fxEnchantRun.SetActive(true);
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxEnchantRun), delegate ()
            {
                _ActiveWorkEffect(callback);
            });

            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxEnchantRun) + 0.3f, _HideRunFX);
        }

        /// <summary>
        /// Scheduled by timer, so it checks the effect object first and only logs when it is
        /// missing.
        /// </summary>
        private void _HideRunFX()
        {
            if (_fxEnchantRun != null)
            {
                _fxEnchantRun.SetActive(false);
            }
            else
            {
                Logger.error("_fxEnchantRun is null");
            }
        }

        /// <summary>
        /// The callback runs before the escape listener is released, so any window it opens is set
        /// up while this widget still holds the listener.
        /// </summary>
        private void _ActiveWorkEffect(Action effectDoneCallback)//자식창 클릭 방지용
        {

            if (effectDoneCallback != null)
                effectDoneCallback();

            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Empties the selection, material, slot, cost rows and labels, and disables the button.
        /// The requirement numbers and stone ID are not reset here.
        /// </summary>
        public void Clear()
        {
            _selctEnchantDestItemData = null;
            _selectEnchantTalisman = null;
            _materialTalisman = null;

            _enchantable = _isRegisted = false;

            if (_enchantItemSlot != null)
                _enchantItemSlot.EmptySlot();

            // Iterates the whole serialized list, while the cost setup itself writes to indexes 0
            // to 2 only.
            for (int i = 0; i < _costItemList.Count; i++)
                _costItemList[i].SetEmpty();

            _formerEnchanted = 0;

            SetEnableButtonEnchant(false);
            _ClearEnchantInfo();
        }

        #region 아이템 비교
        bool _CheckEnoughGold(int requreCount)
        {
            // Plain comparison against the current gold; a requirement of 0 always passes.
            return Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) >= requreCount;
        }

        bool _CheckEnoughItem(int enchantItemPParamID, int needItemCount)
        {
            return Account.Instance.ItemContainer.GetItemTotalCount(enchantItemPParamID) >= needItemCount;
        }

        bool _CheckEnoughTalisman(long enchantItemIdx)
        {
            // Only checks that a talisman with this index is still owned; the count is not
            // compared.
            return (Account.Instance.TalismanContainer.GetTalismanDataByIdx(enchantItemIdx) != null);
        }

        private void _CheckEnchatButton()
        {
            // The null checks on the material come before its ItemIdx is read, so short-circuiting
            // keeps the last check from running on a missing material.
            SetEnableButtonEnchant(_selectEnchantTalisman != null && _materialTalisman != null && _enchantable && _isRegisted && _CheckEnoughGold(_requireGold) && _CheckEnoughItem(_requireStoneItemID, _requireItemCount) && _CheckEnoughTalisman(_materialTalisman.ItemIdx));
        }

        private void SetEnableButtonEnchant(bool bEnchant)
        {
            // Returns early when the handler has not been created yet, for example if Clear is
            // called before Awake.
            if (_bhBtnEnchant == null)
                return;

            // The colored state, the sprite and label colors, and the enabled flag are set
            // together, so the button looks and acts the same.
            _bhBtnEnchant.IsEnabledWithColor = bEnchant;

            Utility.SetColorAtButtonSpriteAndLabel(_gobjBtnEnchant, bEnchant, true, "button_1_3", "button_1_2");

            _bhBtnEnchant.IsEnabled = bEnchant;
        }
        #endregion

        #region 강화석
        /// <summary>
        /// The row's first cost-type column is used as the enchant stone's item ID for the stone
        /// cost slot and the ownership check.
        /// </summary>
        private int _GetTalismanEnchantStoneType(TalismanData talisman)
        {
            Data_TalismanEnchantInfo enchantInfo = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel);

            return enchantInfo.TalismanEnchantCostType_01;
        }

        /// <summary>
        /// Gives the placeholder item shown in the material cost slot before a real material is
        /// registered. Groups 1 to 5 map to fixed item IDs; every other group gives 0.
        /// </summary>
        private int _GetDefaultMaterialTalisman(byte talismanGroupLV)
        {
            //탈리스만 T1 ~ T5 까지 THF/BKN/CS 로 775/790/840 해서 총 15개
            switch (talismanGroupLV)
            {
                case 1:
                    return PParam.Instance.GetData_Item(883238).ID;         //탈리스만_Lv1_1단계_무기
                case 2:
                    return PParam.Instance.GetData_Item(883243).ID;         //탈리스만_Lv2_1단계_무기
                case 3:
                    return PParam.Instance.GetData_Item(883248).ID;         //탈리스만_Lv3_1단계_무기
                case 4:
                    return PParam.Instance.GetData_Item(883253).ID;         //탈리스만_Lv4_1단계_무기
                case 5:
                    return PParam.Instance.GetData_Item(883258).ID;         //탈리스만_Lv5_1단계_무기
                case 6:
                    return 0;
                case 7:
                    return 0;
                default: break;
            }

            return 0;
        }
        #endregion

        #region 확률 계산
        /// <summary>
        /// The base probability is replaced, not increased, by the event column when an event is
        /// active: type 1 reads EventEnchantProb_01, type 2 reads EventEnchantProb_02, and any
        /// other type keeps EnchantProb. Gold, stone count and material count come from the same
        /// row.
        /// </summary>
        private void _GetTalismanEnchantProbabilityAndCost(TalismanData talisman, int enchantCount, out double enchantTotalProb, out int outRequireGold, out int outRequireItemCount, out int outRequireTalismanCount)
        {
            // 기본 강화 확률 얻기
            enchantTotalProb = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).EnchantProb;

            if (_isProbEventActive == true)
            {
                // 부가 확률
                if (_activeEventProbType == ProbControlType.ProbControlType_TalismanEnchant_1)
                {
                    enchantTotalProb = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).EventEnchantProb_01;
                }
                else if (_activeEventProbType == ProbControlType.ProbControlType_TalismanEnchant_2)
                {
                    enchantTotalProb = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).EventEnchantProb_02;
                }
            }

            outRequireGold = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).TalismanEnchantValue_02;
            outRequireItemCount = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).TalismanEnchantValue_01;
            outRequireTalismanCount = _GetTalismanEnchantInfo(talisman.TalismanLvGroup, talisman.EnchantLevel).MarterialTalismanValue;
        }

        /// <summary>
        /// Linear search over all enchant-info rows for the first one matching both the level group
        /// and the enchant level; each cost field above repeats this search.
        /// </summary>
        private Data_TalismanEnchantInfo _GetTalismanEnchantInfo(int levelGroup, int enchantLevel)
        {
            return PParam.FindData<int, Data_TalismanEnchantInfo>(PParam.Instance.GetAllData_TalismanEnchantInfo(),
                delegate (Data_TalismanEnchantInfo v)
                {
                    return v.TalismanLvGroup == levelGroup && v.EnchantLevel == enchantLevel;
                });
        }

        /// <summary>
        /// Fills cost slot 0 with the material, slot 1 with the enchant stone and slot 2 with gold,
        /// so _costItemList needs at least three entries.
        /// </summary>
        private void _SetEnchantCostItem()
        {
            if (_materialTalisman != null)
            {
                // A registered material is always shown as 1 owned, against the required talisman
                // count from the table.
                int costConstantValue = 1;
                bool isThatCostItemEnough = _CheckEnoughTalisman(_materialTalisman.ItemIdx);
                _costItemList[0].SetInfo(_materialTalisman.PParamID, StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, _materialTalisman.PParamID), _GetCostValueFormat(isThatCostItemEnough, costConstantValue, _requireTalismanCount));
            }
            else
            {
                // With no material yet, the slot shows the group's default material with 0 owned,
                // marked as not enough.
                int costConstantValue = 0;
                bool isThatCostItemEnough = false;
                if (_selectEnchantTalisman != null)
                {
                    int materialTalisman = _GetDefaultMaterialTalisman(_selectEnchantTalisman.TalismanLvGroup);
                    _costItemList[0].SetInfo(materialTalisman, StringTable.GetString(_ID_TextTable.T_MAIN_MENU_TALISMAN), _GetCostValueFormat(isThatCostItemEnough, costConstantValue, _requireTalismanCount));
                }
            }

            // The owned stone count is shown against the requirement and turns red when short,
            // e.g. 3 owned and 5 needed.
            int currentStoneItemCount = Account.Instance.ItemContainer.GetItemTotalCount(_requireStoneItemID);
            bool thatIsEnough = _CheckEnoughItem(_requireStoneItemID, _requireItemCount);
            _costItemList[1].SetInfo(_requireStoneItemID, StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, _requireStoneItemID), _GetCostValueFormat(thatIsEnough, currentStoneItemCount, _requireItemCount));

            int currency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            thatIsEnough = _CheckEnoughGold(_requireGold);

            var currencyInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
            // The gold slot uses a fixed item ID for its icon and the currency's name for its
            // label.
            _costItemList[2].SetInfo(768, StringTable.GetString(currencyInfo.Name), _GetCostValueFormat(thatIsEnough, currency, _requireGold));
        }

        /// <summary>
        /// Formats "have / need" on two lines with grouping from the app's culture. When short, the
        /// owned number is wrapped in a red color tag, e.g. 1500 against 2000 gives
        /// "[f77373]1,500[-]" then "/2,000" under a comma-grouping culture.
        /// </summary>
        private string _GetCostValueFormat(bool isEnough, int haveCount, int needCount)
        {
            var culture = Utility.GetCultureInfo();

            if (!isEnough)
            {
                return string.Format(culture, "[f77373]{0:N0}[-]\n/{1:N0}", haveCount, needCount);
            }
            else
            {
                return string.Format(culture, "{0:N0}\n/{1:N0}", haveCount, needCount);
            }
        }

        /// <summary>
        /// Maps a probability to one of seven text bands. The value is first rounded to four
        /// decimals, so 0.79996 becomes 0.8 and lands in the 0.8 to 1.0 band. A non-zero addProb
        /// picks the band's formatted string that includes it.
        /// </summary>
        private string _GetProbabilityText(double fProbability, double addProb)
        {
            fProbability = Math.Round(fProbability * 10000.0) * 0.0001;

            if (fProbability >= 1.0)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70111);
                }
                else
                {
                    return string.Format(StringTable.GetString(828503), addProb);
                }
            }
            else if (fProbability >= 0.8 && fProbability < 1.0)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70112);
                }
                else
                {
                    return string.Format(StringTable.GetString(828504), addProb);
                }
            }
            else if (fProbability >= 0.6 && fProbability < 0.8)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70113);
                }
                else
                {
                    return string.Format(StringTable.GetString(828505), addProb);
                }
            }
            else if (fProbability >= 0.4 && fProbability < 0.6)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70114);
                }
                else
                {
                    return string.Format(StringTable.GetString(828506), addProb);
                }
            }
            else if (fProbability >= 0.2 && fProbability < 0.4)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70115);
                }
                else
                {
                    return string.Format(StringTable.GetString(828507), addProb);
                }
            }
            else if (fProbability > 0.1 && fProbability < 0.2)
            {
                if (addProb == 0.0)
                {
                    return StringTable.GetString(70116);
                }
                else
                {
                    return string.Format(StringTable.GetString(828508), addProb);
                }
            }
            if (addProb == 0.0)
            {
                return StringTable.GetString(70117);
            }
            else
            {
                return string.Format(StringTable.GetString(828509), addProb);
            }
        }
        #endregion

        /// <summary>
        /// Shows the target's name in its level group's color. The probability label combines the
        /// table probability and the talisman's enchant points, each scaled by the same constant,
        /// and the enchant points themselves are shown in green.
        /// </summary>
        private void _SetEnchantInfo()
        {
            // The zero-based group number indexes Config.TxtGradeColors, so the color table needs
            // an entry for every level group in use.
            int groupIndex = ItemHelper.GetTalismanLvGroupNumberZeroBase((TalismanLvGroup)_selectEnchantTalisman.TalismanLvGroup);

            _lblItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, _selctEnchantDestItemData.ID);
            _lblItemName.color = Utility.hexToColor(Config.TxtGradeColors[groupIndex]);

            double multiply = enchantProb * Constants.DIVIDE_VALUE;
            double me = (double)_selectEnchantTalisman.EnchantPoint * (double)Constants.DIVIDE_VALUE;
            // Rounded to a whole number before it is passed on; a non-zero value switches the
            // probability text to the variant that includes it.
            int addProb = Mathf.RoundToInt((_selectEnchantTalisman.EnchantPoint * Constants.DIVIDE_VALUE_HUNDRED));

            _lblProbValue.text = _GetProbabilityText((multiply + me), addProb);

            var culture = Utility.GetCultureInfo();
            _lblEnchantPointValue.text = string.Format(culture, "[00ff5a]{0:N0}[-]", _selectEnchantTalisman.EnchantPoint);
            _lblDesc.text = StringTable.GetString(882348);
        }

        /// <summary>
        /// The name, probability and point labels are blanked, while the description switches to
        /// the text shown when nothing is selected.
        /// </summary>
        private void _ClearEnchantInfo()
        {
            _lblItemName.text = string.Empty;
            _lblProbValue.text = string.Empty;
            _lblEnchantPointValue.text = string.Empty;
            _lblDesc.text = StringTable.GetString(882345);
        }

        /// <summary>
        /// Has no body, so an escape key routed here while the run effect plays changes nothing in
        /// this widget.
        /// </summary>
        public void OnTouchEscapeKey()
        {
        }

        public void OnReconnectedGameServer()
        {
        }

        /// <summary>
        /// Releases the listener taken in ActiveWorkEffect so it does not stay registered when the
        /// timer callback has not run yet.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        public override void OnCloseWindowDone()
        {
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Turning the event off also resets the type to None, so the probability lookup falls back
        /// to the base column even if an event type was set earlier.
        /// </summary>
        public void SetActive_Enchant_EventProbText(bool active, ProbControlType activeEventType)
        {
            _isProbEventActive = active;

            if (active == true)
            {
                _activeEventProbType = activeEventType;
            }
            else
            {
                _activeEventProbType = ProbControlType.ProbControlType_None;
            }

            if (_goEventUpNotice != null)
            {
                _goEventUpNotice.SetActive(active);
            }
        }

        /// <summary>
        /// Required before a max-level talisman reaches SetTalismanEnchantInfo, which calls this
        /// callback without a null check.
        /// </summary>
        public void SetAfter_Clear_Callback(Action action)
        {
            afterClearCallback = action;
        }

        /// <summary>
        /// Required before OnReceiveEnchantResult processes a changed talisman, which calls this
        /// callback without a null check.
        /// </summary>
        public void SetAfter_Enchant_Callback(Action action)
        {
            afterEnchantCallback = action;
        }
    }

    /// <summary>
    /// Popup that shows one enchant outcome: the resulting talisman's slot, a result message, and
    /// one row per option comparing its before and after values.
    /// </summary>
    public class WigTalismanEnchantResult : Widget, IEscapeKeyListener
    {
        [SerializeField] Transform _slotTr;
        [SerializeField] UILabel _itemName, _lblResult;
        [SerializeField] GameObject _prefab_statInfo;
        [SerializeField] UIGrid _statInfo_grid;
        [SerializeField] GameObject _button;
        [SerializeField] UIWidget _slot_back;
        [SerializeField] GameObject _slot_parent;

        private enum Result
        {
            Success,
            Fail,
            FailBreak
        }

        ItemSlot _slot;
        Action _closeCallback;
        EscapeListenerInfo _escapeInfo;

        private Result _result;

        /// <summary>
        /// Arrow sprite names chosen by _GetArrowSpriteName from the stored result.
        /// </summary>
        readonly string SHAPE_01 = "shape_01";
        readonly string SHAPE_02 = "shape_02";
        readonly string SHAPE_03 = "shape_03";

        /// <summary>
        /// Snapshot of the options before the enchant, filled by SetBeforeStat and emptied on
        /// Close.
        /// </summary>
        List<TalismanOptionData> _beforeStatList = new List<TalismanOptionData>();

        public WigTalismanEnchantResult() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_button, delegate (ButtonHandler v)
            {
                Close();
            });

            // The row template stays hidden; each copy made in _compareStatInfo is shown on its
            // own.
            _prefab_statInfo.SetActive(false);

            Init();
        }

        private void Init()
        {

        }

        public void ActiveWorkEffect()
        {

        }

        /// <summary>
        /// Closing hides the popup, destroys the stat rows, lifts the item-work window's shield,
        /// runs the close callback and then releases the escape listener.
        /// </summary>
        void Close()
        {
            // 팝업이 닫힌 건 강화/분해 완료 및 결과 정보/메세지 확인버튼이 눌려진 시점이다.
            gameObject.SetActive(false);

            _clearStat();

            WorldMainUI worldMainUI = SingletonMB<World>.Instance.getMainUI();
            if (worldMainUI != null)
            {
                WinItemWork winItemWork = (WinItemWork)worldMainUI.GetWindow(WinID.ItemWork);
                winItemWork.SetShield(false);
            }

            if (_closeCallback != null)
                _closeCallback();

            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Copies the entries into this widget's own list, so later changes to the caller's list do
        /// not change which options are compared.
        /// </summary>
        public void SetBeforeStat(List<TalismanOptionData> statList)
        {
            _beforeStatList.Clear();
            for (int i = 0; i < statList.Count; ++i)
            {
                _beforeStatList.Add(statList[i]);
            }
        }

        public void SetResultInfo(TalismanData resultTalisman)
        {
            // A missing talisman closes the popup instead of showing an empty result.
            if (resultTalisman == null)
            {
                Close();
                return;
            }

            Data_Item itemData = PParam.Instance.GetData_Item(resultTalisman.PParamID);

            // The slot is created on first use and reused by later results.
            if (_slot == null)
            {
                _slot = ItemHelper.CreateItemSlot(_slotTr, 0.8f);
            }

            int maxLevelConstantValue = PParam.Instance.GetData_ShareConstant(882288).Value;

            _slot.SetInfo(resultTalisman.PParamID, (int)resultTalisman.TalismanLvGroup, itemData, (int)resultTalisman.StackCount, (int)resultTalisman.EnchantLevel, 0, resultTalisman.EnchantLevel == maxLevelConstantValue);

            // The talisman counts as equipped when the equip list holds an entry with the same
            // item index.
            bool isEquiped = (Account.Instance.TalismanContainer.GetEquipList().Find(delegate (TalismanData v)
            {
                return v.ItemIdx == resultTalisman.ItemIdx;
            }) != null);

            _itemName.text = _slot.GetName();
            _slot.SetLock(resultTalisman.IsLock);
            _slot.SetNowEquip(isEquiped);
            _lblResult.text = _GetResultText();

            // The result talisman's option count is passed as the base count, which decides each
            // row's name color.
            _compareStatInfo(_beforeStatList, resultTalisman.TalismanOptionDataList, resultTalisman.TalismanOptionDataList.Count, resultTalisman.EnchantLevel);
        }

        public void Open()
        {
            gameObject.SetActive(true);
            // Each Open adds an escape listener that Close releases, so escape closes the popup.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        public bool IsOpen()
        {
            return gameObject.activeSelf;
        }

        public void SetCloseCallback(Action callback)
        {
            _closeCallback = callback;
        }

        //0 : 성공 1:실패 2:대실패
        public void SetResult(byte resultList)
        {
            // Codes 0, 1 and 2 set success, fail and big fail; any other byte leaves the previous
            // result in place (Success by default).
            switch (resultList)
            {
                case 0:
                    _result = Result.Success; //성공
                    break;
                case 1:
                    _result = Result.Fail; //실패
                    break;
                case 2:
                    _result = Result.FailBreak; //대실패
                    break;
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds one row per option in the after list. The before level is one below the new level
        /// on success, one above on big fail, and the same on a plain fail; for example a success
        /// to level 5 shows before values at level 4.
        /// </summary>
        private void _compareStatInfo(List<TalismanOptionData> beforeStatList, List<TalismanOptionData> afterStatList, int baseStatCount, int enchantLevel)
        {
            for (int i = 0; i < afterStatList.Count; i++)
            {
                int beforeEnchantLevel = enchantLevel;
                bool isTalismanEnchantMinus = _result == Result.Success;
                bool isTalismanEnchantPlus = _result == Result.FailBreak;

                if (isTalismanEnchantMinus == true)
                    beforeEnchantLevel--;
                else if (isTalismanEnchantPlus == true)
                    beforeEnchantLevel++;

                // The before value is read for the same option at the before level, and is shown
                // only when that option is found in the before list.
                int beforeStatID = PParam.Instance.GetData_TalismanStatEnchant(afterStatList[i].OptionIndex).StatID;
                int beforeValue = ItemHelper.GetTalismanStatValue(afterStatList[i].OptionIndex, beforeEnchantLevel);

                int afterStatID = PParam.Instance.GetData_TalismanStatEnchant(afterStatList[i].OptionIndex).StatID;
                int afterValue = ItemHelper.GetTalismanStatValue(afterStatList[i].OptionIndex, enchantLevel);

                // Each call adds new rows under the grid; they stay until _clearStat removes them
                // on Close.
                GameObject statInfoObj = (GameObject)GameObject.Instantiate(_prefab_statInfo);
                statInfoObj.name = string.Format("statInfo_{0}", (_ID_StatInfo)beforeStatID);
                statInfoObj.transform.SetParent(_statInfo_grid.transform);
                statInfoObj.transform.localPosition = Vector3.zero;
                statInfoObj.transform.localScale = Vector3.one;

                string statName = string.Empty;
                string beforeValueText = string.Empty;
                string afterValueText = string.Empty;
                Utility.GetStatNameAndValueToString((_ID_StatInfo)afterStatID, afterValue, out statName, out afterValueText);

                TalismanOptionData foundData = beforeStatList.Find(delegate (TalismanOptionData v)
                {
                    return v.OptionIndex == afterStatList[i].OptionIndex;
                });

                // 서버에서 받은 스텟 리스트 중 결과 스텟 리스트에 포함된 아이템스텟을 가지고 처리 한다.
                Utility.GetStatNameAndValueToString((_ID_StatInfo)afterStatID, (foundData != null ? beforeValue : 0), out statName, out beforeValueText);

                UILabel label_Name = Utility.findChildComponent<UILabel>(statInfoObj, "Name", true);
                UILabel label_Before = Utility.findChildComponent<UILabel>(statInfoObj, "Before", true);
                UILabel label_After = Utility.findChildComponent<UILabel>(statInfoObj, "After", true);

                label_Name.text = statName;
                // Rows whose index is below the base count use white names; any later rows are
                // green.
                label_Name.color = Utility.hexToColor(baseStatCount > i ? "FFFFFF" : "41B98F");
                label_Before.text = beforeValueText;
                label_After.text = afterValueText;
                label_After.color = Utility.hexToColor(_GetAfterStatTextColor());

                Utility.findChild(statInfoObj, "New", true, false).SetActive(foundData == null);
                GameObject ArrowObj = Utility.findChild(statInfoObj, "Arrow", true, false);
                if (ArrowObj != null)
                    ArrowObj.GetComponent<UISprite>().spriteName = _GetArrowSpriteName();
                statInfoObj.SetActive(true);
            }

            // The grid is repositioned after all rows exist, so the new rows are laid out
            // together.
            _statInfo_grid.Reposition();
        }

        /// <summary>
        /// Success colors the after value green, a plain fail white, and a big fail red; an unknown
        /// result gives an empty string.
        /// </summary>
        string _GetAfterStatTextColor()
        {
            switch (_result)
            {
                case Result.Success:
                    return "41B98F";
                case Result.Fail:
                    return "FFFFFF";
                case Result.FailBreak:
                    return "F77373FF";
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Walks the grid's children from the end, removing each from the returned list and
        /// destroying it at once, so no old row remains when the next result builds its rows. The
        /// before list is also emptied, so SetBeforeStat must run again before the next comparison.
        /// </summary>
        private void _clearStat()
        {
            var stats = _statInfo_grid.GetChildList();

            for (int i = stats.Count - 1; i >= 0; i--)
            {
                var stat = stats[i];
                stats.Remove(stat);
                DestroyImmediate(stat.gameObject);
            }

            _beforeStatList.Clear();
        }

        /// <summary>
        /// Success uses SHAPE_01, fail SHAPE_03 and big fail SHAPE_02; an unknown result gives an
        /// empty name.
        /// </summary>
        string _GetArrowSpriteName()
        {
            switch (_result)
            {
                case Result.Success:
                    return SHAPE_01;
                case Result.Fail:
                    return SHAPE_03;
                case Result.FailBreak:
                    return SHAPE_02;
                default:
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Picks the success, fail or big-fail message from the stored result, or an empty string
        /// for any other value.
        /// </summary>
        string _GetResultText()
        {
            switch (_result)
            {
                case Result.Success:
                    return StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_SUCCESS);
                case Result.Fail:
                    return StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_FAIL);
                case Result.FailBreak:
                    return StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_BIG_FAIL);
                default:
                    break;
            }

            return string.Empty;
        }
    }
}
