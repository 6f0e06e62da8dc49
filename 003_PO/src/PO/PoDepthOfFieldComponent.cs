/*
 * Blurs a camera image by depth, keeping the area around a focal depth sharp and blurring content
 * away from it. CheckAvailablity loads the material and sets m_availablity, and UpdateContext
 * returns early unless that flag is set; when it runs, it copies focal settings from the context
 * data and enables the camera depth texture. OnRenderImage clamps the settings, writes the curve
 * parameters, writes a Coc pass back into the source, blurs a half-size copy through two
 * temporaries, and composites the result into the destination.
 */
using UnityEngine;

namespace PO
{
    public class PoDepthOfFieldComponent : PoPostFxComponent
    {
        private static class Uniforms
        {
            internal static readonly int _CurveParams = Shader.PropertyToID("_CurveParams");

            internal static readonly int _Offsets = Shader.PropertyToID("_Offsets");

            internal static readonly int _LowRez = Shader.PropertyToID("_LowRez");
        }

        /// <summary>
        /// These values are cast to material pass indices, so their order must match the shader's
        /// pass order. By that order, the literal passes 0 to 3 used below are Coc, Coc1, TabBlur
        /// and Blur.
        /// </summary>
        private enum eRenderPass
        {
            Coc,
            Coc1,
            TabBlur,
            Blur,
            BlurUpSample,
            BlurUpSampleCV,
            BlurUpSampleCVG,
            BlurUpSampleC
        }

        public bool m_colorGrading;
        public bool m_vignette;
        public float m_focalLength = 10f;
        public float m_focalSize = 0.05f;
        public float m_aperture = 0.5f;
        public float m_maxBlurSize = 2f;

        public Material m_material;
        private float m_focalDistance = 10f;
        private float m_internalBlurWidth = 1f;
        public Transform m_focalTransform;

        public override DepthTextureMode GetCameraFlags()
        {
            return DepthTextureMode.Depth;
        }

        public override bool CheckAvailablity()
        {
            if (m_context.m_data._depthOfField.enabled)
            {
                m_availablity = IsSupportDevice();
            }
            else
            {
                m_availablity = false;
            }

            return m_availablity;
        }

        public override bool IsSupportDevice()
        {
            m_material = GetMaterial("Hidden/PoDepthOfField");

            if (null == m_material)
            {
                return false;
            }

            return true;
        }

        public override void UpdateContext()
        {
            if (!m_availablity)
            {
                return;
            }

            m_focalLength = m_context.m_data._depthOfField.focalLength;
            m_focalSize = m_context.m_data._depthOfField.focalSize;
            m_aperture = m_context.m_data._depthOfField.aperture;
            m_maxBlurSize = m_context.m_data._depthOfField.maxBlurSize;

            m_context.m_camera.depthTextureMode |= GetCameraFlags();

            m_focalTransform = m_context.m_focalTransform;
        }

        /// <summary>
        /// Places a point (worldDist - near) along the camera's forward axis, takes its view-space
        /// z and divides it by (far - near). With near 0.3, far 1000 and worldDist 10, the result
        /// is 9.7 / 999.7, about 0.0097.
        /// </summary>
        private float FocalDistance(float worldDist)
        {
            return m_context.m_camera.WorldToViewportPoint((worldDist - m_context.m_camera.nearClipPlane) * m_context.m_camera.transform.forward + m_context.m_camera.transform.position).z / (m_context.m_camera.farClipPlane - m_context.m_camera.nearClipPlane);
        }

        public bool OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (null == m_material)
            {
                return false;
            }

            // The fields are clamped in place. Because maxBlurSize has a floor of 0.1, the Max
            // with 0 below never changes it.
            if (m_aperture < 0f)
            {
                m_aperture = 0f;
            }
            if (m_maxBlurSize < 0.1f)
            {
                m_maxBlurSize = 0.1f;
            }
            m_focalSize = Mathf.Clamp(m_focalSize, 0f, 2f);
            m_internalBlurWidth = Mathf.Max(m_maxBlurSize, 0f);

            m_focalTransform = m_context.m_focalTransform;

            // With no focus target, or a target whose height is above 5000, focus uses the fixed
            // m_focalLength and the curve's z term is 0.
            if (null == m_focalTransform)
            {
                m_focalDistance = this.FocalDistance(m_focalLength);

                m_material.SetVector(PoDepthOfFieldComponent.Uniforms._CurveParams, new Vector4(1f, m_focalSize, 0f, m_focalDistance));
            }
            else if (m_focalTransform.position.y > 5000f)
            {
                m_focalDistance = this.FocalDistance(m_focalLength);

                m_material.SetVector(PoDepthOfFieldComponent.Uniforms._CurveParams, new Vector4(1f, m_focalSize, 0f, m_focalDistance));
            }
            else
            {
                // The target's view depth is divided by far alone here, not by far minus near as
                // in FocalDistance.
                m_focalDistance = m_context.m_camera.WorldToViewportPoint(m_focalTransform.position).z / m_context.m_camera.farClipPlane;

                // The z term grows with aperture: 0 gives 0, 0.5 gives 1 / 0.5 - 1 = 1, and 0.75
                // gives 3.
                m_material.SetVector(PoDepthOfFieldComponent.Uniforms._CurveParams, new Vector4(1f, m_focalSize, 1f / (1f - m_aperture) - 1f, m_focalDistance));
            }

            RenderTexture temporary = null;
            RenderTexture temporary2 = null;

            source.filterMode = FilterMode.Bilinear;
            // Pass 0 (Coc) runs whenever a target exists, even one above 5000 whose curve used the
            // fixed length. Pass 1 (Coc1) runs otherwise.
            if (null != m_focalTransform)
            {
                Graphics.Blit(source, source, m_material, 0);    // use the source-target as the coc-tex.
            }
            else
            {
                Graphics.Blit(source, source, m_material, 1);    // use the source-target as the coc-tex.
            }

            // Shifting right by one halves each side and rounds down, so 1921x1081 gives 960x540.
            temporary = RenderTexture.GetTemporary(source.width >> 1, source.height >> 1, 0, source.format);
            temporary2 = RenderTexture.GetTemporary(source.width >> 1, source.height >> 1, 0, source.format);

            m_material.SetVector(PoDepthOfFieldComponent.Uniforms._Offsets, new Vector4(0f, m_internalBlurWidth, 0.1f, m_internalBlurWidth));
            Graphics.Blit(source, temporary, m_material, 2);
            Graphics.Blit(temporary, temporary2, m_material, 3);
            // The blurred half-size result is bound as _LowRez for the final pass, which also
            // reads the full-size source.
            m_material.SetTexture(PoDepthOfFieldComponent.Uniforms._LowRez, temporary2);
            // Scales the offsets by the source-to-low-res width ratio. For example, 1920 / 960
            // gives 2, so a blur width of 2 sets all four components to 4.
            m_material.SetVector(PoDepthOfFieldComponent.Uniforms._Offsets, Vector4.one * (1f * source.width / (1f * temporary2.width)) * m_internalBlurWidth);

            // m_vignette only selects a pass when m_colorGrading is true.
            if (m_colorGrading)
            {
                if (m_vignette)
                {
                    Graphics.Blit(source, destination, m_material, (int)PoDepthOfFieldComponent.eRenderPass.BlurUpSampleCV);
                }
                else
                {
                    Graphics.Blit(source, destination, m_material, (int)PoDepthOfFieldComponent.eRenderPass.BlurUpSampleC);
                }
            }
            else
            {
                Graphics.Blit(source, destination, m_material, (int)PoDepthOfFieldComponent.eRenderPass.BlurUpSample);
            }

            if (temporary)
            {
                RenderTexture.ReleaseTemporary(temporary);
            }

            if (temporary2)
            {
                RenderTexture.ReleaseTemporary(temporary2);
            }

            return true;
        }
    }
}
