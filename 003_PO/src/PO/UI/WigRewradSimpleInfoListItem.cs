/*
 * Formats one guide row: a floor label, the start floor and either an end floor or an open-ended
 * marker, next to the reward text.
 */
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.UI
{
    public class WigRewradSimpleInfoListItem : MonoBehaviour
    {
        [SerializeField]
        UILabel _label_FloorRange;

        [SerializeField]
        UILabel _label_RewardInfo;

        public void SetFloorRewardInfo(int startFloor, int endFloor, string rewardTxt)
        {
            string floorTxt = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_FLOOR_TEXT);
            string floorTxt_start = string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_FLOOR_VALUE), startFloor);

            string floorTxt_end = string.Empty;
            string floorRangeTxt = string.Empty;

            // A positive end gives "label start ~ end"; zero or less gives an open range. Example:
            // start 10 and end 0 yield the floor label, the formatted 10 and the "more than" text,
            // separated by spaces.
            if(0 < endFloor)
            {
                floorTxt_end = string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_FLOOR_VALUE), endFloor);
                floorRangeTxt = string.Format("{0} {1} ~ {2}", floorTxt, floorTxt_start, floorTxt_end);
            }
            else
            {
                floorTxt_end = StringTable.GetString(_ID_TextTable.T_PARTY_MORE_THAN_LEVEL);
                floorRangeTxt = string.Format("{0} {1} {2}", floorTxt, floorTxt_start, floorTxt_end);
            }

            _label_FloorRange.text = floorRangeTxt;
            _label_RewardInfo.text = rewardTxt;
        }
    }
}
