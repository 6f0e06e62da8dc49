/*
 * Builds skill runtime objects by reflection, mapping an enum value's name to a class in the
 * PO.Skill namespace. A skill object is looked up by its skill id, with a retry through
 * PParam.GetSrcSkillID; failing that, it falls back to SequenceObject for action skills or the
 * plain Skill.Object. Position data, action data and action objects use the prefixes
 * PositionData_, ActionData_ and Action_, and return null with a logged error when no class
 * matches. Positions and Targets are constructed directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;

namespace PO.Skill
{
    public class Factory
    {
        public static Skill.Object create(UnitRef caster, CastingInfo casting_info, Property skill_property)
        {
            Skill.Object retvalue = null;

            // Type.GetType without an assembly name searches only the calling assembly and the
            // core library. A skill class must therefore live in this assembly and be named
            // exactly after the id, as SKILL_SoulAbyss_Teleport is.
            PParam3.PParamData_One._ID_Skill skill_id = skill_property.ID;

            // 클래스 타입 추출
            Type seleted_type = Type.GetType(string.Format("PO.Skill.{0}", skill_id.ToString()));

            // 타입 추출 실패시 모드별 전용 기본스킬 확인.
            if (seleted_type == null)
            {
                // A nonzero source id replaces only the name used for the class lookup; the object
                // is still built with the original skill_property.
                int cnt = (int)PParam.GetSrcSkillID(skill_id);
                if (cnt != 0)
                {
                    skill_id = (PParam3.PParamData_One._ID_Skill)cnt;
                }
                seleted_type = Type.GetType(string.Format("PO.Skill.{0}", skill_id.ToString()));
            }

            // A found class must have a constructor taking (UnitRef, CastingInfo, Property),
            // matching the three arguments passed here.
            if (seleted_type != null)
                retvalue = (Skill.Object)System.Activator.CreateInstance(seleted_type, caster, casting_info, skill_property);
            else if (skill_property.getSkillType() == PParam3.PParamData_One.SkillType.ST_Action)
                retvalue = new SequenceObject(caster, casting_info, skill_property);
            else
                retvalue = new PO.Skill.Object(caster, casting_info, skill_property);

            return retvalue;
        }

        public static PositionData create(Shared.SkillPositionType position_type)
        {
            PositionData retvalue = null;

            // Data classes are created with their parameterless constructor, and callers get null
            // for a type with no matching class.
            Type seleted_type = Type.GetType(string.Format("PO.Skill.PositionData_{0}", position_type.ToString()));
            if (seleted_type != null)
                retvalue = (PositionData)System.Activator.CreateInstance(seleted_type);
            else
            {
                Logger.error("생성 할 수 없는 PositionData 타입. - {0}", (object)position_type);
            }

            return retvalue;
        }

        public static ActionData create(Shared.SkillActionType action_type)
        {
            ActionData retvalue = null;

            Type seleted_type = Type.GetType(string.Format("PO.Skill.ActionData_{0}", action_type.ToString()));
            if (seleted_type != null)
                retvalue = (ActionData)System.Activator.CreateInstance(seleted_type);
            else
            {
                Logger.error("생성 할 수 없는 ActionData 타입. - {0}", (object)action_type);
            }

            return retvalue;
        }

        public static IActionObject create(UnitRef actor_unit, Shared.SkillActionType action_type, ActionData action_data)
        {
            IActionObject retvalue = null;

            // Action classes need a constructor taking (UnitRef, ActionData).
            Type seleted_type = Type.GetType(string.Format("PO.Skill.Action_{0}", action_type.ToString()));
            if (seleted_type != null)
                retvalue = (IActionObject)System.Activator.CreateInstance(seleted_type, actor_unit, action_data);
            else
            {
                Logger.error("생성 할 수 없는 IActionObject 타입. - {0}", (object)action_type);
            }

            return retvalue;
        }

        public static Positions create(UnitRef actor_unit, List<PositionData> position_data_list)
        {
            return new Positions(actor_unit, position_data_list);
        }

        public static Targets create(UnitRef actor_unit, List<TargetData> target_data_list)
        {
            return new Targets(actor_unit, target_data_list);
        }
    }
}
