/*
 * Lists the materials needed to promote into a given wing and judges whether the player can afford
 * the promotion. SetMaterials finds the promotion row whose result matches the given wing ID and
 * rebuilds one instantiated item slot per nonzero material. It sets _isEnalbePromotion false when
 * any owned material count or the gold falls short. Clear destroys the slots created here, and
 * GetIsEnablePromotion reports the last result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    namespace UI
    {
        // 날개탭에 지정된 날개를 승격으로 만들기 위해 필요한 재료 목록
        public class WigWingPromotionMaterialInfo : Widget
        {
            [SerializeField]
            private GameObject _promotionMark; // 승격 배지

            [SerializeField]
            private UIGrid _materialGrid;

            [SerializeField]
            private GameObject _materialSlotPrefab;

            // 승격 가능한 지
            public bool _isEnalbePromotion = false;

            // 재료 슬롯들
            private List<ItemSlot> _materialSlotList = new List<ItemSlot>();

            public WigWingPromotionMaterialInfo() : base(UpdateType.None)
            {

            }

            public void EnablePromotionMark(bool enable)
            {
                _promotionMark.SetActive(enable);
            }

            public bool GetIsEnablePromotion()
            {
                return _isEnalbePromotion;
            }

            // PPARAM02_Wing_Promotion
            // 승격 결과 아이템
            public void SetMaterials(int promotionResultWingID)
            {
                // 승격 정보
                PParam3.PParamData_One.Data_WingPromotion wingPromotionData 
                    = PParam.FindData<int, PParam3.PParamData_One.Data_WingPromotion>(PParam.Instance.GetAllData_WingPromotion(), (x) =>
                    {
                        // The match is on TranscendenceResultID, so the argument is the result
                        // wing's ID, not the source wing's.
                        return x.TranscendenceResultID == promotionResultWingID;
                    });

                if (wingPromotionData == null)
                {
                    // With no matching row, the old slots and the old flag are left unchanged.
                    return;
                }

                Clear();

                // The flag starts true and can only be lowered: by a short material in
                // _createMaterialSlot or by gold below. For example, NeedGold 5000 against 4000
                // owned gives false even with every material in stock.
                _isEnalbePromotion = true;

                if (wingPromotionData.NeedItemID_1 != 0)
                {
                    _createMaterialSlot(wingPromotionData.NeedItemID_1, wingPromotionData.NeedItemAmount_1);
                }

                if (wingPromotionData.NeedItemID_2 != 0)
                {
                    _createMaterialSlot(wingPromotionData.NeedItemID_2, wingPromotionData.NeedItemAmount_2);
                }

                if (wingPromotionData.NeedItemID_3 != 0)
                {
                    _createMaterialSlot(wingPromotionData.NeedItemID_3, wingPromotionData.NeedItemAmount_3);
                }

                if (wingPromotionData.NeedItemID_4 != 0)
                {
                    _createMaterialSlot(wingPromotionData.NeedItemID_4, wingPromotionData.NeedItemAmount_4);
                }

                _materialGrid.Reposition();

                if (wingPromotionData.NeedGold > Account.Instance.getCurrency(CurrencyType.Gold))
                {
                    _isEnalbePromotion = false;
                }
            }

            private void _createMaterialSlot(int itemID, int amount)
            {
                // Slots are fresh clones on each call, and Clear destroys the previous ones first,
                // so repeated calls do not pile up objects.
                GameObject clone = Instantiate(_materialSlotPrefab);
                if (clone == null)
                {
                    return;
                }

                clone.transform.SetParent(_materialGrid.transform);
                clone.transform.localPosition = Vector3.zero;
                clone.transform.localRotation = Quaternion.identity;
                // Set after SetParent so the clone sits at the grid origin at 0.7 scale until the
                // grid's Reposition lays it out.
                clone.transform.localScale = Vector3.one * 0.7f;

                ItemSlot itemSlot = clone.GetComponent<ItemSlot>();
                if (itemSlot == null)
                {
                    // A clone without an ItemSlot is destroyed, and its material is skipped
                    // without lowering _isEnalbePromotion.
                    DestroyImmediate(clone);
                    return;
                }

                itemSlot.SetInfo(itemID, amount);

                int currentMaterialCount = Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)itemID);
                itemSlot.SetCountCheckLabel(currentMaterialCount, amount, false, "FFFFFFFF", "FE5D5DFF");
                itemSlot.SetScaleAtCountLabel(1.4f);
                // The lambda captures this call's itemID and amount, so each slot opens the view
                // for its own material.
                itemSlot.SetCallbackWhenTouch((slot) =>
                {
                    ItemHelper.ShowSimpleView(CurrencyType.Item, itemID, amount, true, WinID.NONE, 955, null);
                });
                
                _materialSlotList.Add(itemSlot);

                // Owning 3 of a required 5 turns the flag off; the label above gets the same
                // counts for its coloring.
                if (currentMaterialCount < amount)
                {
                    _isEnalbePromotion = false;
                }
            }
            
            public void Clear()
            {
                for (int i = 0; i < _materialSlotList.Count; ++i)
                {
                    DestroyImmediate(_materialSlotList[i].gameObject);
                }

                _materialSlotList.Clear();
            }
        } 
    }
}
