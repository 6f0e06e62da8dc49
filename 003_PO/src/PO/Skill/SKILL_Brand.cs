/*
 * Runs a multi-target attack. The caster is hidden and excluded from searching. On successive
 * ticks an afterimage model is placed on the next target, with a loop effect and a hit sound,
 * until every target has been visited three times; the list is reshuffled after each pass. Eight
 * afterimage models are made up front and reused round-robin, each fading out through a curve over
 * half a second. When the passes end, a finish effect plays, and after a short delay finishInstant
 * restores the caster. finishInstant, finishProc and startEffect(1) each clear the stun buff from
 * the previous target units.
 */
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO.Skill
{
    /// <summary>
    /// 인챈트 - 실명주가 새겨지는 스킬
    /// </summary>
    public sealed class SKILL_Brand : PO.Skill.Object
    {
        /// <summary>
        /// One pooled afterimage: the instantiated model, its animator, the material instances
        /// whose tint alpha is animated, and the seconds since it was last placed.
        /// </summary>
        class ClonedModelData
        {
            public GameObject Model;
            public Animator animator;
            /// <summary>
            /// Filled from Renderer.material, which in Unity gives a per-renderer material
            /// instance, so Destroy frees these explicitly.
            /// </summary>
            public List<Material> Materials = new List<Material>();
            public float Time;

            private CurveData _disappear_curve;

            public ClonedModelData(CurveData disappear_curve)
            {
                _disappear_curve = disappear_curve;
            }

            /// <summary>
            /// Frees the material instances first, nulling each slot so a second call skips them,
            /// then destroys the model object.
            /// </summary>
            public void Destroy()
            {
                for (int i = 0; i < Materials.Count; i++)
                {
                    if (Materials[i] != null)
                    {
                        UnityEngine.Object.Destroy(Materials[i]);
                        Materials[i] = null;
                    }
                }
                if (Model != null)
                {
                    GameObject.Destroy(Model);
                }
            }

            /// <summary>
            /// Fades an active model: Time divided by SHOW_ELAPSED_TIME is the curve input, and the
            /// curve value becomes the tint alpha. At 0.25 s the input is 0.5. Once the input
            /// reaches 1 the model is hidden, though the alpha for that frame is still written.
            /// Inactive or missing models are skipped, so hidden pool entries keep their last alpha
            /// until reset.
            /// </summary>
            public void update(float elapsed_time)
            {
                if (Model == null || Model.activeSelf == false)
                {
                    return;
                }

                Time += elapsed_time;
                var percent = Time / SHOW_ELAPSED_TIME;
                var mul = _disappear_curve.evaluate_1(percent);
                if (percent >= 1)
                {
                    Model.SetActive(false);
                }

                for (int i = 0; i < Materials.Count; i ++)
                {
                    var c = Color.white;
                    c.a = mul;
                    Materials[i].SetColor("_TintColor", c);
                }
            }

            /// <summary>
            /// Rewinds a model for reuse: timer to zero, full alpha, active again, so update starts
            /// its fade from the beginning.
            /// </summary>
            public void reset()
            {
                Time = 0;
                for (int i = 0; i < Materials.Count; i++)
                {
                    var color = Color.white;
                    color.a = 1;
                    Materials[i].SetColor("_TintColor", color);
                }
                Model.SetActive(true);
            }
        }
        /// <summary>
        /// Fade length of an afterimage in seconds; it maps to the curve input range 0 to 1.
        /// </summary>
        private const float SHOW_ELAPSED_TIME = 0.5f;
        /// <summary>
        /// Used both as the highlight duration and as the wait between the last placement and
        /// finishInstant.
        /// </summary>
        private const float SHOW_FINISH_ANI_TIME = 0.3f;
        /// <summary>
        /// Minimum wait in seconds after placing an afterimage before the next target is visited.
        /// </summary>
        private const float INTERVAL = 0.05f;
        /// <summary>
        /// Number of passes over the target list. The loop ends when _total_move reaches the target
        /// count times this, so 4 targets give 12 visits.
        /// </summary>
        private const int REPEAT_COUNT = 3;
        private const string BRAND_MODEL = "BrandModel";
        private const string START_FX_NAME = "FX_PC_As_Skill_04_Start";
        private const string LOOP_FX_NAME = "FX_PC_As_Skill_04_Line";
        private const string FINISH_FX_NAME = "FX_PC_As_Skill_04_EndMine";
        private const string BRAND_DISAPPEAR_CURVE_NAME = "SKILL_BrandCurve";

        /// <summary>
        /// _index points into _target_list and wraps at the end of each pass. _total_move counts
        /// every visited slot, including skipped invalid targets, and never wraps.
        /// </summary>
        private int _index = 0;
        private int _total_move = 0;

        private float _interval_elapsed_time = 0;

        /// <summary>
        /// True while waiting INTERVAL after a placement; false means the next tick places the next
        /// afterimage.
        /// </summary>
        private bool _show = true;
        private List<UnitRef> _target_list = new List<UnitRef>();
        private List<ClonedModelData> _model_list = new List<ClonedModelData>();
        /// <summary>
        /// Next pooled model to reuse, advanced round-robin over _model_list.
        /// </summary>
        private int _model_index = 0;
        private List<string> _loop_ani_list = new List<string>();
        private List<string> _sound_list = new List<string>();
        /// <summary>
        /// Steps through _sound_list in fixed order: 0, 1, 2, 0, and so on.
        /// </summary>
        private int _sound_index = 0;

        private CurveData _disappear_curve;

        /// <summary>
        /// Set once all passes are done; from then on _updateInstant only counts
        /// _finish_elapsed_time toward SHOW_FINISH_ANI_TIME.
        /// </summary>
        private bool _finished_loop = false;
        private float _finish_elapsed_time = 0;


        public SKILL_Brand(UnitRef caster, CastingInfo casting_info, PO.Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            _loop_ani_list.Add("SKILL04_loop01");
            _loop_ani_list.Add("SKILL04_loop02");
            _loop_ani_list.Shuffle();

            _sound_list.Add("SndP_Assassin_skill2_hit1");
            _sound_list.Add("SndP_Assassin_skill2_hit2");
            _sound_list.Add("SndP_Assassin_skill2_hit3");

            _disappear_curve = CurveDataContainer.Instance.getCurve(BRAND_DISAPPEAR_CURVE_NAME);

            // During a cutscene no models are created, so _model_list stays empty and the loop
            // visits targets without placing afterimages. Its Count checks keep the index
            // arithmetic in range.
            if (SingletonMB<World>.Instance.CutsceneManager != null && SingletonMB<World>.Instance.CutsceneManager.IsPlayingCutScene())
            {
                return;
            }
            // Preloads eight inactive afterimages that the loop reuses round-robin.
            for (int i = 0; i < 8; i++)
            {
                ClonedModelData model_data = new ClonedModelData(_disappear_curve);
                model_data.Model = SingletonMB<ResourceManager>.Instance.Load("FX/Prefabs", BRAND_MODEL, false) as GameObject;
                model_data.animator = model_data.Model.GetComponent<Animator>();
                var renderers = model_data.Model.GetComponentsInChildren<Renderer>();
                for (int j = 0; j < renderers.Length; j ++)
                {
                    // Only renderers with a material contribute; update and reset tint every
                    // collected entry.
                    if (renderers[j].material != null)
                    {
                        model_data.Materials.Add(renderers[j].material);
                    }
                }
                model_data.Model.SetActive(false);

                _model_list.Add(model_data);
            }
        }

        /// <summary>
        /// Models keep fading every frame through this call, whatever phase the instant logic is
        /// in.
        /// </summary>
        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);
            for (int i = 0; i < _model_list.Count; i ++)
            {
                _model_list[i].update(elapsed_time);
            }
        }

        /// <summary>
        /// Does not call the base. It only marks the start state, takes the caster out of
        /// searching, stops its animation, and starts the disappear highlight when the caster is
        /// the local player's hero. The caster is actually hidden on the first _updateInstant tick.
        /// </summary>
        public override void startInstant()
        {
            if (!Ref.check(this._caster))
                return;

            _state = State.Instant_Start;
            _caster.get().excludeSearching(UnitExcludeKey.SKILL_Brand, false);
            _caster.get().stopAni();

            if (SingletonMB<World>.Instance.isMyHero(_caster))
            {
                SingletonMB<World>.Instance.getLightEffector().setUnitHighlightEffect(LightEffector.HighLightEffectType.Disappear, SHOW_FINISH_ANI_TIME);
            }
        }

        /// <summary>
        /// Reached from the empty-target case and after the finish delay. The Instant_End guard
        /// makes the repeated calls from later ticks do nothing. It undoes the exclusion and hiding
        /// from the start phase, plays the Disappear-type animation if one is set, and starts the
        /// appear highlight for the local hero.
        /// </summary>
        public override void finishInstant()
        {
            if (!Ref.check(this._caster))
                return;

            if (_state == State.Instant_End)
                return;

            _state = State.Instant_End;
            _caster.get().includeSearching(UnitExcludeKey.SKILL_Brand);
            _caster.get().showUnitTag(UnitTagVisibleKey.SKILL_Brand);
            _caster.get().show(UnitVisibleKey.SKILL_Brand);

            var ani_name = this._getAniName((int)Skill.Property.ANIType.Disappear);
            if (!string.IsNullOrEmpty(ani_name))
            {
                this._cur_ani_name = this._playAni((int)Skill.Property.ANIType.Disappear, ani_name, false, 1f);
            }

            if (SingletonMB<World>.Instance.isMyHero(_caster))
            {
                SingletonMB<World>.Instance.getLightEffector().setUnitHighlightEffect(LightEffector.HighLightEffectType.Appear, SHOW_FINISH_ANI_TIME);
            }
            _deactivateStunBuff();
        }

        /// <summary>
        /// Restores the caster again in case the skill ends without finishInstant, then destroys
        /// every pooled model and its materials.
        /// </summary>
        public override void finishProc()
        {
            base.finishProc();
            if (Ref.check(this._caster))
            {
                _caster.get().includeSearching(UnitExcludeKey.SKILL_Brand);
                _caster.get().showUnitTag(UnitTagVisibleKey.SKILL_Brand);
                _caster.get().show(UnitVisibleKey.SKILL_Brand);
            }

            for (int i = 0; i < _model_list.Count; i++)
            {
                if (_model_list[i] != null)
                {
                    _model_list[i].Destroy();
                }
            }
            _deactivateStunBuff();
        }

        public override void startEffect(int index, float delay = 0, int multiple_hit_count = 0, float multiple_hit_interval = 0)
        {
            base.startEffect(index, delay, multiple_hit_count, multiple_hit_interval);
            // Applying effect index 1 lifts the stun from the previous targets.
            if (index == 1)
            {
                _deactivateStunBuff();
            }
        }

        protected override void _updateInstant(float elapsed_time)
        {
            // Delay phase: finishInstant is called on every tick after the delay, and its state
            // guard turns that into a single run.
            if(_finished_loop)
            {
                _finish_elapsed_time += elapsed_time;
                if (_finish_elapsed_time >= SHOW_FINISH_ANI_TIME)
                {
                    finishInstant();
                }
                return;
            }

            // First tick: hides the caster, plays the start FX at its position and applies effect
            // 0. It then builds the target list from effect 0's targeting data, with an empty
            // exclusion list.
            if (_state == State.Instant_Start)
            {
                _state = State.Instant_Loop;
                _caster.get().hideUnitTag(UnitTagVisibleKey.SKILL_Brand);
                _caster.get().hide(UnitVisibleKey.SKILL_Brand);
                _show = false;
                // _show is false, so the next tick places the first afterimage at once. Because
                // _interval_elapsed_time is primed to INTERVAL, the wait after that first
                // placement also ends on the following tick.
                _interval_elapsed_time = INTERVAL;
                var start_fx_helper = _GetFX(START_FX_NAME);
                if (start_fx_helper != null)
                {
                    start_fx_helper.setPosition(_caster.get().getPosition());
                }
                startEffect(0);
                Skill.EffectPParamData effect_data = Skill.Property.getEffects(getID(), 0)[0];
                Target target = Target.make(_caster, _casting_info,
                        effect_data.ApplyType,
                        effect_data.ApplyScope,
                        effect_data.ApplyMaxCount,
                        effect_data.ApplyScopeParams,
                        new List<int>(),
                        effect_data.ID
                );
                _target_list = target.getTargetUnitList();
            }
            else if (_state == State.Instant_Loop)
            {
                // No targets: the instant phase ends immediately, with no finish FX.
                if (_target_list.Count == 0)
                {
                    finishInstant();
                    return;
                }
                if (_show)
                {
                    _interval_elapsed_time += elapsed_time;
                    if (_interval_elapsed_time >= INTERVAL)
                    {
                        _interval_elapsed_time = 0;
                        _show = false;
                    }
                }
                else
                {
                    // Placement tick. An invalid target, or an empty pool, is skipped without
                    // waiting, so the next target is tried on the next tick. The indices advance
                    // in either case.
                    var obj = _target_list[_index];
                    if (Ref.check(obj) && _model_list.Count > 0)
                    {
                        _model_list[_model_index].reset();
                        var animation = _loop_ani_list.Random();
                        if (_model_list[_model_index].animator != null)
                        {
                            _model_list[_model_index].animator.Play(animation);
                        }
                        var pos = obj.get().getPosition();
                        // One random yaw is shared by the model and the loop FX, so both face the
                        // same way.
                        var rotation = Quaternion.Euler(0, Random.Range(0f, 360f), 0);
                        _model_list[_model_index].Model.transform.position = pos;
                        _model_list[_model_index].Model.transform.rotation = rotation;

                        var fx_helper = _GetFX(LOOP_FX_NAME);
                        if (fx_helper != null)
                        {
                            // The loop FX goes to the target's damage bone, while the model stands
                            // at the target's position.
                            var dummy_bone_type = Utility.convertBoneType(PParam3.PParamData_One.FXPosType.FPT_Damage);
                            fx_helper.setPosition(obj.get().getDummyPosition(dummy_bone_type));
                            fx_helper.setWorldRotation(rotation);
                        }
                        string sound_name = _sound_list[_sound_index];
                        ++_sound_index;
                        if (_sound_index >= _sound_list.Count)
                        {
                            _sound_index = 0;
                        }
                        SoundHelper.startSound(sound_name, null, pos);
                        _show = true;
                    }
                    _index++;
                    _total_move++;
                    _model_index++;
                    if (_model_index >= _model_list.Count)
                    {
                        _model_index = 0;
                    }
                }
                // After each full pass the targets are reshuffled, so later passes visit them in a
                // new order.
                if (_index >= _target_list.Count)
                {
                    _index = 0;

                    _target_list.Shuffle();
                }

                // For example, 3 targets give 9 visits. The ninth starts the finish FX at the
                // caster and switches to the delay phase.
                if (_total_move >= _target_list.Count * REPEAT_COUNT)
                {
                    var fx_helper = _GetFX(FINISH_FX_NAME);
                    if (fx_helper != null)
                    {
                        fx_helper.setPosition(_caster.get().getPosition());
                    }
                    _finished_loop = true;
                }
            }
        }

        /// <summary>
        /// Removes the Brand stun buff from each still-valid unit in _prev_target_unit_list,
        /// skipping units without a buff manager. It is called from three places, so it can run
        /// more than once per cast.
        /// </summary>
        private void _deactivateStunBuff()
        {
            if (_prev_target_unit_list != null)
            {
                for (int i = 0; i < _prev_target_unit_list.Count; i++)
                {
                    if (Ref.check(_prev_target_unit_list[i]))
                    {
                        var buff_manager = _prev_target_unit_list[i].get().getBuffManager();
                        if (buff_manager != null)
                        {
                            buff_manager.deactivate(PParam3.PParamData_One._ID_Buff.BUFF_Brand_Stun, 0);
                        }
                    }
                }
            }
        }
    }
}
