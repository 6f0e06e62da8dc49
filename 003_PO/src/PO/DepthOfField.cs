/*
 * Serializable depth-of-field settings with a default preset and a second, stronger one.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class DepthOfField : PoPostFxModel
    {
        /// <summary>
        /// The initializers match Reset, so a new instance already holds the defaults.
        /// </summary>
        public float focalLength = 10f;

        [Range(0.05f, 2f)]
        public float focalSize = 0.05f;

        [Tooltip("Ratio of aperture (known as f-stop or f-number). The smaller the value is, the shallower the depth of field is.")]
        [Range(0.05f, 10f)]
        public float aperture = 0.5f;

        [Range(0.05f, 20f)]
        public float maxBlurSize = 2f;

        public override void Reset()
        {
            focalLength = 10f;
            focalSize = 0.05f;
            aperture = 0.5f;
            maxBlurSize = 2f;
        }

        /// <summary>
        /// Keeps focal length at 10 but widens focalSize to its maximum of 2, raises aperture to
        /// 0.72 and triples the blur limit to 6.
        /// </summary>
        public void ResetNew()
        {
            focalLength = 10f;
            focalSize = 2f;
            aperture = 0.72f;
            maxBlurSize = 6f;
        }
    }
}
