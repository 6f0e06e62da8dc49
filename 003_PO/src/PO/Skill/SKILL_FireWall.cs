/*
 * Places a fire zone at the custom point, then reapplies effect 0 there every _fireIntervalTime
 * until _maxFireCount applications. The target is AttackMaxDist along the cast direction, or the
 * closest enemy. The forced-target casting info built then is stored in _casting_info_1 and reused
 * by every _Fire, so later ticks hit the same spot.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 화염 벽, 슬로우 파이어 스킬
    /// </summary>
    public sealed class SKILL_FireWall : Skill.Object
    {
        int _maxFireCount;
        float _fireIntervalTime;

        private bool _isStart;
        private float _remainFireTime;
        private int _currentFireCount;
        CastingInfo _casting_info_1;

        public SKILL_FireWall(UnitRef caster, CastingInfo casting_info, Skill.Property skill_property)
            : base(caster, casting_info, skill_property)
        {
            PParam3.PParamData_One.Data_Skill skillData = this.Property.getRawSkillData();

            _maxFireCount = skillData.CustomParam_1;
            _fireIntervalTime = (float)skillData.CustomParam_2 * Constants.DIVIDE_VALUE;
        }

        /// <summary>
        /// For example, 3 fires 1 s apart apply at 0, 1 and 2 s. The skill reports finished after
        /// the third, once no effects are pending.
        /// </summary>
        public override bool isFinished()
        {
            if (!Ref.check(_caster))
                return true;

            if (_next_effect_data_list.Count > 0)
                return false;
            return _maxFireCount <= _currentFireCount;
        }

        protected override void _updateInstant(float elapsed_time)
        {
            // The base update runs before the fire timer is checked.
            base._updateInstant(elapsed_time);
            if (_isStart == false)
                return;

            _remainFireTime -= elapsed_time;
            if (_remainFireTime <= 0)
            {
                _Fire();
            }
        }

        public override void customPoint(SkillCustomPoint point)
        {
            PParam3.PParamData_One.Data_Skill skillData = this.Property.getRawSkillData();
            Vector3 direction = _casting_info.Direction.normalized;
            _target_position = this._caster.get().getPosition() + (direction * skillData.AttackMaxDist * Constants.DIVIDE_VALUE);
            if (Ref.check(_casting_info.ClosestEnemy))
            {
                _target_position = _casting_info.ClosestEnemy.get().getPosition();
            }
            else
            {
                Vector3 outPos = Vector3.zero;
                // Navmesh snapping applies only to the computed point; an enemy's position is used
                // as is.
                if (Utility.closestPointOnNavi(_target_position, 10f, ref outPos))
                {
                    _target_position.y = outPos.y;
                }
            }
            _casting_info_1 = CastingInfo.createForceTarget(this._caster, null, _target_position, direction);
            _StartFX(skillData.CustomStringParam_1, _casting_info_1.PinnedPosition, _casting_info_1.Direction);

            _isStart = true;
            _currentFireCount = 0;
            _Fire();
        }

        public void _Fire()
        {
            List<int> exceptHandleList = new List<int>();
            exceptHandleList.Add(_caster.get().getHandle());
            startEffect(0, _casting_info_1, exceptHandleList);
            _remainFireTime = _fireIntervalTime;
            _currentFireCount++;
        }
    }
}
