/*
 * Runs a panel where the user pairs a resource talisman with a target talisman and sees the
 * success rate, the gold and stone costs and an optional rate-up item before the result widget
 * opens. SetItemSlot fills or empties one side. _showInfo then shows or hides the cost area and
 * guide text. SetTalismanSuccessionInfo finds the table row for the two level groups and works out
 * the rate and whether the user can afford it. _refreshRunBtn restyles the run button from the
 * slot indices and the stone and gold flags. Clear, the escape key and a server reconnect all
 * reset both slots through SetItemSlot.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    /// <summary>
    /// Escape and reconnect both go through Clear, so either listener resets the whole pairing.
    /// </summary>
    public class WigTalismanSuccession : Widget, IEscapeKeyListener, IConnectListner
    {
        [SerializeField] GameObject _objRunButton = null;
        [SerializeField] Transform _resourceTalismanTr = null;
        [SerializeField] Transform _targetTalismanTr = null;
        [SerializeField] UILabel _rscName;
        [SerializeField] UILabel _targetName;
        [SerializeField] UILabel _rateLabel = null;
        [SerializeField] GameObject _rateObject = null;
        [SerializeField] UILabel _stoneLabel = null;
        [SerializeField] ItemSlot _stoneSlot = null;
        [SerializeField] GameObject _btnPurchase = null;
        [SerializeField] ItemSlot _goldSlot = null;
        [SerializeField] GameObject _subResourceBtn = null;
        [SerializeField] ItemSlot _subResourceSlot = null;
        [SerializeField] UILabel _guideLabel = null;
        [SerializeField] WigTalismanSuccessionResult _wigResult = null;
        [SerializeField] GameObject _goEventUpNotice = null;
        [SerializeField] UILabel _labelEventUpNotice = null;
        [SerializeField] UISprite _spriteEventUpNotice = null;

        PParam3.PParamData_One.Data_Item _curr_successionStone_item_data = new PParam3.PParamData_One.Data_Item();
        /// <summary>
        /// Holds the table row matched on both level groups. Its probability fields feed _rate, and
        /// its Value_01 and Value_02 fields give the stone and gold costs.
        /// </summary>
        PParam3.PParamData_One.Data_TalismanSuccessionInfo _talismanSuccessionInfo = new PParam3.PParamData_One.Data_TalismanSuccessionInfo();
        ItemSlot _rscItemSlot;
        Shared.TalismanData _rscTalismanData;

        ItemSlot _targetItemSlot;
        Shared.TalismanData _targetTalismanData;
        Item _targetItem;

        /// <summary>
        /// Set only by SetItemSlot. _showInfo and SetTalismanSuccessionInfo check both before doing
        /// any pair-specific work.
        /// </summary>
        bool _validTargetItem = false;
        bool _validRscItem = false;

        /// <summary>
        /// Recomputed in SetTalismanSuccessionInfo. _onTouchRun refuses to continue unless both are
        /// true, whatever the run button looks like.
        /// </summary>
        bool _enoughGold = false;
        bool _enoughStone = false;

        bool _isProbEventActive = false;
        /// <summary>
        /// Set by SetActive_Succession_EventProbText, and selects which probability column
        /// SetTalismanSuccessionInfo reads.
        /// </summary>
        PParam3.PParamData_One.ProbControlType _activeEventProbType = PParam3.PParamData_One.ProbControlType.ProbControlType_None;

        bool _useProbUpItem = false;
        /// <summary>
        /// Base success percentage, clamped to 0..100, without any rate-up item. The popup adds its
        /// bonus on top of this, and cancelling puts the label back to it.
        /// </summary>
        float _rate = 0f;

        Action _succession_result_equip_refresh_callback;
        /// <summary>
        /// Copied from the two talismans' option lists each time SetTalismanSuccessionInfo runs
        /// with both sides valid. Emptied on target unregister and in Clear.
        /// </summary>
        List<TalismanOptionData> _list_rsc_talismanOptionData = new List<TalismanOptionData>();
        List<TalismanOptionData> _list_target_talismanOptionData = new List<TalismanOptionData>();

        public WigTalismanSuccession() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();
            // Stays hidden until _onTouchRun calls Open.
            _wigResult.gameObject.SetActive(false);

            ButtonHandler.Click(_objRunButton, _onTouchRun);

            // Both slots are created once here at scale 0.8. SetItemSlot returns early while
            // either is still null.
            _rscItemSlot = ItemHelper.CreateItemSlot(_resourceTalismanTr, 0.8f);
            // Touching a filled resource slot clears the whole pairing, not just this side.
            _rscItemSlot.SetCallbackWhenTouch(_OnTouchRscTalismanUnregister);
            _rscName.text = "";

            _targetItemSlot = ItemHelper.CreateItemSlot(_targetTalismanTr, 0.8f);
            _targetItemSlot.SetCallbackWhenTouch(_OnTouchTargetTalismanUnregister);
            _targetName.text = "";

            // Both valid flags start false, so this hides the cost widgets and shows the resource
            // guide text, and the run button starts disabled.
            _showInfo();
            _refreshRunBtn();

            ButtonHandler.Click(_btnPurchase, (e) => { _OnClick_SuccessionStone_Item_Purchase_Btn(); });
            ButtonHandler.Click(_subResourceBtn, (e) => { _OnClick_ProbUp_Item_Btn(); });
        }

        protected override void Start()
        {
            base.Start();

            if (_labelEventUpNotice != null)
            {
                // The sprite is placed 15 units beyond half the label's printed width, so it
                // tracks the text length; a 200-wide label puts it at x = 115.
                float pos_x = _labelEventUpNotice.printedSize.x * 0.5f;

                if (_spriteEventUpNotice != null)
                {
                    _spriteEventUpNotice.transform.SetLocalPositionX(pos_x + 15f);
                }
            }

        }

        /// <summary>
        /// isResource picks which side to fill, and a null talisman empties that side and clears
        /// its valid flag. Any chosen rate-up item is dropped first, because the rate depends on
        /// the pair. The equipped marker is found by matching ItemIdx against the account's equip
        /// list. The name colour indexes Config.TxtGradeColors with TalismanLvGroup - 1, so level
        /// group 1 uses entry 0. Afterwards the panel, the succession info (only when both sides
        /// are valid) and the run button are refreshed.
        /// </summary>
        public void SetItemSlot(Shared.TalismanData talismanData, bool isResource)
        {
            _OnClick_ProbUp_Item_Cancle_Btn();
            if (_rscItemSlot == null || _targetItemSlot == null)
                return;
            
            if (isResource)
            {
                if (talismanData != null)
                {
                    PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(talismanData.PParamID);
                    _rscTalismanData = talismanData;
                    _rscItemSlot.SetInfo(talismanData.ItemIdx, 0, data_Item, 1, talismanData.EnchantLevel);
                    _rscItemSlot.SetLock(talismanData.IsLock);
                    bool isEquip = false;
                    isEquip = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Find(v => v.ItemIdx == talismanData.ItemIdx) != null;
                    _rscItemSlot.SetNowEquip(isEquip);
                    _rscName.text = _rscItemSlot.GetName();
                    _rscName.color = Utility.hexToColor(Config.TxtGradeColors[talismanData.TalismanLvGroup - 1]);
                    _validRscItem = true;
                }
                else
                {
                    _rscItemSlot.EmptySlot();
                    _rscName.text = string.Empty;
                    _validRscItem = false;
                }
            }
            else
            {
                if (talismanData != null)
                {
                    PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(talismanData.PParamID);
                    _targetTalismanData = talismanData;
                    _targetItemSlot.SetInfo(talismanData.ItemIdx, 0, data_Item, 1, talismanData.EnchantLevel);
                    _targetItemSlot.SetLock(talismanData.IsLock);
                    bool isEquip = false;
                    isEquip = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Find(v => v.ItemIdx == talismanData.ItemIdx) != null;
                    _targetItemSlot.SetNowEquip(isEquip);
                    _targetName.text = _targetItemSlot.GetName();
                    _targetName.color = Utility.hexToColor(Config.TxtGradeColors[talismanData.TalismanLvGroup - 1]);
                    _validTargetItem = true;
                }
                else
                {
                    _targetItemSlot.EmptySlot();
                    _targetName.text = string.Empty;
                    _validTargetItem = false;
                }
            }
            _showInfo();
            SetTalismanSuccessionInfo();
            _refreshRunBtn();
        }

        /// <summary>
        /// Does nothing unless both sides are valid. It re-reads both talismans from the account
        /// container by slot index rather than using the stored TalismanData, then picks the
        /// succession row whose resource and target level groups match the pair.
        /// </summary>
        public void SetTalismanSuccessionInfo()
        {
            if (_validRscItem == false || _validTargetItem == false)
                return;

            Shared.TalismanData rsc_talisman = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_rscItemSlot.GetItemIdx());
            Shared.TalismanData target_talisman = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_targetItemSlot.GetItemIdx());

            foreach (Shared.TalismanOptionData talisman_option_data in rsc_talisman.TalismanOptionDataList)
            {
                _list_rsc_talismanOptionData.Add(talisman_option_data);
            }

            foreach (Shared.TalismanOptionData talisman_option_data in target_talisman.TalismanOptionDataList)
            {
                _list_target_talismanOptionData.Add(talisman_option_data);
            }

            // Gives the result widget a way to clear the resource slot, which resets the whole
            // pairing through _OnTouchRscTalismanUnregister.
            _wigResult.Set_Succession_ItemSlot_Clear_Callback(() => { _OnTouchRscTalismanUnregister(_rscItemSlot); });
            var succssionInfo = 
                PParam.FindData(PParam.Instance.GetAllData_TalismanSuccessionInfo(),
                    (PParam3.PParamData_One.Data_TalismanSuccessionInfo v) => v.TalismanLvGroup == rsc_talisman.TalismanLvGroup 
                                                                          && v.TargetTalismanLvGroup == target_talisman.TalismanLvGroup);
            this._talismanSuccessionInfo = succssionInfo;

            // An active event of type _1 or _2 swaps in that event's probability column; any other
            // type uses SuccessionProb. The raw value is scaled by Constants.DIVIDE_VALUE_HUNDRED
            // to get the percentage.
            if (_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_1) { _rate = _talismanSuccessionInfo.EventSuccessionProb_01 * Constants.DIVIDE_VALUE_HUNDRED; }
            else if (_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_2) { _rate = _talismanSuccessionInfo.EventSuccessionProb_02 * Constants.DIVIDE_VALUE_HUNDRED; }
            else { _rate = _talismanSuccessionInfo.SuccessionProb * Constants.DIVIDE_VALUE_HUNDRED; }
            
            // Keeps the shown rate within 0..100, so a scaled 120 is shown as 100%.
            _rate = Mathf.Clamp(_rate, 0f, 100f);
            // The NGUI colour tag wraps only the number and resets after it.
            _rateLabel.text = string.Format("[ed8d2a]{0}%[-]", _rate);

            PParam3.PParamData_One.Data_ContentsCostInfo contentsCost = PParam.Instance.GetData_ContentsCostInfo(883566);

            // Cost type 01 names the stone item. Value 01 is the stone count and value 02 is the
            // gold amount.
            PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(_talismanSuccessionInfo.TalismanSuccessionCostType_01);
            _curr_successionStone_item_data = data_Item;
          
            int totalGold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            int totalStone = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(data_Item.ID);
            int need_gold = _talismanSuccessionInfo.TalismanSuccessionValue_02;
            int need_stone = _talismanSuccessionInfo.TalismanSuccessionValue_01;
            _enoughGold = totalGold >= need_gold;
            // The owned stones must reach the need; 3 owned against 4 needed leaves this false. A
            // need of 0 also leaves it false.
            _enoughStone = (need_stone > 0) ? (totalStone >= need_stone) : false;
            _goldSlot.SetInfo(768, need_gold);
            _goldSlot.SetCountCheckLabel(totalGold, need_gold, false, "FFFFFFFF", "F77373FF");
            _goldSlot.SetNameLabel("· " + _goldSlot.GetName(), "FFFFFFFF");

            _stoneSlot.SetInfo(data_Item, need_stone);
            // The stone label receives one colour for both outcomes, chosen here from
            // _enoughStone.
            string color = _enoughStone ? "FFFFFFFF" : "808080FF";
            _stoneSlot.SetCountCheckLabel(totalStone, need_stone, true, color, color);
            _stoneLabel.text = _stoneSlot.GetName();

            // Restyles the run button now that the stone and gold flags are current.
            _refreshRunBtn();
        }

        //소재 구매 버튼 눌렀을 때
        void _OnClick_SuccessionStone_Item_Purchase_Btn()
        {
            // Uses the stone row from the last SetTalismanSuccessionInfo call. Before any pair is
            // set, this is the default-constructed row from the field initialiser.
            Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, _curr_successionStone_item_data.ID);
        }

        //확률 상승 아이템 획득 버튼 눌렀을 때
        void _OnClick_ProbUp_Item_Btn()
        {
            // Each rate-up table entry adds its item row to the popup, in the dictionary's
            // enumeration order.
            Dictionary<int, PParam3.PParamData_One.Data_SuccessionProbUpInfo> data_succession_prob = PParam.Instance.GetAllData_SuccessionProbUpInfo();
            List<PParam3.PParamData_One.Data_Item> item_datas = new List<PParam3.PParamData_One.Data_Item>();
            foreach(KeyValuePair<int, PParam3.PParamData_One.Data_SuccessionProbUpInfo> item in data_succession_prob)
            {
                PParam3.PParamData_One.Data_Item data_item = PParam.Instance.GetData_Item(item.Value.ItemID);
                item_datas.Add(data_item);
            }

            MessageBoxMaterialSelect msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxMaterialSelect>(eMessageBox.MaterialSelect, "SndUI_Popup_01", 6, true);
            msgBox.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ITEM_SUBCATEGORY_110), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION_PROB));
            msgBox.SetItems(item_datas);
            // The popup opens showing the base rate with no bonus.
            msgBox.SetRateInfo(_rate, 0f);
            // Escaping the popup drops any chosen rate-up item.
            msgBox.SetCallbackTouchEscape(() => { _OnClick_ProbUp_Item_Cancle_Btn(); });
            // Runs on every toggle change. With nothing selected, the popup's confirm button is
            // disabled and left untouchable. Otherwise the button is enabled, the bonus is
            // previewed in the popup and in the main label, and a shop prompt opens if the item
            // isn't owned.
            msgBox.Set_Child_Slot_Toggle_Change_Callback(() => 
            {
                PParam3.PParamData_One.Data_Item selected_itemInfo = msgBox.GetSelectedItem();
                foreach (MessageBoxButton btn in msgBox.GetComponentsInChildren<MessageBoxButton>())
                {
                    if (btn.Type == MessageBox.ButtonType._1)
                    {
                        if(selected_itemInfo == null)
                        {
                            // This return leaves the lambda, so the rate preview below is skipped
                            // while nothing is selected.
                            SetActiveRunButton(btn.gameObject, false, false);
                            return;
                        }
                        else
                            SetActiveRunButton(btn.gameObject, true, true);
                    }                        
                }

                PParam3.PParamData_One.Data_SuccessionProbUpInfo data = PParam.Instance.GetData_SuccessionProbUpInfo(selected_itemInfo.ID);
                // The bonus is the item's Prob scaled like the base rate and added unclamped. The
                // popup receives the raw sum and only the label is clamped: base 90 plus bonus 20
                // sends 110 to the popup and shows 100%.
                float calc_per = _rate + (data.Prob * Constants.DIVIDE_VALUE_HUNDRED);
                msgBox.SetRateInfo(_rate, calc_per);
                calc_per = Mathf.Clamp(calc_per, 0f, 100f);
                _rateLabel.text = string.Format("[ed8d2a]{0}%[-]", calc_per);

                // When the account owns none of the selected item, a yes/no box offers the shop.
                if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(selected_itemInfo.ID) <= 0)
                {
                    MessageBox msgBox_shop = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                    msgBox_shop.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_LACKMATERIAL), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASK_GO_TO_MARKET_MATERIAL_SHORTAGE));
                    msgBox_shop.setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        // The reset waits until the popup finishes closing, then drops the rate-up
                        // item and clears both slots.
                        msgBox.SetCallbackCloseFinished(() =>
                        {
                            _OnClick_ProbUp_Item_Cancle_Btn();
                            Clear();
                        });
                        msgBox.Close();
                        // Jumps to the item only when WorldMainUI returns a Shop window.
                        if (Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Shop) != null)
                        {
                            Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, selected_itemInfo.ID);
                        }
                    });
                    msgBox_shop.setButtonInfo(MessageBox.ButtonType._2, () =>
                    {
                        // Declining waits for the prompt to close, then untoggles every slot and
                        // sets the popup's bonus display back to zero.
                        msgBox_shop.SetCallbackCloseFinished(() =>
                        {
                            foreach (MaterialSelectSlot slot in msgBox.Get_MaterialSelectSlots())
                            {
                                slot.InitToggle();
                                msgBox.SetRateInfo(_rate, 0f);
                            }
                        });
                    });
                }
            });
            // The confirm step checks the owned count again. With none owned, an OK box is shown
            // and the choice is undone. Otherwise the item goes to the result widget,
            // _useProbUpItem is set, and the side slot shows the owned total against one used.
            msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {                
                PParam3.PParamData_One.Data_Item selected_itemInfo = msgBox.GetSelectedItem();             
                int totalCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(selected_itemInfo.ID);
                if (totalCount < 1)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ITEM_SUBCATEGORY_110),
                                                                 StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_NOT_ENOUGH_MATERIAL),
                                                                 eMessageBox.OK, "SndUI_Popup_01", 6, true);
                    //클릭 안한거처럼 원복
                    _OnClick_ProbUp_Item_Cancle_Btn(msgBox, _rate);
                    return;
                }

                _wigResult.Set_ProbUp_Item(selected_itemInfo);
                _useProbUpItem = true;
                _subResourceSlot.SetInfo(selected_itemInfo, 0);
                _subResourceSlot.SetRemainCount2(totalCount, 1, "FFD908FF");
            });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
            {
                _OnClick_ProbUp_Item_Cancle_Btn(msgBox, _rate);
            });
        }

        //확률 상승 아이템 사용안함(취소) 눌렀을 때
        void _OnClick_ProbUp_Item_Cancle_Btn(MessageBoxMaterialSelect msgBox = null, float upRate = 0f)
        {
            // Undoes everything a rate-up choice touched: the result widget's item, the flag, the
            // side slot, and the label, which goes back to the base _rate. The default arguments
            // let callers without a popup use it; when a popup is passed, its display is set to
            // upRate with no bonus.
            _wigResult.Set_ProbUp_Item(null);
            _useProbUpItem = false;
            _subResourceSlot.EmptySlot();
            _rateLabel.text = string.Format("[ed8d2a]{0}%[-]", _rate);
            
            if(msgBox != null)
            {
                msgBox.SetRateInfo(upRate, 0f);
            }
        }

        private void _OnTouchRscTalismanUnregister(ItemSlot slot)
        {
            // Touches on an already empty slot are ignored.
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX) { return; }
            // Clear empties both sides, so unregistering the resource also drops the target.
            Clear();
            _rscTalismanData = null;

            (this._ownerWindow as WinTalisman).SuccessionData_Clear();
            (this._ownerWindow as WinTalisman).BuildHaveItemGrid();
            _refreshRunBtn();

            _OnClick_ProbUp_Item_Cancle_Btn();
        }

        private void _OnTouchTargetTalismanUnregister(ItemSlot slot)
        {
            if ((slot).GetItemIdx() == Constants.INVALID_ITEM_IDX) { return; }
            // Resets only the target side, field by field rather than through SetItemSlot, so the
            // resource choice stays. Both option lists are emptied because they belong to the
            // pair.
            _targetItemSlot.EmptySlot();
            _validTargetItem = false;
            _targetTalismanData = null;
            _list_rsc_talismanOptionData.Clear();
            _list_target_talismanOptionData.Clear();

            (this._ownerWindow as WinTalisman).Set_Succession_TalismanIdx(true, false);
            (this._ownerWindow as WinTalisman).BuildHaveItemGrid();
            _showInfo();
            _refreshRunBtn();

            _OnClick_ProbUp_Item_Cancle_Btn();
        }

        /// <summary>
        /// active controls the disabled colouring and the sprite choice. enableCollider separately
        /// controls whether the handler takes touches, so the button can look disabled and still
        /// respond.
        /// </summary>
        private void SetActiveRunButton(bool active, bool enableCollider = true)
        {
            ButtonHandler btn = _objRunButton.GetComponent<ButtonHandler>();
            if (btn != null)
            {
                btn.IsDisableColor = !active;
                btn.IsEnabled = enableCollider;
            }

            Utility.SetColorAtButtonSpriteAndLabel(_objRunButton, active, true, "button_1_3", "button_1_2");
        }

        /// <summary>
        /// Applies the same styling to any button; the rate-up popup uses it for its confirm
        /// button.
        /// </summary>
        private void SetActiveRunButton(GameObject obj_btn, bool active, bool enableCollider = true)
        {
            ButtonHandler btn = obj_btn.GetComponent<ButtonHandler>();
            if (btn != null)
            {
                btn.IsDisableColor = !active;
                btn.IsEnabled = enableCollider;
            }

            Utility.SetColorAtButtonSpriteAndLabel(obj_btn, active, true, "button_1_3", "button_1_2");
        }

        /// <summary>
        /// Shows or hides all cost and rate widgets together.
        /// </summary>
        private void _showCostInfo(bool active)
        {
            _stoneSlot.gameObject.SetActive(active);
            _stoneLabel.gameObject.SetActive(active);
            _goldSlot.gameObject.SetActive(active);
            _rateObject.SetActive(active);
            _subResourceBtn.SetActive(active);
            _subResourceSlot.gameObject.SetActive(active);
        }

        /// <summary>
        /// The resource side is checked first, so with neither side chosen the resource guide text
        /// is shown.
        /// </summary>
        private void _showInfo()
        {
            if (_validRscItem == false)
            {
                _showCostInfo(false);
                _guideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION_GUIDE_02);
                return;
            }

            if (_validTargetItem == false)
            {
                _showCostInfo(false);
                _guideLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION_GUIDE_04);
                return;
            }

            _showCostInfo(true);
            _guideLabel.text = string.Empty;
        }

        /// <summary>
        /// Sets the resource side to talismanData (empty when null) and empties the target. It then
        /// drops the option lists, the stone flag and any rate-up item. _enoughGold is left as it
        /// was, but with the stone flag false the run button stays disabled.
        /// </summary>
        public void Clear(Shared.TalismanData talismanData = null)
        {
            SetItemSlot(talismanData, true);
            SetItemSlot(null, false);
            _list_rsc_talismanOptionData.Clear();
            _list_target_talismanOptionData.Clear();

            _enoughStone = false;
            _OnClick_ProbUp_Item_Cancle_Btn();
            _refreshRunBtn();
        }

        private void _onTouchRun(ButtonHandler btn)
        {
            // Checks affordability again, because the run button stays touchable while gold is
            // short.
            if (_enoughGold == false) { return; }
            if (_enoughStone == false) { return; }
            
            // Opens the result widget first, then hands it both talismans and the resource slot.
            _wigResult.Open();
            _wigResult.Set_Rsc_Target_TalismanData_StatInfo(_rscTalismanData, _targetTalismanData);
            _wigResult.SetCheckInfo();
            _wigResult.Set_Rsc_Target_Talisman_Label(_rscTalismanData, _targetTalismanData);
            _wigResult.Set_Check_Rsc_Talisman_Slot(_rscTalismanData);
        }

        /// <summary>
        /// Checks run in order. Every failing case makes the button look disabled, but only the
        /// gold case keeps it touchable, so a tap reaches _onTouchRun and stops at its gold check.
        /// </summary>
        private void _refreshRunBtn()
        {
            //ItemSlot 이 B탈이고 idx 가 -1 일 때 실행버튼을 비활성화 한다
            if (_rscItemSlot == null || _rscItemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                SetActiveRunButton(false, false);
            }

            else if (_targetItemSlot == null || _targetItemSlot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                SetActiveRunButton(false, false);
            }
            else if (_enoughStone == false)
            {
                SetActiveRunButton(false, false);
            }
            else if (_enoughGold == false)
            {
                SetActiveRunButton(false, true);
            }
            else { SetActiveRunButton(true); }
        }

        /// <summary>
        /// Passes the callback straight to the result widget; this class keeps no copy.
        /// </summary>
        public void Set_Succession_Equip_DropBoard_Refresh_Callback(Action callback)
        {
            _wigResult.Set_Succession_Equip_DropBoard_Refresh_Callback(callback);
        }

        /// <summary>
        /// Only records the event type; the shown rate changes at the next
        /// SetTalismanSuccessionInfo call.
        /// </summary>
        public void SetActive_Succession_EventProbText(bool active, PParam3.PParamData_One.ProbControlType activeEventType)
        {
            _isProbEventActive = active;

            if (active) { _activeEventProbType = activeEventType; }
            else { _activeEventProbType = PParam3.PParamData_One.ProbControlType.ProbControlType_None; }

            if (_goEventUpNotice != null) { _goEventUpNotice.SetActive(active); }
        }

        public void OnTouchEscapeKey() { Clear(); }

        public void OnDisconnectedGameServer()
        {
        }

        /// <summary>
        /// A reconnect resets the panel the same way as the escape key, while a disconnect does
        /// nothing.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            OnTouchEscapeKey();
        }
    }
}
