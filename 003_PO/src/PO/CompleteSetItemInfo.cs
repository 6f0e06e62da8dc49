using System.Collections.Generic;
using PO;
namespace PO
{
    /// <summary>
    /// Collects worn items that share one set option group, counting them, summing their grades and
    /// listing the set-bonus entries that apply.
    /// </summary>
    public class CompleteSetItemInfo
    {
        public int CompleteOptionGroup; //풀셋 그룹
        public int CompleteCount; //세트 개수
        public int TotalGrade; //풀셋 합산 등급값
        public float AverageGrade//풀셋 평균 등급
        {
            get
            {
                // An empty set averages 0 rather than dividing by zero; e.g. grades 3, 4 and 5
                // over three items give 4.0.
                if (CompleteCount == 0) return 0f;
                return (float)TotalGrade / CompleteCount;
            }
        }
        public List<PParam3.PParamData_One._ID_Item> CompleteItemIDList = new List<PParam3.PParamData_One._ID_Item>(); //완성된 세트 아이템 ID 리스트
        public List<int> optionGroupIndexList = new List<int>(); //기본 옵션 그룹 파람 index 리스트.
        public bool CheckAndPush(Item checkDestItem)
        {
            // A zero group marks an empty collector, so the first pushed item claims the group and
            // no bonus lookup runs for a single item.
            if (CompleteOptionGroup == 0)
            {
                CompleteOptionGroup = checkDestItem.Data.SetOptionGroup;
                CompleteCount = 1;
                TotalGrade = checkDestItem.Data.Grade;
                CompleteItemIDList.Add((PParam3.PParamData_One._ID_Item)checkDestItem.Data.ID);
                return true;
            }

            // Items of another group are rejected and leave every field unchanged.
            if (CompleteOptionGroup != checkDestItem.Data.SetOptionGroup) return false;
            CompleteCount++;
            TotalGrade += checkDestItem.Data.Grade;
            CompleteItemIDList.Add((PParam3.PParamData_One._ID_Item)checkDestItem.Data.ID);


            //베이스 팩에서 파생 옵션들은 등급을 가지고 있지 않아서 이 아래로는 검사해봤자 x
            PParam3.PParamData_One.Data_ItemSetOptionInfo data = PParam.FindData(PParam.Instance.GetAllData_ItemSetOptionInfo(), v => v.SetOptionGroup == CompleteOptionGroup && v.SetItemCount == CompleteCount);
            // One index is added per item from the second onward, so a set of three holds the
            // entries for counts two and three.
            optionGroupIndexList.Add(data.Index);

            return true;
        }
    }
}
