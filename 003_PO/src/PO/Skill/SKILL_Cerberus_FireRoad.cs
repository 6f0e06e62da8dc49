/*
 * Drives a Cerberus rush that charges straight across the boss area and trails a line fire field,
 * repeating for up to three rushes. Each rush plays a start animation, then a looping run at a
 * configured speed, then an end animation. The run stops near the point where the heading meets
 * the boss-area polygon. After the end animation, the caster turns in place toward the pinned
 * target and starts the next rush once it faces the target within five degrees. The trail comes
 * from a line field requested from the caster's fire field skill at the start of the run, which is
 * fed the caster's position every frame, and contacts are checked on every frame of the run and
 * end states.
 */
using PO;
using PO.AI;
using PO.Logic;
using PO.Skill;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Cerberus_FireRoad : Object
    {
        float _fireFieldDuration;
        const string FireRoad_FX_name = "FX_Mon_Cerberus_FireRoad_Field";
        float _fireFieldCreateSpeed;
        float _fireFieldMaxLength;
        Vector3 _startPos = Vector3.zero;
        List<Vector3> _bossAreaLines = new List<Vector3>();

        /// <summary>
        /// Counts the rushes started. It is raised in startInstant and compared with 3 when a turn
        /// completes.
        /// </summary>
        int _rushCount = 0;

        /// <summary>
        /// True while the caster is turning between rushes; while it is set, _updateInstant does
        /// nothing but turn.
        /// </summary>
        bool _rotate = false;
        float _rotateMinAngle = 5f;
        float _targetDist = 0f;
        int _skillHandle = -1;
        /// <summary>
        /// Holds the last unit the effect was applied to, so the same unit is not hit again on
        /// every frame of contact. It is cleared at the start of each rush.
        /// </summary>
        UnitRef _hitUnitRef = null;
        /// <summary>
        /// Each trail segment is 2.5 long, which sets how far the caster must travel before the
        /// line field adds another segment.
        /// </summary>
        Vector2 FX_Size = new Vector2(2.5f, 2.5f);

        public SKILL_Cerberus_FireRoad(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            // A polygon area under this name must exist, because its points bound every rush.
            Area_Polygon area = Singleton<AreaManager>.Instance.getArea("Poly___BossArea") as Area_Polygon;
            _bossAreaLines.AddRange(area.GetPolygonPoint());

            Monster tempMonster = _caster.asMonster().get();
            // The duration, run speed and maximum length come from the monster's AI variables, so
            // the caster must be a monster.
            tempMonster.getAI().getVariable("FireFieldDuration").getValue(out _fireFieldDuration);
            tempMonster.getAI().getVariable("FireFieldBossRunSpeed").getValue(out _fireFieldCreateSpeed);
            tempMonster.getAI().getVariable("FireFieldMaxlength").getValue(out _fireFieldMaxLength);
        }

        /// <summary>
        /// Starts one rush. It resets the sequential animation to its first entry and plays it at
        /// the caster's attack speed, or applies the effect at once when that entry has no
        /// animation name.
        /// </summary>
        public override void startInstant()
        {
            if (!_caster.check())
                return;

            _state = State.Instant_Start;

            this.Property.setSequentialAniIndex(0);
            int index = this.Property.getSequentialAniIndex();
            string ani_name = this.Property.getSequentialAniData().AniName;
            if (!string.IsNullOrEmpty(ani_name))
            {
                float att_speed = _caster.get().getAttackSpeed();

                _cur_ani_name = _playAni(index, ani_name, false, att_speed);
            }
            else
            {
                startEffect(index, 0f, 0, 0f);
            }

            _rushCount++;

            // The traveled distance in the loop state is measured from this position.
            _startPos = _caster.get().getPosition();

            _hitUnitRef = null;
            _skillHandle = -1;
        }

        protected override void _updateInstant(float elapsed_time)
        {
            if (_rotate)
            {
                if (!_casting_info.PinnedTarget.check())
                {
                    this.forceFinish();
                    return;
                }

                // Both vectors are unit length, so the arc cosine of their dot product gives the
                // facing error. Clamping keeps rounding from pushing Acos outside its domain.
                Vector3 temp1 = (_casting_info.PinnedTarget.get().getPosition2D() - _caster.get().getPosition2D()).normalized;
                Vector3 temp2 = _caster.get().getDirection();

                float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(temp1, temp2), -1.0f, 1.0f)) * Mathf.Rad2Deg;

                if (angle < _rotateMinAngle)
                {
                    // After the third rush the skill ends. Otherwise the next rush starts here,
                    // and _rotate is cleared after startInstant so that the next frame runs the
                    // rush states.
                    if(_rushCount == 3)
                    {
                        this.forceFinish();
                        return;
                    }
                    else
                    {
                        this.startInstant();
                        _rotate = false;
                        return;
                    }
                }

                // The sign of the cross product's y component shows which side the target lies on,
                // and picks the left or right turn animation.
                Vector3 temp3 = Vector3.Cross(temp2, temp1);

                _caster.get().setDirection(temp1, false);
                _caster.get().playAni(temp3.y < 0 ? "TURN_left" : "TURN_right", true);

                return;
            }

            if (_state == State.Instant_Start)
            {
                // When the start animation ends, a loop animation begins the run. Without a loop
                // animation, the rush goes straight to the end state.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    string loop_ani_name = _getAniName(1);
                    if (!string.IsNullOrEmpty(loop_ani_name))
                    {
                        _cur_ani_name = _playAni(1, loop_ani_name, true);
                        _state = State.Instant_Loop;

                        _caster.get().getMoveAgent().setSpeed(_fireFieldCreateSpeed);

                        // The run target is the point returned for the caster's heading against
                        // the boss-area polygon with the configured maximum length, and only its
                        // distance is kept.
                        var temp = Utility.GetPolyCrossPoint(_bossAreaLines, _caster.get().getPosition(), _caster.get().getDirection(), _fireFieldMaxLength);
                        _targetDist = Vector3.Distance(_caster.get().getPosition(), temp);

                        // The line field is created once per rush at the caster's position and
                        // heading, and its handle is kept for the per-frame updates. Without a
                        // fire field skill, _skillHandle stays -1 and the updates are ignored.
                        SKILL_Cerberus_FireField ff = _caster.get().GetSkillList().Find(x => x.getID() == PParam3.PParamData_One._ID_Skill.SKILL_Cerberus_FireField) as SKILL_Cerberus_FireField;
                        if(ff != null)
                        {
                            _skillHandle = ff.CreateLineField(_caster.get().getPosition(), _caster.get().getDirection(), _fireFieldDuration, _fireFieldCreateSpeed, FireRoad_FX_name, FX_Size);
                        }
                    }
                    else
                    {
                        _state = State.Instant_End;
                        string end_ani_name = _getAniName(2);
                        if (!string.IsNullOrEmpty(end_ani_name))
                        {
                            _cur_ani_name = _playAni(2, end_ani_name, false);
                        }
                    }
                }
            }
            else if(_state == State.Instant_Loop)
            {
                Vector3 curPos = _caster.get().getPosition();
                float radius = _caster.get().getCollider().radius;
                MoveAgent moveAgent = _caster.get().getMoveAgent();

                float traveledDist = Vector3.Distance(_startPos, curPos);

                // Stopping at the target distance minus the collider radius keeps the caster's
                // body short of the edge. For example, a target of 20 with radius 1.5 stops the
                // run after 18.5.
                if(_targetDist - radius <= traveledDist)
                {
                    // Restores the caster's normal move speed before stopping.
                    moveAgent.setSpeed(_caster.get().getMoveSpeed());
                    moveAgent.stop();
                    _state = State.Instant_End;
                    string end_ani_name = _getAniName(2);
                    if (!string.IsNullOrEmpty(end_ani_name))
                    {
                        _cur_ani_name = _playAni(2, end_ani_name, false);
                    }
                }
                else
                {
                    moveAgent.moveToDir(_caster.get().getDirection(), 0f);
                }

                SKILL_Cerberus_FireField ff = _caster.get().GetSkillList().Find(x => x.getID() == PParam3.PParamData_One._ID_Skill.SKILL_Cerberus_FireField) as SKILL_Cerberus_FireField;
                if (ff != null)
                {
                    // Feeding the current position each frame makes the trail grow behind the
                    // caster.
                    ff.UpdateLineField(_skillHandle, curPos);
                }

                _collisionCheck();
            }
            else if(_state == State.Instant_End)
            {
                _collisionCheck();

                // When the end animation finishes, turning begins at the monster data's rotate
                // speed scaled by Constants.DIVIDE_VALUE, and finishProc later restores the
                // configured default.
                if (_caster.get().isAnimationFinished(_cur_ani_name) && !_rotate && _rushCount <= 3)
                {
                    _rotate = true;
                    var monsterData = PParam.Instance.GetData_Monster(_caster.get().PParamID);
                    _caster.get().setRotateSpeed(monsterData.RotateSpeed * Constants.DIVIDE_VALUE);
                }
            }
        }

        /// <summary>
        /// Applies the skill effect when the scan around the caster, over the collider radius,
        /// finds a unit that differs from the last unit hit. The candidate list holds only the
        /// pinned target, or nothing if that target is invalid.
        /// </summary>
        void _collisionCheck()
        {
            List<UnitRef> TargetList = null;
            List<UnitRef> TargetUnitList = new List<UnitRef>();
            UnitRef pinnedTarget = _casting_info.PinnedTarget;
            if (pinnedTarget.check())
                TargetUnitList.Add(pinnedTarget);
            Scanner.circle(_caster.get().getPosition(), _caster.get().getCollider().radius, (Config.TargetSearchDist_Y), TargetUnitList, out TargetList);
            if (TargetList.Count > 0 && !TargetList[0].Equals(_hitUnitRef))
            {
                _hitUnitRef = TargetList[0];
                startEffect(0, 0.0f, 0, 0.0f);
            }
        }

        /// <summary>
        /// The motion is done only in the end state after the instant has finished. If the caster
        /// has moved on to another skill it is done at once; otherwise it waits for queued effects
        /// and the current animation.
        /// </summary>
        public override bool isMotionFinished()
        {
            if (_state != State.Instant_End)
                return false;

            if (!_is_finished)
                return false;

            if (!ReferenceEquals(_caster.get().getCurrentSkill(), this))
            {
                _is_motion_finished = true;
                return true;
            }

            if (_next_effect_data_list.Count > 0)
                return false;

            if (!_caster.get().isAnimationFinished(_cur_ani_name))
                return false;

            return true;
        }

        /// <summary>
        /// Restores the default rotate speed and tells the AI's current state to clear its reserved
        /// skill.
        /// </summary>
        public override void finishProc()
        {
            base.finishProc();

            _caster.get().setRotateSpeed(Config.MonsterRotateSpeed);
            _caster.asMonster().get().getAI().currentState().message(new Message_ClearReserveSkill());
        }
    }
}
