/*
 * Panel for rerolling the random options of one registered item, either all options or one chosen
 * option. RegistItem finds the cost row for the item's grade and middle category. It fills the
 * slot, the remaining-count labels and the three cost lines, then picks a change mode from which
 * kinds of change still have uses. The mode tabs, the cost sufficiency flags and the remaining
 * counts together decide whether the run button is on. Pressing it opens the WigOptionChangeResult
 * preview, where the actual request is sent. Clear and a touch on the item slot return the panel
 * to its empty state.
 */
namespace PO
{
    using Shared;
    using System;
    using System.Collections.Generic;
    using PO.UI;
    using PParam3;
    using static PParam3.PParamData_One;
    using UnityEngine;

    public class WigOptionChange : PO.UI.Widget, IEscapeKeyListener, IConnectListner
    {
        [SerializeField]
        private Transform _itemSlotTr;
        [SerializeField]
        private UILabel _lblItemName;
        [SerializeField]
        private UILabel _lblAllCount;
        [SerializeField]
        private UILabel _lblSelectCount;
        [SerializeField]
        private UILabel _lblDesc;
        [SerializeField]
        private List<WigEnchantPlusCostItem> _costItems;
        [SerializeField]
        private GameObject _btnChangeRun;
        private ButtonHandler _buttonHandlerChange;
        [SerializeField]
        private GameObject _btnAllChange;
        [SerializeField]
        private GameObject _btnSelectChange;
        [SerializeField]
        private UIWidget _fxTargetWidget;
        [SerializeField]
        private WigOptionChangeResult _wigOptionChangeResult;

        private PO.UI.ItemSlot _itemSlot;
        private Item _selectItem;
        private EscapeListenerInfo _escapeInfo;
        private eChangeMode _currChangeMode;
        /// <summary>
        /// Whether the account holds enough of each material and of gold for the registered item.
        /// _SetCostItem sets these flags and _RefreshRunBtn reads them, keeping the run button off
        /// unless all three are true.
        /// </summary>
        private bool _isEnoughMat1;
        private bool _isEnoughMat2;
        private bool _isEnoughGold;

        public WigOptionChange() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Each tab routes to SetChangeMode, so a tab press changes the description and
            // rechecks the run button.
            ButtonHandler.Click(_btnAllChange, (PO.UI.ButtonHandler e) => SetChangeMode(eChangeMode.All)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_btnSelectChange, (PO.UI.ButtonHandler e) => SetChangeMode(eChangeMode.Select)).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_btnChangeRun, _OnTouchRunBtn);
            _Init();
        }

        public void RegistItem(Item registItem)
        {
            // Table row matched on both grade and middle category; it supplies the two material
            // ids and amounts and the gold cost.
            PParamData_One.Data_ItemRandOptionChange dataItemRandOptionChange = PParam.FindData<int, PParamData_One.Data_ItemRandOptionChange>(PParam.Instance.GetAllData_ItemRandOptionChange(), x => x.ItemGrade == registItem.Data.Grade && x.ItemMiddleCategory == registItem.Data.MiddleCategory);
            _selectItem = registItem;
            _SetItemSlot(registItem);
            _SetInfoLabel(registItem);
            // Costs are set before the mode is chosen so the sufficiency flags are current when
            // SetChangeMode refreshes the run button for All or Select.
            _SetCostItem(true, registItem, dataItemRandOptionChange);
            eChangeMode mode = eChangeMode.None;
            bool isAllCount = PO.Logic.Items.CheckAllChangeOptionCount(registItem);
            bool isSelectCount = PO.Logic.Items.CheckSelectChangeOptionCount(registItem);
            // Exactly one kind with uses left picks that mode directly. For example, all-change
            // exhausted but select-change available gives Select. Both or neither available gives
            // Ready, leaving both tabs off for the user to choose.
            if (isAllCount && !isSelectCount)
                mode = eChangeMode.All;
            else if (!isAllCount && isSelectCount)
                mode = eChangeMode.Select;
            else
                mode = eChangeMode.Ready;
            SetChangeMode(mode);
            _SetChangeModeBtn(registItem);
            // Needed for Ready, because SetChangeMode only refreshes the run button in All or
            // Select mode.
            _RefreshRunBtn();
            // Hides any preview or result left from a previously registered item.
            _wigOptionChangeResult.Close();
        }

        public void Clear()
        {
            _lblItemName.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_SLOT_ITEM);
            _lblItemName.color = Color.white;
            _selectItem = null;
            if (_itemSlot != null)
                _itemSlot.EmptySlot();
            _lblAllCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT,"-");
            _lblSelectCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT, "-");
            SetChangeMode(eChangeMode.None);
            _SetChangeModeBtn();
            // Resets the sufficiency flags to false, so the run button cannot come back on without
            // a new registration.
            _SetCostItem(false);
            _SetInfoLabel(null);
            _SetActiveRunButton(false);
            _wigOptionChangeResult.Clear();
        }

        public void ShowPreview(bool isSelect, Item item)
        {
            _wigOptionChangeResult.Open();
            _wigOptionChangeResult.SetPreview(isSelect,item);
        }

        public void ShowResult(ItemData itemData,ItemOptionData changeOptionData =null)
        {
            _wigOptionChangeResult.Open();
            // A supplied option means a single option was changed, so the result panel uses the
            // select-change layout.
            bool isSimpleOption = changeOptionData == null ? false : true;
            _wigOptionChangeResult.SetResult(isSimpleOption, itemData,changeOptionData);
            _wigOptionChangeResult.ActiveWorkEffect();
        }

        public void HideResult()
        {
            _wigOptionChangeResult.Close();
        }

        public void ActiveWorkEffect(Action callback)
        {
            // Registers with the escape manager; the returned info is released in
            // OnDisconnectedGameServer.
            _escapeInfo = SingletonMB<PO.World>.Instance.EscapeManager.AddListner(this);
        }

        public void OnTouchEscapeKey()
        {
         
        }

        public void OnReconnectedGameServer()
        {
         
        }

        public void OnDisconnectedGameServer()
        {
            // The null check and reset let a repeated disconnect pass without releasing twice.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        /// <summary>
        /// Builds "have\n/need" with N0 grouping and no decimals. When have is below need, the have
        /// part is wrapped in an NGUI color tag. For example, 1200 against 3000 gives the tagged
        /// form with 1,200 over 3,000 in an English culture. 3000 against 3000 counts as enough and
        /// stays plain.
        /// </summary>
        private string _GetCostValueFormat(int haveCount, int needCount)
        {
            var cultureInfo = Utility.GetCultureInfo();
            if (haveCount >= needCount)
                return string.Format(cultureInfo, string.Format("{0:N0}\n/{1:N0}", haveCount, needCount));
            return string.Format(cultureInfo, string.Format("[fa355f]{0:N0}[-]\n/{1:N0}", haveCount, needCount));
        }

        /// <summary>
        /// The slot is created once at scale 1. The result panel is only deactivated here, not
        /// closed, because nothing has registered it for escape yet.
        /// </summary>
        private void _Init()
        {
            _itemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 1);
            _itemSlot.SetCallbackWhenTouch(_OnTouchItemSlot);
            SetChangeMode(eChangeMode.None);
            _SetChangeModeBtn();
            _SetInfoLabel(null);
            _SetActiveRunButton(false);
            _wigOptionChangeResult.gameObject.SetActive(false);
        }

        /// <summary>
        /// None means no item is registered. Ready means an item is registered but no mode is
        /// picked. All and Select are the two kinds of option change.
        /// </summary>
        public enum eChangeMode
        {
            None,
            Ready,
            All,
            Select,
        }

        /// <summary>
        /// None and Ready turn both tabs off and leave the run button alone. All and Select switch
        /// their tab on only if it is off, and then reevaluate the run button.
        /// </summary>
        public void SetChangeMode(eChangeMode mode)
        {
            _currChangeMode = mode;
            switch (_currChangeMode)
            {
                case eChangeMode.None:
                    _btnAllChange.GetComponent<UIToggle>().Set(false, true);
                    _btnSelectChange.GetComponent<UIToggle>().Set(false, true);
                    _lblDesc.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_PROCESS_01);
                    break;
                case eChangeMode.Ready:
                    _btnAllChange.GetComponent<UIToggle>().Set(false, true);
                    _btnSelectChange.GetComponent<UIToggle>().Set(false, true);
                    _lblDesc.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_PROCESS_02);
                    break;
                case eChangeMode.All:
                    var allToggle = _btnAllChange.GetComponent<UIToggle>();
                    if (!allToggle.value)
                        allToggle.Set(true, true);
                    _lblDesc.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_PROCESS_03);
                    _RefreshRunBtn();
                    break;
                case eChangeMode.Select:
                    var selectToggle = _btnSelectChange.GetComponent<UIToggle>();
                    if (!selectToggle.value)
                        selectToggle.Set(true, true);
                    _lblDesc.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_PROCESS_04);
                    _RefreshRunBtn();
                    break;
            }
        }

        /// <summary>
        /// With no item both tabs are disabled. Otherwise each tab is enabled only while its kind
        /// of change has uses left.
        /// </summary>
        private void _SetChangeModeBtn(Item registItem=null)
        {
            bool isAllCount = false;
            bool isSelectCount = false;
            if (registItem != null)
            {
                isAllCount = PO.Logic.Items.CheckAllChangeOptionCount(registItem);
                isSelectCount = PO.Logic.Items.CheckSelectChangeOptionCount(registItem);
            }
            var allButtonHandler = _btnAllChange.GetComponent<ButtonHandler>();
            allButtonHandler.IsEnabledWithColor = isAllCount;
            allButtonHandler.enabled = isAllCount;

            var selectButtonHandler = _btnSelectChange.GetComponent<ButtonHandler>();
            selectButtonHandler.IsEnabledWithColor = isSelectCount;
            selectButtonHandler.enabled = isSelectCount;
        }

        private void _SetItemSlot(Item registItem)
        {
            _itemSlot.SetInfo(registItem.Idx, registItem.SubGrade, registItem.Data, registItem.ItemStack, registItem.EnchantLV, registItem.ExtraLevel, ItemHelper.IsEnchantMax(registItem), false);
            _itemSlot.SetNowEquip(registItem.IsEquipped());
            _itemSlot.SetSockets(registItem);
            _itemSlot.SetSelected(false);
        }

        private void _SetInfoLabel(Item registItem)
        {
            if (registItem == null)
            {
                _lblItemName.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_SLOT_ITEM);
                _lblItemName.color = Color.white;

                _lblAllCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT, "-"); ;
                _lblSelectCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT, "-");
            }
            else
            {
                // Grade indexes TxtGradeColors from 1, so grade 1 uses the first color.
                _lblItemName.text = string.Format("[" + Config.TxtGradeColors[registItem.Data.Grade - 1] + "]" + StringTable.GetString((int)PParam._Table_ID.Item, 0, registItem.PParamID) + "[-]" );
                var paramData = PParam.Instance.GetAllData_ItemRandOptionChange().Values.Find(x => x.ItemGrade == registItem.Data.Grade && x.ItemMiddleCategory == (int)registItem.MiddleCategory);
                // Remaining uses are the table maximum minus the uses stored on the item. For
                // example, Max_Count01 5 with 2 used shows 3.
                var allCount = paramData.Max_Count01 - registItem.DBData.AllChangeRandomOptionCurCount;
                var selectCount = paramData.Max_Count02 - registItem.DBData.SelectChangeRandomOptionCurCount;

                _lblAllCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT,allCount);
                _lblSelectCount.text = StringTable.GetString(_ID_TextTable.T_RANDOM_OPTION_CHANGE_MAX_COUNT, selectCount);
            }
        }

        private void _SetCostItem(bool active, Item regisItem = null, PParamData_One.Data_ItemRandOptionChange dataItemRandOptionChange = null)
        {
            if (active)
            {
                var cost01 = dataItemRandOptionChange.MaterialItem01_Value;
                var have01 = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(dataItemRandOptionChange.MaterialItem01);
                var cost02 = dataItemRandOptionChange.MaterialItem02_Value;
                var have02 = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(dataItemRandOptionChange.MaterialItem02);
                var mesoNeed = dataItemRandOptionChange.Cost_Gold;
                int haveMeso = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

                var cost01Format = _GetCostValueFormat(have01, cost01);
                var cost02Format = _GetCostValueFormat(have02, cost02);
                var cost03Format = _GetCostValueFormat(haveMeso, mesoNeed);

                _costItems[0].SetInfo(dataItemRandOptionChange.MaterialItem01, "· " + StringTable.GetString((int)PParam._Table_ID.Item, 0,  dataItemRandOptionChange.MaterialItem01), cost01Format);
                _costItems[1].SetInfo(dataItemRandOptionChange.MaterialItem02, "· " + StringTable.GetString((int)PParam._Table_ID.Item, 0,  dataItemRandOptionChange.MaterialItem02), cost02Format);
                _costItems[2].SetInfo(768, "· " + StringTable.GetString(_ID_TextTable.T_COMMON_GOLD), cost03Format);

                // Comparison uses >=, so holding exactly the required amount is enough.
                _isEnoughMat1 = have01 >= cost01;
                _isEnoughMat2 = have02 >= cost02;
                _isEnoughGold = haveMeso >= mesoNeed;
            }
            else
            {
                _isEnoughGold = false;
                _isEnoughMat1 = false;
                _isEnoughMat2 = false;

                // Inactive empties every cost line.
                foreach (var item in _costItems)
                {
                    item.SetEmpty();
                }
            }
        }

        private void _OnTouchItemSlot(PO.UI.ItemSlot itemSlot)
        {
            (_ownerWindow as WinEquipGrowth).Unregister(_selectItem);
            _selectItem = null;
        }

        private void _OnTouchRunBtn(ButtonHandler handler)
        {
            // The run button only opens the preview; the server request is sent from the preview's
            // OK button.
            bool isSelect = _currChangeMode == eChangeMode.Select ? true : false;
            ShowPreview(isSelect, _selectItem);
        }

        /// <summary>
        /// Gates in order: a chosen mode, a registered item, all three costs covered, and uses
        /// left. For example, Select mode with enough materials but 0 gold turns the button off at
        /// the cost check.
        /// </summary>
        private void _RefreshRunBtn()
        {
            if (_currChangeMode == eChangeMode.None || _currChangeMode == eChangeMode.Ready)
            {
                _SetActiveRunButton(false);
                return;
            }
            if (_selectItem == null)
            {
                _SetActiveRunButton(false);
                return;
            }

            if (!_isEnoughGold || !_isEnoughMat1 || !_isEnoughMat2)
            {
                _SetActiveRunButton(false);
                return;
            }

            // Either kind having uses left is enough at this point; the current mode is not
            // consulted.
            bool isAll = PO.Logic.Items.CheckAllChangeOptionCount(_selectItem);
            bool isSelect = PO.Logic.Items.CheckSelectChangeOptionCount(_selectItem);

            if (!isAll && !isSelect)
            {
                _SetActiveRunButton(false);
                return;
            }
            _SetActiveRunButton(true);
        }

        private void _SetActiveRunButton(bool active)
        {
            ButtonHandler buttonHandler = _btnChangeRun.GetComponent<ButtonHandler>();
            if (buttonHandler != null)
            {
                // Drives the handler flags and the button's sprite and label colors from the same
                // value, so look and clickability stay in step.
                buttonHandler.IsDisableColor = !active;
                buttonHandler.IsEnabled = active;
            }

            Utility.SetColorAtButtonSpriteAndLabel(_btnChangeRun, active, true, "button_1_3", "button_1_2");
        }
    }
}
