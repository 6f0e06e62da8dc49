using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
/// <summary>
/// 날개 승급에 관련된 날개 슬롯을 표시하는 UI 클래스
/// </summary>
public class WingSlot_Promotion : MonoBehaviour
{
    [SerializeField] UISprite _slot;
    [SerializeField] UILabel _level;
    [SerializeField] UIUseResourceManagerTexture _wingTex;

    /// <summary>
    /// 해당 슬롯의 날개 데이터
    /// </summary>
    /// <param name="level">강화 레벨</param>
    /// <param name="levelColor">레벨 표시 색상</param>
    /// <param name="grade">날개 등급</param>
    /// <param name="iconName">날개 아이콘 이름</param>
    public void SetData(int level, Color levelColor, int grade, string iconName)
    {
        // The frame name comes from the grade, so grade 2 gives "window_slot_2".
        _slot.spriteName = string.Format("window_slot_{0}", grade);

        // String 300500 is formatted with the level as its first argument.
        string levelText = string.Format(StringTable.GetString(300500), level);

        _level.text = levelText;
        _level.color = levelColor;

        _wingTex.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
    }
}
} //end namespace
