using System;
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
/// <summary>
/// 날개 승급 UI에서 사용되는 재료 슬롯 클래스
/// </summary>
public class WingMaterialSlot : MonoBehaviour
{
    [SerializeField] UIUseResourceManagerTexture _icon;
    [SerializeField] UISprite _slot;
    [SerializeField] UILabel _amountLabel;
    [SerializeField] GameObject _plusBtn;
    [SerializeField] UISprite _selectImg;

    PParamData_One._ID_Item _materialID;
    int _needAmount;

    Action<int> _onSelectMaterialCallback; // 재료 클릭 시 호출될 함수

    void Awake()
    {
        ButtonHandler.Click(_icon.gameObject, e => _click()).UseOffset = false;

        // 부족 시 클릭하면 제작/구매창 활성화 등의 기능
        ButtonHandler.Click(_plusBtn.gameObject, e => _onClickMaterialLocate());
    }

    /// <summary>
    /// 재료 슬롯 선택 처리 함수
    /// </summary>
    public void Select()
    {
        _selectImg.enabled = true;
    }

    /// <summary>
    /// 재료 슬롯 선택 처리 함수
    /// </summary>
    public void Deselect()
    {
        _selectImg.enabled = false;
    }

    public int GetMaterialItemID()
    {
        return (int)_materialID;
    }

    /// <summary>
    /// 재료 정보 설정 함수
    /// </summary>
    /// <param name="itemID">재료 아이템 ID</param>
    /// <param name="needAmount">소비 필요수</param>
    /// <param name="callback">갯수존재 버튼 터치 시 호출될 함수</param>
    public void SetMaterial(PParamData_One._ID_Item itemID, int needAmount, Action<int> callback)
    {
        // Only the first callback is kept. Later SetMaterial calls with a different callback do
        // not replace it.
        if (_onSelectMaterialCallback == null)
        {
            _onSelectMaterialCallback = callback;
        }

        _materialID = itemID;

        PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)itemID);

        if (itemData != null)
        {
            // 재료 아이콘 설정
            Texture iconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(itemData.IconName);

            if (iconTexture != null)
            {
                _icon.mainTexture = iconTexture;
            }

            //재료 등급 설정
            if (_slot != null)
            {
                // The frame sprite follows the item grade, so grade 3 gives "window_slot_3". If
                // the item data is missing, both the frame and the icon keep their previous look.
                string sprite_name = string.Format("window_slot_{0}", itemData.Grade);
                _slot.spriteName = sprite_name;
            }
        }

        // 필요 제료량 설정
        _needAmount = needAmount;

        RefreshAmount(); // 보유량 갱신
    }

    /// <summary>
    /// 재료 갯수 UI 갱신 함수
    /// </summary>
    public void RefreshAmount()
    {
        // 보유한 재료수 확인
        int amount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_materialID);

        // 재료 보유 수 UI 갱신
        string color = amount >= _needAmount ? "FFFFFF" : "FE5D5D";

        // The NGUI color tag tints only the owned count. Owning 1200 of 1500 shows
        // "[FE5D5D]1,200[-]/1,500" in red. It turns white once the owned count reaches the needed
        // count.
        var cultureInfo = Utility.GetCultureInfo();
        _amountLabel.text = string.Format("[{0}]{1}[-]/{2}", color, amount.ToString("#,##0", cultureInfo), _needAmount.ToString("#,##0", cultureInfo));
    }

    void _click()
    {
        //전투중인경우는 툴팁밖에 못보게 한다.
        if (SingletonMB<World>.Instance.getMainUI() == null)
        {
            // Without a main UI, neither the tooltip nor the selection callback runs.
            return;
        }

        PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)_materialID);

        if (itemData == null)
        {
            return;
        }

        ItemHelper.ShowSimpleView(itemData);
        // Tapping the icon shows the tooltip and also fires the same callback as the plus button.
        _onClickMaterialLocate();
    }

    void _onClickMaterialLocate()
    {
        if (_onSelectMaterialCallback != null)
        {
            _onSelectMaterialCallback((int)_materialID);
        }
    }
}
}
