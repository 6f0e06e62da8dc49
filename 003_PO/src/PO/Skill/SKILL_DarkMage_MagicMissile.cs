/*
 * Handles a projectile skill's hits and the cleanup after it. collisionProjectile ignores the
 * caster itself, plays the end FX, then either schedules three local damage ticks when playing
 * without a server or sends one damage request for effect 0. finishProc tells the monster AI's
 * current state to clear its reserved skill.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.Skill
{
    /// <summary>
    /// <para>다이렉트 샷 스킬</para>
    /// SkillData (MonsterSkill/Mon13_VS_S1012_MagicMissile)
    /// </summary>
    public sealed class SKILL_DarkMage_MagicMissile : Object
    {
        /// <summary>
        /// SKILL_DarkMage_MagicMissile 생성자
        /// </summary>
        /// <param name="caster">throw한 유닛의 레퍼런스 궤도 발생 유닛</param>
        /// <param name="casting_info">궤도체 발사에 필요한 정보</param>
        /// <param name="skill_property">궤도체 발사 관련 프로퍼티</param>
        public SKILL_DarkMage_MagicMissile(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        /// <summary>
        /// 충돌시 발생하는 이펙트
        /// </summary>
        /// <param name="collision_data">충돌시에 필요한 정보</param>
        public override bool collisionProjectile(CollisionData collision_data)
        {
            // Collisions without a valid unit still return true.
            if (Ref.check(collision_data.Unit))
            {
                // Hitting the caster returns false before any FX or damage.
                if (collision_data.Unit.Equals(_caster))
                {
                    return false;
                }

                collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);
                if (Main.PlayWithoutServer)
                {
                    _multiHitEffect();
                }
                else
                {
                    var effect = this.Property.getEffects(0);
                    // A damage request is only sent when the skill defines at least one effect.
                    if (effect.Count > 0)
                    {
                        _requestDamageToServerSingleMonster(generateAttackID(), effect[0].ID, PParam3.PParamData_One._ID_SkillEffect.None, _target_position);
                    }
                }                   
            }

            return true;
        }

        /// <summary>
        /// 스킬 종료시 예약된 스킬 해제
        /// </summary>
        public override void finishProc()
        {
            base.finishProc();

            // Sends Message_ClearReserveSkill to whatever state the AI is in when the skill ends.
            _caster.asMonster().get().getAI().currentState().message(new PO.AI.Message_ClearReserveSkill());
        }

        /// <summary>
        /// MagicMissile 3타 이펙트
        /// </summary>
        private void _multiHitEffect()
        {
            // Schedules the callback three times 0.2 s apart; each tick starts from a third of the
            // configured value, so an EffectParams[1] of 100 gives (int)33.33 = 33 per tick.
            HideSingletonMB<CoroutineDelegate>.Instance.interval(0.2f, 3, true, ()=> {
                // The tick is skipped when the main hero is not valid; the hero is also where the
                // hit FX is placed, while damage targets the pinned target.
                var target = SingletonMB<World>.Instance.getMainHero().asUnit();
                if (!Ref.check(target))
                {
                    return;
                }

                List<SkillEffectResult> skilleffects = new List<SkillEffectResult>();
                var effect = this.Property.getEffects(0);

                SkillEffectResult skilleffect = new SkillEffectResult();
                skilleffect.EffectType = effect[0].EffectType;
                skilleffect.DamageType = (PParam3.PParamData_One.SkillDamageType)(int)effect[0].EffectParams[0];
                skilleffect.EffectValue = (int)(effect[0].EffectParams[1] / 3);
                skilleffect.TargetUnit = _casting_info.PinnedTarget;
                skilleffects.Add(skilleffect);

                _calcSkillEffectResult(ref skilleffect);

                for (int j = 0; j < skilleffects.Count; j++)
                {
                    if (Main.PlayWithoutServer)
                    {
                        SkillEffectProcessor.apply(_caster, PParam3.PParamData_One._ID_Skill.NONE, skilleffects[j]);
                    }
                }

                // Takes a hit FX from the container at high LOD and places it at the hero's center
                // bone.
                FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX("FX_Hit_DarkMage_MagicMissile", FXHelper.eFxLodLevel.High);
                if(fx != null)
                {
                    fx.setPosition(target.get().getDummyPosition(DummyBone.DummyBoneType.Center));
                }
            }, null);
        }

        private void _calcSkillEffectResult(ref SkillEffectResult skilleffect)
        {
            bool bCri = false;
            bool bEvade = false;

            // Defender stats come from the caster's main target unit, not the pinned target.
            skilleffect.EffectValue = DamageCalculator.damage(_caster.get().getStat(), _caster.get().getMainTargetUnit().get().getStat(), skilleffect.DamageType, skilleffect.EffectValue, 0/*기본데미지*/, _getDeviation(), 0/*레벨*/, 1/*공격자보너스*/, 1/*명중*/, 0/*명중확률*/, 0/*방어자보너스*/, 1/*방어*/, 0/*회피확률*/, 1/*저항*/, 1/*저항확률*/, false, false/*원거리*/, _damageCalcData, ref bCri, ref bEvade);
            skilleffect.IsCritical = bCri;
            skilleffect.IsEvade = bEvade;
        }
    }
}
