/*
 * Fills a fixed pool of pre-placed stat rows for the wing promotion screen. SetStatList picks the
 * title and hides every row. For each stat whose AddedStat matches the flag, it takes the first
 * hidden row and fills it through Utility. Finally it hides the whole panel if nothing matched and
 * repositions the grid.
 */
using System.Collections.Generic;
using PO;
using PParam3;
using ProtoBuf;
using UnityEngine;
namespace PO.UI {
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 날개 승급 화면의 능력치 정보가 표시되는 UI 클래스
/// </summary>
public class WingPromotionStatInfo : MonoBehaviour
{
    [SerializeField] UILabel _title;
    [SerializeField] UIGrid _statGrid; // 능력치 표시용 껍데기
    [SerializeField] List<WingStatItem> _statList; // 그리드에 붙일 표시용 텍스쳐

    /// <summary>
    /// 능력치 세팅 함수
    /// </summary>
    /// <param name="wingStatList">능력치 정보 리스트</param>
    /// <param name="addedStat">승급 통한 슬롯 개방 능력치인지 여부</param>
    public void SetStatList(List<WingStatInfo_Promotion> wingStatList, bool addedStat)
    {
        if (addedStat)
        {
            _title.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WING_STAT_ADD);
        }
        else
        {
            _title.text = StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_STAT_UPGRADE);  //수치 증가
        }
        
        //기존 보여주던 능력치 리스트 비우기
        for (int i = 0; i < _statList.Count; ++i)
        {
            _statList[i].gameObject.SetActive(false);
        }

        int statCount = 0;
        for (int i = 0; i < wingStatList.Count; ++i)
        {
            if (wingStatList[i].AddedStat == addedStat)
            {
                // Only matching entries reach this line, so all rows in one call share the same
                // icon: a lock for added stats and an up arrow otherwise.
                string frontImgName = wingStatList[i].AddedStat ? "icon_lock_4" : "icon_up";

                _addStat(wingStatList[i].StatType, wingStatList[i].Value, frontImgName);
                statCount++;
            }
        }

        if (statCount == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }

        _statGrid.Reposition();
    }

    void _addStat(PParamData_One._ID_StatInfo statType, int value, string frontImgName)
    {
        for (int i = 0; i < _statList.Count; ++i)
        {
            // This checks activeSelf rather than hierarchy state, so free rows are found even
            // while this panel is inactive. If every row is in use, the stat is dropped, though
            // statCount still counts it.
            if (_statList[i].gameObject.activeSelf == false)
            {
                _addStatItem(_statList[i], statType, value, frontImgName);
                _statList[i].gameObject.SetActive(true);
                return;
            }
        }
    }

    void _addStatItem(WingStatItem targetStatItem, PParamData_One._ID_StatInfo statType, int value, string frontImgName)
    {
        // Stats without table data return here without changing the row's text.
        if (PParam.Instance.GetData_StatInfo((int)statType) == null)
        {
            return;
        }

        string statName = string.Empty;
        string addValue = string.Empty;

        Utility.GetStatNameAndValueToString(statType, value, out statName, out addValue);

        targetStatItem.SetStat(statName, addValue, frontImgName);
    }
}
} //end namespace
