/*
 * Shows a detail popup for one talisman: SetTalismanInfo fills the item slot, name, grade,
 * sub-category and one stat row per option, while SetMode (or SetModeBeforeSetting) chooses which
 * action buttons and layout appear. Stat rows read _mode at the moment they are built, so the mode
 * must be set before SetTalismanInfo for the value column to match. Touch handlers close the popup
 * and then open confirmation boxes, other windows, chat links or server requests for sell,
 * decompose, enchant, succession, material, collection and lock. A lock request's reply is applied
 * through OnRecvTalismanLock, which starts a LockCoolTime cooldown that update counts down each
 * frame. The registered close callback runs from the escape path or from OnDestroy and is cleared
 * once it has run.
 */
using System.Collections.Generic;
using PO.Logic;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;
using PParam3;

namespace PO.UI
{
    /// <summary>
    /// Acts as escape-key listener, back-shield helper and game-server connection listener at once.
    /// The displayed talisman is held in _currentTalisman, _currentDataItem and _currentTalismanIdx
    /// once SetTalismanInfo has run, and every touch handler reads those fields.
    /// </summary>
    public class TalismanDetailInfo : ManagedMonoBehaviour, IEscapeKeyListener, IBackShieldHelper, IConnectListner
    {
        #region declaration
        /// <summary>
        /// Selects which buttons and layout SetMode builds. DM_NONE is the view with no action
        /// buttons and the wider stat column, and it is also the value _mode holds until a mode is
        /// set.
        /// </summary>
        public enum DISPLAY_MODE
        {
            DM_TALISMAN_ITEM,
            DM_TALISMAN_ENCHANT,
            DM_TALISMAN_SUCCESSION,
            DM_NONE,
        }

        #region variables

        [SerializeField] UISprite m_texSellButton;


        [SerializeField]
        private Transform _itemSlotTr;
        /// <summary>
        /// Created in Awake under _itemSlotTr; besides showing the icon, it stores the lock flag
        /// that IsLocked reads back.
        /// </summary>
        ItemSlot _itemInfoSlot;
        const float OFFSET_X = 112f;
        const float OFFSET_Y = 21f;

        [SerializeField]
        UIPanel _infoPanel;
        [SerializeField]
        GameObject _descGroup;
        [SerializeField]
        GameObject _item_info_list;
        [SerializeField]
        UIGrid _stat_grid;
        [SerializeField]
        GameObject _objExchange;
        /// <summary>
        /// STAT_INFO_LONG_SIZE is how far SetMode moves the description group right in DM_NONE. The
        /// two LAVEL values are the x positions given to every stat value label: the long one in
        /// DM_NONE, the short one in any other mode.
        /// </summary>
        const int STAT_INFO_LONG_SIZE = 76;
        const int LAVEL_VALUE_SHORT = 320;
        const int LAVEL_VALUE_LONG = 466;

        UILabel _labelItemName;
        UILabel _labelSubCategory;
        UILabel _labelGrade;
        private EscapeListenerInfo _escapeInfo;
        /// <summary>
        /// Invoked and then set to null by OnTouchEscapeKey, or by OnDestroy if it is still set, so
        /// one registration fires once.
        /// </summary>
        System.Action _callbackClose;

        /// <summary>
        /// Seven of these are found by child name in Awake, and _btnActive shows or hides those
        /// seven together.
        /// </summary>
        GameObject _objButtonLink;
        GameObject _objButtonSell;
        GameObject _objButtonEnchant;
        GameObject _objButtonSuccession;
        GameObject _objButtonDecompose;
        GameObject _objButtonEnchantRegist;
        GameObject _objButtonMaterialRegist;
        GameObject _objButtonSuccessionRegist;
        [SerializeField]
        GameObject _objButtonClose;

        [SerializeField]
        GameObject _spriteHeightLine;
        [SerializeField]
        GameObject _spriteShortWidthLine;
        [SerializeField]
        GameObject _spriteLongWidthLine;

        [SerializeField]
        GameObject _btnCollection;

        [SerializeField]
        GameObject _badgeCollection;

        [SerializeField]
        GameObject _btnLock;

        [SerializeField]
        UITexture _textureLockCoolCover;

        /// <summary>
        /// _mode is read when stat rows are built and by OnTouchEnchant. _currentTalismanIdx stays
        /// 0 until SetTalismanInfo runs, and IsLockTargetItem treats 0 as nothing displayed.
        /// </summary>
        DISPLAY_MODE _mode = DISPLAY_MODE.DM_NONE;
        long _currentTalismanIdx = 0;
        Shared.TalismanData _currentTalisman;
        PParamData_One.Data_Item _currentDataItem;
        /// <summary>
        /// Seconds of lock cooldown left; while it is above zero, update counts it down and the
        /// lock button stays disabled.
        /// </summary>
        private float _lockRemainCoolTime;
        private const float LockCoolTime = 1.0f; // 잠금 버튼 연타 방지용 쿨타임

        #endregion

        #endregion

        public const string PrefabName = "UIPrefab_TalismanDetailInfo";

        /// <summary>
        /// The base is given UpdateType.Update; the update override below is where the lock
        /// cooldown advances.
        /// </summary>
        public TalismanDetailInfo()
            : base(UpdateType.Update)
        {
        }

        #region Unity Methods

        /// <summary>
        /// All wiring happens once here: the slot is created, buttons are found and bound, labels
        /// are cached and the escape listener is registered. SetMode and SetTalismanInfo
        /// dereference these fields, so they rely on Awake having run first.
        /// </summary>
        private void Awake()
        {
            _itemInfoSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.9f);

            _objButtonSell = Utility.findChild(gameObject, "ButtonSell");
            _objButtonEnchant = Utility.findChild(gameObject, "ButtonEnchant");
            _objButtonSuccession = Utility.findChild(gameObject, "ButtonSuccession");
            _objButtonLink = Utility.findChild(gameObject, "ButtonLink");
            _objButtonDecompose = Utility.findChild(gameObject, "ButtonDecompose");
            _objButtonEnchantRegist = Utility.findChild(gameObject, "ButtonEnchantRegist");
            _objButtonMaterialRegist = Utility.findChild(gameObject, "ButtonMaterialRegist");
            _objButtonSuccessionRegist = Utility.findChild(gameObject, "ButtonSuccessionRegist");

            ButtonHandler.Click(_objButtonSell, OnTouchSell);
            ButtonHandler.Click(_objButtonLink, OnTouchLink);
            ButtonHandler.Click(_objButtonEnchant, OnTouchEnchant);
            ButtonHandler.Click(_objButtonDecompose, OnTouchDecompose);
            ButtonHandler.Click(_objButtonEnchantRegist, OnTouchEnchantRegist);
            ButtonHandler.Click( _objButtonSuccessionRegist, OnTouchSuccessionRegist );
            ButtonHandler.Click(_objButtonMaterialRegist, OnTouchMaterialRegist);

            // The close button and the escape key share one close path.
            ButtonHandler.Click(_objButtonClose, e => OnTouchEscapeKey());

            // These lambdas read _currentTalisman at click time, so they act on whatever
            // SetTalismanInfo stored last, not on the value present when Awake runs.
            ButtonHandler.Click(_btnCollection, e => _OnTouchCollectionButton(_currentTalisman));

            ButtonHandler.Click(_btnLock, e => _OnTouchLockButton(_currentTalisman));

            _labelItemName = Utility.findChildComponent<UILabel>(gameObject, "LabelItemName");
            _labelSubCategory = Utility.findChildComponent<UILabel>(gameObject, "LabelSubCategory");
            _labelGrade = Utility.findChildComponent<UILabel>(gameObject, "LabelGrade");



            // The returned handle is kept so OnDestroy can release this registration.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            if (_objExchange != null)
                _objExchange.SetActive(false);
        }

        /// <summary>
        /// The base OnDestroy runs first. The close callback then fires only if no earlier close
        /// path has already fired and cleared it, and the escape registration is released and
        /// dropped.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_callbackClose != null)
            {
                _callbackClose();
                _callbackClose = null;
            }
            if (_escapeInfo != null )
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }

        }

        /// <summary>
        /// Worked case with LockCoolTime 1.0: RunLockButtonCooltime sets 1.0; a 0.25 frame leaves
        /// 0.75 and a fill of 0.75. A later frame that would take it to -0.05 is clamped to 0,
        /// which gives fill 0 and re-enables the button. After that the guard fails, so the
        /// countdown stops.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (0 < _lockRemainCoolTime)
            {
                _lockRemainCoolTime -= elapsed_time;

                // 음수가 되는것을 방지
                if (_lockRemainCoolTime < 0)
                {
                    _lockRemainCoolTime = 0;
                }

                // Dividing by LockCoolTime turns the remaining time into a fill amount between 0
                // and 1.
                float amount = _lockRemainCoolTime / LockCoolTime;
                _SetLockButtonCooltimeAmount(amount);
            }
        }
        


        #endregion


        #region Unity UI Methods
        /// <summary>
        /// When WorldMainUI has this popup registered under its game object name on the middle
        /// layer, it is removed there and the bag badge is refreshed. Otherwise the game object is
        /// destroyed directly. Either way, the close callback then runs once and is cleared, so the
        /// OnDestroy check does not run it a second time.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            var ui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            TalismanDetailInfo talismanDetailInfo = null;
            if(ui != null)
            {
                talismanDetailInfo = ui.GetUI<TalismanDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
            }
            if (talismanDetailInfo == null)
            {
                Destroy(gameObject);
            }
            else
            {
                ui.DestroyUI<TalismanDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
                Items.RefreshBagBadge();
            }

            if (_callbackClose != null)
            {
                _callbackClose();
                _callbackClose = null;
            }
        }

        /// <summary>
        /// Removes the two ItemDetailInfo widgets by their names from the middle layer; it does
        /// nothing when there is no WorldMainUI.
        /// </summary>
        void _closeWidgetItemInfo()
        {
            var ui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (ui == null)
                return;
            ui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
            ui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
        }

        public void SetCallbackClose(System.Action action)
        {
            _callbackClose = action;
        }
        /// <summary>
        /// Only stores the mode and leaves the layout alone. Calling it before SetTalismanInfo lets
        /// the stat rows choose the right value column before SetMode builds the buttons.
        /// </summary>
        public void SetModeBeforeSetting( DISPLAY_MODE mode )
        {
            _mode = mode;
        }
        /// <summary>
        /// Each call first resets part of the layout: the sell button goes to y -116 and the
        /// short-line layout is restored. The switch then shows or hides buttons. Afterwards the
        /// info panel is set one depth above this panel, the back shield is refreshed and
        /// resolution adjustment runs.
        /// </summary>
        public void SetMode(DISPLAY_MODE mode)
        {
            _mode = mode;
            var position = _objButtonSell.transform.localPosition;
            _objButtonSell.transform.localPosition = new Vector3(position.x,-116,position.z);
            
            _spriteHeightLine.SetActive( true );
            _spriteShortWidthLine.SetActive( true );
            _spriteLongWidthLine.SetActive( false );

            switch (mode)
            {
                // The description group moves right by STAT_INFO_LONG_SIZE (76) from wherever it
                // currently sits, and its panel depth is set to 986. All action buttons and the
                // lock button are hidden, and the long width line replaces the short lines.
                case DISPLAY_MODE.DM_NONE:

                    _btnActive(false);
                    _btnLock.SetActive(false);
                    _spriteHeightLine.SetActive(false);
                    _spriteShortWidthLine.SetActive(false);
                    _spriteLongWidthLine.SetActive(true);
                    _descGroup.transform.localPosition = new Vector3( _descGroup.transform.localPosition.x + STAT_INFO_LONG_SIZE , _descGroup.transform.localPosition.y, 0);
                    _descGroup.GetComponent<UIPanel>().depth = 986;
                    break;

                // All seven action buttons are shown, and then the three regist buttons are hidden
                // again, leaving sell, link, enchant and decompose visible. The lock button keeps
                // whatever state it already had.
                case DISPLAY_MODE.DM_TALISMAN_ITEM:
                    _btnActive(true);

                    _objButtonEnchantRegist.SetActive(false);
                    _objButtonSuccessionRegist.SetActive(false);
                    _objButtonMaterialRegist.SetActive(false);
                    break;

                // After _btnActive(false), only the enchant regist and material regist buttons are
                // visible, and the lock button is hidden.
                case DISPLAY_MODE.DM_TALISMAN_ENCHANT:
                    _btnActive(false);

                    _objButtonEnchantRegist.SetActive(true);
                    _objButtonMaterialRegist.SetActive(true);
                    _btnLock.SetActive(false);
                    break;

                // Same as enchant mode, but with the succession regist button in place of enchant
                // regist.
                case DISPLAY_MODE.DM_TALISMAN_SUCCESSION:
                    _btnActive(false);

                    _objButtonSuccessionRegist.SetActive(true);
                    _objButtonMaterialRegist.SetActive(true);
                    _btnLock.SetActive(false);
                    break;
            }
            SetForcePosition(mode);

            // Keeping the info panel one depth above this panel makes it draw over the popup body.
            _infoPanel.depth = GetComponent<UIPanel>().depth + 1;
            Singleton<Manager>.Instance.RefreshShieldHelper(this);
            
            UIResolutionSupport.SetResolutionModify(gameObject);
        }

        /// <summary>
        /// Every mode puts the popup at local x 0, y 100.
        /// </summary>
        public void SetForcePosition(DISPLAY_MODE mode)
        {
            transform.SetLocalPositionXY(0, 100);
        }

        /// <summary>
        /// These Force methods grey out or restore a single button through _btnEnable without
        /// changing whether it is visible.
        /// </summary>
        public void ForceBtnEnchantEnable(bool enable )
        {
            _btnEnable( _objButtonEnchant, enable );
        }

        public void ForceBtnEnchantRegistEnable(bool enable)
        {
            _btnEnable(_objButtonEnchantRegist, enable);
        }

        public void ForceBtnSuccessionEnable(bool enable)
        {
            // The call leaves the button unchanged while the succession button is null.
            if (_objButtonSuccession == null)
                return;
            _btnEnable(_objButtonSuccession, enable);
        }

        public void ForceBtnSuccessionRegistEnable(bool enable)
        {
            _btnEnable(_objButtonSuccessionRegist, enable);
        }

        public void ForceBtnMaterialRegistEnable(bool enable)
        {
            _btnEnable(_objButtonMaterialRegist, enable);
        }

        public void ForceBtnSellEnable( bool enable )
        {
            _btnEnable( _objButtonSell, enable );
        }

        public void ForceBtnDecomposeEnable(bool enable)
        {
            _btnEnable(_objButtonDecompose, enable);
        }

        /// <summary>
        /// Sets the ButtonHandler's IsEnabledWithColor, which covers both clickability and tint. An
        /// object with no ButtonHandler is left as it is.
        /// </summary>
        void _btnEnable( GameObject go , bool active )
        {
            var btn = go.GetComponent<ButtonHandler>();
	        if( btn == null )
		        return;
	        btn.IsEnabledWithColor = active;
        }
        /// <summary>
        /// The lock, close and collection buttons are not part of this group.
        /// </summary>
        void _btnActive( bool active )
        {
            _objButtonSell.SetActive(active);
            _objButtonLink.SetActive(active);
            _objButtonEnchant.SetActive(active);
            _objButtonDecompose.SetActive(active);
            _objButtonEnchantRegist.SetActive(active);
            _objButtonSuccessionRegist.SetActive(active);
            _objButtonMaterialRegist.SetActive(active);
        }

        /// <summary>
        /// Stores the talisman and its item data for the touch handlers, then fills the slot,
        /// labels, stat rows and lock state. Order matters: _SetLockButtonState sets the slot's
        /// lock flag before sell and decompose are enabled from IsLocked. As a result, those two
        /// buttons are usable only when the talisman is neither equipped nor locked. Stat rows go
        /// into the grid using the current _mode.
        /// </summary>
        public void SetTalismanInfo(PParam3.PParamData_One.Data_Item data_Item, Shared.TalismanData talismanData)
        {
            var talismanBaseData = PParam.Instance.GetData_TalismanBase(talismanData.TalismanIndex);
            
            _currentDataItem = data_Item;
            _currentTalisman = talismanData;
            _currentTalismanIdx = talismanData.ItemIdx;
            long count = talismanData.StackCount;

            // The shared constant read here is compared with EnchantLevel, and the result of that
            // equality is the last argument to SetInfo.
            int MAXIMUM_ENCHANT_LEVEL = PParam.Instance.GetData_ShareConstant(882288).Value;

            _itemInfoSlot.SetInfo(talismanData.ItemIdx, data_Item.EquipmentSubGrade, data_Item, (int)talismanData.StackCount, talismanData.EnchantLevel, 0, talismanData.EnchantLevel == MAXIMUM_ENCHANT_LEVEL);

            // A talisman counts as equipped when some entry in the equip list has the same
            // ItemIdx. This flag marks the slot and also disables sell and decompose.
            bool isnow_equip = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Find(v => v.ItemIdx == talismanData.ItemIdx) != null;
            _itemInfoSlot.SetNowEquip( isnow_equip );

            var name = StringTable.GetString((int)PParam._Table_ID.Item, 0, data_Item.ID);
            SetTalismanName(name, talismanData.TalismanLvGroup);

            _SetTalismanStatInfoScroll(talismanData.TalismanOptionDataList, talismanData.EnchantLevel);

            SetTalismanGrade(talismanData.TalismanLvGroup);

            _setSubCategoryName((ItemSubCategory)data_Item.SubCategory);

            _SetLockButtonState(talismanData.IsLock);

            _itemInfoSlot.SetLabelEnchantJewelLevel(talismanData.EnchantLevel, "FFFFFFFF");
            _itemInfoSlot.SetGrade(talismanData.TalismanLvGroup,0);

            // Talisman pieces are set only when the base table has an entry for TalismanIndex.
            if(talismanBaseData != null)
            {
                _itemInfoSlot.SetTalismanPieces(talismanBaseData.TalismanWidth, talismanBaseData.TalismanHeight);
            }

            _btnEnable(_objButtonDecompose, isnow_equip == false  && IsLocked() == false);
            _btnEnable(_objButtonSell, isnow_equip == false && IsLocked() == false);

            bool is_collection_item = ItemHelper.IsCollectionItem(_currentTalisman.PParamID);
            _btnCollection.SetActive(is_collection_item);

            // The collection badge shows whether the collection container reports this PParamID as
            // registrable; it is set separately from the collection button's visibility.
            bool is_new = Singleton<Account>.Instance.CollectionContainer.IsRegisterPossibleByPParamID(_currentTalisman.PParamID);
            _badgeCollection.SetActive(is_new);
        }

        /// <summary>
        /// Grade 0 clears the label and colors it white. Any other grade becomes a zero-based
        /// index, which picks the color from Config.TxtGradeColors, and ItemHelper supplies the
        /// grade string.
        /// </summary>
        public void SetTalismanGrade(int grade)
        {
            if (grade == 0)
            {
                _labelGrade.text = "";
                _labelGrade.color = Utility.hexToColor(@"ffffff");
                return;
            }
            int nGradeIndex = ItemHelper.GetItemGradeNumberZeroBase((ItemGrade)grade);
            string strGradeColor = Config.TxtGradeColors[nGradeIndex];

            string strGrade = ItemHelper.GetStringGrade((ItemGrade)grade);
            _labelGrade.text = strGrade;
            _labelGrade.color = Utility.hexToColor(strGradeColor);
        }

        /// <summary>
        /// There is no grade 0 branch here, unlike SetTalismanGrade. The color always comes from
        /// Config.TxtGradeColors at the zero-based grade index.
        /// </summary>
        public void SetTalismanName(string name, int grade)
        {
            int nGradeIndex = ItemHelper.GetItemGradeNumberZeroBase((ItemGrade)grade);
            string strGradeColor = Config.TxtGradeColors[nGradeIndex];

            _labelItemName.text = name;
            _labelItemName.color = Utility.hexToColor(strGradeColor);
        }

        #region IBackShieldHelper 구현

        /// <summary>
        /// The shield sits at this panel's depth and is not transparent. Touching it removes this
        /// popup by name from WorldMainUI's middle layer, without going through OnTouchEscapeKey.
        /// </summary>
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            var panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo
            {
                Depth = panel.depth,
                AlphaZero = false,
                CallbackTouch = () =>
                {
                    Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<TalismanDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
                }
            };
        }

        #endregion IBackShieldHelper 구현

        /// <summary>
        /// IC_Sub_None shows an empty label; any other sub-category uses ItemHelper's string.
        /// </summary>
        void _setSubCategoryName(ItemSubCategory sub)
        {
            _labelSubCategory.text = sub == ItemSubCategory.IC_Sub_None ? "" : ItemHelper.GetStringItemSubCategory(sub);
        }

        /// <summary>
        /// Builds two parallel arrays, holding one stat ID and one value per option, and passes
        /// them to _SetItemInfoScroll. Each value depends on enchantLevel through
        /// ItemHelper.GetTalismanStatValue. An empty option list produces no rows.
        /// </summary>
        void _SetTalismanStatInfoScroll(List<TalismanOptionData> talismanOptionData, int enchantLevel)
        {
            int nInfosCount = talismanOptionData.Count;
            _ID_StatInfo[] nNameList = new _ID_StatInfo[nInfosCount];
            int[] nValueList = new int[nInfosCount];
            for (int i = 0; i < nInfosCount; i++)
            {
                nNameList[i] = (_ID_StatInfo)PParam.Instance.GetData_TalismanStatEnchant(talismanOptionData[i].OptionIndex).StatID;       // 탈리스만은 인챈트 모두 같기 때문에 아무 옵션데이터나 넣어줌
                nValueList[i] = ItemHelper.GetTalismanStatValue(talismanOptionData[i].OptionIndex, enchantLevel);

            }
            _SetItemInfoScroll(nInfosCount, nNameList, nValueList);
        }

        /// <summary>
        /// Clones the _item_info_list template once per stat under the stat grid, fills its
        /// LabelStat and LabelValue children, and repositions the grid after each row. For example,
        /// with _mode DM_NONE every value label goes to x 466, and in any other mode to x 320.
        /// </summary>
        void _SetItemInfoScroll(int count, _ID_StatInfo[] statNameList, int[] statValueList)
        {
            for (int i = 0; i < count; i++)
            {
                #region Scroll Info
                var go = Instantiate(_item_info_list);
                go.gameObject.SetActive(true);
                // Assigning parent directly keeps the world transform, so scale and local position
                // are reset right after.
                go.transform.parent = _stat_grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;

                string statName = string.Empty;
                string statValue = string.Empty;
                Utility.GetStatNameAndValueToString(statNameList[i], statValueList[i], out statName, out statValue);

                var labelName = Utility.findChildComponent<UILabel>(go, "LabelStat");
                var labelValue = Utility.findChildComponent<UILabel>(go, "LabelValue");

                labelName.text = statName;

                labelValue.text = string.Format("{0}", statValue);

                Transform tr = labelValue.transform;


                if (_mode == DISPLAY_MODE.DM_NONE)
                {
                    tr.localPosition = new Vector3(LAVEL_VALUE_LONG, tr.localPosition.y, 0);
                }
                else
                {
                    tr.localPosition = new Vector3(LAVEL_VALUE_SHORT, tr.localPosition.y, 0);
                }

                _stat_grid.Reposition();

                #endregion Scroll Info
            }
        }

        #endregion Unity UI Methods


        #region touch handler

        /// <summary>
        /// Closes this popup first, then shows a gold-cost confirmation using the item's
        /// SellGoldPrice. Confirming shows the network indicator, adds the current talisman to the
        /// container's selection and calls Req_TalismanSell with a null argument. The talisman
        /// itself is passed only to AddSelectTalisman, not to the request call.
        /// </summary>
        void OnTouchSell(ButtonHandler touchedButton)
        {
            OnTouchEscapeKey();

            string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, _currentDataItem.ID);

            string errorMsg = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_IMPOSSIBLE_GUIDE);
            int price = _currentDataItem.SellGoldPrice;
            string content;
            var msgBoxTitle = StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELL_01);
            // Talismans with any enchant level or a level group above 1 get the detailed text,
            // which names the item in its grade color. For example, enchant 0 with group 1 gets
            // the plain SELL_01 text, while enchant 2 with group 1 gets SELL_03.
            if (_currentTalisman.EnchantLevel > 0 || _currentTalisman.TalismanLvGroup > 1)
            {
                content = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_03, ItemHelper.GetItemGradeToColorHex(_currentTalisman.TalismanLvGroup), itemName);

            }
            else
            {
                content = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_01);
            }
            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true);
            msgBox.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_SELL_01));


            msgBox.init(CurrencyType.Gold, price, content);
            msgBox.SetWarning(StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_SELL_IMPOSSIBLE_GUIDE));
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM),
            () =>
            {
                Singleton<Manager>.Instance.ShowNetworkResponse();
                Singleton<Account>.Instance.TalismanContainer.AddSelectTalisman(_currentTalisman);
                Logic.Talisman.Req_TalismanSell(null);

            });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL));
        }

        /// <summary>
        /// Acts only in DM_TALISMAN_ITEM. After closing the popup, it reuses the talisman window if
        /// that is the top window. Otherwise it opens that window from WorldMainUI, then hands it
        /// the talisman for enchanting.
        /// </summary>
        void OnTouchEnchant(ButtonHandler touchedButton)
        {
            if( _mode == DISPLAY_MODE.DM_TALISMAN_ITEM )
            {
				WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
				if( mainUI != null)
				{
					OnTouchEscapeKey();
					WinTalisman win = mainUI.GetWindowManager().GetTopWindow() as WinTalisman;
					if (win != null)
					{
						win.Set_TalismanEnchant( _currentTalisman );
					}
					else
					{
						WindowBase windowbase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Talisman);
						if (windowbase != null)
						{
							windowbase.Open(WinID.NONE, true);
							win = windowbase as WinTalisman;
							win.Set_TalismanEnchant( _currentTalisman );
						}
					}
				}
			}
        }

        /// <summary>
        /// Same flow as selling but without a price. Confirming the yes/no box adds the talisman to
        /// the container's selection and calls Req_TalismanDecompose with a null argument.
        /// </summary>
        void OnTouchDecompose(ButtonHandler touchedButton)
        {
            OnTouchEscapeKey();

            string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, _currentDataItem.ID);

            var msgBoxTitle = StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_DECOMPOSE_01);
            string content;
            if (_currentTalisman.EnchantLevel > 0 || _currentTalisman.TalismanLvGroup > 1)
            {
                content = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_03, ItemHelper.GetItemGradeToColorHex(_currentTalisman.TalismanLvGroup), itemName);
            }
            else
            {
                content = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_DECOMPOSE_01);
            }
            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(msgBoxTitle, content, eMessageBox.YesNo, "SndUI_Popup_01", 6, true);
            msgBox.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM),
            () =>
            {
                Singleton<Manager>.Instance.ShowNetworkResponse();
                Singleton<Account>.Instance.TalismanContainer.AddSelectTalisman(_currentTalisman);
                Logic.Talisman.Req_TalismanDecompose(null);

            });
            msgBox.setButtonInfo( MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL));
        }

        /// <summary>
        /// The talisman window must already be the top window. If it is not, an error is logged and
        /// the talisman is not registered. The false argument goes straight to Set_TalismanEnchant.
        /// </summary>
        void OnTouchEnchantRegist(ButtonHandler touchedButton)
        {
            OnTouchEscapeKey();
            
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                OnTouchEscapeKey();

                WinTalisman win = mainUI.GetWindowManager().GetTopWindow() as WinTalisman;
                if(win != null)
                {
                    win.Set_TalismanEnchant( _currentTalisman, false);
                }
                else
                {
                    Logger.error("탈리스만 강화 Widget이 이미 켜져 있어야 하는 상황인데도 안 불러와짐");
                }
            }
        }

        /// <summary>
        /// Registers the current talisman for succession through the top talisman window, or logs
        /// an error when that window is not on top.
        /// </summary>
        void OnTouchSuccessionRegist( ButtonHandler touchedButton )
        {
            OnTouchEscapeKey();
            
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                OnTouchEscapeKey();

                WinTalisman win = mainUI.GetWindowManager().GetTopWindow() as WinTalisman;
                if( win != null )
                {
                    win.Set_TalismanSuccession( _currentTalisman );
                }
                else
                {
                    Logger.error( "탈리스만 계승 Widget이 이미 켜져 있어야 하는 상황인데도 안 불러와짐" );
                }
            }
        }


        /// <summary>
        /// Registers the current talisman as material through the top talisman window, or logs an
        /// error when that window is not on top.
        /// </summary>
        void OnTouchMaterialRegist(ButtonHandler touchedButton)
        {
            OnTouchEscapeKey();
            
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                OnTouchEscapeKey();

                WinTalisman win = mainUI.GetWindowManager().GetTopWindow() as WinTalisman;
                if (win != null)
                {
                    win.Set_TalismanMaterial(_currentTalisman);
                }
                else
                {
                    Logger.error("탈리스만 강화 Widget이 이미 켜져 있어야 하는 상황인데도 안 불러와짐");
                }
            }
        }

        /// <summary>
        /// Links only a talisman that can still be found in the bag by _currentTalismanIdx;
        /// otherwise it returns before any box appears. The chat channel is read from the box's
        /// ChatMegType when the user confirms, and the popup closes only after the link has been
        /// sent.
        /// </summary>
        void OnTouchLink( ButtonHandler touchedButton )
        {
            Shared.TalismanData talismanDataInBag = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx( _currentTalismanIdx );
            string itemName = StringTable.GetString( (int)PParam._Table_ID.Item, 0, _currentDataItem.ID );
            
            if(talismanDataInBag == null)
            {
                return;
            }
            
            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChatChannelSelect>( eMessageBox.ChatChannelSelect, "SndUI_Popup_01", 6, true );
            msgBox.setTitleAndDesc( StringTable.GetString( _ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_TITLE ), string.Format( StringTable.GetString( _ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_DESC ), $"[{ItemHelper.GetItemGradeToColorHex( _currentTalisman.TalismanLvGroup )}]{itemName}[-]" ) );
            msgBox.Init();

		    // While the relic window is active, the box's panel switches to sorting order, and
		    // both confirm and cancel switch it back. Otherwise only the confirm button gets an
		    // action.
		    if( Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow( WinID.Relic ).IsActive() == true )
		    {
                var panel = msgBox.GetComponentInChildren<UIPanel>();
                panel.useSortingOrder = true;

                msgBox.setButtonInfo( MessageBox.ButtonType._1, () =>
                {
                    Singleton<ChatManager>.Instance.SendTalismanLink( talismanDataInBag, msgBox.ChatMegType );
                    panel.useSortingOrder = false;
                    OnTouchEscapeKey();
                } );

                msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
                {
                    panel.useSortingOrder = false;
                });
            }
            else
            {
                msgBox.setButtonInfo( MessageBox.ButtonType._1, () =>
                {
                    Singleton<ChatManager>.Instance.SendTalismanLink( talismanDataInBag, msgBox.ChatMegType );
                    OnTouchEscapeKey();
                } );
            }
        }

        /// <summary>
        /// Lists collection progress for the talisman's PParamID. Picking a slot does the following
        /// in order: closes the box and this popup, closes all windows, and opens the collection
        /// window. It then opens the collection detail window with Collection as its parent and
        /// moves to the slot's category, sub-category, tab and slot.
        /// </summary>
        void _OnTouchCollectionButton(Shared.TalismanData current_talisman)
        {
            List<CollectionProgressInfo> infos = Singleton<Account>.Instance.CollectionContainer.GetCollectionProgressInfoByPParamID(current_talisman.PParamID);

            var msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxScrollCollectionProgress>(eMessageBox.CollectionProgress, "SndUI_Popup_01", 6, true);
            msg_box.setTitle(StringTable.GetString((int)PParam._Table_ID.Item, 0, current_talisman.PParamID));
            msg_box.Input_Datas(infos, (slot) =>
            {
                PParam3.PParamData_One.Data_CollectionInfo sel_data = slot.P_Data.PParamData;

                msg_box.Close();

                OnTouchEscapeKey();

                var world_ui = SingletonMB<World>.Instance.getMainUI();
                world_ui.GetWindowManager().CloseWindowAll();
                WindowBase win = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Collection);
                if (win != null)
                {
                    win.Open(WinID.NONE, true);
                }

                WorldMainUI wnd = SingletonMB<World>.Instance.getMainUI();
                WinCollectionDetail win_detail = null;
                if (wnd != null)
                {
                    win_detail = wnd.GetWindow<WinCollectionDetail>(WinID.Collection_Detail);
                }
                else
                {
                    // Without a main UI, the detail window is taken from UITestMain_Widget
                    // instead.
                    win_detail = UITestMain_Widget.Instance.GetNextOpenWindow(WinID.Collection_Detail) as WinCollectionDetail;
                }
                win_detail.Open(WinID.Collection, true);

                PParamData_One.CollectionType  col_type = (PParamData_One.CollectionType)sel_data.CollectionType;
                win_detail.OpenCategory(col_type, (PParamData_One.SubCategoryType)sel_data.SubCategoryType, current_talisman.PParamID);

                PParamData_One.SubCategoryType sub_type = (PParamData_One.SubCategoryType)sel_data.SubCategoryType;
                win_detail.ChangeSubCategory(sub_type);
                win_detail.ChangeTabManually(sub_type);
                win_detail.MoveSlot(slot.P_Data);
            });
        }


        #region Talisman Lock Button Stuff

        // 잠금 버튼 핸들링
        private void _OnTouchLockButton(Shared.TalismanData destTalisman)
        {
            // With no talisman displayed there is nothing to lock or unlock.
            if(destTalisman == null)
            {
                return;
            }

            // The request takes a list, so the single ItemIdx is wrapped in one.
            List<long> talismanIdxList = new List<long>();
            talismanIdxList.Add(destTalisman.ItemIdx);
            // 잠겨 있을 때는 팝업을 한번 띄워 확인
            if (destTalisman.IsLock == true)
            {
                string itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, destTalisman.PParamID);
                // Title and description come from numeric text IDs. The description receives the
                // grade color and the item name as format arguments.
                string title = StringTable.GetString(882995);
                string desc = string.Format(StringTable.GetString(882996), ItemHelper.GetItemGradeToColorHex(destTalisman.TalismanLvGroup), itemName);
                var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true);
                msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES),
                    () =>
                    {
                        _Req_TalismanLock(false, talismanIdxList);
                    });
                msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO));
            }
            else
            {
                // Only unlocking asks for confirmation; locking is requested right away.
                _Req_TalismanLock(true, talismanIdxList);
            }
        }

        /// <summary>
        /// The network indicator is hidden whatever the result. On success, each returned lock
        /// entry is applied through OnRecvTalismanLock and the talisman window's owned-item grid is
        /// rebuilt; any other message is only logged.
        /// </summary>
        private void _Req_TalismanLock(bool isLock, List<long> talismanIdxList)
        {
            Logic.Talisman.Req_TalismanLock(isLock, talismanIdxList, (message, talismanLockDataList) =>
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                if (message == TalismanMessage.TALISMAN_SUCCESS)
                {
                    foreach (var talismanLockData in talismanLockDataList)
                    {
                        OnRecvTalismanLock(talismanLockData);
                        ((WinTalisman)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Talisman)).BuildHaveItemGrid();
                    }
                }
                else
                {
                    Logger.error("탈리스만 Lock 실패, error_reuslt : {0}", message);
                }
            });
        }

        // 잠금 여부에 따른 버튼, 슬롯 정보 세팅
        private void _SetLockButtonState(bool isLock)
        {
            if (isLock == true)
            {
                _btnLock.GetComponent<UISprite>().spriteName = "button_lock_on";
            }
            else
            {
                _btnLock.GetComponent<UISprite>().spriteName = "button_lock_off";
            }

            // The slot's lock flag set here is what IsLocked reads later.
            if (_itemInfoSlot != null)
            {
                _itemInfoSlot.SetLock(isLock);
            }
        }

        // 잠금 버튼 쿨타임 시작
        public void RunLockButtonCooltime()
        {
            // Starts a full cooldown: the cover is completely filled and the button is disabled
            // until update brings the remaining time back to 0.
            _lockRemainCoolTime = LockCoolTime;
            _btnLock.GetComponent<ButtonHandler>().IsEnabled = false;
            _textureLockCoolCover.fillAmount = 1;
        }

        // 잠금 버튼 쿨타임 수치 조정 (update에서 호출됩니다)
        private void _SetLockButtonCooltimeAmount(float amount)
        {
            // The cover fill mirrors the fraction of cooldown left. The button stays disabled for
            // any amount that is not approximately 0.
            _textureLockCoolCover.fillAmount = amount;
            if (Mathf.Approximately(amount, 0))
            {
                _btnLock.GetComponent<ButtonHandler>().IsEnabled = true;
            }
            else
            {
                _btnLock.GetComponent<ButtonHandler>().IsEnabled = false;
            }
        }

        // 서버로부터 탈리스만 잠금 결과를 받았을 경우 호출되는 메서드
        public void OnRecvTalismanLock(Shared.TalismanData updatedTalismanm)
        {
            // Applies a server lock result. The lock button and slot are updated, the cooldown
            // starts, and the account's copy of the talisman takes the new IsLock. Sell and
            // decompose are then recomputed from the equipped state and the slot lock that was
            // just updated.
            var button_handler = _objButtonSell.GetComponent<ButtonHandler>();
            _SetLockButtonState(updatedTalismanm.IsLock);
            RunLockButtonCooltime();

            var tlinfo = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(updatedTalismanm.ItemIdx);
            tlinfo.IsLock = updatedTalismanm.IsLock;

            bool isnow_equip = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Find(v => v.ItemIdx == updatedTalismanm.ItemIdx) != null;
            _btnEnable(_objButtonDecompose, isnow_equip == false && IsLocked() == false);
            _btnEnable(_objButtonSell, isnow_equip == false && IsLocked() == false);
        }

        // 대상 아이템이 잠금이 되었는지 여부를 쓰기위함
        public bool IsLockTargetItem(long idx)
        {
            // 현재 idx가 지정이 되있는데
            if (_currentTalismanIdx > 0)
            {
                // 해당 idx와 우리가 표시하고 있는 idx가 같다면 
                if (_currentTalismanIdx == idx)
                {
                    return true;
                }
            }
            // Reached when nothing is displayed (index 0 or below) or the index differs. For
            // example, with index 0 shown, even idx 0 returns false.
            return false;
        }

        // 현재 잠금 상태인지 체크하는 기능
        public bool IsLocked()
        {
            // Reads the lock flag from the item slot, which _SetLockButtonState keeps in step with
            // the talisman's IsLock.
            return _itemInfoSlot.IsLocked();
        }

        #endregion


        #region IConnectListner
        /// <summary>
        /// After a game-server reconnect, the popup closes through the same path as the escape key,
        /// including the close callback.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            OnTouchEscapeKey();
        }

        /// <summary>
        /// A disconnect leaves the popup open.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
        }
        #endregion
        #endregion touch handler
    }
}
