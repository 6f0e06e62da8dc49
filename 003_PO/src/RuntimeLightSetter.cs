/*
 * Copies the inspector colour, intensity and bounce intensity onto the Light on the same
 * GameObject once at Start; without a Light it does nothing.
 */
using UnityEngine;

public class RuntimeLightSetter : MonoBehaviour
{
    [SerializeField]    private Color _color                 = Color.white;
    [SerializeField]    private float _intensity             = 1.0f;
    [SerializeField]    private float _bounceIntensity       = 1.0f;
    private void Start()
    {
        Light light = GetComponent<Light>();
        if( light != null )
        {
            light.color                 = _color;
            light.intensity             = _intensity;
            light.bounceIntensity       = _bounceIntensity;
        }
    }
}
