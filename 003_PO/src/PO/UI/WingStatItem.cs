using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
/// <summary>
/// 날개 승급 베이스, 승급 결과 팝업에서 표시되는 능력치 표시용 UI 클래스
/// </summary>
public class WingStatItem : MonoBehaviour
{
    [SerializeField] UILabel _statName;
    [SerializeField] UILabel _statValue;
    [SerializeField] UISprite _compareImg;
    /// <summary>
    /// 능력치 세팅 함수
    /// </summary>
    /// <param name="statName">능력치 이름</param>
    /// <param name="statValue">적용치</param>
    /// <param name="frontIconName">앞에 표시할 아이콘 이름</param>
    public void SetStat(string statName, string statValue, string frontIconName)
    {
        _statName.text = statName;
        _statValue.text = statValue;

        // The compare icon is optional in some prefabs.
        if (_compareImg != null)
        {
            _compareImg.spriteName = frontIconName;
            // Icons differ in size, so the sprite is resized to its native size after each swap.
            _compareImg.MakePixelPerfect();
        }
    }
}
} //end namespace
