/*
 * Runs per-unit material effects on a unit model's skinned meshes: a fading hit flash, a delayed
 * dissolve, a timed statue clip transition, plus an alpha keyword toggle and rim colour. reset
 * captures the renderers and their materials from the owner's model and must run before any
 * effect; update then advances whichever single effect _material_effect_type names. Starting a new
 * effect replaces the current one, except ToStatueMode, which is ignored while a dissolve runs.
 * The statue pass works only on materials that _SetStatueShader found during reset.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class UnitRenderEffector
    {
        public enum MaterialEffectType
        {
            None,
            Hit,
            Dissolve,
            Statue
        }

        //@warning: original과 renderer의 sizes는 항상 같아야 한다.
        List<Material> _originalMaterials = new List<Material>();
        /// <summary>
        /// Only SkinnedMeshRenderers from the model; beHit and the hit update drop entries that
        /// have been destroyed.
        /// </summary>
        List<Renderer> _renderers = new List<Renderer>();
        /// <summary>
        /// Materials whose _ClipAmount the dissolve update drives; after the dissolve shader swap
        /// these are the new materials.
        /// </summary>
        List<Material> _materials = new List<Material>();
        /// <summary>
        /// Matches found by _SetStatueShader; their authored clip bounds are held in the four
        /// _statue_clip_bound fields.
        /// </summary>
        List<Material> _statue_materials = new List<Material>();

        MaterialEffectType _material_effect_type;

        /// <summary>
        /// Set by toDissolveMode; while true, update adds frame time to _dissolve_time.
        /// </summary>
        bool _changed_dissolve;
        float _dissolve_time;
        float _dissolve_start_time;
        bool _dissolve_started;

        /// <summary>
        /// Seconds left of the hit flash, counted down from Config.HitBrightingTime.
        /// </summary>
        float _hit_timer;

        /// <summary>
        /// Seconds a statue transition takes; _statue_check_time is progress toward 1.
        /// </summary>
        float _statue_change_time;
        bool _is_statue;
        float _statue_check_time;
        /// <summary>
        /// Read from statue materials in reset; when several exist these hold the last one's
        /// values.
        /// </summary>
        float _statue_clip_bound1;
        float _statue_clip_bound2;
        float _statue_clip_bound3;
        float _statue_clip_bound4;

        public UnitRenderEffector()
        {
        }

        public void update(float elapsed_time)
        {
            _updateMaterialEffect(elapsed_time);
        }

        /// <summary>
        /// The owner must hold a live unit with a model, since get() is dereferenced directly.
        /// Unity's Renderer.material returns a per-renderer instance, so edits here do not touch
        /// shared assets, and _materials and _originalMaterials start out holding the same
        /// instances.
        /// </summary>
        public void reset(UnitRef owner)
        {
            _renderers.Clear();
            _materials.Clear();
            _originalMaterials.Clear();

            Renderer[] renderers = owner.get().getModelGameObject().GetComponentsInChildren<Renderer>();

            for (int i = 0; i < renderers.Length; i++)
            {
                if (renderers[i] != null && renderers[i] is SkinnedMeshRenderer)
                {
                    _renderers.Add(renderers[i]);
                }
            }

            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] != null && _renderers[i].material != null)
                {
                    _materials.Add(_renderers[i].material);
                    _originalMaterials.Add(_renderers[i].material);
                }
            }

            // Clears dissolve and effect state so a reused effector starts fresh; shadows go back
            // on because the dissolve swap turns them off.
            _changed_dissolve = false;
            _dissolve_time = 0.0f;
            _dissolve_start_time = 0.0f;
            _dissolve_started = false;

            _material_effect_type = MaterialEffectType.None;

            for (int i = 0; i < _renderers.Count; i++)
            {
                _renderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
            }

            _statue_materials.Clear();
            _SetStatueShader();
            _is_statue = false;
            _statue_change_time = 0f;
            _statue_check_time = 0f;
            _statue_clip_bound1 = 0f;
            _statue_clip_bound2 = 0f;
            _statue_clip_bound3 = 0f;
            _statue_clip_bound4 = 0f;
        }

        /// <summary>
        /// Uses Renderer.materials so every sub-material is checked, not only the first. A match
        /// needs the blend clip shader and "_statue" in its name, in any case. Each match gets
        /// _ClipAmount 1 and zeroed bounds, with the authored bounds kept in fields so a statue
        /// transition can write them back.
        /// </summary>
        private void _SetStatueShader()
        {
            for (int i = 0; i < _renderers.Count; i++)
            {
                var materials = _renderers[i].materials;
                if (materials != null)
                {
                    for (int j = 0; j < materials.Length; j++)
                    {
                        var material = materials[j];
                        if (material.shader.name == "Custom/ClipPixelForMobile_Blend" && material.name.ToLower().Contains("_statue"))
                        {
                            material.SetFloat("_ClipAmount", 1);
                            _statue_clip_bound1 = material.GetFloat("_ClipBound1");
                            _statue_clip_bound2 = material.GetFloat("_ClipBound2");
                            _statue_clip_bound3 = material.GetFloat("_ClipBound3");
                            _statue_clip_bound4 = material.GetFloat("_ClipBound4");

                            material.SetFloat("_ClipBound1", 0);
                            material.SetFloat("_ClipBound2", 0);
                            material.SetFloat("_ClipBound3", 0);
                            material.SetFloat("_ClipBound4", 0);
                            _statue_materials.Add(material);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Only the first material of each renderer gets the keyword; other sub-materials are left
        /// as they are.
        /// </summary>
        public void changeOriginalToAlphaMaterials()
        {
            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] != null && _renderers[i].material != null)
                {
                    _renderers[i].material.EnableKeyword("UTPLUS_UNIT_ALPHA");
                }
            }
        }

        public void changeAlphaToOriginalMaterials()
        {
            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] != null && _renderers[i].material != null)
                {
                    _renderers[i].material.DisableKeyword("UTPLUS_UNIT_ALPHA");
                }
            }
        }

        /// <summary>
        /// Starts the flash at full Config.HitBrightingValue for the update to fade. Walking
        /// backwards lets RemoveAt drop destroyed renderers, which Unity compares equal to null,
        /// without skipping the next entry. _HitAmount is written only where the shader has it.
        /// </summary>
        public void beHit()
        {
            _material_effect_type = MaterialEffectType.Hit;

            _hit_timer = Config.HitBrightingTime;
            for (int i = _renderers.Count - 1; i >= 0; i--)
            {
                if (_renderers[i] == null)
                {
                    _renderers.RemoveAt(i);
                }
                else if (_renderers[i].material != null)
                {
                    _renderers[i].material.SetFloat("_HitIntensity", Config.HitBrightingValue);

                    if (_renderers[i].material.HasProperty("_HitAmount"))
                    {
                        _renderers[i].material.SetFloat("_HitAmount", Config.HitBrightingValue);
                    }
                }
            }
        }

        /// <summary>
        /// Only schedules: start_time is a delay in seconds counted by _dissolve_time from the
        /// first call, so 1.5 swaps shaders on the first update where summed frame time reaches
        /// 1.5. A later call changes the delay but keeps the time already counted and cannot
        /// restart a dissolve already begun.
        /// </summary>
        public void toDissolveMode(float start_time)
        {
            _changed_dissolve = true;
            _dissolve_start_time = start_time;
        }

        /// <summary>
        /// isStatue true drives _ClipAmount from 1 to 0 over changeTime seconds, false from 0 to 1.
        /// A changeTime of 0 makes the per-frame step infinite, and since Mathf.Lerp clamps t, the
        /// transition ends on the first update with elapsed time above 0.
        /// </summary>
        public void ToStatueMode(bool isStatue, float changeTime)
        {
            if(_material_effect_type == MaterialEffectType.Dissolve)
                return;

            if (_statue_materials.Count == 0)
            {
                Logger.error("스테츄 매터리얼을 찾을수없다, 유닛에ClipPixelForMobile_Blend쉐이더를 이용해 스테츄용 매터리얼이 세팅되어야함");
                return;
            }

            _statue_change_time = changeTime;
            _is_statue = isStatue;
            _material_effect_type = MaterialEffectType.Statue;
            _statue_check_time = 0f;
        }

        /// <summary>
        /// Puts each renderer's original material back by index and makes those the dissolve
        /// targets, then empties _originalMaterials, so reset must run again before another
        /// restore. The index pairing needs _originalMaterials to line up with _renderers.
        /// </summary>
        public void ResetOriginalMaterial()
        {
            _materials.Clear();

            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] == null)
                    continue;

                _renderers[i].material = _originalMaterials[i];
                _materials.Add(_originalMaterials[i]);
            }

            _originalMaterials.Clear();
        }


        #region internals


        /// <summary>
        /// Shadows go off for every renderer first. Each skinned renderer then gets a new
        /// ClipPixelForMobile material with the texture from _MainTex, or from _Diffuse when there
        /// is none, plus the ClipPixelDetail texture; these new materials become the only dissolve
        /// targets.
        /// </summary>
        void _changeDissolveShader()
        {
            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] == null)
                    continue;

                _renderers[i].shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            }

            _materials.Clear();

            var shader = Resources.Load("Shader/ClipPixelForMobile") as Shader;
            var detail = Resources.Load("Shader/ClipPixelDetail") as Texture;

            for (int i = 0; i < _renderers.Count; i++)
            {
                if (_renderers[i] == null)
                    continue;

                if (_renderers[i] is SkinnedMeshRenderer == false)
                    continue;

                if (_renderers[i].material == null)
                    continue;

                Material m = new Material(shader);

                if (_renderers[i].material.HasProperty("_MainTex"))
                    m.SetTexture("_MainTex", _renderers[i].material.GetTexture("_MainTex"));
                else
                if (_renderers[i].material.HasProperty("_Diffuse"))
                    m.SetTexture("_MainTex", _renderers[i].material.GetTexture("_Diffuse"));

                m.SetTexture("_Detail", detail);

                _renderers[i].material = m;
                _materials.Add(m);
            }
        }

        /// <summary>
        /// Dissolve amount is not clamped: with _dissolve_start_time 1 and
        /// Config.CorpseDissolveTime 2 it is 0.5 at 2 seconds, 1 at 3 seconds and keeps rising, and
        /// the dissolve stays current until another effect is set.
        /// </summary>
        void _updateMaterialEffect(float elapsed_time)
        {
            if (_changed_dissolve)
            {
                _dissolve_time += elapsed_time;
                // _dissolve_started limits the shader swap to once even though _dissolve_time
                // keeps growing.
                if (_dissolve_time >= _dissolve_start_time && !_dissolve_started)
                {
                    _changeDissolveShader();
                    _dissolve_started = true;
                    _material_effect_type = MaterialEffectType.Dissolve;
                }
            }

            if (_material_effect_type == MaterialEffectType.Dissolve)
            {
                float amount = (_dissolve_time - _dissolve_start_time) / Config.CorpseDissolveTime;
                for (int i = 0; i < _materials.Count; i++)
                {
                    _materials[i].SetFloat("_ClipAmount", amount);
                }
            }
            else if (_material_effect_type == MaterialEffectType.Statue)
            {
                // With changeTime 0.5 and 0.1-second frames progress grows by 0.2 per frame, so
                // turning to statue gives 0.8, 0.6, 0.4, 0.2 and then 0 about the fifth frame.
                _statue_check_time += elapsed_time / _statue_change_time;

                var startAmount = _is_statue ? 1 : 0;
                var goalAmount = _is_statue ? 0 : 1;
                float amount = Mathf.Lerp(startAmount, goalAmount, _statue_check_time);

                // Mathf.Lerp clamps t to 0..1, so amount equals goalAmount exactly once progress
                // reaches 1; that frame ends the effect and zeroes the bounds, while frames before
                // it write the saved bounds back.
                if (amount != goalAmount)
                {
                    for (int i = 0; i < _statue_materials.Count; i++)
                    {
                        _statue_materials[i].SetFloat("_ClipAmount", amount);
                        _statue_materials[i].SetFloat("_ClipBound1", _statue_clip_bound1);
                        _statue_materials[i].SetFloat("_ClipBound2", _statue_clip_bound2);
                        _statue_materials[i].SetFloat("_ClipBound3", _statue_clip_bound3);
                        _statue_materials[i].SetFloat("_ClipBound4", _statue_clip_bound4);
                    }
                }
                else
                {
                    _material_effect_type = MaterialEffectType.None;
                    for (int i = 0; i < _statue_materials.Count; i++)
                    {
                        _statue_materials[i].SetFloat("_ClipAmount", amount);
                        _statue_materials[i].SetFloat("_ClipBound1", 0f);
                        _statue_materials[i].SetFloat("_ClipBound2", 0f);
                        _statue_materials[i].SetFloat("_ClipBound3", 0f);
                        _statue_materials[i].SetFloat("_ClipBound4", 0f);
                    }
                }
                
            }
            else if (_material_effect_type == MaterialEffectType.Hit)
            {
                _hit_timer -= elapsed_time;

                // Linear fade: with half of Config.HitBrightingTime left the intensity is half of
                // Config.HitBrightingValue; on the frame the timer reaches 0 it is forced to 0 and
                // the effect ends.
                float hit_intensity = Config.HitBrightingValue * (_hit_timer / Config.HitBrightingTime);

                if (_hit_timer <= 0.0f)
                {
                    _material_effect_type = MaterialEffectType.None;

                    hit_intensity = 0.0f;
                }

                for (int i = _renderers.Count - 1; i >= 0; i--)
                {
                    if (_renderers[i] == null)
                    {
                        _renderers.RemoveAt(i);
                    }
                    else if (_renderers[i].material != null)
                    {
                        _renderers[i].material.SetFloat("_HitIntensity", hit_intensity);

                        if (_renderers[i].material.HasProperty("_HitAmount"))
                        {
                            _renderers[i].material.SetFloat("_HitAmount", hit_intensity);
                        }
                    }
                }

                return;
            }
        }

        #endregion

        /// <summary>
        /// Writes rim colour and power only to first materials that have _RimColor. It also sets
        /// the Hit effect and its timer, so the following updates write a fading _HitIntensity as
        /// after beHit, though nothing is set to full intensity here.
        /// </summary>
        public void SetRim(Color colorVal, float powerVal)
        {
            _material_effect_type = MaterialEffectType.Hit;
            _hit_timer = Config.HitBrightingTime;
            for (int i = _renderers.Count - 1; i >= 0; i--)
            {
                if (_renderers[i].material != null)
                {
                    if (_renderers[i].material.HasProperty("_RimColor"))
                    {
                        _renderers[i].material.SetColor("_RimColor", colorVal);
                        _renderers[i].material.SetFloat("_RimPower", powerVal);
                    }
                }
            }

        }
    }
}
