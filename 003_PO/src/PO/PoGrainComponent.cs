/*
 * Builds a film-grain noise texture and feeds it to another material. Once CheckAvailablity has
 * set m_availablity, UpdateContext calls GenerateLut, which renders a 192x192 repeating noise
 * texture with a time-based phase. UpdateMaterialShaderParameters binds that texture along with
 * tiling and random offsets, and UpdateGrainRandomParam re-rolls only the offsets. Both of those
 * methods read the texture's size, so GenerateLut must have run first. OnDisable destroys the
 * texture.
 */
using UnityEngine;

namespace PO
{
    public class PoGrainComponent : PoPostFxComponent
    {
        private static class Uniforms
        {
            internal static readonly int _Grain_Params1 = Shader.PropertyToID("_Grain_Params1");

            internal static readonly int _Grain_Params2 = Shader.PropertyToID("_Grain_Params2");

            internal static readonly int _GrainTex = Shader.PropertyToID("_GrainTex");

            internal static readonly int _Phase = Shader.PropertyToID("_Phase");
        }

        private RenderTextureFormat m_grainLutRtFormat;
        private float m_rndOffsetX;
        private float m_rndOffsetY;
        private RenderTexture m_grainLookupRT;

        public override bool CheckAvailablity()
        {
            if (m_context.m_data._grain.enabled)
            {
                m_availablity = IsSupportDevice();
            }
            else
            {
                m_availablity = false;
            }
            return m_availablity;
        }

        /// <summary>
        /// Always reports support and only chooses the storage format: half-float when the device
        /// offers it, otherwise ARGB32.
        /// </summary>
        public override bool IsSupportDevice()
        {
            if (SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf))
            {
                m_grainLutRtFormat = RenderTextureFormat.ARGBHalf;
            }
            else
            {
                m_grainLutRtFormat = RenderTextureFormat.ARGB32;
            }
            return true;
        }

        public void UpdateMaterialShaderParameters(Material v_mat)
        {
            GrainModel v_settings = m_context.m_data._grain;

            v_mat.SetTexture(PoGrainComponent.Uniforms._GrainTex, m_grainLookupRT);
            v_mat.SetVector(PoGrainComponent.Uniforms._Grain_Params1, new Vector4(v_settings.luminanceContribution, v_settings.intensity * 20f, 0f, 0f));
            // Tiling is screen size divided by texture size, then by grain size. For example, 1920
            // / 192 / 1 gives 10 repeats across, while size 2 gives 5 repeats, so each noise texel
            // covers more pixels.
            v_mat.SetVector(PoGrainComponent.Uniforms._Grain_Params2, new Vector4((float)m_context.width / (float)m_grainLookupRT.width / v_settings.size, (float)m_context.height / (float)m_grainLookupRT.height / v_settings.size, this.m_rndOffsetX, this.m_rndOffsetY));
        }

        public void UpdateGrainRandomParam(Material v_mat)
        {
            GrainModel v_settings = m_context.m_data._grain;

            m_rndOffsetX = Random.value;
            m_rndOffsetY = Random.value;

            // Uses the same scale as UpdateMaterialShaderParameters but with fresh offsets, so the
            // pattern shifts without regenerating the texture.
            v_mat.SetVector(PoGrainComponent.Uniforms._Grain_Params2, new Vector4((float)m_context.width / (float)m_grainLookupRT.width / v_settings.size, (float)m_context.height / (float)m_grainLookupRT.height / v_settings.size, this.m_rndOffsetX, this.m_rndOffsetY));
        }

        public override void UpdateContext()
        {
            if (!m_availablity)
            {
                return;
            }

            GenerateLut();
        }

        private void GenerateLut()
        {
            float t = Time.realtimeSinceStartup;

            m_rndOffsetX = Random.value;
            m_rndOffsetY = Random.value;

            // The texture is rebuilt when it is missing or its contents were lost. Otherwise it is
            // reused and only redrawn.
            if (null == m_grainLookupRT || !m_grainLookupRT.IsCreated())
            {
                Destroy(m_grainLookupRT);

                m_grainLookupRT = new RenderTexture(192, 192, 0, m_grainLutRtFormat)
                {
                    filterMode = FilterMode.Bilinear,
                    wrapMode = TextureWrapMode.Repeat,
                    anisoLevel = 0,
                    name = "Grain Lookup Texture"
                };

                m_grainLookupRT.Create();
            }
            
            Material lutMaterial = GetMaterial("Hidden/PoGrainGenerator");
            // The phase advances by 1 for every 20 seconds of real time since startup.
            lutMaterial.SetFloat(PoGrainComponent.Uniforms._Phase, t / 20f);

            // A blit with no source runs the generator pass over the whole target. Pass 1 is used
            // when colored is set, pass 0 otherwise.
            Graphics.Blit(null, m_grainLookupRT, lutMaterial, m_context.m_data._grain.colored ? 1 : 0);
        }

        public override void OnDisable()
        {
            if (m_availablity)
            {
                Destroy(m_grainLookupRT);

                m_grainLookupRT = null;
            }
        }
    }
}
