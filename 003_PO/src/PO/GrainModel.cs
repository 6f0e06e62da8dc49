/*
 * Serializable film grain settings: colour on or off, strength, particle size and how much scene
 * luminance shapes the noise. Reset gives coloured grain at 0.16 intensity.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class GrainModel : PoPostFxModel
    {
        [Tooltip("Enable the use of colored grain.")]
        public bool colored;

        [Tooltip("Grain strength. Higher means more visible grain.")]
        [Range(0f, 1f)]
        public float intensity;

        [Tooltip("Grain particle size.")]
        [Range(0.3f, 3f)]
        public float size;

        [Tooltip("Controls the noisiness response curve based on scene luminance. Lower values mean less noise in dark areas.")]
        [Range(0f, 1f)]
        public float luminanceContribution;

        public override void Reset()
        {
            colored = true;
            intensity = 0.16f;
            size = 0.523f;
            luminanceContribution = 0.475f;
        }
    }
}
