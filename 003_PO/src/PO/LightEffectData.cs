/*
 * Holds tuning values for a short light effect and turns a time value into size, colour and
 * intensity. Size and intensity are base values scaled by curves, which by default fall from 1 to
 * 0 as t goes from 0 to 1. Colour is either fixed at startColor or blended toward endColor.
 */
using UnityEngine;

namespace PO
{
    public class LightEffectData : MonoBehaviour
    {
        [SerializeField]
        private float time = 0.1f;

        [SerializeField]
        private float size = 1f;

        [SerializeField]
        private AnimationCurve sizeCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);

        [SerializeField]
        private Color startColor = Color.white;

        [SerializeField]
        private Color endColor = Color.white;

        [SerializeField]
        private float intensity = 1f;

        [SerializeField]
        private AnimationCurve intensityCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);

        [SerializeField]
        private bool lerpColor = false;

        public float Time
        {
            get
            {
                return time;
            }
        }

        /// <summary>
        /// t goes straight into the curve, so with the default curve a size of 2 gives 2 at t = 0
        /// and 0 at t = 1.
        /// </summary>
        public float getSize(float t)
        {
            return size * sizeCurve.Evaluate(t);
        }

        public Color getColor()
        {
            return startColor;
        }

        public Color getColor(float t)
        {
            if (lerpColor == true)
            {
                // Color.Lerp clamps t to 0..1, so t = 0.5 gives the midpoint and any t past 1
                // stays at endColor.
                return Color.Lerp(startColor, endColor, t);
            }
            else
            {
                return getColor();
            }
        }

        public float getIntensity(float t)
        {
            return intensity * intensityCurve.Evaluate(t);
        }
    }
}
