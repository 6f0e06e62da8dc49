/*
 * Swaps the Light on this GameObject between the values it had at Awake and a dimmed set from the
 * inspector. Awake caches the light's color, intensity and bounce intensity. ChangeLight then
 * writes either that cache or the serialized dim values through _SetLight.
 */
using UnityEngine;

namespace PO
{
    public class ChangeLightSetter : MonoBehaviour
    {
        public enum State
        {
            Default, // 초기상태로 돌아가기 
            DimOut, // 어둡게 변경
        };


        [SerializeField]
        private Color _dimColor = Color.white;
        [SerializeField]
        private float _dimIntensity = 1;
        [SerializeField]
        private float _dimBounceIntensity = 1;
        

        /// <summary>
        /// These defaults are overwritten in Awake, so State.Default restores the light as it was
        /// set up in the scene, not white at intensity 1.
        /// </summary>
        private Color _old_color = Color.white;
        private float _old_intensity = 1;
        private float _old_bounceIntensity = 1;
        private Light _light;

        // Use this for initialization
        private void Awake()
        {
            _light = GetComponent<Light>();

            _old_color = _light.color;
            _old_intensity = _light.intensity;
            _old_bounceIntensity = _light.bounceIntensity;

        }

        /// <summary>
        /// All three properties are always written together, so a state never leaves the light in a
        /// mix of old and dimmed values.
        /// </summary>
        private void _SetLight(Color color, float intensity, float bounceIntensity)
        {
            _light.color = color;
            _light.intensity = intensity;
            _light.bounceIntensity = bounceIntensity;
        }
        public void ChangeLight(State state)
        {
            switch(state)
            {
                case State.Default:
                {
                    _SetLight(_old_color, _old_intensity, _old_bounceIntensity);
                    break;
                }
                case State.DimOut:
                {
                    _SetLight(_dimColor, _dimIntensity, _dimBounceIntensity);
                    break;
                }
            }
        }
    }
}
