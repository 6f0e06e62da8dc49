/*
 * Keeps a registry of fire damage fields that other Cerberus skills create, each under an integer
 * handle, and destroys their effects when this skill finishes. Other skills find this instance in
 * the caster's skill list. They call CreateLineField or CreateCircleField to get a handle, then
 * pass that handle to UpdateLineField or UpdateCircleField as the field changes. Each field keeps
 * its data in an untyped object array whose slot layout depends on the field type, so every reader
 * casts by index and must match the layout written at creation. startInstant reads the field
 * interval from the caster's AI variables and loads a skill effect record, and finishProc walks
 * every stored field and destroys its effects.
 */
using PO;
using PO.AI;
using PO.Logic;
using PO.Skill;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace PO.Skill
{
    public sealed class SKILL_Cerberus_FireField : Object
    {
        /// <summary>
        /// Holds one field's type, its lifetime and its type-specific parameter array.
        /// </summary>
        public class FireFieldData
        {
            public DamageFieldType damageFieldType;
            public float duration;

            //Line : startPos, endPos, moveSpeed, fxName, fxSize, 0f, fxList
            //Circle : startPos, radius, fx
            public object[] parameters;
        }

        public enum DamageFieldType
        {
            Circle,
            Line,
        }

        /// <summary>
        /// Starts at -1 and is pre-incremented on each creation, so the first handle issued is 0
        /// and later handles count up from there.
        /// </summary>
        int _damegeFieldHandle = -1;

        /// <summary>
        /// Keyed by the handles returned from the Create methods.
        /// </summary>
        Dictionary<int, FireFieldData> _damageFieldDataList = new Dictionary<int, FireFieldData>();
        PParam3.PParamData_One.Data_SkillEffect _effect;
        /// <summary>
        /// The timer is seeded from the interval in startInstant.
        /// </summary>
        float _fireFieldInterval;
        float _fireFieldTimer;

        public SKILL_Cerberus_FireField(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {

        }

        public override void startInstant()
        {
            // The interval comes from the caster's monster AI variable, so the caster must be a
            // monster with that variable defined.
            _caster.asMonster().get().getAI().getVariable("FireFieldInterval").getValue(out _fireFieldInterval);
            _fireFieldTimer = _fireFieldInterval;
            _effect = PParam.Instance.GetData_SkillEffect(84639);
        }

        /// <summary>
        /// The motion counts as done only once the caster reference is invalid or the caster is a
        /// corpse, so the skill stays active for as long as the caster lives.
        /// </summary>
        public override bool isMotionFinished()
        {
            if (!_caster.check())
                return true;

            if (_caster.get().isCorpse())
                return true;

            return false;
        }

        List<int> deleteList = new List<int>();
        public override void finishProc()
        {
            base.finishProc();

            // Line fields own a list of effects in slot 6, and circle fields own a single effect
            // in slot 2. Each effect is destroyed and its slot set to null, so a later pass finds
            // nothing left to destroy.
            var iter = _damageFieldDataList.GetEnumerator();
            while (iter.MoveNext())
            {
                var data = iter.Current.Value;
                if (data.damageFieldType == DamageFieldType.Line)
                {
                    var fxList = (List<FXHelper>)data.parameters[6];
                    if(fxList != null)
                    {
                        for(int i=0; i < fxList.Count; ++i)
                        {
                            fxList[i].destroy(false);
                        }
                        data.parameters[6] = null;
                    }
                }
                else if(data.damageFieldType == DamageFieldType.Circle)
                {
                    var fx = (FXHelper)data.parameters[2];
                    if (fx != null)
                    {
                        fx.destroy(false);
                        data.parameters[2] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fills in the damage value, critical flag and evade flag for one result, using the
        /// caster's stats against the pinned target's stats. The pinned target must be valid when
        /// this runs.
        /// </summary>
        void _calcSkillEffectResult(ref SkillEffectResult skilleffect)
        {
            bool is_critical = false;
            bool is_evade = false;

            skilleffect.EffectValue = DamageCalculator.damage(
                _caster.get().getStat(),
                _casting_info.PinnedTarget.get().getStat(),
                skilleffect.DamageType,
                skilleffect.EffectValue,
                0,
                _getDeviation(),
                0,
                1,
                1,
                0,
                1,
                0,
                0,
                1,
                1,
                true,
                false,
                _damageCalcData,
                ref is_critical,
                ref is_evade);
            skilleffect.IsCritical = is_critical;
            skilleffect.IsEvade = is_evade;
        }

        /// <summary>
        /// Builds a straight line field one segment long, centred on startPos along direction, and
        /// returns its handle. For example, with fxSize.y 2.5 and direction +X at the origin, the
        /// start moves to (-1.25,0,0) and the end to (1.25,0,0).
        /// </summary>
        public int CreateLineField(Vector3 startPos, Vector3 direction, float duration, float moveSpeed, string fx_name, Vector2 fxSize)
        {
            // Rotating 180 degrees about Y negates the horizontal components, which gives the
            // backward direction used to pull the start back by half a segment.
            Vector3 startEndDir = Quaternion.Euler(0, 180, 0) * direction;
            Vector3 endPos = startPos + direction * fxSize.y / 2;
            startPos = startPos + startEndDir * fxSize.y / 2;

            var data = new FireFieldData();
            data.damageFieldType = DamageFieldType.Line;
            data.duration = duration;
            data.parameters = new object[7];
            data.parameters[0] = startPos;
            data.parameters[1] = endPos;
            data.parameters[2] = moveSpeed;
            data.parameters[3] = fx_name;
            data.parameters[4] = fxSize;
            data.parameters[5] = 0f;
            data.parameters[6] = new List<FXHelper>();
            // The first segment effect is placed at the pulled-back start. If it fails to spawn,
            // the field is still registered with an empty effect list.
            var fx = FXHelper.startFX(fx_name, startPos, _caster);
            if (fx != null)
            {
                // Turns the effect about Y by the negative arctangent of z over x so that it lines
                // up with the field direction on the ground plane.
                fx.transform.Rotate(Vector3.up, -Mathf.Atan(direction.z / direction.x) * Mathf.Rad2Deg);
                ((List<FXHelper>)data.parameters[6]).Add(fx);
            }

            _damageFieldDataList.Add(++_damegeFieldHandle, data);
            return _damegeFieldHandle;
        }

        /// <summary>
        /// Extends a line field one segment at a time as the caster moves. It does nothing for an
        /// unknown handle, when newPosition has left the field's line, or when the caster has not
        /// yet reached half a segment past the current end.
        /// </summary>
        public void UpdateLineField(int handle, Vector3 newPosition)
        {
            if (!_damageFieldDataList.ContainsKey(handle))
                return;

            Vector3 oldDir = ((Vector3)_damageFieldDataList[handle].parameters[1] - (Vector3)_damageFieldDataList[handle].parameters[0]).normalized;
            Vector3 newDir = (newPosition - (Vector3)_damageFieldDataList[handle].parameters[0]).normalized;

            // The two unit directions differ by more than 0.1 in length once the angle between
            // them passes about 5.7 degrees. Past that point the field is not extended.
            if (Vector3.Magnitude(oldDir - newDir) > 0.1f)
                return;

            float dis = Vector3.Distance((Vector3)_damageFieldDataList[handle].parameters[0], (Vector3)_damageFieldDataList[handle].parameters[1]);
            float newDis = Vector3.Distance((Vector3)_damageFieldDataList[handle].parameters[0], newPosition);
            Vector2 fxSize = (Vector2)_damageFieldDataList[handle].parameters[4];
            // Example: with the end 1.25 from the start and a segment length of 2.5, a new segment
            // is added only once the caster is at least 2.5 from the start.
            if (newDis < dis + fxSize.y / 2)
                return;

            // The new effect is centred half a segment past the old end, and then the end moves
            // forward a full segment, so the segments sit edge to edge.
            Vector3 pos = (Vector3)_damageFieldDataList[handle].parameters[1] + oldDir * fxSize.y / 2;
            var fx = FXHelper.startFX((string)_damageFieldDataList[handle].parameters[3], pos, _caster);
            if (fx != null)
            {
                fx.transform.Rotate(Vector3.up, -Mathf.Atan(oldDir.z / oldDir.x) * Mathf.Rad2Deg);
                ((List<FXHelper>)_damageFieldDataList[handle].parameters[6]).Add(fx);
            }

            _damageFieldDataList[handle].parameters[1] = (Vector3)_damageFieldDataList[handle].parameters[1] + oldDir * fxSize.y;
        }

        /// <summary>
        /// Registers a circle field centred on startPos. Unlike the line field, it needs its effect
        /// to exist. If the effect fails to spawn, nothing is stored and 0 is returned, which is
        /// the same value as the first handle issued.
        /// </summary>
        public int CreateCircleField(Vector3 startPos, float radius, float duration, string fx_name)
        {
            var fx = FXHelper.startFX(fx_name, startPos, _caster);
            if (fx == null)
                return 0;

            var data = new FireFieldData();
            data.damageFieldType = DamageFieldType.Circle;
            data.parameters = new object[3];
            data.duration = duration;
            data.parameters[0] = startPos;
            data.parameters[1] = radius;
            data.parameters[2] = fx;

            _damageFieldDataList.Add(++_damegeFieldHandle, data);

            return _damegeFieldHandle;
        }

        /// <summary>
        /// Only the stored radius changes; the centre and effect stay as they were created. Unknown
        /// handles are ignored.
        /// </summary>
        public void UpdateCircleField(int handle, float radius)
        {
            if (!_damageFieldDataList.ContainsKey(handle))
                return;

            _damageFieldDataList[handle].parameters[1] = radius;
        }
    }

}
