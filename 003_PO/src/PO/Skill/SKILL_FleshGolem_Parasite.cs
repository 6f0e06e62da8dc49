/*
 * Launches a flesh projectile from the caster's center toward its pinned target at custom point 0,
 * handing the damage data to a FleshPiece component. finishProc asks the AI state to clear its
 * reserved skill.
 */
using System;
using PO;
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// 플레쉬고렘 스킬-패러사이트
    /// </summary>
    public sealed class SKILL_FleshGolem_Parasite : Object
    {
        public SKILL_FleshGolem_Parasite(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        public override void startInstant()
        {
            base.startInstant();
        }

        protected override void _updateInstant(float deltaTime)
        {
            base._updateInstant(deltaTime);
        }

        public override void finishInstant()
        {
            base.finishInstant();
        }

        public override void finishProc()
        {
            base.finishProc();
            _caster.asMonster().get().getAI().currentState().message(new PO.AI.Message_ClearReserveSkill());
        }

        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);
            if (point.Index == 0)
            {
                const string prefabName = "Etc/Prefabs/FleshPiece";
                GameObject prefab =  SingletonMB<ResourceManager>.Instance.Load(prefabName, true) as GameObject;
                // A FleshPiece component is added to the object returned by the resource load and
                // then initialized directly.
                FleshPiece fleshPiece = prefab.AddComponent<FleshPiece>();
                Vector3 targetDir = _caster.get().getPosition() - _casting_info.PinnedTarget.get().getPosition();
                targetDir.Normalize();
                // The end point is one unit from the target toward the caster, since targetDir is
                // normalized from target to caster.
                Vector3 distPoint = _casting_info.PinnedTarget.get().getPosition() + targetDir;

                FleshPiece.InitData data = new FleshPiece.InitData();
                // Level, deviation, effect entry, skill ID and a fresh attack ID are passed so the
                // projectile can resolve its own damage.
                data.level = Property.getLevel();
                data.start = _caster.get().getCenter();
                data.end = distPoint;
                data.ownerUnit = _caster;
                data.targetUnit = _casting_info.PinnedTarget;
                data.deviation = _getDeviation();
                data.skillEffData = Property.getEffects(0)[0];
                data.skillID = getID();
                data.attackID = generateAttackID();
                fleshPiece.Init(data);
            }
        }
    }
}
