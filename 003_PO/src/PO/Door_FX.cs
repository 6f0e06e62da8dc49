/*
 * Door shown as effects whose transparency fades. Init collects the linked model's materials that
 * expose _Color or _TintColor. Open and Close start a fade to alpha 0 or 1, which update advances
 * each tick, and the fade length is the base class's obstacle delay.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    /// <summary>
    /// Fx 형태의 기믹도어
    /// </summary>
    public class Door_FX : Door
    {
        #region Variables

        /// <summary>
        /// Maps each material to the color property found for it, with _Color preferred over
        /// _TintColor.
        /// </summary>
        private Dictionary<Material, string> _fxMaterialList = new Dictionary<Material, string>();
        private float _currAlpha = 1.0f;
        #endregion

        #region LifeCycle

        public override void Init(GameObject map_root)
        {
            base.Init(map_root);

            // 파티클의 경우 변수가 없다.
            var renderers = GetLinkedModelRoot().GetComponentsInChildren<Renderer>();
            // Renderer.materials returns this renderer's own material instances, so changing their
            // alpha leaves shared materials untouched.
            foreach (var renderer in renderers)
            {
                foreach (var mat in renderer.materials)
                {
                    if (mat.HasProperty("_Color"))
                    {
                        _fxMaterialList.Add(mat, "_Color");
                    }
                    else if (mat.HasProperty("_TintColor"))
                    {
                        _fxMaterialList.Add(mat, "_TintColor");
                    }
                }
            }
        }
        /// <summary>
        /// Remaining fade time in seconds; update fades only while it is above zero.
        /// </summary>
        private float _alphaBlendTimer = 0;
        private float _targetAlpha = 0;
        private float _lastAlpha = 0;

        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);

            if (_alphaBlendTimer > 0)
            {
                _alphaBlendTimer -= elapsed_time;
                // t is the remaining time, not a fraction of the duration, and Lerp clamps it to
                // 0..1. Example: with the 0.1 minimum and ticks of 0.05, alpha goes from 1 to
                // 0.05, then to 0 on the next tick, when the timer reaches zero.
                _currAlpha = Mathf.Lerp(_targetAlpha, _lastAlpha, _alphaBlendTimer);
                _ShaderAlphaTo(_currAlpha);
            }
        }
        #endregion

        #region Functions

        public override void Open()
        {
            base.Open();

            _TransitionFxAlpha(0f, GetOffDealyTime());
        }

        public override void Close()
        {
            base.Close();

            _TransitionFxAlpha(1f, GetOffDealyTime());
        }

        private void _TransitionFxAlpha(float value, float duration)
        {
            // A zero or negative delay still fades over 0.1 seconds.
            if (duration <= 0f)
                duration = 0.1f;

            _alphaBlendTimer = duration;
            _targetAlpha = value;
            // Starting from the current alpha lets a Close during an Open fade continue from where
            // it is instead of jumping.
            _lastAlpha = _currAlpha;
        }

        private void _ShaderAlphaTo(float value)
        {
            var enumerator = _fxMaterialList.GetEnumerator();
            while(enumerator.MoveNext())
            {
                var key = enumerator.Current.Key;
                var val = enumerator.Current.Value;

                var color = key.GetColor(val);
                key.SetColor(val, new Color(color.r, color.g, color.b, value));
            }
        }

        #endregion
    }
}
