using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Data for one reused party list cell. Index ties it to its slot.
    /// </summary>
    public class PartyListCellData : IReuseCellData
    {
        /// <summary>
        /// 칸 정보인덱스
        /// </summary>
        int index = 0;
        public int Index
        {
            get
            {
                return index;
            }

            set
            {
                index = value;
            }
        }

        /// <summary>
        /// 선택 되었는가
        /// </summary>
        public bool Selected
        {
            get;
            set;
        }

        public long refHeroIdx = 0;

        //파티리스트 아이템을 눌렀을때 해당 영웅이 보유하고 있는 파티일 경우 보유하고 있는 파티정보를, 때문에 파티인덱스를 가지고 있어야함.
        public int refPartyId;

        public PartyData.QuickMsgType type;
    }

}
