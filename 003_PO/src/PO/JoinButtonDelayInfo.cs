namespace PO
{
    /// <summary>
    /// 각 버튼들이 클릭됐을 때, 지연 입장의 타이머 계산.
    /// </summary>
    public class JoinButtonDelayInfo
    {
        /// <summary>
        /// Flag, duration, and callback for a join that is started after a delay.
        /// </summary>
        public bool isDelay;
        public float delay;
        public System.Action callback;
    }
}
