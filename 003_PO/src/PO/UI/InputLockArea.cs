using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 이 클래스를 붙이고 어딘가를 누르면 클릭 이벤트가 통과하지 않는다.
    /// 오브젝트의 모양도 의미가 있다.
    /// 그 모양이 입력을 막는 모양의 기준이 된다.
    /// </summary>
    public class InputLockArea : MonoBehaviour
    {
        [SerializeField]
        private UIWidget _widget;

        /// <summary>
        /// The widget must be enabled, because its shape defines the area that blocks touches.
        /// </summary>
        private void Awake()
        {
            _widget.enabled = true;
        }
    }
}
