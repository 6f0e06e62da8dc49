/*
 * Picks positions around the pinned target and reserves a spawn and an FX for each. The
 * constructor reads the circle radius, summon count and monster tag from the AI's variables and
 * copies the points of the boss zone polygon. customPoint samples random points on the circle,
 * keeps those inside the zone and not closer than _minDist to ones already chosen, and falls back
 * to the target's own position when samples keep landing outside the zone.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// SkillData (MonsterSkill/Mon13_MT_S1002_Summon)
    /// </summary>
    public sealed class SKILL_DarkMage_Summon : Object
    {
        /// <summary>
        /// 소환 원 반지름.
        /// SummonCircleRadius
        /// </summary>
        private float _summonCircleRadius;
        /// <summary>
        /// 소환 수.
        /// SummonCount
        /// </summary>
        private int _summonCount;

        private string _summonMonsterTag = string.Empty;
        /// <summary>
        /// Minimum spacing between chosen positions.
        /// </summary>
        private const float _minDist = 0.5f;
        /// <summary>
        /// The sixth in-zone sample since the last accepted position is kept regardless of spacing.
        /// </summary>
        private const int _checkCount = 5;
        /// <summary>
        /// Samples counted since the last fallback; an out-of-zone sample at this count or later is
        /// replaced by the target position.
        /// </summary>
        private const int _navCheckCount = 15;

        private List<Vector3> _bossAreaLines = new List<Vector3>();

        private const string SummonFXName = "FX_Mon_Homunculus_Summon";

        public SKILL_DarkMage_Summon(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            var monster = _caster.asMonster().get();

            monster.getAI().getVariable("SummonCircleRadius").getValue(out _summonCircleRadius);
            monster.getAI().getVariable("SummonCount").getValue(out _summonCount);
            monster.getAI().getVariable("SummonMonsterTag").getValue(out _summonMonsterTag);

            var polygon = Singleton<AreaManager>.Instance.getArea("BossZonePolygon") as Area_Polygon;
            // The polygon points are copied once per instance and used for every in-zone test.
            _bossAreaLines.AddRange(polygon.GetPolygonPoint());
        }

        public override void customPoint(SkillCustomPoint point)
        {
            List<Vector3> SetPos = new List<Vector3>();
            Vector3 TargetPos = _casting_info.PinnedTarget.get().getPosition();

            int GetPosCount = 0;
            int ZoneCheckCount = 0;
            while(true)
            {
                //소환 가능한 위치인지 체크
                Vector3 dir = new Vector3(Random.Range(-1f, 1f), 0, Random.Range(-1f, 1f)).normalized;
                Vector3 calcPos = TargetPos + (dir * _summonCircleRadius);
                ZoneCheckCount++;
                // Example: out-of-zone samples are simply retried until the 15th sample since the
                // last fallback lands outside; that one adds the target position and restarts the
                // counter, so several summons can stack on the target.
                if (Utility.PointInPolygon(_bossAreaLines, calcPos) == false)
                {
                    if (ZoneCheckCount < _navCheckCount)
                    {
                        continue;
                    }
                    else
                    {
                        ZoneCheckCount = 0;
                    }
                    GetPosCount = 0;
                    //소환 불가능인데도 패스까지 초과한경우 모든 소환물이 한곳에 집중되기 위해 타겟 위치 기준으로 셋팅해줌.
                    SetPos.Add(_casting_info.PinnedTarget.get().getPosition());
                    // The count is checked after adding, so at least one position is always
                    // produced.
                    if (SetPos.Count >= _summonCount)
                    {
                        break;
                    }
                    continue;
                }
                GetPosCount++;

                bool check = true;
                // Marks the sample as too close if any chosen position lies within _minDist of it.
                for (int i = 0; i < SetPos.Count; i++)
                {
                    if (Vector3.Distance(calcPos, SetPos[i]) < _minDist)
                    {
                        check = false;
                    }
                }

                if (check || GetPosCount > _checkCount)
                {
                    GetPosCount = 0;
                    SetPos.Add(calcPos);
                }

                //셋팅이 완료됐으면 종지부 찍기
                if (SetPos.Count >= _summonCount)
                {
                    break;
                }
            }

            // Each chosen position gets a reserved spawn of the tagged monster and a summon FX
            // owned by the caster.
            for (int i = 0; i < SetPos.Count; i++)
            {
                //소환물 생성
                Singleton<MonsterManager>.Instance.ReserveSpawn(_summonMonsterTag, SetPos[i]);

                //소환시 FX
                FXHelper.startFX(SummonFXName, SetPos[i], _caster);
            }
        }
    }
}
