/*
 * Rains rocks in waves on points around the position the pinned target had at construction. The
 * constructor reads each of the three waves' rock counts from CustomParam_1 to 3 and builds 17
 * candidate offsets: the centre, 6 points on a 4-unit ring and 10 on an 8-unit ring. A custom
 * point with index 0, 1 or 2 picks that wave's count of offsets that lie on the navigation mesh
 * and removes them from the pool. It then launches one rock per offset after a random delay of up
 * to half a second. SKILL_GoblinGolem_RockAttack reuses this behaviour unchanged.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public class SKILL_Golem_RockAttack : Object
    {
        private int _projectileCount_1 = 0;
        private int _projectileCount_2 = 0;
        private int _projectileCount_3 = 0;

        private Vector3 _startTargetPos = Vector3.zero;
        /// <summary>
        /// Shared across waves, so offsets used by one wave are removed and later waves land
        /// elsewhere.
        /// </summary>
        private List<Vector3> _randomPosList = new List<Vector3>();
        
        public SKILL_Golem_RockAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            PParamData_One.Data_Skill rawSkillData = Property.getRawSkillData();
            _projectileCount_1 = rawSkillData.CustomParam_1;
            _projectileCount_2 = rawSkillData.CustomParam_2;
            _projectileCount_3 = rawSkillData.CustomParam_3;

            _PrepareRandomPosList();

            // The target position is read in the constructor, so the pinned target must already be
            // set when the skill is created.
            _startTargetPos = _casting_info.PinnedTarget.get().getPosition();
        }
        public override void customPoint(SkillCustomPoint point)
        {
            if (point.Index == 0)
            {
                _LaunchProjectile(_projectileCount_1, point.StringParam_1);
            }
            else if (point.Index == 1)
            {
                _LaunchProjectile(_projectileCount_2, point.StringParam_1);
            }
            else if (point.Index == 2)
            {
                _LaunchProjectile(_projectileCount_3, point.StringParam_1);
            }
        }
        private void _PrepareRandomPosList()
        {
            _randomPosList.Add(Vector3.zero);

            var layer1 = 6;
            var layer2 = 10;

            for (var i = 0; i < layer1; ++i)
            {
                // 360 / 6 is 60, so the inner ring sits at 0, 60 and so on up to 300 degrees,
                // while the outer ring uses 36-degree steps. For example, i = 1 on the inner ring
                // gives x 3.46 and z 2.
                var angle = i * (360 / layer1);
                var radius = 4f;
                Vector3 pos = Vector3.zero;
                pos.x = radius * Mathf.Sin(angle * Mathf.Deg2Rad);
                pos.z = radius * Mathf.Cos(angle * Mathf.Deg2Rad);

                _randomPosList.Add(pos);
            }

            for (var i = 0; i < layer2; ++i)
            {
                var angle = i * (360 / layer2);
                var radius = 8f;
                Vector3 pos = Vector3.zero;
                pos.x = radius * Mathf.Sin(angle * Mathf.Deg2Rad);
                pos.z = radius * Mathf.Cos(angle * Mathf.Deg2Rad);
                _randomPosList.Add(pos);
            }
        }
        private void _LaunchProjectile(int launchCount, string projectileName)
        {
            var promisedPositionList = new List<Vector3>();
            // Draws are capped at 100, so a wave can end with fewer rocks than asked if too few
            // valid offsets turn up in that many tries.
            int tryNum = 100;
            do
            {
                var randomPos = _randomPosList.Random();
                // An offset whose point lies on the navigation mesh within 0.5 units is accepted.
                // An invalid offset stays in the pool and can be drawn again.
                if (Utility.isValidPointOnNavi(_startTargetPos + randomPos, 0.5f))
                {
                    promisedPositionList.Add(_startTargetPos + randomPos);
                    // Remove takes the first equal vector, which is the drawn offset, since all
                    // offsets are distinct.
                    _randomPosList.Remove(randomPos);
                }
                tryNum--;
            } while (tryNum > 0 && promisedPositionList.Count < launchCount);

            for (int i = 0; i < promisedPositionList.Count; ++i)
            {
                _DelayedLaunch(promisedPositionList[i], projectileName);
            }
        }
        private void _DelayedLaunch(Vector3 pos, string projectileName)
        {
            float randomDelay = Random.Range(0f, 0.5f);

            // The delegate captures pos and projectileName, so each rock keeps its own point even
            // though it launches later.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(randomDelay, delegate
            {
                _Launch(pos, projectileName);
            }, true, false);
        }
        private void _Launch(Vector3 pos, string projectileName)
        {
            // Each rock falls straight down from 10 units above its point, and its hits go to the
            // base collisionProjectile.
            Vector3 start = pos + Vector3.up * 10.0f;
            Vector3 destination = pos;

            if (Singleton<ProjectileLauncher>.Instance != null)
            {
                Singleton<ProjectileLauncher>.Instance.launch(projectileName, start, start, Vector3.down, destination, null, null, _caster,
                                                              PParamData_One.FactionRelationType.FRT_Friendly, collisionProjectile, FXHelper.eFxLodLevel.None);
            }
            else
                Logger.error("ProjectileLauncher.Instance가 null 이다!!!");
        }
    }
    public sealed class SKILL_GoblinGolem_RockAttack : SKILL_Golem_RockAttack
    {
        public SKILL_GoblinGolem_RockAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property) {}
    }
}
