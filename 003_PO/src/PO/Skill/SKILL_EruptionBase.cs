/*
 * Spawns a line of eruptions marching forward from where the caster stood at the custom point.
 * Each fire lands one _fireDist further than the last, starting _startDist ahead, snapped to
 * navmesh height, with _fireIntervalTime between fires. The first fire happens in customPoint and
 * later ones in _updateInstant. isFinished reports done once _maxFireCount fires have happened and
 * no effects are pending. Subclasses add effects through _AddedSkillEffectProcess, which runs each
 * time effect 0 is sent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 화산 분출, 저승의 사슬 스킬
    /// </summary>
    public class SKILL_EruptionBase : Skill.Object
    {
        /// <summary>
        /// The count, interval, step and start distance come from the skill's custom params, with
        /// the distances scaled by DIVIDE_VALUE.
        /// </summary>
        private int _maxFireCount;
        private float _fireIntervalTime;
        private float _fireDist;
        private string _effectName;
        private float _startDist;

        private bool _isStart;
        private int _currentFireCount;
        private float _remainFireTime;
        /// <summary>
        /// Becomes true once startEffect(0) reports success; after that, fires only play FX.
        /// </summary>
        private bool _is_server_data_sent = false;
        private Vector3 _dir = Vector3.zero;
        private Vector3 _pos = Vector3.zero;

        public SKILL_EruptionBase(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skillData = this.Property.getRawSkillData();

            _maxFireCount = skillData.CustomParam_1;
            _fireIntervalTime = (float)skillData.CustomParam_2 * Constants.DIVIDE_VALUE;
            _fireDist = (float)skillData.CustomParam_3 * Constants.DIVIDE_VALUE;
            _startDist = (float)skillData.CustomParam_4 * Constants.DIVIDE_VALUE;
            _effectName = skillData.CustomStringParam_1;
        }

        /// <summary>
        /// A missing caster always ends the skill. With a max count of 0, or after enough fires,
        /// this is true as soon as no effects are pending.
        /// </summary>
        public override bool isFinished()
        {
            if (!Ref.check(_caster))
                return true;

            if (_next_effect_data_list.Count > 0)
                return false;
            return _maxFireCount <= _currentFireCount;
        }

        /// <summary>
        /// Skips the base update; nothing happens until customPoint starts the sequence. The caster
        /// returns to Idle when its animation finishes, regardless of any remaining fires.
        /// </summary>
        protected override void _updateInstant(float elapsed_time)
        {
            if (_isStart == false)
                return;

            _remainFireTime -= elapsed_time;
            if(_remainFireTime <= 0)
            {
                _Fire();
            }
            if(_caster.get().isAnimationFinished())
            {
                _caster.get().setState(UnitState.Type.Idle);
            }
        }

        public override void customPoint(SkillCustomPoint point)
        {
            // Direction and origin are frozen here, so later fires stay on this line even if the
            // caster moves.
            _isStart = true;
            _dir = _caster.get().getDirection();
            _dir.Normalize();
            _pos = _caster.get().getPosition();
            _currentFireCount = 0;
            _Fire();
        }

        private void _Fire()
        {
            if (!Ref.check(_caster))
                return;
            // For example, _startDist 2 and _fireDist 1.5 give distances 2, 3.5 and 5 for counts
            // 0, 1 and 2.
            _target_position = _pos + (_dir * (_startDist + (_currentFireCount * _fireDist)));
            
            Vector3 outPos = Vector3.zero;
            // If there is no navmesh point within 10 units, the fire keeps the previous height.
            // _pos.y is updated below, so each fallback uses the last height found.
            if (Utility.closestPointOnNavi(_target_position, 10f, ref outPos))
            {
                _target_position.y = outPos.y;
            }
            else
            {
                _target_position.y = _pos.y;
            }

            // The FX is only started from the second fire on.
            if(_currentFireCount > 0)
                _StartFX(_effectName, _target_position);

            if (_is_server_data_sent == false)
            {
                // 스킬 이펙트
                CastingInfo skill_casting_info = CastingInfo.createForceTarget(this._caster, null, _target_position, this._dir);

                List<int> exceptHandleList = new List<int>();
                exceptHandleList.Add(_caster.get().getHandle());
                _is_server_data_sent = startEffect(0, skill_casting_info, exceptHandleList);
                _AddedSkillEffectProcess(skill_casting_info, exceptHandleList);
            }

            _remainFireTime = _fireIntervalTime;
            _pos.y = _target_position.y;
            _currentFireCount++;
        }

        protected virtual void _AddedSkillEffectProcess(CastingInfo casting_info, List<int> exept_unit_handle)
        {

        }
    }
}
