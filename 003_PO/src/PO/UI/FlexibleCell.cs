using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 슬라이드시 확대되는 셀
    /// </summary>
    public class FlexibleCell : ManagedMonoBehaviour
    {
        public int Handle { get; private set; }

        [SerializeField]
        private AnimationCurve ScaleUpCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);   // 오른쪽 이동시
        [SerializeField]
        private AnimationCurve ScaleDownCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f); // 왼쪽 이동시
        [SerializeField]
        private float _scaleChangeTime; // 스케일링 변경시 걸리는 시간

        public enum State
        {
            None,
            ScaleUp,    // 왼쪽으로 이동. 오른쪽에서 작은 셀이 하나 나옴. 네모에서 동그라미로
            ScaleDown,  // 오른쪽으로 이동. 왼쪽에서 작은 셀이 하나 나옴. 동그라미에서 네모로
        }

        public float MinWidth;
        public float MaxWidth;
        public float MinHeight;
        public float MaxHeight;
        protected float _width;
        protected float _height;
        private State _state = State.None;
        private float _scaleTimer = 0f;
        private float _preSize = 0f; // 이전 프레임의 사이즈
        protected bool _isChanged = false; // 이전 프레임의 사이즈가 지금 사이즈와 같으면 false -> 오동작 방지

        /// <summary>
        /// 최초 초기화 함수
        /// </summary>
        protected override void Start()
        {
            base.Start();

            _width = MinWidth;
            _height = MinHeight;
        }

        public FlexibleCell() : base(PO.UpdateType.Update)
        {

        }

        /// <summary>
        /// 셀의 확대,축소 연출 처리
        /// </summary>
        public override void update(float elapsed_time)
        {
            // _isChanged is true only on a frame in which the width moved since the frame before.
            if (_preSize == _width)
            {
                _isChanged = false;
            }
            else 
            {
                _preSize = _width;
                _isChanged = true;
            }

            // 스케일링이 변할 필요 없으면
            if (_state == State.None)
            {
                return;
            }

            // 연출 시간 체크
            if (_scaleChangeTime == 0f)
            {
                // A zero duration jumps straight to the end state and avoids dividing by zero.
                _scaleTimer = 1f;
            }
            else
            {
                _scaleTimer += elapsed_time / _scaleChangeTime;
            }

            // 오른쪽으로 이동하는 경우
            if (_state == State.ScaleUp)
            {
                _width = MinWidth + (MaxWidth - MinWidth) * ScaleUpCurve.Evaluate(_scaleTimer);
                _height = MinHeight + (MaxHeight - MinHeight) * ScaleUpCurve.Evaluate(_scaleTimer);
            }
            // 왼쪽으로 이동하는 경우
            else if (_state == State.ScaleDown)
            {
                _width = MaxWidth - (MaxWidth - MinWidth) * ScaleDownCurve.Evaluate(_scaleTimer);
                _height = MaxHeight - (MaxHeight - MinHeight) * ScaleDownCurve.Evaluate(_scaleTimer);
            }

            if (_scaleTimer >= 1f)
            {
                _state = State.None;
                _scaleTimer = 0f;
            }
        }

        /// <summary>
        /// 셀의 핸들을 설정 (인덱스 -1 이나 0 을 굳이 따로 처리하지 않고 Handle 변수만 확인하면 되니까)
        /// </summary>
        public void SetHandle(int handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// 셀 선택
        /// </summary>
        public virtual void Select()
        {
            _state = State.ScaleUp;
            // Starts the timer from the current width, so a reversal partway through continues
            // smoothly. MaxWidth must differ from MinWidth or this divides by zero.
            _scaleTimer = (_width - MinWidth) / (MaxWidth - MinWidth);
            // Resetting _preSize makes the next update report a change.
            _preSize = 0f;
        }

        /// <summary>
        /// 셀 선택 취소
        /// </summary>
        public virtual void DeSelect()
        {
            _state = State.ScaleDown;
            // This mirrors Select: a width halfway gives 0.5, so shrinking starts from the current
            // size.
            _scaleTimer = 1f - (_width - MinWidth) / (MaxWidth - MinWidth);
            _preSize = 0f;
        }

        /// <summary>
        /// 셀의 드래그를 사용할 수 있도록
        /// </summary>
        public void EnableDrag()
        {
            UIDragScrollView drag = GetComponent<UIDragScrollView>();
            if (drag != null)
            {
                drag.enabled = true;
            }
        }

        /// <summary>
        /// 셀의 드래그를 사용하지 않도록
        /// </summary>
        public void DisableDrag()
        {
            UIDragScrollView drag = GetComponent<UIDragScrollView>();
            if (drag != null)
            {
                drag.enabled = false;
            }
        }
    }
}
