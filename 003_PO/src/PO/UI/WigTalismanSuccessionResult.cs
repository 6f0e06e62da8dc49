/*
 * Runs a talisman succession popup that moves one stat option from a resource talisman onto a
 * target talisman. Awake starts in the CHECK panel; the caller then fills the slot, names and stat
 * rows and calls SetCheckInfo. Its OK button leads to SELECT, where one resource stat and one
 * target stat must be toggled, then to a RESULT_INTENT preview whose OK sends the request through
 * Logic.Talisman. The server answer arrives through OnReceiveSuccessionResult, which shows the
 * RESULT panel, or through OnReceiveSuccessionError, which closes the popup. The stored talisman
 * data is shared by every step and is nulled whenever the popup is cancelled or finished.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.UI;
using DG.Tweening;

namespace PO.UI
{
    public class WigTalismanSuccessionResult : Widget, IEscapeKeyListener
    {
        [UnityEngine.SerializeField]
        private UILabel _labelTitle = null;

        [UnityEngine.SerializeField] private GameObject _obj_checkInfo = null;
        [UnityEngine.SerializeField] private GameObject _obj_selectInfo = null;
        [UnityEngine.SerializeField] private GameObject _obj_resultInfo = null;

        [UnityEngine.SerializeField]
        private GameObject _btnCancel = null;

        [UnityEngine.SerializeField]
        private GameObject _btnOK_check = null;

        [UnityEngine.SerializeField]
        private GameObject _btnOK_select = null;

        [UnityEngine.SerializeField]
        private GameObject _btnOK_result_intent = null;

        /// <summary>
        /// Top-level panels of the popup, each matching one of the check, select and result
        /// GameObjects; NONE has no case in SetInfoState, so passing it changes nothing.
        /// </summary>
        public enum InfoState
        {
            NONE = 0,
            CHECK,
            SELECT,
            RESULT
        }
        /// <summary>
        /// Written only by SetInfoState, so it always names the last panel actually shown.
        /// </summary>
        private InfoState _currentInfoState;

        [UnityEngine.SerializeField]
        private GameObject _btnConfirmOK = null;

        [UnityEngine.SerializeField]
        private UnityEngine.Transform _checkItemSlotTr = null;

        [UnityEngine.SerializeField]
        private UILabel _checkItemNameLabel = null;

        [HeaderAttribute("계승 진행 확인")]
        [UnityEngine.SerializeField]
        private List<TalismanSuccessionStatInfo> _list_check_statInfo = new List<TalismanSuccessionStatInfo>();

        [UnityEngine.SerializeField]
        private TalismanSuccessionStatInfo _replaceStatInfo = null;

        [UnityEngine.SerializeField]
        private TalismanSuccessionStatInfo _substitutedStatInfo = null;

        [UnityEngine.SerializeField]
        private UILabel _rsc_talismanNameLabel = null;

        [UnityEngine.SerializeField]
        private UILabel _target_talismanNameLabel = null;

        [UnityEngine.SerializeField]
        private UILabel _result_intent_target_talismanNameLabel = null;

        [UnityEngine.SerializeField]
        private GameObject _obj_select_rscInfo = null;

        [UnityEngine.SerializeField]
        private GameObject _obj_select_targetInfo = null;

        [UnityEngine.SerializeField]
        private GameObject _obj_select_resultIntentInfo = null;

        private bool _isCheckToSelect = false;

        /// <summary>
        /// Sub-steps inside the SELECT panel: choosing the two stats, then previewing the outcome.
        /// </summary>
        private enum SelectInfoState
        {
            NONE = 0,
            SELECT_STAT,
            RESULT_INTENT
        }
        /// <summary>
        /// The two OK click handlers check this value, so a click counts only in the sub-step its
        /// button belongs to.
        /// </summary>
        private SelectInfoState _currentSelectInfoState = SelectInfoState.NONE;

        [HeaderAttribute("부적 계승 선택")]
        [UnityEngine.SerializeField]
        private List<TalismanSuccessionStatInfo> _list_resource_statInfo = new List<TalismanSuccessionStatInfo>();

        [UnityEngine.SerializeField]
        private List<TalismanSuccessionStatInfo> _list_target_statInfo = new List<TalismanSuccessionStatInfo>();

        [UnityEngine.SerializeField]
        private List<TalismanSuccessionStatInfo> _list_result_intent_statInfo = new List<TalismanSuccessionStatInfo>();

        /// <summary>
        /// Set by Set_Rsc_Target_Talisman_Label and read when building the preview and the request;
        /// nulled by _clearAllStatInfo(true), so it must be set again after each close.
        /// </summary>
        private Shared.TalismanData _rscTalismanData = new Shared.TalismanData();
        private Shared.TalismanData _targetTalismanData = new Shared.TalismanData();
        /// <summary>
        /// Its ID is sent with the request, or 0 once Set_ProbUp_Item(null) has cleared it.
        /// </summary>
        private PParam3.PParamData_One.Data_Item _probUpItem = new PParam3.PParamData_One.Data_Item();

        [UnityEngine.SerializeField]
        private Transform _resultItemSlotTr = null;

        [UnityEngine.SerializeField]
        private UILabel _resultItemNameLabel = null;

        [UnityEngine.SerializeField]
        private UILabel _success_result_label = null;

        [HeaderAttribute("계승 결과")]
        [UnityEngine.SerializeField]
        private List<TalismanSuccessionStatInfo> _list_result_statInfo = new List<TalismanSuccessionStatInfo>();

        private ItemSlot _checkItemSlot = null;
        private ItemSlot _resultItemSlot = null;

        /// <summary>
        /// Invoked without a null check when a success result arrives, so it must be set before the
        /// request is sent.
        /// </summary>
        private System.Action _rsc_target_slot_unregister_callback = null;
        private System.Action _succession_result_equip_refresh_callback = null;

        public WigTalismanSuccessionResult() : base(UpdateType.None)
        {
        }

        /// <summary>
        /// The two item slots and the FX must exist before any Set_ method uses them, so they are
        /// built here and not when the popup opens.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            SetInfoState(InfoState.CHECK);

            _clearAllStatInfo();

            InitFx();

            _checkItemSlot = ItemHelper.CreateItemSlot(this._checkItemSlotTr, 0.8f);
            _checkItemNameLabel.text = string.Empty;

            _rsc_talismanNameLabel.text = string.Empty;
            _target_talismanNameLabel.text = string.Empty;

            _resultItemSlot = ItemHelper.CreateItemSlot(this._resultItemSlotTr, 0.8f);
            _resultItemNameLabel.text = string.Empty;

            // The select and result-intent OK buttons are bound once here, unlike the cancel,
            // check and confirm buttons, which are rebound as each step begins.
            ButtonHandler.Click(_btnOK_select, delegate (ButtonHandler e) {
                _OnClick_OKBtn_Select();
            });

            ButtonHandler.Click(_btnOK_result_intent, delegate (ButtonHandler e) {
                _OnClick_OKBtn_Result_Intent();
            });
        }

        /// <summary>
        /// Resets every resource and target toggle at open, so no earlier selection carries over.
        /// </summary>
        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            foreach(TalismanSuccessionStatInfo statInfo in _list_resource_statInfo)
            {
                statInfo.InitToggle();
            }

            foreach(TalismanSuccessionStatInfo statInfo in _list_target_statInfo)
            {
                statInfo.InitToggle();
            }
        }

        public override void OnCloseWindowDone()
        {
        }

        public void Open()
        {
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// Also hides the back FX lit by a result and runs the FX init callback, if one was given,
        /// so the caller can reset its own effects.
        /// </summary>
        public void Close()
        {
            this.gameObject.SetActive(false);
            this._objBackFX.SetActive(false);

            if (_succession_FX_init_callback != null) {
                _succession_FX_init_callback();
            }
        }

        /// <summary>
        /// Sets the disabled look and the click state apart from each other; the toggle callbacks
        /// pass the same value for both, so the select OK button looks disabled exactly when it
        /// cannot be clicked.
        /// </summary>
        private void SetActiveRunButton(GameObject obj_btn, bool active, bool enableCollider = true)
        {
            ButtonHandler buttonhandler = obj_btn.GetComponent<ButtonHandler>();

            if(buttonhandler != null) {
                buttonhandler.IsDisableColor = !active;
                buttonhandler.IsEnabled = enableCollider;
            }

            Utility.SetColorAtButtonSpriteAndLabel(obj_btn, active);
        }

        /// <summary>
        /// Clears and hides every stat row in all five lists, plus the two preview rows; only the
        /// cancel, confirm, escape and error paths pass true, which also drops the stored talisman
        /// data.
        /// </summary>
        private void _clearAllStatInfo(bool isTalismanDataReset = false)
        {
            foreach(TalismanSuccessionStatInfo statinfo in this._list_check_statInfo)
            {
                statinfo.Clear();
                statinfo.Active(false);
            }

            foreach(TalismanSuccessionStatInfo statinfo in this._list_resource_statInfo)
            {
                statinfo.Clear();
                statinfo.Active(false);
            }

            foreach(TalismanSuccessionStatInfo statinfo in this._list_target_statInfo)
            {
                statinfo.Clear();
                statinfo.Active(false);
            }

            foreach(TalismanSuccessionStatInfo statinfo in this._list_result_intent_statInfo)
            {
                statinfo.Clear();
                statinfo.Active(false);
            }

            foreach(TalismanSuccessionStatInfo statinfo in this._list_result_statInfo)
            {
                statinfo.Clear();
                statinfo.Active(false);
            }

            // After this the talisman data is null, and _OnClick_OKBtn_Result_Intent refuses to
            // send a request until Set_Rsc_Target_Talisman_Label runs again.
            if(isTalismanDataReset)
            {
                _rscTalismanData = null;
                _targetTalismanData = null;
            }

            _substitutedStatInfo.Clear();
            _replaceStatInfo.Clear();
        }

        /// <summary>
        /// Each case sets all three panels and all five buttons, so the result does not depend on
        /// the previous state.
        /// </summary>
        public void SetInfoState(InfoState state)
        {
            switch(state)
            {
                case InfoState.CHECK:
                    _obj_checkInfo.SetActive(true);
                    _obj_selectInfo.SetActive(false);
                    _obj_resultInfo.SetActive(false);

                    // SetSelectInfoState(NONE) hides the select sub-panels but leaves the OK
                    // buttons alone; the button lines below then set them.
                    SetSelectInfoState(SelectInfoState.NONE);

                    _btnCancel.SetActive(true);
                    _btnOK_check.SetActive(true);
                    _btnOK_select.SetActive(false);
                    _btnOK_result_intent.SetActive(false);
                    _btnConfirmOK.SetActive(false);

                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_CONFIRM_TITLE);

                    _currentInfoState = InfoState.CHECK;
                    break;
                case InfoState.SELECT:
                    _obj_checkInfo.SetActive(false);
                    _obj_selectInfo.SetActive(true);
                    _obj_resultInfo.SetActive(false);

                    // SELECT_STAT also turns on the select OK button and hides the result-intent
                    // one, matching the lines below.
                    SetSelectInfoState(SelectInfoState.SELECT_STAT);

                    _btnCancel.SetActive(true);
                    _btnOK_check.SetActive(false);
                    _btnOK_select.SetActive(true);
                    _btnOK_result_intent.SetActive(false);
                    _btnConfirmOK.SetActive(false);

                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION);

                    _currentInfoState = InfoState.SELECT;
                    break;
                case InfoState.RESULT:
                    _obj_checkInfo.SetActive(false);
                    _obj_selectInfo.SetActive(false);
                    _obj_resultInfo.SetActive(true);

                    SetSelectInfoState(SelectInfoState.NONE);

                    _btnCancel.SetActive(false);
                    _btnOK_check.SetActive(false);
                    _btnOK_select.SetActive(false);
                    _btnOK_result_intent.SetActive(false);
                    _btnConfirmOK.SetActive(true);

                    _labelTitle.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_RESULT_TITLE);

                    _currentInfoState = InfoState.RESULT;
                    break;
                // InfoState.NONE lands here, leaving panels, buttons and _currentInfoState as they
                // were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Switches the sub-panels inside the SELECT panel; only SELECT_STAT and RESULT_INTENT also
        /// swap the two OK buttons.
        /// </summary>
        private void SetSelectInfoState(SelectInfoState state)
        {
            switch(state)
            {
                case SelectInfoState.NONE:
                    _obj_select_rscInfo.SetActive(false);
                    _obj_select_targetInfo.SetActive(false);
                    _obj_select_resultIntentInfo.SetActive(false);

                    _currentSelectInfoState = SelectInfoState.NONE;
                    break;
                case SelectInfoState.SELECT_STAT:
                    _obj_select_rscInfo.SetActive(true);
                    _obj_select_targetInfo.SetActive(true);
                    _obj_select_resultIntentInfo.SetActive(false);

                    _currentSelectInfoState = SelectInfoState.SELECT_STAT;

                    _btnOK_select.SetActive(true);
                    _btnOK_result_intent.SetActive(false);
                    break;
                case SelectInfoState.RESULT_INTENT:
                    _obj_select_rscInfo.SetActive(false);
                    _obj_select_targetInfo.SetActive(false);
                    _obj_select_resultIntentInfo.SetActive(true);

                    _currentSelectInfoState = SelectInfoState.RESULT_INTENT;

                    _btnOK_select.SetActive(false);
                    _btnOK_result_intent.SetActive(true);
                    break;
            }
        }

        /// <summary>
        /// Fills three row sets from the two talismans: read-only check rows and selectable
        /// resource rows from the resource options, and selectable target rows from the target
        /// options. Row i of each list shows option i, so each list needs at least as many entries
        /// as its talisman has options, or the indexing throws ArgumentOutOfRangeException.
        /// </summary>
        public void Set_Rsc_Target_TalismanData_StatInfo(Shared.TalismanData rsc_talismanData, Shared.TalismanData target_talismanData)
        {
            // Collects the positions of resource options whose PParamID also appears on the
            // target. Example: resource options [ATK, DEF, HP] and target options [DEF, CRI] give
            // [1].
            List<int> list_like_stat_index = new List<int>();
            for (int i = 0; i < rsc_talismanData.TalismanOptionDataList.Count; i++) {
                foreach (Shared.TalismanOptionData target_option in target_talismanData.TalismanOptionDataList) {
                    if (rsc_talismanData.TalismanOptionDataList[i].PParamID == target_option.PParamID) {
                        list_like_stat_index.Add(i);
                        break;
                    }
                }
            }

            for (int i = 0; i < rsc_talismanData.TalismanOptionDataList.Count; i++)
            {
                Shared.TalismanOptionData rsc_option = rsc_talismanData.TalismanOptionDataList[i];
                int rsc_statValue = ItemHelper.GetTalismanStatValue(rsc_option.OptionIndex, rsc_talismanData.EnchantLevel);

                // Check rows get CheckBoxUse false, so they only display the resource stats.
                if (_list_check_statInfo[i] != null)
                {
                    _list_check_statInfo[i].gameObject.SetActive(true);
                    _list_check_statInfo[i].CheckBoxUse = false;
                    _list_check_statInfo[i].Clear();

                    _list_check_statInfo[i].SetInfo(rsc_option.PParamID, rsc_statValue);
                    _list_check_statInfo[i].Set_TalismanOptionData(rsc_option);
                }

                if (_list_resource_statInfo[i] != null)
                {
                    _list_resource_statInfo[i].gameObject.SetActive(true);
                    // A resource stat the target already has gets CheckBoxUse false, the same
                    // setting as the read-only check rows; in the example above only the DEF row
                    // does.
                    bool useLockState = true;
                    if (list_like_stat_index.Exists(x => x == i))
                    {
                        useLockState = false;
                    }

                    _list_resource_statInfo[i].CheckBoxUse = useLockState;

                    _list_resource_statInfo[i].SetInfo(rsc_option.PParamID, rsc_statValue);
                    _list_resource_statInfo[i].Set_TalismanOptionData(rsc_option);

                    // Each toggle change reevaluates both lists, and the select OK button is
                    // enabled and clickable only while at least one resource and one target row
                    // are selected.
                    _list_resource_statInfo[i].InitToggle();
                    _list_resource_statInfo[i].Set_Change_Toggle_Callback(delegate () {
                        bool bActive = _Check_StatInfo_Toggle();
                        SetActiveRunButton(_btnOK_select, bActive, bActive);
                    });
                }
            }

            for (int i = 0; i < target_talismanData.TalismanOptionDataList.Count; i++)
            {
                Shared.TalismanOptionData target_option = target_talismanData.TalismanOptionDataList[i];
                // The value comes from the target's own option index and enchant level, despite
                // the rsc_ prefix on the name.
                int rsc_statValue = ItemHelper.GetTalismanStatValue(target_option.OptionIndex, target_talismanData.EnchantLevel);

                if (_list_target_statInfo[i] != null)
                {
                    _list_target_statInfo[i].gameObject.SetActive(true);
                    _list_target_statInfo[i].CheckBoxUse = true;

                    _list_target_statInfo[i].SetInfo(target_option.PParamID, rsc_statValue);
                    _list_target_statInfo[i].Set_TalismanOptionData(target_option);

                    _list_target_statInfo[i].InitToggle();
                    _list_target_statInfo[i].Set_Change_Toggle_Callback(delegate () {
                        bool bActive = _Check_StatInfo_Toggle();
                        SetActiveRunButton(_btnOK_select, bActive, bActive);
                    });
                }
            }
        }

        /// <summary>
        /// Fills the preview. The two single rows show the chosen resource stat and the chosen
        /// target stat. The list rows show the target's stats in dictionary enumeration order, with
        /// the replaced stat swapped for the incoming one. Example: target {ATK 10, DEF 20, HP 30}
        /// with DEF replaced by CRI shows ATK 10, CRI (value at the target's enchant level), HP 30.
        /// </summary>
        public void Set_Result_Intent_Talisman_StatInfo(Dictionary<PParam3.PParamData_One._ID_StatInfo, int> dic_target_talisman_statInfo, PParam3.PParamData_One._ID_StatInfo substituted_statInfo, int substituted_statValue, Shared.TalismanOptionData substituted_optionData, PParam3.PParamData_One._ID_StatInfo replace_statInfo, int replace_statValue, Shared.TalismanOptionData replace_optionData)
        {
            _substitutedStatInfo.SetInfo(substituted_statInfo, substituted_statValue);
            _substitutedStatInfo.Set_TalismanOptionData(substituted_optionData);
            _substitutedStatInfo.CheckBoxUse = false;

            _replaceStatInfo.SetInfo(replace_statInfo, replace_statValue);
            _replaceStatInfo.Set_TalismanOptionData(replace_optionData);
            _replaceStatInfo.CheckBoxUse = false;

            // Needs _targetTalismanData set through Set_Rsc_Target_Talisman_Label; the name shown
            // is the target's item name.
            PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item(_targetTalismanData.PParamID);
            string subName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.ID);

            this._result_intent_target_talismanNameLabel.text = subName;

            // iCount follows the dictionary entries, so the list must have at least as many rows
            // as the target has stats.
            int iCount = 0;
            foreach(KeyValuePair<PParam3.PParamData_One._ID_StatInfo, int> info in dic_target_talisman_statInfo)
            {
                if(_list_result_intent_statInfo[iCount] != null)
                {
                    _list_result_intent_statInfo[iCount].gameObject.SetActive(true);
                    _list_result_intent_statInfo[iCount].CheckBoxUse = true;
                    _list_result_intent_statInfo[iCount].SetInfo(info.Key, info.Value);
                    _list_result_intent_statInfo[iCount].CheckBoxUse = false;
                }

                // The incoming stat's value is recomputed at the target's enchant level instead of
                // reusing the resource row's value, which was computed at the resource's level.
                if(info.Key == replace_statInfo)
                {
                    int substitute_statValue = ItemHelper.GetTalismanStatValue(substituted_optionData.OptionIndex, _targetTalismanData.EnchantLevel);
                    _list_result_intent_statInfo[iCount].SetInfo(substituted_statInfo, substitute_statValue);
                }

                ++iCount;
            }
        }

        /// <summary>
        /// Each loop stops at its first selected row, so a flag is true when any row in that list
        /// is selected, and false for an empty list.
        /// </summary>
        private bool _Check_StatInfo_Toggle()
        {
            bool bResourceToggle_Active = false;
            foreach(TalismanSuccessionStatInfo statInfo in _list_resource_statInfo) {
                bResourceToggle_Active = statInfo.IsSelected;
                if (bResourceToggle_Active) {
                    break;
                }
            }

            bool bTargetToggle_Active = false;
            foreach (TalismanSuccessionStatInfo statInfo in _list_target_statInfo) {
                bTargetToggle_Active = statInfo.IsSelected;
                if (bTargetToggle_Active) {
                    break;
                }
            }

            return bResourceToggle_Active && bTargetToggle_Active;
        }

        public void Set_ProbUp_Item(PParam3.PParamData_One.Data_Item probUpItem)
        {
            this._probUpItem = probUpItem;
        }

        /// <summary>
        /// Row i shows option i at the given enchant level; rows past the list's count keep
        /// whatever state they had, which after _clearAllStatInfo is hidden.
        /// </summary>
        public void Set_Result_TalismanOptionData(List<Shared.TalismanOptionData> list_talismanOptionData, int enchantLv)
        {
            // list_talismanOptionData.Count == list_statInfo.Count
            for (int i = 0; i < list_talismanOptionData.Count; i++)
            {
                Shared.TalismanOptionData option = list_talismanOptionData[i];
                int statValue = ItemHelper.GetTalismanStatValue(option.OptionIndex, enchantLv);

                if (_list_result_statInfo[i] != null)
                {
                    _list_result_statInfo[i].gameObject.SetActive(true);
                    _list_result_statInfo[i].CheckBoxUse = true;
                    _list_result_statInfo[i].SetInfo(option.PParamID, statValue);
                    _list_result_statInfo[i].CheckBoxUse = false;
                }
            }
        }

        public void Set_Succession_ItemSlot_Clear_Callback(System.Action callback)
        {
            _rsc_target_slot_unregister_callback = callback;
        }

        public void Set_Succession_Equip_DropBoard_Refresh_Callback(System.Action callback)
        {
            _succession_result_equip_refresh_callback = callback;
        }

        /// <summary>
        /// Shows the check panel and binds its OK and cancel buttons, so it runs after the check
        /// slot and rows are filled.
        /// </summary>
        public void SetCheckInfo()
        {
            SetInfoState(InfoState.CHECK);

            SetSelectInfoState(SelectInfoState.NONE);

            // Pressing OK on the check panel moves to SELECT without touching the stat rows, so
            // they must already be filled.
            ButtonHandler.Click(_btnOK_check, delegate (ButtonHandler e) {
                SetSelectInfo();
            });

            ButtonHandler.Click(_btnCancel, delegate (ButtonHandler e) {
                _clearAllStatInfo(true);

                Close();
            });
        }

        /// <summary>
        /// Skips everything if the slot was not created, which happens in Awake.
        /// </summary>
        public void Set_Check_Rsc_Talisman_Slot(Shared.TalismanData talisman_data)
        {
            if(_checkItemSlot != null)
            {
                PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item(talisman_data.PParamID);
                _checkItemSlot.SetInfo(talisman_data.ItemIdx, 0, item, 1, talisman_data.EnchantLevel);
                _checkItemNameLabel.text = _checkItemSlot.GetName();
                // TalismanLvGroup is 1-based here: group 3 picks Config.TxtGradeColors[2], and
                // group 0 would index -1 and throw.
                _checkItemNameLabel.color = Utility.hexToColor(Config.TxtGradeColors[talisman_data.TalismanLvGroup - 1]);
            }
        }

        /// <summary>
        /// Stores both talismans for the later preview and request steps, and shows their item
        /// names on the select panel.
        /// </summary>
        public void Set_Rsc_Target_Talisman_Label(Shared.TalismanData rsc_talisman_data, Shared.TalismanData target_talisman_data)
        {
            _rscTalismanData = rsc_talisman_data;
            _targetTalismanData = target_talisman_data;

            PParam3.PParamData_One.Data_Item item_0 = PParam.Instance.GetData_Item(rsc_talisman_data.PParamID);
            PParam3.PParamData_One.Data_Item item_1 = PParam.Instance.GetData_Item(target_talisman_data.PParamID);

            string rscName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item_0.ID);
            string targetName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item_1.ID);

            this._rsc_talismanNameLabel.text = rscName;
            this._target_talismanNameLabel.text = targetName;
        }

        /// <summary>
        /// Rebinds cancel for the select panel; cancelling drops the stored data and closes.
        /// </summary>
        public void SetSelectInfo()
        {
            SetInfoState(InfoState.SELECT);

            ButtonHandler.Click(_btnCancel, delegate (ButtonHandler e) {
                _clearAllStatInfo(true);
                Close();
            }, true);
        } 

        /// <summary>
        /// Turns the current selection into a preview. If several rows in one list are selected,
        /// the last one in list order wins.
        /// </summary>
        private void _OnClick_OKBtn_Select()
        {
            if(_currentSelectInfoState == SelectInfoState.SELECT_STAT)
            {
                Dictionary<PParam3.PParamData_One._ID_StatInfo, int> dic_target_talisman_statInfo = new Dictionary<PParam3.PParamData_One._ID_StatInfo, int>();
                PParam3.PParamData_One._ID_StatInfo substituted_statInfo = PParam3.PParamData_One._ID_StatInfo.STAT_None;
                int substituted_statValue = 0;
                Shared.TalismanOptionData substituted_optionData = new Shared.TalismanOptionData();

                PParam3.PParamData_One._ID_StatInfo replace_statInfo = PParam3.PParamData_One._ID_StatInfo.STAT_None;
                int replace_statValue = 0;
                Shared.TalismanOptionData replace_optionData = new Shared.TalismanOptionData();

                bool bResourceToggle_Active = false;
                // Substituted means the stat taken from the resource talisman.
                foreach(TalismanSuccessionStatInfo statInfo in _list_resource_statInfo) {
                    if(statInfo.IsSelected)
                    {
                        substituted_statInfo = statInfo.GetStatType();
                        substituted_statValue = statInfo.GetStatValue();
                        substituted_optionData = statInfo.Get_TalismanOptionData();
                        bResourceToggle_Active = statInfo.IsSelected;
                    }
                }

                bool bTargetToggle_Active = false;
                // Only target rows with a real stat type go into the preview, so cleared or unused
                // rows are skipped; replace means the target stat to be overwritten.
                foreach (TalismanSuccessionStatInfo statInfo in _list_target_statInfo) {
                    if(statInfo.GetStatType() != PParam3.PParamData_One._ID_StatInfo.STAT_None)
                    {
                        PParam3.PParamData_One._ID_StatInfo statType = statInfo.GetStatType();
                        // Dictionary.Add throws if two target rows carry the same stat type.
                        dic_target_talisman_statInfo.Add(statInfo.GetStatType(), statInfo.GetStatValue());

                        if(statInfo.IsSelected)
                        {
                            replace_statInfo = statInfo.GetStatType();
                            replace_statValue = statInfo.GetStatValue();
                            replace_optionData = statInfo.Get_TalismanOptionData();
                            bTargetToggle_Active = statInfo.IsSelected;
                        }
                    }
                }

                // The button is normally disabled in this case by the toggle callback, so reaching
                // here only logs and keeps the SELECT_STAT step.
                if(bResourceToggle_Active == false || bTargetToggle_Active == false)
                {
                    Logger.error("재료 또는 대상 목록에서 1개 체크해야하는데 체크되지 않은 상태에서 선택 진행되었다.");
                    return;
                }

                // The sub-state switches before the preview is filled, so the result-intent OK
                // button is already live.
                SetSelectInfoState(SelectInfoState.RESULT_INTENT);
                Set_Result_Intent_Talisman_StatInfo(dic_target_talisman_statInfo, substituted_statInfo, substituted_statValue, substituted_optionData, replace_statInfo, replace_statValue, replace_optionData);
            }
        }

        /// <summary>
        /// Sends the succession request from the stats held in the two preview rows, not from the
        /// list selections, which may have changed since.
        /// </summary>
        private void _OnClick_OKBtn_Result_Intent()
        {
            if(_currentSelectInfoState == SelectInfoState.RESULT_INTENT)
            {
                // The stored data is null after any cancel or finish, so stale clicks are dropped
                // here.
                if(_rscTalismanData == null || _targetTalismanData == null)
                {
                    Logger.error("재료 또는 대상 탈리스만 데이터가 NULL이다.");
                    return;
                }

                // Exactly one exchange pair is built: the resource option as source and the target
                // option as target.
                List<Shared.TalismanExchangeOptionData> list_exchangeData = new List<Shared.TalismanExchangeOptionData>();

                Shared.TalismanExchangeOptionData exchangeOptionData = new Shared.TalismanExchangeOptionData();
                Shared.TalismanOptionData source_Data = _substitutedStatInfo.Get_TalismanOptionData();
                Shared.TalismanOptionData target_Data = _replaceStatInfo.Get_TalismanOptionData();

                exchangeOptionData.sourceOptionData = source_Data;
                exchangeOptionData.targetOptionData = target_Data;

                list_exchangeData.Add(exchangeOptionData);

                // The arguments go in the order target item index, resource item index, prob-up
                // item ID, exchange list.
                int probUpItemID = _probUpItem != null ? _probUpItem.ID : 0;
                PO.Logic.Talisman.Req_TalismanSuccession(_targetTalismanData.ItemIdx, _rscTalismanData.ItemIdx, probUpItemID, list_exchangeData);
            }
        }

        /// <summary>
        /// On success the result slot shows the target's item, on failure the resource's item; each
        /// result overwrites the label and slot, so with several results the last one is what stays
        /// on screen.
        /// </summary>
        public void OnReceiveSuccessionResult(List<Shared.TalismanData> talismanDatas, List<Shared.TalismanSuccessionResult> results, List<Shared.TalismanOptionData> talismanOptionDatas)
        {
            PParam3.PParamData_One.Data_Item item = new PParam3.PParamData_One.Data_Item();
            // With an empty results list the label and slot keep their earlier contents and the
            // back FX is not touched.
            foreach(Shared.TalismanSuccessionResult result in results)
            {
                if (result.IsSuccess)
                {
                    _success_result_label.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION_SUCCESS);
                    item = PParam.Instance.GetData_Item(_targetTalismanData.PParamID);
                }
                else
                {
                    _success_result_label.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_SUCCESSION_FAIL);
                    item = PParam.Instance.GetData_Item(_rscTalismanData.PParamID);
                }

                // The back FX is lit only on success and is hidden again by Close.
                ActiveWorkFrameEffect(result.IsSuccess);

                _resultItemSlot.SetInfo(item, 0, 0, 0);
                _resultItemNameLabel.text = _resultItemSlot.GetName();
            }

            // The returned options are shown at the target's enchant level read from the stored
            // data, so this must run before that data is cleared.
            Set_Result_TalismanOptionData(talismanOptionDatas, _targetTalismanData.EnchantLevel);

            SetInfoState(InfoState.RESULT);

            // Lets the caller clear its resource and target slots once the server has answered;
            // this throws if the callback was never set.
            this._rsc_target_slot_unregister_callback();

            // The prob-up item is used once, so later requests send 0 unless a new one is set.
            Set_ProbUp_Item(null);

            // Confirm drops all data, closes, then lets the caller refresh its equipment board, in
            // that order.
            ButtonHandler.Click(_btnConfirmOK, delegate (ButtonHandler v) {
                _clearAllStatInfo(true);

                Close();

                if(_succession_result_equip_refresh_callback != null)
                {
                    _succession_result_equip_refresh_callback();
                }
            });
        }

        /// <summary>
        /// Drops all state and closes, then shows an OK message box with the error title and the
        /// connect-fail text.
        /// </summary>
        public void OnReceiveSuccessionError()
        {
            // InfoState.NONE hits the default branch, so only the SelectInfoState reset below
            // changes the panels.
            SetInfoState(InfoState.NONE);

            SetSelectInfoState(SelectInfoState.NONE);

            _clearAllStatInfo(true);

            Set_ProbUp_Item(null);

            Close();

            SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_TITLE),
                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_CONNECT_FAIL));
        }

        #region UI FX

        /// <summary>
        /// Only the back FX is created, in InitFx; the other FX fields are only read, and each use
        /// checks for null or runs through a timer.
        /// </summary>
        private UnityEngine.GameObject _objBackFX = null;
        private UnityEngine.GameObject _objRunFX = null;
        private UnityEngine.GameObject _objStoneFX = null;
        private UnityEngine.GameObject _objStatStoneFX = null;
        private UnityEngine.GameObject _objSlotSelectFX_target = null;
        private UnityEngine.GameObject _objSlotSelectFX_resource = null;
        private UnityEngine.GameObject _objSlotComplete = null;
        private UnityEngine.GameObject _objSlotComplete_back = null;
        private EscapeListenerInfo _escapeInfo = null;
        private const string RUN_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Gear_Unlimit_Slot";
        private const string SLOT_SELECT_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Select";
        private const string SLOT_COMPLETE_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete";
        private const string SLOT_COMPLETE_BACK_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete_Back";
        /// <summary>
        /// Run by Close whenever it is set.
        /// </summary>
        private System.Action _succession_FX_init_callback = null;

        /// <summary>
        /// Creates the back FX under this widget and starts it hidden; Close and a failed result
        /// keep it off.
        /// </summary>
        private void InitFx()
        {
            _objBackFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Talisman_Succession_Result", this.transform, GetComponentInChildren<UISprite>());

            _objBackFX.SetActive(false);
        }

        public void ActiveWorkFrameEffect(bool active)
        {
            _objBackFX.SetActive(active);
        }

        /// <summary>
        /// While the run FX plays, the escape key is routed to this widget. Example: an FX lasting
        /// 2 seconds runs the callback and releases the escape listener at 2 seconds, then hides
        /// the FX at 3 seconds.
        /// </summary>
        public void ActiveWorkEffect(System.Action effectDoneCallback)
        {
            _objRunFX.SetActive(true);
            this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objRunFX), delegate {
                _ActiveWorkEffect(effectDoneCallback);
            });

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objRunFX) + 1f, _HideRunFX);
        }

        /// <summary>
        /// The escape listener is released after the caller's callback, so a back key press is
        /// still handled by this widget until the effect finishes.
        /// </summary>
        private void _ActiveWorkEffect(System.Action effectDoneCallback)
        {
            if(effectDoneCallback != null)
            {
                effectDoneCallback();
            }

            if(_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        /// <summary>
        /// Runs one second after the effect callback and logs instead of throwing when the FX
        /// object is absent.
        /// </summary>
        private void _HideRunFX()
        {
            if(_objRunFX != null)
            {
                _objRunFX.SetActive(false);
            }
            else
            {
                Logger.error("WigItemSuccession의 _objRunFX가 null 이다!!!");
            }
        }

        private void _checkSlotFX()
        {
        }

        /// <summary>
        /// Either all four slot FX objects are hidden or, if any one is missing, none are.
        /// </summary>
        private void _hideSlotFX()
        {
            if(_objSlotSelectFX_target == null || _objSlotSelectFX_resource == null || _objSlotComplete == null || _objSlotComplete_back == null)
            {
                return;
            }

            _objSlotSelectFX_target.SetActive(false);
            _objSlotSelectFX_resource.SetActive(false);
            _objSlotComplete.SetActive(false);
            _objSlotComplete_back.SetActive(false);
        }

        public void Set_Succession_FX_Init_Callback(System.Action callback)
        {
            _succession_FX_init_callback = callback;
        }

        #endregion

        // 뒤로가기 대응.
        public void OnTouchEscapeKey()
        {
            // The popup's data is dropped before it closes, just as the cancel buttons do.
            _clearAllStatInfo(true);
            this.Close();
        }

        #region Network Event

        /// <summary>
        /// On reconnect the popup simply closes, the same as the back key. Its stored data is
        /// cleared as well.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            OnTouchEscapeKey();
        }
        #endregion //Network Event
    }
}
