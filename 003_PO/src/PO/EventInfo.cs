using PO;
using Shared;

namespace PO
{
    /// <summary>
    /// Identifies one event by its table type and per-user id.
    /// </summary>
    public class EventInfo
    {
        /// <summary>
        /// 이벤트 타입, PParam 정보
        /// </summary>
        public PParam3.PParamData_One.EventType EventType { get; set; }

        /// <summary>
        /// 이벤트 ID UserIndex
        /// 리셋되는 이벤트들의 경우 Userindex랑 PParamIndex가 다를 수 있음. 
        /// </summary>
        public int EventID { get; set; }
    }
}
