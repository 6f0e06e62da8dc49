/*
 * Builds a static guide of reward tiers for the infinity tower. All reward entries are merged into
 * one row per group id, each spanning its combined floor range. Each row is created from a prefab
 * under a grid with its range and description text, and the OK button closes the window.
 */
using static PParam3.PParamData_One;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigRewardSimpleInfo : MonoBehaviour
    {
        [SerializeField]
        GameObject _objBtnOK;

        [SerializeField]
        GameObject _gridObj;

        [SerializeField]
        GameObject _prefab_InfoFloorRange;








        /// <summary>
        /// Runs once when the object is first activated, so closing and reopening the window does
        /// not rebuild the rows.
        /// </summary>
        void Awake()
        {
            ButtonHandler.Click(_objBtnOK, _Close);


            List<GuideInfo> infoList = new List<GuideInfo>();

            var enumer = PParam.Instance.GetAllData_InfinityReward().GetEnumerator();
            while(enumer.MoveNext())
            {
                Data_InfinityReward rewardData = enumer.Current.Value;

                // GuideInfo is a class, so editing findInfo changes the entry stored in infoList
                // directly. Groups keep the order in which their first entry is enumerated.
                GuideInfo findInfo = infoList.Find(_v => { return _v.groupNumber == rewardData.GroupTxtID; });
                if(findInfo != null)
                {
                    // Keeps the smallest start stage seen for the group.
                    if(rewardData.StartStage < findInfo.startFloor)
                    {
                        findInfo.startFloor = rewardData.StartStage;
                    }

                    // Takes a larger end stage, and always takes an end stage of 0, which the list
                    // item shows as open-ended.
                    if (findInfo.endFloor < rewardData.EndStage ||
                        rewardData.EndStage == 0)
                    {
                        findInfo.endFloor = rewardData.EndStage;
                    }

                    // A later non-zero text id replaces an earlier one; zero ids never clear it.
                    if (rewardData.SimpleInfo_TxtID != 0)
                    {
                        findInfo.txtID = rewardData.SimpleInfo_TxtID;
                    }
                }
                else
                {
                    GuideInfo newInfo = new GuideInfo();

                    newInfo.groupNumber = rewardData.GroupTxtID;
                    newInfo.startFloor = rewardData.StartStage;
                    newInfo.endFloor = rewardData.EndStage;
                    newInfo.txtID = rewardData.SimpleInfo_TxtID;

                    infoList.Add(newInfo);
                }
            }

            for(int i = 0; i < infoList.Count; ++i)
            {
                GameObject clone = Instantiate<GameObject>(_prefab_InfoFloorRange);
                clone.transform.parent = _gridObj.transform;
                clone.transform.localScale = Vector3.one;
                clone.SetActive(true);

                WigRewradSimpleInfoListItem item = clone.GetComponent<WigRewradSimpleInfoListItem>();

                // Rows without a text id show a placeholder instead of a looked-up string.
                string rewardText = infoList[i].txtID != 0 ? StringTable.GetString(infoList[i].txtID) : "- - -";

                item.SetFloorRewardInfo(infoList[i].startFloor, infoList[i].endFloor, rewardText);
            }

            // Lays the grid out once, after all rows exist.
            _gridObj.GetComponent<UIGrid>().Reposition();

        }

        void _Close(ButtonHandler e)
        {
            this.gameObject.SetActive(false);
        }

        private class GuideInfo
        {
            public int groupNumber;
            public int startFloor;
            public int endFloor;
            public int txtID;
        }
    }
}
