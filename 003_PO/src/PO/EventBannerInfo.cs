using PO;
using Shared;
using static PParam3.PParamData_One;

namespace PO
{
    /// <summary>
    /// Display state for one event banner.
    /// </summary>
    public class EventBannerInfo
    {
        public Data_EventBanner PParamData = null; //텍스트, 텍스쳐, 연결 이벤트 정보
        public float RemainShowTime = 0;
        /// <summary>
        /// A banner stays hidden while this is false, which is its initial state.
        /// </summary>
        public bool IsEnabled = false; //이벤트 배너 비활성화 처리
        public int ShopOpenIndex = 0; //UI쪽으로 가면서 상점 ID 추가됨
    }
}
