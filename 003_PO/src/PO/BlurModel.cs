/*
 * Serializable settings for a blur post effect: strength, spread, tint, render texture size, a
 * no-blur switch and a change time, with Reset returning them to defaults.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class BlurModel : PoPostFxModel
    {
        [Tooltip("Blur Intensity")]
        [Range(0f, 1f)]
        public float intensity;
        [Tooltip("Blur Range")]
        [Range(0f, 2f)]
        public float radius;
        [Tooltip("Blur Change Time")]
        [Range(0f, 2f)]
        public float timer;

        [Tooltip("no blur")]
        public bool noBlur;

        public Color color;

        public PoBloomComponent.eTextureSize m_textureSize;

        public override void Reset()
        {
            // Intensity resets to 0, so a reset blur has no strength until it is raised.
            intensity = 0f;
            color = Color.white;
            radius = 0.2f;
            m_textureSize = PoBloomComponent.eTextureSize.Low;
            noBlur = false;
            timer = 1f;
        }
    }
}
