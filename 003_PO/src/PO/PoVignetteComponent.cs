/*
 * Vignette post effect that reports whether it can run and writes the vignette model from the
 * shared post effect data into a material's shader properties.
 */
using UnityEngine;

namespace PO
{
    public class PoVignetteComponent : PoPostFxComponent
    {
        static class Uniforms
        {
            /// <summary>
            /// Property IDs are looked up once and reused on every update.
            /// </summary>
            internal static readonly int _Vignette_Color = Shader.PropertyToID("_Vignette_Color");
            internal static readonly int _Vignette_Settings = Shader.PropertyToID("_Vignette_Settings");
        }

        public override bool CheckAvailablity()
        {
            // A disabled vignette is unavailable whatever the device supports; the result is also
            // kept in m_availablity.
            if (m_context.m_data._vignette.enabled)
            {
                m_availablity = IsSupportDevice();
            }
            else
            {
                m_availablity = false;
            }
            return m_availablity;
        }

        public void UpdateMaterialShaderParameters(Material v_mat)
        {
            // Without a context the material is left untouched.
            if (m_context == null)
                return;

            VignetteModel vigSetting = m_context.m_data._vignette;

            v_mat.SetColor(Uniforms._Vignette_Color, vigSetting.color);
            // Packs intensity times 3 and smoothness times 5 with the centre. Example: the in-game
            // preset (0.59, 0.3, centre 0.5, 0.56) becomes (1.77, 1.5, 0.5, 0.56).
            v_mat.SetVector(Uniforms._Vignette_Settings, new Vector4(
                vigSetting.intensity * 3, vigSetting.smoothness * 5,
                vigSetting.center.x, vigSetting.center.y));
        }
    }
}
