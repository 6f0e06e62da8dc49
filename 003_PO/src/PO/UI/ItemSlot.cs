/*
 * Drives one item slot cell inside an NGUI reusable scroll view. It shows an item or currency
 * icon, a grade frame, count and enchant labels, state overlays, jewel sockets, talisman pieces
 * and a cooldown sweep. Callers fill it through one of the SetInfo overloads or the individual
 * setters. Scroll-view reuse arrives through UpdateData, which stores the ItemCellData and
 * forwards it to the registered update callbacks, and EmptySlot returns every visual to the base
 * state. The update override subtracts the elapsed time it receives from the countdown that
 * StartCoolTime seeds from the account item found by _refItemIdx, so that index must be set before
 * StartCoolTime runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Overrides the UIReuseScrollViewCell hooks for data updates, selection, checking and callback
    /// registration. It also adds ItemSlot-specific callbacks, which fire alongside the cell-data
    /// ones.
    /// </summary>
    public class ItemSlot : UIReuseScrollViewCell
    {
        [SerializeField]
        private string            _BaseSlotSpriteName = "window_slot_1";

        [SerializeField]
        private UISprite          _sprite_frame;

        [SerializeField]
        private UILabel           _label_count;

        [SerializeField]
        private UILabel           _label_name;

        [SerializeField]
        private UILabel           _label_enchant_jewel;

        [SerializeField]
        private UILabel           _label_enchant_jewel_max;

        [SerializeField]
        private UITexture         _texture_icon;

        [SerializeField]
        private GameObject        _obj_check;

        [SerializeField]
        private GameObject        _obj_check_2;

        [SerializeField]
        private GameObject        _obj_select;

        [SerializeField]
        private GameObject        _obj_statIncrement;

        [SerializeField]
        private GameObject        _obj_cooltime;

        [SerializeField]
        private GameObject        _obj_max;

        [SerializeField]
        private GameObject        _obj_lock;

        [SerializeField]
        private GameObject        _obj_dim;

        [SerializeField]
        private GameObject        _obj_custom;

        [SerializeField]
        private GameObject        _obj_NowEquip;

        [SerializeField]
        private GameObject        _obj_PeriodEnd;

        [SerializeField]
        private UITexture         _texture_class;

        /// <summary>
        /// Socket objects switched on or off as a block by the SetSocketActive overloads. Index
        /// order matters, because positions below DEFAULT_SOCKET_COUNT are treated as the base
        /// sockets.
        /// </summary>
        [SerializeField]
        private List<GameObject>  _objSocketList;

        /// <summary>
        /// Parent of the socket visuals, hidden from update when the jewellery content check
        /// reports false.
        /// </summary>
        [SerializeField]
        private GameObject       _objSocketGroup;

        /// <summary>
        /// One texture per socket position. SetSockets writes to index i for each matching socket
        /// row, so the array must be at least as long as that row count.
        /// </summary>
        [SerializeField]
        private UITexture[]       _textureSockets;

        [SerializeField]
        private UIGrid            _icon_grid;

        [SerializeField]
        private GameObject        _obj_talisman;

        /// <summary>
        /// Laid out as a grid four pieces wide. SetTalismanPieces addresses a piece as column + row
        /// * 4.
        /// </summary>
        [SerializeField]
        private List<GameObject>  _obj_talisman_pieces;

        [SerializeField]
        private BadgeItem         _badge;

        /// <summary>
        /// Found lazily from the parent hierarchy the first time SetCallbackWhenPress runs.
        /// </summary>
        private UIReuseScrollView _scrollView;

        /// <summary>
        /// When true, SetGrade keeps _BaseSlotSpriteName for ordinary grades. The unique_slot
        /// frames chosen by sub grade still replace it.
        /// </summary>
        [SerializeField]
        private bool _FixBaseSlotImage;

        [Tooltip("_label_count 설정 할 때 Config.ItemSlotDisplayMaxCount 보다 많으면 '+'로 표시할지의 여부")]
        [SerializeField]
        private bool _countOverPlus;

        /// <summary>
        /// Shows the extra level as a Roman numeral through Utility.ToRoman, and is blank for
        /// levels of 0 or less.
        /// </summary>
        [SerializeField]
        private UILabel _extraLevelLabel;
        
        /// <summary>
        /// Index of the account item shown, or Constants.INVALID_ITEM_IDX for none. UpdateData and
        /// SetInfo(long, ...) set it, EmptySlot clears it, and StartCoolTime reads it to find the
        /// item's cooldown.
        /// </summary>
        private long            _refItemIdx;
        private ItemCellData    _refItemCellData;
        /// <summary>
        /// Holds either a CurrencyType value or an item table ID, depending on which SetInfo
        /// overload filled the slot. It is 0 after EmptySlot.
        /// </summary>
        private int             _itemId;

        private ButtonHandler   _slotButton;

        /// <summary>
        /// Full cooldown length, the denominator of the sweep fill. A value of 0 or below means no
        /// cooldown is drawn.
        /// </summary>
        private float           _coolTime;
        /// <summary>
        /// Countdown decreased by update. For example, with _coolTime 10 and 2.4 left, the fill is
        /// 0.24 and the label reads 2.
        /// </summary>
        private float           _remainCoolTime;

        //엔피시씨, 인벤토리 등 쓰임에 따라 다른 콜백함수가 들어감.
        private Action<ItemSlot> _callbackWhenTouch;
        /// <summary>
        /// The CellData variants receive the cell plus the stored or incoming cell data. The plain
        /// ItemSlot variants receive only the slot. Either kind, or both, may be registered.
        /// </summary>
        private Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenTouch_CellData;
        private Action<ItemSlot> _callbackWhenRefresh;
        private Action<ItemSlot> _callbackWhenEmptySlot;
        private Action<ItemSlot> _callbackWhenLongPress;
        private Action<ItemSlot, IReuseCellData> _callbackWhenUpdateData;
        private Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenUpdateData_CellData;
        private Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenPress_CellData;

        /// <summary>
        /// Effect object created on the first PlayCompositionFx call and reused afterwards.
        /// _coroutine holds the pending auto-hide so a replay can cancel it.
        /// </summary>
        private GameObject      _composition_fx;
        private Coroutine       _coroutine;

        /// <summary>
        /// Written only by SetGrade when the grade is positive. EmptySlot resets it to 0, but it
        /// leaves _itemSubGrade as it is.
        /// </summary>
        private int             _itemGrade;
        public int              Grade => _itemGrade;

        private int             _itemSubGrade;
        public int              SubGrade => _itemSubGrade;

        /// <summary>
        /// While set, EmptySlot leaves the icon texture enabled instead of hiding it.
        /// </summary>
        private bool            _classificationIconDisableLock;

        /// <summary>
        /// Count of base socket objects. SetSocketActive(int) always shows this many plus the
        /// item's extra sockets, and SetSocketActive(bool, true) hides everything at or beyond it.
        /// </summary>
        private const int DEFAULT_SOCKET_COUNT = 2;

        public ItemCellData RefItemCellData
        {
            get { return _refItemCellData; }
            set { _refItemCellData = value; }
        }

        /// <summary>
        /// Registers with the base cell using UpdateType.Update, which is how the update override
        /// below is selected.
        /// </summary>
        public ItemSlot()
            :base(PO.UpdateType.Update)
        {
        }

        /// <summary>
        /// Registers a click handler and two long-press handlers on the slot's own GameObject.
        /// UseOffset is set on the value returned by the first LongPress call. _slotButton ends up
        /// holding whatever the last LongPress call returns, and that is the handler
        /// SetCallbackWhenPress configures and GetButtonHandler hands out. EmptySlot then puts the
        /// prefab into its blank state.
        /// </summary>
        private void Awake()
        {
            _slotButton = ButtonHandler.Click(gameObject, OnTouch);
            _slotButton = ButtonHandler.LongPress(gameObject, OnButtonPress);  
            _slotButton.UseOffset = false;

            _slotButton = ButtonHandler.LongPress(gameObject, _OnSlotPress);
            
            EmptySlot();
        }

        /// <summary>
        /// Each call first applies the jewellery content-hide check, then advances the cooldown.
        /// The overlay is hidden when there is no cooldown or the countdown reaches zero. Otherwise
        /// the fill and label are redrawn in the same way StartCoolTime draws them.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _SetHideContentJewellerySocketDeactive();

            if (_obj_cooltime == null) { return; }

            // A zero _coolTime is what StartCoolTime and EmptySlot leave behind when there is no
            // item or no cooldown.
            if (_coolTime <= 0.0f)
            {
                _obj_cooltime.SetActive(false);
            }
            else
            {
                _remainCoolTime -= elapsed_time;

                if (_remainCoolTime <= 0.0f)
                {
                    _obj_cooltime.SetActive(false);
                }
                else
                {
                    // The child texture and label are looked up on every call. The overlay is only
                    // activated and drawn when both exist.
                    UITexture   cooltime_texture    = _obj_cooltime.GetComponentInChildren<UITexture>();
                    UILabel     cooltime_label      = _obj_cooltime.GetComponentInChildren<UILabel>();

                    if (cooltime_texture != null && cooltime_label != null)
                    {
                        var culture = Utility.GetCultureInfo();

                        _obj_cooltime.SetActive(true);

                        cooltime_texture.fillAmount = _remainCoolTime / _coolTime;
                        // Below one second the label shows one decimal, using the culture from
                        // Utility.GetCultureInfo. From one second up it shows whole numbers only.
                        if (_remainCoolTime < 1.0f)
                        {
                            cooltime_label.text = _remainCoolTime.ToString("N1", culture);
                        }
                        else
                        {
                            cooltime_label.text = _remainCoolTime.ToString("N0", culture);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the identity fields first, so the later StartCoolTime call sees INVALID_ITEM_IDX
        /// and zeroes both cooldown values. _sprite_frame, _obj_cooltime, _obj_max and
        /// _textureSockets are used without null checks here, so they must be assigned on the
        /// prefab. The empty-slot callback runs last and sees the fully reset slot.
        /// </summary>
        public void EmptySlot()
        {
            _refItemIdx = Constants.INVALID_ITEM_IDX;
            _itemId = 0;
            _itemGrade = 0;

            _sprite_frame.spriteName = _BaseSlotSpriteName;
            SetLabelEnchantJewelLevel(0);
            SetLabelExtraLevel(0);
            SetCountLabel(0);
            SetNameLabel(null);
            // The classification lock keeps the icon visible through a reset.
            if (_texture_icon != null && !_classificationIconDisableLock)
            {
                _texture_icon.enabled = false;
            }
            _obj_cooltime.SetActive(false);

            _obj_max.SetActive(false);

            SetChecked(false);
            SetChecked_2(false);
            SetSelected(false);
            SetStatIncrement(false);
            SetDimmed(false);
            SetCustom(false);
            SetBadge(BadgeState.Hide);
            SetNowEquip(false);
            SetClass(false);
            SetLock(false);
            SetPeriodEnd(false);

            // With _refItemIdx already invalid, this hides the overlay and sets _coolTime and
            // _remainCoolTime to 0.
            StartCoolTime();

            // 소켓 비우기. ^^
            SetSocketActive(false);
            // Width and height of 0 hide the talisman root along with all of its pieces.
            SetTalismanPieces(0, 0);

            // Socket textures are hidden separately from the socket objects toggled by
            // SetSocketActive above.
            for (int i = 0; i < _textureSockets.Length; ++i)
            {
                _textureSockets[i].gameObject.SetActive(false);
            }

            if (_callbackWhenEmptySlot != null)
            {
                _callbackWhenEmptySlot(this);
            }
        }

        /// <summary>
        /// Both touch callbacks fire when both are set, the ItemSlot one first. The cell-data one
        /// gets whatever UpdateData last stored, which may be null.
        /// </summary>
        private void OnTouch(ButtonHandler touchedButton)
        {
            if (_callbackWhenTouch != null)
            {
                _callbackWhenTouch(this);
            }

            if (_callbackWhenTouch_CellData != null)
            {
                _callbackWhenTouch_CellData(this, _refItemCellData);
            }
        }

        /// <summary>
        /// Bound to the first LongPress registration in Awake, and passes the stored cell data
        /// along.
        /// </summary>
        private void OnButtonPress(ButtonHandler pressButton)
        {
            if (_callbackWhenPress_CellData != null)
            {
                _callbackWhenPress_CellData(this, _refItemCellData);
            }
        }

        /// <summary>
        /// Bound to the second LongPress registration, whose callback and press time are set
        /// through SetCallbackWhenPress.
        /// </summary>
        private void _OnSlotPress(ButtonHandler handler)
        {
            if (_callbackWhenLongPress != null)
            {
                _callbackWhenLongPress(this);
            }
        }

        /// <summary>
        /// Does nothing by itself. Redrawing is left entirely to the callback registered with
        /// SetCallbackWhenRefresh.
        /// </summary>
        public void Refresh()
        {
            if (_callbackWhenRefresh != null)
            {
                _callbackWhenRefresh(this);
            }
        }

        /// <summary>
        /// Data that is not an ItemCellData stores null in _refItemCellData but keeps the previous
        /// _refItemIdx. Both update callbacks receive the original slotData rather than the cast
        /// value.
        /// </summary>
        public override void UpdateData(IReuseCellData slotData)
        {
            var refData = slotData as ItemCellData;
            _refItemCellData = refData;

            if (refData != null)
            {
                _refItemIdx = refData.refItemIdx;
            }

            if (_callbackWhenUpdateData != null)
            {
                _callbackWhenUpdateData(this, slotData);
            }

            if (_callbackWhenUpdateData_CellData != null)
            {
                _callbackWhenUpdateData_CellData(this, slotData);
            }

            Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_refItemIdx);
        }

        /// <summary>
        /// Remaining time comes from CooltimeManager when it tracks the item's PParamID, and from
        /// the item itself otherwise. The total always comes from item.getCooltime. The overlay is
        /// drawn immediately, so the correct state shows before the next update call.
        /// </summary>
        public void StartCoolTime()
        {
            if (_obj_cooltime == null)
            {
                return;
            }

            // With no item index, or no matching item in the account's ItemContainer, both
            // cooldown values are zeroed so update keeps the overlay hidden.
            if (_refItemIdx == Constants.INVALID_ITEM_IDX)
            {
                _obj_cooltime.SetActive(false);
                _coolTime = 0.0f;
                _remainCoolTime = 0.0f;
                return;
            }

            Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_refItemIdx);
            if (item == null)
            {
                _obj_cooltime.SetActive(false);
                _coolTime = 0.0f;
                _remainCoolTime = 0.0f;
                return;
            }

            if (Singleton<CooltimeManager>.Instance.HasCoolTime(item.PParamID))
            {
                _remainCoolTime = Singleton<CooltimeManager>.Instance.GetCoolTime(item.PParamID);
            }
            else
            {
                _remainCoolTime = item.GetRemainCoolTime();
            }     

            _coolTime = item.getCooltime();

            // A cooldown that is finished, or one with no length, hides the overlay. This also
            // keeps the division below from using a zero total.
            if (_remainCoolTime <= 0.0f || _coolTime <= 0.0f)
            {
                _obj_cooltime.SetActive(false);
                return;
            }

            UITexture   cooltime_texture    = _obj_cooltime.GetComponentInChildren<UITexture>();
            UILabel     cooltime_label      = _obj_cooltime.GetComponentInChildren<UILabel>();

            if (cooltime_texture != null && cooltime_label != null)
            {
                var culture = Utility.GetCultureInfo();

                _obj_cooltime.SetActive(true);

                cooltime_texture.fillAmount = _remainCoolTime / _coolTime;
                if (_remainCoolTime < 1.0f)
                {
                    cooltime_label.text = _remainCoolTime.ToString("N1", culture);
                }
                else
                {
                    cooltime_label.text = _remainCoolTime.ToString("N0", culture);
                }
            }
        }

        /// <summary>
        /// Treats the number as a CurrencyType when it names a defined member, and as an item table
        /// ID otherwise. A value valid as both therefore always shows as currency. Enum.IsDefined
        /// is given the enum's ToString, and an undefined value formats as digits, which match no
        /// member name. The method returns false when the table lookup fails, after writing a
        /// placeholder name.
        /// </summary>
        public bool SetInfo(int currencyType_or_itemId, int amount)
        {
            _itemId = currencyType_or_itemId;

            SetCountLabel(amount);
            SetLabelEnchantJewelLevel(0);
            SetLabelExtraLevel(0);

            CurrencyType currencyType = unchecked((CurrencyType)currencyType_or_itemId);
            if (Enum.IsDefined(currencyType.GetType(), currencyType.ToString()))
            {
                PParam3.PParamData_One.Data_CostTypeInfo paramInfo = CurrencyContainer.GetCostTypeInfo(currencyType);
                if (paramInfo != null)
                {
                    SetIcon(paramInfo.Icon);
                    SetNameLabel(StringTable.GetString(paramInfo.Name));
                    SetGrade(0);
                }
                else
                {
                    // EmptySlot also clears the _itemId and count just written, so only the
                    // placeholder name and the base frame remain.
                    EmptySlot();
                    SetNameLabel("CurrencyType 타입 못 찾음.");
                    SetGrade(0);
                    return false;
                }
            }
            else
            {
                PParam3.PParamData_One._ID_Item itemId = (PParam3.PParamData_One._ID_Item)currencyType_or_itemId;
                PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)itemId);
                if (itemData != null)
                {
                    SetGrade(itemData.Grade, itemData.EquipmentSubGrade);
                    SetIcon(itemData.IconName);
                    SetNameLabel(StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID));
                }
                else
                {
                    // An unknown item ID gets the "empty" icon and the base frame, but _itemId and
                    // the count label keep the values written above.
                    SetIcon("empty");
                    SetNameLabel("PParam 데이터 못찾음.");
                    SetGrade(0);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A null itemData returns without touching the slot. The count is cleared first so that
        /// only the branches that show an amount write it back. _label_count is shared by the
        /// count, the "+N" enchant text and the ImmortalDB text, so each category branch chooses
        /// which one appears.
        /// </summary>
        public void SetInfo(PParam3.PParamData_One.Data_Item itemData, int amount = 0, int enchantLv = 0, int extraLevel = 0, bool grayIcon = false)
        {
            if (itemData == null)
            {
                return;
            }

            SetCountLabel(0);
            _itemId = itemData.ID;
            SetIcon(itemData.IconName, grayIcon);
            SetGrade(itemData.Grade, itemData.EquipmentSubGrade);

            // Equipment shows "+enchant" in the count label, the Roman extra level, and an empty
            // jewel label.
            if (itemData.MainCategory == 1)     // PParamData_One.ItemMainCategory.Equipment
            {
                SetLabelEnchantLevel(enchantLv);
                SetLabelExtraLevel(extraLevel);
                SetLabelEnchantJewelLevel(0);
            }
            else if (itemData.MiddleCategory == 27) // PParamData_One.ItemMiddleCategory.EquipmentJewel
            {
                SetLabelEnchantJewelLevel(enchantLv);
                SetCountLabel(amount);
            }
            else if (itemData.MiddleCategory == 29) // 펫 소울스톤
            {
                SetCountLabel(0);
            }
            else if (itemData.MiddleCategory == 39 || itemData.MiddleCategory == 40 || itemData.MiddleCategory == 41)
            {
                SetLabelImmortalDBEnchantLevel(enchantLv);
            }
            else if (itemData.MainCategory == 5)
            {
                SetLabelEnchantJewelLevel(enchantLv);
            }
            else
            {
                SetCountLabel(amount);
                SetLabelEnchantJewelLevel(0);
            }

            // The grade is converted to a zero-based number, and the name takes
            // Config.TxtGradeColors at that index only while it is below
            // Config.Max_Item_Active_Grade. Any other number keeps the default color.
            string gradeColor = "FFFFFFFF";
            var gradeNumber = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)itemData.Grade);
            if (gradeNumber < Config.Max_Item_Active_Grade)
            {
                gradeColor = Config.TxtGradeColors[gradeNumber];
            }

            string strName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID);
            SetNameLabel(strName, gradeColor);
        }

        /// <summary>
        /// Sets _refItemIdx before delegating, so the item index is available to later calls such
        /// as StartCoolTime. Afterwards it re-runs SetGrade with the stored grade and the given
        /// subGrade, so the frame follows subGrade rather than the table's EquipmentSubGrade.
        /// </summary>
        public void SetInfo(long itemIdx, int subGrade, PParam3.PParamData_One.Data_Item itemData, int amount = 0, int enchantLv = 0, int extraLevel = 0, bool enchantMax = false, bool isWarehouse = false)
        {
            _refItemIdx = itemIdx;
            SetInfo(itemData, amount, enchantLv, extraLevel);
            _itemSubGrade = subGrade;
            SetGrade(_itemGrade, _itemSubGrade);
            _obj_max.SetActive(enchantMax);

            // For the jewel category, the item is looked up in the warehouse or the inventory
            // according to isWarehouse. A jewel that Jewellery.IsBroken reports gets its enchant
            // label recolored to FE5D5DFF.
            if (itemData.MiddleCategory == 27) // PParamData_One.ItemMiddleCategory.EquipmentJewel
            {
                Item item = null;
                if (isWarehouse)
                {
                    item = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(itemIdx);
                }
                else
                {
                    item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
                }
                if (item != null)
                {
                    if(PO.Logic.Jewellery.IsBroken(item))
                    {
                        SetLabelEnchantJewelLevel(enchantLv,"FE5D5DFF");
                    }
                }
            }
        }

        public void SetScaleAtCountLabel(float scale)
        {
            if (_label_count == null)
            {
                return;
            }
            // Scales only X and Y, keeping Z at 1.
            _label_count.transform.localScale = new Vector3(scale, scale, 1.0f);
        }

        /// <summary>
        /// When have reaches need, both parts share strColor. With slash, the text uses NGUI color
        /// tags, for example have 3 and need 5 gives "[lackColor]3[-][strColor] / 5[-]" with
        /// culture group separators. Without slash, only need is shown, in lackColor when have is
        /// short.
        /// </summary>
        public void SetCountCheckLabel(int have, int need, bool slash = false, string strColor = "FFFFFFFF", string lackColor = "F77373FF")
        {
            if(_label_count == null)
            {
                return;
            }

            if (have >= need)
            {
                lackColor = strColor;
            }

            if (slash)
            {
                var culture = Utility.GetCultureInfo();
                _label_count.text = string.Format("[{0}]{1}[-][{2}] / {3}[-]", lackColor, have.ToString("#,##0", culture), strColor, need.ToString("#,##0", culture));
            }
            else
            {
                SetCountLabel(need,lackColor);
            }
        }

        /// <summary>
        /// A grade of 0 or below only resets the frame and leaves _itemGrade and _itemSubGrade
        /// unchanged. Otherwise the frame is "window_slot_{grade}", and sub grades 1, 2, 4, 6 and 7
        /// switch it to "unique_slot_{grade-3}". For example, grade 5 with sub grade 2 gives
        /// "unique_slot_2", and grade 5 with sub grade 3 gives "window_slot_5".
        /// </summary>
        public void SetGrade(int grade, int subGrade = 0)
        {
            if (grade <= 0)
            {
                _sprite_frame.spriteName = _BaseSlotSpriteName;
            }
            else
            {
                _itemGrade = grade;
                _itemSubGrade = subGrade;

                string gradeSpriteName = _FixBaseSlotImage ? _BaseSlotSpriteName : string.Format("window_slot_{0}", _itemGrade);

                if (_itemSubGrade == 1 ||
                    _itemSubGrade == 2 ||
                    _itemSubGrade == 4 ||
                    _itemSubGrade == 7 ||
                    _itemSubGrade == 6)
                {
                    gradeSpriteName = string.Format("unique_slot_{0}", _itemGrade - 3);
                }

                _sprite_frame.spriteName = gradeSpriteName;
            }
        }

        /// <summary>
        /// Always re-enables the icon, which EmptySlot may have disabled, and sets or clears its
        /// gray state through SetGray.
        /// </summary>
        public void SetIcon(string iconName, bool grayIcon = false)
        {
            Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
            _texture_icon.mainTexture = icon;
            _texture_icon.enabled = true;
            _texture_icon.SetGray(grayIcon);
        }

        /// <summary>
        /// Read only by EmptySlot, which then leaves the icon enabled.
        /// </summary>
        public void SetClassificationIconLock(bool isLock)
        {
            _classificationIconDisableLock = isLock;
        }

        /// <summary>
        /// Unlike SetCountLabel, zero and negative counts are written out as numbers, and the color
        /// is always applied. With _countOverPlus, a count above Config.ItemSlotDisplayMaxCount
        /// shows as that maximum followed by "+".
        /// </summary>
        public void SetCountLabelZeroDisplay(int count, string hexColor = "FFFFFFFF")
        {
            if(_label_count == null)
            {
                return;
            }

            if (Config.ItemSlotDisplayMaxCount < count && _countOverPlus)
            {
                _label_count.text = string.Format("{0}+", Config.ItemSlotDisplayMaxCount);
            }
            else
            {
                _label_count.text = count.ToString("N0", Utility.GetCultureInfo());
            }

            _label_count.color = Utility.hexToColor(hexColor);
        }

        /// <summary>
        /// A count of 0 or less blanks the label unless isZero is set, and a blanked label keeps
        /// its old color. With isZero, a count of 0 or less shows its number in FE5D5DFF, and
        /// positive counts use hexColor. For example, count 0 with isZero gives "0" in FE5D5DFF,
        /// and count 5 gives "5" in hexColor.
        /// </summary>
        public void SetCountLabel(int count, string hexColor = "FFFFFFFF", bool isZero = false)
        {
            if(_label_count == null)
            {
                return;
            }
            if (count <= 0 && isZero == false)
            {
                _label_count.text = "";
            }
            else
            {
                if (Config.ItemSlotDisplayMaxCount < count && _countOverPlus)
                {
                    _label_count.text = string.Format("{0}+", Config.ItemSlotDisplayMaxCount);
                }
                else
                {
                    _label_count.text = count.ToString("N0", Utility.GetCultureInfo());
                }


                if (isZero == false)
                {
                    _label_count.color = Utility.hexToColor(hexColor);
                }
                else
                {
                    if (count <= 0)
                    {
                        _label_count.color = Utility.hexToColor("FE5D5DFF");
                    }
                    else
                    {
                        _label_count.color = Utility.hexToColor(hexColor);
                    }
                }
            }
        }

        /// <summary>
        /// Writes into the shared count label. A level of 7 shows "+7", and a level of 0 or less
        /// blanks it.
        /// </summary>
        public void SetLabelEnchantLevel(int level, string hexColor = "FFFFFFFF")
        {
            if(_label_count == null)
            {
                return;
            }
            if (level <= 0)
            {
                _label_count.text = "";
            }
            else
            {
                _label_count.text = string.Format("+{0}", level); 
                _label_count.color = Utility.hexToColor(hexColor);
            }
        }

        /// <summary>
        /// The level is inserted as {0} into the string-table text, so that entry must contain a
        /// {0} placeholder.
        /// </summary>
        public void SetLabelImmortalDBEnchantLevel(int level, string hexColor = "FFFFFFFF")
        {
            if (_label_count == null)
            {
                return;
            }
            if (level <= 0)
            {
                _label_count.text = "";
            }
            else
            {
                string message = StringTable.GetString(757292);
                _label_count.text = string.Format(message, level);
                _label_count.color = Utility.hexToColor(hexColor);
            }
        }
        
        public void SetLabelExtraLevel(int level, string hexColor = "FFFFFFFF")
        {
            if (_extraLevelLabel == null)
            {
                return;
            }
            if (level <= 0)
            {
                _extraLevelLabel.text = string.Empty;
            }
            else
            {
                _extraLevelLabel.text = Utility.ToRoman(level);
                _extraLevelLabel.color = Utility.hexToColor(hexColor);
            }
        }

        /// <summary>
        /// The max marker appears once level reaches Jewellery.GetMaxJewelEnchantLv.
        /// _label_enchant_jewel_max is not null-checked, so it must be assigned whenever the jewel
        /// label is.
        /// </summary>
        public void SetLabelEnchantJewelLevel(int level, string hexColor = "FFFFFFFF")
        {
            if(_label_enchant_jewel == null)
            {
                return;
            }

            if (level <= 0)
            {
                _label_enchant_jewel.text = "";

                _label_enchant_jewel_max.gameObject.SetActive(false);
            }
            else
            {
                _label_enchant_jewel.text = string.Format("+{0}", level);
                _label_enchant_jewel.color = Utility.hexToColor(hexColor);

                _label_enchant_jewel_max.gameObject.SetActive(level >= PO.Logic.Jewellery.GetMaxJewelEnchantLv());
            }
        }

        /// <summary>
        /// Remain 3 and total 10 give "3[FFD908FF](10)[-]", with NGUI coloring only the bracketed
        /// total.
        /// </summary>
        public void SetRemainCount(int remainCount, int totalCount, string totalCountColor = "FFD908FF")
        {
            if(_label_count == null)
            {
                return;
            }
            _label_count.text = string.Format("{0}[{1}]({2})[-]", remainCount.ToString(), totalCountColor, totalCount.ToString());
        }

        /// <summary>
        /// Remain 3 and total 10 give "3 / 10".
        /// </summary>
        public void SetRemainCount2(int remainCount, int totalCount, string totalCountColor = "FFD908FF")
        {
            if(_label_count == null)
            {
                return;
            }
            _label_count.text = string.Format(string.Format("{0} / {1}", remainCount, totalCount));
        }
 
        /// <summary>
        /// The lock, now-equip and class setters each call _icon_grid.Reposition after a toggle, so
        /// the visible marker icons are laid out again.
        /// </summary>
        public void SetLock(bool active)
        {
            if(_obj_lock == null)
            {
                return;
            }
            _obj_lock.SetActive(active);

            if(_icon_grid != null)
            {
                _icon_grid.Reposition();
            }   
        }

        public override void SetSelected(bool select)
        {
            if(_obj_select == null)
            {
                return;
            }
            _obj_select.SetActive(select);
        }

        /// <summary>
        /// The base cell's checked state maps to the first check mark only.
        /// </summary>
        public override void SetCellChecked(bool check)
        {
            SetChecked(check);
        }

        public void SetChecked(bool check)
        {
            if(_obj_check == null)
            {
                return;
            }
            _obj_check.SetActive(check);
        }

        public void SetChecked_2(bool check)
        {
            if(_obj_check_2 == null)
            {
                return;
            }
            _obj_check_2.SetActive(check);
        }

        public void SetDimmed(bool dim)
        {
            if(_obj_dim == null)
            {
                return;
            }
            _obj_dim.SetActive(dim);
        }

        public void SetCustom(bool active)
        {
            if(_obj_custom == null)
            {
                return;
            }
            _obj_custom.SetActive(active);
        }

        public void SetStatIncrement(bool active, int value = 0)
        {
            if (_obj_statIncrement == null)
            {
                return;
            }
            _obj_statIncrement.SetActive(active);

            UILabel statIncrementLabel = _obj_statIncrement.GetComponentInChildren<UILabel>();
            if (statIncrementLabel != null)
            {
                statIncrementLabel.text = string.Format("{0}", value.ToString("#,##0", Utility.GetCultureInfo()));
            }
        }

        public long GetItemIdx()
        {
            return _refItemIdx;
        }
        public int GetItemID()
        {
            return _itemId;
        }
        /// <summary>
        /// These getters read activeSelf with no null check, so the referenced objects must be
        /// assigned.
        /// </summary>
        public bool GetDimmed()
        {
            return _obj_dim.activeSelf;
        }
        public bool IsChecked()
        {
            return _obj_check.activeSelf;
        }
        public bool IsChecked_2()
        {
            return _obj_check_2.activeSelf;
        }
        public bool IsLocked()
        {
            return _obj_lock.activeSelf;
        }
        public UITexture GetIconTexture()
        {
            return _texture_icon;
        }
        public UISprite GetFrameSprite()
        {
            return _sprite_frame;
        }
        /// <summary>
        /// Returns the handler from the last LongPress registration in Awake.
        /// </summary>
        public ButtonHandler GetButtonHandler()
        {
            return _slotButton;
        }
        public void SetBadge(BadgeState state)
        {
            if(_badge == null)
            {
                return;
            }
            _badge.SetBadge(state);
        }

        /// <summary>
        /// pressTerm goes to _slotButton.SetPressTime, and it affects whichever handler Awake left
        /// in that field. The parent scroll view is looked up once and cached.
        /// </summary>
        public void SetCallbackWhenPress(Action<ItemSlot> callback, float pressTerm)
        {
            _callbackWhenLongPress = callback;
            _slotButton.SetPressTime(pressTerm);

            if (_scrollView == null)
            {
                _scrollView = GetComponentInParent<UIReuseScrollView>();
            }
        }

        /// <summary>
        /// Overloaded by delegate type. Both touch callbacks can be set at once, and OnTouch calls
        /// both.
        /// </summary>
        public void SetCallbackWhenTouch(Action<ItemSlot> callback)
        {
            _callbackWhenTouch = callback;
        }

        public override void SetCallbackWhenTouch(Action<UIReuseScrollViewCell, IReuseCellData> callback)
        {
            _callbackWhenTouch_CellData = callback;
        }

        public void SetCallbackWhenRefresh(Action<ItemSlot> callback)
        {
            _callbackWhenRefresh = callback;
        }

        public override void SetCallbackWhenPressData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
        {
            _callbackWhenPress_CellData = callback;
        }

        public void SetCallbackWhenEmptySlot(Action<ItemSlot> callback)
        {
            _callbackWhenEmptySlot = callback;
        }

        public void SetCallbackWhenUpdateData(Action<ItemSlot, IReuseCellData> callback)
        {
            _callbackWhenUpdateData = callback;
        }

        public override void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
        {
            _callbackWhenUpdateData_CellData = callback;
        }

        public void SetNowEquip(bool visible)
        {
            if(_obj_NowEquip != null)
            {
                _obj_NowEquip.SetActive(visible);

                if(_icon_grid != null)
                {
                    _icon_grid.Reposition();
                }
            }
        }

        /// <summary>
        /// The icon shows only when active is true and heroType is positive. The four known hero
        /// types map to 1 through 4 in "ETC/Equip_Job_0{n}", so H_Mage loads "ETC/Equip_Job_03".
        /// Any other type re-enters with active false, which hides the icon and returns. The
        /// previous texture is unloaded before it is replaced.
        /// </summary>
        public void SetClass(bool active, PParam3.PParamData_One._ID_Hero heroType = 0)
        {
            if (_texture_class == null)
            {
                return;
            }

            var classFlag = active && (int)heroType > 0;
            _texture_class.gameObject.SetActive(classFlag);

            if(_icon_grid != null)
            {
                _icon_grid.Reposition();
            }

            if (classFlag == false)
            {
                return;
            }

            var classInt = 0;
            if (heroType == PParam3.PParamData_One._ID_Hero.H_Warrior)
            {
                classInt = 1;
            }
            else if (heroType == PParam3.PParamData_One._ID_Hero.H_Assassin)
            {
                classInt = 2;
            }
            else if (heroType == PParam3.PParamData_One._ID_Hero.H_Mage)
            {
                classInt = 3;
            }
            else if (heroType == PParam3.PParamData_One._ID_Hero.H_Gunslinger)
            {
                classInt = 4;
            }
            else
            {
                SetClass(false);//정의되지 않은 hero type인 경우..
                return;
            }
            if(_texture_class.mainTexture != null)
            {
                ResourceManager.unloadTexture(_texture_class.mainTexture);
            }
            string textureName = string.Format("ETC/Equip_Job_0{0}", classInt);
            Texture2D texture = SingletonMB<ResourceManager>.Instance.GetIcon(textureName);
            _texture_class.mainTexture = texture;
        }

        public void SetActiveNameLabel(bool active)
        {
            _label_name.gameObject.SetActive(active);
        }

        /// <summary>
        /// Places the name centered below the icon at a fixed position and width, and lets it grow
        /// downward in height.
        /// </summary>
        public void SetNameLabelPositionAtFieldRaidEntry()
        {
            _label_name.transform.localPosition = new Vector3(55.0f, -110.0f, 0);
            _label_name.overflowMethod = UILabel.Overflow.ResizeHeight;
            _label_name.alignment = NGUIText.Alignment.Center;
            _label_name.width = 110;
        }

        /// <summary>
        /// A null name is accepted, and EmptySlot passes null to clear the text.
        /// </summary>
        public void SetNameLabel(string name, string hexColor = "FFFFFFFF")
        {
            if(_label_name == null)
            {
                return;
            }
            _label_name.text = name;
            _label_name.color = Utility.hexToColor(hexColor);
        }

        public void SetNameLabel(string str, Color color)
        {
            if (_label_name == null)
            {
                return;
            }
            _label_name.text = str;
            _label_name.color = color;
        }

        /// <summary>
        /// Returns an empty string when there is no name label.
        /// </summary>
        public string GetName()
        {
            string name = string.Empty;
            if (_label_name != null)
            {
                name = _label_name.text;
            }

            return name;
        }

        public void SetPeriodEnd(bool end)
        {
            if (_obj_PeriodEnd != null)
            {
                _obj_PeriodEnd.SetActive(end);
            }
        }

        /// <summary>
        /// Returns early when the slot's own GameObject is inactive, before any coroutine starts.
        /// The effect is created once under the frame sprite and starts hidden. A replay while it
        /// is visible toggles it off and on to restart it, and stops the previous auto-hide. Each
        /// play then starts a new auto-hide coroutine.
        /// </summary>
        public void PlayCompositionFx()
        {
            if (gameObject.activeSelf == false)
            {
                return;
            }
            
            if(_composition_fx == null)
            {
                _composition_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Element_Result", _sprite_frame.transform, _texture_icon);

                if (_composition_fx == null)
                {
                    return;
                }
                _composition_fx.transform.localPosition = new Vector3(1.0f, -53.6f, 0);
                _composition_fx.transform.localScale = new Vector3(1.05f, 0.0f, 1.05f);

                _composition_fx.SetActive(false);
            }

            if (_composition_fx.activeSelf)
            {
                _composition_fx.SetActive(false);
                _composition_fx.SetActive(true);
                if(_coroutine != null)
                {
                    StopCoroutine(_coroutine);
                    _coroutine = null;
                }   
            }
            else
            {
                _composition_fx.SetActive(true);
            }

            _coroutine = StartCoroutine(_StopCompositionFx());
        }

        /// <summary>
        /// Only hides the effect. A running auto-hide coroutine still finishes and sets it inactive
        /// again.
        /// </summary>
        public void StopCompositionFx()
        {
            if (_composition_fx == null)
            {
                return;
            }
            _composition_fx.SetActive(false);
        }

        /// <summary>
        /// Waits for the duration Utility.GetFXDuration reports for the effect, then hides it.
        /// </summary>
        IEnumerator _StopCompositionFx()
        {
            yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_composition_fx));
            
            _composition_fx.SetActive(false);
        }

        /// <summary>
        /// The number of socket rows matching the item's grade and middle category sets how many
        /// socket positions are drawn. Position i matches the jewel link whose Socket is i + 1. An
        /// empty link shows its socket shape. A filled link shows the jewel's icon, or the icon
        /// from the remote socket info. A link found in neither place leaves that texture as it
        /// was, and a position with no link shows the lock icon.
        /// </summary>
        public void SetSockets(Item item)
        {
            if (item.Data.MainCategory != 1) //장비가 아니면 바로 끝
            {
                SetSocketActive(false);
                return;
            }

            List<PParam3.PParamData_One.Data_SocketInfo> resultList = PParam.FindDataList(PParam.Instance.GetAllData_SocketInfo(),
                v => v.ItemGrade == item.Data.Grade && v.ItemMiddleCategory == item.Data.MiddleCategory);

            if (resultList.Count < 1 || item.Data.DontPerforation >= 1) //소켓PParam에 정보가 없거나 사용할수없는 장비 
            {
                SetSocketActive(false);
                return;
            }
            var getJewelSocketInfoList = item.DBData.JewelLinkList;

            for (int i = 0; i < resultList.Count; i++)
            {
                Shared.JewelLink socketInfo = getJewelSocketInfoList.Find(v => v.Socket == i + 1);

                if (socketInfo != null)
                {
                    if (socketInfo.ItemIdx == Constants.INVALID_ITEM_IDX)
                    {
                        //보석 없음 표시
                        _SetSocketInfo(i, (PParam3.PParamData_One.SocketType)socketInfo.SocketType);
                    }
                    else
                    {
                        Item jewelItem = null;
                        // The jewel is looked up in the same container that holds the owning item:
                        // the inventory for Inven items, and the warehouse otherwise.
                        if(item.DBData.ItemState == Shared.ItemState.Inven)
                        {
                            jewelItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(socketInfo.ItemIdx);
                        }
                        else
                        {
                            jewelItem = Singleton<Account>.Instance.WareHouseContainer.GetItemByIdx(socketInfo.ItemIdx);
                        }

                        Shared.RemoteSocketInfo remoteSocketInfo = null;
                        var list = item.GetRemoteSocketInfoList();
                        if (list != null)
                        {
                            remoteSocketInfo = list.Find(v => v.Socket == i + 1);
                        }

                        if(jewelItem != null)
                        {
                            _SetSocketInfo(i, jewelItem.Data);
                        }
                        else if(remoteSocketInfo != null)
                        {
                            PParam3.PParamData_One.Data_Item remoteItemData = PParam.Instance.GetData_Item(remoteSocketInfo.JewelPParamID);
                            _SetSocketInfo(i, remoteItemData);
                        }
                        
                        
                    }
                }
                else
                {
                    _SetSocketInfo(i, PParam3.PParamData_One.SocketType.Socket_None);
                }
            }

            // Shows DEFAULT_SOCKET_COUNT plus the item's extra sockets. For example,
            // ExtraSocketCount 1 turns on the first three socket objects.
            SetSocketActive(item.DBData.ExtraSocketCount);
        }

        /// <summary>
        /// Table-only preview with no account item. Only equipment of grade 4 or above that allows
        /// perforation, in middle categories 1 to 3, gets SOCKET_DEFAULT_COUNT lock icons and the
        /// first two socket objects. Other middle categories that pass the first check leave the
        /// sockets unchanged.
        /// </summary>
        public void SetSockets(PParam3.PParamData_One.Data_Item itemPPramData)
        {
            if (itemPPramData.MainCategory != 1 || 
                itemPPramData.Grade < 4 ||
                itemPPramData.DontPerforation >= 1)
            {
                SetSocketActive(false);
                return;
            }

            if (itemPPramData.MiddleCategory == 1 || 
                itemPPramData.MiddleCategory == 2 || 
                itemPPramData.MiddleCategory == 3)
            {
                for (int i = 0; i < SharedConstants.SOCKET_DEFAULT_COUNT; i++)
                {
                    _SetSocketInfo(i, PParam3.PParamData_One.SocketType.Socket_None);
                }
                SetSocketActive(true, true);
            }
        }

        /// <summary>
        /// Sets every socket object to socketState. onlyPParam then forces the objects from
        /// DEFAULT_SOCKET_COUNT onward off, so four objects with (true, true) end up as on, on,
        /// off, off.
        /// </summary>
        public void SetSocketActive(bool socketState, bool onlyPParam = false)
        {
            if(_objSocketList == null)
            {
                Logger.error("보석 소켓 리스트가 비어있습니다!! UIPrefab_ItemSlot 확인 필요!!");
                return;
            }

            for (int i = 0; i < _objSocketList.Count; i++)
            {
                _objSocketList[i].SetActive(socketState);
                if(onlyPParam && i >= DEFAULT_SOCKET_COUNT)
                {
                    _objSocketList[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Shows the first DEFAULT_SOCKET_COUNT + socketCount objects and hides the rest. A count
        /// of 1 shows three objects, and a count of 0 shows two.
        /// </summary>
        public void SetSocketActive(int socketCount)
        {
            if (_objSocketList == null)
            {
                Logger.error("보석 소켓 리스트가 비어있습니다!! UIPrefab_ItemSlot 확인 필요!!");
                return;
            }

            int itemSocketCountMax = DEFAULT_SOCKET_COUNT + socketCount;

            for (int i = 0; i < _objSocketList.Count; i++)
            {
                if(i < itemSocketCountMax)
                {
                    _objSocketList[i].SetActive(true);
                }
                else
                {
                    _objSocketList[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// The index must be within _textureSockets. The icon is loaded by the item's IconName.
        /// </summary>
        private void _SetSocketInfo(int index, PParam3.PParamData_One.Data_Item itemData)
        {
            _textureSockets[index].gameObject.SetActive(true);

            var icon = SingletonMB<ResourceManager>.Instance.GetIcon(itemData.IconName);
            _textureSockets[index].mainTexture = icon;
            _textureSockets[index].enabled = true;
        }

        /// <summary>
        /// Socket types not listed here leave the texture object active with its previous image.
        /// </summary>
        private void _SetSocketInfo(int index, PParam3.PParamData_One.SocketType socket)
        {
            _textureSockets[index].gameObject.SetActive(true);

            Texture2D icon;

            switch (socket)
            {
                case PParam3.PParamData_One.SocketType.Socket_None:
                    icon = SingletonMB<ResourceManager>.Instance.GetIcon("item/icon_lock_socket");
                    _textureSockets[index].mainTexture = icon; 
                    break;
                case PParam3.PParamData_One.SocketType.Quadrangle:
                    icon = SingletonMB<ResourceManager>.Instance.GetIcon("item/Icon_Furrow_Quadrangle");
                    _textureSockets[index].mainTexture = icon; 
                    break;
                case PParam3.PParamData_One.SocketType.Triangle:
                    icon = SingletonMB<ResourceManager>.Instance.GetIcon("item/Icon_Furrow_Triangle");
                    _textureSockets[index].mainTexture = icon;
                    break;
                case PParam3.PParamData_One.SocketType.Circle:
                    icon = SingletonMB<ResourceManager>.Instance.GetIcon("item/Icon_Furrow_Circle");
                    _textureSockets[index].mainTexture = icon;
                    break;
            }
        }

        /// <summary>
        /// Width and height of 0 hide the talisman root, returning early if the root is unassigned.
        /// Any other input shows the root, hides every piece, then lights a width-by-height block
        /// from the top-left of the four-wide grid. For example, 2 by 3 lights indices 0, 1, 4, 5,
        /// 8 and 9, and width 0 with height 2 shows the root with no pieces.
        /// </summary>
        public void SetTalismanPieces(int width, int height)
        {
            if (width == 0 && height == 0)
            {
                if(_obj_talisman == null)
                {
                    return;
                }
                _obj_talisman.SetActive(false);
            }
            else
            {
                _obj_talisman.SetActive(true);
            }

            foreach (var each in _obj_talisman_pieces)
            {
                each.SetActive(false);
            }

            for (int i = 0; i < width; i++)
            {
                for (int j = 0; j < height; j++)
                {
                    int index = i + (j * 4);
                    _obj_talisman_pieces[index].SetActive(true);
                }
            }
        }

        /// <summary>
        /// Runs on every update call. It hides the socket group while ContentsHideInfo returns
        /// false for CN_Jewellery, and it does not reactivate the group here.
        /// </summary>
        void _SetHideContentJewellerySocketDeactive()
        {
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Jewellery))
            {
                if (_objSocketGroup)
                {
                    _objSocketGroup.SetActive(false);
                }
            }
        }
    }
}
