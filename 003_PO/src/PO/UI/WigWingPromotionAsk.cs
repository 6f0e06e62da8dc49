/*
 * Runs the wing promotion confirm popup. SetPromotionData looks up the source wing, its promotion
 * result and the promotion cost row, then fills the preview slot, two stat panels, up to four
 * material slots, the material source bar and the gold cost. Material slots come from a fixed pool
 * of scene objects that are reparented to the grid and tracked in _wingMaterialSlotList for Select
 * and DeSelectAll. The promote button forwards the wing ID and Hide to the static OnClickPromotion
 * hook, and every close path ends in Hide, which releases the escape listener registered by _show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigWingPromotionAsk : Widget, IEscapeKeyListener
        {
            // static
            public static Action<int> OnSelectMaterial;
            /// <summary>
            /// Static hooks shared by every instance. OnSelectMaterial is handed to each material
            /// slot at setup, and OnClickPromotion receives the wing ID plus Hide so the subscriber
            /// can close the popup.
            /// </summary>
            public static Action<int, Action> OnClickPromotion;

            // 필요 골드양
            [SerializeField]
            private UILabel _needGoldLabel;

            // 간단한 날개 슬롯
            [SerializeField]
            private WingSlot_Promotion _simpleWingSlot;

            // 날개 스텟정보
            [SerializeField]
            private List<WingPromotionStatInfo> _wingPromotionStatInfoList;

            // 날개 승격 재료 리스트
            [SerializeField]
            private List<GameObject> _promitionMaterial_list;
            // 날개 승격 재료 gruid
            [SerializeField]
            private UIGrid _materialGrid;

            // 스탯정보와 재료정보 table
            [SerializeField]
            private UITable _table;

            // 날개승격 버튼
            [SerializeField]
            private GameObject _promotionBtn;
            // 닫기 버튼
            [SerializeField]
            private GameObject _closeBtn;

            // 재료 획득처 bottom line
            [SerializeField]
            private WigMaterialGetManager _material_get_manager;

            // FX
            [SerializeField]
            private UIWidget _fx_anchor;
                  
            // ESC 리스너
            private EscapeListenerInfo _escapeInfo;

            // =================================================================
            // Value
            // =================================================================

            // 현재 승격할 날개 PParamID
            private int _wingPParamID;

            // 날개재료 슬롯 리스트
            private List<WingMaterialSlot> _wingMaterialSlotList = new List<WingMaterialSlot>();

            public WigWingPromotionAsk() : base(UpdateType.None)
            {

            }

            protected override void Awake()
            {
                base.Awake();

                ButtonHandler.Click(_promotionBtn, new ButtonHandler.listener((e) =>
                {
                    _onClickPromotionBtn();
                }));

                ButtonHandler.Click(_closeBtn, new ButtonHandler.listener((e) =>
                {
                    Hide();
                }));

                // SetPromotionData reads stat panels 0 and 1. Hide is reached here only when
                // exactly two panels are assigned; otherwise the object keeps its scene state
                // after Awake.
                if (_wingPromotionStatInfoList.Count != 2)
                {
                    return;
                }

                Hide();
            }

            // 윈도우 닫히면 닫는다.
            public override void OnCloseWindowDone()
            {
                base.OnCloseWindowDone();

                Hide();
            }

            public void OnTouchEscapeKey()
            {
                Hide();
            }

            private void _onClickPromotionBtn()
            {
                if (OnClickPromotion != null)
                {
                    // Hide is passed as a callback rather than called here, so the popup stays
                    // open until the subscriber invokes it.
                    OnClickPromotion(_wingPParamID, Hide);
                }
            }

            // 승격창 셋팅
            public void SetPromotionData(int wingPParamID, int level, List<WingStatInfo_Promotion> statList)
            {
                // _show runs before any lookup. If one of the returns below is taken, the popup is
                // visible with whatever its widgets showed last, and the slot list has already
                // been emptied by _clear.
                _clear();
                _show();

                _wingPParamID = wingPParamID;
                PParam3.PParamData_One.Data_WingInfo promotionSrcWingData = PParam.Instance.GetData_WingInfo(wingPParamID);
                if (promotionSrcWingData == null)
                {
                    return;
                }

                // A zero TranscendenceResultID ends setup here, before any widget is updated.
                if (promotionSrcWingData.TranscendenceResultID == 0)
                {
                    return;
                }


                PParam3.PParamData_One.Data_WingInfo promotionResultWingData = PParam.Instance.GetData_WingInfo(promotionSrcWingData.TranscendenceResultID);
                if (promotionResultWingData == null)
                {
                    return;
                }

                // The promotion cost row is looked up by the result wing's ID, not the source
                // wing's.
                PParam3.PParamData_One.Data_WingPromotion wingPromotionData = PParam.Instance.GetData_WingPromotion(promotionSrcWingData.TranscendenceResultID);
                if (wingPromotionData == null)
                {
                    return;
                }

                // 최고 레벨에 다다르면 레벨 표시 컬러를 흰색으로
                Color levelLabelColor = (level >= promotionSrcWingData.MaxLevel) ? Color.white : Utility.hexToColor("FE5D5DFF");

                // The preview shows the source wing's MaxLevel with the result wing's grade and
                // icon. The level text is white once level reaches MaxLevel (for example, 30 of
                // 30) and FE5D5DFF below it.
                _simpleWingSlot.SetData(promotionSrcWingData.MaxLevel, levelLabelColor, promotionResultWingData.Grade, promotionResultWingData.IconName);

                // Both panels get the same list; only the bool decides which side each panel
                // shows.
                _wingPromotionStatInfoList[0].SetStatList(statList, true);
                _wingPromotionStatInfoList[1].SetStatList(statList, false);

                // The table is laid out after both panels are filled, so its spacing follows their
                // new content.
                _table.Reposition();

                {
                    // 승격 재료 오브젝트 비활성화
                    int count = _promitionMaterial_list.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        _promitionMaterial_list[i].SetActive(false);
                    }
                }

                {
                    // Slot i takes material i, and a zero ID leaves that pooled object inactive.
                    // With only the first and third IDs set, objects 0 and 2 are shown. Index 3 is
                    // read only when the fourth ID is nonzero.
                    int index = 0;
                    _createWingMaterialSlot(wingPromotionData.NeedItemID_1, wingPromotionData.NeedItemAmount_1, index++);
                    _createWingMaterialSlot(wingPromotionData.NeedItemID_2, wingPromotionData.NeedItemAmount_2, index++);
                    _createWingMaterialSlot(wingPromotionData.NeedItemID_3, wingPromotionData.NeedItemAmount_3, index++);
                    _createWingMaterialSlot(wingPromotionData.NeedItemID_4, wingPromotionData.NeedItemAmount_4, index);
                }

                _materialGrid.Reposition();

                // Clears any selection left on the reused slot objects.
                DeSelectAll();

                // 재료 슬롯바 초기화
                {
                    // Collects the nonzero IDs in table order for the material source bar. With
                    // only the first and third set, the bar gets a two-item list.
                    List<int> materialList = new List<int>();
                    if (wingPromotionData.NeedItemID_1 != 0)
                    {
                        materialList.Add(wingPromotionData.NeedItemID_1);
                    }
                    if (wingPromotionData.NeedItemID_2 != 0)
                    {
                        materialList.Add(wingPromotionData.NeedItemID_2);
                    }
                    if (wingPromotionData.NeedItemID_3 != 0)
                    {
                        materialList.Add(wingPromotionData.NeedItemID_3);
                    }
                    if (wingPromotionData.NeedItemID_4 != 0)
                    {
                        materialList.Add(wingPromotionData.NeedItemID_4);
                    }

                    _material_get_manager.SetMaterialProperty(materialList);

                    // The deselect callback is attached only once per instance, so later setups
                    // keep the first one.
                    if (_material_get_manager.DeSelectCallback == null)
                    {
                        _material_get_manager.DeSelectCallback = DeSelectAll;
                    }
                }

                _needGoldLabel.text = wingPromotionData.NeedGold.ToString("N0", Utility.GetCultureInfo());
                // Gold is compared with >=, so owning exactly the needed amount shows white.
                if (Account.Instance.getCurrency(CurrencyType.Gold) >= wingPromotionData.NeedGold)
                {
                    _needGoldLabel.color = Color.white;
                }
                else
                {
                    _needGoldLabel.color = Utility.hexToColor("FE5D5D");
                }
            }

            // 날개 승격 재료 slot 생성
            private void _createWingMaterialSlot(int materialItemID, int amount, int index)
            {
                // Zero means no material in that position, and the slot object then stays inactive
                // from the loop above.
                if (materialItemID != 0)
                {
                    WingMaterialSlot wingMaterialSlot = _promitionMaterial_list[index].GetComponent<WingMaterialSlot>();
                    // OnSelectMaterial is read at this moment. Delegates are immutable, so
                    // subscribers added to the static hook later reach this slot only after the
                    // next setup.
                    wingMaterialSlot.SetMaterial((PParam3.PParamData_One._ID_Item)materialItemID, amount, OnSelectMaterial);
                    // SetParent keeps the world transform by default, which can change the local
                    // scale, so the scale is reset to one afterward.
                    wingMaterialSlot.transform.SetParent(_materialGrid.transform);
                    wingMaterialSlot.transform.localScale = Vector3.one;

                    _wingMaterialSlotList.Add(wingMaterialSlot);
                    _promitionMaterial_list[index].SetActive(true);
                }
            }

            // 변수 초기화
            private void _clear()
            {
                // Only drops the slot references. The pooled objects stay under the grid, and the
                // next setup reactivates them or leaves them hidden.
                _wingMaterialSlotList.Clear();
            }

            public void Select(int materialID)
            {
                // Selects every slot whose material ID matches and deselects the rest; an ID with
                // no slot deselects all.
                for (int i = 0; i < _wingMaterialSlotList.Count; ++i)
                {
                    if (_wingMaterialSlotList[i].GetMaterialItemID() == materialID)
                    {
                        _wingMaterialSlotList[i].Select();
                    }
                    else
                    {
                        _wingMaterialSlotList[i].Deselect();
                    }
                }
            }

            // 전체 선택 해제
            public void DeSelectAll()
            {
                for (int i = 0; i < _wingMaterialSlotList.Count; ++i)
                {
                    _wingMaterialSlotList[i].Deselect();
                }
            }

            public void EnablePromotionBtn(bool enable)
            {
                // Only restyles the button through Utility; the click handler registered in Awake
                // stays in place.
                Utility.SetColorAtButtonSpriteAndLabel(_promotionBtn, enable, true, "button_1_3", "button_1_2");
            }

            private void _show()
            {
                base.gameObject.SetActive(true);
                // Each _show registers a new listener and overwrites _escapeInfo, and Hide
                // releases the one stored last.
                _escapeInfo = World.Instance.EscapeManager.AddListner(this, EscapeType.CloseWindow);
            }

            public void Hide()
            {
                // Because of this guard, only the first close path (close button, escape key,
                // window close or promotion callback) deactivates, clears and releases the
                // listener.
                if (false == base.gameObject.activeSelf)
                {
                    return;
                }

                base.gameObject.SetActive(false);
                _clear();
                if (_escapeInfo != null)
                {
                    World.Instance.EscapeManager.Release(_escapeInfo);
                }
            }

        }
    }
}
