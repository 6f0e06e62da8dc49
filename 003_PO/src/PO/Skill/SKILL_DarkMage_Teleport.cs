/*
 * Moves the caster to a random spot at a fixed distance from the pinned target, kept inside the
 * boss zone. The constructor reads the distance from the AI's variables and copies the boss zone
 * polygon points; customPoint draws up to 30 candidates from _calcDestPos and sets the caster's
 * position to the first one inside the polygon, or to the target's own position if none is.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// SkillData (MonsterSkill/Mon13_MT_S1001_TeleportBossTarget)
    /// </summary>
    public sealed class SKILL_DarkMage_Teleport : Object
    {
        /// <summary>
        /// 텔레포트 거리.
        /// TeleportDistance
        /// </summary>
        private float _teleportDist;

        private List<Vector3> _bossAreaLines = new List<Vector3>();

        private const int _maxCheckCount = 30;

        public SKILL_DarkMage_Teleport(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            _caster.asMonster().get().getAI().getVariable("TeleportDistance").getValue(out _teleportDist);
            var polygon = Singleton<AreaManager>.Instance.getArea("BossZonePolygon") as Area_Polygon;
            _bossAreaLines.AddRange(polygon.GetPolygonPoint());
        }

        public override void customPoint(SkillCustomPoint point)
        {
            Vector3 destPos = Vector3.zero;
            int checkCount = 0;

            while (true)
            {
                // After 30 rejected candidates the caster is placed on the target itself.
                if (checkCount >= _maxCheckCount)
                {
                    destPos = _casting_info.PinnedTarget.get().getPosition();
                    break;
                }
                checkCount++;
                
                destPos = _calcDestPos();
                if(Utility.PointInPolygon(_bossAreaLines, destPos))
                {
                    break;
                }
            }

            _caster.get().setPosition(destPos);
        }

        /// <summary>
        /// 텔레포트 목적지 구하기.
        /// 현재 위치로 부터 타겟을 기준으로 무작위 방향으로 일정한 거리에 목적지가 결정됨.
        /// </summary>
        private Vector3 _calcDestPos()
        {
            // 타겟으로부터 무작위 방향을 구한다.
            var target = _casting_info.PinnedTarget.get().getPosition();
            var dir = new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f)).normalized;
            // Both random components being 0 gives a zero vector, so the target's facing is used
            // instead.
            if (dir.magnitude == 0f)
            {
                dir = _casting_info.PinnedTarget.get().getDirection();
            }

            // Example: a distance of 5 and direction (0.6, 0, 0.8) give a point 3 units along x
            // and 4 along z from the target.
            return target + (dir * _teleportDist);
        }
    }
}
