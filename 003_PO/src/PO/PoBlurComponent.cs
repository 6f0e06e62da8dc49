/*
 * Full-screen blur post effect that fades in and out over time. UpdateContext copies the blur
 * settings from m_context.m_data._blur into the material and fields, and it does nothing until
 * CheckAvailablity has set m_availablity. StartBlur and EndBlur set a fade state, which
 * OnRenderImage advances by Time.deltaTime each frame, scaling intensity and radius by the elapsed
 * fraction of the timer. The image is then either drawn in a single pass or downscaled, blurred in
 * two passes and drawn back to the destination.
 */
using UnityEngine;

namespace PO
{
    public class PoBlurComponent : PoPostFxComponent
    {
        /// <summary>
        /// None and Blured are resting states; ToBlur and ToNone are fades that OnRenderImage
        /// advances each frame.
        /// </summary>
        public enum eBlurState
        {
            None,
            ToBlur,
            Blurring,
            Blured,
            ToNone,
        }
        /// <summary>
        /// True from StartBlur until a fade-out finishes, or until EndBlur ends the blur at once
        /// when the timer is short.
        /// </summary>
        [System.NonSerialized]
        public bool m_activeBlur;

        eBlurState m_blurState = eBlurState.None;

        /// <summary>
        /// Elapsed fade time, kept between 0 and m_timer; a fade reversed midway continues from
        /// this value, so ending a blur 0.2 s into a 0.5 s fade-in fades out from 40 percent.
        /// </summary>
        float m_accBlurTimer = 0;
        float m_timer = 0;
        float m_intensity = 0;
        float m_radius = 1;

        #region VARIABLE
        FilterMode CurrentFilterMode = FilterMode.Bilinear;
        TextureWrapMode CurrentWrapMode = TextureWrapMode.Clamp;
        RenderTextureFormat m_textureFormat = RenderTextureFormat.Default;
        RenderTextureReadWrite CurrentReadWriteMode = RenderTextureReadWrite.sRGB;
        #endregion VARIABLE

        #region FIELD

        #endregion FIELD

        #region PRIVATE_FIELD
        bool m_noBlur;
        bool m_init = false;

        #endregion PRIVATE_FIELD



        private PoBloomComponent.eTextureSize m_eTextureSize = PoBloomComponent.eTextureSize.Mid;

        public bool m_active;
        private int m_rt_w = 1024;
        private int m_rt_h = 1024;
        private int m_w_blur1 = 512;
        private int m_h_blur1 = 512;
        public Material m_material;


        public override bool CheckAvailablity()
        {

            if (m_context.m_data._blur.enabled)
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
            if(m_material == null) {
                m_material = GetMaterial("Hidden/PoBlur");
            }
            if(m_material == null) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Timers of 0.1 s or less skip the fade and jump straight to Blured, relying on the values
        /// UpdateContext last wrote to the material.
        /// </summary>
        public void StartBlur()
        {
            m_activeBlur = true;
            if(m_timer <= 0.1)
            {
                m_blurState = eBlurState.Blured;
            }
            else {

                m_blurState = eBlurState.ToBlur;

                if(m_accBlurTimer < 0)
                {
                    m_accBlurTimer = 0;
                }
            }
        }
        /// <summary>
        /// Mirrors StartBlur; clamping to m_timer keeps the fade-out from starting above full
        /// strength.
        /// </summary>
        public void EndBlur()
        {
            if (m_timer <= 0.1)
            {
                m_activeBlur = false;
                m_blurState = eBlurState.None;
            }
            else
            {
                m_blurState = eBlurState.ToNone;

                if (m_accBlurTimer > m_timer)
                {
                    m_accBlurTimer = m_timer;
                }
            }
        }
        /// <summary>
        /// Same contract as in PoBloomComponent: each target must be released with
        /// ReleaseTemporary.
        /// </summary>
        public RenderTexture GetTempRenderTarget(int width, int height) {
            var result = RenderTexture.GetTemporary(width, height, 0, m_textureFormat, CurrentReadWriteMode);
            result.filterMode = CurrentFilterMode;
            result.wrapMode = CurrentWrapMode;
            return result;
        }

        #region PRIVATE_METHOD
        /// <summary>
        /// Writes full intensity and radius each update; during a fade, OnRenderImage overwrites
        /// them with scaled values before drawing.
        /// </summary>
        public override void UpdateContext()
        {
            if(!m_availablity)
                return;

            var blurData = m_context.m_data._blur;

            m_active = blurData.enabled;
            if (m_material != null)
            {
                m_material.SetFloat("_Intensity", blurData.intensity);
                m_material.SetFloat("_Radius", blurData.radius);
                m_material.SetColor("_Color", blurData.color);
            }
            m_textureFormat = RenderTextureFormat.Default;
            m_eTextureSize = m_context.m_data._blur.m_textureSize;
            m_timer = m_context.m_data._blur.timer;
            m_radius = m_context.m_data._blur.radius;
            m_intensity = m_context.m_data._blur.intensity;
            m_noBlur = m_context.m_data._blur.noBlur;
        }

        public bool OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if(m_material == null)
            {
                return false;
            }
            switch (m_blurState)
            {
                case eBlurState.ToBlur:

                    // Example: a timer of 0.5 with 0.25 accumulated gives a ratio of 0.5, so half
                    // intensity and radius; once the accumulator reaches the timer it is clamped
                    // and the full values are set.
                    m_accBlurTimer += Time.deltaTime;
                    if (m_timer <= m_accBlurTimer)
                    {
                        m_blurState = eBlurState.Blured;
                        m_accBlurTimer = m_timer;

                        var blurData = m_context.m_data._blur;
                        m_material.SetFloat("_Intensity", blurData.intensity);
                        m_material.SetFloat("_Radius", blurData.radius);
                    }
                    else
                    {
                        float ratio = m_accBlurTimer / m_timer;

                        var blurData = m_context.m_data._blur;
                        m_material.SetFloat("_Intensity", blurData.intensity * ratio);
                        m_material.SetFloat("_Radius", blurData.radius * ratio);
                    }
                    break;
                case eBlurState.ToNone:
                    // Counts back down toward zero, where the blur is switched off and intensity
                    // and radius are zeroed in the material.
                    m_accBlurTimer -= Time.deltaTime;
                    if (0 >= m_accBlurTimer)
                    {
                        m_blurState = eBlurState.None;
                        m_activeBlur = false;
                        m_accBlurTimer = 0;

                        
                        m_material.SetFloat("_Intensity", 0);
                        m_material.SetFloat("_Radius", 0);
                    }
                    else
                    {
                        float ratio = m_accBlurTimer / m_timer;

                        var blurData = m_context.m_data._blur;
                        m_material.SetFloat("_Intensity", blurData.intensity * ratio);
                        m_material.SetFloat("_Radius", blurData.radius * ratio);
                    }
                    break;
            }

            // noBlur draws pass 3 straight from source to destination at full size, skipping the
            // downscale and both blur passes; the fade state above still advances.
            if (m_noBlur)
            {
                Graphics.Blit(source, destination, m_material, 3);
                return true;

            }
            

            #region SIZE_SETTING

            if (m_eTextureSize == 0) // HIGH
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_blur1 = m_rt_w;
                m_h_blur1 = m_rt_h;
            }
            else if (m_eTextureSize == PoBloomComponent.eTextureSize.Mid) // MID
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_blur1 = (int)(m_rt_w / 2f); // half
                m_h_blur1 = (int)(m_rt_h / 2f);
            }
            else // LOW
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_blur1 = (int)(m_rt_w / 4f); // quarter
                m_h_blur1 = (int)(m_rt_h / 4f);
            }
            #endregion SIZE_SETTING

            int blurTextureSize_w = m_w_blur1;
            int blurTextureSize_h = m_h_blur1;

            RenderTexture blurTempH = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);
            RenderTexture blurTemp = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);

            // resize
            float nezhaScale = 1;
            // Ratio of source width to blur width: 1 for High, 2 for Mid and 4 for Low at 1920
            // wide; only the first pass, which reads the full-size source, uses it, and the second
            // pass resets it to 1.
            nezhaScale = (float)m_rt_w / blurTextureSize_w;

            m_material.SetFloat("_BlurScale", nezhaScale);
            Graphics.Blit(source, blurTempH, m_material, 1);
            m_material.SetFloat("_BlurScale", 1);
            Graphics.Blit(blurTempH, blurTemp, m_material, 2);
            // Pass 0 draws the downscaled blur result back at the destination's size.
            Graphics.Blit(blurTemp, destination, m_material, 0);



            RenderTexture.ReleaseTemporary(blurTempH);
            RenderTexture.ReleaseTemporary(blurTemp);  
            return true;
        }
        #endregion PRIVATE_METHOD
    }
}
