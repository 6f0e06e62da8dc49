/*
 * Drives a unit's renderers through Show, Hidden, FadeIn and FadeOut states, swapping between the
 * original materials and a simple shader and choosing a LOD level from the camera distance.
 * UpdateMesh gathers the renderers and applies the current state. After that,
 * UpdateDistanceFromCamera advances any fade by m_fadeTimer on each call. When the unit is steady
 * and visible, it picks Level_0, Level_1 or Level_2 from the distance thresholds. Level_2 starts a
 * fade out that ends in Hide, and a closer distance while hidden starts a fade in that ends in
 * Show.
 */
using UnityEngine;

namespace PO
{
    public class UnitRender : MeshRender
    {
        public override void UpdateMesh(GameObject v_go)
        {
            // Includes inactive children, so renderers switched off by an earlier Hide are
            // collected too.
            var render = v_go.GetComponentsInChildren<Renderer>(true);

            if (render == null)
                return;

            SetOrinalMaterials(render);
            ChangeBounds();
            ResetShaderParam();

            // PauseLod clears this flag and ResumeLod sets it again.
            m_active = true;

            // With distance LOD, the current state picks the materials and visibility; without it,
            // the unit is simply shown.
            if (m_distanceLod)
            {
                ChangeShowState();
            }
            else
            {
                Show();
            }
        }

        void ChangeShowState()
        {
            // Both fade states and Hidden use the simple shader, and only Show restores the full
            // materials; any other state, such as Dissolved, changes nothing here.
            if (m_renderState == eRenderState.FadeIn)
            {
                ChangeRenderLevel(eQualityLevel.Low);
                ChangeFadeRate(m_fadeRate);
            }
            else if (m_renderState == eRenderState.FadeOut)
            {
                ChangeRenderLevel(eQualityLevel.Low);
                ChangeFadeRate(m_fadeRate);
            }
            else if (m_renderState == eRenderState.Show)
            {
                ChangeRenderLevel(eQualityLevel.High);
                Show();
            }
            else if (m_renderState == eRenderState.Hidden)
            {
                ChangeRenderLevel(eQualityLevel.Low);
                Hide();
            }
        }

        #region 변경

        public void StartFadeIn()
        {
            ActiveAllRenderers(true);
            ChangeRenderLevel(eQualityLevel.Low);
            // The fade resumes from the current m_fadeRate, so a fade in that interrupts a fade
            // out starts from the level already reached; from Hidden it starts at 0.
            ChangeFadeRate(m_fadeRate);

            m_renderState = eRenderState.FadeIn;
            // Level_1 matches the simple shader set above, so the next distance check in Level_0
            // range switches to full materials.
            m_lodLevel = eLodLevel.Level_1;
        }

        public void EndFadeIn()
        {
            m_renderState = eRenderState.Show;
            m_fadeRate = 1f;
            ChangeFadeRate(m_fadeRate);
            ShowAllFx(true);
            // NaN never equals any distance, so the next UpdateDistanceFromCamera call cannot skip
            // and re-evaluates the LOD; the materials stay simple until then.
            m_sqrDistance = float.NaN;
        }

        public void StartFadeOut()
        {
            // Effects are hidden at once while the meshes fade, and m_fadeRate is not reset, so
            // the fade counts down from its current value.
            ShowAllFx(false);
            ChangeRenderLevel(eQualityLevel.Low);

            m_renderState = eRenderState.FadeOut;
        }

        public void EndFadeOut()
        {
            m_fadeRate = 0f;

            Hide();

            // Once Level_2 is recorded, further Level_2 requests return early until the unit is
            // brought back.
            m_lodLevel = eLodLevel.Level_2;
        }
        #endregion

        #region 기본 출력
        public override void Show()
        {
            m_renderState = eRenderState.Show;
            m_fadeRate = 1f;

            ActiveAllRenderers(true);
            ShowAllFx(true);
        }

        public override void Hide()
        {
            m_renderState = eRenderState.Hidden;
            m_fadeRate = 0f;

            ActiveAllRenderers(false);
            ShowAllFx(false);
        }

        public override void ShowMesh(bool v_visible, bool v_instantly)
        {
            if (v_instantly)
            {
                if (v_visible)
                    Show();
                else
                    Hide();
            }
            else
            {
                if (v_visible)
                {
                    // A dissolved unit, or one already shown, ignores gradual show requests.
                    if (m_renderState == eRenderState.Dissolved)
                        return;

                    if (m_renderState == eRenderState.Show)
                        return;

                    if (m_distanceLod == false)
                        Show();
                    else
                        StartFadeIn();
                }
                else
                {
                    // Any state but Hidden starts a fade out, including a unit already fading out
                    // or dissolved, and even without distance LOD.
                    if (m_renderState != eRenderState.Hidden)
                    {
                        StartFadeOut();
                    }
                }
            }
        }

        public void ChangeRenderLevel(eQualityLevel v_val)
        {
            // Materials are swapped only when the level actually changes.
            if (m_renderLevel == v_val)
                return;

            m_renderLevel = v_val;

            if (v_val == eQualityLevel.Low)
            {
                ChangeAllMaterials(m_simpleShader);
            }
            else
            {
                RestoreAllMaterials();
            }
        }

        /// <summary>
        /// Restores full materials and sets m_renderLevel to High to match them.
        /// </summary>
        public void PauseLod()
        {
            m_active = false;
            RestoreAllMaterials();
            m_renderLevel = eQualityLevel.High;
        }

        public void ResumeLod()
        {
            // Only sets the flag; the materials stay full until a later ChangeRenderLevel(Low)
            // swaps them.
            m_active = true;
        }

        #endregion

        #region Change lod

        void ChangeLodLevel(eLodLevel v_lodLevel)
        {
            // A request to be visible while Hidden always fades in first, even if m_lodLevel
            // already equals the request; StartFadeIn then records Level_1.
            if (v_lodLevel != eLodLevel.Level_2)
            {
                if (m_renderState == eRenderState.Hidden) // 보이고 싶은데 숨겨져 있는 상태
                {
                    StartFadeIn();
                    return;
                }
            }

            if (m_lodLevel == v_lodLevel)
                return;

            // Level_2 starts a fade out, but m_lodLevel keeps its old value until EndFadeOut
            // records Level_2.
            if (v_lodLevel == eLodLevel.Level_2)
            {
                StartFadeOut();
            }
            else
            {
                if (v_lodLevel == eLodLevel.Level_1)
                {
                    ChangeRenderLevel(eQualityLevel.Low);
                    m_lodLevel = v_lodLevel;
                }
                else if (v_lodLevel == eLodLevel.Level_0)
                {
                    ChangeRenderLevel(eQualityLevel.High);
                    m_lodLevel = v_lodLevel;
                }
            }
        }

        public override void UpdateDistanceFromCamera(float v_sqrDistance)
        {
            // Dissolved units, and units with a dissolve material effect, are skipped entirely,
            // including any fade in progress.
            if (m_renderState == eRenderState.Dissolved)
                return;

            if (_material_effect_type == eMaterialEffectType.Dissolve)
                return;

            if (m_renderState == eRenderState.FadeIn)
            {
                // Example: with m_fadeTimer 2 and a 0.016 s frame, the rate rises by 0.032 per
                // call, so a fade from 0 takes 32 calls.
                m_fadeRate += Time.deltaTime * m_fadeTimer;

                if (m_fadeRate >= 1f)
                {
                    EndFadeIn();
                }
                else
                {
                    ChangeFadeRate(m_fadeRate);
                }
            }
            else if (m_renderState == eRenderState.FadeOut)
            {
                m_fadeRate -= Time.deltaTime * m_fadeTimer;

                if (m_fadeRate <= 0f)
                {
                    EndFadeOut();
                }
                else
                {
                    ChangeFadeRate(m_fadeRate);
                }
            }
            else
            {
                // Only Show or Hidden reach this point, and LOD runs only for visible units with
                // distance LOD turned on.
                if (m_visible == false)
                    return;

                if (m_distanceLod == false)
                    return;

                // An unchanged distance is skipped except at Level_0, which is re-evaluated on
                // every call.
                if (v_sqrDistance == m_sqrDistance && m_lodLevel != eLodLevel.Level_0)
                    return;

                m_sqrDistance = v_sqrDistance;

                // The thresholds are compared directly with v_sqrDistance and must use the same
                // units. Example: with thresholds 100 and 400, a value of 50 gives Level_0, 250
                // gives Level_1 and 500 gives Level_2.
                if (v_sqrDistance < m_level1Distance)
                {
                    ChangeLodLevel(eLodLevel.Level_0);
                }
                else if (v_sqrDistance < m_level2Distance)
                {
                    ChangeLodLevel(eLodLevel.Level_1);
                }
                else
                {
                    ChangeLodLevel(eLodLevel.Level_2);
                }

                // Runs after every re-evaluated distance, whatever level was chosen.
                UpdateSmrLevel();
            }
        }
        #endregion

        /// <summary>
        /// Unlike PauseLod, leaves m_renderLevel and m_active as they are.
        /// </summary>
        public override void ResetOriginalMaterial()
        {
            RestoreAllMaterials();
        }
    }
}
