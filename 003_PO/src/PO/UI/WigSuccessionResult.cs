/*
 * Fills a popup that compares an item's stats before and after succession, in one of two modes.
 * SetPreviewInfo compares the target at its current levels with the proposed levels and shows
 * preview OK and cancel buttons. SetResultInfo compares two finished items and shows a single OK
 * button. Both hide every pooled stat row, refill rows from index 0, refresh the lazily created
 * item slot, then reposition the grid and the arrow by the number of rows filled. Open registers
 * an escape listener; Close hides the popup, lifts the item work window's shield and runs the
 * stored callbacks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
    public class WigSuccessionResult : Widget, IEscapeKeyListener
    {
        [SerializeField]
        Transform _itemSlotTr = null;
        [SerializeField]
        UILabel _labelTitle = null;
        [SerializeField]
        UILabel _itemNameLabel = null;
        [SerializeField]
        UILabel _text = null;

        [SerializeField]
        List<SuccessionStatInfo> _successionStatInfoList = null;
        [SerializeField]
        UIGrid _statGrid = null;
        [SerializeField]
        UISprite _arrowImg = null;
        [SerializeField]
        GameObject _buttonOK = null;
        [SerializeField]
        GameObject _buttonPreviewOK = null;
        [SerializeField]
        GameObject _buttonPreviewCancel = null;

        /// <summary>
        /// Created at 0.8 scale under _itemSlotTr on the first SetPreviewInfo or SetResultInfo
        /// call, then reused. SetItemSlot uses it without creating it, so one of those two must
        /// have run first.
        /// </summary>
        ItemSlot _slot = null;
        GameObject _objBackFX = null;
        /// <summary>
        /// Runs on every Close and is never cleared. The two callbacks below are cleared after they
        /// fire, so each runs at most once per set.
        /// </summary>
        Action _closeCallback = null;
        Action _confirmCallback = null;
        Action _dbSkillResultCallback = null;

        /// <summary>
        /// Handle that Open gets from the escape manager; Close releases it so the escape key stops
        /// reaching this popup.
        /// </summary>
        EscapeListenerInfo _escapeInfo = null;

        public WigSuccessionResult() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            // The result-mode OK and the preview cancel both just close. The preview OK only fires
            // the confirm callback and leaves the popup open.
            ButtonHandler.Click(_buttonOK, _OnClose);
            ButtonHandler.Click(_buttonPreviewOK, _OnOK);
            ButtonHandler.Click(_buttonPreviewCancel, _OnClose);

            Init();
        }

        private void Init()
        {
            // The background effect is created once under this transform and stays hidden until
            // ActiveWorkEffect; Close hides it again.
            _objBackFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succession_Result", transform, GetComponentInChildren<UISprite>());
            _objBackFX.SetActive(false);

            _clearStatInfo();
        }

        /// <summary>
        /// Hides every row so that rows filled by an earlier, longer pass do not stay visible after
        /// a shorter one.
        /// </summary>
        void _clearStatInfo()
        {
            for (int i = 0; i < _successionStatInfoList.Count; i++)
            {
                _successionStatInfoList[i].Active(false);
            }
        }

        // FX Active
        public void ActiveWorkEffect()
        {
            _objBackFX.SetActive(true);
        }

        /// <summary>
        /// Shows the passed enchant and extra levels rather than the item's own, together with its
        /// name, lock, equip state and sockets.
        /// </summary>
        public void SetItemSlot(Item item, int enchantLv, int extraLv)
        {
            _slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack, enchantLv, extraLv, ItemHelper.IsEnchantMax(item), false);
            _itemNameLabel.text = _slot.GetName();
            _slot.SetLock(item.IsLock);
            _slot.SetNowEquip(item.IsEquipped());
            _slot.SetSockets(item);
        }

        public void SetPreviewInfo(Item item_target, Item item_rsc, int enchantLv, int breakLimitCount, int extraLv, bool useStatSuccession)
        {
            _clearStatInfo();
            int index = 0;
            // Never previews below the target's current levels: a requested enchant 5 on a target
            // already at 7 is shown as 7, and the break limit count is clamped the same way.
            enchantLv = Mathf.Max(enchantLv, item_target.EnchantLV);
            breakLimitCount = Mathf.Max(breakLimitCount, item_target.BreakLimitCount);

            //Fix: 강제 인첸업이 된 경우 Target과 Result와 Preview의 스탯이 다를 수 있으므로 비교 스탯목록을 리절트로 변환처리.
            List<ItemStatInfo> target_stat_list = ItemHelper.GetBaseStatInfoList((PParamData_One._ID_Item)item_target.PParamID, item_target.EnchantLV, item_target.BreakLimitCount, (int)item_target.ExtraLevel);
            // Built from the same item ID at the previewed levels, so base stats from the two
            // lists are paired by position; each index of the target list is also read from this
            // list.
            List<ItemStatInfo> result_stat_list = ItemHelper.GetBaseStatInfoList((PParamData_One._ID_Item)item_target.PParamID, enchantLv, breakLimitCount, extraLv);

            for (int i = 0; i < target_stat_list.Count; ++i)
            {
                // Positions where either side has no stat are skipped, and index only advances for
                // filled rows, so the visible rows are packed with no gaps.
                if (target_stat_list[i]._type == PParamData_One._ID_StatInfo.STAT_None || result_stat_list[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                {
                    continue;
                }

                // The row is typed by the result entry, shows the target's current value as the
                // old value and shows the previewed value as the new one.
                _successionStatInfoList[index].SetInfo(result_stat_list[i]._type, target_stat_list[i]._value, result_stat_list[i]._value, true, false);
                _successionStatInfoList[index].Active(true);
                ++index;
            }

            if (useStatSuccession)
            {
                // With stat succession the random options come from the resource item. Each is
                // shown with 0 as the second value and the flags false, true, unlike the base
                // rows' true, false.
                List<ItemStatInfo> list = ItemHelper.GetRandomStatInfoList(item_rsc.OptionList);
                for (int i = 0; i < list.Count; ++i)
                {
                    if (list[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                    {
                        continue;
                    }

                    _successionStatInfoList[index].SetInfo(list[i]._type, list[i]._value, 0, false, true);
                    _successionStatInfoList[index].Active(true);
                    ++index;
                }

                _text.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_POPUP_DESC_03);
            }
            else
            {
                // Without stat succession the target keeps its own random options, and they get
                // rows only when the extra level rises.
                if (item_target.ExtraLevel < extraLv)
                {
                    List<ItemStatInfo> list = ItemHelper.GetRandomStatInfoList(item_target.OptionList);
                    for (int i = 0; i < list.Count; ++i)
                    {
                        if (list[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                        {
                            continue;
                        }

                        // The new value adds the stat bonus summed from the target's current extra
                        // level up to extraLv: a value of 10 with a summed bonus of 4 is shown as
                        // 10 to 14.
                        int sum_extra_resource_stat_value = ItemHelper.GetSumPlusAddStat(item_target.Data, (int)list[i]._type, item_target.ExtraLevel, extraLv);
                        _successionStatInfoList[index].SetInfo(list[i]._type, list[i]._value, list[i]._value + sum_extra_resource_stat_value, false, false);
                        _successionStatInfoList[index].Active(true);
                        ++index;
                    }
                }

                // The description depends only on whether the resource item's SubGrade is 4 or 6.
                if (item_rsc.SubGrade == 4 || item_rsc.SubGrade == 6)
                {
                    _text.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_POPUP_DESC_04);
                }
                else
                {
                    _text.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_POPUP_DESC_02);
                }
            }

            // Preview mode: the confirm pair replaces the single OK button, and SetResultInfo
            // switches them back.
            _buttonOK.SetActive(false);
            _buttonPreviewOK.SetActive(true);
            _buttonPreviewCancel.SetActive(true);

            _labelTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_CONFIRM_TITLE);

            //ITEM SLOT
            if (_slot == null)
            {
                _slot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
            }
            // The slot shows the clamped preview levels, not the target's current ones.
            _slot.SetInfo(item_target.Idx, item_target.SubGrade, item_target.Data, item_target.ItemStack, enchantLv, extraLv, ItemHelper.IsEnchantMax(item_target), false);
            _itemNameLabel.text = _slot.GetName();
            _slot.SetLock(item_target.IsLock);
            _slot.SetNowEquip(item_target.IsEquipped());
            _slot.SetSockets(item_target);

            _statGrid.Reposition();
            // Moves the arrow down half a cell for each row after the first, so it sits at the
            // middle of the filled rows: 5 rows with a cell height of 40 give Y = -80, and 0 rows
            // give +20.
            _arrowImg.transform.SetLocalPositionY((index - 1) * _statGrid.cellHeight * -1f * 0.5f);     //화살표 이미지 셀 높이의 절반만큼 내림
        }

        /// <summary>
        /// Compares two items that have already been processed. Base stats are paired by position
        /// as in the preview, then random options are added according to the succession type.
        /// </summary>
        public void SetResultInfo(Item beforeItem, Item afterItem, bool useStatSuccession)
        {
            _clearStatInfo();
            int index = 0;

            List<ItemStatInfo> befroeList = ItemHelper.GetBaseStatInfoList((PParamData_One._ID_Item)beforeItem.PParamID, beforeItem.EnchantLV, beforeItem.BreakLimitCount, (int)beforeItem.ExtraLevel);
            List<ItemStatInfo> afterList = ItemHelper.GetBaseStatInfoList((PParamData_One._ID_Item)afterItem.PParamID, afterItem.EnchantLV, afterItem.BreakLimitCount, (int)afterItem.ExtraLevel);
            for (int i = 0; i < befroeList.Count; i++)
            {
                if (befroeList[i]._type == PParamData_One._ID_StatInfo.STAT_None ||
                    afterList[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                {
                    continue;
                }

                _successionStatInfoList[index].SetInfo(
                    afterList[i]._type,
                    befroeList[i]._value,
                    afterList[i]._value,
                    true,
                    false);
                _successionStatInfoList[index].Active(true);
                index++;
            }

            if (useStatSuccession)
            {
                // With stat succession, every option of the new item is listed as a gain from 0.
                List<ItemStatInfo> afterList2 = ItemHelper.GetRandomStatInfoList(afterItem.OptionList);
                for (int i = 0; i < afterList2.Count; i++)
                {
                    if (afterList2[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                    {
                        continue;
                    }

                    _successionStatInfoList[index].SetInfo(
                        afterList2[i]._type,
                        0,
                        afterList2[i]._value,
                        false,
                        false);
                    _successionStatInfoList[index].Active(true);
                    index++;
                }
            }
            else if (beforeItem.ExtraLevel < afterItem.ExtraLevel)
            {
                // Otherwise options get rows only when the extra level rose; the old and new
                // option lists are paired by position, and positions where either side has none
                // are skipped.
                List<ItemStatInfo> beforeList2 = ItemHelper.GetRandomStatInfoList(beforeItem.OptionList);
                List<ItemStatInfo> afterList2 = ItemHelper.GetRandomStatInfoList(afterItem.OptionList);
                for (int i = 0; i < beforeList2.Count; i++)
                {
                    if (beforeList2[i]._type == PParamData_One._ID_StatInfo.STAT_None ||
                        afterList2[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                    {
                        continue;
                    }

                    _successionStatInfoList[index].SetInfo(
                        afterList2[i]._type,
                        beforeList2[i]._value,
                        afterList2[i]._value,
                        false,
                        false);
                    _successionStatInfoList[index].Active(true);
                    index++;
                }
            }

            // Result mode: only the single OK button is shown, and it closes the popup.
            _buttonOK.SetActive(true);
            _buttonPreviewOK.SetActive(false);
            _buttonPreviewCancel.SetActive(false);

            _labelTitle.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_RESULT_TITLE);

            // When the extra level rose, the message also gives that level as a Roman numeral next
            // to the enchant level.
            if (beforeItem.ExtraLevel < afterItem.ExtraLevel)
            {
                _text.text = StringTable.GetString(
                    PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_RESULT_INFO_PLUS,
                    afterItem.EnchantLV, Utility.ToRoman(afterItem.ExtraLevel));
            }
            else
            {
                _text.text = StringTable.GetString(
                    PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_RESULT_INFO,
                    afterItem.EnchantLV);
            }

            //ITEM SLOT
            if (_slot == null)
            {
                _slot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
            }
            // Unlike the preview, the slot shows the new item's own enchant and extra levels.
            _slot.SetInfo(afterItem.Idx, afterItem.SubGrade, afterItem.Data, afterItem.ItemStack, afterItem.EnchantLV, (int)afterItem.ExtraLevel
                          , ItemHelper.IsEnchantMax(afterItem), false);
            _itemNameLabel.text = _slot.GetName();
            _slot.SetLock(afterItem.IsLock);
            _slot.SetNowEquip(afterItem.IsEquipped());
            _slot.SetSockets(afterItem);

            _statGrid.Reposition();
            _arrowImg.transform.SetLocalPositionY((index - 1) * _statGrid.cellHeight * -1f * 0.5f);     //화살표 이미지 셀 높이의 절반만큼 내림
        }

        public void Open()
        {
            gameObject.SetActive(true);

            // Registers this popup so the escape key reaches OnTouchEscapeKey, which closes it the
            // same way the close buttons do.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        /// <summary>
        /// Runs the confirm callback once and clears it, so further clicks do nothing until
        /// SetConfirmCallback is called again; the popup itself is not closed here.
        /// </summary>
        void _OnOK(ButtonHandler handler)
        {
            if (_confirmCallback != null)
            {
                _confirmCallback();
                _confirmCallback = null;
            }
        }

        void _OnClose(ButtonHandler handler)
        {
            Close();
        }

        /// <summary>
        /// Hides the effect and the popup and lifts the item work window's shield. It then runs the
        /// close callback, which runs on every close, runs the DB skill result callback once and
        /// clears it, and releases the escape listener.
        /// </summary>
        public void Close()
        {
            _objBackFX.SetActive(false);
            gameObject.SetActive(false);

            WinItemWork win = (WinItemWork)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemWork);
            win.SetShield(false);

            if (_closeCallback != null)
            {
                _closeCallback();
            }

            if (_dbSkillResultCallback != null)
            {
                _dbSkillResultCallback();
                _dbSkillResultCallback = null;
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        /// <summary>
        /// Uses activeSelf, so it reports this object's own flag even when a parent is inactive.
        /// </summary>
        public bool IsOpen()
        {
            return gameObject.activeSelf;
        }

        public void SetCloseCallback(Action callback)
        {
            _closeCallback = callback;
        }

        public void SetConfirmCallback(Action callback)
        {
            _confirmCallback = callback;
        }

        public void SetDBSkillResultCallback(Action callback)
        {
            _dbSkillResultCallback = callback;
        }
    }
}
