/*
 * Sets a UI line widget's height, either at once or, when tweening is on, by easing from zero
 * toward the target in the per-frame update. The widget is fetched lazily, so SetLineHeight works
 * even if called before Awake.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class MainMenuLineItem : ManagedMonoBehaviour
    {
        private UIWidget _widget = null;
        private bool _useTween = false;
        private float _elapsed_value = 0;
        private int _targetHeight = 0;

        public MainMenuLineItem()
            : base(PO.UpdateType.Update)
        { }

        private void Awake()
        {
            _InitWidget();
        }

        public void SetLineHeight(int height)
        {
            if (_widget == null)
                _InitWidget();
            // A height of zero or below disables the widget.
            _widget.enabled = height > 0;

            if (_useTween == true)
            {
                _widget.height = 0;

                _elapsed_value = 0;
                _targetHeight = height;
            }
            else
            {
                _widget.height = height;
            }
        }

        public override void update(float elapsed_time)
        {
            if (_useTween == false)
                return;

            if (_elapsed_value != _targetHeight)
            {
                // Each frame closes 10 × elapsed_time of the remaining gap. For example, with a
                // target of 100, starting at 0 and a frame of 0.016 s, the height becomes 16, then
                // 16 + 84 × 0.16 ≈ 29.4, and so on. Overshoot is clamped to the target.
                _elapsed_value += (_targetHeight - _elapsed_value) * 10 * elapsed_time;
                if (_elapsed_value > _targetHeight)
                    _elapsed_value = _targetHeight;

                _widget.height = Mathf.RoundToInt(_elapsed_value);
            }
        }

        private void _InitWidget()
        {
            _widget = GetComponent<UIWidget>();
            _useTween = false;
        }
    }
}
