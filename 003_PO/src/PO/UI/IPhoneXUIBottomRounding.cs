using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 아이폰X UI 라운딩 처리
    /// </summary>
    public class IPhoneXUIBottomRounding : MonoBehaviour
    {
        /// <summary>
        /// 로컬 포지션을 라운딩 처리할 오브젝트 정보 트랜스폼
        /// </summary>
        [SerializeField]
        private Transform _phone_info;

        /// <summary>
        /// UI라운딩으로 처리할 경험치 바
        /// </summary>
        [SerializeField]
        private UIWidget _exp_bar_widget;

        /// <summary>
        /// UI라운딩으로 처리할 경험치 텍스트
        /// </summary>
        [SerializeField]
        private UIWidget _exp_label_widget;

        /// <summary>
        /// 라운딩 적용 단위 수치
        /// </summary>
        const int ROUNDING_VALUE = 70;
        void Start()
        {
            if (Utility.IsIPhoneX())
            {
                _SetRounding();
            }
        }

        /// <summary>
        /// 라운딩 적용
        /// </summary>
        private void _SetRounding()
        {
            // Moves the phone info block right by ROUNDING_VALUE.
            _phone_info.SetLocalPositionX(_phone_info.localPosition.x + ROUNDING_VALUE);

            // The bar shrinks from both sides, since left goes up and right goes down by 70,
            // narrowing it by 140 in total.
            _exp_bar_widget.leftAnchor.absolute = _exp_bar_widget.leftAnchor.absolute + ROUNDING_VALUE;
            _exp_bar_widget.rightAnchor.absolute = _exp_bar_widget.rightAnchor.absolute - ROUNDING_VALUE;
            // ResetAndUpdateAnchors makes the new anchor offsets take effect at once.
            _exp_bar_widget.ResetAndUpdateAnchors();

            _exp_label_widget.leftAnchor.absolute = _exp_label_widget.leftAnchor.absolute + ROUNDING_VALUE;
            // The label has both anchors raised, so it moves right by 70 without changing width.
            _exp_label_widget.rightAnchor.absolute = _exp_label_widget.rightAnchor.absolute + ROUNDING_VALUE;
            _exp_label_widget.ResetAndUpdateAnchors();
        }
    }
}
