 /*
  * Runs a delayed area strike on the casting info's pinned position. startCasting picks aim or
  * warning decals from the relation between the caster and the local main hero. It sizes both
  * decals from the first effect's first scope parameter, shows the bar and aim sound for the local
  * hero, and in the tutorial mode temporarily overrides an effect parameter. _updateCasting counts
  * down from CastingTime. At the end it launches a cannonball FX in the last 0.65 s, then at zero
  * plays the explosion, applies effect 0 at the target, removes the decals and FX, and marks the
  * skill finished. finishProc restores the parameter and, for the local hero, reports the finish.
  */
 using System;
using System.Collections.Generic;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_RVR_Occupy_ArtilleryFire : Object
    {
        #region CONSTRUCTOR
        public SKILL_RVR_Occupy_ArtilleryFire(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR

        private const string _fx_decal_circle_name_enemy = "FX_DC_RVR02_Warning";
        private const string _fx_decal_arrow_name_enemy = "FX_DC_RVR02_Warning_02";

        private const string _fx_decal_circle_name_friendly = "FX_DC_RVR02_Aim";
        private const string _fx_decal_arrow_name_friendly = "FX_DC_RVR02_Aim_02";

        private const string _fx_attack_boom_name = "FX_Event_RVR02_CA_Explosion";
        private const string _fx_attack_cannonBall = "FX_Event_RVR02_CannonBall";
        private const float _fx_attack_cannonBall_duration = 0.65f;

        /// <summary>
        /// Decals are placed 10 units above the target point.
        /// </summary>
        private Vector3 _decalOffset = Vector3.up * 10f;

        private Decal _decal_fx_circle; // 원형
        private Decal _decal_fx_arrow; // 화살표

        private Vector3 _targetPos = Vector3.zero;

        private FXHelper _attackFX = null;

        private float _skillDelayTimer = 0f;
        private bool _skillEnd = false;
        private float? _savedEffectParam1 = null;


        public override void startCasting()
        {
            // Defaults to the warning decals; any relation other than Same, Friendly or Neutral
            // keeps them.
            string circleDecal = _fx_decal_circle_name_enemy;
            string arrowDecal = _fx_decal_arrow_name_enemy;

            FactionRelationType relation = Target.checkRelation(_caster.asHero(), SingletonMB<World>.Instance.getMainHero());
            switch (relation)
            {
                case FactionRelationType.FRT_Same:
                case FactionRelationType.FRT_Friendly:
                case FactionRelationType.FRT_Neutral: // 중립은 아군
                {
                    circleDecal = _fx_decal_circle_name_friendly;
                    arrowDecal = _fx_decal_arrow_name_friendly;
                }
                    break;
            }

            // Counts down from the casting time; this class does not call base._updateCasting, so
            // this timer alone drives the strike.
            _skillDelayTimer = Property.CastingTime;
            _skillEnd = false;
            // The target is captured once here; later changes to casting info do not move the
            // strike.
            _targetPos = _casting_info.PinnedPosition;

            // 데칼 생성
            _decal_fx_circle = Singleton<DecalManager>.Instance.Create(circleDecal); // 원형
            if (_decal_fx_circle != null)
            {
                _decal_fx_circle.SetPosition(_targetPos + _decalOffset);
                // The size comes from effect group 0, first effect, ApplyScopeParams[0]; the arrow
                // decal uses the same value.
                float scope = Property.getEffects(0)[0].ApplyScopeParams[0];
                _decal_fx_circle.SetSize(scope);
            }

            _decal_fx_arrow = Singleton<DecalManager>.Instance.Create(arrowDecal); // 화살표
            if (_decal_fx_arrow != null)
            {
                _decal_fx_arrow.SetPosition(_targetPos + _decalOffset);
                float scope = Property.getEffects(0)[0].ApplyScopeParams[0];
                _decal_fx_arrow.SetSize(scope);
            }

            // The local hero gets the casting bar and hears the aim sound at its own position; for
            // others, the sound plays at the target.
            if (SingletonMB<World>.Instance.isMyHero(_caster))
            {
                PO.UI.WigCastingBar progress = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigCastingBar>();
                string text = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, (int)Property.ID); // "전략 공격 준비"
                progress.Enable(text, "gauge_bar_3", Property.CastingTime, true);

                SoundHelper.startSound("Snd_Gimmick_Catapult_Aim", null, _caster.get().getPosition());
            }
            else
            {
                SoundHelper.startSound("Snd_Gimmick_Catapult_Aim", null, _targetPos);
            }

            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
            {
                // In the tutorial mode, parameter 1 of that effect is overwritten with 200 on the
                // shared effect data until the skill finishes.
                _savedEffectParam1 = Property.getEffects(0)[0].EffectParams[1];
                Property.getEffects(0)[0].EffectParams[1] = 200f;
            }
        }

        protected override void _updateCasting(float elapsed_time)
        {
            if (_skillDelayTimer > 0f)
            {
                _skillDelayTimer -= elapsed_time;

                // The _attackFX null check starts the cannonball only once, when 0.65 s or less
                // remain; with a 3 s cast it appears about 2.35 s in.
                if (_skillDelayTimer <= _fx_attack_cannonBall_duration && _attackFX == null)
                {
                    _attackFX = FXHelper.startFX(_fx_attack_cannonBall, _targetPos, FXHelper.eFxLodLevel.High, true);
                }

                if (_skillDelayTimer <= 0f)
                {
                    FXHelper.startFX(_fx_attack_boom_name, _targetPos, FXHelper.eFxLodLevel.High, false);
                    // _target_position is set before startEffect so effect 0 is applied at the
                    // strike point.
                    _target_position = _targetPos;
                    startEffect(0, 0f, 0, 0f);

                    if (_decal_fx_circle != null)
                    {
                        Singleton<DecalManager>.Instance.Remove(_decal_fx_circle);
                        _decal_fx_circle = null;
                    }

                    if (_decal_fx_arrow != null)
                    {
                        Singleton<DecalManager>.Instance.Remove(_decal_fx_arrow);
                        _decal_fx_arrow = null;
                    }

                    if (_attackFX != null)
                    {
                        _attackFX.destroy(false);
                        _attackFX = null;
                    }

                    // The timer is now at or below 0, so this block never runs again; _skillEnd is
                    // what isFinished reports.
                    _skillEnd = true;

                    if (SingletonMB<World>.Instance.isMyHero(_caster))
                    {
                        SingletonMB<CameraAnchor>.Instance.shake("CameraShake_CatapultAttack");
                        SoundHelper.startSound("Snd_Gimmick_Catapult_Boom", null, _caster.get().getPosition());
                    }
                    else
                    {
                        SoundHelper.startSound("Snd_Gimmick_Catapult_Boom", null, _targetPos);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores the base state; the skill counts as finished only after the strike has fired.
        /// </summary>
        public override bool isFinished()
        {
            return _skillEnd;
        }

        public override void finishProc()
        {
            base.finishProc();
            // Restores the value only if the tutorial override happened, then clears it so a
            // second call does not restore again.
            if (_savedEffectParam1.HasValue)
            {
                Property.getEffects(0)[0].EffectParams[1] = _savedEffectParam1.Value;
                _savedEffectParam1 = null;
            }
            if (SingletonMB<World>.Instance.isMyHero(_caster))
            {
                // Puts the catapult fire widget into cooldown, but only if it is active and
                // enabled.
                var test = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigRVROccupyCatapultFire>();
                if (test != null && test.isActiveAndEnabled)
                {
                    test.SetState(PO.UI.WigRVROccupyCatapultFire.State.Cooltime);
                }

                // Reports the finish of this skill ID through WorldSync, for the local hero only.
                PO.Logic.WorldSync.sendHeroSkillFinish(Property.ID);
            }
        }
    }
}
