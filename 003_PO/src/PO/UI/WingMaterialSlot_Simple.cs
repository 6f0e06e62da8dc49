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
public class WingMaterialSlot_Simple : MonoBehaviour
{
    [SerializeField] UIUseResourceManagerTexture _icon;
    [SerializeField] UILabel _amountLabel;

    PParamData_One._ID_Item _materialID;
    int _needAmount;

    void Awake()
    {
        // The whole slot object is the click target, not only the icon.
        ButtonHandler.Click(gameObject, e => _click()).UseOffset = false;
    }

    /// <summary>
    /// 재료 정보 설정 함수
    /// </summary>
    /// <param name="itemID">재료 아이템 ID</param>
    /// <param name="needAmount">소비 필요수</param>
    public void SetMaterial(PParamData_One._ID_Item itemID, int needAmount)
    {
        // The icon reloads only when the ID changes. Passing the same ID again updates only the
        // needed count and the owned count.
        if (_materialID != itemID)
        {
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

        var cultureInfo = Utility.GetCultureInfo();
        // Same color rule as the full slot. The count is red while the owned amount is below the
        // needed amount.
        _amountLabel.text = string.Format("[{0}]{1}[-]/{2}", color, amount.ToString("#,##0", cultureInfo), _needAmount.ToString("#,##0", cultureInfo));
    }

    void _click()
    {
        //전투중인경우는 툴팁밖에 못보게 한다.
        if (SingletonMB<World>.Instance.getMainUI() == null)
        {
            return;
        }

        PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item((int)_materialID);

        if (itemData == null)
        {
            return;
        }

        // This slot only shows the tooltip. It has no selection callback.
        ItemHelper.ShowSimpleView(itemData);
    }
}
}
