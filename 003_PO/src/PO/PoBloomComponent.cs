/*
 * Bloom post effect driven by the bloom settings in m_context.m_data._bloom. CheckAvailablity
 * loads the shader material and sets the availability flag, and UpdateContext then copies
 * threshold, intensity and per-blur settings into the material, rebuilds the list of enabled blurs
 * and caches a curve texture. OnRenderImage dispatches on the render mode: the main path
 * prefilters the source into a downscaled target, blurs it once or twice in cascade, and
 * composites source and blur results in one pass picked by blur count and the color grading and
 * vignette flags. Temporary render targets are taken per frame and released before returning.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PO
{
    public class PoBloomComponent : PoPostFxComponent
    {
        #region FIELD

        /// <summary>
        /// Static, so every instance shares one format for its temporary targets, and changing it
        /// affects all bloom components at once.
        /// </summary>
        public static RenderTextureFormat m_textureFormat = RenderTextureFormat.Default;

        /// <summary>
        /// Read only in OnRenderImage paths: with m_hdr off it is the only way anything is drawn,
        /// and with two blurs in Bloom mode it selects the Add2C or Add2CV pass.
        /// </summary>
        public bool m_colorGrading;
        public bool m_vignette;
        /// <summary>
        /// When false, OnRenderImage draws no bloom at all and at most runs the color pass.
        /// </summary>
        public bool m_hdr = true;
        /// <summary>
        /// Refreshed from the bloom data in UpdateContext; RenderMode_XX uses it to choose the
        /// downscale factors.
        /// </summary>
        private eTextureSize m_eTextureSize = eTextureSize.Mid;
        eRenderMode m_renderMode;

        /// <summary>
        /// Rebuilt by UpdateContext with enabled blurs in order, blur 1 before blur 2; the list
        /// index, not the blur it came from, decides the target, so with blur 1 off blur 2 takes
        /// slot 0 and renders into blurTemp1.
        /// </summary>
        public List<BloomModel.BlurInfo> m_blurInfoList = new List<BloomModel.BlurInfo>();

        #endregion FIELD

        #region PROPERTY

        #endregion PROPERTY

        /// <summary>
        /// Working sizes rewritten from the source on each RenderMode_XX call; the 1024 and 512
        /// values matter only if RenderMode_Filter runs before any such call.
        /// </summary>
        private int m_rt_w = 1024;
        private int m_rt_h = 1024;
        private int m_w_filter = 512;
        private int m_h_filter = 512;
        private int m_w_blur1 = 512;
        private int m_h_blur1 = 512;
        private int m_w_blur2 = 512;
        private int m_h_blur2 = 512;

        #region VARIABLE
        public Material m_material;
        bool m_addMixBloom;

        /// <summary>
        /// Either borrowed from the bloom data's m_curveTexture or generated by GetCurveTexture;
        /// OnDestroy destroys it only when the data holds no curve texture of its own.
        /// </summary>
        private Texture2D m_gradientTexture;

        RenderTextureReadWrite m_currentReadWriteMode = RenderTextureReadWrite.sRGB;
        FilterMode m_currentFilterMode = FilterMode.Bilinear;
        TextureWrapMode m_currentWrapMode = TextureWrapMode.Clamp;
        #endregion VARIABLE

        /// <summary>
        /// Taken from the bloom data in UpdateContext; Bloom composites the full effect, while the
        /// other modes draw a single intermediate stage straight to the destination.
        /// </summary>
        public enum eRenderMode
        {
            Bloom = 0,
            Filter = 1,
            Curve = 2,
            Blur1 = 3,
            Blur2 = 4,
        }

        public enum eTextureSize
        {
            High = 0,
            Mid = 1,
            Low = 2,
        }

        /// <summary>
        /// Has to run before UpdateContext, which returns early while m_availablity is false;
        /// turning bloom off in the data clears the flag without touching the material.
        /// </summary>
        public override bool CheckAvailablity()
        {

            if (m_context.m_data._bloom.enabled)
            {
                m_availablity = IsSupportDevice();
            }
            else
            {
                m_availablity = false;
            }
            return m_availablity;
        }

        #region PRIVATE_METHOD

        /// <summary>
        /// Loads the material lazily; a failed lookup leaves it null, so the next call tries again.
        /// </summary>
        public override bool IsSupportDevice()
        {
            if(m_material == null) {
                m_material = GetMaterial("Hidden/PoBloom");
            }
            if(m_material == null) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The check happens at destroy time: if the data still holds a curve texture, the cached
        /// one is treated as that shared texture and only the reference is dropped; otherwise it is
        /// destroyed here.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_gradientTexture != null)
            {
                if (m_context != null && m_context.m_data != null && m_context.m_data._bloom.m_curveTexture != null)
                {
                    // 클리어만 해줌. context에서 release 함.
                    m_gradientTexture = null;
                }
                else
                {
                    Destroy(m_gradientTexture);
                    m_gradientTexture = null;
                }
            }
        }
        public override void OnDisable()
        {
            
        }
        
        /// <summary>
        /// Samples the curve at x = j * v_curveStep for j from 0 to v_curvePrecision - 1, so with a
        /// step of 1/128 the last sample is at 127/128, and writes each value into all four
        /// channels of one texture row.
        /// </summary>
        private static void ApplyCurve(AnimationCurve vcurve, int v_line, Color[] v_pixels, int v_curvePrecision, float v_curveStep)
        {
            var curve = vcurve;
            for (var j = 0; j < v_curvePrecision; j++)
            {
                var x = j * v_curveStep;
                curve.Evaluate(x);
                var y = curve.Evaluate(x);
                // The row stride is v_curvePrecision, so line 2 starts at index 256 and line 3
                // at 384 when precision is 128; the texture is 128 x 16, so both fit.
                v_pixels[j + v_line * v_curvePrecision] = new Color(y, y, y, y);
            }
        }

        /// <summary>
        /// Builds a 128 by 16 RGBA32 texture without mipmaps in linear color space (the last
        /// constructor argument), holding the blur 1 curve in row 2 and the blur 2 curve in row 3;
        /// null data gives null.
        /// </summary>
        public static Texture2D GenerateCurveTexture(BloomModel v_data)
        {
            if (v_data == null)
                return null;

            var format = TextureFormat.RGBA32;
            int curve_line_num = 16;
            int curve_precision = 128;
            float curve_step = 1.0f / curve_precision;
            var pixels = new Color[curve_precision * curve_line_num];
            var curveTexture = new Texture2D(curve_precision, curve_line_num, format, false, true)
            {
                name = "Internal Curves Texture",
                hideFlags = HideFlags.DontSave,

                anisoLevel = 0,
                wrapMode = TextureWrapMode.Clamp,
                filterMode = FilterMode.Bilinear
            };
            // Every row other than 2 and 3 stays black, so lookups of those rows read zero.
            for (var i = 0; i < pixels.Length; i++) {
                pixels[i] = Color.black;
            }


            ApplyCurve(v_data.m_blurInfo1.m_curve, 2, pixels, curve_precision, curve_step);
            ApplyCurve(v_data.m_blurInfo2.m_curve, 3, pixels, curve_precision, curve_step);



            curveTexture.SetPixels(pixels);
            curveTexture.Apply(false, false);

            return curveTexture;
        }

        /// <summary>
        /// Creates a new texture on every call; UpdateContext calls it only while no texture is
        /// cached.
        /// </summary>
        Texture2D GetCurveTexture()
        {
            return GenerateCurveTexture(m_context.m_data._bloom);
        }

        /// <summary>
        /// Runs each update after CheckAvailablity; texture size and render mode are only stored
        /// here and take effect on the next render.
        /// </summary>
        public override void UpdateContext()
        {
            if (!m_availablity)
                return;

            var bloom = m_context.m_data._bloom;

            if (m_material != null)
            {
                m_material.SetFloat("_Threshold", bloom.threshold);
                m_material.SetFloat("_Intensity", bloom.intensity);
                m_addMixBloom = bloom.fxMix;
            }

            m_eTextureSize = m_context.m_data._bloom.m_textureSize;

            // Clearing first keeps the list at most two entries long, whatever the previous update
            // added.
            m_blurInfoList.Clear();
            if (bloom.m_blurInfo1.m_enable)
            {
                m_material.SetFloat("_Blur1Value", bloom.m_blurInfo1.m_invColor);
                m_material.SetFloat("_Blur1Intensity", bloom.m_blurInfo1.m_intensity);
                m_material.SetFloat("_Blur1CurveScale", bloom.m_blurInfo1.m_curveScale);
                m_blurInfoList.Add(bloom.m_blurInfo1);
            }
            if (bloom.m_blurInfo2.m_enable)
            {
                m_material.SetFloat("_Blur2Value", bloom.m_blurInfo2.m_invColor);
                m_material.SetFloat("_Blur2Intensity", bloom.m_blurInfo2.m_intensity);
                m_material.SetFloat("_Blur2CurveScale", bloom.m_blurInfo2.m_curveScale);
                // With blur 1 off, blur 2 is the only list entry and ends up in blurTemp1, which
                // the Add1 pass reads as _Blur1, so its settings are copied into the _Blur1 slots
                // too.
                if (!bloom.m_blurInfo1.m_enable)
                {
                    m_material.SetFloat("_Blur1Value", bloom.m_blurInfo2.m_invColor);
                    m_material.SetFloat("_Blur1Intensity", bloom.m_blurInfo2.m_intensity);
                    m_material.SetFloat("_Blur1CurveScale", bloom.m_blurInfo2.m_curveScale);
                }
                m_blurInfoList.Add(bloom.m_blurInfo2);
            }


            m_renderMode = bloom.m_renderMode;

            // Cached once: later edits to the curves do not reach the texture until
            // m_gradientTexture is null again.
            if (m_gradientTexture == null)
            {
                if (bloom.m_curveTexture != null)
                {
                    m_gradientTexture = bloom.m_curveTexture;
                }
                else
                {
                    m_gradientTexture = GetCurveTexture();
                }
            }
            m_material.SetTexture("_Curve", m_gradientTexture);
        }

        /// <summary>
        /// Returns true only when something was drawn into destination; it returns false when the
        /// material is missing, when HDR is off without color grading, or for an unlisted mode,
        /// leaving destination untouched.
        /// </summary>
        public bool OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if(m_material == null)
            {
                return false;
            }
            if (m_hdr)
            {
                switch (m_renderMode)
                {
                    case eRenderMode.Bloom:
                        return RenderMode_XX(source, destination, m_renderMode);
                    case eRenderMode.Filter:
                        return RenderMode_Filter(source, destination);
                    case eRenderMode.Curve:
                        return RenderMode_Curve(source, destination);
                    case eRenderMode.Blur1:
                        return RenderMode_XX(source, destination, m_renderMode);
                    case eRenderMode.Blur2:
                        return RenderMode_XX(source, destination, m_renderMode);
                    default:
                        break;
                }
            }
            else
            {
                // The non-HDR path draws no bloom; it only applies the color pass, with vignette
                // when m_vignette is set.
                if (m_colorGrading)
                {
                    return OnRenderImageCV(source, destination);
                }

            }
            return false;
        }
        public bool OnRenderImageCV(RenderTexture source, RenderTexture destination)
        {
            if(m_material == null)
            {
                return false;
            }
            if (m_vignette) {
                Graphics.Blit(source, destination, m_material, (int)eRenderPass.CV);
            }
            else {
                Graphics.Blit(source, destination, m_material, (int)eRenderPass.COnly);
            }
            return true;
        }
        public bool OnRenderImageC(RenderTexture source, RenderTexture destination)
        {
            if(m_material == null)
            {
                return false;
            }
            Graphics.Blit(source, destination, m_material, (int)eRenderPass.COnly);
            return true;
        }
        /// <summary>
        /// Every target obtained here must be given back with RenderTexture.ReleaseTemporary;
        /// filter and wrap modes are set on each request because pooled textures are reused.
        /// </summary>
        public RenderTexture GetTempRenderTarget(int width, int height) {
            var result = RenderTexture.GetTemporary(width, height, 0, m_textureFormat, m_currentReadWriteMode);
            result.filterMode = m_currentFilterMode;
            result.wrapMode = m_currentWrapMode;
            return result;
        }
        /// <summary>
        /// Cast to int as the pass index for Graphics.Blit, so each value must match the pass order
        /// in the Hidden/PoBloom shader.
        /// </summary>
        private enum eRenderPass
        {
            PreFilter = 0,
            BlurH = 1,
            BlurV = 2,
        
            BlurHO = 3,
            BlurVO = 4,
        
            FinalPrefiltered = 5,
        
            Add = 6,
            Mix = 7,
        
            Blur1 = 8,
            Add1 = 9,
            Add2 = 10,
            Curve = 11,
        
            DebugBlur = 12,
        
            Add2CVG = 13,
            Add2CV = 14,
            CV = 15,
            COnly = 16,
            Add2C = 17,
        }

        /// <summary>
        /// Preview of the prefilter stage, shown through the FinalPrefiltered pass; its target is
        /// m_rt_w by m_rt_h, which is the source size from the last RenderMode_XX call, or 1024 by
        /// 1024 before one.
        /// </summary>
        private bool RenderMode_Filter(RenderTexture source, RenderTexture destination)
        {
            
            var filterRT = RenderTexture.GetTemporary(m_rt_w, m_rt_h, 0, m_textureFormat, m_currentReadWriteMode);
            filterRT.filterMode = FilterMode.Bilinear;
            Graphics.Blit(source, filterRT, m_material, (int)eRenderPass.PreFilter);
            m_material.SetTexture("_Filtered", filterRT);
            Graphics.Blit(source, destination, m_material, (int)eRenderPass.FinalPrefiltered);
            RenderTexture.ReleaseTemporary(filterRT);

            return true;
        }
        /// <summary>
        /// Draws the Curve pass from the cached curve texture with no temporaries, so it shows the
        /// curves as the texture currently holds them.
        /// </summary>
        private bool RenderMode_Curve(RenderTexture source, RenderTexture destination)
        {
            m_material.SetTexture("_Curve", m_gradientTexture);
            Graphics.Blit(source, destination, m_material, (int)eRenderPass.Curve);
            return true;
        }
        private bool RenderMode_XX(RenderTexture source, RenderTexture destination, eRenderMode v_renderMode )
        {
            #region SIZE_SETTING

            // Example with a 1920x1080 source: High keeps 1920x1080 everywhere, Mid uses 960x540,
            // and Low prefilters at 960x540 and blurs at 480x270; odd sizes truncate, so 1081 / 2f
            // gives 540.
            if (m_eTextureSize == 0) // HIGH
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_filter = m_rt_w; // full
                m_h_filter = m_rt_h;
                m_w_blur1 = m_rt_w;
                m_h_blur1 = m_rt_h;
                m_w_blur2 = m_rt_w;
                m_h_blur2 = m_rt_h;
            }
            else if (m_eTextureSize == eTextureSize.Mid) // MID
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_filter = (int)(m_rt_w / 2f); // half
                m_h_filter = (int)(m_rt_h / 2f);
                m_w_blur1 = (int)(m_rt_w / 2f); // half
                m_h_blur1 = (int)(m_rt_h / 2f);
                m_w_blur2 = (int)(m_rt_w / 2f); // half
                m_h_blur2 = (int)(m_rt_h / 2f);
            }
            else // LOW
            {
                m_rt_w = source.width;
                m_rt_h = source.height;
                m_w_filter = (int)(m_rt_w / 2f); // half
                m_h_filter = (int)(m_rt_h / 2f);
                m_w_blur1 = (int)(m_rt_w / 4f); // quarter
                m_h_blur1 = (int)(m_rt_h / 4f);
                m_w_blur2 = (int)(m_rt_w / 4f); // quarter
                m_h_blur2 = (int)(m_rt_h / 4f);
            }
            #endregion SIZE_SETTING
            RenderTexture filterRT;
            // Both blur targets take the blur1 size; in each branch above it equals the blur2
            // size.
            int blurTextureSize_w = m_w_blur1;
            int blurTextureSize_h = m_h_blur1;

            m_material.SetTexture("_Curve", m_gradientTexture);
            filterRT = GetTempRenderTarget(m_w_filter, m_h_filter);
            Graphics.Blit(source, filterRT, m_material, (int)eRenderPass.PreFilter);
            m_material.SetTexture("_Filtered", filterRT);

            RenderTexture blurTemp1 = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);
            RenderTexture blurTemp2 = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);
            for (int i = 0; i < m_blurInfoList.Count; i++)
            {
                // resize
                float nezhaScale = 1;
                // nezhaScale is prefilter height over blur height, used only by the first blur,
                // which reads the prefilter target: 540 / 270 = 2 for Low at 1080p, and 1 for High
                // and Mid; the second blur reads a blur-sized target and keeps 1.
                if (i == 0)
                {
                    nezhaScale = (float)m_h_filter / blurTextureSize_h;
                }
                if (i >= 3)
                    break;
                // Selects curve row 2 for blur 1 and row 3 for blur 2.
                m_material.SetFloat("_CurveStep", m_context.m_data._bloom.m_blurInfo1.m_enable ? i + 2 : 3);

                m_material.SetFloat("_Radius", m_blurInfoList[i].m_radius);
                m_material.SetFloat("_BlurScale", nezhaScale);

                // The second iteration reads blurTemp1 rather than the prefilter, so blur 2 is
                // blur 1 blurred again and relies on the first iteration having run.
                if (i == 0)
                {

                    RenderTexture blurTempH1 = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);
                    Graphics.Blit(filterRT, blurTempH1, m_material, (int)eRenderPass.BlurHO);
                    Graphics.Blit(blurTempH1, blurTemp1, m_material, (int)eRenderPass.BlurV);
                    RenderTexture.ReleaseTemporary(blurTempH1);
                }
                else if (i == 1)
                {

                    RenderTexture blurTempH2 = GetTempRenderTarget(blurTextureSize_w, blurTextureSize_h);
                    Graphics.Blit(blurTemp1, blurTempH2, m_material, (int)eRenderPass.BlurH);
                    Graphics.Blit(blurTempH2, blurTemp2, m_material, (int)eRenderPass.BlurV);
                    RenderTexture.ReleaseTemporary(blurTempH2);
                }
                else
                {
                    break;
                }

            }

            // The composite pass follows the number of enabled blurs: none uses Add with no blur
            // textures bound, one uses Add1 with _Blur1, and two use Add2, or Add2C and Add2CV
            // when color grading is on, the latter with vignette.
            if (v_renderMode == eRenderMode.Bloom)
            {

                int blurCount = m_blurInfoList.Count;

                if (blurCount == 1)
                {
                    m_material.SetTexture("_Blur1", blurTemp1);
                    Graphics.Blit(source, destination, m_material, (int)eRenderPass.Add1);
                }
                else if (blurCount == 2)
                {
                    if (m_colorGrading) {
                        if (m_vignette) {
                            m_material.SetTexture("_Blur1", blurTemp1);
                            m_material.SetTexture("_Blur2", blurTemp2);
                            Graphics.Blit(source, destination, m_material, (int)eRenderPass.Add2CV);
                        }
                        else {
                            m_material.SetTexture("_Blur1", blurTemp1);
                            m_material.SetTexture("_Blur2", blurTemp2);
                            Graphics.Blit(source, destination, m_material, (int)eRenderPass.Add2C);
                        }
                    }
                    else {

                        m_material.SetTexture("_Blur1", blurTemp1);
                        m_material.SetTexture("_Blur2", blurTemp2);
                        Graphics.Blit(source, destination, m_material, (int)eRenderPass.Add2);
                    }
                }
                else
                {
                    Graphics.Blit(source, destination, m_material, (int)eRenderPass.Add);
                }
            }
            else if (v_renderMode == eRenderMode.Blur1)
            {
                // Shows blur 1 alone with its own intensity, color value and curve scale;
                // _CurveStep is reset to row 2 (row 3 for Blur2 below) because the loop may have
                // left a different row bound.
                m_material.SetTexture("_BlurDebug", blurTemp1);
                var info1 = m_context.m_data._bloom.m_blurInfo1;
                m_material.SetFloat("_BlurDebugIntensity", info1.m_intensity);
                m_material.SetFloat("_BlurDebugValue", info1.m_invColor);
                m_material.SetFloat("_BlurDebugCurveScale", info1.m_curveScale);
                m_material.SetFloat("_CurveStep", 2);
                Graphics.Blit(source, destination, m_material, (int)eRenderPass.DebugBlur);
            }
            else if (v_renderMode == eRenderMode.Blur2)
            {
                m_material.SetTexture("_BlurDebug", blurTemp2);
                var info2 = m_context.m_data._bloom.m_blurInfo2;
                m_material.SetFloat("_BlurDebugIntensity", info2.m_intensity);
                m_material.SetFloat("_BlurDebugValue", info2.m_invColor);
                m_material.SetFloat("_BlurDebugCurveScale", info2.m_curveScale);
                m_material.SetFloat("_CurveStep", 3);
                Graphics.Blit(source, destination, m_material, (int)eRenderPass.DebugBlur);
            }
            else
            {
                m_material.SetTexture("_BlurDebug", blurTemp1);
                Graphics.Blit(source, destination, m_material, (int)eRenderPass.DebugBlur);
            }
            // All three temporaries are released after the final blit on every branch, including
            // the blur targets a loop never wrote.
            RenderTexture.ReleaseTemporary(filterRT);
            RenderTexture.ReleaseTemporary(blurTemp1);
            RenderTexture.ReleaseTemporary(blurTemp2);

            return true;
        }


        #endregion PRIVATE_METHOD
    }
}
