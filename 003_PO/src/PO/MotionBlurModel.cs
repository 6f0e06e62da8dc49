/*
 * Serializable motion blur settings holding only the shutter angle.
 */
using UnityEngine;

namespace PO
{
    [System.Serializable]
    public class MotionBlurModel : PoPostFxModel
    {
        [Tooltip("The angle of rotary shutter. Larger values give longer exposure.")]
        [Range(0f, 360f)]
        public float _shutterAngle = 270f;

        public override void Reset()
        {
            // Reset gives 150, not the 270 set by the initializer.
            _shutterAngle = 150f;
        }
    }
}
