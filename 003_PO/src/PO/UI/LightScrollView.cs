/*
 * Keeps hideGameObjRoot active only while this object's world Y lies inside a band around the
 * parent UIPanel, so content scrolled out of view is deactivated. showGameObjRoot is simply
 * switched on at Start.
 */
using UnityEngine;

namespace PO.UI
{
    /// <summary> 스크롤뷰(UIScrollView) 경량화 버전. 재활용 되는 셀 사용 </summary>
    public class LightScrollView : ManagedMonoBehaviour
    {
        [SerializeField]
        private GameObject showGameObjRoot = null;
        [SerializeField]
        private GameObject hideGameObjRoot = null;

        [SerializeField]
        private float moreViewHeight = 0f;

        private float _limitTopPosY = 0f;
        private float _limitBotPosY = 0f;
        private float _prevPosY = 0f;
        [SerializeField]
        private UIPanel _panel = null;
        public LightScrollView() : base(PO.UpdateType.Update) { }

        protected override void Start()
        {
            base.Start();

            //base.Start(); 필수체크 Start있는 MonoBehaviour는 반드시 호출할것
            showGameObjRoot.SetActive(true);
            _check_moreViewHeight = moreViewHeight;
            CalculateSize();

        }

        /// <summary>
        /// The band is centred on the Y of the panel's parent. Its half-height is the panel's view
        /// height divided by Config.BaseScreenHeight and by 1.5, widened by moreViewHeight on the
        /// same scale. With a view height equal to BaseScreenHeight and no extra height, the band
        /// is ±0.667. If no panel is found, an error is logged and the limits keep their previous
        /// values.
        /// </summary>
        public void CalculateSize()
        {
            if (_panel == null)
            {
                _panel = GetComponentInParent<UIPanel>();
            }

            if (_panel == null)
            {
                Logger.error("부모계층에서 UIPanel을 찾지못했다.");
                return;
            }

            float fStandardPosY = _panel.transform.parent.position.y;
            float fPanelHalfHeight = (_panel.GetViewSize().y / Config.BaseScreenHeight) / 1.5f;
            float fMoreViewHeightAdj = moreViewHeight / Config.BaseScreenHeight;

            _limitTopPosY = fStandardPosY + fPanelHalfHeight + fMoreViewHeightAdj;
            _limitBotPosY = fStandardPosY - fPanelHalfHeight - fMoreViewHeightAdj;
        }

        float _check_moreViewHeight = 0f;
        public override void update(float elapsed_time)
        {
            // Changing moreViewHeight at runtime recomputes the band.
            if (_check_moreViewHeight != moreViewHeight)
            {
                _check_moreViewHeight = moreViewHeight;
                CalculateSize();
            }
            if (null != hideGameObjRoot)
            {
                float fCurPosY = this.transform.position.y;

                // Visibility is updated only when Y moves, and both limits are exclusive.
                if (_prevPosY != fCurPosY)
                {
                    _prevPosY = fCurPosY;

                    bool bCompare = this.transform.position.y < _limitTopPosY && this.transform.position.y > _limitBotPosY;
                    hideGameObjRoot.SetActive(bCompare);
                }
            }
        }
    }
}
