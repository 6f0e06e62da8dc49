/*
 * Shows the confirmation panel for one equipment growth step. It holds a preview slot for the
 * target item, one predicted-change row per growth attribute, and OK and Cancel buttons. Callers
 * store the target and resource pair with SetTargetRscItemInfo, fill the slot and rows, then call
 * Open. OK sends the growth request for the stored pair and then closes. Close is the shared
 * teardown for OK, Cancel and Escape: it hides the effect, destroys the rows, forgets both items
 * and releases the escape handle that Open stored. ShowResult is separate and only opens a result
 * message box.
 */
using PO.Logic;
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigGrowthAttributeEnchantResult : Widget, IEscapeKeyListener
    {
        #region [Private Serialize Field]
        [SerializeField]
        private Transform _targetItemSlotTr = null;

        [SerializeField]
        private UILabel _lblTargetItemName = null;
        #endregion

        #region [Private Member Field]
        /// <summary>
        /// Slot built by SetTargetItemSlot under _targetItemSlotTr; each call replaces it.
        /// </summary>
        private ItemSlot _targetItemSlot = null;

        [SerializeField]
        private GameObject _objButtonOK = null;

        [SerializeField]
        private GameObject _objButtonCancel = null;

        [SerializeField]
        private UILabel _lblGuideText = null;

        [SerializeField]
        private UIGrid _grid = null;

        /// <summary>
        /// Template for one change row. It is hidden in _Init and only cloned, and the clones are
        /// parented to _grid.
        /// </summary>
        [SerializeField]
        private GameObject _changeInfoPrefab = null;

        /// <summary>
        /// Target and resource items for the OK request. OK sends nothing unless both are set, and
        /// Close resets both to null.
        /// </summary>
        private Item _targetItem = null;

        private Item _rscItem = null;

        private GameObject _objBackFX;

        private Action _closeCallback;

        private Action _confirmCallback;

        /// <summary>
        /// Handle returned when Open registers this widget with the escape manager. Close releases
        /// it, and a second Open overwrites the stored handle.
        /// </summary>
        private EscapeListenerInfo _escapeInfo = null;
        #endregion

        public WigGrowthAttributeEnchantResult() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_objButtonOK, _OnTouchOKBtn);

            ButtonHandler.Click(_objButtonCancel, _OnTouchCancelBtn);

            _Init();
        }

        // 초기화
        void _Init()
        {
            // Work FX
            _objBackFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succession_Result", transform, GetComponentInChildren<UISprite>(), 0, -1);
            // The effect is created once under this widget and stays hidden until ActiveWorkEffect
            // is called. Close hides it again.
            _objBackFX.SetActive(false);

            // Hiding the template keeps it out of the visible rows; SetChangeInfo activates each
            // clone on its own.
            _changeInfoPrefab.SetActive(false);
        }

        /// <summary>
        /// 이펙트 표시
        /// </summary>
        public void ActiveWorkEffect()
        {
            _objBackFX.SetActive(true);
        }

        /// <summary>
        /// 변경 정보 삭제
        /// </summary>
        void _clearChangeInfo()
        {
            // Destroys every row SetChangeInfo added. SetChangeInfo only appends, so rows from
            // earlier openings would pile up without this.
            NGUITools.DestroyChildren(_grid.gameObject.transform);
        }

        /// <summary>
        /// 위젯 열기
        /// </summary>
        public void Open()
        {
            this.gameObject.SetActive(true);

            // Close releases the handle stored here, so the panel stops receiving Escape once it
            // is closed.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
        }

        /// <summary>
        /// 위젯 닫기
        /// </summary>
        public void Close()
        {
            // FX 오브젝트 비활성화
            _objBackFX.SetActive(false);

            // 위젯 종료
            this.gameObject.SetActive(false);

            // 변경 정보 삭제
            _clearChangeInfo();

            // 타켓 리소스 아이템 정보 초기화
            ClearTargetRscItemInfo();

            if (_closeCallback != null)
            {
                _closeCallback();
            }

            if (_confirmCallback != null)
            {
                _confirmCallback();
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        /// <summary>
        /// 아이템 슬롯
        /// </summary>
        /// <param name="targetItem"></param>
        public void SetTargetItemSlot(Item targetItem)
        {
            // A new slot is created under _targetItemSlotTr on every call; the earlier one is
            // removed first.
            NGUITools.DestroyChildren(_targetItemSlotTr);
            _targetItemSlot = ItemHelper.CreateItemSlot(_targetItemSlotTr, 0.8f);
            _targetItemSlot.SetInfo(targetItem.Idx, targetItem.SubGrade, targetItem.Data, targetItem.ItemStack, targetItem.EnchantLV, (int)targetItem.ExtraLevel, false, false);

            string strHexColor = string.Empty;

            // Grades 8 and 9 share one color; any other grade gets no color value.
            switch (_targetItemSlot.Grade)
            {
                case 8:
                    strHexColor = "fa355f";
                    break;
                case 9:
                    strHexColor = "fa355f";
                    break;
            }

            // Wraps the name in an NGUI color tag, where [-] ends the color.
            _lblTargetItemName.text = string.Format("[" + strHexColor + "]" + _targetItemSlot.GetName() + "[-]");

            // Lock, equipped and socket marks are applied after SetInfo, in the same order the
            // owning window uses when it redraws grid slots.
            _targetItemSlot.SetLock(targetItem.IsLock);
            _targetItemSlot.SetNowEquip(targetItem.IsEquipped());
            _targetItemSlot.SetSockets(targetItem);
        }

        #region [Event Handler]
        /// <summary>
        /// 성장 적용
        /// </summary>
        /// <param name="handler"></param>
        private void _OnTouchOKBtn(ButtonHandler handler)
        {
            // Both items come from SetTargetRscItemInfo. If either is missing, the tap does
            // nothing and the panel stays open.
            if (_targetItem == null || _rscItem == null)
            {
                return;
            }

            // Close runs right after the request is sent, without waiting for a reply, and it
            // clears both items.
            Logic.Items.Req_GrowthItem(_targetItem.Idx, _rscItem.Idx);

            Close();
        }

        /// <summary>
        /// 취소
        /// </summary>
        /// <param name="handler"></param>
        private void _OnTouchCancelBtn(ButtonHandler handler)
        {
            Close();
        }

        /// <summary>
        /// 변경 정보 셋팅
        /// </summary>
        /// <param name="targetData"></param>
        public void SetChangeInfo(List<GrowthAttributeData> targetData, int addExp)
        {
            // One row is added per attribute. An empty list adds no rows, but the grid is still
            // repositioned.
            foreach (GrowthAttributeData data in targetData)
            {
                GameObject changeInfo = GameObject.Instantiate(_changeInfoPrefab);
                changeInfo.SetActive(true);
                changeInfo.transform.parent = _grid.transform;
                changeInfo.transform.localScale = Vector3.one;
                changeInfo.transform.localPosition = Vector3.zero;

                // data and changeInfo are fresh on each iteration, so each callback fills its own
                // row even if it runs later.
                Logic.Items.PredictGrowthItemForExp(data, addExp, (next_Lv, next_exp, isMaximum) =>
                {
                    changeInfo.GetComponent<GrowthChangeInfo>().SetChangeInfo(data, next_Lv, next_exp, isMaximum);
                });
            }

            // Lays out the newly parented rows; rows from earlier calls stay until Close clears
            // them.
            _grid.Reposition();
        }
        #endregion

        /// <summary>
        /// 결과출력
        /// </summary>
        /// <param name="growthItemData"></param>
        public void ShowResult(ItemData growthItemData)
        {
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_TITLE_EQUIPMENT_GROWTH_01); 
            string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_EQUIPMENT_GROWTH_02);

            // The message box does not depend on this panel being open or on its stored items;
            // only growthItemData is passed on.
            MessageBoxItemGrowthResult messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemGrowthResult>(title, desc, eMessageBox.ItemGrowthResult);

            messageBox.SetChangeInfo(growthItemData);
        }

        /// <summary>
        /// 타겟, 리소스 아이템 정보 셋팅
        /// </summary>
        /// <param name="targetItem"></param>
        /// <param name="rscItem"></param>
        public void SetTargetRscItemInfo(Item targetItem, Item rscItem)
        {
            _targetItem = targetItem;

            _rscItem = rscItem;
        }

        /// <summary>
        /// 타겟, 리소스 아이템 정보 초기화
        /// </summary>
        public void ClearTargetRscItemInfo()
        {
            _targetItem = null;

            _rscItem = null;
        }

        #region Escape CallBack
        /// <summary>
        /// Escape acts like Cancel, so no request is sent.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            Close();
        }
        #endregion
    }
}
