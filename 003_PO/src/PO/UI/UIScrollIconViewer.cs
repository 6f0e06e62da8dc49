/*
 * Each frame, shows or hides two scroll indicator sprites depending on where the scroll view's
 * content sits inside the panel's clip region. If the content fits within the clip along the
 * chosen axis, both are hidden. Otherwise a position from 0 (start) to 1 (end) is computed from
 * how much content is hidden on each side. Near the start only the down icon shows, near the end
 * only the up icon, and in between both.
 */
using UnityEngine;

namespace PO.UI
{
    public class UIScrollIconViewer : ManagedMonoBehaviour
    {
        public enum Direction
        {
            Horizontal = 0,
            Vertical = 1,
        }

        [SerializeField] Direction _scrollDirection;

        [SerializeField] UISprite _spriteScrollUp;
        [SerializeField] UISprite _spriteScrollDown;
        [SerializeField] UIPanel panel;
        [SerializeField] UIReuseScrollView scrollView;

        /// <summary>
        /// Tolerance at each end. With 0.005, a position of 0.005 or less counts as the start and
        /// 0.995 or more counts as the end.
        /// </summary>
        [SerializeField] float _borderGap = 0.005f;

        #region MonoB
        public UIScrollIconViewer() : base(UpdateType.Update)
        {
        }
        #endregion

        #region UpdateType.Update
        public override void update(float elapsed_time)
        {
            if (panel == null || scrollView == null)
                return;

            if (_scrollDirection == Direction.Horizontal)
            {
                if (scrollView.bounds.size.x <= panel.finalClipRegion.z)
                {
                    _SetEnableScrollIcon(false, false);
                    return;
                }
            }
            if (_scrollDirection == Direction.Vertical)
            {
                if (scrollView.bounds.size.y <= panel.finalClipRegion.w)
                {
                    _SetEnableScrollIcon(false, false);
                    return;
                }
            }

            Bounds b = scrollView.bounds;
            Vector2 bMin = b.min;
            Vector2 bMax = b.max;

            float per = 0f;
            if (_scrollDirection == Direction.Horizontal && bMax.x > bMin.x)
            {
                Vector4 clip = panel.finalClipRegion;
                float hx = clip.z * 0.5f;

                if (panel.clipping == UIDrawCall.Clipping.SoftClip)
                    hx -= panel.clipSoftness.x;

                // lx is the content hidden past the left edge and lz the content hidden past the
                // right edge. Example: clip centre 0, width 200 (hx 100), content from -100 to
                // 300. Then lx = 0 and lz = 200, giving w = 400, lx 0 and lz 0.5, so per is 0 and
                // the view is at the start.
                float lx = (clip.x - hx) - b.min.x;
                float lz = (b.max.x - hx) - clip.x;

                float w = bMax.x - bMin.x;

                lx = Mathf.Clamp01(lx / w);
                lz = Mathf.Clamp01(lz / w);

                float lxz = lx + lz;
                // When almost nothing is hidden on either side, the position is taken as 0 to
                // avoid dividing by a near-zero sum.
                per = lxz > 0.001f ? lx / lxz : 0f;
            }
            if (_scrollDirection == Direction.Vertical && bMax.y > bMin.y)
            {
                Vector4 clip = panel.finalClipRegion;
                float hy = clip.w * 0.5f;

                if (panel.clipping == UIDrawCall.Clipping.SoftClip)
                    hy -= panel.clipSoftness.y;

                float ly = (clip.y - hy) - bMin.y;
                float lw = (bMax.y - hy) - clip.y;

                float h = bMax.y - bMin.y;
                ly = Mathf.Clamp01(ly / h);
                lw = Mathf.Clamp01(lw / h);

                float lyw = ly + lw;
                // The vertical value is inverted, so 0 means the top. Content hidden only below
                // gives lw 0 and per = 1 - ly/ly = 0.
                per = lyw > 0.001f ? 1f - ly / lyw : 0f;
            }

            if (per <= _borderGap)
            {
                // At the start, only the down icon is enabled.
                _SetEnableScrollIcon(false, true);
                return;
            }
            if (1f - _borderGap <= per)
            {
                _SetEnableScrollIcon(true, false);
                return;
            }

            _SetEnableScrollIcon(true, true);
        }

        void _SetEnableScrollIcon(bool enableUpIcon, bool enableDownIcon)
        {
            if (_spriteScrollUp != null)
                _spriteScrollUp.enabled = enableUpIcon;
            if (_spriteScrollDown != null)
                _spriteScrollDown.enabled = enableDownIcon;
        }
        #endregion
    }
}
