/*
 * Serializable colour grading settings grouped into tonemapping, basic adjustments, a channel
 * mixer and a set of curves, each with its own Reset. Lobby and in-game presets are built on the
 * common Reset. ColorGradingCurve wraps an AnimationCurve and returns a fallback value when the
 * curve is empty. For looping curves it keeps a cached copy padded with wrap-around keys, so
 * evaluation near either end blends into the other. That cache is not serialized and must be
 * rebuilt with Cache whenever the keys or range change, before a looping curve with two or more
 * keys is evaluated.
 */
using System;
using UnityEngine;

namespace PO
{

    [Serializable]
    public class ColorGrading : PoPostFxModel
    {
        [Serializable]
        public sealed class ColorGradingCurve
        {
            [HideInInspector]
            public AnimationCurve curve;

            [SerializeField]
            [HideInInspector]
            private bool m_Loop;

            [SerializeField]
            [HideInInspector]
            private float m_ZeroValue;

            [SerializeField]
            [HideInInspector]
            private float m_Range;

            /// <summary>
            /// Not serialized; it stays null until Cache builds it for a looping curve with at
            /// least two keys.
            /// </summary>
            AnimationCurve m_InternalLoopingCurve;

            /// <summary>
            /// m_Range is the length (magnitude) of bounds: the (0, 1) bounds used by Reset give 1,
            /// and (2, 5) would give about 5.39.
            /// </summary>
            public ColorGradingCurve(AnimationCurve curve, float zeroValue, bool loop, Vector2 bounds)
            {
                this.curve = curve;
                m_ZeroValue = zeroValue;
                m_Loop = loop;
                m_Range = bounds.magnitude;
            }

            // Call this function every time the parent range changes.
            public void Cache()
            {
                // Non-looping curves are evaluated directly and need no cache.
                if (!m_Loop)
                    return;

                var length = curve.length;

                // With fewer than two keys Evaluate never reads the cache, so nothing is built.
                if (length < 2)
                    return;

                if (m_InternalLoopingCurve == null)
                    m_InternalLoopingCurve = new AnimationCurve();

                // Create fake keyframes for looping curves
                var first = curve[length - 1];
                first.time -= m_Range;
                var last = curve[0];
                last.time += m_Range;

                // Assigning keys replaces whatever an earlier Cache call added, so repeated calls
                // do not pile up wrap keys.
                m_InternalLoopingCurve.keys = curve.keys;
                m_InternalLoopingCurve.AddKey(first);
                m_InternalLoopingCurve.AddKey(last);
            }

            public float Evaluate(float t)
            {
                // An empty curve returns the fallback value, for example 0.5 for the hue and
                // saturation curves set by Reset.
                if (curve.length == 0)
                    return m_ZeroValue;

                if (!m_Loop || curve.length == 1)
                    return curve.Evaluate(t);

                // Inputs near either end of the key range fall between a real key and a wrap key,
                // so t near 0 blends toward the value at the last key.
                return m_InternalLoopingCurve.Evaluate(t);
            }
        }

        [Serializable]
        public struct TonemappingSettings
        {
            [Range(-0.1f, 0.1f)]
            public float neutralBlackIn;

            [Range(1f, 20f)]
            public float neutralWhiteIn;

            [Range(-0.09f, 0.1f)]
            public float neutralBlackOut;

            [Range(1f, 19f)]
            public float neutralWhiteOut;

            [Range(0.1f, 20f)]
            public float neutralWhiteLevel;

            [Range(1f, 10f)]
            public float neutralWhiteClip;

            /// <summary>
            /// Tonemapping defaults; each lies inside its Range attribute, and neutralWhiteLevel
            /// sits at the top of its range.
            /// </summary>
            public void Reset()
            {
                neutralBlackIn = 0.039f;
                neutralWhiteIn = 17.56f;
                neutralBlackOut = -0.0184f;
                neutralWhiteOut = 11.48f;
                neutralWhiteLevel = 20f;
                neutralWhiteClip = 7.2f;
            }
        }

        [Serializable]
        public struct BasicSettings
        {
            /// <summary>
            /// This field has no Range attribute, so the Inspector does not clamp it.
            /// </summary>
            [Tooltip("Adjusts the overall exposure of the scene in EV units. This is applied after HDR effect and right before tonemapping so it won't affect previous effects in the chain.")]
            public float postExposure;

            [Range(-100f, 100f)]
            [Tooltip("Sets the white balance to a custom color temperature.")]
            public float temperature;

            [Range(-100f, 100f)]
            [Tooltip("Sets the white balance to compensate for a green or magenta tint.")]
            public float tint;

            [Range(-180f, 180f)]
            [Tooltip("Shift the hue of all colors.")]
            public float hueShift;

            [Range(0f, 2f)]
            [Tooltip("Pushes the intensity of all colors.")]
            public float saturation;

            [Range(0f, 2f)]
            [Tooltip("Expands or shrinks the overall range of tonal values.")]
            public float contrast;

            public void Reset()
            {
                postExposure = 0.1f;
                temperature = 6.2f;
                tint = -2f;
                hueShift = 0f;
                saturation = 0.979f;
                contrast = 1.15f;
            }
        }

        [Serializable]
        public struct ChannelMixerSettings
        {
            [HideInInspector]
            public Vector3 red;

            [HideInInspector]
            public Vector3 green;

            [HideInInspector]
            public Vector3 blue;

            [HideInInspector]
            public int currentEditingChannel;

            public void Reset()
            {
                // Read as rows, the three vectors form the identity matrix.
                red = new Vector3(1f, 0f, 0f);
                green = new Vector3(0f, 1f, 0f);
                blue = new Vector3(0f, 0f, 1f);
                currentEditingChannel = 0;
            }
        }

        [Serializable]
        public struct CurvesSettings
        {
            public ColorGradingCurve master;
            public ColorGradingCurve red;
            public ColorGradingCurve green;
            public ColorGradingCurve blue;
            public ColorGradingCurve hueVShue;
            public ColorGradingCurve hueVSsat;
            public ColorGradingCurve satVSsat;
            public ColorGradingCurve lumVSsat;

            [HideInInspector]
            public int e_CurrentEditingCurve;
            [HideInInspector]
            public bool e_CurveY;
            [HideInInspector]
            public bool e_CurveR;
            [HideInInspector]
            public bool e_CurveG;
            [HideInInspector]
            public bool e_CurveB;

            public void Reset()
            {
                // The four tone curves start as the non-looping identity line from (0, 0) to (1,
                // 1) with slope 1.
                master = new ColorGradingCurve(new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f)), 0, false, new Vector2(0f, 1f));
                red = new ColorGradingCurve(new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f)), 0, false, new Vector2(0f, 1f));
                green = new ColorGradingCurve(new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f)), 0, false, new Vector2(0f, 1f));
                blue = new ColorGradingCurve(new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f)), 0, false, new Vector2(0f, 1f));
                // The two hue curves loop over a range of 1, while the saturation and luminance
                // curves below do not. All four start empty, so Evaluate returns 0.5 until keys
                // are added.
                hueVShue = new ColorGradingCurve(new AnimationCurve(), 0.5f, true, new Vector2(0f, 1f));
                hueVSsat = new ColorGradingCurve(new AnimationCurve(), 0.5f, true, new Vector2(0f, 1f));
                satVSsat = new ColorGradingCurve(new AnimationCurve(), 0.5f, false, new Vector2(0f, 1f));
                lumVSsat = new ColorGradingCurve(new AnimationCurve(), 0.5f, false, new Vector2(0f, 1f));

                // Hidden editor state in which only the Y toggle starts on.
                e_CurrentEditingCurve = 0;
                e_CurveY = true;
                e_CurveR = false;
                e_CurveG = false;
                e_CurveB = false;
            }
        }

        public TonemappingSettings tonemapping;
        public BasicSettings basic;
        public ChannelMixerSettings channelMixer;
        public CurvesSettings curves;

        public override void Reset()
        {
            // These are fields, not properties, so each struct Reset changes the stored value in
            // place.
            basic.Reset();
            tonemapping.Reset();
            channelMixer.Reset();
            curves.Reset();
        }

        public void ResetLobby()
        {
            Reset();
        }

        public void ResetIngame()
        {
            Reset();
            // The in-game preset differs from the lobby preset only in contrast: 1.2 instead of
            // 1.15.
            basic.contrast = 1.2f;
        }
    }
}
