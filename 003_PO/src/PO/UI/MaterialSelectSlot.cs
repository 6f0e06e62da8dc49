/*
 * Shows one material item as a selectable list row. SetInfo builds a child item slot showing the
 * item's name and the account's total held amount, and keeps the item data for GetInfo. Each value
 * change of the checkbox toggle is reported to the single callback given to
 * SetChangeToggleCallback. CheckBoxUse shows or hides that toggle and clears it when hidden.
 */
using System;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class MaterialSelectSlot : MonoBehaviour
    {
        [SerializeField]
        private Transform _itemSlotTr;   //아이템 슬롯 들어갈 공간
        [SerializeField]
        private UILabel _name_label;    //아이템 이름 라벨
        [SerializeField]
        private UIToggle _toggle;

        public UIDragScrollView _dragScrollView;
        public Boolean CheckBoxUse
        {
            get { return _isCheckBoxUse; }
            set
            {
                _isCheckBoxUse = value;
                SetCheckBox();
            }
        }

        private PParamData_One.Data_Item _item = new PParamData_One.Data_Item();
        private Boolean _isCheckBoxUse;
        private Action _toggle_switch_callback;

        private void Awake()
        {
            // The value is reset before the change delegate is added, so this reset does not reach
            // the handler.
            _toggle.value = false;
            _toggle.onChange.Add(new EventDelegate(_changeToggle));
            // Replaces any inspector value with a newly added component on this object.
            _dragScrollView = gameObject.AddComponent<UIDragScrollView>();
        }
        //해당 데이터의 아이템 슬롯을 생성하여 위치, 텍스트 지정
        public void SetInfo(PParamData_One.Data_Item itemData)
        {
            // Each call adds another item slot under _itemSlotTr.
            ItemSlot slot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.5f);
            _item = itemData;
            // The count is the total of this item ID the account holds, drawn in white ("FFFFFF")
            // on the slot.
            Int32 count = Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(itemData.ID);

            slot.SetInfo(itemData, count, 0, 0, false);
            slot.SetCountLabel(count, "FFFFFF", true);
            slot.SetScaleAtCountLabel(2.5f);

            _name_label.text = slot.GetName();
        }



        /// <summary>
        /// 해당 아이템의 정보를 리턴합니다.
        /// </summary>
        /// <returns></returns>
        public PParamData_One.Data_Item GetInfo()
        {
            return _item;
        }

        public void SetCheckBox()
        {
            // Forcing false before hiding means a hidden checkbox never stays checked.
            if(!_isCheckBoxUse) _toggle.value = false;
            _toggle.gameObject.SetActive(_isCheckBoxUse);
        }

        private void _changeToggle()
        {
            // Toggle changes made before a callback is registered are simply ignored.
            if(_toggle_switch_callback != null)
                _toggle_switch_callback();
        }

        public void InitToggle()
        {
            // The second argument asks the toggle to notify listeners, so the registered callback
            // can run.
            _toggle.Set(false, true);
        }

        public void SetChangeToggleCallback(Action callback)
        {
            _toggle_switch_callback = callback;
        }
        public void OnShopBuyBtn(PParamData_One.Data_Item dataItem)
        {
            // Uses the passed item's ID, not the stored _item.
            Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item , dataItem.ID);
        }
    }
}
