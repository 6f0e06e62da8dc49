/*
 * Runs the costume enchant popup, where the player picks how many enchant levels to apply at once.
 * It previews the stats at the target level and totals the gold and materials those levels cost.
 * Init reads the selected costume card and its enchant table. Each later change of count, from the
 * counter buttons, Min or Max, re-runs _SetStat and _SetEnchantMaterialItemAndGold, and both of
 * these index the table from _currEnchantLevel and the counter's current count. The count is
 * capped by the three material slots in _GetEnchantEnableMaxCount and by what the player can
 * afford in _GetEnchantEnableCount.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    class WigCostumeEnchant : Widget, IEscapeKeyListener, IBackShieldHelper
    {
        [SerializeField] private WigCostumeCardItem _wigCostumeCardItem;
        [SerializeField] private WigEnchantCounter _wigEnchantCounter;
        [SerializeField] private UITable _statViewerTable;
        [SerializeField] private UITable _newTable;
        [SerializeField] private UITable _increseStatTable;
        [SerializeField] private GameObject _costumeEffectItem;
        [SerializeField] private UIGrid _materialGrid;
        [SerializeField] private List<WigCostumeEnchantMaterialItem> _listEnchantMaterialItem;
        [SerializeField] private UITable _tableGold;
        [SerializeField] private UILabel _lblGold;
        [SerializeField] private GameObject _btnEnchant;
        [SerializeField] private GameObject _btnClose;
        [SerializeField] private GameObject _btnMin;
        [SerializeField] private GameObject _btnMax;
        [SerializeField] private WigMaterialGetManager _material_get_manager;
        [SerializeField] private EscapeListenerInfo _escape_info = null;

        /// <summary>
        /// Kept so the Min and Max handlers can re-enable each other and the cost update can switch
        /// the Enchant button on and off.
        /// </summary>
        ButtonHandler _buttonHandlerEnchant;
        ButtonHandler _buttonHandlerMin;
        ButtonHandler _buttonHandlerMax;

        /// <summary>
        /// Receives the number of levels to enchant and is invoked only after both the gold check
        /// and the material check pass.
        /// </summary>
        public Action<int> OnClickCostumeEnchantCallback;

        /// <summary>
        /// Number of material fields per enchant step, and also the most distinct materials that a
        /// multi-level enchant may combine, as enforced by _GetEnchantEnableMaxCount.
        /// </summary>
        const int MAX_MATERIAL_COUNT = 3;

        /// <summary>
        /// Enchant steps for the card's EnchantGroupID, indexed from zero: entry N is read as the
        /// cost of the step taken from level N.
        /// </summary>
        List<PParamData_One.Data_CoustumeEnchantInfo> _enchantInfoList;
        /// <summary>
        /// Level the card had when it was last read; every cost lookup indexes from it, so it must
        /// be set before any cost is recomputed.
        /// </summary>
        int _currEnchantLevel;

        CostumeCardItemData _costumeCardItemData;
        /// <summary>
        /// Written by _SetEnchantMaterialItemAndGold and read by the Enchant handler to choose
        /// which shortfall message to push.
        /// </summary>
        bool _isSatisfyNeedGold;
        bool _isSatisfyNeedMaterial;
        /// <summary>
        /// Item IDs in slot order; the click handlers use it to map a slot index to an item and to
        /// ignore empty slots.
        /// </summary>
        List<int> _material_id_list = new List<int>();
        /// <summary>
        /// Effect rows created by _SetStat and destroyed at the start of its next call.
        /// </summary>
        List<GameObject> _statItemList = new List<GameObject>();
        
        public WigCostumeEnchant() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnClose, x => {
                _Close();
            });

            // Each slot's ButtonHandler gets its list position as Index, which is how _ClickSlot
            // knows which slot was touched.
            for(int i = 0; i < _listEnchantMaterialItem.Count; i++)
            {
                ButtonHandler.Click(_listEnchantMaterialItem[i].gameObject, _ClickSlot);
                _listEnchantMaterialItem[i].gameObject.GetComponent<ButtonHandler>().Index = i;
            }

            _buttonHandlerEnchant = ButtonHandler.Click(_btnEnchant, x => {
                if(_isSatisfyNeedGold == false)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);
                }

                if(_isSatisfyNeedMaterial == false)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
                }

                // Both messages are pushed before returning, so a player who is short on both gold
                // and materials sees both.
                if(_isSatisfyNeedMaterial == false || _isSatisfyNeedGold == false)
                {
                    return;
                }

                // Switched off before the callback fires; Refresh or the next cost update sets it
                // back to enabled.
                _buttonHandlerEnchant.IsEnabled = false;
                
                if(null != OnClickCostumeEnchantCallback)
                {
                    OnClickCostumeEnchantCallback(_wigEnchantCounter.GetCount());
                }
            });

            // Resets the selection to a single-level enchant and previews the level after the
            // current one.
            _buttonHandlerMin = ButtonHandler.Click(_btnMin, buttonHandler => {
                _GetEnchantEnableMaxCount(_costumeCardItemData);
                _buttonHandlerMax.IsEnabledWithColor = true;

                _wigEnchantCounter.SetCount(1);
                _wigEnchantCounter.SetEnableBtnMinus(false);
                // Plus stays off when the card is at max enchant or when the material slots allow
                // only one level.
                _wigEnchantCounter.SetEnableBtnPlus(!_costumeCardItemData.isEnchantMax && _GetEnchantEnableMaxCount(_costumeCardItemData) > 1);

                _wigCostumeCardItem.SetLevel( _costumeCardItemData.costumeData.EnchantLevel + 1 , _costumeCardItemData.isEnchantMax);

                _SetStat(_costumeCardItemData, _costumeCardItemData.costumeData.EnchantLevel + 1);
                _SetEnchantMaterialItemAndGold(_costumeCardItemData);
            });

            // Jumps to the largest count that fits both the slot cap and the player's gold and
            // materials.
            _buttonHandlerMax = ButtonHandler.Click(_btnMax, buttonHandler => {
                _buttonHandlerMin.IsEnabledWithColor = true;

                var enchantMaxCount = _GetEnchantEnableMaxCount(_costumeCardItemData);
                var enchantCount = _GetEnchantEnableCount(_costumeCardItemData, enchantMaxCount);
                // _GetEnchantEnableCount returns 0 only when the slot cap is 0, and the counter is
                // never set below 1.
                enchantCount = enchantCount == 0 ? 1 : enchantCount;

                _wigEnchantCounter.SetCount(enchantCount);
                _wigEnchantCounter.SetEnableBtnMinus(enchantCount != 1);
                _wigEnchantCounter.SetEnableBtnPlus(enchantMaxCount != enchantCount);

                // The card is flagged as max when the target level equals the number of steps in
                // the table.
                _wigCostumeCardItem.SetLevel( _costumeCardItemData.costumeData.EnchantLevel + enchantCount , _enchantInfoList.Count == _costumeCardItemData.costumeData.EnchantLevel + enchantCount);

                _SetStat(_costumeCardItemData, _costumeCardItemData.costumeData.EnchantLevel + enchantCount);
                _SetEnchantMaterialItemAndGold(_costumeCardItemData);
            });

			_wigEnchantCounter.Init();
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            gameObject.SetActive(false);
        }

        public void Close()
        {
            _Close();
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }
        
        /// <summary>
        /// Nulling the listener after releasing it makes a second close skip the release; Init
        /// registers a new listener each time the popup opens.
        /// </summary>
        void _Close()
        {
            if(_escape_info != null)
            {
                _escape_info.Release();
                _escape_info = null;
            }

            gameObject.SetActive(false);
        }

        public void Init()
        {
            // Priority 0 is passed to the escape manager; the matching release happens in _Close.
            _escape_info = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);

            gameObject.SetActive(true);

            _costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();

            // The dictionary indexer throws if the card's EnchantGroupID has no entry in
            // DicEnchantInfo.
            _enchantInfoList = Account.Instance.CostumeContainer.DicEnchantInfo[_costumeCardItemData.pparamData.EnchantGroupID];
            // This is set before the cost and stat calls below because they index _enchantInfoList
            // from it.
            _currEnchantLevel = _costumeCardItemData.costumeData.EnchantLevel;

            _wigEnchantCounter.SetCount(1);
            _wigEnchantCounter.SetEnableBtnMinus(false);

            _wigCostumeCardItem.SetData(_costumeCardItemData);
            // Example: a card at level 4 with 5 table entries previews level 5 and flags that
            // level as the max.
            _wigCostumeCardItem.SetLevel( (_costumeCardItemData.costumeData.EnchantLevel + 1), _enchantInfoList.Count == ( _costumeCardItemData.costumeData.EnchantLevel + 1 ));
           
            _wigCostumeCardItem.HideCount();
            
            _SetStat(_costumeCardItemData, _costumeCardItemData.costumeData.EnchantLevel + 1);
            _SetEnchantMaterialItemAndGold(_costumeCardItemData);

            // Plus is off only when the slot cap allows exactly one level.
            var enchantMaxLevel = (_GetEnchantEnableMaxCount(_costumeCardItemData) == 1) ? false : true;
            _wigEnchantCounter.SetEnableBtnPlus(enchantMaxLevel);

            // The cost update reads the count back from the counter instead of using the argument,
            // and plus turns off once the count reaches the slot cap.
            _wigEnchantCounter.SetOnClickBtnCallback( (int count) => {
                var enchantMaxCount = _GetEnchantEnableMaxCount(_costumeCardItemData);
                _SetEnchantMaterialItemAndGold(_costumeCardItemData);

                var nextLevel = _costumeCardItemData.costumeData.EnchantLevel + count;
                _SetStat(_costumeCardItemData, nextLevel);

                bool isEnableBtnMinus = (count == 1) ? false : true;
                _wigEnchantCounter.SetEnableBtnMinus(isEnableBtnMinus);

                var isMaxLevel = (count == enchantMaxCount) ? true : false;

                _wigCostumeCardItem.SetLevel(nextLevel, _enchantInfoList.Count == nextLevel);
                _wigEnchantCounter.SetEnableBtnPlus(!isMaxLevel);
            });
        }

        /// <summary>
        /// Re-reads the selected card and its level but keeps the _enchantInfoList from Init, then
        /// clamps the counter to what is now affordable. Example: a count of 3 when only 2 are
        /// affordable becomes 2.
        /// </summary>
        public void Refresh()
        {
            _buttonHandlerEnchant.IsEnabled = true;

            _costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();
            _currEnchantLevel = _costumeCardItemData.costumeData.EnchantLevel;

            var enchantMaxCount = _GetEnchantEnableMaxCount(_costumeCardItemData);
            var enchantMaxLevel = (enchantMaxCount == 1) ? false : true;

            _wigEnchantCounter.SetEnableBtnPlus(enchantMaxLevel);

            int currEnchantCount = _wigEnchantCounter.GetCount();
            int enchantAbleCount = _GetEnchantEnableCount(_costumeCardItemData, enchantMaxCount);
            int settingCount = (currEnchantCount > enchantAbleCount) ? enchantAbleCount : currEnchantCount;

            // SetCount must run before _SetEnchantMaterialItemAndGold, because that method reads
            // the count from the counter.
            _wigEnchantCounter.SetCount(settingCount);

            _wigCostumeCardItem.SetLevel( _currEnchantLevel + settingCount , _enchantInfoList.Count == _currEnchantLevel + settingCount);

            _SetStat(_costumeCardItemData, _currEnchantLevel + settingCount);
            _SetEnchantMaterialItemAndGold(_costumeCardItemData);

            bool isEnableBtnMinus = (settingCount == 1) ? false : true;
            _wigEnchantCounter.SetEnableBtnMinus(isEnableBtnMinus);
            // This overrides the plus state set above, now based on the clamped count.
            _wigEnchantCounter.SetEnableBtnPlus( (settingCount != enchantMaxCount) ? true : false );
        }

        /// <summary>
        /// Rebuilds the stat preview for the given level, placing each effect in either the
        /// new-effects table or the increase table.
        /// </summary>
        void _SetStat( CostumeCardItemData costumeCardItemData, int level )
        {
            _DestroyStatItem();

            List<CostumeEffectData> costumeEffectDataList = PO.Logic.Costume.GetCostumeEffectData(costumeCardItemData.pparamData.StatGroupID, level);
            
            bool isCreateNewGrid = false;
            for(int i = 0; i < costumeEffectDataList.Count; i++)
            {
                // Effects that open above the previewed level are not shown.
                if(costumeEffectDataList[i].openLevel > level)
                {
                    continue;
                }

                Transform parentTransform = _increseStatTable.transform;
                // Example at level 5: effects that open at 1, 5 and 7 go to the increase table,
                // the new table, and nowhere.
                if(costumeEffectDataList[i].openLevel == level)
                {
                    isCreateNewGrid = true;
                    parentTransform = _newTable.transform;
                }

                var costumeEffectObject = UnityEngine.Object.Instantiate(_costumeEffectItem);
                costumeEffectObject.transform.SetParent(parentTransform, false);
                costumeEffectObject.SetActive(true);
                _statItemList.Add(costumeEffectObject);

                WigCostumeEffectItem wigCostumeEffectItem = costumeEffectObject.GetComponent<WigCostumeEffectItem>();
                wigCostumeEffectItem.SetData(costumeEffectDataList[i]);
            }

            // The new-effects table is hidden when nothing unlocks at this level.
            if(isCreateNewGrid)
            {
                _newTable.gameObject.SetActive(true);
                _newTable.Reposition();
            }
            else
            {
                _newTable.gameObject.SetActive(false);
            }

            // The inner tables are laid out first, then the outer viewer table, and finally its
            // collider is resized to the new bounds.
            _increseStatTable.Reposition();
            _statViewerTable.Reposition();

            NGUITools.UpdateWidgetCollider(_statViewerTable.gameObject);
        }
        
        /// <summary>
        /// Totals the cost of the counter's count of steps from _currEnchantLevel and fills one
        /// slot per distinct material. It then sets both satisfy flags and the look of the Enchant
        /// button. Example: at level 2 with a count of 2, the gold is the NeedGold of entries 2 and
        /// 3.
        /// </summary>
        void _SetEnchantMaterialItemAndGold( CostumeCardItemData costumeCardItemData )
        {
            int currEnchantCount = _wigEnchantCounter.GetCount();
            Dictionary<int, int> reauireMaterialsDict = _GetRequireMaterials(costumeCardItemData, currEnchantCount);

            int needGold = 0;
            for(int i = 0; i < currEnchantCount; i++)
            {
                PParamData_One.Data_CoustumeEnchantInfo enchantInfo = _enchantInfoList[_currEnchantLevel + i];
                needGold += enchantInfo.NeedGold;
            }

            var materialEnumerator = reauireMaterialsDict.GetEnumerator();
            int index = 0;
            // This combines both checks for the button's colour, while the two fields keep them
            // apart for the messages.
            bool isSatisfyAllCost = true;

            _material_id_list.Clear();
            _isSatisfyNeedMaterial = true;

            while(materialEnumerator.MoveNext())
            {
                int itemID = materialEnumerator.Current.Key;
                PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(itemID);
                int totoalItemCount = Account.Instance.ItemContainer.GetItemTotalCount(itemID);
                
                if(totoalItemCount < materialEnumerator.Current.Value)
                {
                    isSatisfyAllCost = false;
                    _isSatisfyNeedMaterial = false;
                }

                // Slots are filled in dictionary enumeration order; turning plus off at the slot
                // cap keeps the number of distinct materials within MAX_MATERIAL_COUNT.
                _listEnchantMaterialItem[index].SetData(itemData.IconName, totoalItemCount, materialEnumerator.Current.Value, itemData.Grade);
                // The slot keeps only the first callback it is given, so repeating this on every
                // update changes nothing.
                _listEnchantMaterialItem[index].SetSlotSelectCallBack(_ClickPlusButton);

                if(_material_get_manager != null)
                {
                    _material_id_list.Add(itemData.ID);
                }
                
                _listEnchantMaterialItem[index].gameObject.SetActive(true);

                index++;
            }

            _material_get_manager.SetMaterialProperty(_material_id_list);

            // DeSelectAll is hooked up only once.
            if(_material_get_manager.DeSelectCallback == null)
            {
                _material_get_manager.DeSelectCallback = DeSelectAll;
            }

            // Slots left over after the last material are emptied and hidden.
            for(int i = index; i < _listEnchantMaterialItem.Count; i++)
            {
                _listEnchantMaterialItem[i].SetEmptyData();
                _listEnchantMaterialItem[i].gameObject.SetActive(false);
            }

            // 골드 처리
            int currGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            string strCost = string.Empty;

            if(currGold < needGold)
            {
                _isSatisfyNeedGold = false;
                isSatisfyAllCost = false;

                // The shortfall is wrapped in NGUI colour markup, the same tag the material slots
                // use; N0 adds group separators for the culture from Utility.GetCultureInfo.
                strCost = "[FE5D5D]{0:N0}[-]";
            }
            else
            {
                _isSatisfyNeedGold = true;
                strCost = "{0:N0}";
            }

            // The colour shows whether all costs are met, but the button stays clickable so the
            // Enchant handler can still push the shortfall messages.
            _buttonHandlerEnchant.IsEnabledWithColor = isSatisfyAllCost;
            _buttonHandlerEnchant.IsEnabled = true;

            Utility.SetColorAtButtonSpriteAndLabel(_btnEnchant, isSatisfyAllCost, true, "button_1_3", "button_1_2");

            _lblGold.text = string.Format(Utility.GetCultureInfo(), strCost, needGold);
            _tableGold.Reposition();

            _materialGrid.Reposition();
        }

        public void DeSelectAll()
        {
            for(int i = 0; i < _listEnchantMaterialItem.Count; i++)
            {
                _listEnchantMaterialItem[i].DeSelect();
            }
        }

        #region IBackShieldHelper

        /// <summary>
        /// Asks for the back shield at this panel's depth with no touch callback.
        /// </summary>
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            var panel = GetComponent<UIPanel>();

            return new UIBackShield.DisplayInfo { Depth = panel.depth, AlphaZero = false, CallbackTouch = null };
        }
        #endregion

        /// <summary>
        /// Each row is deactivated first, because Destroy only takes effect at the end of the
        /// frame.
        /// </summary>
        void _DestroyStatItem()
        {
            for(int i = 0; i < _statItemList.Count; i++)
            {
                _statItemList[i].gameObject.SetActive(false);
                UnityEngine.GameObject.Destroy(_statItemList[i].gameObject);
            }

            _statItemList.Clear();
        }

        //< : 필요 재료 만큼만 뽑는 함수
        Dictionary<int, int> _GetRequireMaterials( CostumeCardItemData costumeCardItemData, int enchantCount)
        {
            // Sums the materials for enchantCount steps from _currEnchantLevel per item ID,
            // stopping at the end of the table. Example: a step needing item 10 ×2 and item 11 ×1,
            // followed by a step needing item 10 ×3, gives {10: 5, 11: 1}.
            Dictionary<int, int> requireMaterials = new Dictionary<int, int>();
            
            for(int i = 0; i < enchantCount; i++)
            {
                if(_enchantInfoList.Count <= _currEnchantLevel + i)
                {
                    break;
                }

                var enchantInfo = _enchantInfoList[_currEnchantLevel + i];
                for(int j = 1; j <= MAX_MATERIAL_COUNT; j++)
                {
                    // Reads NeedItemID_1..3 and NeedItemAmount_1..3 by reflection; the first zero
                    // ID ends that step's list.
                    int needItemID = (int)enchantInfo.GetType().GetField(string.Format("NeedItemID_{0}", j)).GetValue(enchantInfo);
                    int needItemCount = (int)enchantInfo.GetType().GetField(string.Format("NeedItemAmount_{0}", j)).GetValue(enchantInfo);

                    if(needItemID == 0)
                    {
                        break;
                    }

                    if(!requireMaterials.ContainsKey(needItemID))
                    {
                        requireMaterials.Add(needItemID, 0);
                    }

                    requireMaterials[needItemID] += needItemCount;
                }
            }

            return requireMaterials;
        }

        /// <summary>
        /// Returns the largest count whose combined materials fit the slots, limited by the group
        /// max level minus the current level. Example: max 10 and current 7 give up to 3, but if
        /// steps 1 and 2 together need 4 distinct items the result is 1. At max level it returns 0.
        /// </summary>
        int _GetEnchantEnableMaxCount(CostumeCardItemData costumeCardItemData)
        {
            int maxEnchantCount = Account.Instance.CostumeContainer.GetCostumeEnchantMaxLevel(costumeCardItemData.pparamData.EnchantGroupID) - _currEnchantLevel;

            for(int enchantCount = 1; enchantCount <= maxEnchantCount; enchantCount++)
            {
                var requireMaterials = _GetRequireMaterials(costumeCardItemData, enchantCount);

                if(requireMaterials.Count > MAX_MATERIAL_COUNT)
                {
                    return enchantCount - 1;
                }
            }

            return maxEnchantCount;
        }

        /// <summary>
        /// Walks the steps, adding up gold and then materials, and returns the count before the
        /// first step the player cannot afford, with a floor of 1. Example: with 250 gold and steps
        /// costing 100 each, the totals 100 and 200 pass and 300 fails, so the result is 2.
        /// </summary>
        int _GetEnchantEnableCount(CostumeCardItemData costumeCardItemData, int enchantMaxCount)
        {
            int needGold = 0;
            int availableCount = 0;

            // The loop checks every level up to and including enchantMaxCount; when all are
            // affordable it ends and returns enchantMaxCount.
            for(int enchantCount = 1; enchantCount <= enchantMaxCount; enchantCount++)
            {
                var enchantInfo = _enchantInfoList[_currEnchantLevel + enchantCount - 1];
                needGold += enchantInfo.NeedGold;

                // Gold is checked before materials, so a step that fails either check stops the
                // walk.
                if(Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < needGold)
                {
                    availableCount = enchantCount - 1;
                    return (availableCount == 0) ? 1 : availableCount;
                }

                var requireMaterials = _GetRequireMaterials(costumeCardItemData, enchantCount);

                var enumerator = requireMaterials.GetEnumerator();
                while(enumerator.MoveNext())
                {
                    var itemID = enumerator.Current.Key;
                    var materialCount = enumerator.Current.Value;
                    var totalItemCount = Account.Instance.ItemContainer.GetItemTotalCount(itemID);

                    if(totalItemCount < materialCount)
                    {
                        availableCount = enchantCount - 1;
                        return (availableCount == 0) ? 1 : availableCount;
                    }
                }
            }

            // this is case : 그냥 다 강화해도 됨
            return enchantMaxCount;
        }

        void _ClickSlot(ButtonHandler p_button_handler)
        {
            // An index past the filled materials means the slot is empty, so the touch is ignored.
            if(p_button_handler.Index >= _material_id_list.Count)
            {
                return;
            }

            DeSelectAll();
            _listEnchantMaterialItem[p_button_handler.Index].Select();
            PParamData_One.Data_Item item = PParam.Instance.GetData_Item(_material_id_list[p_button_handler.Index]);

            if(item == null)
            {
                Logger.error("재료 아이템 ID가 유효하지 않습니다. ID : {0}", _material_id_list[p_button_handler.Index]);
                return;
            }

            // Builds an Item with only PParamID set so it can be passed to the detail popup.
            Item realItem = new Item(new Shared.ItemData { PParamID = item.ID, IsEquipped = false, EnchantLevel = 0, IsLock = false, BreakCount = 0, ItemStack = 0 });

            PotionDetailInfo wig_potion_info = SingletonMB<World>.Instance.getMainUI().CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo");
            wig_potion_info.SetPotionDetailInfo(realItem);
            wig_potion_info.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
        }

        /// <summary>
        /// Plus-button path: it uses the same empty-slot guard and only marks the slot, without
        /// opening details.
        /// </summary>
        void _ClickPlusButton(int p_button_index)
        {
            if(p_button_index >= _material_id_list.Count)
            {
                return;
            }

            DeSelectAll();
            _listEnchantMaterialItem[p_button_index].Select();
        }
    }
}
