/*
 * A material selection box that shows one toggle slot per item in a scrolling grid. SetItems fills
 * the grid, and the other methods read the grid's children at call time, so they see whatever
 * slots are there at that moment. GetSelectedItem returns the item of the first slot whose toggle
 * is on, SetRateInfo writes the rate label, and a single toggle-change callback can be passed to
 * every slot.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using PParam3;

namespace PO.UI
{
public class MessageBoxMaterialSelect : MessageBox
{
    [SerializeField] UIGrid _grid;
    [SerializeField] UIScrollView _scrollView;
    [SerializeField] UILabel _label_rate;

    Action _child_slot_toggle_change_callback;

    public void SetItems(List<PParamData_One.Data_Item> items)
    {
        foreach (PParamData_One.Data_Item item in items)
        {
            // For each item the slot prefab is loaded through ResourceManager and placed under the
            // grid at unit scale and zero position. Its drag component is tied to this scroll view
            // so dragging a slot scrolls the list.
            var slot = SingletonMB<PO.ResourceManager>.Instance.Load( "UI/Prefabs/UIPrefab_MaterialSelectSlot") as GameObject;
            slot.transform.parent = _grid.transform;
            slot.transform.localScale = new Vector3(1, 1, 1);
            slot.transform.localPosition = Vector3.zero;
            var materialSlot = slot.GetComponent<MaterialSelectSlot>();
            materialSlot._dragScrollView.scrollView = _scrollView;
            materialSlot.SetInfo(item);
        }
    }
    

    // 슬롯을 리턴합니다
    public List<MaterialSelectSlot> Get_MaterialSelectSlots()
    {
        List<MaterialSelectSlot> list = new List<MaterialSelectSlot>();

        // Follows UIGrid's child order. A child without a MaterialSelectSlot adds a null entry.
        foreach( Transform slot_transform in _grid.GetChildList() )
        {
            MaterialSelectSlot slot = slot_transform.GetComponent<MaterialSelectSlot>();
            list.Add(slot);
        }

        return list;
    }

    public PParamData_One.Data_Item GetSelectedItem()
    {
        foreach( Transform slot_transform in _grid.GetChildList() )
        {
            MaterialSelectSlot slot = slot_transform.GetComponent<MaterialSelectSlot>();

            // Checks slots in grid order and returns the first one whose child UIToggle is on.
            // Returns null when none is selected.
            if( slot.GetComponentInChildren<UIToggle>() != null && slot.GetComponentInChildren<UIToggle>().value == true )
            {
                return slot.GetInfo();
            }
        }
        return null;
    }

    // 확률 라벨에 보여줄 정보를 넣어줍니다
    public void SetRateInfo(float prevRate, float upRate=0)
    {
        // Only upRate is clamped to 0..100. With prevRate 12.5 and upRate 0 the label reads
        // "12.50%". With upRate 20 it reads "12.50% → 20.00%", and the second value is wrapped in
        // an NGUI color tag.
        upRate = Mathf.Clamp(upRate, 0, 100);
        double doulbe_prevRate = prevRate;
        double double_upRate = upRate;

        string output = (upRate <= 0) ? string.Format("{0:0.00}%", doulbe_prevRate) : string.Format("{0:0.00}% → [ED8D2A]{1:0.00}%[-]", doulbe_prevRate, double_upRate);
        _label_rate.text = output;
        
    }
    

    // 강화 재료는 Toggle 버튼을 변경시킵니다. 그 때 불릴 콜백을 설정할 수 있습니다.
    public void Set_Child_Slot_Toggle_Change_Callback( Action callback )
    {
        // Only slots already in the grid get the callback, so call this after SetItems.
        _child_slot_toggle_change_callback = callback;

        foreach (Transform slot_transform in _grid.GetChildList())
        {
            MaterialSelectSlot slot = slot_transform.GetComponent<MaterialSelectSlot>();
            if( slot != null )
            {
                slot.SetChangeToggleCallback(callback);
            }
        }
    }

    public void Close()
    {
        _CloseBoxDone();
    }
}
}
