/*
 * Keeps a barrier skill active. startInstant applies effect 0 and attaches a looping barrier FX at
 * the caster's center bone. Every update plays the barrier animation, stops movement and turns the
 * caster toward the main hero on the horizontal plane. finishProc deactivates the damage-immune
 * buff for this caster and destroys the FX. The skill ends only when _is_finished is set.
 */
using System;
using PO.AI;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 도망 가는 고블린의 방어막 스킬
    /// 방어막 중에는 몬스터가 도망가지 않음
    /// </summary>
    public sealed class SKILL_GobGold_DamageImmune : Object
    {
        FXHelper _loopFx;

        const string LOOP_FX_NAME = "FX_Mon_GobGold_BarrierEnable";
        private const string BUFF_ANI = "barrierlmmune";

        public SKILL_GobGold_DamageImmune(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property)
        {

        }

        public override void startInstant()
        {
            base.startInstant();

            startEffect(0);

            _loopFx = FXHelper.startFX(_caster, LOOP_FX_NAME, DummyBone.DummyBoneType.Center, Vector3.zero, FXHelper.eFxLodLevel.High);
        }

        public override void finishProc()
        {
            base.finishProc();
            var buffManager = _caster.get().getBuffManager();

            if (buffManager != null)
            {
                buffManager.deactivate(PParamData_One._ID_Buff.BUFF_GobGold_DamageImmune, _caster.get().UnitIdx);
            }

            if (_loopFx != null)
            {
                _loopFx.destroyImmediately();

                _loopFx = null;
            }
        }

        public override void update(float elapsed_time)
        {
            if (Ref.check(_caster) == false)
                return;

            if (_caster.get().isCorpse())
                return;

            // Repeated every frame together with the agent stop, which keeps the caster stationary
            // in the barrier animation.
            _caster.get().playAni(BUFF_ANI, true);

            _caster.get().getMoveAgent().stop();
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (true == Ref.check(hero))
            {
                UnityEngine.Vector3 dir = hero.get().getPosition2D() - _caster.get().getPosition2D();
                _caster.get().setDirection(dir);
            }
        }

        public override bool isFinished()
        {
            return _is_finished;
        }
    }
}
