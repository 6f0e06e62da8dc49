/*
 * Shows a confirmation panel for a jewel enchant. SetData trims a list of material and correction
 * item pairs, rebuilds both slot grids through _ClearGridAll and fills them; SetCostInfo lays out
 * the cost line and enables or disables the begin button. InitEnchantIndex and
 * SetCallbackBeforeEnchant store the item indices and a one-shot callback that _BeginEnchant uses,
 * after a jewel-box space check, before it sends Logic.Jewellery.ReqEnchantJewel. SetData
 * registers an escape-key listener that Close releases while it resets the stored state and hides
 * the panel. The cancel button, the escape key and the request's completion all end in Close.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigJewelEnchantConfirm : Widget, IEscapeKeyListener
    {
        [SerializeField] private UIGrid _grid;
        [SerializeField] private UIGrid _Correction_Grid;
        [SerializeField] private UIScrollView _scrollView;
        [SerializeField] private UIScrollView _Correction_ScrollView;
        [SerializeField] private UITexture _costIcon;
        [SerializeField] private UILabel _costLabel;
        [SerializeField] private UILabel _normal_Desc;
        [SerializeField] private UILabel _warn_Desc;
        [SerializeField] private UITable _table;
        [SerializeField] private GameObject _cancelButton;
        [SerializeField] private GameObject _beginButton;
        /// <summary>
        /// Parallel to the children of _grid; entry i shows the First item of pair i.
        /// </summary>
        private List<ItemSlot> material_Slots = new List<ItemSlot>();

        /// <summary>
        /// Parallel to the children of _Correction_Grid; entry i shows the Second item of pair i.
        /// </summary>
        private List<ItemSlot> correction_Slots = new List<ItemSlot>();

        private readonly int GRID_CENTER_X = -53;
        private readonly int GRID_TOPLEFT_X = -290;
        private Action _callbackBeforeEnchant = null;
        private ButtonHandler bhCancelEnchant = null;
        private ButtonHandler bhBeginEnchant = null;
        private EscapeListenerInfo _escapeInfo = null;
        /// <summary>
        /// The trimmed pair list that SetData builds; it is sent with the enchant request and
        /// emptied by Close.
        /// </summary>
        List<Shared.LongPair> _pairList = new List<Shared.LongPair>();
        /// <summary>
        /// The four indices are set by InitEnchantIndex, passed unchanged to ReqEnchantJewel and
        /// reset to Constants.INVALID_ITEM_IDX by Close.
        /// </summary>
        private long _targetIdx = 0;
        private long _leftIdx = 0;
        private long _rightIdx = 0;
        private long _ownerIdx = 0;
        public WigJewelEnchantConfirm() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The null checks keep a handler from being bound twice, since SetCostInfo can also
            // create the begin handler.
            if (bhCancelEnchant == null)
            {
                bhCancelEnchant = ButtonHandler.Click(_cancelButton, (bh) =>
                {
                    Close();
                });
            }
            if (bhBeginEnchant == null)
            {
                bhBeginEnchant = ButtonHandler.Click(_beginButton, (bh) =>
                {
                    _BeginEnchant();
                });
            }
        }

        public void InitEnchantIndex(long target, long leftIdx, long rightIdx, long ownerIdx)
        {
            _targetIdx = target;
            _leftIdx = leftIdx;
            _rightIdx = rightIdx;
            _ownerIdx = ownerIdx;
        }

        public void SetCallbackBeforeEnchant(Action callback)
        {
            _callbackBeforeEnchant = callback;
        }

        public void SetData(List<Shared.LongPair> pairList)
        {
            // Every SetData call registers a listener; Close and OnDisconnectedGameServer release
            // the one stored here.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
            // Replaces all slots with fresh empty ones first, so items from an earlier call do not
            // remain.
            _ClearGridAll();

            List<Shared.LongPair> temp = new List<Shared.LongPair>();
            // pairList must hold at least one entry, since element 0 is read without a check. If
            // the first Second is zero or negative, the whole list is kept as given. Otherwise
            // entries are copied up to the first Second equal to 0: for Second values 5, 7, 0, 3,
            // only the first two pairs are kept.
            if (pairList[0].Second <= 0)
            {
                temp = pairList;
            }
            else
            {
                for (int i = 0; i < pairList.Count; ++i)
                {
                    if (pairList[i].Second == 0)
                    {
                        break;
                    }
                    temp.Add(pairList[i]);
                }
            }
            _pairList.Clear();
            // When the first branch ran, _pairList is the caller's own list object, so the Clear
            // in Close also empties the caller's list.
            _pairList = temp;
            _SetConfirmUI(_pairList);
        }

        void _SetConfirmUI(List<Shared.LongPair> pairList)
        {
            // pairList may hold no more entries than the slots _ClearGridAll created, or
            // material_Slots[i] throws. An index not found in the item container leaves its slot
            // empty.
            for (int i = 0; i < pairList.Count; ++i)
            {
                Item tempItem = Account.Instance.ItemContainer.GetItemByIdx(pairList[i].First);
                if (tempItem != null)
                {
                    ItemSlot itemSlot = material_Slots[i];
                    var itemData = PParam.Instance.GetData_Item(tempItem.PParamID);
                    itemSlot.SetInfo(tempItem.Idx, tempItem.SubGrade, itemData, 1, tempItem.EnchantLV, (int)tempItem.ExtraLevel, false);
                    // tempItem and itemData are declared inside the loop, so each closure keeps
                    // its own item. Touching a slot first destroys any open PotionDetailInfo on
                    // the MIDDLE layer, so at most one detail popup from these slots exists, then
                    // opens a new one 5 depth units above this panel.
                    itemSlot.SetCallbackWhenTouch(s =>
                    {
                        var worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        if (worldMainUI != null)
                        {
                            worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE);
                            PotionDetailInfo potionInfo = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, GetComponent<UIPanel>().depth + 5);
                            if (potionInfo != null)
                            {
                                potionInfo.SetPotionSimpleInfo(itemData, tempItem.EnchantLV);
                                potionInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                                potionInfo.HideLockButtonObject(false);
                            }
                        }
                    });
                }
            }
            // Both grids are left-aligned at GRID_TOPLEFT_X with a top-left pivot before they are
            // repositioned.
            _grid.transform.SetLocalPositionX(GRID_TOPLEFT_X);
            _grid.pivot = UIWidget.Pivot.TopLeft;
            _grid.Reposition();

            // Same steps as the loop above, but for the Second index of each pair and the
            // correction slots.
            for (int i = 0; i < pairList.Count; ++i)
            {
                Item tempItem = Account.Instance.ItemContainer.GetItemByIdx(pairList[i].Second);
                if (tempItem != null)
                {
                    ItemSlot itemSlot = correction_Slots[i];
                    var itemData = PParam.Instance.GetData_Item(tempItem.PParamID);
                    itemSlot.SetInfo(tempItem.Idx, tempItem.SubGrade, itemData, 1, tempItem.EnchantLV, (int)tempItem.ExtraLevel, false);
                    itemSlot.SetCallbackWhenTouch(s =>
                    {
                        var worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        if (worldMainUI != null)
                        {
                            worldMainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE);
                            PotionDetailInfo potionInfo = worldMainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, GetComponent<UIPanel>().depth + 5);
                            if (potionInfo != null)
                            {
                                potionInfo.SetPotionSimpleInfo(itemData, tempItem.EnchantLV);
                                potionInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
                                potionInfo.HideLockButtonObject(false);
                            }
                        }
                    });
                }
            }
            _Correction_Grid.transform.SetLocalPositionX(GRID_TOPLEFT_X);
            _Correction_Grid.pivot = UIWidget.Pivot.TopLeft;
            _Correction_Grid.Reposition();
        }

        private void _BeginEnchant()
        {
            // Needs room for one more jewel. If the box is full, a message box is shown whose OK
            // button closes this panel, and no request is sent.
            if (!_CheckEnoughSpace(1))
            {
                var popup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_SHORTAGE_BAG_FULL_TITLE),
                    StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_FULLINVENTORY), eMessageBox.OK, "SndUI_Popup_01");
                popup.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    Close();
                });
                return;
            }
            if (_callbackBeforeEnchant != null)
            {
                _callbackBeforeEnchant();
                // Cleared after the call, so the callback runs at most once for each
                // SetCallbackBeforeEnchant.
                _callbackBeforeEnchant = null;
            }

            // Close runs only from the completion delegate, so the panel stays open until the
            // request reports back.
            Logic.Jewellery.ReqEnchantJewel(_targetIdx, _leftIdx, _rightIdx, _ownerIdx, _pairList, delegate ()
            {
                Close();
            });
        }

        /// <summary>
        /// Free space is JewelBoxSize minus the jewels held. With a size of 100, 99 held gives 1
        /// free, so a count of 1 passes; 100 held gives 0 free and fails.
        /// </summary>
        private bool _CheckEnoughSpace(int count)
        {
            var maxCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);
            var item = Singleton<Account>.Instance.ItemContainer.GetHaveJewelCount();
            if (maxCount - item < count)
            {
                return false;
            }
            return true;
        }

        public void SetCostInfo(CurrencyType cost_type, int cost_value, bool check_cost, bool isUnsafe)
        {
            // With the warning shown, the normal description moves up to y = -60 to make room;
            // otherwise it sits at y = -90 and the warning is hidden.
            if (_normal_Desc != null && _warn_Desc != null)
            {
                Vector3 pos = Vector3.zero;
                if (isUnsafe)
                {
                    pos.y = -60;
                }
                else
                {
                    pos.y = -90;
                }
                _normal_Desc.gameObject.transform.localPosition = pos;
                _warn_Desc.gameObject.SetActive(isUnsafe);
            }

            PParam3.PParamData_One.Data_CostTypeInfo type_info = CurrencyContainer.GetCostTypeInfo(cost_type);
            
            Texture tex = SingletonMB<ResourceManager>.Instance.GetIcon(type_info.Icon);

            // If no icon is found, the previous texture stays.
            if (tex != null)
                _costIcon.mainTexture = tex;

            // Formats with group separators from Utility.GetCultureInfo and no decimals.
            _costLabel.text = cost_value.ToString("N0", Utility.GetCultureInfo());

            // Makes sure the begin handler exists, in case Awake has not yet created it, because
            // IsEnabledWithColor is set below.
            if (bhBeginEnchant == null)
            {
                bhBeginEnchant = ButtonHandler.Click(_beginButton, (bh) =>
                {
                    _BeginEnchant();
                });
            }

            // When check_cost is false, the label colour and the button state are left as they
            // were.
            if (check_cost)
            {
                // With enough currency the label is white and the button enabled; otherwise the
                // label is red and the button disabled.
                if (Singleton<Account>.Instance.getCurrency(cost_type) >= cost_value)
                {
                    _costLabel.color = Utility.hexToColor("FFFFFF");
                    bhBeginEnchant.IsEnabledWithColor = true;
                }
                else
                {
                    _costLabel.color = Utility.hexToColor("FE5D5D");
                    bhBeginEnchant.IsEnabledWithColor = false;
                }
            }

            // Runs last so the table lays out again after the description has moved and the
            // warning has been shown or hidden.
            _table.Reposition();
        }

        void _ClearGridAll()
        {
            // Both grids get this many slots, which sets the most pairs SetData can display.
            int MAX_SLOT = Logic.Jewellery.GetMaxEnchantMaterialCount();

            if (_grid != null)
            {
                var list = _grid.GetChildList();
                material_Slots.Clear();
                for (int i = 0; i < list.Count; ++i)
                {
                    // DestroyImmediate removes the children at once, so the Reposition below sees
                    // only the new slots and not the old ones, whose removal would otherwise wait
                    // until the end of the frame.
                    DestroyImmediate(list[i].gameObject);
                }

                for (int i = 0; i < MAX_SLOT; ++i)
                {
                    ItemSlot slot = ItemHelper.CreateItemSlot(_grid.transform);
                    material_Slots.Add(slot);
                }

                _grid.Reposition();
            }

            if (_Correction_Grid != null)
            {
                var list = _Correction_Grid.GetChildList();
                correction_Slots.Clear();
                for (int i = 0; i < list.Count; ++i)
                {
                    DestroyImmediate(list[i].gameObject);
                }

                for (int i = 0; i < MAX_SLOT; ++i)
                {
                    ItemSlot slot = ItemHelper.CreateItemSlot(_Correction_Grid.transform);
                    correction_Slots.Add(slot);
                }

                _Correction_Grid.Reposition();
            }
        }

        public void OnReconnectedGameServer()
        {

        }

        /// <summary>
        /// Only the escape listener is released; the panel stays visible.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        public void Close()
        {
            // Clears the list and resets every index, so a later enchant needs fresh SetData and
            // InitEnchantIndex calls.
            _pairList.Clear();
            _targetIdx = Constants.INVALID_ITEM_IDX;
            _leftIdx = Constants.INVALID_ITEM_IDX;
            _rightIdx = Constants.INVALID_ITEM_IDX;
            _ownerIdx = Constants.INVALID_ITEM_IDX;

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
            gameObject.SetActive(false);
        }
    }
}
