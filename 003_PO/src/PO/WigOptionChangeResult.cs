/*
 * Popup that shows a preview before a random option change and the outcome after it, in either the
 * all-change or the select-change layout. Open activates it and registers for escape; Close hides
 * it, clears its rows and releases that registration. SetPreview builds rows from the item's bonus
 * stats and binds the preview OK button to the matching server request. SetResult rebuilds rows
 * from the item as now held in the account's item container. In select mode the preview rows, the
 * OK button gating and the request all share _currSelectedItemOptionDataID.
 */
using Shared;
using System.Collections.Generic;
using PO.UI;
using PParam3;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO
{
    public class WigOptionChangeResult : PO.UI.Widget ,IEscapeKeyListener, IConnectListner
    {
        [SerializeField]
        private UILabel _lblTitle;
        [SerializeField]
        private UILabel _lblDesc;
        [SerializeField]
        private Transform _itemSlotTr;
        [SerializeField]
        private UILabel _lblItemName;
        PO.UI.ItemSlot _itemSlot;

        [SerializeField]
        private GameObject _objAllChangeInfo;
        [SerializeField]
        private GameObject _objSelectChangeInfo;
        
        [SerializeField]
        private UIGrid _allChangeStatInfoGrid;
        [SerializeField]
        private UIGrid _selectChangeStatInfoGrid;
        [SerializeField]
        private GameObject _objAllChangeArrow;
        [SerializeField]
        private GameObject _allChange_statInfoPrefab;
        [SerializeField]
        private GameObject _selectChange_statInfoPrefab;

        /// <summary>
        /// Option id chosen among the select-change rows. 0 means no choice. It is set by a row's
        /// tab callback and reset whenever the select rows are cleared, and both the OK button and
        /// the request need it above 0.
        /// </summary>
        private int _currSelectedItemOptionDataID = 0;

        [SerializeField]
        private GameObject _objPreviewOKBtn;
        [SerializeField]
        private GameObject _objPreviewCancelBtn;
        [SerializeField]
        private GameObject _objOKBtn;

        /// <summary>
        /// Created in _Init, shown by ActiveWorkEffect and hidden on Close.
        /// </summary>
        private GameObject _objBackFX;
        private EscapeListenerInfo _escapeInfo;

        public WigOptionChangeResult() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Cancel and result OK both just close. The preview OK button is bound separately on
            // each SetPreview.
            ButtonHandler.Click(_objPreviewCancelBtn, e => { Close(); });
            ButtonHandler.Click(_objOKBtn, e => { Close(); });
            _Init();
        }

        public void Open()
        {
            // Guarded so a repeated Open does not register a second escape listener.
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
                _escapeInfo = SingletonMB<PO.World>.Instance.EscapeManager.AddListner(this);
            }
        }

        public void Close()
        {
            if(_objBackFX != null)
            {
                _objBackFX.SetActive(false);
            }
            
            gameObject.SetActive(false);
            // Clear runs after deactivation, so the rows and the selection are gone before the
            // next Open.
            Clear();
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        public void Clear()
        {
            _objAllChangeInfo.SetActive(false);
            _objSelectChangeInfo.SetActive(false);
            // Leaves the preview buttons visible with OK enabled, since no select gating applies.
            _SetBtns(false,false);
            _ClearSelectChangeStatInfo();
            _ClearAllChangeStatInfo();
        }
        public void SetPreview(bool isSelect, Item registItem)
        {
            _lblTitle.text = StringTable.GetString(_ID_TextTable.T_POPUP_TITLE_RANDOM_OPTION_CHANGE_01);
            _lblItemName.text = string.Format("[" + Config.TxtGradeColors[registItem.Data.Grade - 1] + "]" + StringTable.GetString((int)PParam._Table_ID.Item, 0, registItem.PParamID) + "[-]");
            
            _itemSlot.SetInfo(registItem.Data,0, registItem.EnchantLV, registItem.ExtraLevel,false);
            _itemSlot.SetNowEquip(registItem.IsEquipped());
            _itemSlot.SetLock(registItem.IsLock);
            _itemSlot.SetSockets(registItem);
            _itemSlot.SetSelected(false);
            
            
            // Exactly one of the two layouts is shown.
            _objAllChangeInfo.SetActive(!isSelect);
            _objSelectChangeInfo.SetActive(isSelect);              
            if (isSelect)
            {
                _lblDesc.text = StringTable.GetString(_ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_03);
                // Clearing also zeroes the selection, so OK starts disabled until a row is picked.
                _ClearSelectChangeStatInfo();
                _SetSelectChangeStatInfo(registItem, true);

                ButtonHandler.Click(_objPreviewOKBtn, e =>
                {
                    // The handler captures this preview's item, so a later preview binds its own
                    // item instead.
                    if(_currSelectedItemOptionDataID > 0)
                    {
                        PO.Logic.Items.Req_ItemRandomOptionSelectChange(registItem.DBData.ItemIdx, _currSelectedItemOptionDataID);
                    }
                },true);
                // Disables the OK look while nothing is selected.
                _SetBtns(false, true);
            }
            else
            {
                _lblDesc.text = StringTable.GetString(_ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_01);
                _SetAllChangeStatInfo(registItem, true);
                _objAllChangeArrow.SetActive(true);
                // All-change needs no choice, so OK is usable right away.
                _SetBtns(false, false);

                ButtonHandler.Click(_objPreviewOKBtn, e =>
                {
                    PO.Logic.Items.Req_ItemRandomOptionAllChange(registItem.DBData.ItemIdx);
                }, true);
            }
        }

        public void SetResult(bool isSelect, ItemData itemData, ItemOptionData changeOptionData = null)
        {
            _lblTitle.text = StringTable.GetString(_ID_TextTable.T_POPUP_TITLE_RANDOM_OPTION_CHANGE_02);
            _lblDesc.text = StringTable.GetString(_ID_TextTable.T_POPUP_DESC_RANDOM_OPTION_CHANGE_02);
            _SetBtns(true);

            if (isSelect)
            {
                _objSelectChangeInfo.SetActive(true);
                _objAllChangeInfo.SetActive(false);
                _ClearSelectChangeStatInfo();

                var optionData = PParam.Instance.GetData_ItemOption(changeOptionData.PParamID);
                // The item is looked up again by index so the rows reflect its options after the
                // change, not the preview's copy.
                var registItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemData.ItemIdx);
                _SetSelectChangeStatInfo(registItem, false,changeOptionData);
          
            }
            else
            {
                _objSelectChangeInfo.SetActive(false);
                _objAllChangeInfo.SetActive(true);
                var registItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemData.ItemIdx);
                _ClearAllChangeStatInfo();
                _SetAllChangeStatInfo(registItem, false);
                _objAllChangeArrow.SetActive(false);
            }
        }

        public void ActiveWorkEffect()
        {
            _objBackFX.SetActive(true);
        }

        private void _Init()
        {
            Clear();
            _itemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
            _objBackFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_OptionChange_Result", this.transform, GetComponentInChildren<UISprite>(),0,-1);
            _objBackFX.SetActive(false);
        }

        private void _SetBtns(bool isResult, bool isSelect = false)
        {
            _objOKBtn.SetActive(isResult);
            _objPreviewOKBtn.SetActive(!isResult);
            _objPreviewCancelBtn.SetActive(!isResult);

            var btn = _objPreviewOKBtn.GetComponent<ButtonHandler>();
            // In select mode OK is enabled only once an option is chosen; otherwise it is always
            // enabled. For example, _SetBtns(false, true) with selection 0 shows OK disabled.
            var active = isSelect ?  _currSelectedItemOptionDataID > 0 : true;
            if (btn != null)
            {
                btn.IsEnabledWithColor = active;
            }
        }

        /// <summary>
        /// The preview adds one tab row per bonus stat, each tied to the item option whose table
        /// AdaptStat matches that stat. The result adds a single row for the changed option's stat
        /// and shows it in the active state.
        /// </summary>
        private void _SetSelectChangeStatInfo(Item registItem, bool isPreview, ItemOptionData changedOptionData =null)
        {
            if (isPreview)
            {
                foreach (var statInfo in registItem.GetBonusStatInfoList())
                {
                    var preview = GameObject.Instantiate(_selectChange_statInfoPrefab, _selectChangeStatInfoGrid.transform);
                    preview.SetActive(true);
                    preview.GetComponent<OptionChangeStatInfo>().SetSelectChangeInfo(statInfo._type, statInfo._value, true);
                    // Takes the first stored option whose table entry adapts this stat type; its
                    // id is what a later request would send.
                    var option = registItem.DBData.itemOptionDataList.Find(x => { return PParam.Instance.GetData_ItemOption(x.PParamID).AdaptStat == (int)statInfo._type; });
                    preview.GetComponent<OptionChangeStatInfo>().ItemOptionDataID = option.PParamID;
                    ButtonHandler handler = preview.GetComponent<ButtonHandler>();
                    handler.UseTab(isOn =>
                    {
                        // Picking a row records its option id and reenables OK through _SetBtns.
                        var currInfo = handler.GetComponentInParent<OptionChangeStatInfo>();
                        currInfo.SetStatSelected(isOn);
                        if (isOn)
                        {
                            _currSelectedItemOptionDataID = currInfo.ItemOptionDataID;
                            _SetBtns(false,true);
                        }
                    }, "SpriteDecoActive", "LabelButton");
                }
                
            }
            else
            {
                var paramData = PParam.Instance.GetData_ItemOption(changedOptionData.PParamID);
                var statInfo = registItem.GetBonusStatInfoList().Find(x => (int)x._type == paramData.AdaptStat);
                var result = GameObject.Instantiate(_selectChange_statInfoPrefab, _selectChangeStatInfoGrid.transform);
                result.SetActive(true);
                result.GetComponent<OptionChangeStatInfo>().SetSelectChangeInfo(statInfo._type, statInfo._value,false);
                result.GetComponent<PO.UI.ButtonHandler>().UseTab(null, "SpriteDecoActive", "LabelButton");
                result.GetComponent<ButtonHandler>().SetActiveDecoState(true);
            }
            _selectChangeStatInfoGrid.Reposition();
        }

        /// <summary>
        /// Walks backwards and uses DestroyImmediate so old rows are gone before new ones are added
        /// and Reposition runs in the same frame.
        /// </summary>
        private void _ClearSelectChangeStatInfo()
        {
            _currSelectedItemOptionDataID = 0;
            List<Transform> childs = _selectChangeStatInfoGrid.GetChildList();
            for (int i = childs.Count - 1; i >= 0; i--)
            {
                Transform cell = childs[i];
                childs.Remove(cell);

                DestroyImmediate(cell.gameObject);
            }
        }

        /// <summary>
        /// Builds one row per current bonus stat; isPreview tells each row whether it shows the
        /// before or after state.
        /// </summary>
        private void _SetAllChangeStatInfo(Item registItem, bool isPreview)
        {
            foreach (var statInfo in registItem.GetBonusStatInfoList())
            {
                var preview = GameObject.Instantiate(_allChange_statInfoPrefab, _allChangeStatInfoGrid.transform);
                preview.SetActive(true);
                preview.GetComponent<OptionChangeStatInfo>().SetAllChangeInfo(statInfo._type, statInfo._value,isPreview);
            }
            _allChangeStatInfoGrid.Reposition();
        }

        private void _ClearAllChangeStatInfo()
        {
            List<Transform> childs = _allChangeStatInfoGrid.GetChildList();
            for (int i = childs.Count - 1; i >= 0; i--)
            {
                Transform cell = childs[i];
                childs.Remove(cell);

                DestroyImmediate(cell.gameObject);
            }
        }

        public void OnTouchEscapeKey()
        {
               
        }

        public void OnReconnectedGameServer()
        {
            
        }

        public void OnDisconnectedGameServer()
        {
        
        }
    }
}
