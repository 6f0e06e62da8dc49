using System;
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
/// <summary>
/// 날개 선택 UI에 표시되는 리스트 뷰의 슬롯 배치 정보
/// </summary>
public class WingSlotCellData : IReuseCellData
{
    int index;
    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// WingSlot reads IsSelected, not this property.
    /// </summary>
    public bool Selected
    {
        get;
        set;
    }

    public int WingPParamID;
    public bool IsSelected;
    public bool BattlePowerUpdateFlag; // 전투력 갱신이 필요할 때 true로 설정할 플래그
}
}
