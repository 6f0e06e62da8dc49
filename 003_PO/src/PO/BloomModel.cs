/*
 * Serializable bloom settings with three presets that overwrite the shared fields, plus two
 * independent BlurInfo passes. Each pass is driven by an AnimationCurve, a radius, an intensity
 * and a curve scale. Reset gives editor defaults and leaves both passes at BlurInfo's defaults.
 * ResetIngame and ResetLobby also enable both passes and give each its own falloff curve and
 * strength. Fields marked HideInInspector are not shown in the Inspector but are still serialized.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class BloomModel : PoPostFxModel
    {
        [Tooltip("bloom intensity")]
        [Range(0f, 30f)]
        public float intensity;
        [Tooltip("Filters out pixels under this level of brightness.")]
        [Range(0f, 2f)]
        public float threshold;

        [HideInInspector]
        [Tooltip("Tone.")]
        [Range(0f, 1f)]
        public float tone;

        [HideInInspector]
        [Tooltip("Remove bright color.")]
        [Range(0f, 1f)]
        public float attenuation;

        [HideInInspector]
        [Tooltip("Blur Range")]
        [Range(0f, 2f)]
        public float radius;

        [HideInInspector]
        [Tooltip("prefilterScale")]
        [Range(0.1f, 1f)]
        public float prefilterScale;

        [HideInInspector]
        public Color color;

        [HideInInspector]
        [Tooltip("bloom add or mix")]
        public bool fxMix;

        [HideInInspector]
        [Tooltip("Mix value")]
        [Range(0.1f, 20f)]
        public float mixValue;

        public PoBloomComponent.eTextureSize m_textureSize;

        public PoBloomComponent.eRenderMode m_renderMode;

        public Texture2D m_curveTexture;

        [System.Serializable]
        public class BlurInfo
        {
            public bool m_enable;

            /// <summary>
            /// The default curve is a straight line from (0, 0) to (1, 1), with slope 1 at both
            /// keys.
            /// </summary>
            public AnimationCurve m_curve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));

            [Range(1, 16)]
            [Tooltip("CurveScale")]
            public int m_curveScale = 1;

            [Range(0f, 4f)]
            [Tooltip("Radius")]
            public float m_radius = 1f;

            [Range(0f, 1f)]
            [Tooltip("Complementary")]
            public float m_invColor;

            public float m_intensity = 1f;
        }

        /// <summary>
        /// Two blur passes configured independently; every preset replaces both with new instances.
        /// </summary>
        public BlurInfo m_blurInfo1;
        public BlurInfo m_blurInfo2;

        /// <summary>
        /// Leaves tone, attenuation and m_curveTexture untouched, and gives both blur passes their
        /// field defaults, so m_enable is false for each.
        /// </summary>
        public override void Reset()
        {
            intensity = 10f;
            threshold = 0.9f;
            color = Color.green;
            radius = 1f;
            fxMix = false;
            mixValue = 1f;
            m_textureSize = PoBloomComponent.eTextureSize.Low;
            prefilterScale = 1f;
            // These are new instances, so code still holding the previous BlurInfo objects no
            // longer sees changes made through this model.
            m_blurInfo1 = new BlurInfo();
            m_blurInfo2 = new BlurInfo();
            m_renderMode = PoBloomComponent.eRenderMode.Bloom;
        }


        /// <summary>
        /// The in-game preset uses a lower intensity (6 against 10) and a higher threshold (1
        /// against 0.9) than Reset, with both passes enabled.
        /// </summary>
        public void ResetIngame()
        {
            intensity = 6f;
            threshold = 1f;
            color = Color.green;
            radius = 1f;
            fxMix = false;
            mixValue = 1f;
            m_textureSize = PoBloomComponent.eTextureSize.Low;
            prefilterScale = 1f;
            m_blurInfo1 = new BlurInfo();
            m_blurInfo2 = new BlurInfo();
            m_renderMode = PoBloomComponent.eRenderMode.Bloom;

            // Each key has matching in and out tangents, and the values fall from about 1 at time
            // 0 to near 0 at time 1, steepest at the start.
            m_blurInfo1.m_curve = new AnimationCurve(
                new UnityEngine.Keyframe(0f, 0.9994812f, -12.388967f, -12.388967f),
                new UnityEngine.Keyframe(0.06530583f, 0.46279964f, -3.4078243f, -3.4078243f),
                new UnityEngine.Keyframe(0.30331904f, 0.060058594f, -0.14692545f, -0.14692545f),
                new UnityEngine.Keyframe(1f, 0.005465895f, -0.084971175f, -0.084971175f));
            m_blurInfo1.m_enable = true;
            m_blurInfo1.m_radius = 1f;
            m_blurInfo1.m_invColor = 0f;
            m_blurInfo1.m_intensity = 3f;
            m_blurInfo1.m_curveScale = 3;

            // The second pass uses a wider radius (2 against 1), a stronger intensity and a larger
            // curve scale, and takes 0.3 of the complementary colour.
            m_blurInfo2.m_curve = new AnimationCurve(
                new UnityEngine.Keyframe(0f, 1f, -10.284335f, -10.284335f),
                new UnityEngine.Keyframe(0.056016885f, 0.6329359f, -3.6172588f, -3.6172588f),
                new UnityEngine.Keyframe(0.1778882f, 0.37758347f, -1.3024656f, -1.3024656f),
                new UnityEngine.Keyframe(1f, 0.010002643f, 0f, 0f));
            m_blurInfo2.m_enable = true;
            m_blurInfo2.m_radius = 2f;
            m_blurInfo2.m_invColor = 0.3f;
            m_blurInfo2.m_intensity = 6f;
            m_blurInfo2.m_curveScale = 7;
        }

        /// <summary>
        /// The lobby preset has a stronger overall intensity (12) and a 0.96 threshold, but much
        /// weaker blur passes than the in-game preset.
        /// </summary>
        public void ResetLobby()
        {
            intensity = 12f;
            threshold = 0.96f;
            color = Color.green;
            radius = 1f;
            fxMix = false;
            mixValue = 1f;
            m_textureSize = PoBloomComponent.eTextureSize.Low;
            prefilterScale = 1f;
            m_blurInfo1 = new BlurInfo();
            m_blurInfo2 = new BlurInfo();
            m_renderMode = PoBloomComponent.eRenderMode.Bloom;

            // Three keys instead of four, and this curve also falls from about 1 to near 0.
            m_blurInfo1.m_curve = new AnimationCurve(
                new Keyframe(0.0f, 0.9780802f, -3.9150465f, -3.9150465f),
                new Keyframe(0.13751882f, 0.56493205f, -1.8529264f, -1.8529264f),
                new Keyframe(0.99487305f, 0.0064926147f, 0.0f, 0.0f));
            m_blurInfo1.m_enable = true;
            m_blurInfo1.m_radius = 0.5f;
            m_blurInfo1.m_invColor = 0f;
            m_blurInfo1.m_intensity = 0.5f;
            m_blurInfo1.m_curveScale = 1;

            // This curve ends exactly at 0, and the pass spreads wider (radius 2.4) than the first
            // pass (0.5).
            m_blurInfo2.m_curve = new AnimationCurve(
                new Keyframe(0f, 1f, -4.420694f, -4.420694f),
                new Keyframe(0.18637644f, 0.4610323f, -1.4382936f, -1.4382936f),
                new Keyframe(1f, 0f, 0f, 0f));
            m_blurInfo2.m_enable = true;
            m_blurInfo2.m_radius = 2.4f;
            m_blurInfo2.m_invColor = 0f;
            m_blurInfo2.m_intensity = 2.5f;
            m_blurInfo2.m_curveScale = 4;
        }
    }
}
