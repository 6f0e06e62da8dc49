using System;
using Shared;
using static PParam3.PParamData_One;

namespace PO
{
    /// <summary>
    /// Progress and claim state for one cumulative-purchase reward event.
    /// </summary>
    public class PurchaseGoodsCumulateInfo
    {
        /// <summary>
        /// 이벤트 ID
        /// </summary>
        public int EventIndex { get; set; }

        /// <summary>
        /// 보상제한 타입
        /// </summary>
        public RewardLimitType RewardLimitType { get; set; }

        /// <summary>
        /// 만료될 이벤트 시간
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// 수령 카운트
        /// 보상 제한 타입이 반복일 경우 수령가능한 수를 만들고
        /// 보상 제한 타입이 1회성일 경우 -1값으로 세팅.
        /// </summary>
        public int GetCount { get; set; }

        /// <summary>
        /// 진행 수
        /// </summary>
        public int Progress { get; set; }
    }
}
