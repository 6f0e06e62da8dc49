/*
 * Applies effect 0 at a fixed target point on every custom point, plus any extra effects from
 * subclasses, and plays the point's FX there. The point and fire direction are fixed on the first
 * custom point, so repeated hits land on the same spot. Effect results are computed per effect
 * entry, with pulling buffs aimed at that target point.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 바람돌풍, 선풍폴짝 스킬
    /// </summary>
    public class SKILL_Gust : Skill.Object
    {
        /// <summary>
        /// Set after the first custom point fixes _target_position and _fireDir.
        /// </summary>
        private bool init;
        Vector3 _fireDir = Vector3.zero;

        public SKILL_Gust(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
        }

        /// <summary>
        /// Builds results for every entry of the given effect index, skipping entries with
        /// EffectType 0; a missing list yields an empty result.
        /// </summary>
        public override void _calcEffectResult(UnitRef caster, int index, CastingInfo casting_info, List<int> exept_unit_handle, out List<SkillEffectResult> effect_result_list)
        {
            effect_result_list = new List<SkillEffectResult>();
            List<Skill.EffectPParamData> effectDataList = Skill.Property.getEffects(getID(), index);
            if (effectDataList == null)
                return;

            List<int> my_exept_unit_handle = new List<int>();

            for (int i = 0; i < effectDataList.Count; i++)
            {
                EffectPParamData data = effectDataList[i];
                if (data.EffectType == 0)
                    continue;

                List<SkillEffectResult> exe_list = _calcOneEffectResult(caster, casting_info, exept_unit_handle, my_exept_unit_handle, data);

                for (int j = 0; j < exe_list.Count; j++)
                {
                    SkillEffectResult exe_result = exe_list[j];
                    // Pulling buffs get the skill's target point as their custom position.
                    if (exe_result.EffectType == PParam3.PParamData_One.SkillEffectType.SET_ActivateBuff && exe_result.BuffData != null && exe_result.BuffData.BuffID == PParam3.PParamData_One._ID_Buff.BUFF_Pulling)
                    {
                        exe_result.BuffData.CustomPosition = _target_position;
                    }

                    // Units that evaded are collected and passed to the calculation of the
                    // remaining entries in this call.
                    if (Ref.check(exe_result.TargetUnit) && exe_result.IsEvade)
                    {
                        my_exept_unit_handle.Add(exe_result.TargetUnit.get().UnitIdx);
                    }
                }
                effect_result_list.AddRange(exe_list);
            }
        }

        public override void customPoint(SkillCustomPoint point)
        {
            if (!init)
            {
                PParam3.PParamData_One.Data_Skill skillData = this.Property.getRawSkillData();
                Vector3 target_position = _caster.get().getPosition() + _caster.get().getDirection() * skillData.AttackMaxDist * Constants.DIVIDE_VALUE;
                Vector3 outPos = Vector3.zero;
                if (Utility.closestPointOnNavi(target_position, 10f, ref outPos))
                {
                    target_position.y = outPos.y;
                }

                // A valid closest enemy replaces the computed point, including its height.
                if (Ref.check(_casting_info.ClosestEnemy))
                {
                    target_position = _casting_info.ClosestEnemy.get().getPosition();
                }
                _target_position = target_position;

                _fireDir = _caster.get().getDirection();
                init = true;
            }

            CastingInfo skill_casting_info = CastingInfo.createForceTarget(this._caster,
                null,
                _target_position, _fireDir
            );

            List<int> exceptHandleList = new List<int>();
            exceptHandleList.Add(_caster.get().getHandle());
            startEffect(0, skill_casting_info, exceptHandleList);
            _AddedSkillEffectProcess(skill_casting_info, exceptHandleList);

            _StartFX(point.StringParam_1, _target_position);
        }

        /// <summary>
        /// Hook run after effect 0 on each custom point; empty here.
        /// </summary>
        protected virtual void _AddedSkillEffectProcess(CastingInfo casting_info, List<int> exept_unit_handle)
        {

        }
    }
}
