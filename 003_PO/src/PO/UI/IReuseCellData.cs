using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 셀의 모든 데이터는 이 클래스를 상속 받아서 관리
    /// </summary>
    [Serializable]
    public class IReuseCellData
    {
        /// <summary>
        /// The position of the data in the list, which is kept apart from the cell that happens to
        /// display it.
        /// </summary>
        public int Index { get; set; }

        public bool Selected { get; set; }
    }
}
