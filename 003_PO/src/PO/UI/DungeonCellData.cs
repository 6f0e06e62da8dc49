/*
 * Plain data for one dungeon cell in a reusable grid. Index and Selected read and write the index
 * and selected fields, so both names of the selection change the same value.
 */
using PParam3;

namespace PO.UI
{
    /// <summary>
    /// 던전 셀 하나의 정보를 담은 클래스.
    /// </summary>
    public class DungeonCellData : IReuseCellData
    {
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public int displayIndex = 0;
        public bool selected = false;
        public PParamData_One._ID_DungeonInfo dungeonPParamID;
        public int remainEnterCount;

        private int index = 0;
    }
}
