/*
 * Serializable vignette settings with a default preset and an in-game preset that the lobby preset
 * reuses. PoVignetteComponent scales intensity and smoothness before sending them to the shader.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class VignetteModel : PoPostFxModel
    {
        /// <summary>
        /// ColorUsage(false) hides alpha in the Inspector colour picker, while both presets set
        /// alpha to 1.
        /// </summary>
        [ColorUsage(false)]
        [Tooltip("Vignette color. Use the alpha channel for transparency.")]
        public Color color;

        [Tooltip("Sets the vignette center point (screen center is [0.5,0.5]).")]
        public Vector2 center;

        [Range(0f, 1f)]
        [Tooltip("Amount of vignetting on screen.")]
        public float intensity;

        [Range(0.01f, 1f)]
        [Tooltip("Smoothness of the vignette borders.")]
        public float smoothness;

        public override void Reset()
        {
            color = new Color(0.153f, 0.098f, 0.098f, 1f);
            center = new Vector2(0.5f, 0.56f);
            intensity = 0.32f;
            smoothness = 0.26f;
        }

        public void ResetLobby()
        {
            ResetIngame();
        }

        public void ResetIngame()
        {
            // Stronger and slightly softer than Reset (intensity 0.59 against 0.32, smoothness 0.3
            // against 0.26), with the same centre.
            color = new Color(0.11764705f, 0.09864489f, 0.09861591f, 1f);
            center = new Vector2(0.5f, 0.56f);
            intensity = 0.59f;
            smoothness = 0.3f;
        }
    }
}
