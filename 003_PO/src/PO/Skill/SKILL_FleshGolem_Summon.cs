/*
 * Runs a summon skill in which the caster jumps to a spawn point away from its target and then
 * reserves minion spawns. startInstant picks the destination and jump speed from the area's
 * Area_Point gimmicks. Custom point 0 starts the jump and removes the caster from searching, point
 * 1 restores searching, and point 2 reserves every Data_Spawn entry of the AI. While jumping,
 * _updateInstant moves the caster and keeps it facing the target. finishProc restores searching if
 * the skill ends mid-jump and asks the AI state to clear its reserved skill.
 */
using System;
using System.Collections.Generic;
using PO;
using PO.AI.Event;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 플레쉬고렘 스킬-소환
    /// </summary>
    public sealed class SKILL_FleshGolem_Summon : Object
    {
        private enum AttackStep : int
        {
            NONE,
            JUMP,
            SUMMON,
            WAIT
        }

        private const float JUMP_TIME = 1.0f;

        private AttackStep _currentAttackStep;
        private Vector3 _jumpDestPos = Vector3.zero;
        /// <summary>
        /// Horizontal jump speed in units per second, recomputed in startInstant.
        /// </summary>
        private float _moveVelocityX = 20.0f;

        public SKILL_FleshGolem_Summon(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        public override void startInstant()
        {
            base.startInstant();

            AI_Gimmicks aiGimmicks = Singleton<AreaManager>.Instance.AIGimmicks;
            if (aiGimmicks != null)
            {
                Area_Point[] point = aiGimmicks.GetComponentsInChildren<Area_Point>();
                _jumpDestPos = _FindFarRandomPoint(_casting_info.PinnedTarget.get().getPosition(), point) ;
                Vector3 dirToDest = _jumpDestPos - _caster.get().getPosition();
                dirToDest.y = 0.0f;
                // This speed covers the horizontal distance in JUMP_TIME; for example, 15 units
                // over 1 s gives 15 units per second.
                _moveVelocityX = dirToDest.magnitude / JUMP_TIME;
            }
            else
            {
                // With no gimmick object, the caster jumps in place.
                _jumpDestPos = _caster.get().getPosition();
                _moveVelocityX = 0.0f;
            }
            _currentAttackStep = AttackStep.NONE;
        }

        protected override void _updateInstant(float deltaTime)
        {
            base._updateInstant(deltaTime);
            if (_currentAttackStep == AttackStep.JUMP)
            {
                Vector3 dirToDest = _jumpDestPos - _caster.get().getPosition();
                dirToDest.Normalize();
                // Steps toward the destination along the full 3D direction at the horizontal
                // speed.
                Vector3 nextPos = _caster.get().getPosition() + dirToDest * deltaTime * _moveVelocityX;
                _caster.get().setPosition(nextPos, false);

                Vector3 fleshSummonPos = _casting_info.PinnedTarget.get().getPosition();
                Vector3 dirToFleshDest = fleshSummonPos - _caster.get().getPosition();
                dirToFleshDest.Normalize();
                dirToFleshDest.y = 0.0f;
                _caster.get().setDirection(dirToFleshDest, false);
            }
        }

        public override void finishInstant()
        {
            base.finishInstant();
        }

        public override void finishProc()
        {
            base.finishProc();
            // Ending during the jump would leave the caster excluded from searching, so it is
            // restored here.
            if (_currentAttackStep == AttackStep.JUMP)
            {
                _caster.get().includeSearching(UnitExcludeKey.SKILL_FleshGolem_Summon);
            }
            _caster.asMonster().get().getAI().currentState().message(new PO.AI.Message_ClearReserveSkill());
        }

        public override void customPoint(SkillCustomPoint point)
        {
            if (point.Index == 0)
            {
                _caster.get().excludeSearching(UnitExcludeKey.SKILL_FleshGolem_Summon, false);
                _currentAttackStep = AttackStep.JUMP;
            }
            else if (point.Index == 1)
            {
                _caster.get().includeSearching(UnitExcludeKey.SKILL_FleshGolem_Summon);
                _currentAttackStep = AttackStep.SUMMON;
            }
            else if (point.Index == 2)
            {
                _SpawnMinionMonster();
                _currentAttackStep = AttackStep.WAIT;
            }
        }

        private Vector3 _FindFarRandomPoint(Vector3 srcPosition, Area_Point[] destPoints)
        {
            // Copies the candidates, then removes the one closest to srcPosition, so the point
            // nearest the target is not chosen.
            List<Area_Point> execution = new List<Area_Point>();
            for(int i = 0; i < destPoints.Length; ++i)
            {
                execution.Add(destPoints[i]);
            }

            Area_Point closestOne = null;
            // Points at a squared distance of 99999 or more are never recorded as closest.
            float minDistSqr = 99999.0f;
            for (int i = 0; i < destPoints.Length; ++i)
            {
                Vector3 dirToPos = destPoints[i].transform.position - srcPosition;
                if (dirToPos.sqrMagnitude < minDistSqr)
                {
                    closestOne = destPoints[i];
                    minDistSqr = dirToPos.sqrMagnitude;
                }
            }
            execution.Remove(closestOne);

            // Unity's int Random.Range excludes the upper bound, so every remaining index can be
            // picked.
            int index = UnityEngine.Random.Range(0, execution.Count);
            return execution[index].transform.position;
        }

        private void _SpawnMinionMonster()
        {
            // Each Data_Spawn entry reserves one spawn of its monster tag in its named area.
            List<Data_Spawn> dataList = _caster.asMonster().get().getAI().getAllData<Data_Spawn>();
            for (int i = 0; i < dataList.Count; ++i)
            {
                Data_Spawn data = dataList[i];
                Singleton<MonsterManager>.Instance.ReserveSpawn(data.MonsterTag, data.SpawnAreaName);
            }
        }
    }
}
